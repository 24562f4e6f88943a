/*
 * Wraps a Java Map.Entry reference and forwards each call through a handle resolved once against
 * java/util/Map$Entry, the JVM's dollar-sign name for the nested interface.
 */
using Caffeine.Jni;

namespace java.util {
  public sealed class Map_EntryJNIImpl : java.lang.Object,
      global::java.util.Map_Entry {
    static Map_EntryJNIImpl() {}
    
    public Map_EntryJNIImpl(JObject other) : base(other) {}

    private static readonly JClass clazz = JClass.ForName(
        "java/util/Map$Entry");
    public static JClass JClass {
      get { return clazz; }
    }

    private static readonly JMethod hashCode_mid0 = clazz.GetMethod("hashCode",
        "()I");
    public int hashCode() {
      return hashCode_mid0.CallInt(this, new object[] {});
    }
    private static readonly JMethod equals_mid1 = clazz.GetMethod("equals",
        "(Ljava/lang/Object;)Z");
    public bool equals(java.lang.Object arg0) {
      return equals_mid1.CallBoolean(this, new object[] {arg0});
    }
    private static readonly JMethod getValue_mid2 = clazz.GetMethod("getValue",
        "()Ljava/lang/Object;");
    /// <summary>
    /// The key and the value both come back as plain java.lang.Object wrappers, whatever their Java
    /// type.
    /// </summary>
    public java.lang.Object getValue() {
      return new java.lang.Object(getValue_mid2.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod getKey_mid3 = clazz.GetMethod("getKey",
        "()Ljava/lang/Object;");
    public java.lang.Object getKey() {
      return new java.lang.Object(getKey_mid3.CallObject(this, new object[] {
          }));
    }
    private static readonly JMethod setValue_mid4 = clazz.GetMethod("setValue",
        "(Ljava/lang/Object;)Ljava/lang/Object;");
    /// <summary>
    /// Writes the value through to the backing map and returns the old one; under the Java contract
    /// it may be unsupported, or fail once the entry has been removed from its map.
    /// </summary>
    public java.lang.Object setValue(java.lang.Object arg0) {
      return new java.lang.Object(setValue_mid4.CallObject(this, new object[] {
          arg0}));
    }
  }
}
