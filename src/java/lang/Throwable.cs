/*
 * Wraps java.lang.Throwable and java.lang.Exception so that Java exceptions can be created,
 * inspected and printed from C#. Each class looks up its own Java class and constructor IDs in its
 * static constructor. Public constructors pick an ID by signature and pass it, with the arguments,
 * down to a base constructor that creates the Java object, while the JObject constructor adopts an
 * existing one. Exception reuses Throwable's methods and adds only constructors and its own
 * JClass. Methods that return a Throwable wrap the reference in a new plain Throwable.
 */
using Caffeine.Jni;

namespace java.lang
{
    public class Throwable : Object, java.io.Serializable
    {
        private static readonly JClass clazz;
        /// <summary>
        /// ctor0 to ctor3 follow Throwable's four Java constructors: no arguments, a cause, a
        /// message, and a message with a cause.
        /// </summary>
        private static readonly JConstructor ctor0;
        private static readonly JConstructor ctor1;
        private static readonly JConstructor ctor2;
        private static readonly JConstructor ctor3;

        static Throwable()
        {
            clazz = JClass.ForName("java/lang/Throwable");
            ctor0 = clazz.GetConstructor("()V");
            ctor1 = clazz.GetConstructor("(Ljava/lang/Throwable;)V");
            ctor2 = clazz.GetConstructor("(Ljava/lang/String;)V");
            ctor3 = clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/Throwable;)V");
            printStackTrace_mid0 = clazz.GetMethod("printStackTrace", "(Ljava/io/PrintStream;)V");
            printStackTrace_mid1 = clazz.GetMethod("printStackTrace", "()V");
            printStackTrace_mid2 = clazz.GetMethod("printStackTrace", "(Ljava/io/PrintWriter;)V");
            fillInStackTrace_mid3 = clazz.GetMethod("fillInStackTrace", "()Ljava/lang/Throwable;");
            initCause_mid4 = clazz.GetMethod("initCause", "(Ljava/lang/Throwable;)Ljava/lang/Throwable;");
            getCause_mid5 = clazz.GetMethod("getCause", "()Ljava/lang/Throwable;");
            getLocalizedMessage_mid6 = clazz.GetMethod("getLocalizedMessage", "()Ljava/lang/String;");
            getMessage_mid7 = clazz.GetMethod("getMessage", "()Ljava/lang/String;");
            getStackTrace_mid8 = clazz.GetMethod("getStackTrace", "()[Ljava/lang/StackTraceElement;");
            setStackTrace_mid9 = clazz.GetMethod("setStackTrace", "([Ljava/lang/StackTraceElement;)V");
            toString_mid10 = clazz.GetMethod("toString", "()Ljava/lang/String;");
        }

        /// <summary>
        /// Passing ctor0 down the protected path makes the bridge instantiate java.lang.Throwable
        /// with no arguments.
        /// </summary>
        public Throwable() : base(ctor0)
        {

        }

        public Throwable(java.lang.Throwable arg0) : base(ctor1, arg0)
        {

        }

        public Throwable(java.lang.String arg0) : base(ctor2, arg0)
        {

        }

        public Throwable(java.lang.String arg0, java.lang.Throwable arg1) : base(ctor3, arg0, arg1)
        {

        }


        /// <summary>
        /// Subclasses supply their own constructor ID here, so the Java object created has the
        /// subclass's Java type rather than Throwable.
        /// </summary>
        protected Throwable(JConstructor ctr, params object[] args)
            : base(ctr, args)
        {

        }


        public Throwable(JObject other) 
            : base(other)
        {

        }

        public static JClass JClass { get { return clazz; } }

        private static readonly JMethod printStackTrace_mid0;
        /// <summary>
        /// The three printStackTrace overloads differ only by descriptor. This one writes to a Java
        /// PrintStream, and the no-argument one writes to Java's standard error.
        /// </summary>
        public virtual void printStackTrace(java.io.PrintStream arg0)
        {

            printStackTrace_mid0.CallVoid(this, arg0);
        }

        private static readonly JMethod printStackTrace_mid1;
        public virtual void printStackTrace()
        {

            printStackTrace_mid1.CallVoid(this);
        }

