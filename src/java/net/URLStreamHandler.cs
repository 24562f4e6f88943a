/*
 * Wraps Java's java.net.URLStreamHandler. The static constructor resolves the class and its
 * no-argument constructor, which the public parameterless constructor uses to create a new Java
 * object.
 */
using System;
using Caffeine.Jni;


namespace java.net {
public abstract class URLStreamHandler : java.lang.Object
{

private static readonly Caffeine.Jni.JClass clazz;
public static Caffeine.Jni.JClass JClass { get { return clazz; } }
private static readonly Caffeine.Jni.JConstructor ctor0;

static URLStreamHandler(){
	clazz = Caffeine.Jni.JClass.ForName("java/net/URLStreamHandler");
	ctor0 = clazz.GetConstructor("()V");
}

public URLStreamHandler() : base(ctor0) {}

protected URLStreamHandler(JConstructor ctr, params object[] args) : base(ctr, args) {}

public URLStreamHandler(JObject other) : base(other) {}
}
}
