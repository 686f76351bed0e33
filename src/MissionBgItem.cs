/*
 * Keeps a mission background item's sprite, inner widget and own widget as tall as its two labels
 * combined, and resizes only when a label height changes.
 */
using UnityEngine;

public class MissionBgItem : MonoBehaviour
{
    public UILabel m_LabelDesc;
    public UILabel m_LabelName;
    public UISprite m_Sprite;
    public UIWidget m_Widget;

    private void Awake()
    {
        InitAttr();
    }

    /// <summary>
    /// Relies on AttributeList order: labels 0 and 1, sprite 0, and the UIWidget on game object 1.
    /// A missing entry throws here in Awake.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attributeList = base.gameObject.GetComponent<AttributeList>();
        m_LabelDesc = attributeList.m_lstLabel[0];
        m_LabelName = attributeList.m_lstLabel[1];
        m_Sprite = attributeList.m_lstSprite[0];
        m_Widget = attributeList.m_lstGameObj[1].GetComponent<UIWidget>();
        m_selfWidget = base.gameObject.GetComponent<UIWidget>();
    }

    private int m_CachedDescHeight;
    private int m_CachedNameHeight;
    private int m_CachedSpriteHeight;
    private UIWidget m_selfWidget;

    private void Update()
    {
        if (m_Sprite != null && m_LabelDesc != null && m_LabelName != null)
        {
            // Cached heights start at 0, so the first frame with laid-out labels resizes. Example:
            // label heights of 40 and 20 give 40 + 20 + 14 = 74 for all three widgets.
            if (m_CachedDescHeight != m_LabelDesc.height
                            || m_CachedNameHeight != m_LabelName.height)
            {
                m_CachedDescHeight = m_LabelDesc.height;
                m_CachedNameHeight = m_LabelName.height;
                m_Sprite.height = m_LabelDesc.height + m_LabelName.height + 14;
                m_Widget.height = m_Sprite.height;
                m_selfWidget.height = m_Sprite.height;
                
                if(m_CachedSpriteHeight != -m_Sprite.height/2)
                {
                    m_CachedSpriteHeight = -m_Sprite.height/2;
                }
            }
        }
    }
}
