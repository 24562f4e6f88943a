/*
 * Wraps JNI method IDs so that .NET code can call Java instance methods, static methods and
 * constructors; JClass creates these wrappers from a class, a method ID and a descriptor. Every
 * Call form goes through Call<T>, which picks the receiver, converts the arguments by the
 * parameter list parsed from the descriptor and calls a JNI function chosen by table index. Static
 * methods add StaticOffset to that index. Constructors return global references, which JObject
 * wrappers then own and delete in their finalizer.
 */
using System;

namespace Caffeine.Jni
{
    /// <summary>
    /// An instance method of a Java class. Each Call form converts args by the method's descriptor
    /// and calls the JNI function of its return kind; the target must wrap a Java object.
    /// </summary>
    public class JMethod
    {
        static JMethod objectToString;

        internal readonly JClass Clazz;
        internal readonly IntPtr Id;
        readonly string[] parameters;

        internal JMethod(JClass clazz, IntPtr id, string descriptor)
        {
            Clazz = clazz;
            Id = id;
            // Parsed once here, so later calls convert args by this list without reading the
            // descriptor again.
            parameters = JArguments.Parse(descriptor);
        }

        internal static JMethod ObjectToString
        {
            // Looked up on first use and then reused by later reads.
            get { return objectToString ?? (objectToString = JClass.ForName("java/lang/Object").GetMethod("toString", "()Ljava/lang/String;")); }
        }

        /// <summary>
        /// How far CallStatic[Kind]MethodA stands after Call[Kind]MethodA in the JNI table.
        /// </summary>
        internal virtual int StaticOffset
        {
            get { return 0; }
        }

        internal virtual IntPtr Receiver(JObject target)
        {
            if (target == null || target.Handle == IntPtr.Zero)
            {
                // An instance call needs a live Java object; a wrapper of Java null has a zero
                // Handle and is rejected here just as a C# null is.
                throw new NullReferenceException("The target of a Java instance call is null.");
            }
            return target.Handle;
        }

        T Call<T>(int index, JObject target, object[] args, Func<JNIEnv, int, IntPtr, IntPtr, IntPtr, T> call)
        {
            IntPtr receiver = Receiver(target);
            // The static form shifts the index, so CallInt uses 51 for an instance method and 51 +
            // 80 = 131 for a static one.
            T result = JArguments.Invoke(parameters, args, (env, values) => call(env, index + StaticOffset, receiver, Id, values));
            // Both wrappers stay reachable until the JNI call returns, so their finalizers cannot
            // delete the global references behind receiver and Id mid-call.
            GC.KeepAlive(target);
            GC.KeepAlive(Clazz);
            return result;
        }

        public void CallVoid(JObject target, params object[] args)
        {
            // Call<T> needs a result type, so the void form returns a dummy 0 that is discarded.
            Call(63, target, args, (env, index, obj, id, values) => { env.CallVoid(index, obj, id, values); return 0; });
        }

        /// <summary>
        /// The result in a new JObject, or null for Java null.
        /// </summary>
        public JObject CallObject(JObject target, params object[] args)
        {
            IntPtr result = Call(36, target, args, (env, index, obj, id, values) => env.CallObject(index, obj, id, values));
            // Turns the local reference into a global one and deletes the local; a zero result
            // gives null.
            return JObject.FromLocal(JNIEnv.Current, result);
        }

        public bool CallBoolean(JObject target, params object[] args)
        {
            // Any nonzero JNI boolean reads as true.
            return Call(39, target, args, (env, index, obj, id, values) => env.CallBoolean(index, obj, id, values)) != 0;
        }

        public byte CallByte(JObject target, params object[] args)
        {
            // unchecked keeps the low eight bits instead of throwing when the project builds in a
            // checked context.
            return unchecked((byte)Call(42, target, args, (env, index, obj, id, values) => env.CallByte(index, obj, id, values)));
        }

        public char CallChar(JObject target, params object[] args)
        {
            return Call(45, target, args, (env, index, obj, id, values) => env.CallChar(index, obj, id, values));
        }

        public short CallShort(JObject target, params object[] args)
        {
            return Call(48, target, args, (env, index, obj, id, values) => env.CallShort(index, obj, id, values));
        }

        public int CallInt(JObject target, params object[] args)
        {
            return Call(51, target, args, (env, index, obj, id, values) => env.CallInt(index, obj, id, values));
        }

        public long CallLong(JObject target, params object[] args)
        {
            return Call(54, target, args, (env, index, obj, id, values) => env.CallLong(index, obj, id, values));
        }

        public float CallFloat(JObject target, params object[] args)
        {
            return Call(57, target, args, (env, index, obj, id, values) => env.CallFloat(index, obj, id, values));
        }

        public double CallDouble(JObject target, params object[] args)
        {
            return Call(60, target, args, (env, index, obj, id, values) => env.CallDouble(index, obj, id, values));
        }
    }

    /// <summary>
    /// A static method: calls go to its class and ignore the target.
    /// </summary>
    public sealed class JStaticMethod : JMethod
    {
        internal JStaticMethod(JClass clazz, IntPtr id, string descriptor) : base(clazz, id, descriptor)
        {
        }

        internal override int StaticOffset
        {
            get { return 80; }
        }

        /// <summary>
        /// The target is ignored, so a static method can be called with a null target.
        /// </summary>
        internal override IntPtr Receiver(JObject target)
        {
            return Clazz.Handle;
        }
    }

    /// <summary>
    /// A constructor of a Java class; JObject(JConstructor, args) creates the object through it.
    /// </summary>
    public sealed class JConstructor
    {
        readonly JClass clazz;
        readonly IntPtr id;
        readonly string[] parameters;

        internal JConstructor(JClass clazz, IntPtr id, string descriptor)
        {
            this.clazz = clazz;
            this.id = id;
            parameters = JArguments.Parse(descriptor);
        }

        /// <summary>
        /// A global reference to the new object (NewObjectA).
        /// </summary>
        internal IntPtr NewObject(object[] args)
        {
            // Index 30 is used with the class handle in the receiver slot, where method calls pass
            // the object.
            IntPtr result = JArguments.Invoke(parameters, args, (env, values) => env.CallObject(30, clazz.Handle, id, values));
            GC.KeepAlive(clazz);
            // The local result is replaced by a global reference; a zero result stays zero.
            return JObject.Globalize(JNIEnv.Current, result);
        }
    }
}
