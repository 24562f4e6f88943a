/*
 * Lets an existing Java Writer of any concrete class be used as the C# abstract Writer. Its three
 * abstract members are filled with handles looked up on java/io/Writer, which are called on the
 * wrapped object.
 */
namespace java.io {
    using global::Caffeine.Jni;
    
    public sealed class WriterJNIImpl : global::java.io.Writer {
        new private static readonly JClass clazz;
        
        private static readonly JMethod write_mid2;
        
        private static readonly JMethod flush_mid5;
        
        private static readonly JMethod close_mid6;
        
        /// <summary>
        /// Resolves against java/io/Writer, the same class the base uses. The type declares no
        /// JClass property, so WriterJNIImpl.JClass resolves to Writer's.
        /// </summary>
        static WriterJNIImpl() {
            clazz = JClass.ForName("java/io/Writer");
            write_mid2 = clazz.GetMethod("write", "([CII)V");
            flush_mid5 = clazz.GetMethod("flush", "()V");
            close_mid6 = clazz.GetMethod("close", "()V");
        }
        
        public WriterJNIImpl(JObject other) : 
                base(other) {
        }
        
        public override void write(char[] arg0, int arg1, int arg2) {
            write_mid2.CallVoid(this, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public override void flush() {
            flush_mid5.CallVoid(this);
        }
        
        public override void close() {
            close_mid6.CallVoid(this);
        }
    }
}
