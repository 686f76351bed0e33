// Stand-in for UnityEngine.AndroidJavaClass and AndroidJavaObject (a device stand-in, see
// README.md): no Java runs. A call answers what the host or a test registered for that method,
// else the type's default (a Java object answers a stand-in object); billing ("pay") answers
// unpaid. Every call is recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Stand-in only: what a method answers, by method name.</summary>
        public static readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();

        /// <summary>Stand-in only: every call made, as "class.method".</summary>
        public static readonly List<string> Calls = new List<string>();

        /// <summary>Stand-in only: what billing answers while no test has registered "pay".</summary>
        public const string Unpaid = "unpaid";

        readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        T Answer<T>(string method, object[] args)
        {
            Calls.Add(m_ClassName + "." + method);
            Func<object[], object> answer;
            if (Answers.TryGetValue(method, out answer))
                return (T)answer(args);
            if (method == "pay" && typeof(T) == typeof(string))
                return (T)(object)Unpaid;
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(m_ClassName + "." + method);
            return default(T);
        }

        public void Call(string methodName, params object[] args) { Answer<object>(methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Answer<T>(methodName, args); }
        public void CallStatic(string methodName, params object[] args) { Answer<object>(methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Answer<T>(methodName, args); }
        public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName, new object[0]); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
