/*
 * Declares a collection: adding, removing and membership checks for one element or a whole
 * Collection, plus size, emptiness, clearing, array conversion, iteration, equality and hashing.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
public partial interface Collection{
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
}//class Collection
}//namespace java.util
