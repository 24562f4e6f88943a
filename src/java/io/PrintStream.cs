/*
 * Exposes a Java java.io.PrintStream object to C# through JNI. The static constructor runs once,
 * resolves the Java class and caches one constructor or method handle per Java signature, each
 * chosen by its type descriptor. Every C# member then forwards to the handle whose descriptor
 * matches its own parameter types, passing this as the receiver and the arguments in a new object
 * array. The class adds no instance fields, and all instances share the static handles.
 */
namespace java.io {
    using System;
    using global::Caffeine.Jni;
    
    public class PrintStream : global::java.io.FilterOutputStream {
        /// <summary>
        /// Hides the base class's field of the same name, so this type's static members refer to
        /// java/io/PrintStream rather than to the base's Java class.
        /// </summary>
        new private static readonly JClass clazz;
        
        /// <summary>
        /// The number in each handle's name only tells the handles apart; the descriptor passed to
        /// GetConstructor decides which Java overload a handle stands for.
        /// </summary>
        private static readonly JConstructor ctor0;
        
        private static readonly JConstructor ctor1;
        
        private static readonly JConstructor ctor2;
        
        /// <summary>
        /// One cached handle per Java println overload. Each C# overload must use the handle whose
        /// descriptor matches its parameter type; for example, println(char) uses the handle looked
        /// up with (C)V. Swapping two handles still compiles but calls a different Java overload.
        /// </summary>
        private static readonly JMethod println_mid0;
        
        private static readonly JMethod println_mid1;
        
        private static readonly JMethod println_mid2;
        
        private static readonly JMethod println_mid3;
        
        private static readonly JMethod println_mid4;
        
        private static readonly JMethod println_mid5;
        
        private static readonly JMethod println_mid6;
        
        private static readonly JMethod println_mid7;
        
        private static readonly JMethod println_mid8;
        
        private static readonly JMethod println_mid9;
        
        private static readonly JMethod print_mid10;
        
        private static readonly JMethod print_mid11;
        
        private static readonly JMethod print_mid12;
        
        private static readonly JMethod print_mid13;
        
        private static readonly JMethod print_mid14;
        
        private static readonly JMethod print_mid15;
        
        private static readonly JMethod print_mid16;
        
        private static readonly JMethod print_mid17;
        
        private static readonly JMethod print_mid18;
        
        /// <summary>
        /// Its descriptor is ()Z, so checkError reads the result with CallBoolean instead of
        /// CallVoid.
        /// </summary>
        private static readonly JMethod checkError_mid19;
        
        /// <summary>
        /// The write handles take raw bytes through (I)V and ([BII)V, whereas print(int) formats
        /// the number as text.
        /// </summary>
        private static readonly JMethod write_mid20;
        
        private static readonly JMethod write_mid21;
        
        private static readonly JMethod flush_mid22;
        
        private static readonly JMethod close_mid23;
        
        /// <summary>
        /// Fills every handle above before the type is first used. If any lookup throws here, C#
        /// marks the type as failed, and every later use throws TypeInitializationException. A
        /// wrong descriptor therefore shows up on first use of the class rather than at the call
        /// that needs it.
        /// </summary>
        static PrintStream() {
            clazz = JClass.ForName("java/io/PrintStream");
            ctor0 = clazz.GetConstructor("(Ljava/io/OutputStream;ZLjava/lang/String;)V");
            ctor1 = clazz.GetConstructor("(Ljava/io/OutputStream;Z)V");
            ctor2 = clazz.GetConstructor("(Ljava/io/OutputStream;)V");
            println_mid0 = clazz.GetMethod("println", "()V");
            println_mid1 = clazz.GetMethod("println", "(J)V");
            println_mid2 = clazz.GetMethod("println", "(Ljava/lang/String;)V");
            println_mid3 = clazz.GetMethod("println", "(C)V");
            println_mid4 = clazz.GetMethod("println", "(Ljava/lang/Object;)V");
            println_mid5 = clazz.GetMethod("println", "(D)V");
            println_mid6 = clazz.GetMethod("println", "(Z)V");
            println_mid7 = clazz.GetMethod("println", "(F)V");
            println_mid8 = clazz.GetMethod("println", "([C)V");
            println_mid9 = clazz.GetMethod("println", "(I)V");
            print_mid10 = clazz.GetMethod("print", "(J)V");
            print_mid11 = clazz.GetMethod("print", "(D)V");
            print_mid12 = clazz.GetMethod("print", "([C)V");
            print_mid13 = clazz.GetMethod("print", "(I)V");
            print_mid14 = clazz.GetMethod("print", "(Z)V");
            print_mid15 = clazz.GetMethod("print", "(C)V");
            print_mid16 = clazz.GetMethod("print", "(Ljava/lang/String;)V");
            print_mid17 = clazz.GetMethod("print", "(F)V");
            print_mid18 = clazz.GetMethod("print", "(Ljava/lang/Object;)V");
            checkError_mid19 = clazz.GetMethod("checkError", "()Z");
            write_mid20 = clazz.GetMethod("write", "(I)V");
            write_mid21 = clazz.GetMethod("write", "([BII)V");
            flush_mid22 = clazz.GetMethod("flush", "()V");
            close_mid23 = clazz.GetMethod("close", "()V");
        }
        
