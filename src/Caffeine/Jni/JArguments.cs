/*
 * Turns a JNI method descriptor into one type string per parameter with Parse. Invoke then
 * converts each argument through Value and Reference into a jvalue slot, passes the pinned slots
 * to the caller's call delegate, takes any Java exception and copies primitive arrays back. Java
 * arrays made for the call are recorded by Reference in Invoke's arrays slots, and Invoke deletes
 * them in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Caffeine.Jni
{
    /// <summary>
    /// Converts a call's .NET arguments into JNI values by the descriptor's parameter types, one
    /// 8-byte jvalue each, and makes the call. Primitive .NET arrays are copied into new Java arrays
    /// and copied back after the call; arrays of wrappers become Java object arrays.
    /// </summary>
    internal static class JArguments
    {
        /// <summary>
        /// The parameter types of a descriptor, such as "I", "[B" or "Ljava/lang/String;".
        /// </summary>
        internal static string[] Parse(string descriptor)
        {
            // Starts after the opening '(' and reads one type per pass until ')': a run of '[' and
            // then either one primitive letter or an 'L...;' name. Example:
            // "(I[BLjava/lang/String;)V" gives "I", "[B" and "Ljava/lang/String;", while "()V"
            // gives an empty array.
            List<string> parameters = new List<string>();
            int i = 1;
            while (descriptor[i] != ')')
            {
                int start = i;
                while (descriptor[i] == '[')
                {
                    i++;
                }
                if (descriptor[i] == 'L')
                {
                    i = descriptor.IndexOf(';', i);
                }
                i++;
                parameters.Add(descriptor.Substring(start, i - start));
            }
            return parameters.ToArray();
        }

        internal static unsafe T Invoke<T>(string[] parameters, object[] args, Func<JNIEnv, IntPtr, T> call)
        {
            args = args ?? new object[0];
            if (args.Length != parameters.Length)
            {
                throw new ArgumentException("The Java method takes " + parameters.Length + " arguments, not " + args.Length + ".");
            }
            JNIEnv env = JNIEnv.Current;
            // One spare jvalue, so that a call without arguments still passes a valid pointer.
            long[] values = new long[args.Length + 1];
            IntPtr[] arrays = new IntPtr[args.Length];
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    values[i] = Value(env, parameters[i], args[i], ref arrays[i]);
                }
                T result;
                fixed (long* p = values)
                {
                    result = call(env, (IntPtr)p);
                }
                // The exception is taken before the copy-back because each region copy runs Check,
                // which would otherwise pick up the call's exception, throw it and skip the
                // remaining copies. Arrays are copied back even when Java threw.
                JavaException thrown = env.TakeException();
                for (int i = 0; i < args.Length; i++)
                {
                    // Object arrays also fill arrays[i] but are not copied back; only primitive
                    // arrays carry Java's changes back into the caller's .NET array.
                    if (arrays[i] != IntPtr.Zero && JNIEnv.PrimitiveKind(args[i].GetType().GetElementType()) >= 0)
                    {
                        env.GetPrimitiveRegion(arrays[i], (Array)args[i]);
                    }
                }
                if (thrown != null)
                {
                    throw thrown;
                }
                return result;
            }
            finally
            {
                // Deletes every local array reference made for this call; unused slots are zero
                // and DeleteLocalRef skips them.
                foreach (IntPtr array in arrays)
                {
                    env.DeleteLocalRef(array);
                }
                // Keeps the argument wrappers alive until here, so no finalizer deletes a global
                // reference that is still in values during the call.
                GC.KeepAlive(args);
            }
        }

        static long Value(JNIEnv env, string parameter, object arg, ref IntPtr array)
        {
            // Each case fills a 64-bit jvalue slot. A float keeps its 32 bits in the low half with
            // the high half zero, and a double keeps all 64 bits. Other primitives are widened, so
            // an int -1 becomes all ones and its low four bytes still read as -1.
            switch (parameter[0])
            {
                case 'Z':
                    return Convert.ToBoolean(arg) ? 1 : 0;
                case 'F':
                    return (uint)BitConverter.SingleToInt32Bits(Convert.ToSingle(arg));
                case 'D':
                    return BitConverter.DoubleToInt64Bits(Convert.ToDouble(arg));
                case 'L':
                case '[':
                    return (long)Reference(env, parameter, arg, ref array);
                default:
                    return Convert.ToInt64(arg);
            }
        }

        static IntPtr Reference(JNIEnv env, string parameter, object arg, ref IntPtr array)
        {
            if (arg == null)
            {
                return IntPtr.Zero;
            }
            // A wrapper passes its own global reference, which stays owned by the wrapper and is
            // not recorded in array.
            JObject obj = arg as JObject;
            if (obj != null)
            {
                return obj.Handle;
            }
            Array values = (Array)arg;
            Type element = values.GetType().GetElementType();
            if (JNIEnv.PrimitiveKind(element) >= 0)
            {
                // The new Java array is stored in array so that Invoke can copy it back and delete
                // it.
                return array = env.NewPrimitiveArray(values);
            }
            // For a wrapper array such as a JString[], the element class comes from the wrapper
            // type when that type declares a static JClass.
            JClass elementClass = ElementClass(element, parameter);
            array = env.NewObjectArray(values.Length, elementClass.Handle);
            for (int i = 0; i < values.Length; i++)
            {
                JObject value = (JObject)values.GetValue(i);
                env.SetObjectArrayElement(array, i, value == null ? IntPtr.Zero : value.Handle);
            }
            // Keeps the element class's global reference alive through NewObjectArray.
            GC.KeepAlive(elementClass);
            return array;
        }

        /// <summary>
        /// The Java class of a wrapper type's own static JClass, else the descriptor's element
        /// class.
        /// </summary>
        static JClass ElementClass(Type element, string parameter)
        {
            PropertyInfo property = element.GetProperty("JClass", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            if (property != null && property.PropertyType == typeof(JClass))
            {
                return (JClass)property.GetValue(null);
            }
            // Falls back to the descriptor: "[Ljava/lang/String;" gives java/lang/String, "[[I"
            // gives the array class "[I", and a parameter that is not an array gives
            // java/lang/Object.
            string name = parameter.StartsWith("[") ? parameter.Substring(1) : "Ljava/lang/Object;";
            return JClass.ForName(name.StartsWith("L") ? name.Substring(1, name.Length - 2) : name);
        }
    }
}
