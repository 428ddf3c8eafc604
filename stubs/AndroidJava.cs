// Stand-in for Unity's Android JNI bridge (Unity is an engine and is not rebuilt here). A Java class
// name resolves to the .NET type of the same full name in this assembly, and calls go by reflection.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    /// <summary>
    /// A Java object, or with no object a Java class.
    /// </summary>
    public class AndroidJavaObject
    {
        private readonly Type m_Type;
        private readonly object m_Object;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_Type = FindClass(className);
            m_Object = Rethrow(() => Activator.CreateInstance(m_Type, Unwrap(args)));
        }

        internal AndroidJavaObject(Type type, object obj)
        {
            m_Type = type;
            m_Object = obj;
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(m_Type, m_Object, methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(m_Type, m_Object, methodName, args));
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(m_Type, null, methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(m_Type, null, methodName, args));
        }

        public IntPtr GetRawObject()
        {
            return AndroidJNIHelper.Handle(m_Object);
        }

        public IntPtr GetRawClass()
        {
            return AndroidJNIHelper.Handle(m_Type);
        }

        /// <summary>
        /// Throws, as a missing class does on a device, when no type has the name.
        /// </summary>
        internal static Type FindClass(string className)
        {
            return typeof(AndroidJavaObject).Assembly.GetType(className, true);
        }

        internal static object Invoke(Type type, object target, string methodName, object[] args)
        {
            BindingFlags flags = BindingFlags.InvokeMethod | BindingFlags.Public
                | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            return Rethrow(() => type.InvokeMember(methodName, flags, null, target, Unwrap(args)));
        }

        /// <summary>
        /// Lets an exception thrown on the Java side come out as itself.
        /// </summary>
        internal static object Rethrow(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static object[] Unwrap(object[] args)
        {
            return Array.ConvertAll(args, a => a is AndroidJavaObject o ? o.m_Object : a);
        }

        private static T Result<T>(object result)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)(result == null ? null : new AndroidJavaObject(result.GetType(), result));
            return (T)result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null)
        {
        }
    }

    /// <summary>
    /// A C# object that Java sees as an implementation of the named interface.
    /// </summary>
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
            AndroidJavaObject.FindClass(javaInterface);
        }

        /// <summary>
        /// Java's call of an interface method: runs the C# method of that name and argument types.
        /// </summary>
        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            AndroidJavaObject.Invoke(GetType(), this, methodName, args);
            return null;
        }
    }

    public struct jvalue
    {
        public IntPtr l;
    }

    public static class AndroidJNIHelper
    {
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature)
        {
            return Handle(((Type)Target(javaClass)).GetMethod(methodName));
        }

        public static jvalue[] CreateJNIArgArray(object[] args)
        {
            return Array.ConvertAll(args, a => new jvalue { l = Handle(a is AndroidJavaObject o ? o.GetRawObject() : a) });
        }

        internal static IntPtr Handle(object obj)
        {
            return obj is IntPtr raw ? raw : GCHandle.ToIntPtr(GCHandle.Alloc(obj));
        }

        internal static object Target(IntPtr handle)
        {
            return GCHandle.FromIntPtr(handle).Target;
        }
    }

    public static class AndroidJNI
    {
        public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
        {
            object[] values = Array.ConvertAll(args, a => AndroidJNIHelper.Target(a.l));
            MethodInfo method = (MethodInfo)AndroidJNIHelper.Target(methodID);
            object result = AndroidJavaObject.Rethrow(() => method.Invoke(AndroidJNIHelper.Target(obj), values));
            return result == null ? IntPtr.Zero : AndroidJNIHelper.Handle(result);
        }
    }
}
