using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.security{
/// <summary>
/// Repeats the Key members so the interface stands alone when read.
/// </summary>
public interface PublicKey : Key, java.io.Serializable{
java.lang.String getAlgorithm();
byte[] getEncoded();
java.lang.String getFormat();
}//class PublicKey
}//namespace java.security
