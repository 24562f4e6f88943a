/*
 * Exposes a JVM java.lang.reflect.Field object to C# by forwarding each call over JNI. The static
 * constructor resolves the Java class and one method handle per wrapped method, keyed by name and
 * JNI descriptor. C# runs it before any member is first used, so every handle is set before an
 * instance method calls it. Each instance method passes itself as the receiver, plus its
 * arguments, to one cached handle. Primitive results come back as C# values, while object results
 * are wrapped in new proxies around the returned reference.
 */
using Caffeine.Jni;
using System;

namespace java.lang.reflect {
  public sealed class Field : AccessibleObject, Member {
    /// <summary>
    /// Handle to the Java class itself; every method handle below is looked up on it, and the
    /// JClass property returns it.
    /// </summary>
    private static readonly JClass clazz;
    private static readonly JMethod getModifiers_mid0;
    private static readonly JMethod getBoolean_mid1;
    private static readonly JMethod getByte_mid2;
    private static readonly JMethod getShort_mid3;
    private static readonly JMethod getChar_mid4;
    private static readonly JMethod getInt_mid5;
    private static readonly JMethod getLong_mid6;
    private static readonly JMethod getFloat_mid7;
    private static readonly JMethod getDouble_mid8;
    private static readonly JMethod getName_mid9;
    private static readonly JMethod get_mid10;
    private static readonly JMethod getDeclaringClass_mid11;
    private static readonly JMethod getType_mid12;
    private static readonly JMethod set_mid13;
    private static readonly JMethod setBoolean_mid14;
    private static readonly JMethod setByte_mid15;
    private static readonly JMethod setChar_mid16;
    private static readonly JMethod setDouble_mid17;
    private static readonly JMethod setFloat_mid18;
    private static readonly JMethod setInt_mid19;
    private static readonly JMethod setLong_mid20;
    private static readonly JMethod setShort_mid21;
    private static readonly JMethod hashCode_mid22;
    private static readonly JMethod equals_mid23;
    private static readonly JMethod toString_mid24;
    static Field() {
      clazz = JClass.ForName("java/lang/reflect/Field");
      // Descriptors are JNI type signatures: "()I" takes nothing and returns int, and
      // "(Ljava/lang/Object;)Z" takes an Object and returns boolean. JNI finds a method only when
      // both name and descriptor match, so the two must change together.
      getModifiers_mid0 = clazz.GetMethod("getModifiers", "()I");
      // The typed getters take the target instance, which Java ignores for a static field. Java
      // applies widening, so getInt on a byte field succeeds, but a narrowing read such as getByte
      // on an int field is rejected by Java.
      getBoolean_mid1 = clazz.GetMethod("getBoolean", "(Ljava/lang/Object;)Z");
      getByte_mid2 = clazz.GetMethod("getByte", "(Ljava/lang/Object;)B");
      getShort_mid3 = clazz.GetMethod("getShort", "(Ljava/lang/Object;)S");
      getChar_mid4 = clazz.GetMethod("getChar", "(Ljava/lang/Object;)C");
      getInt_mid5 = clazz.GetMethod("getInt", "(Ljava/lang/Object;)I");
      getLong_mid6 = clazz.GetMethod("getLong", "(Ljava/lang/Object;)J");
      getFloat_mid7 = clazz.GetMethod("getFloat", "(Ljava/lang/Object;)F");
      getDouble_mid8 = clazz.GetMethod("getDouble", "(Ljava/lang/Object;)D");
      getName_mid9 = clazz.GetMethod("getName", "()Ljava/lang/String;");
      // get returns the value boxed by Java, so a primitive field arrives as a wrapper object such
      // as java.lang.Integer.
      get_mid10 = clazz.GetMethod("get", "(Ljava/lang/Object;)Ljava/lang/Object;");
      getDeclaringClass_mid11 = clazz.GetMethod("getDeclaringClass", "()Ljava/lang/Class;");
      getType_mid12 = clazz.GetMethod("getType", "()Ljava/lang/Class;");
      // set takes the target instance first and the new value second; the typed setters below keep
      // the same order but take a primitive value.
      set_mid13 = clazz.GetMethod("set", "(Ljava/lang/Object;Ljava/lang/Object;)V");
      setBoolean_mid14 = clazz.GetMethod("setBoolean", "(Ljava/lang/Object;Z)V");
      setByte_mid15 = clazz.GetMethod("setByte", "(Ljava/lang/Object;B)V");
      setChar_mid16 = clazz.GetMethod("setChar", "(Ljava/lang/Object;C)V");
      setDouble_mid17 = clazz.GetMethod("setDouble", "(Ljava/lang/Object;D)V");
      setFloat_mid18 = clazz.GetMethod("setFloat", "(Ljava/lang/Object;F)V");
      setInt_mid19 = clazz.GetMethod("setInt", "(Ljava/lang/Object;I)V");
      setLong_mid20 = clazz.GetMethod("setLong", "(Ljava/lang/Object;J)V");
      setShort_mid21 = clazz.GetMethod("setShort", "(Ljava/lang/Object;S)V");
      hashCode_mid22 = clazz.GetMethod("hashCode", "()I");
      equals_mid23 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
      toString_mid24 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    }
    /// <summary>
    /// Creates a new Java object through the given constructor handle; because the class is sealed,
    /// only code inside it can call this.
    /// </summary>
    protected Field(JConstructor ctr, params object[] args) : base(ctr, args) { }
    /// <summary>
    /// Wraps an existing Java reference, such as one returned from another JNI call, without
    /// creating a new Java object.
    /// </summary>
    public Field(JObject other) : base(other) { }
    public static JClass JClass { get { return Field.clazz; } }
    public int getModifiers() {
      // Returns the Java modifier bit set; for example, a public static field yields 0x0001 |
      // 0x0008 = 9 under java.lang.reflect.Modifier.
      return Field.getModifiers_mid0.CallInt(this); 
    }
    public bool getBoolean(Object arg0) {
      return Field.getBoolean_mid1.CallBoolean(this, arg0); 
    }
    public byte getByte(Object arg0) {
      return Field.getByte_mid2.CallByte(this, arg0); 
    }
    public short getShort(Object arg0) {
      return Field.getShort_mid3.CallShort(this, arg0); 
    }
    public char getChar(Object arg0) {
      return Field.getChar_mid4.CallChar(this, arg0); 
    }
    public int getInt(Object arg0) {
      return Field.getInt_mid5.CallInt(this, arg0); 
    }
    public long getLong(Object arg0) {
      return Field.getLong_mid6.CallLong(this, arg0); 
    }
    public float getFloat(Object arg0) {
      return Field.getFloat_mid7.CallFloat(this, arg0); 
    }
    public double getDouble(Object arg0) {
      return Field.getDouble_mid8.CallDouble(this, arg0); 
    }
    public String getName() {
      // The returned reference is wrapped in a fresh String proxy on every call, so two calls give
      // two distinct C# objects for the same name.
      return new String(Field.getName_mid9.CallObject(this)); 
    }
    public Object get(Object arg0) {
      // The result is wrapped as a plain Object proxy whatever the field's Java type, so callers
      // needing a typed view must rewrap the reference themselves.
      return new Object(Field.get_mid10.CallObject(this, arg0)); 
    }
    public Class getDeclaringClass() {
      return new Class(Field.getDeclaringClass_mid11.CallObject(this)); 
    }
    public Class getType() {
      return new Class(Field.getType_mid12.CallObject(this)); 
    }
    public void set(Object arg0, Object arg1) {
      // arg0 is the instance whose field changes and arg1 is the new value; Java unboxes arg1 when
      // the field is primitive.
      Field.set_mid13.CallVoid(this, arg0, arg1); 
    }
    public void setBoolean(Object arg0, bool arg1) {
      Field.setBoolean_mid14.CallVoid(this, arg0, arg1); 
    }
    public void setByte(Object arg0, byte arg1) {
      Field.setByte_mid15.CallVoid(this, arg0, arg1); 
    }
    public void setChar(Object arg0, char arg1) {
      Field.setChar_mid16.CallVoid(this, arg0, arg1); 
    }
    public void setDouble(Object arg0, double arg1) {
      Field.setDouble_mid17.CallVoid(this, arg0, arg1); 
    }
    public void setFloat(Object arg0, float arg1) {
      Field.setFloat_mid18.CallVoid(this, arg0, arg1); 
    }
    public void setInt(Object arg0, int arg1) {
      Field.setInt_mid19.CallVoid(this, arg0, arg1); 
    }
    public void setLong(Object arg0, long arg1) {
      Field.setLong_mid20.CallVoid(this, arg0, arg1); 
    }
    public void setShort(Object arg0, short arg1) {
      Field.setShort_mid21.CallVoid(this, arg0, arg1); 
    }
    public override int hashCode() {
      // hashCode, equals and toString are evaluated in the JVM, so two proxies for the same Java
      // field compare equal when Java's Field.equals says so, not by C# reference identity.
      return Field.hashCode_mid22.CallInt(this); 
    }
    public override bool equals(Object arg0) {
      return Field.equals_mid23.CallBoolean(this, arg0); 
    }
    public override String toString() {
      return new String(Field.toString_mid24.CallObject(this)); 
    }
  }
}
