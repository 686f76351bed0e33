/*
 * Clips a 3D model's renderers to the NGUI panel above it through shader vectors. Start parks the
 * object far off, and Update puts back its recorded local position once about 0.15 seconds of
 * frame time have passed. While a panel is set, SetClip runs every frame. It writes the panel's
 * clip rectangle as _Clip and a box around each renderer as _SelfClip, both measured from the
 * first UIRoot.
 */
using UnityEngine;

public class UIModelClip : MonoBehaviour
{
	public UIPanel m_Panel;

	public Vector4 m_Limit = new Vector4(-0.17f, 0f, 0.17f, 0.2f);

	private Vector3 m_StartPos = Vector3.zero;

	private float m_WaitTime = 0.15f;

	private bool m_IsOnce = true;

	private MaterialPropertyBlock m_prop;

	private float m_Width;

	private float m_Height;

	private void Start()
	{
		this.m_Width = Screen.width;
		this.m_Height = Screen.height;
		this.m_prop = new MaterialPropertyBlock();
		this.m_WaitTime = 0.15f;
		this.m_StartPos = base.gameObject.transform.localPosition;
		base.gameObject.transform.localPosition = new Vector3(10000f, 10000f, -10000f);
		if (this.m_Panel == null)
		{
			this.m_Panel = base.GetComponentInParent<UIPanel>();
		}
		this.SetClip();
	}

	private void Update()
	{
		if (this.m_IsOnce)
		{
			// Restores on the first frame the timer is below zero, about ten frames after Start at
			// 60 fps.
			if (this.m_WaitTime < 0f)
			{
				this.m_IsOnce = false;
				base.gameObject.transform.localPosition = this.m_StartPos;
			}
			else
			{
				this.m_WaitTime -= Time.deltaTime;
			}
		}
		if (this.m_Panel)
		{
			this.SetClip();
		}
	}

	public void SetClip()
	{
		if (!this.m_Panel || !this.m_Panel.hasClipping)
		{
			return;
		}
		Vector4 clipArea = this.CalcClipArea();
		Renderer[] renderers = base.GetComponentsInChildren<Renderer>();
		Vector4 selfClip = Vector4.zero;
		int i = 0;
		int count = renderers.Length;
		while (i < count)
		{
			Renderer renderer = renderers[i];
			selfClip = this.CalcClipSelf(renderer.transform);
			// Reading the existing block first keeps the renderer's other properties; the one
			// shared block is refilled for each renderer.
			renderer.GetPropertyBlock(this.m_prop);
			this.m_prop.SetVector("_Clip", clipArea);
			this.m_prop.SetVector("_SelfClip", selfClip);
			renderer.SetPropertyBlock(this.m_prop);
			i++;
		}
	}

	private Vector4 CalcClipArea()
	{
		Vector4 finalClipRegion = this.m_Panel.finalClipRegion;
		Vector4 corners = new Vector4
		{
			x = finalClipRegion.x - finalClipRegion.z / 2f,
			y = finalClipRegion.y - finalClipRegion.w / 2f,
			z = finalClipRegion.x + finalClipRegion.z / 2f,
			w = finalClipRegion.y + finalClipRegion.w / 2f
		};
		UIRoot root = UIRoot.list[0];
		Vector3 panelPos = this.m_Panel.transform.position - root.transform.position;
		// Example: region (0,0,400,200) gives corners (-200,-100,200,100); with activeHeight 720
		// and the panel at the root, this returns about (-0.556,-0.278,0.556,0.278).
		float fScale = 2f / root.activeHeight;
		return new Vector4
		{
			x = panelPos.x + corners.x * fScale,
			y = panelPos.y + corners.y * fScale,
			z = panelPos.x + corners.z * fScale,
			w = panelPos.y + corners.w * fScale
		};
	}

	private Vector4 CalcClipSelf(Transform tran)
	{
		UIRoot root = UIRoot.list[0];
		Vector3 pos = tran.position - root.transform.position;
		float aspect = this.m_Width / this.m_Height;
		// Uses the screen size read once in Start; a 2400x1080 screen gives about 2.22, capped to
		// 1.7778, so the default limits span pos.x ±0.302 and pos.y to pos.y+0.356.
		if (aspect > 1.77777779f)
		{
			aspect = 1.77777779f;
		}
		return new Vector4
		{
			x = pos.x + this.m_Limit.x * aspect,
			z = pos.x + this.m_Limit.z * aspect,
			y = pos.y + this.m_Limit.y * aspect,
			w = pos.y + this.m_Limit.w * aspect
		};
	}
}
