/*
 * Proxies a JVM java.net.FileNameMap, forwarding the lookup from file name to MIME type and
 * wrapping the returned Java string.
 */
using Caffeine.Jni;
using System;

namespace java.net {
  public sealed class FileNameMapJNIImpl : java.lang.Object, FileNameMap {
    private static readonly JClass clazz;
    private static readonly JMethod getContentTypeFor_mid0;
    static FileNameMapJNIImpl() {
      clazz = JClass.ForName("java/net/FileNameMap");
      getContentTypeFor_mid0 = clazz.GetMethod("getContentTypeFor", "(Ljava/lang/String;)Ljava/lang/String;");
    }
    public FileNameMapJNIImpl(JObject other) : base(other) { }
    public static JClass JClass { get { return FileNameMapJNIImpl.clazz; } }
    /// <summary>
    /// arg0 is a file name such as "index.html", and the mapped result is a MIME type such as
    /// "text/html".
    /// </summary>
    public java.lang.String getContentTypeFor(java.lang.String arg0) {
      return new java.lang.String(FileNameMapJNIImpl.getContentTypeFor_mid0.CallObject(this, arg0)); 
    }
  }
}
