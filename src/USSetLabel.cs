/*
 * Sets the sprite names of two optional sprites, or the text of one optional label; unassigned
 * targets are skipped.
 */
using UnityEngine;
using UnityEngine.UI;


public class USSetLabel : MonoBehaviour {


    public UISprite m_Sprite1;
    public UISprite m_Sprite2;
    public UILabel m_Label1;

    public void SetLabel(string label, string label2)
    {
        if (m_Sprite1 != null)
            m_Sprite1.spriteName = label;

        if (m_Sprite2 != null)
            m_Sprite2.spriteName = label2;
    }

    public void SetLabel(string str)
    {
        if (m_Label1 != null)
        {
            m_Label1.text = str;
        }
    }
}
