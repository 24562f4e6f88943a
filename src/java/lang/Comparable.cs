using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.lang{
/// <summary>
/// compareTo returns negative, zero or positive, following Java's ordering contract.
/// </summary>
public interface Comparable{
int compareTo(java.lang.Object arg0);
}//class Comparable
}//namespace java.lang
