// The engine stand-in's frame step (not Unity API; see README.md). One Step is one frame of the
// player: pending Start calls, FixedUpdate, Update, coroutines, LateUpdate, the cameras'
// image effects (OnRenderImage), end-of-frame coroutines and timed Destroy, with Time advanced
// by FrameTime.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();

        /// <summary>Seconds of game time one Step takes.</summary>
        public static float FrameTime = 0.02f;

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            Time.Advance(FrameTime);
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (!mb.m_Started && mb.m_Awoken && mb.isActiveAndEnabled && !mb.m_Destroyed)
                {
                    mb.m_Started = true;
                    IEnumerator routine = mb.Call("Start") as IEnumerator;
                    if (routine != null)
                        mb.StartCoroutine(routine);
                }
            }
            // FixedUpdate runs exactly once per Step in this stub. Unity runs it zero or more
            // times per frame, at intervals of Time.fixedDeltaTime, depending on how much game
            // time has passed.
            Send("FixedUpdate");
            Send("Update");
            RunCoroutines(false);
            Send("LateUpdate");
            Camera.RenderAll();
            RunCoroutines(true);
            RunDestroys();
            Input.EndFrame();
        }

        /// <summary>Runs frames.</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
                Step();
        }

        /// <summary>Runs frames until done() holds or maxFrames have run; tells whether it held.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done())
                    return true;
                Step();
            }
            return done();
        }

        /// <summary>The application loses (true) or regains (false) focus, as on a device.</summary>
        public static void SetApplicationPause(bool paused)
        {
            SendToAll("OnApplicationPause", paused);
        }

        internal static void SendToAll(string message, params object[] args)
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.isActiveAndEnabled && !mb.m_Destroyed)
                    mb.Call(message, args);
            }
        }

        /// <summary>Destroys every object and forgets coroutines, invokes and time: a new player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go && go.transform.parent == null)
                    Object.Destroy(go);
            }
            GameObject.s_All.Clear();
            s_Coroutines.Clear();
            s_Destroys.Clear();
            Time.Reset();
            Input.Reset();
            Graphics.Blits.Clear();
            Gizmos.Cubes.Clear();
            Resources.Assets.Clear();
            AssetBundle.s_Loaded.Clear();
            Application.hasQuit = false;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.m_Components)
                {
                    if (c is MonoBehaviour)
                        list.Add((MonoBehaviour)c);
                }
            }
            return list;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed)
                    mb.Call(message);
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine();
            co.m_Owner = owner;
            co.m_Stack.Push(routine);
            Advance(co);
            if (!co.m_Done)
                s_Coroutines.Add(co);
            return co;
        }

        // Runs the coroutine to its next yield and records what it waits for.
        static void Advance(Coroutine co)
        {
            co.m_EndOfFrame = false;
            co.m_ResumeTime = -1f;
            co.m_WaitFor = null;
            co.m_ResumeFrame = Time.frameCount + 1;
            while (co.m_Stack.Count > 0)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.m_Stack.Clear();
                    break;
                }
                if (!more)
                {
                    co.m_Stack.Pop();
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator)
                {
                    co.m_Stack.Push((IEnumerator)cur);
                    continue;
                }
                if (cur is WaitForEndOfFrame)
                {
                    co.m_EndOfFrame = true;
                    co.m_ResumeFrame = Time.frameCount;
                }
                else if (cur is WaitForSeconds)
                {
                    co.m_ResumeTime = Time.time + ((WaitForSeconds)cur).m_Seconds;
                }
                else if (cur is Coroutine || cur is AsyncOperation)
                {
                    co.m_WaitFor = cur;
                }
                return;
            }
            co.m_Done = true;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (co.m_EndOfFrame != endOfFrame || Time.frameCount < co.m_ResumeFrame)
                return false;
            if (co.m_ResumeTime >= 0f && Time.time < co.m_ResumeTime)
                return false;
            if (co.m_WaitFor is Coroutine && !((Coroutine)co.m_WaitFor).m_Done)
                return false;
            if (co.m_WaitFor is AsyncOperation && !((AsyncOperation)co.m_WaitFor).isDone)
                return false;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done)
                    continue;
                if (!co.m_Owner || !co.m_Owner.gameObject.activeInHierarchy)
                {
                    co.m_Done = true;
                    continue;
                }
                if (Ready(co, endOfFrame))
                    Advance(co);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines)
            {
                if (co.m_Owner == owner)
                    co.m_Done = true;
            }
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (var pair in s_Destroys.ToArray())
            {
                if (Time.time >= pair.Value)
                {
                    s_Destroys.Remove(pair);
                    Object.Destroy(pair.Key);
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float fixedTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float frame)
        {
            frameCount++;
            unscaledDeltaTime = frame;
            deltaTime = frame * timeScale;
            time += deltaTime;
            // In this stub fixedTime grows by each frame's scaled time. In Unity it advances in
            // steps of Time.fixedDeltaTime as the fixed updates run.
            fixedTime += deltaTime;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = fixedTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
