/*
 * Exposes a Java java.util.Map object to C# through JNI. The static constructor resolves the Map
 * interface and one method ID per operation once. Every instance method then forwards its
 * arguments to the wrapped Java object through the matching cached ID. Int and boolean results
 * come back directly. Returned Java references are put in new C# wrappers, and the collection
 * views go to CollectionJNIImpl and SetJNIImpl.
 */
using Caffeine.Jni;
using java.lang;


namespace java.util {

    public sealed class MapJNIImpl : Object, Map {
        /// <summary>
        /// The class and all method IDs below are set once in the static constructor and shared by
        /// every instance.
        /// </summary>
        static readonly JClass clazz;
        static readonly JMethod hashCode_mid0;
        static readonly JMethod put_mid1;
        static readonly JMethod equals_mid2;
        static readonly JMethod get_mid3;
        static readonly JMethod size_mid4;
        static readonly JMethod values_mid5;
        static readonly JMethod remove_mid6;
        static readonly JMethod clear_mid7;
        static readonly JMethod containsKey_mid8;
        static readonly JMethod containsValue_mid9;
        static readonly JMethod entrySet_mid10;
        static readonly JMethod isEmpty_mid11;
        static readonly JMethod keySet_mid12;
        static readonly JMethod putAll_mid13;

        /// <summary>
        /// C# runs this once, before first use. Each descriptor string is the JNI signature that
        /// picks one Java method; for example "()I" means no arguments, returning int. If any
        /// lookup here throws, the type fails to initialize, and every later use of MapJNIImpl
        /// throws as well.
        /// </summary>
        static MapJNIImpl() {
            clazz = JClass.ForName("java/util/Map");
            hashCode_mid0 = clazz.GetMethod("hashCode", "()I");
            put_mid1 = clazz.GetMethod("put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
            equals_mid2 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
            get_mid3 = clazz.GetMethod("get", "(Ljava/lang/Object;)Ljava/lang/Object;");
            size_mid4 = clazz.GetMethod("size", "()I");
            values_mid5 = clazz.GetMethod("values", "()Ljava/util/Collection;");
            remove_mid6 = clazz.GetMethod("remove", "(Ljava/lang/Object;)Ljava/lang/Object;");
            clear_mid7 = clazz.GetMethod("clear", "()V");
            containsKey_mid8 = clazz.GetMethod("containsKey", "(Ljava/lang/Object;)Z");
            containsValue_mid9 = clazz.GetMethod("containsValue", "(Ljava/lang/Object;)Z");
            entrySet_mid10 = clazz.GetMethod("entrySet", "()Ljava/util/Set;");
            isEmpty_mid11 = clazz.GetMethod("isEmpty", "()Z");
            keySet_mid12 = clazz.GetMethod("keySet", "()Ljava/util/Set;");
            putAll_mid13 = clazz.GetMethod("putAll", "(Ljava/util/Map;)V");
        }

        /// <summary>
        /// Wraps an existing Java reference, which should implement java.util.Map, since every
        /// method below is bound to that interface's method IDs.
        /// </summary>
        public MapJNIImpl(JObject other) : base(other) {}

        public static JClass JClass { get{ return clazz; } }

        public int hashCode() {            
            return hashCode_mid0.CallInt(this);
        }

        public Object put(Object arg0, Object arg1) {           
            // Java's put returns the previous value for the key. It is wrapped in a fresh Object
            // on every call, so two calls never yield the same C# instance.
            return new Object(put_mid1.CallObject(this, arg0, arg1));
        }

        public bool equals(Object arg0) {           
            return equals_mid2.CallBoolean(this, arg0);
        }

        public Object get(Object arg0) {            
            return new Object(get_mid3.CallObject(this, arg0));
        }

        public int size() {            
            return size_mid4.CallInt(this);
        }

        public Collection values() {            
            // The returned Java collection is wrapped, not copied; under the Map contract it is a
            // view backed by this map, and entrySet and keySet work the same way.
            return new CollectionJNIImpl(values_mid5.CallObject(this));
        }

        public Object remove(Object arg0) {           
            return new Object(remove_mid6.CallObject(this, arg0));
        }

        public void clear() {            
            clear_mid7.CallVoid(this);
        }

        public bool containsKey(Object arg0) {            
            return containsKey_mid8.CallBoolean(this, arg0);
        }

        public bool containsValue(Object arg0) {            
            return containsValue_mid9.CallBoolean(this, arg0);
        }

        public Set entrySet() {            
            return new SetJNIImpl(entrySet_mid10.CallObject(this));
        }

        public bool isEmpty() {            
            return isEmpty_mid11.CallBoolean(this);
        }

        public Set keySet() {            
            return new SetJNIImpl(keySet_mid12.CallObject(this));
        }

        public void putAll(Map arg0) {           
            putAll_mid13.CallVoid(this, arg0);
        }
    }
}
