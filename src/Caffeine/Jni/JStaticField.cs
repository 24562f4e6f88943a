using System;

namespace Caffeine.Jni
{
    /// <summary>
    /// A static field of a Java class: the class and the JNI field ID.
    /// </summary>
    public sealed class JStaticField
    {
        internal readonly JClass Clazz;
        internal readonly IntPtr Id;

        internal JStaticField(JClass clazz, IntPtr id)
        {
            Clazz = clazz;
            Id = id;
        }
    }
}
