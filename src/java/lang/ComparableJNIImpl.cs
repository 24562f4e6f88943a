/*
 * Wraps a Java object that implements java.lang.Comparable. It forwards compareTo through the
 * bridge and returns Java's int result unchanged, so the sign of the ordering is whatever the Java
 * implementation decides.
 */
using java.net;
using Caffeine.Jni;
using java.io;
using java.util;

namespace java.lang
{
    public sealed class ComparableJNIImpl : Object, Comparable
    {
        private static readonly JClass clazz;

        static ComparableJNIImpl()
        {
            clazz = JClass.ForName("java/lang/Comparable");
            compareTo_mid0 = clazz.GetMethod("compareTo", "(Ljava/lang/Object;)I");
        }

        public ComparableJNIImpl(JObject other) : base(other) { }


        public static JClass JClass { get { return clazz; } }

        private static readonly JMethod compareTo_mid0;
        public int compareTo(Object arg0)
        {

            return compareTo_mid0.CallInt(this, arg0);
        }

    }
}
