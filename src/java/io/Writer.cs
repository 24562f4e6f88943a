/*
 * Models Java's abstract java.io.Writer for C#. The concrete write overloads forward to handles
 * resolved once on java/io/Writer. The slice write, flush and close stay abstract, so each
 * subclass, such as PrintWriter or WriterJNIImpl, binds them to its own Java handles. Subclasses
 * either pass a constructor handle to create a Java object or wrap an existing one.
 */
namespace java.io {
    using System;
    using global::Caffeine.Jni;
    
    public abstract class Writer : global::java.lang.Object {
        new private static readonly JClass clazz;
        
        private static readonly JMethod write_mid0;
        
        private static readonly JMethod write_mid1;
        
        private static readonly JMethod write_mid2;
        
        private static readonly JMethod write_mid3;
        
        private static readonly JMethod write_mid4;
        
        private static readonly JMethod flush_mid5;
        
        private static readonly JMethod close_mid6;
        
        /// <summary>
        /// Runs once before Writer or any subclass is first used, resolving every handle on
        /// java/io/Writer.
        /// </summary>
        static Writer() {
            clazz = JClass.ForName("java/io/Writer");
            write_mid0 = clazz.GetMethod("write", "([C)V");
            write_mid1 = clazz.GetMethod("write", "(I)V");
            write_mid2 = clazz.GetMethod("write", "([CII)V");
            write_mid3 = clazz.GetMethod("write", "(Ljava/lang/String;II)V");
            write_mid4 = clazz.GetMethod("write", "(Ljava/lang/String;)V");
            flush_mid5 = clazz.GetMethod("flush", "()V");
            close_mid6 = clazz.GetMethod("close", "()V");
        }
        
        protected Writer(JConstructor ctr, params object[] args) : 
                base(ctr, args) {
        }
        
        /// <summary>
        /// Public, but because the class is abstract it can run only as part of a subclass
        /// constructor.
        /// </summary>
        public Writer(JObject other) : 
                base(other) {
        }
        
        new public static JClass JClass {
            get {
                return clazz;
            }
        }
        
        /// <summary>
        /// Calls Java write(char[]) directly rather than going through the abstract C# slice
        /// overload.
        /// </summary>
        public virtual void write(char[] arg0) {
            write_mid0.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void write(int arg0) {
            write_mid1.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// arg1 is the offset and arg2 the count in chars, passed unchecked.
        /// </summary>
        public virtual void write(global::java.lang.String arg0, int arg1, int arg2) {
            write_mid3.CallVoid(this, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public virtual void write(global::java.lang.String arg0) {
            write_mid4.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Subclasses must map this to a Java handle; the whole-array overload above does not call
        /// it.
        /// </summary>
        public abstract void write(char[] arg0, int arg1, int arg2);
        
        public abstract void flush();
        
        public abstract void close();
    }
}
