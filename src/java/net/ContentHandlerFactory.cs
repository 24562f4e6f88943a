/*
 * Declares one factory method that maps a string to a ContentHandler.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.net{
public interface ContentHandlerFactory{
ContentHandler createContentHandler(java.lang.String arg0);
}//class ContentHandlerFactory
}//namespace java.net
