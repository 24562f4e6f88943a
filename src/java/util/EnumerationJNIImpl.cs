/*
 * Wraps a Java java.util.Enumeration reference and forwards its two methods through handles
 * resolved once from the interface. Callers check hasMoreElements before each nextElement, since
 * Java throws NoSuchElementException once the sequence is exhausted.
 */
using Caffeine.Jni;

namespace java.util {
  public sealed class EnumerationJNIImpl : java.lang.Object, Enumeration {
    static EnumerationJNIImpl() {}
    
    public EnumerationJNIImpl(JObject other) : base(other) {}

    private static readonly JClass clazz = JClass.ForName(
        "java/util/Enumeration");
    public static JClass JClass {
      get { return clazz; }
    }

    private static readonly JMethod hasMoreElements_mid0 =
        clazz.GetMethod("hasMoreElements", "()Z");
    public bool hasMoreElements() {
      return hasMoreElements_mid0.CallBoolean(this, new object[] {});
    }
    private static readonly JMethod nextElement_mid1 = clazz.GetMethod(
        "nextElement", "()Ljava/lang/Object;");
    public java.lang.Object nextElement() {
      return new java.lang.Object(nextElement_mid1.CallObject(this, new object[] {
          }));
    }
  }
}
