/*
 * Forwards calls on a JVM java.lang.reflect.Method object over JNI, following the same pattern as
 * the Field wrapper. A static constructor caches one handle per method, and each instance method
 * calls its handle with itself as receiver. Besides the shared Member queries, it invokes the
 * reflected method and returns parameter, return and exception types, converting the returned Java
 * arrays into C# arrays.
 */
using Caffeine.Jni;
using System;

namespace java.lang.reflect {
  public sealed class Method : AccessibleObject, Member {
    private static readonly JClass clazz;
    private static readonly JMethod getModifiers_mid0;
    private static readonly JMethod invoke_mid1;
    private static readonly JMethod getName_mid2;
    private static readonly JMethod getDeclaringClass_mid3;
    private static readonly JMethod getParameterTypes_mid4;
    private static readonly JMethod getReturnType_mid5;
    private static readonly JMethod getExceptionTypes_mid6;
    private static readonly JMethod hashCode_mid7;
    private static readonly JMethod equals_mid8;
    private static readonly JMethod toString_mid9;
    static Method() {
      clazz = JClass.ForName("java/lang/reflect/Method");
      getModifiers_mid0 = clazz.GetMethod("getModifiers", "()I");
      // The descriptor takes the receiver and an Object array of arguments and returns Object,
      // which is the compiled form of Java's varargs invoke.
      invoke_mid1 = clazz.GetMethod("invoke", "(Ljava/lang/Object;[Ljava/lang/Object;)Ljava/lang/Object;");
      getName_mid2 = clazz.GetMethod("getName", "()Ljava/lang/String;");
      getDeclaringClass_mid3 = clazz.GetMethod("getDeclaringClass", "()Ljava/lang/Class;");
      getParameterTypes_mid4 = clazz.GetMethod("getParameterTypes", "()[Ljava/lang/Class;");
      getReturnType_mid5 = clazz.GetMethod("getReturnType", "()Ljava/lang/Class;");
      getExceptionTypes_mid6 = clazz.GetMethod("getExceptionTypes", "()[Ljava/lang/Class;");
      hashCode_mid7 = clazz.GetMethod("hashCode", "()I");
      equals_mid8 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
      toString_mid9 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    }
    protected Method(JConstructor ctr, params object[] args) : base(ctr, args) { }
    public Method(JObject other) : base(other) { }
    public static JClass JClass { get { return Method.clazz; } }
    public int getModifiers() {
      return Method.getModifiers_mid0.CallInt(this); 
    }
    /// <summary>
    /// arg0 is the instance to call on, and Java ignores it for static methods. arg1 holds the
    /// arguments, with primitives passed as wrapper objects. A primitive result comes back boxed,
    /// and a void method returns null.
    /// </summary>
    public Object invoke(Object arg0, Object[] arg1) {
      return new Object(Method.invoke_mid1.CallObject(this, arg0, arg1)); 
    }
    public String getName() {
      return new String(Method.getName_mid2.CallObject(this)); 
    }
    public Class getDeclaringClass() {
      return new Class(Method.getDeclaringClass_mid3.CallObject(this)); 
    }
    public Class[] getParameterTypes() {
      // The Java Class[] reference is wrapped in a JObjectArray and its Elements are cast to
      // Class[]; Java returns a length-0 array for a method with no parameters.
      return (Class[]) new JObjectArray(Method.getParameterTypes_mid4.CallObject(this)).Elements; 
    }
    public Class getReturnType() {
      return new Class(Method.getReturnType_mid5.CallObject(this)); 
    }
    public Class[] getExceptionTypes() {
      return (Class[]) new JObjectArray(Method.getExceptionTypes_mid6.CallObject(this)).Elements; 
    }
    public override int hashCode() {
      return Method.hashCode_mid7.CallInt(this); 
    }
    public override bool equals(Object arg0) {
      return Method.equals_mid8.CallBoolean(this, arg0); 
    }
    public override String toString() {
      return new String(Method.toString_mid9.CallObject(this)); 
    }
  }
}
