// Stand-in for UnityEngine.Object (engine stand-in, see README.md): names, instance ids, the
// "destroyed equals null" rule, Destroy, Instantiate and Find, written from how the scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// An object counts as null once m_Destroyed is set, and every object, clones included, takes a
    /// new instance id from a static counter that also serves as its hash code.
    /// </summary>
    public class Object
    {
        static int s_NextId = 1;
        readonly int m_InstanceID = s_NextId++;
        internal bool m_Destroyed;

        public virtual string name { get; set; }


        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }
        public override int GetHashCode() { return m_InstanceID; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
                return;
            // A delay of zero or less destroys the object at once here. Unity instead defers
            // Destroy until after the current frame's update, and only DestroyImmediate acts at
            // once, so code that touches the object later in the same frame finds it null here but
            // not in Unity.
            if (t > 0f)
                EngineLoop.DestroyLater(obj, t);
            else
                obj.DestroyNow();
        }

        public static void DestroyImmediate(Object obj) { Destroy(obj, 0f); }

        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform t = TransformOf(target);
            if (t != null)
                t.root.gameObject.m_DontDestroyOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return Instantiate(original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = TransformOf(clone);
            if (t != null)
                t.SetParent(parent, worldPositionStays);
            return clone;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = TransformOf(clone);
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        public static Object Instantiate(Object original)
        {
            if (IsNull(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject source = go != null ? go : comp.gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject cloneGo = source.CloneTree(null, map);
            foreach (var pair in map)
            {
                Component c = pair.Value as Component;
                if (c != null && !(c is Transform))
                    Remap(c, map);
            }
            cloneGo.name = source.name + "(Clone)";
            cloneGo.ActivateTree();
            return go != null ? (Object)cloneGo : map[comp];
        }

        static Transform TransformOf(Object o)
        {
            if (o is GameObject)
                return ((GameObject)o).transform;
            if (o is Component)
                return ((Component)o).transform;
            return null;
        }

        // References into the copied hierarchy point at the copies, as Unity's Instantiate does.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object)
                    {
                        Object mapped;
                        if (map.TryGetValue((Object)v, out mapped))
                            f.SetValue(c, mapped);
                    }
                    else if (v is Array)
                    {
                        var arr = (Array)((Array)v).Clone();
                        for (int i = 0; i < arr.Length; i++)
                        {
                            Object o = arr.GetValue(i) as Object, mapped;
                            if (o != null && map.TryGetValue(o, out mapped))
                                arr.SetValue(mapped, i);
                        }
                        f.SetValue(c, arr);
                    }
                    else if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var list = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object item in (IList)v)
                        {
                            Object o = item as Object, mapped;
                            list.Add(o != null && map.TryGetValue(o, out mapped) ? mapped : item);
                        }
                        f.SetValue(c, list);
                    }
                }
            }
        }

        internal virtual Object CloneAsset() { return CloneShallow(); }

        internal Object CloneShallow()
        {
            Object copy = (Object)MemberwiseClone();
            typeof(Object).GetField("m_InstanceID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(copy, s_NextId++);
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var result = new List<T>();
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                if (go is T)
                    result.Add(go as T);
                foreach (Component c in go.m_Components)
                {
                    if (c is T && (!(c is Behaviour) || ((Behaviour)(object)c).enabled))
                        result.Add(c as T);
                }
            }
            return result.ToArray();
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
