using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.lang{
/// <summary>
/// Mirrors Java's Runnable with a single no-argument method.
/// </summary>
public interface Runnable{
void run();
}//class Runnable
}//namespace java.lang
