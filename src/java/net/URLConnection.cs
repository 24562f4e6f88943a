/*
 * Wraps Java's java.net.URLConnection for C# code through JNI. A static constructor resolves the
 * Java class and one method handle per wrapped member, each keyed by name and JNI descriptor. Each
 * C# method then forwards to its handle: instance members pass this as the receiver, and static
 * members pass null. Object results are wrapped in a new managed proxy, while long, int and bool
 * results come back directly. connect is abstract here, and URLConnectionJNIImpl is the concrete
 * wrapper that adopts an existing Java object and supplies connect with its own handle.
 */
using System;
using Caffeine.Jni;


namespace java.net {
/// <summary>
/// Abstract base for URLConnection wrappers. The JObject constructor adopts an existing Java
/// reference, and the protected constructor hands a constructor handle and its arguments to the
/// base so a subclass can create a new Java object.
/// </summary>
public abstract class URLConnection : java.lang.Object
{

/// <summary>
/// Set once by the static constructor and exposed read-only through JClass.
/// </summary>
private static readonly Caffeine.Jni.JClass clazz;
public static Caffeine.Jni.JClass JClass { get { return clazz; } }
/// <summary>
/// One handle per Java overload, so the two getContent fields and the two getHeaderField fields
/// differ only in the descriptor they were resolved with.
/// </summary>
private static readonly Caffeine.Jni.JMethod getURL_mid0;
private static readonly Caffeine.Jni.JMethod getPermission_mid1;
private static readonly Caffeine.Jni.JMethod getContent_mid2;
private static readonly Caffeine.Jni.JMethod getContent_mid3;
private static readonly Caffeine.Jni.JMethod getInputStream_mid4;
private static readonly Caffeine.Jni.JMethod connect_mid5;
private static readonly Caffeine.Jni.JMethod setRequestProperty_mid6;
private static readonly Caffeine.Jni.JMethod getDate_mid7;
private static readonly Caffeine.Jni.JMethod getContentLength_mid8;
private static readonly Caffeine.Jni.JMethod getFileNameMap_mid9;
private static readonly Caffeine.Jni.JMethod getHeaderField_mid10;
private static readonly Caffeine.Jni.JMethod getHeaderField_mid11;
private static readonly Caffeine.Jni.JMethod getHeaderFieldKey_mid12;
private static readonly Caffeine.Jni.JMethod getContentType_mid13;
private static readonly Caffeine.Jni.JMethod guessContentTypeFromName_mid14;
private static readonly Caffeine.Jni.JMethod guessContentTypeFromStream_mid15;
private static readonly Caffeine.Jni.JMethod addRequestProperty_mid16;
private static readonly Caffeine.Jni.JMethod getAllowUserInteraction_mid17;
private static readonly Caffeine.Jni.JMethod getContentEncoding_mid18;
private static readonly Caffeine.Jni.JMethod getDefaultAllowUserInteraction_mid19;
private static readonly Caffeine.Jni.JMethod getDefaultRequestProperty_mid20;
private static readonly Caffeine.Jni.JMethod getDefaultUseCaches_mid21;
private static readonly Caffeine.Jni.JMethod getDoInput_mid22;
private static readonly Caffeine.Jni.JMethod getDoOutput_mid23;
private static readonly Caffeine.Jni.JMethod getExpiration_mid24;
private static readonly Caffeine.Jni.JMethod getHeaderFieldDate_mid25;
private static readonly Caffeine.Jni.JMethod getHeaderFieldInt_mid26;
private static readonly Caffeine.Jni.JMethod getHeaderFields_mid27;
private static readonly Caffeine.Jni.JMethod getIfModifiedSince_mid28;
private static readonly Caffeine.Jni.JMethod getLastModified_mid29;
private static readonly Caffeine.Jni.JMethod getOutputStream_mid30;
private static readonly Caffeine.Jni.JMethod getRequestProperties_mid31;
private static readonly Caffeine.Jni.JMethod getRequestProperty_mid32;
private static readonly Caffeine.Jni.JMethod getUseCaches_mid33;
private static readonly Caffeine.Jni.JMethod setAllowUserInteraction_mid34;
private static readonly Caffeine.Jni.JMethod setContentHandlerFactory_mid35;
private static readonly Caffeine.Jni.JMethod setDefaultAllowUserInteraction_mid36;
private static readonly Caffeine.Jni.JMethod setDefaultRequestProperty_mid37;
private static readonly Caffeine.Jni.JMethod setDefaultUseCaches_mid38;
private static readonly Caffeine.Jni.JMethod setDoInput_mid39;
private static readonly Caffeine.Jni.JMethod setDoOutput_mid40;
private static readonly Caffeine.Jni.JMethod setFileNameMap_mid41;
private static readonly Caffeine.Jni.JMethod setIfModifiedSince_mid42;
private static readonly Caffeine.Jni.JMethod setUseCaches_mid43;
private static readonly Caffeine.Jni.JMethod toString_mid44;

/// <summary>
/// Runs once before the type is first used. Any exception thrown here surfaces as
/// TypeInitializationException, and the type is then unusable for the rest of the process.
/// </summary>
static URLConnection(){
	// The class name uses the slash-separated JNI form, not dots.
	clazz = Caffeine.Jni.JClass.ForName("java/net/URLConnection");
	getURL_mid0 = clazz.GetMethod("getURL", "()Ljava/net/URL;"); 
	getPermission_mid1 = clazz.GetMethod("getPermission", "()Ljava/security/Permission;"); 
	getContent_mid2 = clazz.GetMethod("getContent", "()Ljava/lang/Object;"); 
	// The descriptor [Ljava/lang/Class; means an array of Class, which is what separates this
	// overload from the no-argument getContent.
	getContent_mid3 = clazz.GetMethod("getContent", "([Ljava/lang/Class;)Ljava/lang/Object;"); 
	getInputStream_mid4 = clazz.GetMethod("getInputStream", "()Ljava/io/InputStream;"); 
	connect_mid5 = clazz.GetMethod("connect", "()V"); 
	setRequestProperty_mid6 = clazz.GetMethod("setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V"); 
	// In a descriptor, J is a Java long, which matches the CallLong used in getDate.
	getDate_mid7 = clazz.GetMethod("getDate", "()J"); 
	getContentLength_mid8 = clazz.GetMethod("getContentLength", "()I"); 
	// Resolved with GetStaticMethod, so the wrapper below passes null instead of a receiver.
	getFileNameMap_mid9 = clazz.GetStaticMethod("getFileNameMap", "()Ljava/net/FileNameMap;"); 
	getHeaderField_mid10 = clazz.GetMethod("getHeaderField", "(I)Ljava/lang/String;"); 
	getHeaderField_mid11 = clazz.GetMethod("getHeaderField", "(Ljava/lang/String;)Ljava/lang/String;"); 
	getHeaderFieldKey_mid12 = clazz.GetMethod("getHeaderFieldKey", "(I)Ljava/lang/String;"); 
	getContentType_mid13 = clazz.GetMethod("getContentType", "()Ljava/lang/String;"); 
	guessContentTypeFromName_mid14 = clazz.GetStaticMethod("guessContentTypeFromName", "(Ljava/lang/String;)Ljava/lang/String;"); 
	guessContentTypeFromStream_mid15 = clazz.GetStaticMethod("guessContentTypeFromStream", "(Ljava/io/InputStream;)Ljava/lang/String;"); 
	addRequestProperty_mid16 = clazz.GetMethod("addRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V"); 
	getAllowUserInteraction_mid17 = clazz.GetMethod("getAllowUserInteraction", "()Z"); 
	getContentEncoding_mid18 = clazz.GetMethod("getContentEncoding", "()Ljava/lang/String;"); 
	getDefaultAllowUserInteraction_mid19 = clazz.GetStaticMethod("getDefaultAllowUserInteraction", "()Z"); 
	getDefaultRequestProperty_mid20 = clazz.GetStaticMethod("getDefaultRequestProperty", "(Ljava/lang/String;)Ljava/lang/String;"); 
	// Resolved with GetMethod, not GetStaticMethod, so its wrapper is an instance method that
	// needs this, unlike getDefaultAllowUserInteraction.
	getDefaultUseCaches_mid21 = clazz.GetMethod("getDefaultUseCaches", "()Z"); 
	getDoInput_mid22 = clazz.GetMethod("getDoInput", "()Z"); 
	getDoOutput_mid23 = clazz.GetMethod("getDoOutput", "()Z"); 
	getExpiration_mid24 = clazz.GetMethod("getExpiration", "()J"); 
	// The descriptor (Ljava/lang/String;J)J reads as a String and a long in, and a long out,
	// matching getHeaderFieldDate(name, default).
	getHeaderFieldDate_mid25 = clazz.GetMethod("getHeaderFieldDate", "(Ljava/lang/String;J)J"); 
	getHeaderFieldInt_mid26 = clazz.GetMethod("getHeaderFieldInt", "(Ljava/lang/String;I)I"); 
	getHeaderFields_mid27 = clazz.GetMethod("getHeaderFields", "()Ljava/util/Map;"); 
	getIfModifiedSince_mid28 = clazz.GetMethod("getIfModifiedSince", "()J"); 
	getLastModified_mid29 = clazz.GetMethod("getLastModified", "()J"); 
	getOutputStream_mid30 = clazz.GetMethod("getOutputStream", "()Ljava/io/OutputStream;"); 
	getRequestProperties_mid31 = clazz.GetMethod("getRequestProperties", "()Ljava/util/Map;"); 
	getRequestProperty_mid32 = clazz.GetMethod("getRequestProperty", "(Ljava/lang/String;)Ljava/lang/String;"); 
	getUseCaches_mid33 = clazz.GetMethod("getUseCaches", "()Z"); 
	setAllowUserInteraction_mid34 = clazz.GetMethod("setAllowUserInteraction", "(Z)V"); 
	setContentHandlerFactory_mid35 = clazz.GetStaticMethod("setContentHandlerFactory", "(Ljava/net/ContentHandlerFactory;)V"); 
	setDefaultAllowUserInteraction_mid36 = clazz.GetStaticMethod("setDefaultAllowUserInteraction", "(Z)V"); 
	setDefaultRequestProperty_mid37 = clazz.GetStaticMethod("setDefaultRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V"); 
	setDefaultUseCaches_mid38 = clazz.GetMethod("setDefaultUseCaches", "(Z)V"); 
	setDoInput_mid39 = clazz.GetMethod("setDoInput", "(Z)V"); 
	setDoOutput_mid40 = clazz.GetMethod("setDoOutput", "(Z)V"); 
	setFileNameMap_mid41 = clazz.GetStaticMethod("setFileNameMap", "(Ljava/net/FileNameMap;)V"); 
	setIfModifiedSince_mid42 = clazz.GetMethod("setIfModifiedSince", "(J)V"); 
	setUseCaches_mid43 = clazz.GetMethod("setUseCaches", "(Z)V"); 
	toString_mid44 = clazz.GetMethod("toString", "()Ljava/lang/String;"); 
}

protected URLConnection(JConstructor ctr, params object[] args) : base(ctr, args) {}

public URLConnection(JObject other) : base(other) {}

/// <summary>
/// Each call builds a new managed URL around the returned reference, so two calls give two distinct
/// C# objects.
/// </summary>
public virtual java.net.URL getURL(){
	return new java.net.URL(getURL_mid0.CallObject(this));
}

public virtual java.security.Permission getPermission(){
	// Wraps the result in the concrete PermissionJNIImpl rather than the declared Permission type.
	return new java.security.PermissionJNIImpl(getPermission_mid1.CallObject(this));
}

public virtual java.lang.Object getContent(){
	return new java.lang.Object(getContent_mid2.CallObject(this));
}

public virtual java.lang.Object getContent(java.lang.Class[] arg0){
	// The Class[] is wrapped in an explicit object[] so it travels as one argument. Passed bare to
	// a params object[] parameter, array covariance could let it bind as the whole argument list.
	return new java.lang.Object(getContent_mid3.CallObject(this, new object[] { arg0 }));
}

public virtual java.io.InputStream getInputStream(){
	// The result is a new InputStreamJNIImpl wrapper around the Java stream.
	return new java.io.InputStreamJNIImpl(getInputStream_mid4.CallObject(this));
}

/// <summary>
/// Implemented by URLConnectionJNIImpl, which calls the Java method through its own handle.
/// </summary>
public abstract void connect();

public virtual void setRequestProperty(java.lang.String arg0, java.lang.String arg1){
	setRequestProperty_mid6.CallVoid(this, arg0, arg1);
}

/// <summary>
/// Returns the Java long unchanged, which Java gives in milliseconds since the epoch, or 0 when
/// unknown.
/// </summary>
public virtual long getDate(){
	return getDate_mid7.CallLong(this);
}

/// <summary>
/// Java returns -1 when the length is unknown or does not fit in an int.
/// </summary>
public virtual int getContentLength(){
	return getContentLength_mid8.CallInt(this);
}

public static java.net.FileNameMap getFileNameMap(){
	return new java.net.FileNameMapJNIImpl(getFileNameMap_mid9.CallObject(null));
}

public virtual java.lang.String getHeaderField(int arg0){
	// Position-based lookup that pairs with getHeaderFieldKey(int) to walk the headers by index,
	// starting at 0.
	return new java.lang.String(getHeaderField_mid10.CallObject(this, arg0));
}

public virtual java.lang.String getHeaderField(java.lang.String arg0){
	return new java.lang.String(getHeaderField_mid11.CallObject(this, arg0));
}

public virtual java.lang.String getHeaderFieldKey(int arg0){
	return new java.lang.String(getHeaderFieldKey_mid12.CallObject(this, arg0));
}

public virtual java.lang.String getContentType(){
	return new java.lang.String(getContentType_mid13.CallObject(this));
}

public static java.lang.String guessContentTypeFromName(java.lang.String arg0){
	// Static: null receiver, and the name string is the only argument.
	return new java.lang.String(guessContentTypeFromName_mid14.CallObject(null, arg0));
}

public static java.lang.String guessContentTypeFromStream(java.io.InputStream arg0){
	// Static: the Java stream wrapped by arg0 is handed to Java as-is.
	return new java.lang.String(guessContentTypeFromStream_mid15.CallObject(null, arg0));
}

public virtual void addRequestProperty(java.lang.String arg0, java.lang.String arg1){
	// Unlike setRequestProperty, which replaces a key's value in Java, this adds another value
	// under the same key.
	addRequestProperty_mid16.CallVoid(this, arg0, arg1);
}

public virtual bool getAllowUserInteraction(){
	return getAllowUserInteraction_mid17.CallBoolean(this);
}

public virtual java.lang.String getContentEncoding(){
	return new java.lang.String(getContentEncoding_mid18.CallObject(this));
}

public static bool getDefaultAllowUserInteraction(){
	return getDefaultAllowUserInteraction_mid19.CallBoolean(null);
}

public static java.lang.String getDefaultRequestProperty(java.lang.String arg0){
	// Static lookup of a process-wide default, called with a null receiver.
	return new java.lang.String(getDefaultRequestProperty_mid20.CallObject(null, arg0));
}

public virtual bool getDefaultUseCaches(){
	return getDefaultUseCaches_mid21.CallBoolean(this);
}

public virtual bool getDoInput(){
	return getDoInput_mid22.CallBoolean(this);
}

public virtual bool getDoOutput(){
	return getDoOutput_mid23.CallBoolean(this);
}

public virtual long getExpiration(){
	return getExpiration_mid24.CallLong(this);
}

public virtual long getHeaderFieldDate(java.lang.String arg0, long arg1){
	// arg1 is the fallback value, so getHeaderFieldDate(name, 0) yields 0 when the header is
	// absent or cannot be parsed.
	return getHeaderFieldDate_mid25.CallLong(this, arg0, arg1);
}

public virtual int getHeaderFieldInt(java.lang.String arg0, int arg1){
	// The same fallback rule as getHeaderFieldDate: for example, getHeaderFieldInt(name, -1)
	// returns -1 for a missing or non-numeric header.
	return getHeaderFieldInt_mid26.CallInt(this, arg0, arg1);
}

public virtual java.util.Map getHeaderFields(){
	// Wraps the Java header map in a MapJNIImpl. Keys and values stay Java objects behind that
	// wrapper.
	return new java.util.MapJNIImpl(getHeaderFields_mid27.CallObject(this));
}

public virtual long getIfModifiedSince(){
	return getIfModifiedSince_mid28.CallLong(this);
}

public virtual long getLastModified(){
	return getLastModified_mid29.CallLong(this);
}

public virtual java.io.OutputStream getOutputStream(){
	// Java requires setDoOutput(true) before this call for a connection to allow output.
	return new java.io.OutputStreamJNIImpl(getOutputStream_mid30.CallObject(this));
}

public virtual java.util.Map getRequestProperties(){
	return new java.util.MapJNIImpl(getRequestProperties_mid31.CallObject(this));
}

public virtual java.lang.String getRequestProperty(java.lang.String arg0){
	return new java.lang.String(getRequestProperty_mid32.CallObject(this, arg0));
}

public virtual bool getUseCaches(){
	return getUseCaches_mid33.CallBoolean(this);
}

public virtual void setAllowUserInteraction(bool arg0){
	setAllowUserInteraction_mid34.CallVoid(this, arg0);
}

public static void setContentHandlerFactory(java.net.ContentHandlerFactory arg0){
	// Java allows this factory to be set at most once per JVM.
	setContentHandlerFactory_mid35.CallVoid(null, arg0);
}

public static void setDefaultAllowUserInteraction(bool arg0){
	setDefaultAllowUserInteraction_mid36.CallVoid(null, arg0);
}

public static void setDefaultRequestProperty(java.lang.String arg0, java.lang.String arg1){
	setDefaultRequestProperty_mid37.CallVoid(null, arg0, arg1);
}

public virtual void setDefaultUseCaches(bool arg0){
	// An instance call, yet in Java it changes the default that later connections start from.
	setDefaultUseCaches_mid38.CallVoid(this, arg0);
}

public virtual void setDoInput(bool arg0){
	setDoInput_mid39.CallVoid(this, arg0);
}

public virtual void setDoOutput(bool arg0){
	setDoOutput_mid40.CallVoid(this, arg0);
}

public static void setFileNameMap(java.net.FileNameMap arg0){
	setFileNameMap_mid41.CallVoid(null, arg0);
}

public virtual void setIfModifiedSince(long arg0){
	// Takes milliseconds since the epoch as a Java long.
	setIfModifiedSince_mid42.CallVoid(this, arg0);
}

public virtual void setUseCaches(bool arg0){
	setUseCaches_mid43.CallVoid(this, arg0);
}

public override java.lang.String toString(){
	// The text comes from the Java object's own toString.
	return new java.lang.String(toString_mid44.CallObject(this));
}
}
/// <summary>
/// Sealed concrete wrapper for any existing Java URLConnection reference. It supplies the abstract
/// connect with its own handle because the base class keeps its handles private.
/// </summary>
public sealed class URLConnectionJNIImpl : java.net.URLConnection
{

private static readonly Caffeine.Jni.JClass clazz;
private static readonly Caffeine.Jni.JMethod connect_mid5;

static URLConnectionJNIImpl(){
	// Resolves the same Java class as the base, which has its own separately initialized static
	// constructor.
	clazz = Caffeine.Jni.JClass.ForName("java/net/URLConnection");
	connect_mid5 = clazz.GetMethod("connect", "()V"); 
}

public URLConnectionJNIImpl(JObject other) : base(other) {}

public override void connect(){
	// Forwards to the Java object's connect with no arguments.
	connect_mid5.CallVoid(this);
}
}

}
