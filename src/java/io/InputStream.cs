/*
 * Exposes java.io.InputStream to C# over JNI. Each member forwards to a Java method handle that is
 * resolved once, by name and JNI signature, when the type is first used, and passes this wrapper
 * as the receiver. InputStream stays abstract because read() has no forwarding body.
 * InputStreamJNIImpl is the concrete sealed type that wraps an existing Java stream reference and
 * supplies read().
 */
using System;
using System.Runtime.CompilerServices;
using Caffeine.Jni;

namespace java.io {
public abstract class InputStream : java.lang.Object
{
    /// <summary>
    /// As static readonly initializers, these lookups all run during type initialization, before
    /// any member of the class executes.
    /// </summary>
    static readonly JClass clazz = JClass.ForName("java/io/InputStream");

    static readonly JConstructor ctor0 = clazz.GetConstructor("()V");
    static readonly JMethod mark_mid0 = clazz.GetMethod("mark", "(I)V");
    static readonly JMethod reset_mid1 = clazz.GetMethod("reset", "()V");
    static readonly JMethod available_mid2 = clazz.GetMethod("available", "()I");
    static readonly JMethod close_mid3 = clazz.GetMethod("close", "()V");
    /// <summary>
    /// The three read overloads differ only in JNI signature: no arguments, a byte array, or a byte
    /// array with offset and length, each returning int.
    /// </summary>
    static readonly JMethod read_mid4 = clazz.GetMethod("read", "()I");
    static readonly JMethod read_mid5 = clazz.GetMethod("read", "([B)I");
    static readonly JMethod read_mid6 = clazz.GetMethod("read", "([BII)I");
    static readonly JMethod skip_mid7 = clazz.GetMethod("skip", "(J)J");
    static readonly JMethod markSupported_mid8 = clazz.GetMethod("markSupported", "()Z");
    
    /// <summary>
    /// Java's read() yields the next byte as 0 to 255, or -1 at end of stream.
    /// </summary>
    public abstract int read();

    public InputStream() : base(ctor0)
    {}

    protected InputStream(JConstructor ctr, params object[] args) : base(ctr, args)
    {}

    public InputStream(JObject other) : base(other)
    {}

    /// <summary>
    /// Marked new to hide java.lang.Object.JClass, so InputStream.JClass yields the
    /// java/io/InputStream handle. Being static, it binds to the type named at compile time, not
    /// the runtime type.
    /// </summary>
    public static new JClass JClass
    {
        get
        {
            return clazz;
        }
    }

    public virtual void mark(int arg0)
    {
        mark_mid0.CallVoid(this, arg0);
    }

    public virtual void reset()
    {
        reset_mid1.CallVoid(this);
    }

    public virtual int available()
    {
        return available_mid2.CallInt(this);
    }

    public virtual void close()
    {
        close_mid3.CallVoid(this);
    }

    public virtual int read(byte[] arg0)
    {
        return read_mid5.CallInt(this, arg0);
    }

    public virtual int read(byte[] arg0, int arg1, int arg2)
    {
        return read_mid6.CallInt(this, arg0, arg1, arg2);
    }

    /// <summary>
    /// Java may skip fewer bytes than requested, and the returned long is the count actually
    /// skipped.
    /// </summary>
    public virtual long skip(long arg0)
    {
        return skip_mid7.CallLong(this, arg0);
    }

    public virtual bool markSupported()
    {
        return markSupported_mid8.CallBoolean(this);
    }
}

/// <summary>
/// Class.getResourceAsStream wraps its results in this type, because InputStream itself is abstract
/// and cannot be constructed.
/// </summary>
public sealed class InputStreamJNIImpl : InputStream
{
    static readonly JClass clazz = JClass.ForName("java/io/InputStream");

    static readonly JMethod read_mid4 = clazz.GetMethod("read", "()I");
    
    public InputStreamJNIImpl(JObject other) : base(other)
    {}

    public override int read()
    {
        return read_mid4.CallInt(this);
    }
}
}
