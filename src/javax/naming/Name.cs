/*
 * Declares an indexed, cloneable and serializable name. Single components are read with get(int)
 * and ranges with getPrefix and getSuffix. add and addAll take an optional index and return a
 * Name, and compareTo accepts any java.lang.Object.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
public interface Name : java.lang.Cloneable, java.io.Serializable{
int compareTo(java.lang.Object arg0);
java.lang.Object clone();
bool endsWith(Name arg0);
bool startsWith(Name arg0);
Name add(int arg0, java.lang.String arg1);
Name add(java.lang.String arg0);
Name addAll(Name arg0);
Name addAll(int arg0, Name arg1);
java.lang.String get(int arg0);
int size();
java.lang.Object remove(int arg0);
bool isEmpty();
Name getPrefix(int arg0);
java.util.Enumeration getAll();
Name getSuffix(int arg0);
}//class Name
}//namespace javax.naming
