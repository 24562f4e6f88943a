/*
 * Base proxy for java.net.ContentHandler. It holds a handle for the two-argument getContent and
 * forwards calls to it. The one-argument getContent stays abstract so a subclass supplies it, as
 * ContentHandlerJNIImpl does for references coming back from the JVM.
 */
using Caffeine.Jni;
using System;

namespace java.net {
  public abstract class ContentHandler : java.lang.Object {
    private static readonly JClass clazz;
    private static readonly JConstructor ctor0;
    private static readonly JMethod getContent_mid0;
    private static readonly JMethod getContent_mid1;
    static ContentHandler() {
      clazz = JClass.ForName("java/net/ContentHandler");
      ctor0 = clazz.GetConstructor("()V");
      getContent_mid0 = clazz.GetMethod("getContent", "(Ljava/net/URLConnection;[Ljava/lang/Class;)Ljava/lang/Object;");
      getContent_mid1 = clazz.GetMethod("getContent", "(Ljava/net/URLConnection;)Ljava/lang/Object;");
    }
    public ContentHandler() : base(ctor0) { }
    protected ContentHandler(JConstructor ctr, params object[] args) : base(ctr, args) { }
    public ContentHandler(JObject other) : base(other) { }
    public static JClass JClass { get { return ContentHandler.clazz; } }
    /// <summary>
    /// arg1 lists the acceptable result classes in order of preference; Java returns an object of
    /// the first type it can produce, or null if it can produce none.
    /// </summary>
    public virtual java.lang.Object getContent(URLConnection arg0, java.lang.Class[] arg1) {
      return new java.lang.Object(ContentHandler.getContent_mid0.CallObject(this, arg0, arg1)); 
    }
    public abstract java.lang.Object getContent(URLConnection arg0);
  }
}
