using System;
using Caffeine.Jni;
using A = System.Array;
namespace java.util{
/// <summary>
/// remove acts on the element last returned by next.
/// </summary>
public interface Iterator{
void remove();
java.lang.Object next();
bool hasNext();
}//class Iterator
}//namespace java.util
