using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.io{
/// <summary>
/// Marker interface with no members; Java uses it to allow serialization.
/// </summary>
public interface Serializable{
}//class Serializable
}//namespace java.io
