using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lists of a prefab's parts, filled in the inspector, for code that looks them up by index.
/// </summary>
public class AttributeList : MonoBehaviour
{
    public List<GameObject> m_lstGameObj = new List<GameObject>();
    public List<UILabel> m_lstLabel = new List<UILabel>();
    public List<UISprite> m_lstSprite = new List<UISprite>();
    public List<UITexture> m_lstTexture = new List<UITexture>();
    public List<UIButton> m_lstUIButton = new List<UIButton>();
    public List<int> m_lstIntValue = new List<int>();
    public List<AnimationCurve> m_lstAnimCurve = new List<AnimationCurve>();
    public List<float> m_lstFloatValue = new List<float>();
    public List<Font> m_lstFont = new List<Font>();
    public List<RuntimeAnimatorController> m_AnimaControl = new List<RuntimeAnimatorController>();
}
