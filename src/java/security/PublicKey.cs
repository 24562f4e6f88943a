/*
 * Exposes Java public keys to .NET code. PublicKeyJNIImpl wraps a Java reference and forwards
 * getAlgorithm, getEncoded and getFormat to it through handles resolved once in its static
 * constructor.
 */
namespace java.security
{
	using java.lang;
	using JByteArray = Caffeine.Jni.JByteArray;
	using JClass = Caffeine.Jni.JClass;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;

	/// <summary>
	/// Mirrors java.security.PublicKey; keys returned from Java are wrapped in PublicKeyJNIImpl.
	/// Repeats the Key members so the interface stands alone when read.
	/// </summary>
	public interface PublicKey : Key, java.io.Serializable
	{
		String getAlgorithm();
		
		String getFormat();
		
		byte[] getEncoded();
	}
	
	public sealed class PublicKeyJNIImpl : Object, PublicKey
	{
		
		public static readonly long serialVersionUID = 7187392471159151072L;
		private static readonly JClass clazz;
		static PublicKeyJNIImpl()
		{        
			// Handles are resolved against the interface, so calls dispatch to the key's concrete
			// Java class.
			clazz = JClass.ForName("java/security/PublicKey");
			getAlgorithm_mid0 = clazz.GetMethod("getAlgorithm", "()Ljava/lang/String;");
			// The "()[B" descriptor means the Java method takes nothing and returns a byte array.
			getEncoded_mid1 = clazz.GetMethod("getEncoded", "()[B");
			getFormat_mid2 = clazz.GetMethod("getFormat", "()Ljava/lang/String;");
		}
		
		public PublicKeyJNIImpl(JObject other) : base(other)
		{
		}
		
		public static JClass JClass
		{
			get
			{
				return clazz;
			}
		}
		
		private static readonly JMethod getAlgorithm_mid0;
		
		private static readonly JMethod getEncoded_mid1;
		
		private static readonly JMethod getFormat_mid2;
		
		public String getAlgorithm()
		{			
			return new String(getAlgorithm_mid0.CallObject(this));
		}
		
		public byte[] getEncoded()
		{			
			// The returned Java byte array is wrapped in JByteArray, and its Elements are cast to
			// byte[] for .NET callers.
			return (byte[])new JByteArray(getEncoded_mid1.CallObject(this)).Elements;
		}
		
		public String getFormat()
		{			
			return new String(getFormat_mid2.CallObject(this));
		}
	}
}
