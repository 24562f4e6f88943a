/*
 * Lets .NET code work with java.security.Permission objects that live in a Java VM. Each class's
 * static constructor looks up the Java class and its method handles once, by JNI name and
 * descriptor. Instance methods then forward to those handles with the wrapped reference as
 * receiver. Permission calls Java directly for its concrete members. Its abstract members are
 * supplied by PermissionJNIImpl, a sealed wrapper for an existing Java reference.
 */
namespace java.security
{
	using java.lang;
	using JClass = Caffeine.Jni.JClass;
	using JConstructor = Caffeine.Jni.JConstructor;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;

	public abstract class Permission : Object, Guard, java.io.Serializable
	{
		private static readonly JClass clazz;
		static Permission()
		{        
			// Descriptors use JNI syntax: "(Ljava/lang/String;)V" takes one String and returns
			// void, and "()Z" takes nothing and returns a boolean.
			clazz = JClass.ForName("java/security/Permission");
			ctor0 = clazz.GetConstructor("(Ljava/lang/String;)V");
			getName_mid0 = clazz.GetMethod("getName", "()Ljava/lang/String;");
			getActions_mid1 = clazz.GetMethod("getActions", "()Ljava/lang/String;");
			implies_mid2 = clazz.GetMethod("implies", "(Ljava/security/Permission;)Z");
			newPermissionCollection_mid3 = clazz.GetMethod("newPermissionCollection", "()Ljava/security/PermissionCollection;");
			checkGuard_mid4 = clazz.GetMethod("checkGuard", "(Ljava/lang/Object;)V");
			hashCode_mid5 = clazz.GetMethod("hashCode", "()I");
			equals_mid6 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
			toString_mid7 = clazz.GetMethod("toString", "()Ljava/lang/String;");
		}
		
		/// <summary>
		/// Creates a new Java object through ctor0, passing the name as its single argument.
		/// </summary>
		public Permission(String arg0) : base(ctor0, new object[]{arg0})
		{
		}
		
		protected Permission(JConstructor ctr, params object[] args) : base(ctr, args)
		{
		}
		
		public Permission(JObject other) : base(other)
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
		
		private static readonly JMethod getName_mid0;
		
		private static readonly JMethod getActions_mid1;
		
		private static readonly JMethod implies_mid2;
		
		private static readonly JMethod newPermissionCollection_mid3;
		
		private static readonly JMethod checkGuard_mid4;
		
		private static readonly JMethod hashCode_mid5;
		
		private static readonly JMethod equals_mid6;
		
		private static readonly JMethod toString_mid7;
		
		public String getName()
		{			
			// Each call wraps the returned Java string reference in a new String.
			return new String(getName_mid0.CallObject(this));
		}
		
		public abstract String getActions();
		
		public abstract bool implies(Permission arg0);
		
		public virtual PermissionCollection newPermissionCollection()
		{
			// The Java result is wrapped in PermissionCollectionJNIImpl, so the abstract members
			// of the returned collection also forward to that Java collection.
			return new PermissionCollectionJNIImpl(newPermissionCollection_mid3.CallObject(this));
		}
		
		public virtual void checkGuard(Object arg0)
		{			
			checkGuard_mid4.CallVoid(this, arg0);
		}
		
		public abstract override int hashCode();
		
		public abstract override bool equals(Object arg0);
		
		public override String toString()
		{			
			return new String(toString_mid7.CallObject(this));
		}
	}

	/// <summary>
	/// Each override calls the Java method of the same name on the wrapped object, so Java's own
	/// dispatch picks the actual subclass implementation.
	/// </summary>
	public sealed class PermissionJNIImpl : Permission
	{
		private static readonly JClass clazz;
		
		/// <summary>
		/// Resolves its own handles against java/security/Permission. Because JNI instance calls
		/// dispatch virtually, a handle from the base class still reaches the override in the
		/// object's real class.
		/// </summary>
		static PermissionJNIImpl()
		{
			clazz = JClass.ForName("java/security/Permission");
			getActions_mid1 = clazz.GetMethod("getActions", "()Ljava/lang/String;");
			implies_mid2 = clazz.GetMethod("implies", "(Ljava/security/Permission;)Z");                    
			hashCode_mid5 = clazz.GetMethod("hashCode", "()I");
			equals_mid6 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
		}

		public PermissionJNIImpl(JObject other) : base(other)
		{
		}
		
		private static readonly JMethod getActions_mid1;
		
		private static readonly JMethod implies_mid2;
		
		private static readonly JMethod hashCode_mid5;
		
		private static readonly JMethod equals_mid6;
	
		public override String getActions()
		{			
			return new String(getActions_mid1.CallObject(this));
		}
	
		public override bool implies(Permission arg0)
		{			
			return implies_mid2.CallBoolean(this, arg0);
		}
	
		public override int hashCode()
		{			
			return hashCode_mid5.CallInt(this);
		}
	
		public override bool equals(Object arg0)
		{			
			return equals_mid6.CallBoolean(this, arg0);
		}		
	}
}
