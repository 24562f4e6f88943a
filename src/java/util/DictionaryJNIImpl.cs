/*
 * Wraps an existing Java java.util.Dictionary reference so .NET code can call its abstract
 * methods. The only constructor takes a JObject, so instances come from references already held
 * rather than from new Java objects. Each override passes its arguments in descriptor order to a
 * method handle resolved once in the static initializer, then wraps object results: elements and
 * keys in EnumerationJNIImpl, everything else in a plain java.lang.Object.
 */
using Caffeine.Jni;

namespace java.util {
  public sealed class DictionaryJNIImpl : Dictionary {
    static DictionaryJNIImpl() {}
    
    public DictionaryJNIImpl(JObject other) : base(other) {}

    /// <summary>
    /// Resolved against Dictionary itself, so the handles below serve whatever Java subclass the
    /// wrapped reference actually is.
    /// </summary>
    private static readonly JClass clazz = JClass.ForName(
        "java/util/Dictionary");

    private static readonly JMethod put_mid0 = clazz.GetMethod("put",
        "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
    private static readonly JMethod get_mid1 = clazz.GetMethod("get",
        "(Ljava/lang/Object;)Ljava/lang/Object;");
    private static readonly JMethod size_mid2 = clazz.GetMethod("size",
        "()I");
    private static readonly JMethod elements_mid3 = clazz.GetMethod(
        "elements", "()Ljava/util/Enumeration;");
    private static readonly JMethod remove_mid4 = clazz.GetMethod("remove",
        "(Ljava/lang/Object;)Ljava/lang/Object;");
    private static readonly JMethod keys_mid5 = clazz.GetMethod("keys",
        "()Ljava/util/Enumeration;");
    private static readonly JMethod isEmpty_mid6 = clazz.GetMethod("isEmpty",
        "()Z");
    /// <summary>
    /// Arguments are packed in descriptor order, key then value, and the previous value for the key
    /// comes back as a plain java.lang.Object wrapper.
    /// </summary>
    public override java.lang.Object put(java.lang.Object arg0,
        java.lang.Object arg1) {
      return new java.lang.Object(put_mid0.CallObject(this, new object[] {arg0,
          arg1}));
    }
    public override java.lang.Object get(java.lang.Object arg0) {
      return new java.lang.Object(get_mid1.CallObject(this, new object[] {
          arg0}));
    }
    public override int size() {
      return size_mid2.CallInt(this, new object[] {});
    }
    public override Enumeration elements() {
      return new global::java.util.EnumerationJNIImpl(elements_mid3.CallObject(
          this, new object[] {}));
    }
    public override java.lang.Object remove(java.lang.Object arg0) {
      return new java.lang.Object(remove_mid4.CallObject(this, new object[] {
          arg0}));
    }
    public override Enumeration keys() {
      return new global::java.util.EnumerationJNIImpl(keys_mid5.CallObject(
          this, new object[] {}));
    }
    public override bool isEmpty() {
      return isEmpty_mid6.CallBoolean(this, new object[] {});
    }
  }
}
