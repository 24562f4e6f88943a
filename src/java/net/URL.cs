/*
 * Proxies java.net.URL over JNI. The static constructor resolves six constructor handles and all
 * method handles once. Each C# constructor picks the handle whose descriptor matches its parameter
 * list and creates a new Java URL, while the JObject constructor adopts an existing reference.
 * Accessors forward to the JVM and wrap the results: strings in String proxies, streams and
 * connections in concrete JNI wrappers, and content in plain Object proxies. One static method
 * changes handler lookup for the whole JVM rather than for one instance.
 */
using Caffeine.Jni;
using System;

namespace java.net {
  public sealed class URL : java.lang.Object, java.io.Serializable {
    private static readonly JClass clazz;
    private static readonly JConstructor ctor0;
    private static readonly JConstructor ctor1;
    private static readonly JConstructor ctor2;
    private static readonly JConstructor ctor3;
    private static readonly JConstructor ctor4;
    private static readonly JConstructor ctor5;
    private static readonly JMethod openStream_mid0;
    private static readonly JMethod getPath_mid1;
    private static readonly JMethod getAuthority_mid2;
    private static readonly JMethod getQuery_mid3;
    private static readonly JMethod getFile_mid4;
    private static readonly JMethod getHost_mid5;
    private static readonly JMethod getProtocol_mid6;
    private static readonly JMethod openConnection_mid7;
    private static readonly JMethod getContent_mid8;
    private static readonly JMethod getContent_mid9;
    private static readonly JMethod getDefaultPort_mid10;
    private static readonly JMethod getPort_mid11;
    private static readonly JMethod getRef_mid12;
    private static readonly JMethod getUserInfo_mid13;
    private static readonly JMethod sameFile_mid14;
    private static readonly JMethod setURLStreamHandlerFactory_mid15;
    private static readonly JMethod toExternalForm_mid16;
    private static readonly JMethod hashCode_mid17;
    private static readonly JMethod equals_mid18;
    private static readonly JMethod toString_mid19;
    static URL() {
      clazz = JClass.ForName("java/net/URL");
      // The constructor handles differ only in parameter lists, so each is chosen by signature;
      // for instance, "(Ljava/net/URL;Ljava/lang/String;)V" is the relative form taking a base URL
      // and a spec string.
      ctor0 = clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;)V");
      ctor1 = clazz.GetConstructor("(Ljava/net/URL;Ljava/lang/String;)V");
      ctor2 = clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/net/URLStreamHandler;)V");
      ctor3 = clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
      ctor4 = clazz.GetConstructor("(Ljava/lang/String;)V");
      ctor5 = clazz.GetConstructor("(Ljava/net/URL;Ljava/lang/String;Ljava/net/URLStreamHandler;)V");
      openStream_mid0 = clazz.GetMethod("openStream", "()Ljava/io/InputStream;");
      getPath_mid1 = clazz.GetMethod("getPath", "()Ljava/lang/String;");
      getAuthority_mid2 = clazz.GetMethod("getAuthority", "()Ljava/lang/String;");
      getQuery_mid3 = clazz.GetMethod("getQuery", "()Ljava/lang/String;");
      getFile_mid4 = clazz.GetMethod("getFile", "()Ljava/lang/String;");
      getHost_mid5 = clazz.GetMethod("getHost", "()Ljava/lang/String;");
      getProtocol_mid6 = clazz.GetMethod("getProtocol", "()Ljava/lang/String;");
      openConnection_mid7 = clazz.GetMethod("openConnection", "()Ljava/net/URLConnection;");
      getContent_mid8 = clazz.GetMethod("getContent", "()Ljava/lang/Object;");
      getContent_mid9 = clazz.GetMethod("getContent", "([Ljava/lang/Class;)Ljava/lang/Object;");
      getDefaultPort_mid10 = clazz.GetMethod("getDefaultPort", "()I");
      getPort_mid11 = clazz.GetMethod("getPort", "()I");
      getRef_mid12 = clazz.GetMethod("getRef", "()Ljava/lang/String;");
      getUserInfo_mid13 = clazz.GetMethod("getUserInfo", "()Ljava/lang/String;");
      sameFile_mid14 = clazz.GetMethod("sameFile", "(Ljava/net/URL;)Z");
      // Fetched with GetStaticMethod because the Java method is static; it is later called with no
      // receiver.
      setURLStreamHandlerFactory_mid15 = clazz.GetStaticMethod("setURLStreamHandlerFactory", "(Ljava/net/URLStreamHandlerFactory;)V");
      toExternalForm_mid16 = clazz.GetMethod("toExternalForm", "()Ljava/lang/String;");
      hashCode_mid17 = clazz.GetMethod("hashCode", "()I");
      equals_mid18 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
      toString_mid19 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    }
    /// <summary>
    /// Java reads these as protocol, host, port and file; a port of -1 means the protocol's default
    /// port.
    /// </summary>
    public URL(java.lang.String arg0, java.lang.String arg1, int arg2, java.lang.String arg3) : base(ctor0, arg0, arg1, arg2, arg3) { }
    /// <summary>
    /// Resolves the spec arg1 against the base URL arg0, so a bare relative name replaces the last
    /// path segment of the base.
    /// </summary>
    public URL(URL arg0, java.lang.String arg1) : base(ctor1, arg0, arg1) { }
    public URL(java.lang.String arg0, java.lang.String arg1, int arg2, java.lang.String arg3, URLStreamHandler arg4) : base(ctor2, arg0, arg1, arg2, arg3, arg4) { }
    /// <summary>
    /// Protocol, host and file, with the protocol's default port.
    /// </summary>
    public URL(java.lang.String arg0, java.lang.String arg1, java.lang.String arg2) : base(ctor3, arg0, arg1, arg2) { }
    /// <summary>
    /// Parses a full URL string; Java raises MalformedURLException when the protocol is missing or
    /// unknown.
    /// </summary>
    public URL(java.lang.String arg0) : base(ctor4, arg0) { }
    public URL(URL arg0, java.lang.String arg1, URLStreamHandler arg2) : base(ctor5, arg0, arg1, arg2) { }
    protected URL(JConstructor ctr, params object[] args) : base(ctr, args) { }
    public URL(JObject other) : base(other) { }
    public static JClass JClass { get { return URL.clazz; } }
    public java.io.InputStream openStream() {
      // Java's openStream opens a new connection on each call, so each call yields a new stream
      // wrapped in InputStreamJNIImpl.
      return new java.io.InputStreamJNIImpl(URL.openStream_mid0.CallObject(this)); 
    }
    public java.lang.String getPath() {
      return new java.lang.String(URL.getPath_mid1.CallObject(this)); 
    }
    public java.lang.String getAuthority() {
      return new java.lang.String(URL.getAuthority_mid2.CallObject(this)); 
    }
    public java.lang.String getQuery() {
      return new java.lang.String(URL.getQuery_mid3.CallObject(this)); 
    }
    public java.lang.String getFile() {
      // getFile is the path plus any query, so for path /a and query x=1 it gives /a?x=1, whereas
      // getPath gives only /a.
      return new java.lang.String(URL.getFile_mid4.CallObject(this)); 
    }
    public java.lang.String getHost() {
      return new java.lang.String(URL.getHost_mid5.CallObject(this)); 
    }
    public java.lang.String getProtocol() {
      return new java.lang.String(URL.getProtocol_mid6.CallObject(this)); 
    }
    public URLConnection openConnection() {
      // Each call asks Java for a new connection object, which is wrapped in URLConnectionJNIImpl;
      // Java does not connect until the connection is used.
      return new URLConnectionJNIImpl(URL.openConnection_mid7.CallObject(this)); 
    }
    public java.lang.Object getContent() {
      return new java.lang.Object(URL.getContent_mid8.CallObject(this)); 
    }
    public java.lang.Object getContent(java.lang.Class[] arg0) {
      // The array is wrapped in a one-element object[] so that it reaches the Java method as a
      // single argument. If the call takes a params object[], a Class[] passed straight in would
      // be taken as the whole argument list, because of C# array covariance.
      return new java.lang.Object(URL.getContent_mid9.CallObject(this, new object[] { arg0 })); 
    }
    public int getDefaultPort() {
      // getDefaultPort is the protocol's port, such as 80 for http, while getPort below is the
      // port written in the URL, or -1 when none was given.
      return URL.getDefaultPort_mid10.CallInt(this); 
    }
    public int getPort() {
      return URL.getPort_mid11.CallInt(this); 
    }
    public java.lang.String getRef() {
      return new java.lang.String(URL.getRef_mid12.CallObject(this)); 
    }
    public java.lang.String getUserInfo() {
      return new java.lang.String(URL.getUserInfo_mid13.CallObject(this)); 
    }
    public bool sameFile(URL arg0) {
      // Compares two URLs while ignoring the fragment, as Java's sameFile does.
      return URL.sameFile_mid14.CallBoolean(this, arg0); 
    }
    public static void setURLStreamHandlerFactory(URLStreamHandlerFactory arg0) {
      // null stands for no receiver because the Java method is static; Java lets the factory be
      // set only once per JVM and throws an Error on a second call.
      URL.setURLStreamHandlerFactory_mid15.CallVoid(null, arg0); 
    }
    public java.lang.String toExternalForm() {
      return new java.lang.String(URL.toExternalForm_mid16.CallObject(this)); 
    }
    public override int hashCode() {
      // hashCode and equals run Java's URL versions, which may resolve host names over the network
      // to compare hosts.
      return URL.hashCode_mid17.CallInt(this); 
    }
    public override bool equals(java.lang.Object arg0) {
      return URL.equals_mid18.CallBoolean(this, arg0); 
    }
    public override java.lang.String toString() {
      return new java.lang.String(URL.toString_mid19.CallObject(this)); 
    }
  }
}