        /// <summary>
        /// Creates a new Java PrintStream. The arguments are bound by position, so the array must
        /// stay in the descriptor's order of OutputStream, boolean, String.
        /// </summary>
        public PrintStream(global::java.io.OutputStream arg0, bool arg1, global::java.lang.String arg2) : 
                base(ctor0, new object[] {
                            arg0,
                            arg1,
                            arg2}) {
        }
        
        /// <summary>
        /// Uses the two-argument Java constructor, and the bool fills its Z slot.
        /// </summary>
        public PrintStream(global::java.io.OutputStream arg0, bool arg1) : 
                base(ctor1, new object[] {
                            arg0,
                            arg1}) {
        }
        
        public PrintStream(global::java.io.OutputStream arg0) : 
                base(ctor2, new object[] {
                            arg0}) {
        }
        
        /// <summary>
        /// For subclasses that create their Java object with their own constructor handle and
        /// arguments.
        /// </summary>
        protected PrintStream(JConstructor ctr, params object[] args) : 
                base(ctr, args) {
        }
        
        /// <summary>
        /// Wraps an already existing Java object; no new Java PrintStream is created.
        /// </summary>
        public PrintStream(JObject other) : 
                base(other) {
        }
        
        /// <summary>
        /// Hides the inherited static property, so PrintStream.JClass returns this class's handle
        /// and not the base type's.
        /// </summary>
        new public static JClass JClass {
            get {
                return clazz;
            }
        }
        
        /// <summary>
        /// Calls the no-argument Java println on this object.
        /// </summary>
        public virtual void println() {
            println_mid0.CallVoid(this);
        }
        
        /// <summary>
        /// Each single-argument forwarder boxes its value into a new one-element array, so every
        /// call allocates.
        /// </summary>
        public virtual void println(long arg0) {
            println_mid1.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(global::java.lang.String arg0) {
            println_mid2.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(char arg0) {
            println_mid3.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(global::java.lang.Object arg0) {
            println_mid4.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(double arg0) {
            println_mid5.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(bool arg0) {
            println_mid6.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(float arg0) {
            println_mid7.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(char[] arg0) {
            println_mid8.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(int arg0) {
            println_mid9.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Works like println per type but uses its own set of handles, print_mid10 to print_mid18.
        /// </summary>
        public virtual void print(long arg0) {
            print_mid10.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(double arg0) {
            print_mid11.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// The char array is placed in the argument array as it is; converting it for Java is left
        /// to CallVoid.
        /// </summary>
        public virtual void print(char[] arg0) {
            print_mid12.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(int arg0) {
            print_mid13.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(bool arg0) {
            print_mid14.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(char arg0) {
            print_mid15.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(global::java.lang.String arg0) {
            print_mid16.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(float arg0) {
            print_mid17.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(global::java.lang.Object arg0) {
            print_mid18.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Returns the Java boolean result directly; this is the class's only member that returns a
        /// value.
        /// </summary>
        public virtual bool checkError() {
            return checkError_mid19.CallBoolean(this);
        }
        
        /// <summary>
        /// Overrides the FilterOutputStream member, so a call made through a base-type reference
        /// also reaches Java's PrintStream.write(int).
        /// </summary>
        public override void write(int arg0) {
            write_mid20.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// arg1 and arg2 are the offset and length into arg0, and they reach Java unchanged,
        /// without any range check in C#.
        /// </summary>
        public override void write(byte[] arg0, int arg1, int arg2) {
            write_mid21.CallVoid(this, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Flushes the Java stream and the stream beneath it.
        /// </summary>
        public override void flush() {
            flush_mid22.CallVoid(this);
        }
        
        /// <summary>
        /// Closes the Java stream; nothing here invalidates this C# wrapper, so later calls still
        /// go to the closed Java object.
        /// </summary>
        public override void close() {
            close_mid23.CallVoid(this);
        }
    }
}
