/*
 * Sorts the EffectSetting children under its object into Medium and High tiers and switches whole
 * tiers on or off as the manager's global mode changes. Awake registers with EffectSettingManager;
 * OnEnable and manager calls then apply the change between the last applied mode and the new one.
 * With bChangeAlphaByMainPanel set, the children's renderers are also registered for
 * manager-driven alpha. OnDestroy undoes both registrations.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectSettingCollection : MonoBehaviour
{
	/// <summary>
	/// Starting at High means the first applied lower mode switches the High tier off.
	/// </summary>
	private EffectMode m_CurrentSetting = EffectMode.High;

	private Dictionary<EffectMode, LinkedList<EffectSetting>> m_SettingList =
		new Dictionary<EffectMode, LinkedList<EffectSetting>>();

	public bool bChangeAlphaByMainPanel = false;
	
	private void Awake()
	{
		var allSettings = GetComponentsInChildren<EffectSetting>(true);
		List<Renderer> mainUIRenderer = new List<Renderer>();
		m_SettingList.Add(EffectMode.Medium, new LinkedList<EffectSetting>());
		m_SettingList.Add(EffectMode.High, new LinkedList<EffectSetting>());
		for (int i = 0; i < allSettings.Length; i++)
		{
			var setting = allSettings[i];
			// Children whose mode value is 0 or less go into no list, so this collection never
			// toggles them.
			if ((int) setting.effectMode > 0)
			{
				m_SettingList[setting.effectMode].AddLast(setting);
			}

			if (bChangeAlphaByMainPanel)
			{
				Renderer renderer = setting.GetComponent<Renderer>();
				if (renderer != null)
				{
					mainUIRenderer.Add(renderer);
				}
			}
		}

		EffectSettingManager.Instance.AddEffectSettingCollection(this);

		if (bChangeAlphaByMainPanel)
		{
			EffectSettingManager.Instance.AddMainUIEffect(this.gameObject, mainUIRenderer);
		}
	}

	private void OnEnable()
	{
		OnSettingChange();
	}

	private void OnDestroy()
	{
		EffectSettingManager.Instance.RemoveEffectSettingCollection(this);

		if (bChangeAlphaByMainPanel)
		{
			EffectSettingManager.Instance.RemoveMainUIEffect(this.gameObject);
		}
	}

	public void OnSettingChange()
	{
		// Skipped while inactive; m_CurrentSetting then keeps the old mode, and OnEnable applies
		// the difference later.
		if (!gameObject.activeInHierarchy)
			return;
		
		var newMode = EffectSettingManager.Instance.CurrentSetting;
		if ((int) newMode > (int) m_CurrentSetting)
		{
			// Turns on each tier above the last applied mode up to the new one, e.g. Medium to
			// High activates only the High list.
			for (var i = m_CurrentSetting + 1; (int) i <= (int) newMode; ++i)
			{
				SetEffectActive(i, true);
			}
		}

		if ((int) newMode < (int) m_CurrentSetting)
		{
			// Turns off each tier from the last applied mode down to just above the new one, so
			// the new mode's own tier stays on.
			for (var i = m_CurrentSetting; (int) i >= (int) newMode + 1; --i)
			{
				SetEffectActive(i, false);
			}
		}

		m_CurrentSetting = newMode;
	}

	private void SetEffectActive(EffectMode effectMode, bool bActive)
	{
		var e = m_SettingList[effectMode].GetEnumerator();
		while (e.MoveNext())
		{
			var effect = e.Current;
			// Unity's destroyed-object check skips settings removed since Awake.
			if (effect)
			{
				effect.gameObject.SetActive(bActive);
			}
		}
	}

	/// <summary>
	/// 设置特效播放速度（这里只控制粒子的播放速度）
	/// </summary>
	/// <param name="scale">scale速度</param>
	public void SetEffectSpeed(float scale)
	{
		var allSettings = GetComponentsInChildren<EffectSetting>(true);
		for (int i = 0; i < allSettings.Length; i++)
		{
			ParticleSystem particle = allSettings[i].GetComponent<ParticleSystem>();
			if (particle == null)
				continue;
			var main = particle.main;
			main.simulationSpeed = scale;
		}
	}
}
