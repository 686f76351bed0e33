// Stand-in for UnityEngine.GameObject and Component (engine stand-in, see README.md): the object
// tree, components, activation with its Awake/OnEnable/OnDisable messages, and SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_All = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        bool m_ActiveSelf = true;
        bool m_Building;
        internal bool m_DontDestroyOnLoad;

        /// <summary>
        /// Any int is kept here, while Unity refuses a layer outside 0 to 31 and logs an error.
        /// </summary>
        public int layer;
        /// <summary>
        /// Any string can be assigned here, while Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            s_All.Add(this);
            Transform t = new Transform();
            t.m_GameObject = this;
            m_Components.Add(t);
        }

        // An asset's object (a loaded prefab): out of the scene, so nothing updates or finds it,
        // and its components don't wake until it is instantiated.
        internal static GameObject CreateAsset(string name)
        {
            GameObject go = new GameObject(name);
            s_All.Remove(go);
            go.m_Building = true;
            return go;
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        public Transform transform { get { return (Transform)m_Components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf)
                    return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (value == m_ActiveSelf)
                return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (was != activeInHierarchy)
                ActiveChanged(!was);
        }

        // Sends the messages of a change of activeInHierarchy down the tree.
        internal void ActiveChanged(bool nowActive)
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (c.m_Destroyed)
                    continue;
                if (nowActive)
                {
                    if (!c.m_Awoken)
                        c.EngineAwake();
                    if (c.IsEnabledSelf() && !c.m_Destroyed)
                        c.EngineEnable();
                }
                else if (c.IsEnabledSelf())
                {
                    c.EngineDisable();
                }
            }
            foreach (Transform child in transform.m_Children.ToArray())
            {
                if (child.gameObject.m_ActiveSelf)
                    child.gameObject.ActiveChanged(nowActive);
            }
        }

        public bool CompareTag(string t) { return tag == t; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
                throw new ArgumentException("Can't add component of type " + componentType.Name);
            // Unlike Unity, this stub adds no components that a RequireComponent attribute on the
            // type asks for, and it does not refuse a second instance of a type marked
            // DisallowMultipleComponent.
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (!m_Building && activeInHierarchy)
            {
                c.EngineAwake();
                if (c.IsEnabledSelf() && !c.m_Destroyed)
                    c.EngineEnable();
            }
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c))
                    return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var result = new List<T>();
            foreach (Component c in m_Components)
            {
                if (c is T)
                    result.Add((T)(object)c);
            }
            return result.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, list);
            return list.ConvertAll(c => (T)(object)c).ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            result.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> result)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c))
                    result.Add(c);
            }
            foreach (Transform child in transform.m_Children)
                child.gameObject.CollectInChildren(type, includeInactive, result);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy)
                    continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null && !c.Equals(null))
                    return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && mb.Receive(methodName, value))
                    received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject go in s_All)
                {
                    if (go.transform.parent == null && go.name == rootName && go.activeInHierarchy)
                    {
                        if (slash < 0)
                            return go;
                        Transform t = go.transform.Find(path.Substring(slash + 1));
                        if (t != null && t.gameObject.activeInHierarchy)
                            return t.gameObject;
                    }
                }
                return null;
            }
            foreach (GameObject go in s_All)
            {
                if (go.name == name && go.activeInHierarchy)
                    return go;
            }
            return null;
        }


        internal override void DestroyNow()
        {
            if (m_Destroyed)
                return;
            bool wasActive = activeInHierarchy;
            DestroyTree(wasActive);
            transform.DetachFromParent();
        }

        void DestroyTree(bool active)
        {
            foreach (Transform child in transform.m_Children.ToArray())
                child.gameObject.DestroyTree(active && child.gameObject.m_ActiveSelf);
            foreach (Component c in m_Components.ToArray())
            {
                if (active && c.IsEnabledSelf())
                    c.EngineDisable();
                if (c.m_Awoken)
                    c.EngineDestroy();
                c.m_Destroyed = true;
            }
            m_Destroyed = true;
            s_All.Remove(this);
        }

        // Copies this object and its children into new objects, recording each copy in map;
        // their messages wait for ActivateTree.
        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(name);
            go.m_Building = true;
            go.layer = layer;
            go.tag = tag;
            go.m_ActiveSelf = m_ActiveSelf;
            map[this] = go;
            Transform t = go.transform;
            map[transform] = t;
            t.CopyLocal(transform);
            if (parent != null)
                t.SetParentRaw(parent);
            foreach (Component c in m_Components)
            {
                if (c is Transform)
                    continue;
                Component copy = (Component)c.CloneShallow();
                copy.m_GameObject = go;
                copy.ResetForClone();
                go.m_Components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in transform.m_Children)
                child.gameObject.CloneTree(t, map);
            return go;
        }

        internal void ActivateTree()
        {
            foreach (Transform child in transform.m_Children)
                child.gameObject.ClearBuilding();
            m_Building = false;
            if (activeInHierarchy)
                ActiveChanged(true);
        }

        void ClearBuilding()
        {
            m_Building = false;
            foreach (Transform child in transform.m_Children)
                child.gameObject.ClearBuilding();
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Awoken;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }
        public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

        public bool CompareTag(string t) { return m_GameObject.tag == t; }
        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { m_GameObject.GetComponentsInChildren(includeInactive, result); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }

        internal virtual bool IsEnabledSelf() { return true; }
        internal virtual void EngineAwake() { m_Awoken = true; }
        internal virtual void EngineEnable() { }
        internal virtual void EngineDisable() { }
        internal virtual void EngineDestroy() { }
        internal virtual void ResetForClone() { m_Awoken = false; }

        internal override void DestroyNow()
        {
            if (m_Destroyed)
                return;
            if (this is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + name + "'.");
                return;
            }
            if (m_GameObject.activeInHierarchy && IsEnabledSelf())
                EngineDisable();
            if (m_Awoken)
                EngineDestroy();
            m_GameObject.m_Components.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (value == m_Enabled)
                    return;
                m_Enabled = value;
                if (m_GameObject != null && m_GameObject.activeInHierarchy && m_Awoken)
                {
                    if (value)
                        EngineEnable();
                    else
                        EngineDisable();
                }
            }
        }

        public bool isActiveAndEnabled { get { return m_Enabled && m_GameObject.activeInHierarchy; } }

        internal override bool IsEnabledSelf() { return m_Enabled; }
    }
}
