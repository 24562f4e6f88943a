/*
 * Forwards parse to the wrapped Java NameParser through a method handle resolved once per type,
 * and wraps each returned name in a new NameJNIImpl.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
public sealed class NameParserJNIImpl : java.lang.Object, NameParser{
static JClass clazz = JClass.ForName("javax/naming/NameParser");
public static new JClass JClass { get { return clazz; } }
public NameParserJNIImpl(JObject other) : base(other) {}
static JMethod parse_mid0 = clazz.GetMethod("parse", "(Ljava/lang/String;)Ljavax/naming/Name;");
public Name parse(java.lang.String arg0){
return new NameJNIImpl(parse_mid0.CallObject(this, arg0));
}
}//class NameParserJNIImpl
}//namespace javax.naming
