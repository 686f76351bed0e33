using UnityEngine;

/// <summary>
/// A sprite that follows a ProUIButton's state: it shows the sprite it keeps for each state.
/// </summary>
public class EChangeSprite : MonoBehaviour
{
    public UISprite m_Sprite;
    public string normalSprite;
    public string selectedSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    void Awake()
    {
        if (m_Sprite == null)
        {
            m_Sprite = GetComponent<UISprite>();
        }
    }

    public void SetSprite(ProUIButton.State state)
    {
        string strSprite = normalSprite;
        switch (state)
        {
            case ProUIButton.State.Selected:
                strSprite = selectedSprite;
                break;
            case ProUIButton.State.Hover:
                strSprite = hoverSprite;
                break;
            case ProUIButton.State.Pressed:
                strSprite = pressedSprite;
                break;
            case ProUIButton.State.Disabled:
                strSprite = disabledSprite;
                break;
        }
        // A state with no sprite of its own keeps the one shown.
        if (m_Sprite != null && !string.IsNullOrEmpty(strSprite))
        {
            m_Sprite.spriteName = strSprite;
        }
    }
}
