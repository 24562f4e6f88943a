using System;
using System.Reflection;

namespace Caffeine.Jni
{
    /// <summary>
    /// A Java array whose Elements are copied into a new .NET array on each read; null for a Java
    /// null array.
    /// </summary>
    public abstract class JArray : JObject
    {
        protected JArray(JObject other) : base(other)
        {
        }

        public Array Elements
        {
            get
            {
                if (Handle == IntPtr.Zero)
                {
                    return null;
                }
                JNIEnv env = JNIEnv.Current;
                Array elements = Read(env, env.GetArrayLength(Handle));
                GC.KeepAlive(this);
                return elements;
            }
        }

        internal abstract Array Read(JNIEnv env, int length);

        internal Array ReadPrimitive(JNIEnv env, Array elements)
        {
            env.GetPrimitiveRegion(Handle, elements);
            return elements;
        }
    }

    /// <summary>A Java byte[] read as byte[].</summary>
    public sealed class JByteArray : JArray
    {
        public JByteArray(JObject other) : base(other)
        {
        }

        internal override Array Read(JNIEnv env, int length)
        {
            return ReadPrimitive(env, new byte[length]);
        }
    }

    /// <summary>A Java char[] read as char[].</summary>
    public sealed class JCharArray : JArray
    {
        public JCharArray(JObject other) : base(other)
        {
        }

        internal override Array Read(JNIEnv env, int length)
        {
            return ReadPrimitive(env, new char[length]);
        }
    }

    /// <summary>A Java int[] read as int[].</summary>
    public sealed class JIntArray : JArray
    {
        public JIntArray(JObject other) : base(other)
        {
        }

        internal override Array Read(JNIEnv env, int length)
        {
            return ReadPrimitive(env, new int[length]);
        }
    }

    /// <summary>A Java long[] read as long[].</summary>
    public sealed class JLongArray : JArray
    {
        public JLongArray(JObject other) : base(other)
        {
        }

        internal override Array Read(JNIEnv env, int length)
        {
            return ReadPrimitive(env, new long[length]);
        }
    }

    /// <summary>A Java String[] read as the .NET text of each element.</summary>
    public sealed class JStringArray : JArray
    {
        public JStringArray(JObject other) : base(other)
        {
        }

        internal override Array Read(JNIEnv env, int length)
        {
            string[] elements = new string[length];
            for (int i = 0; i < length; i++)
            {
                elements[i] = env.JavaText(FromLocal(env, env.GetObjectArrayElement(Handle, i)));
            }
            return elements;
        }
    }

    /// <summary>
    /// A Java object array read as an array of wrappers. The element type is the wrapper of the
    /// array's component class: the type of the same full name ('$' read as '_'), or its
    /// [Name]JNIImpl where that type is abstract or an interface; where there is none, the same
    /// rule for the superclass, up to java.lang.Object. A null element stays null.
    /// </summary>
    public sealed class JObjectArray : JArray
    {
        static readonly JClass classClass = JClass.ForName("java/lang/Class");
        static readonly JMethod getName = classClass.GetMethod("getName", "()Ljava/lang/String;");
        static readonly JMethod getComponentType = classClass.GetMethod("getComponentType", "()Ljava/lang/Class;");

        public JObjectArray(JObject other) : base(other)
        {
        }

        internal override Array Read(JNIEnv env, int length)
        {
            Type type = ElementType(env);
            ConstructorInfo constructor = type.GetConstructor(new[] { typeof(JObject) });
            Array elements = Array.CreateInstance(type, length);
            for (int i = 0; i < length; i++)
            {
                JObject element = FromLocal(env, env.GetObjectArrayElement(Handle, i));
                if (element != null)
                {
                    elements.SetValue(constructor.Invoke(new object[] { element }), i);
                }
            }
            return elements;
        }

        Type ElementType(JNIEnv env)
        {
            JObject cls = getComponentType.CallObject(FromLocal(env, env.GetObjectClass(Handle)));
            while (true)
            {
                string name = env.JavaText(getName.CallObject(cls)).Replace('$', '_');
                Type type = Find(name);
                if (type != null && type.IsAbstract)
                {
                    type = Find(name + "JNIImpl");
                }
                if (type != null)
                {
                    return type;
                }
                JObject superclass = FromLocal(env, env.GetSuperclass(cls.Handle));
                GC.KeepAlive(cls);
                cls = superclass ?? JClass.ForName("java/lang/Object");
            }
        }

        static Type Find(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }
}
