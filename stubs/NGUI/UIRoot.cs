// Stand-in for NGUI's UIRoot (outside code: a small working replacement, see README.md): the UI's
// root, listed while enabled, with the height in pixels that the UI is laid out for.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public static List<UIRoot> list = new List<UIRoot>();

    public int manualHeight = 720;

    public int activeHeight { get { return manualHeight; } }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}
