using Caffeine.Jni;
using JString = java.lang.String;

namespace JavaBridge.Tests
{
    /// <summary>
    /// Test helpers: Java text to and from .NET, and static calls on JDK classes that have no
    /// wrapper.
    /// </summary>
    static class Java
    {
        public static JString S(string text)
        {
            return new JString(text);
        }

        public static string Text(java.lang.Object value)
        {
            return value == null ? null : new string(value.toString().toCharArray());
        }

        public static JObject Static(string slashClass, string name, string descriptor, params object[] args)
        {
            return JClass.ForName(slashClass).GetStaticMethod(name, descriptor).CallObject(null, args);
        }

        public static JObject New(string slashClass, string descriptor, params object[] args)
        {
            return new JObject(JClass.ForName(slashClass).GetConstructor(descriptor), args);
        }
    }
}
