/*
 * Reflects Java classes from C# over JNI. A Class wraps a java.lang.Class reference, and each
 * member calls the matching Java method through its signature handle, then wraps the returned
 * reference in the C# type its signature names. Single results get a new wrapper, and arrays go
 * through JObjectArray and a cast of its Elements. The abstract InputStream result gets
 * InputStreamJNIImpl. Instances come from wrapping existing references, for example from
 * Object.getClass or forName.
 */
using System;
using System.Runtime.CompilerServices;
using Caffeine.Jni;

namespace java.lang {
public sealed class Class : Object, java.io.Serializable
{
    static readonly JClass clazz = JClass.ForName("java/lang/Class");

    static readonly JMethod isInstance_mid0 = clazz.GetMethod("isInstance", "(Ljava/lang/Object;)Z");
    static readonly JMethod getModifiers_mid1 = clazz.GetMethod("getModifiers", "()I");
    /// <summary>
    /// The two forName handles are static, which is why forName passes null where the other calls
    /// pass this.
    /// </summary>
    static readonly JMethod forName_mid2 = clazz.GetStaticMethod("forName", "(Ljava/lang/String;)Ljava/lang/Class;");
    static readonly JMethod forName_mid3 = clazz.GetStaticMethod("forName", "(Ljava/lang/String;ZLjava/lang/ClassLoader;)Ljava/lang/Class;");
    static readonly JMethod getName_mid4 = clazz.GetMethod("getName", "()Ljava/lang/String;");
    static readonly JMethod desiredAssertionStatus_mid5 = clazz.GetMethod("desiredAssertionStatus", "()Z");
    static readonly JMethod getClassLoader_mid6 = clazz.GetMethod("getClassLoader", "()Ljava/lang/ClassLoader;");
    static readonly JMethod getClasses_mid7 = clazz.GetMethod("getClasses", "()[Ljava/lang/Class;");
    static readonly JMethod getComponentType_mid8 = clazz.GetMethod("getComponentType", "()Ljava/lang/Class;");
    /// <summary>
    /// Signatures containing [Ljava/lang/Class; take one Java Class array that lists parameter
    /// types in order.
    /// </summary>
    static readonly JMethod getConstructor_mid9 = clazz.GetMethod("getConstructor", "([Ljava/lang/Class;)Ljava/lang/reflect/Constructor;");
    static readonly JMethod getConstructors_mid10 = clazz.GetMethod("getConstructors", "()[Ljava/lang/reflect/Constructor;");
    static readonly JMethod getDeclaredClasses_mid11 = clazz.GetMethod("getDeclaredClasses", "()[Ljava/lang/Class;");
    static readonly JMethod getDeclaredConstructor_mid12 = clazz.GetMethod("getDeclaredConstructor", "([Ljava/lang/Class;)Ljava/lang/reflect/Constructor;");
    static readonly JMethod getDeclaredConstructors_mid13 = clazz.GetMethod("getDeclaredConstructors", "()[Ljava/lang/reflect/Constructor;");
    static readonly JMethod getDeclaredField_mid14 = clazz.GetMethod("getDeclaredField", "(Ljava/lang/String;)Ljava/lang/reflect/Field;");
    static readonly JMethod getDeclaredFields_mid15 = clazz.GetMethod("getDeclaredFields", "()[Ljava/lang/reflect/Field;");
    static readonly JMethod getDeclaredMethod_mid16 = clazz.GetMethod("getDeclaredMethod", "(Ljava/lang/String;[Ljava/lang/Class;)Ljava/lang/reflect/Method;");
    static readonly JMethod getDeclaredMethods_mid17 = clazz.GetMethod("getDeclaredMethods", "()[Ljava/lang/reflect/Method;");
    static readonly JMethod getDeclaringClass_mid18 = clazz.GetMethod("getDeclaringClass", "()Ljava/lang/Class;");
    static readonly JMethod getField_mid19 = clazz.GetMethod("getField", "(Ljava/lang/String;)Ljava/lang/reflect/Field;");
    static readonly JMethod getFields_mid20 = clazz.GetMethod("getFields", "()[Ljava/lang/reflect/Field;");
    static readonly JMethod getInterfaces_mid21 = clazz.GetMethod("getInterfaces", "()[Ljava/lang/Class;");
    static readonly JMethod getMethod_mid22 = clazz.GetMethod("getMethod", "(Ljava/lang/String;[Ljava/lang/Class;)Ljava/lang/reflect/Method;");
    static readonly JMethod getMethods_mid23 = clazz.GetMethod("getMethods", "()[Ljava/lang/reflect/Method;");
    static readonly JMethod getPackage_mid24 = clazz.GetMethod("getPackage", "()Ljava/lang/Package;");
    static readonly JMethod getProtectionDomain_mid25 = clazz.GetMethod("getProtectionDomain", "()Ljava/security/ProtectionDomain;");
    static readonly JMethod getResource_mid26 = clazz.GetMethod("getResource", "(Ljava/lang/String;)Ljava/net/URL;");
    static readonly JMethod getResourceAsStream_mid27 = clazz.GetMethod("getResourceAsStream", "(Ljava/lang/String;)Ljava/io/InputStream;");
    static readonly JMethod getSigners_mid28 = clazz.GetMethod("getSigners", "()[Ljava/lang/Object;");
    static readonly JMethod getSuperclass_mid29 = clazz.GetMethod("getSuperclass", "()Ljava/lang/Class;");
    static readonly JMethod isArray_mid30 = clazz.GetMethod("isArray", "()Z");
    static readonly JMethod isAssignableFrom_mid31 = clazz.GetMethod("isAssignableFrom", "(Ljava/lang/Class;)Z");
    static readonly JMethod isInterface_mid32 = clazz.GetMethod("isInterface", "()Z");
    static readonly JMethod isPrimitive_mid33 = clazz.GetMethod("isPrimitive", "()Z");
    static readonly JMethod newInstance_mid34 = clazz.GetMethod("newInstance", "()Ljava/lang/Object;");
    static readonly JMethod toString_mid35 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    
    protected Class(JConstructor ctr, params object[] args) : base(ctr, args)
    {}

