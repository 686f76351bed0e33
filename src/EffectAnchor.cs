/*
 * Sets its object's local scale on Awake to GfxUtils' adapter scale.
 */
using UnityEngine;

/// <summary>
/// UILayer特效挂点
/// </summary>
public class EffectAnchor : MonoBehaviour
{

	private void Awake()
	{
		Vector3 scale = GfxUtils.GetAdapterScale();
		transform.localScale = scale;
	}
}
