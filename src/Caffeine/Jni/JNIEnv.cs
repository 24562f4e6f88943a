/*
 * Calls JNI function pointers directly. Current gives each thread its cached environment, creating
 * the single process-wide VM under a lock on first use or attaching later threads to it. Every
 * wrapper indexes the thread's function table and passes the raw env pointer first. Calls that can
 * leave a Java exception pending run Check, which turns that exception into a JavaException
 * through TakeException. Array and string helpers copy whole regions between pinned .NET memory
 * and Java.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Caffeine.Jni
{
    /// <summary>
    /// The JNI environment of one thread. The JVM is loaded from $JAVA_HOME/lib/server/libjvm.so
    /// (or from the JDK of the java found on PATH) and created once per process, on first use; it
    /// is never destroyed. Each other thread that calls is attached as a daemon and keeps its own
    /// environment. The members are the JNI functions of the function table, by their index.
    /// </summary>
    public sealed unsafe class JNIEnv
    {
        const int JNI_VERSION_1_8 = 0x00010008;
        /// <summary>
        /// Guards the one-time creation of vm, so two threads cannot both create a JVM.
        /// </summary>
        static readonly object sync = new object();
        /// <summary>
        /// The process-wide JavaVM pointer, zero until JNI_CreateJavaVM succeeds; a failed creation
        /// leaves it zero, so the next call tries again.
        /// </summary>
        static IntPtr vm;
        /// <summary>
        /// A JNIEnv pointer is valid only on the thread it came from, so each thread caches its
        /// own.
        /// </summary>
        [ThreadStatic] static JNIEnv current;

        readonly IntPtr env;
        readonly IntPtr* functions;

        JNIEnv(IntPtr env)
        {
            this.env = env;
            // A JNIEnv pointer points at a pointer to the function table; reading it once here
            // lets Fn index the table directly.
            functions = *(IntPtr**)env;
        }

        /// <summary>
        /// The calling thread's environment; creates the JVM or attaches the thread when needed.
        /// </summary>
        internal static JNIEnv Current
        {
            get { return current ?? (current = Attach()); }
        }

        static JNIEnv Attach()
        {
            IntPtr penv;
            lock (sync)
            {
                // The thread that creates the VM is attached by JNI_CreateJavaVM itself and takes
                // its environment straight from that call.
                if (vm == IntPtr.Zero)
                {
                    return new JNIEnv(CreateJavaVM());
                }
            }
            // Here vm is already set. The first call asks the VM for an environment already bound
            // to this thread; only if that fails is the thread attached as a daemon, with no
            // attach arguments.
            IntPtr* invoke = *(IntPtr**)vm;
            if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>)invoke[6])(vm, &penv, JNI_VERSION_1_8) != 0
                && ((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>)invoke[7])(vm, &penv, IntPtr.Zero) != 0)
            {
                throw new InvalidOperationException("The JVM refused to attach this thread.");
            }
            return new JNIEnv(penv);
        }

        /// <summary>
        /// Mirrors JNI's JavaVMInitArgs field by field; the sequential layout keeps the options
        /// pointer after the two ints, as the C struct has it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct JavaVMInitArgs
        {
            public int version;
            public int nOptions;
            public IntPtr options;
            public byte ignoreUnrecognized;
        }

        static IntPtr CreateJavaVM()
        {
            IntPtr library = NativeLibrary.Load(Path.Combine(JavaHome(), "lib", "server", "libjvm.so"));
            var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>)NativeLibrary.GetExport(library, "JNI_CreateJavaVM");
            JavaVMInitArgs args = new JavaVMInitArgs { version = JNI_VERSION_1_8, ignoreUnrecognized = 1 };
            IntPtr createdVm, penv;
            int rc = create(&createdVm, &penv, &args);
            if (rc != 0)
            {
                throw new InvalidOperationException("JNI_CreateJavaVM failed with " + rc + ".");
            }
            // vm is written only after a zero return code.
            vm = createdVm;
            return penv;
        }

        static string JavaHome()
        {
            string home = Environment.GetEnvironmentVariable("JAVA_HOME");
            if (!string.IsNullOrEmpty(home))
            {
                return home;
            }
            // Without JAVA_HOME, takes the first PATH directory that holds a file named java,
            // follows links to the final file and goes two levels up. Example: a link resolving to
            // /opt/jdk/bin/java gives /opt/jdk, which CreateJavaVM extends to
            // /opt/jdk/lib/server/libjvm.so.
            foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
            {
                string java = Path.Combine(dir, "java");
                if (File.Exists(java))
                {
                    FileSystemInfo target = File.ResolveLinkTarget(java, true);
                    string bin = Path.GetDirectoryName(target == null ? Path.GetFullPath(java) : target.FullName);
                    return Path.GetDirectoryName(bin);
                }
            }
            throw new InvalidOperationException("No JVM: set JAVA_HOME or put java on PATH.");
        }

        IntPtr Fn(int index)
        {
            // There is no range check, so index must be a valid slot of the function table.
            return functions[index];
        }

        // Exceptions

        /// <summary>
        /// Clears a pending Java exception and returns it as a JavaException, or null when none is
        /// pending.
        /// </summary>
        internal JavaException TakeException()
        {
            // The first table call reports whether an exception is pending; when one is, the next
            // two fetch it as a local reference and clear it. It must be cleared before toString
            // can run on it.
            if (((delegate* unmanaged<IntPtr, byte>)Fn(228))(env) == 0)
            {
                return null;
            }
            IntPtr thrown = ((delegate* unmanaged<IntPtr, IntPtr>)Fn(15))(env);
            ((delegate* unmanaged<IntPtr, void>)Fn(17))(env);
            // FromLocal swaps the local reference for a global one, so the JavaException can hold
            // the throwable beyond this native frame.
            JObject throwable = JObject.FromLocal(this, thrown);
            string message;
            try
            {
                message = JavaText(JMethod.ObjectToString.CallObject(throwable));
            }
            catch (JavaException)
            {
                // If toString itself throws, the nested call takes that second exception and the
                // message falls back to the text java.lang.Throwable.
                message = "java.lang.Throwable";
            }
            return new JavaException(message, throwable);
        }

        internal void Check()
        {
            // Runs after each JNI call that can leave an exception pending, so the failure
            // surfaces as a .NET exception at that call.
            JavaException thrown = TakeException();
            if (thrown != null)
            {
                throw thrown;
            }
        }

        // References

        internal IntPtr NewGlobalRef(IntPtr obj)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>)Fn(21))(env, obj);
        }

        internal void DeleteGlobalRef(IntPtr obj)
        {
            ((delegate* unmanaged<IntPtr, IntPtr, void>)Fn(22))(env, obj);
        }

        internal void DeleteLocalRef(IntPtr obj)
        {
            // Zero is skipped, so callers may pass unused slots, such as the arrays entries of a
            // call with no array arguments.
            if (obj != IntPtr.Zero)
            {
                ((delegate* unmanaged<IntPtr, IntPtr, void>)Fn(23))(env, obj);
            }
        }

        // Classes and members

        internal IntPtr FindClass(string name)
        {
            // The name is passed as a NUL-terminated UTF-8 copy, which is freed in finally even
            // when Check throws; a class that Java cannot find surfaces as a JavaException.
            IntPtr utf = Marshal.StringToCoTaskMemUTF8(name);
            try
            {
                IntPtr cls = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>)Fn(6))(env, utf);
                Check();
                return cls;
            }
            finally
            {
                Marshal.FreeCoTaskMem(utf);
            }
        }

        internal IntPtr GetSuperclass(IntPtr cls)
        {
            // Returns zero for java.lang.Object and for interfaces, and callers treat that as Java
            // null.
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>)Fn(10))(env, cls);
        }

        internal IntPtr GetObjectClass(IntPtr obj)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>)Fn(31))(env, obj);
        }

        /// <summary>
        /// GetMethodID (33) or GetStaticMethodID (113); a member Java does not find throws.
        /// </summary>
        internal IntPtr GetMethodID(int index, IntPtr cls, string name, string descriptor)
        {
            IntPtr utfName = Marshal.StringToCoTaskMemUTF8(name);
            IntPtr utfDescriptor = Marshal.StringToCoTaskMemUTF8(descriptor);
            try
            {
                // index selects the instance or the static lookup; the returned ID is not a
                // reference and is never deleted.
                IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)Fn(index))(env, cls, utfName, utfDescriptor);
                Check();
                return id;
            }
            finally
            {
                Marshal.FreeCoTaskMem(utfName);
                Marshal.FreeCoTaskMem(utfDescriptor);
            }
        }

        // Calls: the index is the A form of Call<Kind>Method, CallStatic<Kind>Method or NewObject

        internal IntPtr CallObject(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            // None of the Call methods checks for an exception; the caller takes it after the
            // call, as JArguments.Invoke does. args points to one 8-byte jvalue per parameter.
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)Fn(index))(env, obj, id, args);
        }

        internal void CallVoid(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>)Fn(index))(env, obj, id, args);
        }

        internal byte CallBoolean(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, byte>)Fn(index))(env, obj, id, args);
        }

        internal sbyte CallByte(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, sbyte>)Fn(index))(env, obj, id, args);
        }

        internal char CallChar(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            // jchar is returned as ushort: a char return would be marshalled as ANSI text.
            return (char)((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, ushort>)Fn(index))(env, obj, id, args);
        }

        internal short CallShort(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, short>)Fn(index))(env, obj, id, args);
        }

        internal int CallInt(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, int>)Fn(index))(env, obj, id, args);
        }

        internal long CallLong(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, long>)Fn(index))(env, obj, id, args);
        }

        internal float CallFloat(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, float>)Fn(index))(env, obj, id, args);
        }

        internal double CallDouble(int index, IntPtr obj, IntPtr id, IntPtr args)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, double>)Fn(index))(env, obj, id, args);
        }

        // Strings and arrays

        /// <summary>
        /// The .NET text of a Java string, or null for Java null.
        /// </summary>
        internal string JavaText(JObject str)
        {
            if (str == null || str.Handle == IntPtr.Zero)
            {
                return null;
            }
            // Length and copy are counted in UTF-16 units, so surrogate pairs pass through
            // unchanged; an empty Java string gives an empty .NET string.
            int length = ((delegate* unmanaged<IntPtr, IntPtr, int>)Fn(164))(env, str.Handle);
            char[] chars = new char[length];
            fixed (char* p = chars)
            {
                ((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>)Fn(220))(env, str.Handle, 0, length, p);
            }
            // Keeps str alive so that its finalizer cannot delete the global reference during the
            // copy.
            GC.KeepAlive(str);
            return new string(chars);
        }

        internal int GetArrayLength(IntPtr array)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, int>)Fn(171))(env, array);
        }

        internal IntPtr NewObjectArray(int length, IntPtr elementClass)
        {
            // Every element starts as Java null; SetObjectArrayElement fills them one by one.
            IntPtr array = ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>)Fn(172))(env, length, elementClass, IntPtr.Zero);
            Check();
            return array;
        }

        internal IntPtr GetObjectArrayElement(IntPtr array, int index)
        {
            return ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>)Fn(173))(env, array, index);
        }

        internal void SetObjectArrayElement(IntPtr array, int index, IntPtr value)
        {
            ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>)Fn(174))(env, array, index, value);
            // Check turns a Java refusal, such as an element of the wrong class, into a
            // JavaException.
            Check();
        }

        /// <summary>
        /// The offset of a .NET primitive element type in the New, Get and Set...ArrayRegion runs
        /// of the table (boolean, byte, char, short, int, long, float, double), or -1.
        /// </summary>
        internal static int PrimitiveKind(Type element)
        {
            // Example: typeof(int) is at 4 and typeof(string) gives -1. The list's order must
            // match the order of the table's runs.
            return Array.IndexOf(PrimitiveTypes, element);
        }

        static readonly Type[] PrimitiveTypes =
        {
            typeof(bool), typeof(byte), typeof(char), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double),
        };

        /// <summary>
        /// A new Java array with the elements of a .NET primitive array.
        /// </summary>
        internal IntPtr NewPrimitiveArray(Array values)
        {
            int kind = PrimitiveKind(values.GetType().GetElementType());
            // For an int[] of length 3, kind 4 picks entry 179 to create a Java int[3], then entry
            // 211 copies the values in. A .NET byte keeps its bits, so 200 reads as -56 in Java.
            IntPtr array = ((delegate* unmanaged<IntPtr, int, IntPtr>)Fn(175 + kind))(env, values.Length);
            Check();
            CopyRegion(207 + kind, array, values);
            return array;
        }

        /// <summary>
        /// Copies the Java array's elements into the .NET array of the same primitive kind.
        /// </summary>
        internal void GetPrimitiveRegion(IntPtr array, Array values)
        {
            CopyRegion(199 + PrimitiveKind(values.GetType().GetElementType()), array, values);
        }

        void CopyRegion(int index, IntPtr array, Array values)
        {
            // Pins the first element by reference, which works for any element type and for an
            // empty array; values.Length counts elements, not bytes.
            fixed (byte* p = &MemoryMarshal.GetArrayDataReference(values))
            {
                ((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>)Fn(index))(env, array, 0, values.Length, p);
            }
            Check();
        }
    }
}
