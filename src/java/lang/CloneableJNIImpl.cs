/*
 * Wraps any Java object that implements java.lang.Cloneable. The interface declares no methods, so
 * the type only adopts an existing reference and exposes its Java class.
 */
using java.net;
using Caffeine.Jni;
using java.io;
using java.util;

namespace java.lang
{
    public sealed class CloneableJNIImpl : Object, Cloneable
    {
        private static readonly JClass clazz;

        static CloneableJNIImpl()
        {
            clazz = JClass.ForName("java/lang/Cloneable");
        }

        public CloneableJNIImpl(JObject other) : base(other) { }


        public static JClass JClass { get { return clazz; } }

    }
}
