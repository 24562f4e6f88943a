using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
/// <summary>
/// nextElement should be called only after hasMoreElements returned true.
/// </summary>
public interface Enumeration{
bool hasMoreElements();
java.lang.Object nextElement();
}//class Enumeration
}//namespace java.util
