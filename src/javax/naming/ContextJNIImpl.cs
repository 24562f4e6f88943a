/*
 * Exposes a Java javax.naming.Context to C# through JNI. The static constructor resolves the
 * Context interface and one method ID per overload, and each instance method forwards to the
 * wrapped Java context. Most operations come in a Name form and a String form, each bound to its
 * own ID. Results are wrapped by type: enumerations in NamingEnumerationJNIImpl, names in
 * NameJNIImpl, parsers in NameParserJNIImpl, subcontexts in new ContextJNIImpl instances, and the
 * environment in Hashtable.
 */
using Caffeine.Jni;
using java.lang;
using java.util;


namespace javax.naming {

    public sealed class ContextJNIImpl : Object, Context {
        /// <summary>
        /// Each field holds the ID for exactly one overload. The numeric suffix is only an index;
        /// whether the Name or the String variant is used is fixed by the descriptor in the static
        /// constructor.
        /// </summary>
        static readonly JClass clazz;
        static readonly JMethod list_mid0;
        static readonly JMethod list_mid1;
        static readonly JMethod lookup_mid2;
        static readonly JMethod lookup_mid3;
        static readonly JMethod close_mid4;
        static readonly JMethod rename_mid5;
        static readonly JMethod rename_mid6;
        static readonly JMethod bind_mid7;
        static readonly JMethod bind_mid8;
        static readonly JMethod rebind_mid9;
        static readonly JMethod rebind_mid10;
        static readonly JMethod unbind_mid11;
        static readonly JMethod unbind_mid12;
        static readonly JMethod addToEnvironment_mid13;
        static readonly JMethod composeName_mid14;
        static readonly JMethod composeName_mid15;
        static readonly JMethod createSubcontext_mid16;
        static readonly JMethod createSubcontext_mid17;
        static readonly JMethod destroySubcontext_mid18;
        static readonly JMethod destroySubcontext_mid19;
        static readonly JMethod getEnvironment_mid20;
        static readonly JMethod getNameInNamespace_mid21;
        static readonly JMethod getNameParser_mid22;
        static readonly JMethod getNameParser_mid23;
        static readonly JMethod listBindings_mid24;
        static readonly JMethod listBindings_mid25;
        static readonly JMethod lookupLink_mid26;
        static readonly JMethod lookupLink_mid27;
        static readonly JMethod removeFromEnvironment_mid28;

