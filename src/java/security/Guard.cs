using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.security{
/// <summary>
/// checkGuard signals denial through a Java exception, not a return value.
/// </summary>
public interface Guard{
void checkGuard(java.lang.Object arg0);
}//class Guard
}//namespace java.security
