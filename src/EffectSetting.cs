/*
 * Marks an object with the effect mode tier it belongs to, Medium by default.
 */
using UnityEngine;

public class EffectSetting : MonoBehaviour
{
	[SerializeField]
	public EffectMode effectMode = EffectMode.Medium;
}
