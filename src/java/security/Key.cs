/*
 * Declares a serializable key that reports its algorithm name, its format name and its encoded
 * bytes.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.security{
public interface Key : java.io.Serializable{
java.lang.String getAlgorithm();
byte[] getEncoded();
java.lang.String getFormat();
}//class Key
}//namespace java.security
