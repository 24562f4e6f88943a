/*
 * Lets .NET code read java.security.Principal objects from a Java VM through PrincipalJNIImpl. Its
 * static constructor resolves the four method handles once, and its members forward each call to
 * the wrapped Java reference.
 */
namespace java.security
{
	using java.lang;
	using JClass = Caffeine.Jni.JClass;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;

	/// <summary>
	/// Mirrors java.security.Principal; values returned from Java implement it through
	/// PrincipalJNIImpl. Redeclares the Object members so they form part of the interface contract.
	/// </summary>
	public interface Principal
	{
		int hashCode();
		
		bool equals(Object arg0);
		
		String getName();
		
		String toString();
	}
	
	/// <summary>
	/// Only wraps references that already exist; it has no constructor that creates a Java object.
	/// </summary>
	public sealed class PrincipalJNIImpl : Object, Principal
	{
		
		private static readonly JClass clazz;
		static PrincipalJNIImpl()
		{        
			clazz = JClass.ForName("java/security/Principal");
			// Handles are looked up on the interface, so calls reach whatever class the wrapped
			// Java object belongs to.
			hashCode_mid0 = clazz.GetMethod("hashCode", "()I");
			equals_mid1 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
			getName_mid2 = clazz.GetMethod("getName", "()Ljava/lang/String;");
			toString_mid3 = clazz.GetMethod("toString", "()Ljava/lang/String;");
		}
		
		public PrincipalJNIImpl(JObject other) : base(other)
		{
		}
		
		public static JClass JClass
		{
			get
			{
				return clazz;
			}
		}
		
		private static readonly JMethod hashCode_mid0;
		
		private static readonly JMethod equals_mid1;
		
		private static readonly JMethod getName_mid2;
		
		private static readonly JMethod toString_mid3;
		
		public int hashCode()
		{			
			return hashCode_mid0.CallInt(this);
		}
		
		public bool equals(Object arg0)
		{			
			return equals_mid1.CallBoolean(this, arg0);
		}
		
		public String getName()
		{			
			// Each call wraps the returned Java string in a new String.
			return new String(getName_mid2.CallObject(this));
		}
		
		public String toString()
		{			
			return new String(toString_mid3.CallObject(this));
		}
	} 
}
