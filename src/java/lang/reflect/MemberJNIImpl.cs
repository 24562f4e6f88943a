/*
 * Wraps any JVM object implementing the java.lang.reflect.Member interface. Its three methods are
 * looked up on the interface itself, so each call dispatches to whatever concrete member the
 * reference holds.
 */
using Caffeine.Jni;
using System;

namespace java.lang.reflect {
  public sealed class MemberJNIImpl : Object, Member {
    private static readonly JClass clazz;
    public static readonly int PUBLIC;
    public static readonly int DECLARED;
    private static readonly JMethod getModifiers_mid0;
    private static readonly JMethod getName_mid1;
    private static readonly JMethod getDeclaringClass_mid2;
    static MemberJNIImpl() {
      // These mirror Java's Member.PUBLIC and Member.DECLARED as literals instead of reading them
      // from the JVM, so they must match Java's values.
      PUBLIC = 0;
      DECLARED = 1;
      clazz = JClass.ForName("java/lang/reflect/Member");
      getModifiers_mid0 = clazz.GetMethod("getModifiers", "()I");
      getName_mid1 = clazz.GetMethod("getName", "()Ljava/lang/String;");
      getDeclaringClass_mid2 = clazz.GetMethod("getDeclaringClass", "()Ljava/lang/Class;");
    }
    public MemberJNIImpl(JObject other) : base(other) { }
    public static JClass JClass { get { return MemberJNIImpl.clazz; } }
    public int getModifiers() {
      return MemberJNIImpl.getModifiers_mid0.CallInt(this); 
    }
    public String getName() {
      return new String(MemberJNIImpl.getName_mid1.CallObject(this)); 
    }
    public Class getDeclaringClass() {
      return new Class(MemberJNIImpl.getDeclaringClass_mid2.CallObject(this)); 
    }
  }
}
