/*
 * Wraps a Java reference known only as java.io.Serializable. That interface declares no methods,
 * so the wrapper carries just the reference and the interface's class handle.
 */
using System;
using System.Runtime.CompilerServices;
using Caffeine.Jni;

namespace java.io {
public sealed class SerializableJNIImpl : java.lang.Object, Serializable
{
    static readonly JClass clazz = JClass.ForName("java/io/Serializable");

    public SerializableJNIImpl(JObject other) : base(other)
    {}

    public static new JClass JClass
    {
        get
        {
            return clazz;
        }
    }
}
}
