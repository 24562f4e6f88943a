using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.net{
/// <summary>
/// Maps a file name to its content type string.
/// </summary>
public interface FileNameMap{
java.lang.String getContentTypeFor(java.lang.String arg0);
}//class FileNameMap
}//namespace java.net