    /// <summary>
    /// Every method below that returns a Class builds its result through this constructor.
    /// </summary>
    public Class(JObject other) : base(other)
    {}

    public static new JClass JClass
    {
        get
        {
            return clazz;
        }
    }

    /// <summary>
    /// Java returns true when arg0 is an instance of this class or any subtype, and false when arg0
    /// is null.
    /// </summary>
    public bool isInstance(Object arg0)
    {
        return isInstance_mid0.CallBoolean(this, arg0);
    }

    /// <summary>
    /// Returns Java's modifier bit set: for example, public final gives 0x0001 | 0x0010 = 0x0011,
    /// which can be decoded with java.lang.reflect.Modifier.
    /// </summary>
    public int getModifiers()
    {
        return getModifiers_mid1.CallInt(this);
    }

    /// <summary>
    /// Takes a fully qualified binary name, with $ for nested classes, for example
    /// java.util.Map$Entry.
    /// </summary>
    public static Class forName(String arg0)
    {
        return new Class(forName_mid2.CallObject(null, arg0));
    }

    /// <summary>
    /// arg1 tells Java whether to run the class's static initializers on loading, and arg2 selects
    /// the class loader.
    /// </summary>
    public static Class forName(String arg0, bool arg1, ClassLoader arg2)
    {
        return new Class(forName_mid3.CallObject(null, arg0, arg1, arg2));
    }

    /// <summary>
    /// For array classes Java returns descriptor-style names: an int[] class gives "[I" and a
    /// String[] class gives "[Ljava.lang.String;".
    /// </summary>
    public String getName()
    {
        return new String(getName_mid4.CallObject(this));
    }

    public bool desiredAssertionStatus()
    {
        return desiredAssertionStatus_mid5.CallBoolean(this);
    }

    public ClassLoader getClassLoader()
    {
        return new ClassLoaderJNIImpl(getClassLoader_mid6.CallObject(this));
    }

    public Class[] getClasses()
    {
        // The cast throws InvalidCastException at run time if the elements array is not of the
        // requested element type.
        return (Class[])new JObjectArray(getClasses_mid7.CallObject(this)).Elements;
    }

    /// <summary>
    /// Java gives the element type for array classes (int for int[]) and null otherwise. The
    /// wrapper is built around whatever reference comes back.
    /// </summary>
    public Class getComponentType()
    {
        return new Class(getComponentType_mid8.CallObject(this));
    }

    public java.lang.reflect.Constructor getConstructor(Class[] arg0)
    {
        // The Class[] is wrapped in an explicit object[] so it reaches Java as one array argument.
        return new java.lang.reflect.Constructor(getConstructor_mid9.CallObject(this, new object[] { arg0 }));
    }

    public java.lang.reflect.Constructor[] getConstructors()
    {
        return (java.lang.reflect.Constructor[])new JObjectArray(getConstructors_mid10.CallObject(this)).Elements;
    }

    /// <summary>
    /// Member classes declared directly here at any access level; getClasses lists only public ones
    /// but includes inherited ones.
    /// </summary>
    public Class[] getDeclaredClasses()
    {
        return (Class[])new JObjectArray(getDeclaredClasses_mid11.CallObject(this)).Elements;
    }

    public java.lang.reflect.Constructor getDeclaredConstructor(Class[] arg0)
    {
        return new java.lang.reflect.Constructor(getDeclaredConstructor_mid12.CallObject(this, new object[] { arg0 }));
    }

    public java.lang.reflect.Constructor[] getDeclaredConstructors()
    {
        return (java.lang.reflect.Constructor[])new JObjectArray(getDeclaredConstructors_mid13.CallObject(this)).Elements;
    }

