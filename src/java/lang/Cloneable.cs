using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.lang{
/// <summary>
/// Marker interface with no members; Java uses it to allow Object.clone.
/// </summary>
public interface Cloneable{
}//class Cloneable
}//namespace java.lang
