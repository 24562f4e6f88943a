/*
 * Exposes a Java FilterOutputStream to C# by forwarding every call across the JNI bridge. The
 * static constructor looks up the Java class, its one-stream constructor and five methods once per
 * process. Each instance method then invokes the matching Java method on the wrapped object, so
 * the stream's behaviour stays on the Java side.
 */
using java.net;
using Caffeine.Jni;

namespace java.io
{
    public class FilterOutputStream : OutputStream
    {
        private static readonly JClass clazz;
        private static readonly JConstructor ctor0;

        static FilterOutputStream()
        {
            clazz = JClass.ForName("java/io/FilterOutputStream");
            // The descriptor takes one java.io.OutputStream and returns void. The public
            // constructor below uses it to create a new Java object that wraps arg0.
            ctor0 = clazz.GetConstructor("(Ljava/io/OutputStream;)V");
            write_mid0 = clazz.GetMethod("write", "(I)V");
            write_mid1 = clazz.GetMethod("write", "([B)V");
            write_mid2 = clazz.GetMethod("write", "([BII)V");
            flush_mid3 = clazz.GetMethod("flush", "()V");
            close_mid4 = clazz.GetMethod("close", "()V");
        }

        public FilterOutputStream(OutputStream arg0) : base(ctor0, arg0)
        {

        }


        protected FilterOutputStream(JConstructor ctr, params object[] args)
            : base(ctr, args)
        {

        }


        public FilterOutputStream(JObject other) 
            : base(other)
        {

        }

        public static JClass JClass { get { return clazz; } }

        /// <summary>
        /// This field is set in the static constructor above, the only place a static readonly
        /// field may be assigned.
        /// </summary>
        private static readonly JMethod write_mid0;
        public override void write(int arg0)
        {

            write_mid0.CallVoid(this, arg0);
        }

        private static readonly JMethod write_mid1;
        public override void write(byte[] arg0)
        {

            write_mid1.CallVoid(this, arg0);
        }

        private static readonly JMethod write_mid2;
        /// <summary>
        /// Offset and length are passed as they are, and no range checking happens on the C# side.
        /// </summary>
        public override void write(byte[] arg0, int arg1, int arg2)
        {

            write_mid2.CallVoid(this, arg0, arg1, arg2);
        }

        private static readonly JMethod flush_mid3;
        public override void flush()
        {

            flush_mid3.CallVoid(this);
        }

        private static readonly JMethod close_mid4;
        public override void close()
        {

            close_mid4.CallVoid(this);
        }

    }
}
