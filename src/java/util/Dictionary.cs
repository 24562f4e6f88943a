using Caffeine.Jni;

namespace java.util {
  /// <summary>
  /// Abstract .NET face of the Java dictionary class. Subclasses supply the calls; wrapping a Java
  /// reference of unknown subclass goes through DictionaryJNIImpl.
  /// </summary>
  public abstract class Dictionary : java.lang.Object {
    static Dictionary() {}
    
    /// <summary>
    /// Runs the no-argument Java constructor on java.util.Dictionary itself. Abstract classes can't
    /// be instantiated in Java, so this throws a JavaException (InstantiationException), also as the
    /// base step of a .NET subclass; concrete wrappers such as Hashtable pass their own constructor.
    /// </summary>
    public Dictionary() : base(ctor0) {}
    protected Dictionary(JConstructor ctr, params object[] args) :
      base(ctr, args) {}
    /// <summary>
    /// Wraps an existing Java reference rather than creating a new Java object.
    /// </summary>
    public Dictionary(JObject other) : base(other) {}

    private static readonly JClass clazz = JClass.ForName(
        "java/util/Dictionary");
    public static JClass JClass {
      get { return clazz; }
    }

    /// <summary>
    /// Static fields initialise in text order, so clazz must stay above every lookup that uses it.
    /// </summary>
    private static readonly JConstructor ctor0 =
        clazz.GetConstructor("()V");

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
    /// Method IDs above are looked up but not used here. The abstract members leave the Java call
    /// to each subclass.
    /// </summary>
    public abstract java.lang.Object put(java.lang.Object arg0,
        java.lang.Object arg1);
    public abstract java.lang.Object get(java.lang.Object arg0);
    public abstract int size();
    public abstract Enumeration elements();
    public abstract java.lang.Object remove(java.lang.Object arg0);
    public abstract Enumeration keys();
    public abstract bool isEmpty();
  }
}
