using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
/// <summary>
/// compare returns negative, zero or positive; equals compares comparators, not elements.
/// </summary>
public interface Comparator{
bool equals(java.lang.Object arg0);
int compare(java.lang.Object arg0, java.lang.Object arg1);
}//class Comparator
}//namespace java.util
