// Stand-in for NGUI's rectangles, widgets and panels (outside code: a small working replacement,
// see README.md): they keep size, alpha, colour and depth; a panel keeps its clip region.
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    /// <summary>The alpha with every parent panel's alpha applied.</summary>
    public abstract float finalAlpha { get; }
}

public class UIWidget : UIRect
{
    public delegate void OnDimensionsChanged();

    public OnDimensionsChanged onChange;
    public int depth;
    public Color color = Color.white;
    int m_Width = 100;
    int m_Height = 100;

    public override float alpha { get { return color.a; } set { color.a = value; } }

    public override float finalAlpha
    {
        get
        {
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            return alpha * (panel != null ? panel.finalAlpha : 1f);
        }
    }

    public int width { get { return m_Width; } set { SetSize(value, m_Height); } }
    public int height { get { return m_Height; } set { SetSize(m_Width, value); } }

    /// <summary>The depth a raycast sorts by: the panel's depth first, then the widget's.</summary>
    public int raycastDepth
    {
        get
        {
            UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
            return (panel != null ? panel.depth * 1000 : 0) + depth;
        }
    }

    /// <summary>Puts the widget on whole pixels.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
    }

    void SetSize(int w, int h)
    {
        if (w == m_Width && h == m_Height)
            return;
        m_Width = w;
        m_Height = h;
        if (onChange != null)
            onChange();
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D;
}

public class UIDrawCall
{
    public enum Clipping
    {
        None = 0,
        TextureMask = 1,
        SoftClip = 3,
        ConstrainButDontClip = 4,
    }
}

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    float m_Alpha = 1f;
    public int depth;
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    public Vector4 baseClipRegion;
    public Vector2 clipOffset;

    public override float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }

    public override float finalAlpha
    {
        get
        {
            Transform up = transform.parent;
            UIPanel parent = up != null ? NGUITools.FindInParents<UIPanel>(up.gameObject) : null;
            return m_Alpha * (parent != null ? parent.finalAlpha : 1f);
        }
    }

    public Transform cachedTransform { get { return transform; } }

    public bool hasClipping { get { return clipping == UIDrawCall.Clipping.SoftClip || clipping == UIDrawCall.Clipping.TextureMask; } }

    /// <summary>The clip region in the panel's space: centre (x, y) moved by the offset, size (z, w).</summary>
    public Vector4 finalClipRegion
    {
        get { return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); }
    }

    /// <summary>Whether a world point is shown: the panel is not faded out and the point is inside its clip region.</summary>
    public bool IsVisible(Vector3 worldPos)
    {
        if (finalAlpha < 0.001f)
            return false;
        if (!hasClipping)
            return true;
        Vector3 p = transform.InverseTransformPoint(worldPos);
        Vector4 r = finalClipRegion;
        return Math.Abs(p.x - r.x) <= r.z / 2f && Math.Abs(p.y - r.y) <= r.w / 2f;
    }
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UISlider : UIWidget
{
    public float value;
}

public class UITexture : UIWidget
{
}
