/*
 * Exposes a Java Name object to C# through JNI. Each method forwards to a method handle that is
 * resolved once per type from the javax/naming/Name class, by method name and type descriptor. int
 * and bool results come back directly. Object results are wrapped in a new proxy of the matching
 * C# type, so chained calls such as add or getPrefix keep working on proxies.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
public sealed class NameJNIImpl : java.lang.Object, Name{
/// <summary>
/// Static initializers run in textual order, and every method field below reads clazz while the
/// type initializes, so this field must stay first.
/// </summary>
static JClass clazz = JClass.ForName("javax/naming/Name");
/// <summary>
/// Declared new to hide the inherited JClass member, so this type reports the Name interface class.
/// </summary>
public static new JClass JClass { get { return clazz; } }
/// <summary>
/// Wraps an existing Java object reference, and every method below calls through it, so the
/// reference must be a Java Name.
/// </summary>
public NameJNIImpl(JObject other) : base(other) {}
static JMethod compareTo_mid0 = clazz.GetMethod("compareTo", "(Ljava/lang/Object;)I");
public int compareTo(java.lang.Object arg0){
return compareTo_mid0.CallInt(this, arg0);
}
static JMethod clone_mid1 = clazz.GetMethod("clone", "()Ljava/lang/Object;");
public new java.lang.Object clone(){
return new java.lang.Object(clone_mid1.CallObject(this));
}
static JMethod endsWith_mid2 = clazz.GetMethod("endsWith", "(Ljavax/naming/Name;)Z");
public bool endsWith(Name arg0){
return endsWith_mid2.CallBoolean(this, arg0);
}
static JMethod startsWith_mid3 = clazz.GetMethod("startsWith", "(Ljavax/naming/Name;)Z");
public bool startsWith(Name arg0){
return startsWith_mid3.CallBoolean(this, arg0);
}
/// <summary>
/// The descriptor means an int and a String go in and a Name comes out. It is what tells this
/// method apart from the one-argument add that shares its name.
/// </summary>
static JMethod add_mid4 = clazz.GetMethod("add", "(ILjava/lang/String;)Ljavax/naming/Name;");
public Name add(int arg0, java.lang.String arg1){
// Each call builds a fresh NameJNIImpl around the result, so repeated calls yield distinct C#
// wrappers.
return new NameJNIImpl(add_mid4.CallObject(this, arg0, arg1));
}
static JMethod add_mid5 = clazz.GetMethod("add", "(Ljava/lang/String;)Ljavax/naming/Name;");
public Name add(java.lang.String arg0){
return new NameJNIImpl(add_mid5.CallObject(this, arg0));
}
static JMethod addAll_mid6 = clazz.GetMethod("addAll", "(Ljavax/naming/Name;)Ljavax/naming/Name;");
public Name addAll(Name arg0){
return new NameJNIImpl(addAll_mid6.CallObject(this, arg0));
}
static JMethod addAll_mid7 = clazz.GetMethod("addAll", "(ILjavax/naming/Name;)Ljavax/naming/Name;");
public Name addAll(int arg0, Name arg1){
return new NameJNIImpl(addAll_mid7.CallObject(this, arg0, arg1));
}
static JMethod get_mid8 = clazz.GetMethod("get", "(I)Ljava/lang/String;");
public java.lang.String get(int arg0){
return new java.lang.String(get_mid8.CallObject(this, arg0));
}
static JMethod size_mid9 = clazz.GetMethod("size", "()I");
public int size(){
return size_mid9.CallInt(this);
}
static JMethod remove_mid10 = clazz.GetMethod("remove", "(I)Ljava/lang/Object;");
public java.lang.Object remove(int arg0){
return new java.lang.Object(remove_mid10.CallObject(this, arg0));
}
static JMethod isEmpty_mid11 = clazz.GetMethod("isEmpty", "()Z");
public bool isEmpty(){
return isEmpty_mid11.CallBoolean(this);
}
static JMethod getPrefix_mid12 = clazz.GetMethod("getPrefix", "(I)Ljavax/naming/Name;");
public Name getPrefix(int arg0){
return new NameJNIImpl(getPrefix_mid12.CallObject(this, arg0));
}
static JMethod getAll_mid13 = clazz.GetMethod("getAll", "()Ljava/util/Enumeration;");
public java.util.Enumeration getAll(){
return new java.util.EnumerationJNIImpl(getAll_mid13.CallObject(this));
}
static JMethod getSuffix_mid14 = clazz.GetMethod("getSuffix", "(I)Ljavax/naming/Name;");
public Name getSuffix(int arg0){
return new NameJNIImpl(getSuffix_mid14.CallObject(this, arg0));
}
}//class NameJNIImpl
}//namespace javax.naming
