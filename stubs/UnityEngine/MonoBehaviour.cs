// Stand-in for UnityEngine.MonoBehaviour (engine stand-in, see README.md): messages reached by
// name through reflection, private methods included, as Unity does; coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Lifecycle messages are looked up by name and exact argument count, from the script's own
    /// type up to but not including MonoBehaviour, with lookups cached per type. A message with no
    /// matching method is skipped, and Call returns null.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        internal bool m_Started;

        internal override void EngineAwake()
        {
            m_Awoken = true;
            Call("Awake");
        }

        internal override void EngineEnable() { Call("OnEnable"); }

        internal override void EngineDisable() { Call("OnDisable"); }

        internal override void EngineDestroy()
        {
            EngineLoop.StopCoroutines(this);
            Call("OnDestroy");
        }

        internal override void ResetForClone()
        {
            base.ResetForClone();
            m_Started = false;
        }

        static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + argCount;
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found))
                return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
            }
            s_Methods[key] = found;
            return found;
        }

        // Calls the message; an exception is logged and the caller goes on, as in the engine.
        internal object Call(string name, params object[] args)
        {
            MethodInfo m = FindMethod(GetType(), name, args.Length);
            if (m == null)
                return null;
            try
            {
                return m.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal bool Receive(string name, object value)
        {
            MethodInfo m1 = FindMethod(GetType(), name, 1);
            if (m1 != null)
            {
                Call(name, value);
                return true;
            }
            if (FindMethod(GetType(), name, 0) != null)
            {
                Call(name);
                return true;
            }
            return false;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineLoop.Start(this, routine);
        }


    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal MonoBehaviour m_Owner;
        internal bool m_Done;
        internal int m_ResumeFrame;
        internal bool m_EndOfFrame;
        internal float m_ResumeTime = -1f;
        internal object m_WaitFor;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_IsDone = () => true;
        internal float m_Progress;
        public bool isDone { get { return m_IsDone(); } }
        public float progress { get { return isDone ? 1f : m_Progress; } }
    }
}
