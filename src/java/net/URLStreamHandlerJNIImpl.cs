/*
 * Sealed concrete wrapper that adopts an existing Java URLStreamHandler reference and adds no
 * methods of its own.
 */
using Caffeine.Jni;


namespace java.net {
public sealed class URLStreamHandlerJNIImpl : java.net.URLStreamHandler
{

private static readonly Caffeine.Jni.JClass clazz;

static URLStreamHandlerJNIImpl(){
	clazz = Caffeine.Jni.JClass.ForName("java/net/URLStreamHandler");
}

public URLStreamHandlerJNIImpl(JObject other) : base(other) {}
}
}
