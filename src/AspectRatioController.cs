using System;
using UnityEngine;

/// <summary>
/// Guards quitting: a quit request goes through only while IsCanQuit; otherwise QuitBackCall is
/// called instead (to ask the player).
/// </summary>
public class AspectRatioController : MonoBehaviour
{
    public static AspectRatioController Inst;

    public Action QuitBackCall;

    private bool m_bIsCanQuit = false;

    public bool IsCanQuit
    {
        set { m_bIsCanQuit = value; }
    }

    void Awake()
    {
        Inst = this;
        DontDestroyOnLoad(gameObject);
        Application.wantsToQuit += OnWantsToQuit;
    }

    void OnDestroy()
    {
        Application.wantsToQuit -= OnWantsToQuit;
    }

    private bool OnWantsToQuit()
    {
        if (m_bIsCanQuit)
        {
            return true;
        }
        if (QuitBackCall != null)
        {
            QuitBackCall();
        }
        return false;
    }
}
