/*
 * Extends Collection and repeats its members with identical signatures, so an implementing class
 * meets both interfaces with one public method per signature.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
public interface Set : Collection{
int hashCode();
bool equals(java.lang.Object arg0);
bool add(java.lang.Object arg0);
bool addAll(Collection arg0);
bool contains(java.lang.Object arg0);
int size();
java.lang.Object[] toArray();
java.lang.Object[] toArray(java.lang.Object[] arg0);
bool remove(java.lang.Object arg0);
void clear();
bool isEmpty();
Iterator iterator();
bool containsAll(Collection arg0);
bool removeAll(Collection arg0);
bool retainAll(Collection arg0);
}//class Set
}//namespace java.util
