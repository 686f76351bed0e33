/*
 * Scales its object once at start so 16:9 content fits the current screen aspect: wider screens
 * stretch x, narrower ones stretch y for orthographic cameras, or shrink x otherwise.
 */
using UnityEngine;

public class AdaptScreenSize : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Vector3 objScale = Vector3.one;
		float screenAspect = (float)Screen.width / (float)Screen.height;
		float tSetAspect = m_AdapterValue;
		//设置对象宽大于高
		if (screenAspect > tSetAspect)
		{	
			// E.g. 2560x1080 gives about 2.37, so x becomes 2.37 / 1.78 ≈ 1.33.
			objScale.x = screenAspect / tSetAspect;
		}
		else if (b_OrthographicCam)
		{
			objScale.y = tSetAspect / screenAspect;	
		}
		else
		{
			objScale.y = 1;
			objScale.x = screenAspect / tSetAspect;
		}
		
			
		this.transform.localScale = objScale;
	}
	
	/// <summary>
	/// 是否是正交相机
	/// </summary>
	public bool b_OrthographicCam = true;
	/// <summary>
	/// 适配比例--16：9=1.7777778f
	/// </summary>
	private float m_AdapterValue = 1.7777778f;
	
}
