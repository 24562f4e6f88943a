/*
 * Declares a key/value pair whose value can be replaced through setValue, which returns a
 * java.lang.Object.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
public interface Map_Entry{
int hashCode();
bool equals(java.lang.Object arg0);
java.lang.Object getValue();
java.lang.Object getKey();
java.lang.Object setValue(java.lang.Object arg0);
}//class Map_Entry
}//namespace java.util
