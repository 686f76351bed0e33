/*
 * Copies an NGUI alpha into the _Alpha shader property of every renderer on this object and its
 * children. FixedUpdate polls the parent panel, or with UpdateByWidget the nearest parent widget,
 * and calls Alpha only when the value has changed.
 */
using UnityEngine;

public class UIParticleAlpha : MonoBehaviour 
{
    UIPanel m_Panel;
    Renderer[] vRenders;
    MaterialPropertyBlock propertyBlock;

    public bool UpdateByWidget;
    private UIWidget m_Widget;
    float m_fCachedAlpha = 1;
    void Start()
    { 
        propertyBlock = new MaterialPropertyBlock();
        m_Panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if(m_Panel != null)
            m_fCachedAlpha = m_Panel.alpha;
    }

    private void OnDisable()
    {
        // FixedUpdate does not run while disabled, so a fully transparent panel is pushed as 0
        // right away.
        if (m_Panel != null && m_Panel.alpha == 0)
        {
            m_fCachedAlpha = 0;
            Alpha();

        }
    }

    void FixedUpdate()
    {
        if(UpdateByWidget)
        {
            if(m_Widget== null)
            {
                m_Widget = transform.GetComponentInParent<UIWidget>();
            }
            if (m_Widget && m_fCachedAlpha != m_Widget.alpha)
            {
                m_fCachedAlpha = m_Widget.alpha;
                Alpha();
            }
        }
        else
        {
            if (m_Panel && m_fCachedAlpha != m_Panel.alpha)
            {
                m_fCachedAlpha = m_Panel.alpha;
                Alpha();
            }
        }
    }
    
    public void Alpha()
    {
        // Needs a panel even in widget mode; the renderer list, inactive ones included, is
        // gathered once and not refreshed.
        if (m_Panel)
        {
            if (vRenders == null)
            {
                vRenders = GetComponentsInChildren<Renderer>(true);
            }
            for(int i =0;i< vRenders.Length;i++)
            {
                var render = vRenders[i];
                render.GetPropertyBlock(propertyBlock);
                propertyBlock.SetFloat("_Alpha", m_fCachedAlpha);
                render.SetPropertyBlock(propertyBlock);
            }
        }
    }
}
