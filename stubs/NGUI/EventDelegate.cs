// Stand-in for NGUI's EventDelegate, BetterList and SpringPanel (outside code: a small working
// replacement, see README.md).
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();
    public delegate void CallbackWithGO(GameObject go);

    readonly Callback m_Callback;

    public EventDelegate(Callback call) { m_Callback = call; }

    public bool Execute()
    {
        if (m_Callback == null)
            return false;
        m_Callback();
        return true;
    }

    /// <summary>Runs every delegate of the list.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del != null)
                del.Execute();
        }
    }
}

public class BetterList<T>
{
    readonly List<T> m_Items = new List<T>();

    /// <summary>
    /// Here size is read-only and counted from the list. In NGUI, size is a writable field beside a
    /// public buffer array.
    /// </summary>
    public int size { get { return m_Items.Count; } }
    public T this[int i] { get { return m_Items[i]; } set { m_Items[i] = value; } }
    public void Add(T item) { m_Items.Add(item); }
}

/// <summary>Moves a panel toward a target over frames, shifting its clip offset with it.</summary>
public class SpringPanel : MonoBehaviour
{
    /// <summary>
    /// No onFinished callback is kept or called here, unlike NGUI's SpringPanel, which calls it
    /// once the panel reaches its target.
    /// </summary>
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null)
            sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.Lerp(before, target, 1f - (float)System.Math.Exp(-strength * Time.deltaTime));
        if ((after - target).sqrMagnitude < 0.0001f)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
            panel.clipOffset -= new Vector2(after.x - before.x, after.y - before.y);
    }
}
