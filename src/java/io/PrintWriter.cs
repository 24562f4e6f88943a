/*
 * Gives C# code access to a Java java.io.PrintWriter through JNI. A wrapper is made in one of two
 * ways: a constructor builds a new Java writer over either a character Writer or a byte
 * OutputStream, or the JObject constructor adopts an existing one. The static constructor resolves
 * every handle once, so calls do no lookup at call time. Each member boxes its arguments and
 * forwards to the handle whose descriptor matches its C# signature. The write, flush and close
 * members override the abstract and virtual members of the C# Writer base.
 */
namespace java.io {
    using System;
    using global::Caffeine.Jni;
    
    public class PrintWriter : global::java.io.Writer {
        /// <summary>
        /// Hides Writer's field of the same name, so lookups here target java/io/PrintWriter.
        /// </summary>
        new private static readonly JClass clazz;
        
        /// <summary>
        /// ctor0 and ctor1 build the writer on a Writer, and ctor2 and ctor3 build it on an
        /// OutputStream. The C# constructor overloads choose among them by the static type of their
        /// first argument.
        /// </summary>
        private static readonly JConstructor ctor0;
        
        private static readonly JConstructor ctor1;
        
        private static readonly JConstructor ctor2;
        
        private static readonly JConstructor ctor3;
        
        /// <summary>
        /// The println handles are numbered in a different order than in PrintStream. For example,
        /// println_mid4 means println(char[]) here but println(Object) there, so a field name does
        /// not identify the same overload in both classes.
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
        
        /// <summary>
        /// Each print handle has its own descriptor. The C# overloads below must pair a float with
        /// (F)V, a bool with (Z)V, and so on, or a different Java method runs.
        /// </summary>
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
        /// checkError is read back as a boolean, matching its ()Z descriptor.
        /// </summary>
        private static readonly JMethod checkError_mid19;
        
        /// <summary>
        /// There are five write handles, one each for an int, a whole String, a String slice, a
        /// whole char array and a char-array slice. Together they cover every write member of the
        /// C# base.
        /// </summary>
        private static readonly JMethod write_mid20;
        
        private static readonly JMethod write_mid21;
        
        private static readonly JMethod write_mid22;
        
        private static readonly JMethod write_mid23;
        
        private static readonly JMethod write_mid24;
        
        private static readonly JMethod flush_mid25;
        
        private static readonly JMethod close_mid26;
        
        /// <summary>
        /// Runs once before the first use of PrintWriter. It looks up write, flush and close on
        /// java/io/PrintWriter rather than on Writer, so these handles are independent of those in
        /// the base class. A lookup that throws leaves the type unusable for the rest of the
        /// process.
        /// </summary>
        static PrintWriter() {
            clazz = JClass.ForName("java/io/PrintWriter");
            ctor0 = clazz.GetConstructor("(Ljava/io/Writer;Z)V");
            ctor1 = clazz.GetConstructor("(Ljava/io/Writer;)V");
            ctor2 = clazz.GetConstructor("(Ljava/io/OutputStream;Z)V");
            ctor3 = clazz.GetConstructor("(Ljava/io/OutputStream;)V");
            println_mid0 = clazz.GetMethod("println", "()V");
            println_mid1 = clazz.GetMethod("println", "(J)V");
            println_mid2 = clazz.GetMethod("println", "(Ljava/lang/String;)V");
            println_mid3 = clazz.GetMethod("println", "(C)V");
            println_mid4 = clazz.GetMethod("println", "([C)V");
            println_mid5 = clazz.GetMethod("println", "(D)V");
            println_mid6 = clazz.GetMethod("println", "(Z)V");
            println_mid7 = clazz.GetMethod("println", "(F)V");
            println_mid8 = clazz.GetMethod("println", "(Ljava/lang/Object;)V");
            println_mid9 = clazz.GetMethod("println", "(I)V");
            print_mid10 = clazz.GetMethod("print", "(J)V");
            print_mid11 = clazz.GetMethod("print", "(D)V");
            print_mid12 = clazz.GetMethod("print", "(F)V");
            print_mid13 = clazz.GetMethod("print", "(Z)V");
            print_mid14 = clazz.GetMethod("print", "(I)V");
            print_mid15 = clazz.GetMethod("print", "(C)V");
            print_mid16 = clazz.GetMethod("print", "([C)V");
            print_mid17 = clazz.GetMethod("print", "(Ljava/lang/String;)V");
            print_mid18 = clazz.GetMethod("print", "(Ljava/lang/Object;)V");
            checkError_mid19 = clazz.GetMethod("checkError", "()Z");
            write_mid20 = clazz.GetMethod("write", "(I)V");
            write_mid21 = clazz.GetMethod("write", "(Ljava/lang/String;)V");
            write_mid22 = clazz.GetMethod("write", "(Ljava/lang/String;II)V");
            write_mid23 = clazz.GetMethod("write", "([C)V");
            write_mid24 = clazz.GetMethod("write", "([CII)V");
            flush_mid25 = clazz.GetMethod("flush", "()V");
            close_mid26 = clazz.GetMethod("close", "()V");
        }
        
