/*
 * Gives C# access to any Java object reached only through the java.lang.CharSequence interface. It
 * forwards length, charAt, subSequence and toString over JNI, and rewraps returned references so
 * callers keep working with wrapper types.
 */
using System;
using System.Runtime.CompilerServices;
using Caffeine.Jni;

namespace java.lang {
public sealed class CharSequenceJNIImpl : Object, CharSequence
{
    static readonly JClass clazz = JClass.ForName("java/lang/CharSequence");

    static readonly JMethod toString_mid0 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    static readonly JMethod charAt_mid1 = clazz.GetMethod("charAt", "(I)C");
    static readonly JMethod length_mid2 = clazz.GetMethod("length", "()I");
    static readonly JMethod subSequence_mid3 = clazz.GetMethod("subSequence", "(II)Ljava/lang/CharSequence;");
    
    public CharSequenceJNIImpl(JObject other) : base(other)
    {}

    public static new JClass JClass
    {
        get
        {
            return clazz;
        }
    }

    /// <summary>
    /// Declared new rather than override, so a call through a java.lang.Object reference runs
    /// Object.toString, not this method.
    /// </summary>
    public new String toString()
    {
        return new String(toString_mid0.CallObject(this));
    }

    /// <summary>
    /// A Java char is one UTF-16 code unit, which matches C# char, so a surrogate pair occupies two
    /// indices.
    /// </summary>
    public char charAt(int arg0)
    {
        return charAt_mid1.CallChar(this, arg0);
    }

    public int length()
    {
        return length_mid2.CallInt(this);
    }

    /// <summary>
    /// The result is wrapped as CharSequenceJNIImpl because only the interface type is known.
    /// </summary>
    public CharSequence subSequence(int arg0, int arg1)
    {
        return new CharSequenceJNIImpl(subSequence_mid3.CallObject(this, arg0, arg1));
    }
}
}
