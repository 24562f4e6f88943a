/*
 * Wraps java.lang.Package. The static constructor looks up the class and fourteen method IDs once,
 * and each C# member calls one of them on the wrapped Java object, converting Java strings,
 * booleans, ints and arrays into C# values or wrappers. Lookup by name and the listing of all
 * packages are static calls made with a null receiver, while the rest read metadata from one
 * package instance. The class adds no instance fields, so every call goes back to the JVM.
 */
using java.net;
using Caffeine.Jni;
using java.io;
using java.util;

namespace java.lang
{
    public class Package : Object
    {
        private static readonly JClass clazz;

        static Package()
        {
            clazz = JClass.ForName("java/lang/Package");
            getName_mid0 = clazz.GetMethod("getName", "()Ljava/lang/String;");
            getPackage_mid1 = clazz.GetStaticMethod("getPackage", "(Ljava/lang/String;)Ljava/lang/Package;");
            getPackages_mid2 = clazz.GetStaticMethod("getPackages", "()[Ljava/lang/Package;");
            isSealed_mid3 = clazz.GetMethod("isSealed", "()Z");
            // Java overloads are told apart by descriptor. The C# compiler picks isSealed() or
            // isSealed(URL) from the arguments, and each maps to its own ID, mid3 or mid4.
            isSealed_mid4 = clazz.GetMethod("isSealed", "(Ljava/net/URL;)Z");
            // The version comparison happens entirely in Java. C# only passes the string and
            // returns the Z result as a bool.
            isCompatibleWith_mid5 = clazz.GetMethod("isCompatibleWith", "(Ljava/lang/String;)Z");
            getImplementationTitle_mid6 = clazz.GetMethod("getImplementationTitle", "()Ljava/lang/String;");
            getImplementationVendor_mid7 = clazz.GetMethod("getImplementationVendor", "()Ljava/lang/String;");
            getImplementationVersion_mid8 = clazz.GetMethod("getImplementationVersion", "()Ljava/lang/String;");
            getSpecificationTitle_mid9 = clazz.GetMethod("getSpecificationTitle", "()Ljava/lang/String;");
            getSpecificationVendor_mid10 = clazz.GetMethod("getSpecificationVendor", "()Ljava/lang/String;");
            getSpecificationVersion_mid11 = clazz.GetMethod("getSpecificationVersion", "()Ljava/lang/String;");
            hashCode_mid12 = clazz.GetMethod("hashCode", "()I");
            toString_mid13 = clazz.GetMethod("toString", "()Ljava/lang/String;");
        }

        protected Package(JConstructor ctr, params object[] args)
            : base(ctr, args)
        {

        }


        /// <summary>
        /// Adopts an existing Java reference. getPackage uses this constructor to wrap its result.
        /// </summary>
        public Package(JObject other) 
            : base(other)
        {

        }

        public static JClass JClass { get { return clazz; } }

        private static readonly JMethod getName_mid0;
        public virtual java.lang.String getName()
        {

            // Each string getter wraps the returned Java string in a new C# String, so repeated
            // calls yield separate wrapper objects.
            return new String(getName_mid0.CallObject(this));
        }

        private static readonly JMethod getPackage_mid1;
        public static java.lang.Package getPackage(java.lang.String arg0)
        {

            // A null receiver marks this as a static Java call. The name is passed through as a
            // Java string.
            return new java.lang.Package(getPackage_mid1.CallObject(null, arg0));
        }

        private static readonly JMethod getPackages_mid2;
        public static java.lang.Package[] getPackages()
        {

            // The Java array reference is wrapped in JObjectArray and its Elements are cast to
            // Package[]. The cast requires that Elements return an array whose runtime element
            // type is Package or a subclass of it.
            return (java.lang.Package[])new JObjectArray(getPackages_mid2.CallObject(null)).Elements;
        }

        private static readonly JMethod isSealed_mid3;
        public virtual bool isSealed()
        {

            return isSealed_mid3.CallBoolean(this);
        }

        private static readonly JMethod isSealed_mid4;
        public virtual bool isSealed(java.net.URL arg0)
        {

            // arg0 is passed as a Java URL, matching the (Ljava/net/URL;)Z descriptor looked up
            // for mid4.
            return isSealed_mid4.CallBoolean(this, arg0);
        }

        private static readonly JMethod isCompatibleWith_mid5;
        public virtual bool isCompatibleWith(java.lang.String arg0)
        {

            return isCompatibleWith_mid5.CallBoolean(this, arg0);
        }

        private static readonly JMethod getImplementationTitle_mid6;
        public virtual java.lang.String getImplementationTitle()
        {

            return new String(getImplementationTitle_mid6.CallObject(this));
        }

        private static readonly JMethod getImplementationVendor_mid7;
        public virtual java.lang.String getImplementationVendor()
        {

            return new String(getImplementationVendor_mid7.CallObject(this));
        }

        private static readonly JMethod getImplementationVersion_mid8;
        public virtual java.lang.String getImplementationVersion()
        {

            return new String(getImplementationVersion_mid8.CallObject(this));
        }

        private static readonly JMethod getSpecificationTitle_mid9;
        public virtual java.lang.String getSpecificationTitle()
        {

            return new String(getSpecificationTitle_mid9.CallObject(this));
        }

        private static readonly JMethod getSpecificationVendor_mid10;
        public virtual java.lang.String getSpecificationVendor()
        {

            return new String(getSpecificationVendor_mid10.CallObject(this));
        }

        private static readonly JMethod getSpecificationVersion_mid11;
        public virtual java.lang.String getSpecificationVersion()
        {

            return new String(getSpecificationVersion_mid11.CallObject(this));
        }

        private static readonly JMethod hashCode_mid12;
        public override int hashCode()
        {

            // The override makes hashing go through the Java implementation's value instead of a
            // C#-side one.
            return hashCode_mid12.CallInt(this);
        }

        private static readonly JMethod toString_mid13;
        public override java.lang.String toString()
        {

            return new String(toString_mid13.CallObject(this));
        }

    }
}
