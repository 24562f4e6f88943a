/*
 * Forms the root of the JNI wrapper hierarchy by binding the methods every Java object has. The
 * other wrappers derive from it to share its constructors and forwarding pattern. Identity,
 * hashing, monitor and string calls all run on the Java side against the wrapped reference.
 */
using System;
using System.Runtime.CompilerServices;
using Caffeine.Jni;

namespace java.lang {
public class Object : JObject
{
    static readonly JClass clazz = JClass.ForName("java/lang/Object");

    static readonly JConstructor ctor0 = clazz.GetConstructor("()V");
    static readonly JMethod hashCode_mid0 = clazz.GetMethod("hashCode", "()I");
    static readonly JMethod getClass_mid1 = clazz.GetMethod("getClass", "()Ljava/lang/Class;");
    static readonly JMethod wait_mid2 = clazz.GetMethod("wait", "()V");
    static readonly JMethod wait_mid3 = clazz.GetMethod("wait", "(J)V");
    static readonly JMethod wait_mid4 = clazz.GetMethod("wait", "(JI)V");
    static readonly JMethod equals_mid5 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
    static readonly JMethod notify_mid6 = clazz.GetMethod("notify", "()V");
    static readonly JMethod notifyAll_mid7 = clazz.GetMethod("notifyAll", "()V");
    static readonly JMethod toString_mid8 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    
    /// <summary>
    /// The no-argument constructor creates a fresh Java object through the ()V handle. The
    /// protected constructor lets subclasses pass their own constructor handle and arguments. The
    /// JObject constructor wraps an existing reference.
    /// </summary>
    public Object() : base(ctor0)
    {}

    protected Object(JConstructor ctr, params object[] args) : base(ctr, args)
    {}

    public Object(JObject other) : base(other)
    {}

    /// <summary>
    /// Static, so Object.JClass always means java/lang/Object; subclasses hide it with their own
    /// property.
    /// </summary>
    public static JClass JClass
    {
        get
        {
            return clazz;
        }
    }

    /// <summary>
    /// hashCode, equals and toString are virtual so that wrappers such as Class can replace them;
    /// the others are fixed.
    /// </summary>
    public virtual int hashCode()
    {
        return hashCode_mid0.CallInt(this);
    }

    public Class getClass()
    {
        return new Class(getClass_mid1.CallObject(this));
    }

    /// <summary>
    /// Java requires the calling thread to own this object's monitor for wait, notify and
    /// notifyAll, and otherwise throws IllegalMonitorStateException.
    /// </summary>
    public void wait()
    {
        wait_mid2.CallVoid(this);
    }

    public void wait(long arg0)
    {
        wait_mid3.CallVoid(this, arg0);
    }

    /// <summary>
    /// arg0 is in milliseconds, and arg1 adds nanoseconds in the range 0 to 999999.
    /// </summary>
    public void wait(long arg0, int arg1)
    {
        wait_mid4.CallVoid(this, arg0, arg1);
    }

    public virtual bool equals(Object arg0)
    {
        return equals_mid5.CallBoolean(this, arg0);
    }

    public void notify()
    {
        notify_mid6.CallVoid(this);
    }

    public void notifyAll()
    {
        notifyAll_mid7.CallVoid(this);
    }

    public virtual String toString()
    {
        return new String(toString_mid8.CallObject(this));
    }
}
}
