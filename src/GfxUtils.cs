using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public static class GfxUtils
{
    private const float ADAPTER_ASPECT = 1.7777778f;

    /// <summary>
    /// The scale that fits a UI-layer object made for 16:9 to the screen: a wider screen stretches
    /// x, a narrower one y.
    /// </summary>
    public static Vector3 GetAdapterScale()
    {
        Vector3 scale = Vector3.one;
        float screenAspect = (float)Screen.width / Screen.height;
        if (screenAspect > ADAPTER_ASPECT)
        {
            scale.x = screenAspect / ADAPTER_ASPECT;
        }
        else
        {
            scale.y = ADAPTER_ASPECT / screenAspect;
        }
        return scale;
    }

    /// <summary>
    /// The signed angle in radians from the first direction to the second in the XZ plane
    /// (x toward z is positive); with Unity's yaw this is the first yaw less the second.
    /// </summary>
    public static float GetRotateAngle(float x1, float z1, float x2, float z2)
    {
        return Mathf.Atan2(x1 * z2 - z1 * x2, x1 * x2 + z1 * z2);
    }

    /// <summary>
    /// Fills the list with every descendant of the transform.
    /// </summary>
    public static void GetComponentInChilds(Transform tran, List<Transform> lstChild)
    {
        foreach (Transform child in tran)
        {
            lstChild.Add(child);
            GetComponentInChilds(child, lstChild);
        }
    }

    /// <summary>
    /// Whether a UI object hit at that point is really shown: active, not faded out, and inside
    /// its panel's clip region.
    /// </summary>
    public static bool IsHitVisibal(Vector3 vHitPoint, GameObject goHit)
    {
        if (goHit == null || !goHit.activeInHierarchy)
        {
            return false;
        }
        UIWidget widget = goHit.GetComponent<UIWidget>();
        if (widget != null && widget.finalAlpha < 0.001f)
        {
            return false;
        }
        UIPanel panel = NGUITools.FindInParents<UIPanel>(goHit);
        return panel == null || panel.IsVisible(vHitPoint);
    }

    /// <summary>
    /// The nearest point on the navigation mesh, or the point itself when none is near.
    /// </summary>
    public static Vector3 GetNavSamplePosition(Vector3 vPos)
    {
        NavMeshHit hit;
        if (NavMesh.SamplePosition(vPos, out hit, 10f, NavMesh.AllAreas))
        {
            return hit.position;
        }
        return vPos;
    }
}
