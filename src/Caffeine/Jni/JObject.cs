using System;

namespace Caffeine.Jni
{
    /// <summary>
    /// A Java object held through its own JNI global reference; a wrapper of Java null holds none.
    /// The finalizer deletes the reference.
    /// </summary>
    public class JObject
    {
        internal readonly IntPtr Handle;

        internal JObject(IntPtr globalRef)
        {
            Handle = globalRef;
        }

        /// <summary>
        /// Takes a new global reference to other's object; a C# null or a wrapper of Java null
        /// gives a wrapper of Java null.
        /// </summary>
        public JObject(JObject other)
        {
            if (other != null && other.Handle != IntPtr.Zero)
            {
                Handle = JNIEnv.Current.NewGlobalRef(other.Handle);
                GC.KeepAlive(other);
            }
        }

        /// <summary>
        /// Creates the Java object through the constructor, with args converted by its descriptor.
        /// </summary>
        public JObject(JConstructor ctr, params object[] args)
        {
            Handle = ctr.NewObject(args);
        }

        ~JObject()
        {
            if (Handle != IntPtr.Zero)
            {
                JNIEnv.Current.DeleteGlobalRef(Handle);
            }
        }

        /// <summary>
        /// A global reference in place of a local one, which is deleted; null for Java null.
        /// </summary>
        internal static IntPtr Globalize(JNIEnv env, IntPtr localRef)
        {
            if (localRef == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            IntPtr globalRef = env.NewGlobalRef(localRef);
            env.DeleteLocalRef(localRef);
            return globalRef;
        }

        internal static JObject FromLocal(JNIEnv env, IntPtr localRef)
        {
            return localRef == IntPtr.Zero ? null : new JObject(Globalize(env, localRef));
        }
    }
}