        /// <summary>
        /// Runs once before first use. Overloads such as the two lookup forms can be told apart
        /// only by their JNI descriptors, for example (Ljavax/naming/Name;) versus
        /// (Ljava/lang/String;). Each descriptor must therefore match the C# parameter types of the
        /// wrapper method that uses its ID.
        /// </summary>
        static ContextJNIImpl() {
            clazz = JClass.ForName("javax/naming/Context");
            list_mid0 = clazz.GetMethod("list", "(Ljavax/naming/Name;)Ljavax/naming/NamingEnumeration;");
            list_mid1 = clazz.GetMethod("list", "(Ljava/lang/String;)Ljavax/naming/NamingEnumeration;");
            lookup_mid2 = clazz.GetMethod("lookup", "(Ljavax/naming/Name;)Ljava/lang/Object;");
            lookup_mid3 = clazz.GetMethod("lookup", "(Ljava/lang/String;)Ljava/lang/Object;");
            close_mid4 = clazz.GetMethod("close", "()V");
            rename_mid5 = clazz.GetMethod("rename", "(Ljava/lang/String;Ljava/lang/String;)V");
            rename_mid6 = clazz.GetMethod("rename", "(Ljavax/naming/Name;Ljavax/naming/Name;)V");
            bind_mid7 = clazz.GetMethod("bind", "(Ljavax/naming/Name;Ljava/lang/Object;)V");
            bind_mid8 = clazz.GetMethod("bind", "(Ljava/lang/String;Ljava/lang/Object;)V");
            rebind_mid9 = clazz.GetMethod("rebind", "(Ljavax/naming/Name;Ljava/lang/Object;)V");
            rebind_mid10 = clazz.GetMethod("rebind", "(Ljava/lang/String;Ljava/lang/Object;)V");
            unbind_mid11 = clazz.GetMethod("unbind", "(Ljavax/naming/Name;)V");
            unbind_mid12 = clazz.GetMethod("unbind", "(Ljava/lang/String;)V");
            addToEnvironment_mid13 = clazz.GetMethod("addToEnvironment", "(Ljava/lang/String;Ljava/lang/Object;)Ljava/lang/Object;");
            composeName_mid14 = clazz.GetMethod("composeName", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
            composeName_mid15 = clazz.GetMethod("composeName", "(Ljavax/naming/Name;Ljavax/naming/Name;)Ljavax/naming/Name;");
            createSubcontext_mid16 = clazz.GetMethod("createSubcontext", "(Ljavax/naming/Name;)Ljavax/naming/Context;");
            createSubcontext_mid17 = clazz.GetMethod("createSubcontext", "(Ljava/lang/String;)Ljavax/naming/Context;");
            destroySubcontext_mid18 = clazz.GetMethod("destroySubcontext", "(Ljavax/naming/Name;)V");
            destroySubcontext_mid19 = clazz.GetMethod("destroySubcontext", "(Ljava/lang/String;)V");
            getEnvironment_mid20 = clazz.GetMethod("getEnvironment", "()Ljava/util/Hashtable;");
            getNameInNamespace_mid21 = clazz.GetMethod("getNameInNamespace", "()Ljava/lang/String;");
            getNameParser_mid22 = clazz.GetMethod("getNameParser", "(Ljavax/naming/Name;)Ljavax/naming/NameParser;");
            getNameParser_mid23 = clazz.GetMethod("getNameParser", "(Ljava/lang/String;)Ljavax/naming/NameParser;");
            // As with rename and composeName, the String form comes first here: listBindings_mid24
            // takes a String and listBindings_mid25 takes a Name. This is the reverse of list,
            // lookup and bind.
            listBindings_mid24 = clazz.GetMethod("listBindings", "(Ljava/lang/String;)Ljavax/naming/NamingEnumeration;");
            listBindings_mid25 = clazz.GetMethod("listBindings", "(Ljavax/naming/Name;)Ljavax/naming/NamingEnumeration;");
            lookupLink_mid26 = clazz.GetMethod("lookupLink", "(Ljavax/naming/Name;)Ljava/lang/Object;");
            lookupLink_mid27 = clazz.GetMethod("lookupLink", "(Ljava/lang/String;)Ljava/lang/Object;");
            removeFromEnvironment_mid28 = clazz.GetMethod("removeFromEnvironment", "(Ljava/lang/String;)Ljava/lang/Object;");
        }

        /// <summary>
        /// The caller must pass a reference that implements javax.naming.Context. createSubcontext
        /// also uses this constructor for the contexts it gets back.
        /// </summary>
        public ContextJNIImpl(JObject other) : base(other) {}

        public static JClass JClass { get{ return clazz; } }

        public NamingEnumeration list(Name arg0) {           
            // Under JNDI, list yields pairs of name and class name, while listBindings yields
            // bindings that carry their objects. Both come back as the same
            // NamingEnumerationJNIImpl wrapper type.
            return new NamingEnumerationJNIImpl(list_mid0.CallObject(this, arg0));
        }

        public NamingEnumeration list(String arg0) {           
            return new NamingEnumerationJNIImpl(list_mid1.CallObject(this, arg0));
        }

        public Object lookup(Name arg0) {           
            // The bound object may be of any Java type, so it comes back as a plain Object
            // wrapper, built fresh on each call.
            return new Object(lookup_mid2.CallObject(this, arg0));
        }

        public Object lookup(String arg0) {           
            return new Object(lookup_mid3.CallObject(this, arg0));
        }

        public void close() {            
            // Under JNDI, close releases this context's resources. The Java reference this wrapper
            // holds is not released here.
            close_mid4.CallVoid(this);
        }

        public void rename(String arg0, String arg1) {
            rename_mid5.CallVoid(this, arg0, arg1);
        }

        public void rename(Name arg0, Name arg1) {
            rename_mid6.CallVoid(this, arg0, arg1);
        }

        public void bind(Name arg0, Object arg1) {
            // Under JNDI, bind fails if the name is already bound, while rebind replaces an
            // existing binding. So a duplicate name is accepted only through rebind.
            bind_mid7.CallVoid(this, arg0, arg1);
        }

        public void bind(String arg0, Object arg1) {
            bind_mid8.CallVoid(this, arg0, arg1);
        }

        public void rebind(Name arg0, Object arg1) {           
            rebind_mid9.CallVoid(this, arg0, arg1);
        }

        public void rebind(String arg0, Object arg1) {           
            rebind_mid10.CallVoid(this, arg0, arg1);
        }

        public void unbind(Name arg0) {           
            unbind_mid11.CallVoid(this, arg0);
        }

        public void unbind(String arg0) {           
            unbind_mid12.CallVoid(this, arg0);
        }

        public Object addToEnvironment(String arg0, Object arg1) {           
            // Java returns the previous value of the environment property, or null if it had none.
            // That result is wrapped like any other returned reference.
            return new Object(addToEnvironment_mid13.CallObject(this, arg0, arg1));
        }

        public String composeName(String arg0, String arg1) {           
            // The String overload yields a String wrapper and the Name overload a NameJNIImpl,
            // matching the Java return types in their descriptors.
            return new String(composeName_mid14.CallObject(this, arg0, arg1));
        }

        public Name composeName(Name arg0, Name arg1) {           
            return new NameJNIImpl(composeName_mid15.CallObject(this, arg0, arg1));
        }

        public Context createSubcontext(Name arg0) {           
            // The new subcontext is wrapped as another ContextJNIImpl, so it reuses the static IDs
            // already resolved for this class instead of looking them up again.
            return new ContextJNIImpl(createSubcontext_mid16.CallObject(this, arg0));
        }

        public Context createSubcontext(String arg0) {           
            return new ContextJNIImpl(createSubcontext_mid17.CallObject(this, arg0));
        }

        public void destroySubcontext(Name arg0) {           
            destroySubcontext_mid18.CallVoid(this, arg0);
        }

        public void destroySubcontext(String arg0) {           
            destroySubcontext_mid19.CallVoid(this, arg0);
        }

        public Hashtable getEnvironment() {            
            // The descriptor returns the concrete java.util.Hashtable class, so the result is
            // built directly as a Hashtable rather than through a JNIImpl interface wrapper.
            return new Hashtable(getEnvironment_mid20.CallObject(this));
        }

        public String getNameInNamespace() {            
            return new String(getNameInNamespace_mid21.CallObject(this));
        }

        public NameParser getNameParser(Name arg0) {           
            // Under JNDI, the parser returned belongs to the naming system that holds the given
            // name, which may differ from this context's own.
            return new NameParserJNIImpl(getNameParser_mid22.CallObject(this, arg0));
        }

        public NameParser getNameParser(String arg0) {           
            return new NameParserJNIImpl(getNameParser_mid23.CallObject(this, arg0));
        }

        public NamingEnumeration listBindings(String arg0) {           
            return new NamingEnumerationJNIImpl(listBindings_mid24.CallObject(this, arg0));
        }

        public NamingEnumeration listBindings(Name arg0) {           
            return new NamingEnumerationJNIImpl(listBindings_mid25.CallObject(this, arg0));
        }

        public Object lookupLink(Name arg0) {           
            // Unlike lookup, Java's lookupLink follows links in the name except at its final
            // component, so a link there is returned itself.
            return new Object(lookupLink_mid26.CallObject(this, arg0));
        }

        public Object lookupLink(String arg0) {           
            return new Object(lookupLink_mid27.CallObject(this, arg0));
        }

        public Object removeFromEnvironment(String arg0) {           
            // Java returns the removed property's previous value, or null if it was not set,
            // wrapped in a fresh Object.
            return new Object(removeFromEnvironment_mid28.CallObject(this, arg0));
        }
    }
}
