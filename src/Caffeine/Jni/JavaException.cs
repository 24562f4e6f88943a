using System;

namespace Caffeine.Jni
{
    /// <summary>
    /// A Java exception thrown by a call, cleared in the JVM. The Message is the throwable's Java
    /// toString(); Throwable keeps the Java object, so a caller can wrap it as java.lang.Throwable.
    /// </summary>
    public class JavaException : Exception
    {
        public JavaException(string message, JObject throwable) : base(message)
        {
            Throwable = throwable;
        }

        public JObject Throwable { get; private set; }
    }
}
