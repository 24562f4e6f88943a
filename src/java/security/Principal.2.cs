using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.security{
/// <summary>
/// Redeclares the Object members so they form part of the interface contract.
/// </summary>
public interface Principal{
int hashCode();
bool equals(java.lang.Object arg0);
java.lang.String getName();
java.lang.String toString();
}//class Principal
}//namespace java.security