        private static readonly JMethod printStackTrace_mid2;
        public virtual void printStackTrace(java.io.PrintWriter arg0)
        {

            printStackTrace_mid2.CallVoid(this, arg0);
        }

        private static readonly JMethod fillInStackTrace_mid3;
        public virtual java.lang.Throwable fillInStackTrace()
        {

            // Java returns this same throwable, but the result arrives in a new C# wrapper, so
            // reference equality with the caller's object is not preserved.
            return new java.lang.Throwable(fillInStackTrace_mid3.CallObject(this));
        }

        private static readonly JMethod initCause_mid4;
        public virtual java.lang.Throwable initCause(java.lang.Throwable arg0)
        {

            // Java's initCause returns this. The caller gets a new wrapper typed as Throwable,
            // even when the wrapped object is an Exception.
            return new java.lang.Throwable(initCause_mid4.CallObject(this, arg0));
        }

        private static readonly JMethod getCause_mid5;
        public virtual java.lang.Throwable getCause()
        {

            // The cause is wrapped as a plain Throwable, so its Java subclass is not reflected in
            // the C# type.
            return new java.lang.Throwable(getCause_mid5.CallObject(this));
        }

        private static readonly JMethod getLocalizedMessage_mid6;
        public virtual java.lang.String getLocalizedMessage()
        {

            return new String(getLocalizedMessage_mid6.CallObject(this));
        }

        private static readonly JMethod getMessage_mid7;
        public virtual java.lang.String getMessage()
        {

            return new String(getMessage_mid7.CallObject(this));
        }

        private static readonly JMethod getStackTrace_mid8;
        public virtual java.lang.StackTraceElement[] getStackTrace()
        {

            // This follows the same array pattern as Package.getPackages: the Java array is
            // wrapped and its Elements are cast to StackTraceElement[].
            return (java.lang.StackTraceElement[])new JObjectArray(getStackTrace_mid8.CallObject(this)).Elements;
        }

        private static readonly JMethod setStackTrace_mid9;
        public virtual void setStackTrace(java.lang.StackTraceElement[] arg0)
        {

            // The C# array is wrapped in an explicit object[] so the bridge passes it as the one
            // Java array parameter.
            setStackTrace_mid9.CallVoid(this, new object[] { arg0 });
        }

        private static readonly JMethod toString_mid10;
        public override java.lang.String toString()
        {

            return new String(toString_mid10.CallObject(this));
        }

    }

    public class Exception : Throwable
    {
        private static readonly JClass clazz;
        private static readonly JConstructor ctor0;
        private static readonly JConstructor ctor1;
        private static readonly JConstructor ctor2;
        private static readonly JConstructor ctor3;

        static Exception()
        {
            clazz = JClass.ForName("java/lang/Exception");
            // Exception numbers its IDs differently from Throwable. Here ctor0 takes a message and
            // ctor3 takes nothing, so the same index does not mean the same signature across the
            // two classes.
            ctor0 = clazz.GetConstructor("(Ljava/lang/String;)V");
            ctor1 = clazz.GetConstructor("(Ljava/lang/Throwable;)V");
            ctor2 = clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/Throwable;)V");
            ctor3 = clazz.GetConstructor("()V");
        }

        /// <summary>
        /// Handing ctor0 to Throwable's protected constructor makes the bridge create a
        /// java.lang.Exception rather than a Throwable.
        /// </summary>
        public Exception(java.lang.String arg0) : base(ctor0, arg0)
        {

        }

        public Exception(java.lang.Throwable arg0) : base(ctor1, arg0)
        {

        }

        public Exception(java.lang.String arg0, java.lang.Throwable arg1) : base(ctor2, arg0, arg1)
        {

        }

        public Exception() : base(ctor3)
        {

        }


        protected Exception(JConstructor ctr, params object[] args)
            : base(ctr, args)
        {

        }


        public Exception(JObject other) 
            : base(other)
        {

        }

        /// <summary>
        /// The new modifier hides Throwable.JClass. Exception.JClass reports java/lang/Exception,
        /// while Throwable.JClass still gives java/lang/Throwable.
        /// </summary>
        public static new JClass JClass { get { return clazz; } }

    }
}
