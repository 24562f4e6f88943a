/*
 * Wraps java.util.Hashtable as a concrete .NET Dictionary and Map: each public constructor creates
 * a new Java table through a cached constructor handle, while the JObject constructor wraps one
 * that already exists. Every method forwards to a handle resolved once from java/util/Hashtable,
 * packing arguments in descriptor order and wrapping object results: views in CollectionJNIImpl or
 * SetJNIImpl, enumerations in EnumerationJNIImpl, toString in java.lang.String, the rest in plain
 * java.lang.Object. The class stays unsealed, and the protected constructor lets a subclass
 * wrapper run its own Java constructor.
 */
using Caffeine.Jni;

namespace java.util {
  public class Hashtable : global::java.util.Dictionary,
      global::java.util.Map, java.lang.Cloneable, java.io.Serializable {
    static Hashtable() {}
    
    /// <summary>
    /// Presets the initial capacity; Java throws IllegalArgumentException for a negative value.
    /// </summary>
    public Hashtable(int arg0) : base(ctor0, new object[] {arg0}) {}
    /// <summary>
    /// The float is the load factor: with 11 and 0.75f the threshold is (int)8.25 = 8, so Java
    /// rehashes when a ninth entry is added. Java rejects a negative capacity and a load factor
    /// that is zero, negative or NaN.
    /// </summary>
    public Hashtable(int arg0, float arg1) : base(ctor1, new object[] {arg0,
        arg1}) {}
    public Hashtable() : base(ctor2, new object[] {}) {}
    /// <summary>
    /// Copies every mapping of the given map into a new Java table; a null map, or a null key or
    /// value inside it, makes Java throw NullPointerException.
    /// </summary>
    public Hashtable(global::java.util.Map arg0) : base(ctor3, new object[] {
        arg0}) {}
    protected Hashtable(JConstructor ctr, params object[] args) :
        base(ctr, args) {}
    public Hashtable(JObject other) : base(other) {}

    private static readonly JClass clazz = JClass.ForName(
        "java/util/Hashtable");
    public static JClass JClass {
      get { return clazz; }
    }

    private static readonly JConstructor ctor0 =
        clazz.GetConstructor("(I)V");

    private static readonly JConstructor ctor1 =
        clazz.GetConstructor("(IF)V");

    private static readonly JConstructor ctor2 =
        clazz.GetConstructor("()V");

    private static readonly JConstructor ctor3 =
        clazz.GetConstructor("(Ljava/util/Map;)V");

    private static readonly JMethod clone_mid0 = clazz.GetMethod("clone",
        "()Ljava/lang/Object;");
    /// <summary>
    /// Java's clone copies the table structure but shares the keys and values, and the copy comes
    /// back as a plain java.lang.Object wrapper.
    /// </summary>
    public virtual java.lang.Object clone() {
      return new java.lang.Object(clone_mid0.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod contains_mid1 = clazz.GetMethod(
        "contains", "(Ljava/lang/Object;)Z");
    /// <summary>
    /// Tests for a value, not a key, just like containsValue, and scans every entry to do so.
    /// </summary>
    public virtual bool contains(java.lang.Object arg0) {
      return contains_mid1.CallBoolean(this, new object[] {arg0});
    }
    private static readonly JMethod values_mid2 = clazz.GetMethod("values",
        "()Ljava/util/Collection;");
    /// <summary>
    /// The collection is a view backed by the table, so later changes to either one show in the
    /// other.
    /// </summary>
    public virtual Collection values() {
      return new global::java.util.CollectionJNIImpl(values_mid2.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod clear_mid3 = clazz.GetMethod("clear",
        "()V");
    public virtual void clear() {
      clear_mid3.CallVoid(this, new object[] {});
    }
    private static readonly JMethod containsKey_mid4 = clazz.GetMethod(
        "containsKey", "(Ljava/lang/Object;)Z");
    public virtual bool containsKey(java.lang.Object arg0) {
      return containsKey_mid4.CallBoolean(this, new object[] {arg0});
    }
    private static readonly JMethod containsValue_mid5 = clazz.GetMethod(
        "containsValue", "(Ljava/lang/Object;)Z");
    public virtual bool containsValue(java.lang.Object arg0) {
      return containsValue_mid5.CallBoolean(this, new object[] {arg0});
    }
    private static readonly JMethod entrySet_mid6 = clazz.GetMethod("entrySet",
        "()Ljava/util/Set;");
    /// <summary>
    /// Like keySet and values, this set is a view backed by the table; each element is a Map.Entry.
    /// </summary>
    public virtual Set entrySet() {
      return new global::java.util.SetJNIImpl(entrySet_mid6.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod keySet_mid7 = clazz.GetMethod("keySet",
        "()Ljava/util/Set;");
    public virtual Set keySet() {
      return new global::java.util.SetJNIImpl(keySet_mid7.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod putAll_mid8 = clazz.GetMethod("putAll",
        "(Ljava/util/Map;)V");
    public virtual void putAll(global::java.util.Map arg0) {
      putAll_mid8.CallVoid(this, new object[] {arg0});
    }
    private static readonly JMethod hashCode_mid9 = clazz.GetMethod("hashCode",
        "()I");
    public override int hashCode() {
      return hashCode_mid9.CallInt(this, new object[] {});
    }
    private static readonly JMethod put_mid10 = clazz.GetMethod("put",
        "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
    /// <summary>
    /// Uses this class's own handle rather than the Dictionary one; Java throws
    /// NullPointerException for a null key or value.
    /// </summary>
    public override java.lang.Object put(java.lang.Object arg0,
        java.lang.Object arg1) {
      return new java.lang.Object(put_mid10.CallObject(this, new object[] {
          arg0, arg1}));
    }
    private static readonly JMethod equals_mid11 = clazz.GetMethod("equals",
        "(Ljava/lang/Object;)Z");
    /// <summary>
    /// Compares as a Java Map, so two tables are equal when they hold the same key-value mappings,
    /// not only when they are the same instance.
    /// </summary>
    public override bool equals(java.lang.Object arg0) {
      return equals_mid11.CallBoolean(this, new object[] {arg0});
    }
    private static readonly JMethod toString_mid12 = clazz.GetMethod(
        "toString", "()Ljava/lang/String;");
    public override java.lang.String toString() {
      return new java.lang.String(toString_mid12.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod get_mid13 = clazz.GetMethod("get",
        "(Ljava/lang/Object;)Ljava/lang/Object;");
    public override java.lang.Object get(java.lang.Object arg0) {
      return new java.lang.Object(get_mid13.CallObject(this, new object[] {
          arg0}));
    }
    private static readonly JMethod size_mid14 = clazz.GetMethod("size",
        "()I");
    public override int size() {
      return size_mid14.CallInt(this, new object[] {});
    }
    private static readonly JMethod elements_mid15 = clazz.GetMethod(
        "elements", "()Ljava/util/Enumeration;");
    public override Enumeration elements() {
      return new global::java.util.EnumerationJNIImpl(elements_mid15.CallObject(
          this, new object[] {}));
    }
    private static readonly JMethod remove_mid16 = clazz.GetMethod("remove",
        "(Ljava/lang/Object;)Ljava/lang/Object;");
    /// <summary>
    /// Returns the value that was mapped to the key; the size drops by one only when the key was
    /// present.
    /// </summary>
    public override java.lang.Object remove(java.lang.Object arg0) {
      return new java.lang.Object(remove_mid16.CallObject(this, new object[] {
          arg0}));
    }
    private static readonly JMethod keys_mid17 = clazz.GetMethod("keys",
        "()Ljava/util/Enumeration;");
    public override Enumeration keys() {
      return new global::java.util.EnumerationJNIImpl(keys_mid17.CallObject(
          this, new object[] {}));
    }
    private static readonly JMethod isEmpty_mid18 = clazz.GetMethod("isEmpty",
        "()Z");
    public override bool isEmpty() {
      return isEmpty_mid18.CallBoolean(this, new object[] {});
    }
  }
}
