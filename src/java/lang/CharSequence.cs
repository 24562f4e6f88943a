/*
 * Declares a character sequence: its length, the char at an index, a sub-sequence between two
 * indexes, and a string form.
 */
using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.lang{
public interface CharSequence{
java.lang.String toString();
char charAt(int arg0);
int length();
CharSequence subSequence(int arg0, int arg1);
}//class CharSequence
}//namespace java.lang
