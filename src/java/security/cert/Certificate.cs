/*
 * Brings java.security.cert.Certificate objects from a Java VM into .NET code. The abstract
 * Certificate calls Java directly for getType, hashCode and equals. It leaves verify, getEncoded,
 * getPublicKey and toString to the sealed CertificateJNIImpl, which forwards each one to the
 * matching Java method on its wrapped reference. Object results come back wrapped: byte arrays
 * through JByteArray and keys as PublicKeyJNIImpl. CertificateRep only binds the nested Java class
 * so that references to it can be wrapped.
 */
namespace java.security.cert
{
	using java.lang;
	using JByteArray = Caffeine.Jni.JByteArray;
	using JClass = Caffeine.Jni.JClass;
	using JConstructor = Caffeine.Jni.JConstructor;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;

	public abstract class Certificate : Object, java.io.Serializable
	{
		protected class CertificateRep : Object, java.io.Serializable
		{
			private static readonly JClass clazz;
			static CertificateRep()
			{
				// The "$" in the name is how JNI spells a nested Java class.
				clazz = JClass.ForName("java/security/cert/Certificate$CertificateRep");
			}
			
			protected CertificateRep(JConstructor ctr, params object[] args) : base(ctr, args)
			{
			}
			
			public CertificateRep(JObject other) : base(other)
			{
			}
			
			public static JClass JClass
			{
				get
				{
					return clazz;
				}
			}
		}
		
		private static readonly JClass clazz;
		static Certificate()
		{        
			clazz = JClass.ForName("java/security/cert/Certificate");
			getType_mid0 = clazz.GetMethod("getType", "()Ljava/lang/String;");
			verify_mid1 = clazz.GetMethod("verify", "(Ljava/security/PublicKey;)V");
			// The two verify overloads share a name and differ only in their descriptors; the
			// second adds a String after the key.
			verify_mid2 = clazz.GetMethod("verify", "(Ljava/security/PublicKey;Ljava/lang/String;)V");
			getEncoded_mid3 = clazz.GetMethod("getEncoded", "()[B");
			getPublicKey_mid4 = clazz.GetMethod("getPublicKey", "()Ljava/security/PublicKey;");
			hashCode_mid5 = clazz.GetMethod("hashCode", "()I");
			equals_mid6 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
			toString_mid7 = clazz.GetMethod("toString", "()Ljava/lang/String;");
		}
		
		/// <summary>
		/// Lets subclasses build a new Java object with a chosen constructor; this class has no
		/// public constructor that creates one.
		/// </summary>
		protected Certificate(JConstructor ctr, params object[] args) : base(ctr, args)
		{
		}
		
		public Certificate(JObject other) : base(other)
		{
		}
		
		public static JClass JClass
		{
			get
			{
				return clazz;
			}
		}
		
		private static readonly JMethod getType_mid0;
		
		private static readonly JMethod verify_mid1;

		private static readonly JMethod verify_mid2;
		
		private static readonly JMethod getEncoded_mid3;
		
		private static readonly JMethod getPublicKey_mid4;
		
		private static readonly JMethod hashCode_mid5;
		
		private static readonly JMethod equals_mid6;
		
		private static readonly JMethod toString_mid7;
		
		public String getType()
		{			
			return new String(getType_mid0.CallObject(this));
		}
		
		public abstract void verify(java.security.PublicKey arg0);
		
		public abstract void verify(java.security.PublicKey arg0, String arg1);
		
		public abstract byte[] getEncoded();
		
		public abstract java.security.PublicKey getPublicKey();
		
		public override int hashCode()
		{			
			return hashCode_mid5.CallInt(this);
		}
		
		public override bool equals(Object arg0)
		{			
			return equals_mid6.CallBoolean(this, arg0);
		}
		
		/// <summary>
		/// Left abstract so that CertificateJNIImpl supplies it by forwarding to Java toString.
		/// </summary>
		public abstract override String toString();
	}

	/// <summary>
	/// Sealed wrapper for existing Java certificate references. Its handles come from the base Java
	/// class and reach subclass overrides through Java's dispatch.
	/// </summary>
	public sealed class CertificateJNIImpl : Certificate
	{
		private static readonly JClass clazz;
		
		static CertificateJNIImpl()
		{
			clazz = JClass.ForName("java/security/cert/Certificate");
			verify_mid1 = clazz.GetMethod("verify", "(Ljava/security/PublicKey;)V");
			verify_mid2 = clazz.GetMethod("verify", "(Ljava/security/PublicKey;Ljava/lang/String;)V");
			getEncoded_mid3 = clazz.GetMethod("getEncoded", "()[B");
			getPublicKey_mid4 = clazz.GetMethod("getPublicKey", "()Ljava/security/PublicKey;");
			toString_mid7 = clazz.GetMethod("toString", "()Ljava/lang/String;");
		}

		public CertificateJNIImpl(JObject other) : base(other)
		{
		}
		
		private static readonly JMethod verify_mid1;

		private static readonly JMethod verify_mid2;
		
		private static readonly JMethod getEncoded_mid3;
		
		private static readonly JMethod getPublicKey_mid4;
		
		private static readonly JMethod toString_mid7;
	
		public override void verify(java.security.PublicKey arg0)
		{			
			verify_mid1.CallVoid(this, arg0);
		}
	
		public override void verify(java.security.PublicKey arg0, String arg1)
		{			
			// Passes the key and then the String, in the order the descriptor declares them.
			verify_mid2.CallVoid(this, arg0, arg1);
		}
	
		public override byte[] getEncoded()
		{			
			// The Java byte array is read through JByteArray.Elements and cast to byte[].
			return (byte[])new JByteArray(getEncoded_mid3.CallObject(this)).Elements;
		}
	
		public override java.security.PublicKey getPublicKey()
		{			
			// Wrapping the key in PublicKeyJNIImpl lets the key's own methods reach Java as well.
			return new java.security.PublicKeyJNIImpl(getPublicKey_mid4.CallObject(this));
		}
	
		public override String toString()
		{			
			return new String(toString_mid7.CallObject(this));
		}		
	}
}
