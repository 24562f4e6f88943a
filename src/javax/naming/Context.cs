/*
 * Declares a naming context in which most operations come in pairs, one taking a parsed Name and
 * one taking a string. The pairs cover lookup, lookupLink, bind, rebind, unbind, rename, list,
 * listBindings, creating and destroying subcontexts, and getting a name parser. Environment
 * entries are added and removed by string key and read back as a Hashtable.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
public interface Context{
NamingEnumeration list(Name arg0);
NamingEnumeration list(java.lang.String arg0);
java.lang.Object lookup(Name arg0);
java.lang.Object lookup(java.lang.String arg0);
void close();
void rename(java.lang.String arg0, java.lang.String arg1);
void rename(Name arg0, Name arg1);
void bind(Name arg0, java.lang.Object arg1);
void bind(java.lang.String arg0, java.lang.Object arg1);
void rebind(Name arg0, java.lang.Object arg1);
void rebind(java.lang.String arg0, java.lang.Object arg1);
void unbind(Name arg0);
void unbind(java.lang.String arg0);
java.lang.Object addToEnvironment(java.lang.String arg0, java.lang.Object arg1);
/// <summary>
/// The string overload returns a string and the Name overload returns a Name, so the composed
/// result keeps the form of its inputs.
/// </summary>
java.lang.String composeName(java.lang.String arg0, java.lang.String arg1);
Name composeName(Name arg0, Name arg1);
Context createSubcontext(Name arg0);
Context createSubcontext(java.lang.String arg0);
void destroySubcontext(Name arg0);
void destroySubcontext(java.lang.String arg0);
java.util.Hashtable getEnvironment();
java.lang.String getNameInNamespace();
NameParser getNameParser(Name arg0);
NameParser getNameParser(java.lang.String arg0);
NamingEnumeration listBindings(java.lang.String arg0);
NamingEnumeration listBindings(Name arg0);
java.lang.Object lookupLink(Name arg0);
java.lang.Object lookupLink(java.lang.String arg0);
java.lang.Object removeFromEnvironment(java.lang.String arg0);
}//class Context
}//namespace javax.naming
