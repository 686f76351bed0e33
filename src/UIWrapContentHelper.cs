using UnityEngine;

/// <summary>
/// Wrapped list items: the callback that the hot update hands in.
/// </summary>
public class UIWrapContentHelper
{
    public delegate void UIWrapContentRenderDelegate(GameObject obj, int index);
}
