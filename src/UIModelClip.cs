using UnityEngine;

/// <summary>
/// Feeds the panel clip bounds and a per-renderer self clip to model shaders through property
/// blocks, so shared materials are not copied.
/// </summary>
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
		this.m_Width = (float)Screen.width;
		this.m_Height = (float)Screen.height;
		this.m_prop = new MaterialPropertyBlock();
		this.m_WaitTime = 0.15f;
		this.m_StartPos = base.gameObject.transform.localPosition;
		// Parks the model far out of view; Update puts it back at the saved position once
		// m_WaitTime drops below zero, about 0.15 seconds later.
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
		Vector4 vector = this.CalcClipArea();
		Component[] componentsInChildren = base.GetComponentsInChildren<Renderer>();
		Vector4 vector2 = Vector4.zero;
		Component[] array = componentsInChildren;
		int i = 0;
		int num = array.Length;
		while (i < num)
		{
			Renderer renderer = (Renderer)array[i];
			vector2 = this.CalcClipSelf(renderer.transform);
			renderer.GetPropertyBlock(this.m_prop);
			this.m_prop.SetVector("_Clip", vector);
			this.m_prop.SetVector("_SelfClip", vector2);
			renderer.SetPropertyBlock(this.m_prop);
			i++;
		}
	}

	private Vector4 CalcClipArea()
	{
		Vector4 finalClipRegion = this.m_Panel.finalClipRegion;
		// finalClipRegion is centre (x,y) and size (z,w); this turns it into min/max corners, e.g.
		// centre (0,0), size (400,300) gives (-200,-150,200,150).
		Vector4 vector = new Vector4
		{
			x = finalClipRegion.x - finalClipRegion.z / 2f,
			y = finalClipRegion.y - finalClipRegion.w / 2f,
			z = finalClipRegion.x + finalClipRegion.z / 2f,
			w = finalClipRegion.y + finalClipRegion.w / 2f
		};
		UIRoot uIRoot = UIRoot.list[0];
		Vector3 vector2 = this.m_Panel.transform.position - uIRoot.transform.position;
		// Converts pixels to world units: with activeHeight 720, 360 pixels become 1.0.
		float num = 2f / uIRoot.activeHeight;
		return new Vector4
		{
			x = vector2.x + vector.x * num,
			y = vector2.y + vector.y * num,
			z = vector2.x + vector.z * num,
			w = vector2.y + vector.w * num
		};
	}

	private Vector4 CalcClipSelf(Transform tran)
	{
		UIRoot uIRoot = UIRoot.list[0];
		Vector3 vector = tran.position - uIRoot.transform.position;
		// Uses the screen size taken in Start, so later resolution changes are not seen here.
		float num = this.m_Width / this.m_Height;
		// Aspect is capped at 16:9, so wider screens do not widen the limits further.
		if (num > 1.77777779f)
		{
			num = 1.77777779f;
		}
		return new Vector4
		{
			x = vector.x + this.m_Limit.x * num,
			z = vector.x + this.m_Limit.z * num,
			y = vector.y + this.m_Limit.y * num,
			w = vector.y + this.m_Limit.w * num
		};
	}
}
