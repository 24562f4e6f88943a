/*
 * Concrete C# side of ContentHandler for handlers that already exist in the JVM. It supplies only
 * the abstract one-argument getContent, looked up again on java.net.ContentHandler, and inherits
 * the rest.
 */
using Caffeine.Jni;
using System;

namespace java.net {
  public sealed class ContentHandlerJNIImpl : ContentHandler {
    private static readonly JClass clazz;
    private static readonly JMethod getContent_mid1;
    static ContentHandlerJNIImpl() {
      clazz = JClass.ForName("java/net/ContentHandler");
      getContent_mid1 = clazz.GetMethod("getContent", "(Ljava/net/URLConnection;)Ljava/lang/Object;");
    }
    public ContentHandlerJNIImpl(JObject other) : base(other) { }
    public override java.lang.Object getContent(URLConnection arg0) {
      return new java.lang.Object(ContentHandlerJNIImpl.getContent_mid1.CallObject(this, arg0)); 
    }
  }
}
