using UnityEngine;

/// <summary>
/// An item of a scroll view that can scroll itself to the middle of the view.
/// </summary>
public class ScrollviewItemFit : MonoBehaviour
{
    /// <summary>
    /// Springs the scroll view's panel, at that strength, until this item sits in the middle of its
    /// clip region.
    /// </summary>
    public void MoveToCenter(float fStrength)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null)
        {
            return;
        }
        Vector4 clip = panel.finalClipRegion;
        Vector3 itemPos = panel.cachedTransform.InverseTransformPoint(transform.position);
        Vector3 offset = new Vector3(itemPos.x - clip.x, itemPos.y - clip.y, 0f);
        SpringPanel.Begin(panel.gameObject, panel.cachedTransform.localPosition - offset, fStrength);
    }
}
