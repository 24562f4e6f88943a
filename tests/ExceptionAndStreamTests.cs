/*
 * Checks how Java throwables and java.io streams behave through the generated wrappers. Throwables
 * built from .NET keep their message, cause and stack frames. An exception thrown inside Java
 * arrives as a JavaException, whose Throwable handle can be wrapped again to call Java methods on
 * it. Streams are built over JDK in-memory buffers and read back with Text, which takes the Java
 * object's toString.
 */
using System;
using System.Linq;
using Caffeine.Jni;
using Xunit;
using static JavaBridge.Tests.Java;
using java.io;
using java.lang;
using JString = java.lang.String;

namespace JavaBridge.Tests
{
    public class ExceptionAndStreamTests
    {
        /// <summary>
        /// Calling substring(5) on a three-character string makes Java throw. Assert.Throws catches
        /// the JavaException, and its Throwable handle is wrapped so tests can inspect the Java
        /// exception itself.
        /// </summary>
        static java.lang.Throwable ThrownByJava()
        {
            JavaException e = Assert.Throws<JavaException>(() => S("abc").substring(5));
            return new java.lang.Throwable(e.Throwable);
        }

        [Fact]
        public void ExceptionsCarryMessageCauseAndJavaStack()
        {
            java.lang.Exception outer = new java.lang.Exception(S("outer"), new java.lang.Throwable(S("inner")));
            Assert.Equal("outer", Text(outer.getMessage()));
            Assert.Equal("java.lang.Throwable: inner", Text(outer.getCause()));
            Assert.Equal("java.lang.Exception: outer", Text(outer));
            // The constructor has already set a cause, so Java refuses a second initCause and
            // throws IllegalStateException.
            JavaException refused = Assert.Throws<JavaException>(() => outer.initCause(new java.lang.Throwable(S("again"))));
            Assert.StartsWith("java.lang.IllegalStateException", refused.Message);

            java.lang.Throwable thrown = ThrownByJava();
            Assert.StartsWith("java.lang.StringIndexOutOfBoundsException", Text(thrown));
            // The first frame is inside String, where the index check failed, so its class is
            // java.lang.String and its file is String.java.
            StackTraceElement[] stack = thrown.getStackTrace();
            Assert.True(stack.Length > 1);
            Assert.Equal("java.lang.String", Text(stack[0].getClassName()));
            Assert.Equal("String.java", Text(stack[0].getFileName()));
            Assert.True(stack[0].getLineNumber() > 0);

            // Cutting the stack to one frame makes the printed trace predictable: the header line
            // and then a single tab-indented "at" line.
            thrown.setStackTrace(stack.Take(1).ToArray());
            Assert.Equal(new[] { Text(stack[0]) }, thrown.getStackTrace().Select(Text));
            // The StringWriter is built by a raw JNI constructor and wrapped as a Writer, so
            // PrintWriter accepts it and Text can read back what was printed.
            WriterJNIImpl writer = new WriterJNIImpl(New("java/io/StringWriter", "()V"));
            thrown.printStackTrace(new PrintWriter(writer));
            Assert.Equal(Text(thrown) + "\n\tat " + Text(stack[0]) + "\n", Text(writer));
        }

        [Fact]
        public void PrintStreamWritesEachKindAndInputStreamReadsAClassFile()
        {
            OutputStreamJNIImpl bytes = new OutputStreamJNIImpl(New("java/io/ByteArrayOutputStream", "()V"));
            // Autoflush is off, so the flush further down is what pushes buffered text into the
            // byte stream before it is read.
            PrintStream print = new PrintStream(bytes, false, S("UTF-8"));
            print.print(true);
            print.print('é');
            print.print(-1);
            // 1L << 40 is 1099511627776, and it follows the -1 in the expected text as
            // "-11099511627776".
            print.print(1L << 40);
            print.print(1.5f);
            print.println(-0.125);
            print.println(new char[] { 'a', 'b' });
            print.println((java.lang.Object)S("text"));
            // write(int) keeps only the low eight bits: 0x141 & 0xFF is 0x41, which is 'A'.
            print.write(0x141);
            print.flush();
            Assert.False(print.checkError());
            Assert.Equal("trueé-110995116277761.5-0.125\nab\ntext\nA", Text(bytes));

            // The bytes of String.class are read from the class itself, and every class file
            // starts with the magic number 0xCAFEBABE.
            InputStream classFile = Class.forName(S("java.lang.String")).getResourceAsStream(S("String.class"));
            byte[] magic = new byte[4];
            Assert.Equal(4, classFile.read(magic));
            Assert.Equal(new byte[] { 0xCA, 0xFE, 0xBA, 0xBE }, magic);
            classFile.close();
        }

        [Fact]
        public void BytesJavaReadsReachTheCallersArrayAtTheGivenOffset()
        {
            InputStreamJNIImpl input = new InputStreamJNIImpl(New("java/io/ByteArrayInputStream", "([B)V", new byte[] { 1, 2, 3, 4, 5 }));
            Assert.Equal(1, input.read());
            // The mark is set after one byte has been read, so it records position 1, and reset
            // returns there.
            input.mark(10);
            byte[] buffer = new byte[6];
            // The bytes 2, 3 and 4 are copied into buffer[2..4] and the other slots stay 0, which
            // shows that Java's writes reach the .NET array at the offset given.
            Assert.Equal(3, input.read(buffer, 2, 3));
            Assert.Equal(new byte[] { 0, 0, 2, 3, 4, 0 }, buffer);
            input.reset();
            // After reset the stream is at position 1. skip(2) moves it to 3, which leaves 2 of
            // the 5 bytes available.
            Assert.Equal(2L, input.skip(2));
            Assert.Equal(2, input.available());
        }

        [Fact]
        public void AWriteOutsideTheArrayIsRefusedByJava()
        {
            OutputStreamJNIImpl bytes = new OutputStreamJNIImpl(New("java/io/ByteArrayOutputStream", "()V"));
            FilterOutputStream filter = new FilterOutputStream(bytes);
            // Offset 0 with length 5 runs past a one-byte array, so Java throws
            // IndexOutOfBoundsException before anything is written.
            JavaException e = Assert.Throws<JavaException>(() => filter.write(new byte[] { 1 }, 0, 5));
            Assert.StartsWith("java.lang.IndexOutOfBoundsException", e.Message);
            // Offset 1 with length 1 writes only the byte 71, which is 'G'.
            filter.write(new byte[] { 70, 71 }, 1, 1);
            Assert.Equal("G", Text(bytes));
        }
    }
}
