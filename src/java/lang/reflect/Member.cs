/*
 * Declares a member's modifiers as an int, plus its name and its declaring Class.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.lang.reflect{
public interface Member{
int getModifiers();
java.lang.String getName();
Class getDeclaringClass();
}//class Member
}//namespace java.lang.reflect
