/*
 * Wraps Java's java.security.CodeSource together with two interface wrappers, GuardJNIImpl and
 * KeyJNIImpl. Each class resolves its Java class and method handles once in a static constructor.
 * Calls are then forwarded with this as the receiver; object results get new managed wrappers, and
 * Java arrays are converted into managed arrays. CodeSource can also create a new Java object from
 * a URL and a certificate array, while the two JNIImpl classes only adopt existing references.
 */
using System;
using Caffeine.Jni;


namespace java.security {
public class CodeSource : java.lang.Object, java.io.Serializable
{

private static readonly Caffeine.Jni.JClass clazz;
public static Caffeine.Jni.JClass JClass { get { return clazz; } }
private static readonly Caffeine.Jni.JConstructor ctor0;
private static readonly Caffeine.Jni.JMethod getCertificates_mid0;
private static readonly Caffeine.Jni.JMethod implies_mid1;
private static readonly Caffeine.Jni.JMethod getLocation_mid2;
private static readonly Caffeine.Jni.JMethod hashCode_mid3;
private static readonly Caffeine.Jni.JMethod equals_mid4;
private static readonly Caffeine.Jni.JMethod toString_mid5;

static CodeSource(){
	clazz = Caffeine.Jni.JClass.ForName("java/security/CodeSource");
	// The descriptor takes a URL followed by a Certificate array, and the public constructor
	// passes them in that order.
	ctor0 = clazz.GetConstructor("(Ljava/net/URL;[Ljava/security/cert/Certificate;)V");
	getCertificates_mid0 = clazz.GetMethod("getCertificates", "()[Ljava/security/cert/Certificate;"); 
	implies_mid1 = clazz.GetMethod("implies", "(Ljava/security/CodeSource;)Z"); 
	getLocation_mid2 = clazz.GetMethod("getLocation", "()Ljava/net/URL;"); 
	hashCode_mid3 = clazz.GetMethod("hashCode", "()I"); 
	equals_mid4 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z"); 
	toString_mid5 = clazz.GetMethod("toString", "()Ljava/lang/String;"); 
}

/// <summary>
/// Creates a new Java CodeSource through ctor0 instead of adopting an existing reference.
/// </summary>
public CodeSource(java.net.URL arg0, java.security.cert.Certificate[] arg1) : base(ctor0, arg0, arg1) {}

protected CodeSource(JConstructor ctr, params object[] args) : base(ctr, args) {}

public CodeSource(JObject other) : base(other) {}

public java.security.cert.Certificate[] getCertificates(){
	// Converts the returned Java array into a managed array through JObjectArray.
	// The cast to CertificateJNIImpl[] relies on Elements holding that element type; another
	// element type throws InvalidCastException.
	return (java.security.cert.CertificateJNIImpl[])new JObjectArray(getCertificates_mid0.CallObject(this)).Elements;
}

/// <summary>
/// Virtual, unlike getLocation and getCertificates. In Java it answers whether this source's
/// location and certificates cover those of arg0.
/// </summary>
public virtual bool implies(java.security.CodeSource arg0){
	return implies_mid1.CallBoolean(this, arg0);
}

public java.net.URL getLocation(){
	return new java.net.URL(getLocation_mid2.CallObject(this));
}

/// <summary>
/// Both hashing and equality are decided by the Java object, so equals and hashCode follow Java's
/// definitions together.
/// </summary>
public override int hashCode(){
	return hashCode_mid3.CallInt(this);
}

public override bool equals(java.lang.Object arg0){
	return equals_mid4.CallBoolean(this, arg0);
}

public override java.lang.String toString(){
	return new java.lang.String(toString_mid5.CallObject(this));
}
}
/// <summary>
/// Wraps any Java Guard reference. checkGuard returns nothing, because Java signals a denial by
/// throwing rather than through a result.
/// </summary>
public sealed class GuardJNIImpl : java.lang.Object, Guard
{

private static readonly Caffeine.Jni.JClass clazz;
public static Caffeine.Jni.JClass JClass { get { return clazz; } }
private static readonly Caffeine.Jni.JMethod checkGuard_mid0;

static GuardJNIImpl(){
	clazz = Caffeine.Jni.JClass.ForName("java/security/Guard");
	checkGuard_mid0 = clazz.GetMethod("checkGuard", "(Ljava/lang/Object;)V"); 
}

public GuardJNIImpl(JObject other) : base(other) {}

public void checkGuard(java.lang.Object arg0){
	checkGuard_mid0.CallVoid(this, arg0);
}
}
public sealed class KeyJNIImpl : java.lang.Object, Key, java.io.Serializable
{

private static readonly Caffeine.Jni.JClass clazz;
public static Caffeine.Jni.JClass JClass { get { return clazz; } }
/// <summary>
/// Public copy of the serialization version value, assigned in the static constructor rather than
/// inline.
/// </summary>
public static readonly long serialVersionUID;
private static readonly Caffeine.Jni.JMethod getAlgorithm_mid0;
private static readonly Caffeine.Jni.JMethod getEncoded_mid1;
private static readonly Caffeine.Jni.JMethod getFormat_mid2;

static KeyJNIImpl(){
	serialVersionUID = 6603384152749567654L;
	clazz = Caffeine.Jni.JClass.ForName("java/security/Key");
	getAlgorithm_mid0 = clazz.GetMethod("getAlgorithm", "()Ljava/lang/String;"); 
	getEncoded_mid1 = clazz.GetMethod("getEncoded", "()[B"); 
	getFormat_mid2 = clazz.GetMethod("getFormat", "()Ljava/lang/String;"); 
}

public KeyJNIImpl(JObject other) : base(other) {}

public java.lang.String getAlgorithm(){
	return new java.lang.String(getAlgorithm_mid0.CallObject(this));
}

/// <summary>
/// Copies the Java byte[] into a managed byte[] through JByteArray. The cast assumes Elements holds
/// a byte[].
/// </summary>
public byte[] getEncoded(){
	return (byte[])new JByteArray(getEncoded_mid1.CallObject(this)).Elements;
}

/// <summary>
/// Java reports the name of the encoding format here, which describes the bytes that getEncoded
/// returns.
/// </summary>
public java.lang.String getFormat(){
	return new java.lang.String(getFormat_mid2.CallObject(this));
}
}
}
