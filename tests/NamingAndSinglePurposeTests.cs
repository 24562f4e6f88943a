/*
 * Checks naming contexts through the javax.naming wrappers, backed by the JDK's in-memory
 * directory context. The tests bind, list, look up, rename and unbind names, and check the
 * exceptions for missing and duplicate names. Each test builds fresh contexts with MemoryContext,
 * so no state carries over between tests. A last test drives wrappers that give one interface's
 * view of an existing Java object: Runnable, CharSequence, Cloneable and Serializable.
 */
using System.Collections.Generic;
using Caffeine.Jni;
using Xunit;
using static JavaBridge.Tests.Java;
using javax.naming;
using JObjectWrapper = java.lang.Object;

namespace JavaBridge.Tests
{
    public class NamingAndSinglePurposeTests
    {
        // The JDK's complete in-memory context; JNI reaches it although its module does not export it.
        static JObject MemoryContext()
        {
            return New("com/sun/jndi/toolkit/dir/HierMemDirCtx", "()V");
        }

        /// <summary>
        /// Drains the enumeration, closes it, and sorts the result, so the assertions do not depend
        /// on the order in which the context lists its entries.
        /// </summary>
        static List<string> Listed(NamingEnumeration names)
        {
            List<string> listed = new List<string>();
            while (names.hasMore())
            {
                listed.Add(Text(names.next()));
            }
            names.close();
            listed.Sort();
            return listed;
        }

        [Fact]
        public void ContextsAreBoundListedAndFoundByAParsedName()
        {
            // ContextJNIImpl presents the raw JObject as a Context. The values bound are further
            // memory contexts, used here only as objects to compare.
            ContextJNIImpl root = new ContextJNIImpl(MemoryContext());
            JObjectWrapper first = new JObjectWrapper(MemoryContext());
            root.bind(S("first"), first);
            root.bind(S("second"), new JObjectWrapper(MemoryContext()));
            // Each listed entry is rendered as "name: class name", here the class of the bound
            // object.
            Assert.Equal(new[] { "first: com.sun.jndi.toolkit.dir.HierMemDirCtx", "second: com.sun.jndi.toolkit.dir.HierMemDirCtx" }, Listed(root.list(S(""))));

            // The parser splits the text into name components. "sub/leaf" below yields two
            // components, with "leaf" at index 1.
            Name name = root.getNameParser(S("")).parse(S("first"));
            // equals runs on the Java side, so this checks that lookup returns the very object
            // that was bound.
            Assert.True(root.lookup(name).equals(first));
            Context sub = root.createSubcontext(S("sub"));
            JObjectWrapper leaf = new JObjectWrapper(MemoryContext());
            sub.bind(S("leaf"), leaf);
            Name path = root.getNameParser(S("")).parse(S("sub/leaf"));
            Assert.Equal(2, path.size());
            Assert.Equal("leaf", Text(path.get(1)));
            // A two-part Name resolves through the subcontext that createSubcontext created, down
            // to the leaf bound inside it.
            Assert.True(root.lookup(path).equals(leaf));

            // rename moves the binding "first" to "renamed". After "second" is unbound, only
            // "renamed" and "sub" remain.
            root.rename(name, root.getNameParser(S("")).parse(S("renamed")));
            root.unbind(S("second"));
            Assert.Equal(new[] { "renamed: com.sun.jndi.toolkit.dir.HierMemDirCtx", "sub: com.sun.jndi.toolkit.dir.HierMemDirCtx" }, Listed(root.list(S(""))));
            root.close();
        }

        [Fact]
        public void MissingAndAlreadyBoundNamesSurfaceJavasNamingExceptions()
        {
            ContextJNIImpl root = new ContextJNIImpl(MemoryContext());
            // Looking up a name that was never bound surfaces Java's NameNotFoundException inside
            // the JavaException message.
            Assert.StartsWith("javax.naming.NameNotFoundException", Assert.Throws<JavaException>(() => root.lookup(S("missing"))).Message);
            root.bind(S("taken"), new JObjectWrapper(MemoryContext()));
            Assert.StartsWith("javax.naming.NameAlreadyBoundException",
                Assert.Throws<JavaException>(() => root.bind(S("taken"), new JObjectWrapper(MemoryContext()))).Message);
        }

        [Fact]
        public void SinglePurposeWrappersCallTheJavaObject()
        {
            // A FutureTask is built with a Thread as its Runnable and "done" as its result.
            // Running it through RunnableJNIImpl lets get return that result once the task has
            // completed.
            JObject task = New("java/util/concurrent/FutureTask", "(Ljava/lang/Runnable;Ljava/lang/Object;)V", New("java/lang/Thread", "()V"), S("done"));
            new java.lang.RunnableJNIImpl(task).run();
            JObject result = JClass.ForName("java/util/concurrent/FutureTask").GetMethod("get", "()Ljava/lang/Object;").CallObject(task);
            Assert.Equal("done", Text(new JObjectWrapper(result)));

            // CharSequenceJNIImpl calls the interface methods on a StringBuffer. Index 6 of "hello
            // world" is 'w', and the text is 11 characters long.
            java.lang.CharSequenceJNIImpl sequence = new java.lang.CharSequenceJNIImpl(new java.lang.StringBuffer(S("hello world")));
            Assert.Equal('w', sequence.charAt(6));
            Assert.Equal(11, sequence.length());
            // subSequence returns the CharSequence interface, so it is cast to the Object wrapper
            // before Text can read it.
            Assert.Equal("world", Text((JObjectWrapper)sequence.subSequence(6, 11)));

            java.util.Hashtable table = new java.util.Hashtable();
            // Hashtable implements Cloneable and Serializable, so Java's isInstance holds for the
            // interface classes exposed by the wrappers' JClass.
            Assert.True(new java.lang.Class(java.lang.CloneableJNIImpl.JClass).isInstance(new java.lang.CloneableJNIImpl(table)));
            Assert.True(new java.lang.Class(java.io.SerializableJNIImpl.JClass).isInstance(new java.io.SerializableJNIImpl(table)));
            Assert.Equal("interface java.io.Serializable", Text(new java.lang.Class(java.io.SerializableJNIImpl.JClass)));
        }
    }
}
