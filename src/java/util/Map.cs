/*
 * Declares a key-to-value map: put, get, remove and containsKey work by key, putAll copies another
 * Map, and values, keySet and entrySet return Collection and Set views.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
public interface Map{
int hashCode();
java.lang.Object put(java.lang.Object arg0, java.lang.Object arg1);
bool equals(java.lang.Object arg0);
java.lang.Object get(java.lang.Object arg0);
int size();
Collection values();
java.lang.Object remove(java.lang.Object arg0);
void clear();
bool containsKey(java.lang.Object arg0);
bool containsValue(java.lang.Object arg0);
Set entrySet();
bool isEmpty();
Set keySet();
void putAll(Map arg0);
}//class Map
}//namespace java.util
