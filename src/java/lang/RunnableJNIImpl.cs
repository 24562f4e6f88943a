/*
 * Lets a Java object implementing java.lang.Runnable be invoked through the C# Runnable interface.
 * The run handle is resolved once on the Java interface and called on the wrapped object each
 * time.
 */
namespace java.lang {
    using System;
    using global::Caffeine.Jni;
    
    public sealed class RunnableJNIImpl : global::java.lang.Object, Runnable {
        new private static readonly JClass clazz;
        
        private static readonly JMethod run_mid0;
        
        static RunnableJNIImpl() {
            clazz = JClass.ForName("java/lang/Runnable");
            run_mid0 = clazz.GetMethod("run", "()V");
        }
        
        public RunnableJNIImpl(JObject other) : 
                base(other) {
        }
        
        new public static JClass JClass {
            get {
                return clazz;
            }
        }
        
        public void run() {
            run_mid0.CallVoid(this);
        }
    }
}
