/*
 * Adapts a Java URLStreamHandlerFactory reference to the managed interface. createURLStreamHandler
 * forwards the string argument to Java through a handle resolved once by the static constructor,
 * then wraps the returned handler.
 */
using System;
using Caffeine.Jni;


namespace java.net {
public sealed class URLStreamHandlerFactoryJNIImpl : java.lang.Object, URLStreamHandlerFactory
{

private static readonly Caffeine.Jni.JClass clazz;
public static Caffeine.Jni.JClass JClass { get { return clazz; } }
private static readonly Caffeine.Jni.JMethod createURLStreamHandler_mid0;

static URLStreamHandlerFactoryJNIImpl(){
	clazz = Caffeine.Jni.JClass.ForName("java/net/URLStreamHandlerFactory");
	createURLStreamHandler_mid0 = clazz.GetMethod("createURLStreamHandler", "(Ljava/lang/String;)Ljava/net/URLStreamHandler;"); 
}

public URLStreamHandlerFactoryJNIImpl(JObject other) : base(other) {}

/// <summary>
/// Each call builds a new URLStreamHandlerJNIImpl around the returned Java handler.
/// </summary>
public URLStreamHandler createURLStreamHandler(java.lang.String arg0){
	return new java.net.URLStreamHandlerJNIImpl(createURLStreamHandler_mid0.CallObject(this, arg0));
}
}

}
