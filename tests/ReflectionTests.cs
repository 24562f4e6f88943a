/*
 * Checks java.lang.reflect through the wrappers: finding methods, constructors and fields by name
 * and parameter types, invoking them, and reading static fields. It also covers class loader and
 * package lookups. Further tests show that empty Class[] and Object[] arrays still reach Java as a
 * single argument, that array results are typed by their component wrapper, and that an Object
 * wrapper acts on the one Java object it holds.
 */
using System.Linq;
using Caffeine.Jni;
using Xunit;
using static JavaBridge.Tests.Java;
using java.lang;
using java.lang.reflect;
using JString = java.lang.String;

namespace JavaBridge.Tests
{
    public class ReflectionTests
    {
        /// <summary>
        /// Both classes are shared by every test in the class. The int type cannot be found with
        /// Class.forName, so it is read from Integer.TYPE and wrapped as a Class.
        /// </summary>
        static readonly Class StringClass = Class.forName(S("java.lang.String"));
        static readonly Class IntClass = new Class(Class.forName(S("java.lang.Integer")).getField(S("TYPE")).get(null));

        [Fact]
        public void FindsMembersByReflectionAndCallsThem()
        {
            Method substring = StringClass.getMethod(S("substring"), new Class[] { IntClass, IntClass });
            Method valueOf = Class.forName(S("java.lang.Integer")).getMethod(S("valueOf"), new Class[] { StringClass });
            // invoke takes its arguments as Objects, so the int arguments are passed as boxed
            // Integers made by Integer.valueOf. substring(6, 11) of "hello world" is then "world".
            Object six = valueOf.invoke(null, new Object[] { S("6") });
            Object eleven = valueOf.invoke(null, new Object[] { S("11") });
            Assert.Equal("world", Text(substring.invoke(S("hello world"), new Object[] { six, eleven })));

            Constructor withText = Class.forName(S("java.lang.StringBuffer")).getConstructor(new Class[] { StringClass });
            // newInstance returns a plain Object, which is wrapped as a StringBuffer so append can
            // be called on it.
            StringBuffer buffer = new StringBuffer(withText.newInstance(new Object[] { S("made") }));
            Assert.Equal("made!", Text(buffer.append('!')));

            Field max = Class.forName(S("java.lang.Integer")).getField(S("MAX_VALUE"));
            // A null target reads a static field. MAX_VALUE crosses as the same value as .NET's
            // int.MaxValue.
            Assert.Equal(int.MaxValue, max.getInt(null));
            Assert.Equal("2147483647", Text(max.get(null)));
            Assert.Equal("class java.util.ArrayList", Text(ClassLoader.getSystemClassLoader().loadClass(S("java.util.ArrayList"))));
            // The resource URL for String.class uses the jrt: scheme, which names a class inside
            // the java.base module.
            Assert.Equal("jrt:/java.base/java/lang/String.class", Text(ClassLoader.getSystemResource(S("java/lang/String.class"))));
            Assert.Equal("java.lang", Text(java.lang.Package.getPackage(S("java.lang")).getName()));
        }

        [Fact]
        public void EmptyClassAndObjectArraysReachJavaAsOneArgument()
        {
            Class bufferClass = Class.forName(S("java.lang.StringBuffer"));
            // An empty Class[] still crosses as one array argument for Java's varargs parameter,
            // so the lookup finds the no-argument constructor.
            Constructor noArguments = bufferClass.getConstructor(new Class[0]);
            Assert.Equal(0, new StringBuffer(noArguments.newInstance(new Object[0])).length());
            Assert.Equal("public java.lang.StringBuffer()", Text(bufferClass.getDeclaredConstructor(new Class[0])));
            Assert.Equal("public int java.lang.String.length()", Text(StringClass.getDeclaredMethod(S("length"), new Class[0])));
        }

        [Fact]
        public void ArrayResultsAreTypedByTheirComponent()
        {
            Method[] methods = StringClass.getMethods();
            Assert.Contains("length", methods.Select(m => Text(m.getName())));
            Class[] interfaces = StringClass.getInterfaces();
            Assert.Contains("java.lang.CharSequence", interfaces.Select(c => Text(c.getName())));
            Constructor[] constructors = Class.forName(S("java.lang.StringBuffer")).getDeclaredConstructors();
            // getDeclaredConstructors returns every declared constructor, typed as Constructor[],
            // and the test expects four of them.
            Assert.Equal(4, constructors.Length);
        }

        [Fact]
        public void ObjectMembersActOnTheOneJavaObject()
        {
            JString text = S("same");
            // other wraps the same Java reference as text, so equals, hashCode and getClass all
            // act on the string.
            Object other = new Object(text);
            Assert.True(other.equals(text));
            Assert.Equal(text.hashCode(), other.hashCode());
            Assert.Equal("java.lang.String", Text(other.getClass().getName()));
            Assert.True(StringClass.isInstance(other));
            Assert.True(Class.forName(S("java.lang.CharSequence")).isAssignableFrom(StringClass));
            // wait requires the caller to hold the object's monitor. Calling it without the
            // monitor makes Java throw IllegalMonitorStateException.
            JavaException e = Assert.Throws<JavaException>(() => other.wait());
            Assert.StartsWith("java.lang.IllegalMonitorStateException", e.Message);
        }
    }
}
