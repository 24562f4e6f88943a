/*
 * Exposes a Java NamingEnumeration to C# through JNI. Each method calls the wrapped object through
 * a handle resolved once, when the type initializes. Boolean results return directly, and each
 * element from next or nextElement is wrapped in a new java.lang.Object.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
public sealed class NamingEnumerationJNIImpl : java.lang.Object, NamingEnumeration{
static JClass clazz = JClass.ForName("javax/naming/NamingEnumeration");
public static new JClass JClass { get { return clazz; } }
public NamingEnumerationJNIImpl(JObject other) : base(other) {}
static JMethod next_mid0 = clazz.GetMethod("next", "()Ljava/lang/Object;");
public java.lang.Object next(){
return new java.lang.Object(next_mid0.CallObject(this));
}
/// <summary>
/// The descriptor ()V declares no return value, so CallVoid is used and nothing is wrapped.
/// </summary>
static JMethod close_mid1 = clazz.GetMethod("close", "()V");
public void close(){
close_mid1.CallVoid(this);
}
static JMethod hasMore_mid2 = clazz.GetMethod("hasMore", "()Z");
public bool hasMore(){
return hasMore_mid2.CallBoolean(this);
}
static JMethod hasMoreElements_mid3 = clazz.GetMethod("hasMoreElements", "()Z");
public bool hasMoreElements(){
return hasMoreElements_mid3.CallBoolean(this);
}
static JMethod nextElement_mid4 = clazz.GetMethod("nextElement", "()Ljava/lang/Object;");
public java.lang.Object nextElement(){
return new java.lang.Object(nextElement_mid4.CallObject(this));
}
}//class NamingEnumerationJNIImpl
}//namespace javax.naming
