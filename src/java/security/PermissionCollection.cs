/*
 * Wraps java.security.PermissionCollection objects held in a Java VM. The abstract
 * PermissionCollection calls Java directly for setReadOnly, isReadOnly and toString. It leaves
 * add, elements and implies to the sealed PermissionCollectionJNIImpl, which forwards each one to
 * the Java method of the same name on the reference it wraps. Each type resolves its method
 * handles once, in its static constructor, from JNI names and descriptors.
 */
namespace java.security
{
	using java.lang;
	using JClass = Caffeine.Jni.JClass;
	using JConstructor = Caffeine.Jni.JConstructor;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;

	public abstract class PermissionCollection : Object, java.io.Serializable
	{
		private static readonly JClass clazz;
		static PermissionCollection()
		{        
			clazz = JClass.ForName("java/security/PermissionCollection");
			ctor0 = clazz.GetConstructor("()V");
			add_mid0 = clazz.GetMethod("add", "(Ljava/security/Permission;)V");
			elements_mid1 = clazz.GetMethod("elements", "()Ljava/util/Enumeration;");
			implies_mid2 = clazz.GetMethod("implies", "(Ljava/security/Permission;)Z");
			setReadOnly_mid3 = clazz.GetMethod("setReadOnly", "()V");
			isReadOnly_mid4 = clazz.GetMethod("isReadOnly", "()Z");
			toString_mid5 = clazz.GetMethod("toString", "()Ljava/lang/String;");
		}
		
		/// <summary>
		/// Creates a new Java object through the no-argument constructor.
		/// </summary>
		public PermissionCollection() : base(ctor0, new object[]{})
		{
		}
		
		protected PermissionCollection(JConstructor ctr, params object[] args) : base(ctr, args)
		{
		}
		
		public PermissionCollection(JObject other) : base(other)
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
		
		private static readonly JMethod add_mid0;
		
		private static readonly JMethod elements_mid1;
		
		private static readonly JMethod implies_mid2;
		
		private static readonly JMethod setReadOnly_mid3;
		
		private static readonly JMethod isReadOnly_mid4;
		
		private static readonly JMethod toString_mid5;
		
		public abstract void add(Permission arg0);
		
		public abstract java.util.Enumeration elements();

		public abstract bool implies(Permission arg0);
		
		public virtual void setReadOnly()
		{			
			// The read-only state lives in the Java object, so isReadOnly reports it for every
			// wrapper of the same reference.
			setReadOnly_mid3.CallVoid(this);
		}
		
		public virtual bool isReadOnly()
		{			
			return isReadOnly_mid4.CallBoolean(this);
		}
		
		public override String toString()
		{			
			return new String(toString_mid5.CallObject(this));
		}
	} 

	/// <summary>
	/// This is the wrapper used when a Java PermissionCollection reference comes back, as in
	/// Permission.newPermissionCollection.
	/// </summary>
	public sealed class PermissionCollectionJNIImpl : PermissionCollection
	{
		private static readonly JClass clazz;
		
		static PermissionCollectionJNIImpl()
		{
			clazz = JClass.ForName("java/security/PermissionCollection");
			add_mid0 = clazz.GetMethod("add", "(Ljava/security/Permission;)V");
			elements_mid1 = clazz.GetMethod("elements", "()Ljava/util/Enumeration;");
			implies_mid2 = clazz.GetMethod("implies", "(Ljava/security/Permission;)Z");				
		}

		public PermissionCollectionJNIImpl(JObject other) : base(other)
		{
		}
		
		private static readonly JMethod add_mid0;
		
		private static readonly JMethod elements_mid1;
		
		private static readonly JMethod implies_mid2;
	
		public override void add(Permission arg0)
		{			
			add_mid0.CallVoid(this, arg0);
		}
	
		public override java.util.Enumeration elements()
		{			
			// The Java Enumeration is wrapped in EnumerationJNIImpl so its elements can be read
			// through Java calls.
			return new java.util.EnumerationJNIImpl(elements_mid1.CallObject(this));
		}
	
		public override bool implies(Permission arg0)
		{			
			// Returns the Java boolean result directly; no check is made on the .NET side.
			return implies_mid2.CallBoolean(this, arg0);
		}		
	}
}
