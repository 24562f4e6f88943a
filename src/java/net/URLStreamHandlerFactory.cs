/*
 * Declares one factory method that returns a URLStreamHandler for a given string.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.net{
public interface URLStreamHandlerFactory{
URLStreamHandler createURLStreamHandler(java.lang.String arg0);
}//class URLStreamHandlerFactory
}//namespace java.net
