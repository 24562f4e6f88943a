using System;
using Caffeine.Jni;
using A = System.Array;
namespace javax.naming{
/// <summary>
/// Turns a string into its component Name under this namespace's syntax.
/// </summary>
public interface NameParser{
Name parse(java.lang.String arg0);
}//class NameParser
}//namespace javax.naming
