/*
 * Mirrors java.io.OutputStream over JNI. The abstract OutputStream forwards the array writes,
 * flush and close to Java method handles resolved by signature. The sealed OutputStreamJNIImpl
 * supplies the single-int write, which lets an existing Java stream reference be wrapped and used
 * directly.
 */
using System;
using System.Runtime.CompilerServices;
using Caffeine.Jni;

namespace java.io {
public sealed class OutputStreamJNIImpl : OutputStream
{
    static readonly JClass clazz = JClass.ForName("java/io/OutputStream");

    static readonly JMethod write_mid1 = clazz.GetMethod("write", "(I)V");
    
    public OutputStreamJNIImpl(JObject other) : base(other)
    {}

    /// <summary>
    /// Java writes only the low eight bits of the int, so write(0x141) emits the byte 0x41.
    /// </summary>
    public override void write(int arg0)
    {
        write_mid1.CallVoid(this, arg0);
    }
}

public abstract class OutputStream : java.lang.Object
{
    static readonly JClass clazz = JClass.ForName("java/io/OutputStream");

    static readonly JConstructor ctor0 = clazz.GetConstructor("()V");
    static readonly JMethod write_mid0 = clazz.GetMethod("write", "([B)V");
    static readonly JMethod write_mid1 = clazz.GetMethod("write", "(I)V");
    static readonly JMethod write_mid2 = clazz.GetMethod("write", "([BII)V");
    static readonly JMethod flush_mid3 = clazz.GetMethod("flush", "()V");
    static readonly JMethod close_mid4 = clazz.GetMethod("close", "()V");
    
    /// <summary>
    /// Left abstract here; OutputStreamJNIImpl forwards it to Java's write(int).
    /// </summary>
    public abstract void write(int arg0);

    public OutputStream() : base(ctor0)
    {}

    protected OutputStream(JConstructor ctr, params object[] args) : base(ctr, args)
    {}

    public OutputStream(JObject other) : base(other)
    {}

    public static new JClass JClass
    {
        get
        {
            return clazz;
        }
    }

    public virtual void write(byte[] arg0)
    {
        write_mid0.CallVoid(this, arg0);
    }

    /// <summary>
    /// Writes arg2 bytes of arg0, starting at index arg1.
    /// </summary>
    public virtual void write(byte[] arg0, int arg1, int arg2)
    {
        write_mid2.CallVoid(this, arg0, arg1, arg2);
    }

    public virtual void flush()
    {
        flush_mid3.CallVoid(this);
    }

    public virtual void close()
    {
        close_mid4.CallVoid(this);
    }
}
}
