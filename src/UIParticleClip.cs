/*
 * Keeps particle renderers under an NGUI element clipped, scaled and shown in step with their
 * panel and parent widget. Start finds the panel, hooks the parent widget's onChange to rescale
 * this transform, then clips. Clip writes the panel's clip rectangle into every material that has
 * _Clip, on Start, on enable and, with m_IsUpdateCalc, on each FixedUpdate. FixedUpdate also hides
 * the active children when the panel's final alpha falls through 0.8, and re-shows those same
 * children when it rises back.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIParticleClip : MonoBehaviour
{
    public UIPanel m_Panel;
    public bool  m_IsUpdateCalc;
    private float m_fCachedAlpha;

    private float m_FaceInAlpha = 0.8f;
    private float m_FaceOutAlpha = 0.8f;

    private UIWidget m_ParentWidget;
    private int m_nLocalWidth;
    private int m_nLocalHeight;

    List<GameObject> m_ChildList = new List<GameObject>();
    private MaterialPropertyBlock m_prop;
    void Start()
    {
        m_prop = new MaterialPropertyBlock();
        if (m_Panel == null)
        {
            m_Panel = GetComponentInParent<UIPanel>();
            if (m_Panel != null)
                m_fCachedAlpha = m_Panel.alpha;
        }

        m_ParentWidget = transform.parent.GetComponent<UIWidget>();
        if(m_ParentWidget != null)
        {
            m_ParentWidget.onChange = OnParentSizeChange;

            // Only zero sizes are filled in, so a height passed to SetLocalHeight before Start is
            // kept as the reference size.
            if (m_nLocalWidth == 0)
            {
                m_nLocalWidth = m_ParentWidget.width;
            }

            if (m_nLocalHeight == 0)
            {
                m_nLocalHeight = m_ParentWidget.height;
            }
        }

        OnParentSizeChange();

        Clip();
    }
    private void OnEnable()
    {
        Clip();
    }

    public void SetLocalHeight(int nLocalHeight)
    {
        m_nLocalHeight = nLocalHeight;
    }

    void FixedUpdate()
    {
        if (m_Panel)
        {
            if (m_IsUpdateCalc)
            {
                Clip();
            }

            // Example: alpha going from 1.0 to 0.7 calls FaceOut, and from 0.7 to 0.9 calls
            // FaceIn; when m_Panel was set in the Inspector the cached alpha starts at 0, so the
            // first change calls FaceIn with an empty list.
            if (m_fCachedAlpha != m_Panel.finalAlpha)
            {
                if (m_fCachedAlpha > m_FaceOutAlpha && m_Panel.finalAlpha <= m_FaceOutAlpha)
                    FaceOut();

                if (m_fCachedAlpha <= m_FaceInAlpha && m_Panel.finalAlpha >= m_FaceInAlpha)
                    FaceIn();

                m_fCachedAlpha = m_Panel.finalAlpha;
            }
        }
    }

    private void FaceIn()
    {
        for(int i = 0; i < m_ChildList.Count; i++)
        {
            m_ChildList[i].SetActive(true);
        }
    }

    private void FaceOut()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i).gameObject;
            // Children already inactive are dropped from the list so FaceIn will not activate
            // them; every child is then deactivated.
            if (child.activeSelf)
            {
                if(!m_ChildList.Contains(child.gameObject))
                    m_ChildList.Add(child.gameObject);
            }
            else
            {
                if(m_ChildList.Contains(child))
                    m_ChildList.Remove(child);
            }

            child.SetActive(false);
        }
    }

    void OnParentSizeChange()
    {
        // Zero reference sizes skip rescaling, which also avoids dividing by zero.
        if(m_nLocalWidth !=0 && m_nLocalHeight !=0)
        {
            try
            {
                if (transform != null)
                {
                    var localScale = transform.localScale;
                    var sx = localScale.x;
                    var sy = localScale.y;
                    var sz = localScale.z;

                    // Example: parent width going from 200 to 300 with scale.x 1 gives scale.x
                    // 1.5, and 300 becomes the new reference width.
                    sx = sx * ((float)m_ParentWidget.width / (float)m_nLocalWidth);
                    sy = sy * ((float)m_ParentWidget.height / (float)m_nLocalHeight);

                    transform.localScale = new Vector3(sx, sy, sz);

                    m_nLocalWidth = m_ParentWidget.width;
                    m_nLocalHeight = m_ParentWidget.height;
                }
            }
            catch(System.Exception e)
            {

            }
        }

    }
    public void Clip()
    {
        if (m_Panel && m_Panel.hasClipping)
        {
            Vector4 clipArea = CalcClipArea();
            Renderer[] renders = GetComponentsInChildren<Renderer>(true);
            foreach (var render in renders)
            {
                // Renderer.materials returns per-renderer material instances, so the clip is set
                // on those copies rather than on the shared materials; inactive renderers are
                // included.
                var materials = render.materials;
                foreach(var material in materials)
                {
                    if(material.HasProperty("_Clip"))
                        material.SetVector("_Clip", clipArea);
                }
            }
        }
    }
    private Vector4 CalcClipArea()
    {
        Vector4 vFinalClipRegion = m_Panel.finalClipRegion;
        Vector4 vec = new Vector4
        {
            x = vFinalClipRegion.x - vFinalClipRegion.z / 2,
            y = vFinalClipRegion.y - vFinalClipRegion.w / 2,
            z = vFinalClipRegion.x + vFinalClipRegion.z / 2,
            w = vFinalClipRegion.y + vFinalClipRegion.w / 2,
        };

        UIRoot uirRoot = UIRoot.list[0];
        Vector3 v3Pos = m_Panel.transform.position - uirRoot.transform.position;
        // Half extents around the centre are scaled by 2/activeHeight and offset by the panel's
        // world position relative to the root; with activeHeight 720, a 400-wide region spans
        // about ±0.556.
        float fScale = 2 / (float)uirRoot.activeHeight;
        Vector4 v4 = new Vector4
        {
            x = v3Pos.x + vec.x * fScale,
            y = v3Pos.y + vec.y * fScale,
            z = v3Pos.x + vec.z * fScale,
            w = v3Pos.y + vec.w * fScale,
        };
        return v4;
    }
}
