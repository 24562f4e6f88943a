namespace java.security
{
	using java.lang;
	using cert;
	using JByteArray = Caffeine.Jni.JByteArray;
	using JClass = Caffeine.Jni.JClass;
	using JConstructor = Caffeine.Jni.JConstructor;
	using JIntArray = Caffeine.Jni.JIntArray;
	using JLongArray = Caffeine.Jni.JLongArray;
	using JMethod = Caffeine.Jni.JMethod;
	using JNIEnv = Caffeine.Jni.JNIEnv;
	using JObject = Caffeine.Jni.JObject;
	using JObjectArray = Caffeine.Jni.JObjectArray;
	using JStaticField = Caffeine.Jni.JStaticField;
	using JStaticMethod = Caffeine.Jni.JStaticMethod;
	using JStringArray = Caffeine.Jni.JStringArray;

	/// <summary>
	/// <para> This ProtectionDomain class encapsulates the characteristics of a domain,
	/// and the ProtectionDomain(s) that belong to it (if any). <p> Each ProtectionDomain class encapsulates two sets of characteristics: a set of
	/// Permissions it is granted, and a CodeSource which, implicitly, encapsulates
	/// where the code comes from and any code (certificates) that have been used
	/// to sign the code. The granted Permissions and the Codesource are
	/// immutable.
	/// 
	/// <p> A Java runtime has at least two types of domains: one for system code,
	/// with system thread(s), and one (or more) for user code. There is typically
	/// only one protection domain for system code, since all permissions granted
	/// to system code are assigned the "all" permission. Each other protection
	/// domain is typically encompassing a given ClassLoader and its instances.
	/// In addition, there may be some protection domains to encompass system
	/// threads and other various "private" implementation domains.
	/// 
	/// </para>
	/// </summary>
	public class ProtectionDomain : Object
	{
		
		private static readonly JClass clazz;
		static ProtectionDomain()
		{        
			clazz = JClass.ForName("java/security/ProtectionDomain");
			ctor0 = clazz.GetConstructor("(Ljava/security/CodeSource;Ljava/security/PermissionCollection;Ljava/lang/ClassLoader;[Ljava/security/Principal;)V");
			ctor1 = clazz.GetConstructor("(Ljava/security/CodeSource;Ljava/security/PermissionCollection;)V");
			getClassLoader_mid0 = clazz.GetMethod("getClassLoader", "()Ljava/lang/ClassLoader;");
			getCodeSource_mid1 = clazz.GetMethod("getCodeSource", "()Ljava/security/CodeSource;");
			getPermissions_mid2 = clazz.GetMethod("getPermissions", "()Ljava/security/PermissionCollection;");
			getPrincipals_mid3 = clazz.GetMethod("getPrincipals", "()[Ljava/security/Principal;");
			implies_mid4 = clazz.GetMethod("implies", "(Ljava/security/Permission;)Z");
			toString_mid5 = clazz.GetMethod("toString", "()Ljava/lang/String;");
		}
		
		/// <summary>
		/// The principals array is passed to Java as given; the Java constructor decides how null
		/// arguments are handled.
		/// </summary>
		public ProtectionDomain(CodeSource arg0, PermissionCollection arg1, ClassLoader arg2, Principal[] arg3) : base(ctor0, new object[]{arg0, arg1, arg2, arg3})
		{
		}
		
		/// <summary>
		/// Two-argument form leaves the class loader and principals unset on the Java side.
		/// </summary>
		public ProtectionDomain(CodeSource arg0, PermissionCollection arg1) : base(ctor1, new object[]{arg0, arg1})
		{
		}
		
		protected ProtectionDomain(JConstructor ctr, params object[] args) : base(ctr, args)
		{
		}
		
		/// <summary>
		/// Wraps an existing Java ProtectionDomain reference without constructing a new one.
		/// </summary>
		public ProtectionDomain(JObject other) : base(other)
		{
		}
		
		public static JClass JClass
		{
			get
			{
				return clazz;
			}
		}
		
		private static readonly JConstructor ctor0;
		
		private static readonly JConstructor ctor1;
		
		private static readonly JMethod getClassLoader_mid0;
		
		private static readonly JMethod getCodeSource_mid1;
		
		private static readonly JMethod getPermissions_mid2;
		
		private static readonly JMethod getPrincipals_mid3;
		
		private static readonly JMethod implies_mid4;
		
		private static readonly JMethod toString_mid5;
		
		public ClassLoader getClassLoader()
		{			
			// The class loader comes back as an abstract type, so it is wrapped in the concrete
			// forwarding implementation.
			return new ClassLoaderJNIImpl(getClassLoader_mid0.CallObject(this));
		}
		
		public CodeSource getCodeSource()
		{			
			return new CodeSource(getCodeSource_mid1.CallObject(this));
		}
		
		public PermissionCollection getPermissions()
		{			
			// Returns a wrapper around the permissions the Java domain holds, not a .NET copy.
			return new PermissionCollectionJNIImpl(getPermissions_mid2.CallObject(this));
		}
		
		/// <summary>
		/// Converts the Java Principal array through JObjectArray; the cast assumes Elements
		/// produces PrincipalJNIImpl instances and throws InvalidCastException otherwise.
		/// </summary>
		public Principal[] getPrincipals()
		{			
			return (PrincipalJNIImpl[])new JObjectArray(getPrincipals_mid3.CallObject(this)).Elements;
		}
		
		public virtual bool implies(Permission arg0)
		{			
			// Forwards to the Java check, which covers the domain's own permissions and whatever
			// else the Java policy adds.
			return implies_mid4.CallBoolean(this, arg0);
		}
		
		public override String toString()
		{			
			return new String(toString_mid5.CallObject(this));
		}
	}
}