    /// <summary>
    /// Searches only this class, at any access level; getField searches public fields of this
    /// class, its superclasses and its interfaces.
    /// </summary>
    public java.lang.reflect.Field getDeclaredField(String arg0)
    {
        return new java.lang.reflect.Field(getDeclaredField_mid14.CallObject(this, arg0));
    }

    public java.lang.reflect.Field[] getDeclaredFields()
    {
        return (java.lang.reflect.Field[])new JObjectArray(getDeclaredFields_mid15.CallObject(this)).Elements;
    }

    public java.lang.reflect.Method getDeclaredMethod(String arg0, Class[] arg1)
    {
        // Here the Class[] is passed as one argument after the name, as in getConstructor.
        return new java.lang.reflect.Method(getDeclaredMethod_mid16.CallObject(this, arg0, arg1));
    }

    public java.lang.reflect.Method[] getDeclaredMethods()
    {
        return (java.lang.reflect.Method[])new JObjectArray(getDeclaredMethods_mid17.CallObject(this)).Elements;
    }

    /// <summary>
    /// Java returns the enclosing class for a member class, and null otherwise.
    /// </summary>
    public Class getDeclaringClass()
    {
        return new Class(getDeclaringClass_mid18.CallObject(this));
    }

    public java.lang.reflect.Field getField(String arg0)
    {
        return new java.lang.reflect.Field(getField_mid19.CallObject(this, arg0));
    }

    public java.lang.reflect.Field[] getFields()
    {
        return (java.lang.reflect.Field[])new JObjectArray(getFields_mid20.CallObject(this)).Elements;
    }

    /// <summary>
    /// Listed in the order of the class's implements clause, or of the extends clause for an
    /// interface.
    /// </summary>
    public Class[] getInterfaces()
    {
        return (Class[])new JObjectArray(getInterfaces_mid21.CallObject(this)).Elements;
    }

    /// <summary>
    /// arg1 lists parameter types in order. For example, substring(int, int) needs two Class
    /// objects for the primitive int.
    /// </summary>
    public java.lang.reflect.Method getMethod(String arg0, Class[] arg1)
    {
        return new java.lang.reflect.Method(getMethod_mid22.CallObject(this, arg0, arg1));
    }

    /// <summary>
    /// Public methods including inherited ones; getDeclaredMethods covers every access level but
    /// only this class's own methods.
    /// </summary>
    public java.lang.reflect.Method[] getMethods()
    {
        return (java.lang.reflect.Method[])new JObjectArray(getMethods_mid23.CallObject(this)).Elements;
    }

    public Package getPackage()
    {
        return new Package(getPackage_mid24.CallObject(this));
    }

    public java.security.ProtectionDomain getProtectionDomain()
    {
        return new java.security.ProtectionDomain(getProtectionDomain_mid25.CallObject(this));
    }

    /// <summary>
    /// A name without a leading slash resolves relative to this class's package, and one with a
    /// slash resolves from the root; "a.txt" on java.lang.String looks up java/lang/a.txt.
    /// </summary>
    public java.net.URL getResource(String arg0)
    {
        return new java.net.URL(getResource_mid26.CallObject(this, arg0));
    }

    /// <summary>
    /// The caller owns the returned stream and closes it when done.
    /// </summary>
    public java.io.InputStream getResourceAsStream(String arg0)
    {
        return new java.io.InputStreamJNIImpl(getResourceAsStream_mid27.CallObject(this, arg0));
    }

    public Object[] getSigners()
    {
        return (Object[])new JObjectArray(getSigners_mid28.CallObject(this)).Elements;
    }

    /// <summary>
    /// Java returns null for Object, interfaces, primitives and void, and returns the Object class
    /// for array classes.
    /// </summary>
    public Class getSuperclass()
    {
        return new Class(getSuperclass_mid29.CallObject(this));
    }

    public bool isArray()
    {
        return isArray_mid30.CallBoolean(this);
    }

    /// <summary>
    /// Direction matters: this returns true when a value of arg0's type is assignable to this type,
    /// so Number.isAssignableFrom(Integer) is true and the reverse is false.
    /// </summary>
    public bool isAssignableFrom(Class arg0)
    {
        return isAssignableFrom_mid31.CallBoolean(this, arg0);
    }

    public bool isInterface()
    {
        return isInterface_mid32.CallBoolean(this);
    }

    /// <summary>
    /// True only for the nine Class objects standing for the eight primitive types and void.
    /// </summary>
    public bool isPrimitive()
    {
        return isPrimitive_mid33.CallBoolean(this);
    }

    /// <summary>
    /// Runs the Java no-argument constructor and wraps the new object as a plain java.lang.Object.
    /// To reach type-specific members, callers re-wrap the reference as the wanted type.
    /// </summary>
    public Object newInstance()
    {
        return new Object(newInstance_mid34.CallObject(this));
    }

    /// <summary>
    /// Java formats the result as "class " or "interface " followed by getName(), or gives the bare
    /// name for primitives, for example "class java.lang.String".
    /// </summary>
    public override String toString()
    {
        return new String(toString_mid35.CallObject(this));
    }
}
}
