namespace java.util
{
	using java.lang;
	using JClass = Caffeine.Jni.JClass;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;
	
	/// <summary>
	/// Mirrors java.util.Comparator, with only the two methods that this interface declares.
	/// compare returns negative, zero or positive; equals compares comparators, not elements.
	/// </summary>
	public interface Comparator
	{
		bool equals(Object arg0);
		
		int compare(Object arg0, Object arg1);
	}
	
	/// <summary>
	/// Forwards compare and equals to the wrapped Java comparator.
	/// </summary>
	public sealed class ComparatorJNIImpl : Object, Comparator
	{
		private static readonly JClass clazz;
		static ComparatorJNIImpl()
		{	    
			clazz = JClass.ForName("java/util/Comparator");
			equals_mid0 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
			compare_mid1 = clazz.GetMethod("compare", "(Ljava/lang/Object;Ljava/lang/Object;)I");
		}

		public ComparatorJNIImpl(JObject other) : base(other)
		{
		}
		
		public static JClass JClass
		{
			get
			{
				return clazz;
			}
		}
		
		private static readonly JMethod equals_mid0;
		
		private static readonly JMethod compare_mid1;
		
		public bool equals(Object arg0)
		{			
			return equals_mid0.CallBoolean(this, arg0);
		}
		
		/// <summary>
		/// Follows the Java sign convention: negative, zero or positive as arg0 sorts before, equal
		/// to or after arg1.
		/// </summary>
		public int compare(Object arg0, Object arg1)
		{			
			return compare_mid1.CallInt(this, arg0, arg1);
		}		
	} 
}
