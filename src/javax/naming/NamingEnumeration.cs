/*
 * Extends Enumeration with hasMore, next and close, and redeclares the inherited hasMoreElements
 * and nextElement unchanged.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
public interface NamingEnumeration : java.util.Enumeration{
java.lang.Object next();
void close();
bool hasMore();
bool hasMoreElements();
java.lang.Object nextElement();
}//class NamingEnumeration
}//namespace javax.naming
