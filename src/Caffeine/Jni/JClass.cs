using System;

namespace Caffeine.Jni
{
    /// <summary>
    /// A Java class and the lookup of its members. A lookup that Java rejects throws a
    /// JavaException.
    /// </summary>
    public sealed class JClass : JObject
    {
        JClass(IntPtr globalRef) : base(globalRef)
        {
        }

        /// <summary>
        /// The class by its JNI name, such as "java/lang/String", nested classes with '$'.
        /// </summary>
        public static JClass ForName(string slashName)
        {
            JNIEnv env = JNIEnv.Current;
            return new JClass(Globalize(env, env.FindClass(slashName)));
        }

        public JConstructor GetConstructor(string descriptor)
        {
            return new JConstructor(this, Lookup(33, "<init>", descriptor), descriptor);
        }

        public JMethod GetMethod(string name, string descriptor)
        {
            return new JMethod(this, Lookup(33, name, descriptor), descriptor);
        }

        public JStaticMethod GetStaticMethod(string name, string descriptor)
        {
            return new JStaticMethod(this, Lookup(113, name, descriptor), descriptor);
        }

        IntPtr Lookup(int index, string name, string descriptor)
        {
            IntPtr id = JNIEnv.Current.GetMethodID(index, Handle, name, descriptor);
            GC.KeepAlive(this);
            return id;
        }
    }
}
