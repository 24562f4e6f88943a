/*
 * Proxies a JVM object implementing java.net.ContentHandlerFactory, whose single method maps a
 * MIME type string to a content handler.
 */
using Caffeine.Jni;
using System;

namespace java.net {
  public sealed class ContentHandlerFactoryJNIImpl : java.lang.Object, ContentHandlerFactory {
    private static readonly JClass clazz;
    private static readonly JMethod createContentHandler_mid0;
    static ContentHandlerFactoryJNIImpl() {
      clazz = JClass.ForName("java/net/ContentHandlerFactory");
      createContentHandler_mid0 = clazz.GetMethod("createContentHandler", "(Ljava/lang/String;)Ljava/net/ContentHandler;");
    }
    public ContentHandlerFactoryJNIImpl(JObject other) : base(other) { }
    public static JClass JClass { get { return ContentHandlerFactoryJNIImpl.clazz; } }
    public ContentHandler createContentHandler(java.lang.String arg0) {
      // The result is wrapped in ContentHandlerJNIImpl because ContentHandler is abstract on the
      // C# side and cannot be instantiated.
      return new ContentHandlerJNIImpl(ContentHandlerFactoryJNIImpl.createContentHandler_mid0.CallObject(this, arg0)); 
    }
  }
}
