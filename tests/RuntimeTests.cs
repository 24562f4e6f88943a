/*
 * Checks the bridge's core behaviour. Java strings are built from .NET text and changed by Java,
 * and every primitive kind crosses as arguments and results. Java writes into .NET primitive
 * arrays, wrappers of Java null raise NullReferenceException, and exceptions arrive as
 * JavaException. Argument counts are checked against the method descriptor, and object arrays come
 * back typed by their component wrapper. A final test makes calls from eight threads at once.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caffeine.Jni;
using Xunit;
using static JavaBridge.Tests.Java;
using JString = java.lang.String;

namespace JavaBridge.Tests
{
    public class RuntimeTests
    {
        [Fact]
        public void JavaStringMadeFromDotNetTextIsTransformedByJava()
        {
            // The result is "alpha,beta,gamma". substring(6, 10) takes characters 6 to 9, which
            // spell "beta".
            JString s = S("alpha,beta").concat(S(",gamma"));
            Assert.Equal("beta", Text(s.substring(6, 10)));
            JString[] parts = s.split(S(","));
            Assert.Equal(new[] { "alpha", "beta", "gamma" }, parts.Select(Text));
            Assert.Equal("alpha,beta,gamma", new string(s.toCharArray()));
            char[] buffer = "**********".ToCharArray();
            // getChars copies characters 6 to 9 into the .NET buffer starting at index 3, so
            // asterisks remain on both sides.
            s.getChars(6, 10, buffer, 3);
            Assert.Equal("***beta***", new string(buffer));
        }

        [Fact]
        public void ArgumentsAndResultsOfEachPrimitiveKindCrossUnchanged()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            // 9007199254740993 is 2^53 + 1, which no double can hold exactly. Getting it back
            // intact shows the long crossed as a long.
            buffer.append(true).append('x').append(-7).append(9007199254740993L).append(1.5f).append(-2.25);
            // 'é' goes in at 0 and then 3000000000L, which exceeds the int range, goes in at 1.
            // false is inserted at 0 last, so it leads the text.
            buffer.insert(0, 'é').insert(1, 3000000000L).insert(0, false);
            Assert.Equal("falseé3000000000truex-790071992547409931.5-2.25", Text(buffer));

            java.lang.Class integer = java.lang.Class.forName(S("java.lang.Integer"));
            Assert.Equal(int.MinValue, integer.getField(S("MIN_VALUE")).getInt(null));
            Assert.Equal(long.MaxValue, java.lang.Class.forName(S("java.lang.Long")).getField(S("MAX_VALUE")).getLong(null));
            // Byte.MIN_VALUE is -128. getByte hands it back as the unsigned byte 0x80 (128), which
            // has the same bit pattern.
            Assert.Equal(0x80, java.lang.Class.forName(S("java.lang.Byte")).getField(S("MIN_VALUE")).getByte(null));
            Assert.Equal(short.MinValue, java.lang.Class.forName(S("java.lang.Short")).getField(S("MIN_VALUE")).getShort(null));
            Assert.Equal(0xffff, (int)java.lang.Class.forName(S("java.lang.Character")).getField(S("MAX_VALUE")).getChar(null));
            // Float.MIN_VALUE is the smallest positive subnormal float, which is the same value as
            // .NET's float.Epsilon.
            Assert.Equal(float.Epsilon, java.lang.Class.forName(S("java.lang.Float")).getField(S("MIN_VALUE")).getFloat(null));
            Assert.Equal(double.MaxValue, java.lang.Class.forName(S("java.lang.Double")).getField(S("MAX_VALUE")).getDouble(null));
        }

        [Fact]
        public void JavaWritesToAPrimitiveArrayReachTheDotNetArray()
        {
            byte[] bytes = { 9, 9, 9, 9, 9 };
            // getBytes(1, 4, bytes, 1) copies 'b', 'c' and 'd' into bytes[1..3] and leaves both
            // ends at 9.
            S("abcdef").getBytes(1, 4, bytes, 1);
            Assert.Equal(new byte[] { 9, (byte)'b', (byte)'c', (byte)'d', 9 }, bytes);
        }

        [Fact]
        public void InstanceCallOnAWrapperOfJavaNullThrowsNullReference()
        {
            // The wrapper holds a Java null. An instance call on it raises a .NET
            // NullReferenceException, and so does a raw CallInt with a null target.
            JString nothing = new JString((JObject)null);
            Assert.Throws<NullReferenceException>(() => nothing.length());
            Assert.Throws<NullReferenceException>(() => JString.JClass.GetMethod("length", "()I").CallInt(null));
        }

        [Fact]
        public void JavaExceptionSurfacesWithItsClassAndWrapsAsThrowable()
        {
            java.util.Hashtable table = new java.util.Hashtable();
            // Hashtable rejects a null key with NullPointerException. The message begins with the
            // Java class name.
            JavaException e = Assert.Throws<JavaException>(() => table.put(null, S("v")));
            Assert.StartsWith("java.lang.NullPointerException", e.Message);
            java.lang.Throwable throwable = new java.lang.Throwable(e.Throwable);
            Assert.Equal("java.lang.NullPointerException", Text(throwable.getClass().getName()));
            // The JavaException message is the same as the Java throwable's toString.
            Assert.Equal(e.Message, Text(throwable));
            Assert.Throws<JavaException>(() => JClass.ForName("no/such/Type"));
            // Unknown classes and methods are also reported as JavaException.
            Assert.Throws<JavaException>(() => JString.JClass.GetMethod("noSuchMethod", "()V"));
        }

        [Fact]
        public void WrongArgumentCountThrowsArgumentException()
        {
            JMethod length = JString.JClass.GetMethod("length", "()I");
            // The descriptor "()I" takes no arguments, so passing one is refused. charAt's "(I)C"
            // needs exactly one, so passing none is refused as well.
            Assert.Throws<ArgumentException>(() => length.CallInt(S("abc"), 1));
            JMethod charAt = JString.JClass.GetMethod("charAt", "(I)C");
            Assert.Throws<ArgumentException>(() => charAt.CallChar(S("abc")));
        }

        [Fact]
        public void ObjectArrayElementsAreTypedByTheComponentWrapper()
        {
            // An interface component: the wrapper array's class reaches Java and comes back.
            java.lang.CharSequenceJNIImpl[] sequences = { new java.lang.CharSequenceJNIImpl(S("a")), null };
            // copyOf with length 3 keeps the array's runtime class and pads with nulls. Elements
            // is therefore a CharSequenceJNIImpl[] holding "a", null and null.
            JObject copy = Static("java/util/Arrays", "copyOf", "([Ljava/lang/Object;I)[Ljava/lang/Object;", sequences, 3);
            Array elements = new JObjectArray(copy).Elements;
            Assert.IsType<java.lang.CharSequenceJNIImpl[]>(elements);
            Assert.Equal(new[] { "a", null, null }, elements.Cast<java.lang.Object>().Select(Text));

            // An abstract component, and a subclass that has no wrapper of its own.
            JClass arrays = JClass.ForName("java/lang/reflect/Array");
            JMethod newInstance = arrays.GetStaticMethod("newInstance", "(Ljava/lang/Class;I)Ljava/lang/Object;");
            // Builds a one-slot ClassLoader[] through java.lang.reflect.Array and stores the
            // system loader in it. Its elements come back as ClassLoaderJNIImpl[].
            JObject loaders = newInstance.CallObject(null, JClass.ForName("java/lang/ClassLoader"), 1);
            arrays.GetStaticMethod("set", "(Ljava/lang/Object;ILjava/lang/Object;)V").CallVoid(null, loaders, 0, java.lang.ClassLoader.getSystemClassLoader());
            java.lang.ClassLoaderJNIImpl[] typed = Assert.IsType<java.lang.ClassLoaderJNIImpl[]>(new JObjectArray(loaders).Elements);
            Assert.True(typed[0].equals(java.lang.ClassLoader.getSystemClassLoader()));
            // A two-slot URLClassLoader[] of nulls is still typed as ClassLoaderJNIImpl[].
            Assert.IsType<java.lang.ClassLoaderJNIImpl[]>(new JObjectArray(newInstance.CallObject(null, JClass.ForName("java/net/URLClassLoader"), 2)).Elements);

            // A Java null array.
            Assert.Null(new JObjectArray(null).Elements);
            // String is not signed, so getSigners returns Java null, which arrives as .NET null.
            Assert.Null(java.lang.Class.forName(S("java.lang.String")).getSigners());
        }

        [Fact]
        public void CallsFromSeveralThreadsAtOnce()
        {
            string[] results = new string[8];
            // Eight iterations, up to eight at once, each building its own strings.
            Parallel.For(0, results.Length, new ParallelOptions { MaxDegreeOfParallelism = 8 }, i =>
            {
                JString text = S("thread-");
                for (int n = 0; n < 50; n++)
                {
                    // Appends the digit i fifty times. For i = 3 the first nine characters are
                    // "thread-33".
                    text = text.concat(JString.valueOf(i));
                }
                results[i] = Text(text.substring(0, 9));
                // Forces a collection while other iterations may still be calling into Java.
                GC.Collect();
            });
            Assert.Equal(Enumerable.Range(0, 8).Select(i => "thread-" + i + i), results);
        }
    }
}
