// Stand-in for Unity's bridge to Java: the "Java" side is the stand-in classes in stubs/
// whose namespace and name are the Java class name; a call runs the method of that name.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly object target;

        internal AndroidJavaObject(object target)
        {
            this.target = target;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(target.GetType(), target, methodName, args));
        }

        internal static object Invoke(Type type, object self, string methodName, object[] args)
        {
            object[] values = args.Select(arg => arg is AndroidJavaObject javaObject ? javaObject.target : arg).ToArray();
            return type.GetMethod(methodName).Invoke(self, values);
        }

        internal static T Result<T>(object result)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(result) : (T)result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly Type type;

        public AndroidJavaClass(string className) : base(null)
        {
            type = Type.GetType(className, true);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(type, null, methodName, args));
        }
    }
}
