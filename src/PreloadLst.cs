using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The objects loaded ahead of use, set in the inspector.
/// </summary>
public class PreloadLst : MonoBehaviour
{
    public List<GameObject> m_lstItemIcon = new List<GameObject>();
    public List<GameObject> m_lstSkillIcon = new List<GameObject>();
    public List<GameObject> m_lstTitleIcon = new List<GameObject>();
    public List<GameObject> m_lstMainUI = new List<GameObject>();
}
