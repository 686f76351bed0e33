using UnityEngine;

/// <summary>
/// Blurs the camera's picture while enabled: m_nBlurStrength passes of the blur at quarter size,
/// then the blend back over the picture.
/// </summary>
public class ImageEffect_BlurAndHollow : ImageEffectBase
{
    public int m_nBlurStrength = 4;

    public override void RenderImage(RenderTexture source, RenderTexture destination)
    {
        if (m_nBlurStrength <= 0)
        {
            Graphics.Blit(source, destination);
            return;
        }

        var tempRT = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0, RenderTextureFormat.Default);
        tempRT.filterMode = FilterMode.Bilinear;
        Graphics.Blit(source, tempRT);
        for (int i = 0; i < m_nBlurStrength; i++)
        {
            var blurRT = RenderTexture.GetTemporary(tempRT.width, tempRT.height, 0, RenderTextureFormat.Default);
            Graphics.Blit(tempRT, blurRT, this.material, 0);
            RenderTexture.ReleaseTemporary(tempRT);
            tempRT = blurRT;
        }

        this.material.SetTexture("_BlurTex", tempRT);
        Graphics.Blit(source, destination, this.material, 1);
        RenderTexture.ReleaseTemporary(tempRT);
    }
}
