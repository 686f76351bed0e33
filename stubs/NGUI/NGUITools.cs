// Stand-in for NGUI's NGUITools (outside code: a small working replacement, see README.md).
using UnityEngine;

public static class NGUITools
{
    public static Vector2 screenSize { get { return new Vector2(Screen.width, Screen.height); } }

    /// <summary>Marks an object changed for the editor; nothing to do outside it.</summary>
    public static void SetDirty(Object obj, string undoName)
    {
    }

    /// <summary>The component on the object or the nearest parent that has one.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
                return comp;
        }
        return null;
    }

    /// <summary>Sets the layer of every child, all the way down.</summary>
    public static void SetChildLayer(Transform t, int layer)
    {
        foreach (Transform child in t)
        {
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    /// <summary>The raycast depth of the object's widget, else the lowest of its children's, else 0.</summary>
    public static int CalculateRaycastDepth(GameObject go)
    {
        UIWidget w = go.GetComponent<UIWidget>();
        if (w != null)
            return w.raycastDepth;
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
            return 0;
        int depth = int.MaxValue;
        foreach (UIWidget child in widgets)
            depth = Mathf.Min(depth, child.raycastDepth);
        return depth;
    }
}
