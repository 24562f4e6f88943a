/*
 * Exposes a Java java.util.Set object to C# through JNI, in the same pattern as the map wrapper.
 * Method IDs for the Set interface are resolved once at type initialization, and each method
 * forwards to the wrapped Java set. Boolean and int results come back directly, and iterators are
 * wrapped in IteratorJNIImpl. The two toArray overloads unpack the returned Java array through
 * JObjectArray.
 */
using Caffeine.Jni;
using java.lang;


namespace java.util {

    public sealed class SetJNIImpl : Object, Set {
        static readonly JClass clazz;
        static readonly JMethod hashCode_mid0;
        static readonly JMethod equals_mid1;
        static readonly JMethod add_mid2;
        static readonly JMethod addAll_mid3;
        static readonly JMethod contains_mid4;
        static readonly JMethod size_mid5;
        static readonly JMethod toArray_mid6;
        static readonly JMethod toArray_mid7;
        static readonly JMethod remove_mid8;
        static readonly JMethod clear_mid9;
        static readonly JMethod isEmpty_mid10;
        static readonly JMethod iterator_mid11;
        static readonly JMethod containsAll_mid12;
        static readonly JMethod removeAll_mid13;
        static readonly JMethod retainAll_mid14;

        static SetJNIImpl() {
            // Both toArray overloads share a name, so only their descriptors tell them apart:
            // toArray_mid6 takes no arguments, and toArray_mid7 takes an Object array and returns
            // one.
            clazz = JClass.ForName("java/util/Set");
            hashCode_mid0 = clazz.GetMethod("hashCode", "()I");
            equals_mid1 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
            add_mid2 = clazz.GetMethod("add", "(Ljava/lang/Object;)Z");
            addAll_mid3 = clazz.GetMethod("addAll", "(Ljava/util/Collection;)Z");
            contains_mid4 = clazz.GetMethod("contains", "(Ljava/lang/Object;)Z");
            size_mid5 = clazz.GetMethod("size", "()I");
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

        /// <summary>
        /// Accepts any JObject whose Java class implements Set, including the key and entry views
        /// returned by MapJNIImpl.
        /// </summary>
        public SetJNIImpl(JObject other) : base(other) {}

        public static JClass JClass { get{ return clazz; } }

        public int hashCode() {            
            return hashCode_mid0.CallInt(this);
        }

        public bool equals(Object arg0) {           
            return equals_mid1.CallBoolean(this, arg0);
        }

        public bool add(Object arg0) {           
            // Java's add returns false when an equal element is already present, and a duplicate
            // leaves the set unchanged; addAll returns true only if the set changed.
            return add_mid2.CallBoolean(this, arg0);
        }

        public bool addAll(Collection arg0) {           
            return addAll_mid3.CallBoolean(this, arg0);
        }

        public bool contains(Object arg0) {           
            return contains_mid4.CallBoolean(this, arg0);
        }

        public int size() {            
            return size_mid5.CallInt(this);
        }

        public Object[] toArray() {
            // The returned Java array reference is wrapped in JObjectArray, and its Elements are
            // cast to Object[]. The cast is checked at runtime and throws InvalidCastException if
            // Elements holds some other array type.
            return (Object[])new JObjectArray(toArray_mid6.CallObject(this)).Elements;
        }

        public Object[] toArray(Object[] arg0) {
            // arg0 is placed inside a one-element object[] so the whole array travels as the
            // single Java argument. Passed directly, it could bind as the argument list itself,
            // and its elements would be spread out as separate arguments.
            return (Object[])new JObjectArray(toArray_mid7.CallObject(this, new object[] { arg0 })).Elements;
        }

        public bool remove(Object arg0) {           
            return remove_mid8.CallBoolean(this, arg0);
        }

        public void clear() {            
            clear_mid9.CallVoid(this);
        }

        public bool isEmpty() {            
            return isEmpty_mid10.CallBoolean(this);
        }

        public Iterator iterator() {            
            // The iterator walks the Java set lazily, so it is wrapped rather than drained into a
            // C# list here.
            return new IteratorJNIImpl(iterator_mid11.CallObject(this));
        }

        public bool containsAll(Collection arg0) {           
            return containsAll_mid12.CallBoolean(this, arg0);
        }

        public bool removeAll(Collection arg0) {           
            return removeAll_mid13.CallBoolean(this, arg0);
        }

        public bool retainAll(Collection arg0) {           
            return retainAll_mid14.CallBoolean(this, arg0);
        }
    }
}