        /// <summary>
        /// Builds a new Java PrintWriter over a character Writer; the bool fills the Z slot of
        /// (Ljava/io/Writer;Z)V.
        /// </summary>
        public PrintWriter(global::java.io.Writer arg0, bool arg1) : 
                base(ctor0, new object[] {
                            arg0,
                            arg1}) {
        }
        
        /// <summary>
        /// Uses the single-argument Writer constructor, so the Java class picks its own default for
        /// the flag.
        /// </summary>
        public PrintWriter(global::java.io.Writer arg0) : 
                base(ctor1, new object[] {
                            arg0}) {
        }
        
        /// <summary>
        /// Does the same over a byte OutputStream, using the OutputStream descriptor.
        /// </summary>
        public PrintWriter(global::java.io.OutputStream arg0, bool arg1) : 
                base(ctor2, new object[] {
                            arg0,
                            arg1}) {
        }
        
        /// <summary>
        /// Takes the OutputStream alone and maps to ctor3.
        /// </summary>
        public PrintWriter(global::java.io.OutputStream arg0) : 
                base(ctor3, new object[] {
                            arg0}) {
        }
        
        /// <summary>
        /// Lets subclasses create the Java object with a constructor handle of their choice.
        /// </summary>
        protected PrintWriter(JConstructor ctr, params object[] args) : 
                base(ctr, args) {
        }
        
        /// <summary>
        /// Adopts an existing Java PrintWriter reference instead of creating a new one.
        /// </summary>
        public PrintWriter(JObject other) : 
                base(other) {
        }
        
        /// <summary>
        /// Hides Writer.JClass, so PrintWriter.JClass returns the java/io/PrintWriter handle.
        /// </summary>
        new public static JClass JClass {
            get {
                return clazz;
            }
        }
        
        /// <summary>
        /// Writes only a line separator on the Java side.
        /// </summary>
        public virtual void println() {
            println_mid0.CallVoid(this);
        }
        
        /// <summary>
        /// Each call allocates a new argument array and boxes the value before forwarding it.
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
        
        /// <summary>
        /// The C# array goes to CallVoid inside the object array; the conversion to a Java char
        /// array happens there.
        /// </summary>
        public virtual void println(char[] arg0) {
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
        
        /// <summary>
        /// Java prints the object's string form, so the text comes from the Java object's toString,
        /// not from any C# override.
        /// </summary>
        public virtual void println(global::java.lang.Object arg0) {
            println_mid8.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void println(int arg0) {
            println_mid9.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Writes the value without a line separator, through a handle separate from println's.
        /// </summary>
        public virtual void print(long arg0) {
            print_mid10.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(double arg0) {
            print_mid11.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(float arg0) {
            print_mid12.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(bool arg0) {
            print_mid13.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(int arg0) {
            print_mid14.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(char arg0) {
            print_mid15.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Pairs with print_mid16, the ([C)V handle, not with write's char-array handle.
        /// </summary>
        public virtual void print(char[] arg0) {
            print_mid16.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(global::java.lang.String arg0) {
            print_mid17.CallVoid(this, new object[] {
                        arg0});
        }
        
        public virtual void print(global::java.lang.Object arg0) {
            print_mid18.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Forwards to Java and returns its boolean result unchanged.
        /// </summary>
        public virtual bool checkError() {
            return checkError_mid19.CallBoolean(this);
        }
        
        /// <summary>
        /// In Java, write(int) emits one character taken from the low 16 bits, while print(int)
        /// emits the decimal text. For example, write(65) produces "A" and print(65) produces "65".
        /// </summary>
        public override void write(int arg0) {
            write_mid20.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Overrides Writer.write(String), so a call through a Writer reference uses PrintWriter's
        /// handle.
        /// </summary>
        public override void write(global::java.lang.String arg0) {
            write_mid21.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// arg1 is the start offset and arg2 the count, both in chars; for example, write(s, 2, 3)
        /// on "abcdef" sends "cde". Neither value is checked in C#.
        /// </summary>
        public override void write(global::java.lang.String arg0, int arg1, int arg2) {
            write_mid22.CallVoid(this, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Sends the whole array, through a handle separate from the slice overload.
        /// </summary>
        public override void write(char[] arg0) {
            write_mid23.CallVoid(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Implements the method that Writer leaves abstract; offset and count pass to Java as
        /// given.
        /// </summary>
        public override void write(char[] arg0, int arg1, int arg2) {
            write_mid24.CallVoid(this, new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Pushes buffered characters through the Java writer.
        /// </summary>
        public override void flush() {
            flush_mid25.CallVoid(this);
        }
        
        /// <summary>
        /// Closes the Java writer; the C# object stays referenced but is not reset.
        /// </summary>
        public override void close() {
            close_mid26.CallVoid(this);
        }
    }
}
