/*
 * Wraps java.lang.ClassLoader for C# callers. The static constructor looks up the Java class and
 * thirteen method IDs, and each wrapper method invokes one of them through the bridge, wrapping
 * any returned Java reference in a C# object. Instance methods pass this as the receiver, while
 * the static ones pass null and use IDs obtained from GetStaticMethod. ClassLoader is abstract, so
 * results that are themselves class loaders are wrapped in the sealed ClassLoaderJNIImpl, which
 * adds only a constructor and its own class lookup.
 */
using java.net;
using Caffeine.Jni;
using java.io;
using java.util;

namespace java.lang
{
    public abstract class ClassLoader : Object
    {
        private static readonly JClass clazz;

        static ClassLoader()
        {
            clazz = JClass.ForName("java/lang/ClassLoader");
            loadClass_mid0 = clazz.GetMethod("loadClass", "(Ljava/lang/String;)Ljava/lang/Class;");
            getSystemClassLoader_mid1 = clazz.GetStaticMethod("getSystemClassLoader", "()Ljava/lang/ClassLoader;");
            getResource_mid2 = clazz.GetMethod("getResource", "(Ljava/lang/String;)Ljava/net/URL;");
            getResourceAsStream_mid3 = clazz.GetMethod("getResourceAsStream", "(Ljava/lang/String;)Ljava/io/InputStream;");
            getSystemResource_mid4 = clazz.GetStaticMethod("getSystemResource", "(Ljava/lang/String;)Ljava/net/URL;");
            getSystemResourceAsStream_mid5 = clazz.GetStaticMethod("getSystemResourceAsStream", "(Ljava/lang/String;)Ljava/io/InputStream;");
            clearAssertionStatus_mid6 = clazz.GetMethod("clearAssertionStatus", "()V");
            getParent_mid7 = clazz.GetMethod("getParent", "()Ljava/lang/ClassLoader;");
            getResources_mid8 = clazz.GetMethod("getResources", "(Ljava/lang/String;)Ljava/util/Enumeration;");
            getSystemResources_mid9 = clazz.GetStaticMethod("getSystemResources", "(Ljava/lang/String;)Ljava/util/Enumeration;");
            setClassAssertionStatus_mid10 = clazz.GetMethod("setClassAssertionStatus", "(Ljava/lang/String;Z)V");
            setDefaultAssertionStatus_mid11 = clazz.GetMethod("setDefaultAssertionStatus", "(Z)V");
            setPackageAssertionStatus_mid12 = clazz.GetMethod("setPackageAssertionStatus", "(Ljava/lang/String;Z)V");
        }

        /// <summary>
        /// Lets subclasses create a new Java object through a constructor ID of their own. This
        /// class looks up none, since the Java type is abstract.
        /// </summary>
        protected ClassLoader(JConstructor ctr, params object[] args)
            : base(ctr, args)
        {

        }


        /// <summary>
        /// Adopts an existing Java reference, as when a bridge call returns a class loader.
        /// </summary>
        public ClassLoader(JObject other) 
            : base(other)
        {

        }

        public static JClass JClass { get { return clazz; }  }

        private static readonly JMethod loadClass_mid0;
        public virtual Class loadClass(java.lang.String arg0)
        {

            // The returned reference goes into a fresh Class wrapper on every call. Two lookups of
            // the same name therefore give distinct C# objects even when Java returns the same
            // class.
            return new Class(loadClass_mid0.CallObject(this, arg0));
        }

        private static readonly JMethod getSystemClassLoader_mid1;
        public static java.lang.ClassLoader getSystemClassLoader()
        {

            // A null receiver is how static IDs are invoked here. The abstract type cannot be
            // constructed, so the result is wrapped in ClassLoaderJNIImpl.
            return new java.lang.ClassLoaderJNIImpl(getSystemClassLoader_mid1.CallObject(null));
        }

        private static readonly JMethod getResource_mid2;
        public virtual URL getResource(java.lang.String arg0)
        {

            return new URL(getResource_mid2.CallObject(this, arg0));
        }

        private static readonly JMethod getResourceAsStream_mid3;
        public virtual java.io.InputStream getResourceAsStream(java.lang.String arg0)
        {

            // A result typed as an abstract Java class or interface comes back in a JNIImpl
            // wrapper, the same pattern used for Enumeration below.
            return new java.io.InputStreamJNIImpl(getResourceAsStream_mid3.CallObject(this, arg0));
        }

        private static readonly JMethod getSystemResource_mid4;
        public static URL getSystemResource(java.lang.String arg0)
        {

            return new URL(getSystemResource_mid4.CallObject(null, arg0));
        }

        private static readonly JMethod getSystemResourceAsStream_mid5;
        public static java.io.InputStream getSystemResourceAsStream(java.lang.String arg0)
        {

            return new java.io.InputStreamJNIImpl(getSystemResourceAsStream_mid5.CallObject(null, arg0));
        }

        private static readonly JMethod clearAssertionStatus_mid6;
        public virtual void clearAssertionStatus()
        {

            clearAssertionStatus_mid6.CallVoid(this);
        }

        private static readonly JMethod getParent_mid7;
        public java.lang.ClassLoader getParent()
        {

            // As with getSystemClassLoader, a parent must be wrapped in the concrete
            // ClassLoaderJNIImpl because ClassLoader cannot be instantiated.
            return new java.lang.ClassLoaderJNIImpl(getParent_mid7.CallObject(this));
        }

        private static readonly JMethod getResources_mid8;
        public java.util.Enumeration getResources(java.lang.String arg0)
        {

            return new java.util.EnumerationJNIImpl(getResources_mid8.CallObject(this, arg0));
        }

        private static readonly JMethod getSystemResources_mid9;
        public static java.util.Enumeration getSystemResources(java.lang.String arg0)
        {

            return new java.util.EnumerationJNIImpl(getSystemResources_mid9.CallObject(null, arg0));
        }

        private static readonly JMethod setClassAssertionStatus_mid10;
        /// <summary>
        /// arg0 names the class and arg1 becomes the Java boolean. The argument order must match
        /// the descriptor (Ljava/lang/String;Z)V.
        /// </summary>
        public virtual void setClassAssertionStatus(java.lang.String arg0, bool arg1)
        {

            setClassAssertionStatus_mid10.CallVoid(this, arg0, arg1);
        }

        private static readonly JMethod setDefaultAssertionStatus_mid11;
        public virtual void setDefaultAssertionStatus(bool arg0)
        {

            setDefaultAssertionStatus_mid11.CallVoid(this, arg0);
        }

        private static readonly JMethod setPackageAssertionStatus_mid12;
        public virtual void setPackageAssertionStatus(java.lang.String arg0, bool arg1)
        {

            setPackageAssertionStatus_mid12.CallVoid(this, arg0, arg1);
        }

    }

    /// <summary>
    /// A concrete, sealed subclass that lets bridge results typed as the abstract ClassLoader be
    /// wrapped. It only forwards the reference to the base constructor.
    /// </summary>
    public sealed class ClassLoaderJNIImpl : ClassLoader
    {
        private static readonly JClass clazz;

        static ClassLoaderJNIImpl()
        {
            // It looks up the same Java class as ClassLoader, since this type has no Java
            // counterpart of its own.
            clazz = JClass.ForName("java/lang/ClassLoader");
        }
        public ClassLoaderJNIImpl(JObject other)
            : base(other)
        {
        }

    }
}
