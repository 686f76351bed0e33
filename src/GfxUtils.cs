using UnityEngine;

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
        float screenAspect = (float)Screen.width / (float)Screen.height;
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
}
