/*
 * Gives read-only access to a Java java.lang.StackTraceElement that is obtained elsewhere and
 * adopted through the JObject constructor. The accessor handles are resolved once in the static
 * constructor. Accessors returning Java strings wrap each result in a new java.lang.String, while
 * int and boolean results are returned directly. hashCode, equals and toString also come from the
 * Java object.
 */
namespace java.lang {
    using System;
    using global::Caffeine.Jni;
    
    public sealed class StackTraceElement : global::java.lang.Object, global::java.io.Serializable {
        new private static readonly JClass clazz;
        
        private static readonly JMethod getClassName_mid0;
        
        private static readonly JMethod getFileName_mid1;
        
        private static readonly JMethod getLineNumber_mid2;
        
        private static readonly JMethod getMethodName_mid3;
        
        private static readonly JMethod isNativeMethod_mid4;
        
        private static readonly JMethod hashCode_mid5;
        
        private static readonly JMethod equals_mid6;
        
        private static readonly JMethod toString_mid7;
        
        /// <summary>
        /// Runs once before the type is first used; if a lookup throws, every later use of
        /// StackTraceElement fails.
        /// </summary>
        static StackTraceElement() {
            clazz = JClass.ForName("java/lang/StackTraceElement");
            getClassName_mid0 = clazz.GetMethod("getClassName", "()Ljava/lang/String;");
            getFileName_mid1 = clazz.GetMethod("getFileName", "()Ljava/lang/String;");
            getLineNumber_mid2 = clazz.GetMethod("getLineNumber", "()I");
            getMethodName_mid3 = clazz.GetMethod("getMethodName", "()Ljava/lang/String;");
            isNativeMethod_mid4 = clazz.GetMethod("isNativeMethod", "()Z");
            hashCode_mid5 = clazz.GetMethod("hashCode", "()I");
            equals_mid6 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
            toString_mid7 = clazz.GetMethod("toString", "()Ljava/lang/String;");
        }
        
        protected StackTraceElement(JConstructor ctr, params object[] args) : 
                base(ctr, args) {
        }
        
        public StackTraceElement(JObject other) : 
                base(other) {
        }
        
        new public static JClass JClass {
            get {
                return clazz;
            }
        }
        
        /// <summary>
        /// Each call creates a new wrapper, so two calls return distinct C# objects even when they
        /// refer to the same Java string.
        /// </summary>
        public global::java.lang.String getClassName() {
            return new global::java.lang.String(getClassName_mid0.CallObject(this));
        }
        
        public global::java.lang.String getFileName() {
            return new global::java.lang.String(getFileName_mid1.CallObject(this));
        }
        
        /// <summary>
        /// In Java, a negative value means the line is unknown, and -2 marks a native method frame.
        /// </summary>
        public int getLineNumber() {
            return getLineNumber_mid2.CallInt(this);
        }
        
        public global::java.lang.String getMethodName() {
            return new global::java.lang.String(getMethodName_mid3.CallObject(this));
        }
        
        public bool isNativeMethod() {
            return isNativeMethod_mid4.CallBoolean(this);
        }
        
        /// <summary>
        /// Both the hash and the equality come from Java, so they stay consistent with each other
        /// as Java defines them.
        /// </summary>
        public override int hashCode() {
            return hashCode_mid5.CallInt(this);
        }
        
        /// <summary>
        /// arg0 goes to Java as it is, and the result is Java's equality, not C# reference
        /// equality.
        /// </summary>
        public override bool equals(global::java.lang.Object arg0) {
            return equals_mid6.CallBoolean(this, new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Returns Java's text for the frame, wrapped in a new string object on each call.
        /// </summary>
        public override global::java.lang.String toString() {
            return new global::java.lang.String(toString_mid7.CallObject(this));
        }
    }
}
