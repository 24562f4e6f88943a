/*
 * Exposes java.util.Collection objects from a Java VM to .NET code. CollectionJNIImpl wraps a Java
 * reference and resolves fifteen method handles once, in its static constructor. Each of its
 * methods forwards to the Java method of the same name, so the elements stay in the Java
 * collection. Boolean and int results come straight from Java, while object and array results are
 * wrapped before they are returned.
 */
namespace java.util
{
	using java.lang;
	using JClass = Caffeine.Jni.JClass;
	using JMethod = Caffeine.Jni.JMethod;
	using JObject = Caffeine.Jni.JObject;
	using JObjectArray = Caffeine.Jni.JObjectArray;


	/// <summary>
	/// Mirrors java.util.Collection; its members are declared in Collection.Members.cs and values
	/// returned from Java implement it through CollectionJNIImpl.
	/// </summary>
	public partial interface Collection
	{
	}

	public sealed class CollectionJNIImpl : Object, Collection
	{
		private static readonly JClass clazz;
		static CollectionJNIImpl()
		{
			// Handles are resolved against the interface, so calls dispatch to whatever collection
			// class the wrapped object has.
			clazz = JClass.ForName("java/util/Collection");
			hashCode_mid0 = clazz.GetMethod("hashCode", "()I");
			equals_mid1 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
			add_mid2 = clazz.GetMethod("add", "(Ljava/lang/Object;)Z");
			addAll_mid3 = clazz.GetMethod("addAll", "(Ljava/util/Collection;)Z");
			contains_mid4 = clazz.GetMethod("contains", "(Ljava/lang/Object;)Z");
			size_mid5 = clazz.GetMethod("size", "()I");
			// The two toArray overloads are told apart by descriptor: one takes no argument, and
			// the other takes an Object array.
			toArray_mid6 = clazz.GetMethod("toArray", "()[Ljava/lang/Object;");
			toArray_mid7 = clazz.GetMethod("toArray", "([Ljava/lang/Object;)[Ljava/lang/Object;");
			remove_mid8 = clazz.GetMethod("remove", "(Ljava/lang/Object;)Z");
			clear_mid9 = clazz.GetMethod("clear", "()V");
			isEmpty_mid10 = clazz.GetMethod("isEmpty", "()Z");
			iterator_mid11 = clazz.GetMethod("iterator", "()Ljava/util/Iterator;");
			containsAll_mid12 = clazz.GetMethod("containsAll", "(Ljava/util/Collection;)Z");
			removeAll_mid13 = clazz.GetMethod("removeAll", "(Ljava/util/Collection;)Z");
			retainAll_mid14 = clazz.GetMethod("retainAll", "(Ljava/util/Collection;)Z");
		}

		public CollectionJNIImpl(JObject other) : base(other)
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

		private static readonly JMethod add_mid2;

		private static readonly JMethod addAll_mid3;

		private static readonly JMethod contains_mid4;

		private static readonly JMethod size_mid5;

		private static readonly JMethod toArray_mid6;

		private static readonly JMethod toArray_mid7;

		private static readonly JMethod remove_mid8;

		private static readonly JMethod clear_mid9;

		private static readonly JMethod isEmpty_mid10;

		private static readonly JMethod iterator_mid11;

		private static readonly JMethod containsAll_mid12;

		private static readonly JMethod removeAll_mid13;

		private static readonly JMethod retainAll_mid14;

		public int hashCode()
		{
			return hashCode_mid0.CallInt(this);
		}

		public bool equals(Object arg0)
		{
			return equals_mid1.CallBoolean(this, arg0);
		}

		/// <summary>
		/// Returns Java's answer on whether the collection changed; for example, a Java set answers
		/// false when it already holds the element.
		/// </summary>
		public bool add(Object arg0)
		{
			return add_mid2.CallBoolean(this, arg0);
		}

		public bool addAll(Collection arg0)
		{
			return addAll_mid3.CallBoolean(this, arg0);
		}

		public bool contains(Object arg0)
		{
			return contains_mid4.CallBoolean(this, arg0);
		}

		public int size()
		{
			return size_mid5.CallInt(this);
		}

		public Object[] toArray()
		{
			// The Java array reference is wrapped in JObjectArray, and its Elements are cast to
			// Object[].
			return (Object[])new JObjectArray(toArray_mid6.CallObject(this)).Elements;
		}

		public Object[] toArray(Object[] arg0)
		{
			return (Object[])new JObjectArray(toArray_mid7.CallObject(this, new object[]{arg0})).Elements;
		}

		public bool remove(Object arg0)
		{
			return remove_mid8.CallBoolean(this, arg0);
		}

		public void clear()
		{
			// Empties the Java collection itself, so every wrapper of the same reference then
			// reports size 0.
			clear_mid9.CallVoid(this);
		}

		public bool isEmpty()
		{
			return isEmpty_mid10.CallBoolean(this);
		}

		public Iterator iterator()
		{
			// The Java iterator is wrapped in IteratorJNIImpl, so iteration also runs through Java
			// calls.
			return new IteratorJNIImpl(iterator_mid11.CallObject(this));
		}

		public bool containsAll(Collection arg0)
		{
			return containsAll_mid12.CallBoolean(this, arg0);
		}

		public bool removeAll(Collection arg0)
		{
			return removeAll_mid13.CallBoolean(this, arg0);
		}

		public bool retainAll(Collection arg0)
		{
			// Keeps only the elements that are also in arg0; true means Java removed at least one
			// element.
			return retainAll_mid14.CallBoolean(this, arg0);
		}
	}
}
