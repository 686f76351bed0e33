/*
 * Single shared instance holding the effect quality mode, read from GfxPlayerPrefsData, plus the
 * objects that react to it. Setting CurrentSetting notifies every registered
 * EffectSettingCollection and shows or hides each registered DengLongGlow; destroyed entries are
 * pruned during those passes. Separately it keeps renderer lists per main-UI effect object and
 * writes MainUIEffectAlpha into their _Alpha shader property through one shared
 * MaterialPropertyBlock.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectSettingManager
{
    private static EffectSettingManager m_EffectSettingManager =
        new EffectSettingManager();

    public static EffectSettingManager Instance
    {
        get { return m_EffectSettingManager; }
    }

    private EffectSettingManager()
    {
        // Assigning through the property runs both notification passes, which do nothing here
        // because the field-initialised lists are still empty.
        CurrentSetting = (EffectMode) GfxPlayerPrefsData.EffectMode;
    }

    private EffectMode m_CurrentSetting = (EffectMode) GfxPlayerPrefsData.EffectMode;

    List<EffectSettingCollection> m_EffectCollectionList = new List<EffectSettingCollection>();

    public EffectMode CurrentSetting
    {
        get { return m_CurrentSetting; }
        set
        {
            // The value is stored before notifying, since collections read CurrentSetting back
            // during the pass.
            m_CurrentSetting = value;
            OnSettingChange();
            OnSettingChange2(m_CurrentSetting);
        }
    }

    private void OnSettingChange()
    {
        // Walks backwards so RemoveAt on a destroyed collection does not skip the following entry.
        for (int i = m_EffectCollectionList.Count - 1; i >= 0; i--)
        {
            if (m_EffectCollectionList[i])
            {
                m_EffectCollectionList[i].OnSettingChange();
            }
            else
            {
                m_EffectCollectionList.RemoveAt(i);
            }
        }
    }

    public void AddEffectSettingCollection(EffectSettingCollection vEffectSetting)
    {
        // No duplicate check: a collection added twice is notified twice.
        m_EffectCollectionList.Add(vEffectSetting);
    }

    public void RemoveEffectSettingCollection(EffectSettingCollection vEffectSetting)
    {
        if (m_EffectCollectionList.Contains(vEffectSetting))
        {
            m_EffectCollectionList.Remove(vEffectSetting);
        }
    }

    Dictionary<GameObject, List<Renderer>> m_MainUIEffectList = new Dictionary<GameObject, List<Renderer>>();

    public void AddMainUIEffect(GameObject effectObj, List<Renderer> vRenders)
    {
        List<Renderer> renderers = null;
        // Re-registering an object replaces its renderer list contents instead of appending to
        // them.
        if (m_MainUIEffectList.ContainsKey(effectObj))
        {
            renderers = m_MainUIEffectList[effectObj];
            renderers.Clear();
            renderers.AddRange(vRenders);
        }
        else
        {
            renderers = new List<Renderer>();
            renderers.AddRange(vRenders);
            m_MainUIEffectList[effectObj] = renderers;
        }
    }

    public void RemoveMainUIEffect(GameObject effectObj)
    {
        if (m_MainUIEffectList.ContainsKey(effectObj))
        {
            m_MainUIEffectList.Remove(effectObj);
        }
    }

    List<DengLongGlow> m_DengLongGlowList = new List<DengLongGlow>();

    MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();

    public void AddDengLongGlow(DengLongGlow vDengLongGlow)
    {
        m_DengLongGlowList.Add(vDengLongGlow);
    }

    public void RemoveDengLongGlow(DengLongGlow vDengLongGlow)
    {
        if (m_DengLongGlowList.Contains(vDengLongGlow))
        {
            m_DengLongGlowList.Remove(vDengLongGlow);
        }
    }

    private void OnSettingChange2(EffectMode nMode)
    {
        bool bActive = false;
        // Glows are visible only in High or Medium mode and hidden in every other mode.
        if (nMode == EffectMode.High || nMode == EffectMode.Medium)
        {
            bActive = true;
        }
        for (int i = m_DengLongGlowList.Count - 1; i >= 0; i--)
        {
            if (m_DengLongGlowList[i])
            {
                m_DengLongGlowList[i].gameObject.SetActive(bActive);
            }
            else
            {
                m_DengLongGlowList.RemoveAt(i);
            }
        }
    }

    float m_MainUIEffectAlpha = 1;
    public float MainUIEffectAlpha
    {
        get { return m_MainUIEffectAlpha; }
        set
        {
            // Every assignment reapplies alpha to all registered renderers, even when the value is
            // unchanged.
            m_MainUIEffectAlpha = value;
            OnMainUIEffectAlphaChange(m_MainUIEffectAlpha);
        }
    }

    private void OnMainUIEffectAlphaChange(float alpha)
    {
        if (propertyBlock == null)
            propertyBlock = new MaterialPropertyBlock();

        var e = m_MainUIEffectList.GetEnumerator();

        while (e.MoveNext())
        {
            var kv = e.Current;
            List<Renderer> renderers = kv.Value;
            for (int i = 0; i < renderers.Count; i++)
            {
                var effect = renderers[i];

                // Reading the renderer's current block first keeps its other per-renderer
                // properties when only _Alpha is overwritten.
                effect.GetPropertyBlock(propertyBlock);
                propertyBlock.SetFloat("_Alpha", alpha);
                effect.SetPropertyBlock(propertyBlock);

            }
        }

        e.Dispose();
    }
}
