using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the camera's image effects: started with its parameter list, it updates each frame
/// while playing and renders the camera's picture through its material.
/// </summary>
public abstract class ImageEffectBase : MonoBehaviour
{
    public Shader shader;
    private Material m_Material;
    protected bool m_bSwitch = false;

    public bool IsPlaying { get; protected set; }

    protected Material material
    {
        get
        {
            if (m_Material == null)
            {
                m_Material = new Material(shader);
            }
            return m_Material;
        }
    }

    /// <summary>
    /// Starts the effect with its parameters; index 0 is the switch, so a list whose index 0 is 0
    /// switches a playing effect off. A null list starts it with its defaults.
    /// </summary>
    public void PlayImageEffect(List<float> paramList)
    {
        OnInitParams(paramList);
        if (m_bSwitch)
        {
            IsPlaying = true;
        }
    }

    protected virtual void OnInitParams(List<float> paramList)
    {
        m_bSwitch = paramList == null || paramList[0] > 0f;
    }

    public virtual void RenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination);
    }

    public virtual void UpdateImageEffect()
    {
    }

    void Update()
    {
        if (IsPlaying)
        {
            UpdateImageEffect();
        }
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        RenderImage(source, destination);
    }
}
