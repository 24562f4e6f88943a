/*
 * Wraps a Java java.util.Iterator reference, forwarding hasNext, next and remove through handles
 * resolved once from the interface; next hands back each element as a plain java.lang.Object.
 */
using Caffeine.Jni;

namespace java.util {
  public sealed class IteratorJNIImpl : java.lang.Object, Iterator {
    static IteratorJNIImpl() {}
    
    public IteratorJNIImpl(JObject other) : base(other) {}

    private static readonly JClass clazz = JClass.ForName(
        "java/util/Iterator");
    public static JClass JClass {
      get { return clazz; }
    }

    private static readonly JMethod remove_mid0 = clazz.GetMethod("remove",
        "()V");
    /// <summary>
    /// Removes the element most recently returned by next; under the Java contract it needs a
    /// preceding next call and may be unsupported by the iterator.
    /// </summary>
    public void remove() {
      remove_mid0.CallVoid(this, new object[] {});
    }
    private static readonly JMethod next_mid1 = clazz.GetMethod("next",
        "()Ljava/lang/Object;");
    public java.lang.Object next() {
      return new java.lang.Object(next_mid1.CallObject(this, new object[] {}));
    }
    private static readonly JMethod hasNext_mid2 = clazz.GetMethod("hasNext",
        "()Z");
    public bool hasNext() {
      return hasNext_mid2.CallBoolean(this, new object[] {});
    }
  }
}
