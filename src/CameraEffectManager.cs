using UnityEngine;

/// <summary>
/// The main camera's effect holder: it wakes on the main camera and turns the effects over it on
/// and off.
/// </summary>
public class CameraEffectManager : MonoBehaviour
{
    public static CameraEffectManager instance;

    private ImageEffect_BlurAndHollow m_BoxBlur;

    void Awake()
    {
        instance = this;
        GfxLogicBrige.Instance.CameraEffectManager = this;
    }

    /// <summary>
    /// Blurs the camera's picture at that strength.
    /// </summary>
    public void ShowBoxBlur(int nStrength)
    {
        if (m_BoxBlur == null)
        {
            m_BoxBlur = GetComponent<ImageEffect_BlurAndHollow>();
        }
        if (m_BoxBlur == null)
        {
            m_BoxBlur = gameObject.AddComponent<ImageEffect_BlurAndHollow>();
        }
        m_BoxBlur.m_nBlurStrength = nStrength;
        m_BoxBlur.enabled = true;
    }

    public void HideBoxBlur()
    {
        if (m_BoxBlur != null)
        {
            m_BoxBlur.enabled = false;
        }
    }
}
