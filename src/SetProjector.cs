/*
 * Sets up a simpler shadow projector: on Start it uses the Projector on this object and the Camera
 * on its first child unless others were assigned. It then points the camera at a fresh 512x512
 * render texture and hands that texture to the projector's material as _ShadowTex.
 */
using UnityEngine;

/// <summary>
/// Sets the projector.
/// </summary>
public class SetProjector : MonoBehaviour
{
	public Projector m_Projector;
	public Camera m_Camera;

	private Material m_Material;

	private RenderTexture m_Texture;
		
	void Start ()
	{
		if (m_Projector == null) {
			m_Projector = GetComponent<Projector>();
		}
		if (m_Camera == null) {
			// This fallback expects the camera to sit on the first child of this object.
			m_Camera = transform.GetChild (0).GetComponent<Camera>();
		}

		ResetProjectorConfig();
	}

	public void ResetProjectorConfig()
	{
		if (m_Camera == null) return;
		if (m_Projector == null) return;
		if (m_Projector.material == null) return;

		// The texture is rebuilt on every call, so the old one is released and destroyed first.
		if (m_Texture != null)
		{
			m_Texture.Release();
			Destroy(m_Texture);
			m_Texture = null;
		}

		if (m_Texture == null)
		{
			m_Texture = new RenderTexture(512, 512, 0, RenderTextureFormat.Default);
			m_Texture.wrapMode = TextureWrapMode.Clamp;
			m_Texture.filterMode = FilterMode.Bilinear;
			m_Texture.anisoLevel = 0;
		}

		m_Camera.targetTexture = m_Texture;

		// The material is fetched once and kept, so later resets update the same material.
		if(m_Material==null)
		{
			m_Material=m_Projector.material;
		}

		m_Material.SetTexture("_ShadowTex",m_Texture);


	}

}
