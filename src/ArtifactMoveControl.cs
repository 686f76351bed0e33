/*
 * Runs three flag-gated animations on the artifact object each frame. One slides its z between
 * PosZ and 0, one fades its mesh from gray to color through _GrayRange, and one slides it back
 * toward PosZ or on toward ActiveEnd. Callers assign ArtifactObj, then call SetObj to cache the
 * renderer, effects and animation, then call Update once per frame. All the slides share
 * m_ArtifactObjTran and PosLerp. Each lerp advances by its speed times Time.deltaTime and is
 * clamped to 0..1, and crossing either end stops that animation.
 */
using UnityEngine;
public class ArtifactMoveControl
{
	GameObject m_ArtifactObj = null;
    public GameObject ArtifactObj
	{
		get 
		{
			return m_ArtifactObj;
		}
		set
		{
			// Caching the transform here lets the per-frame updates skip the lookup; SetPosition
			// and UpdateActiveMove need a non-null ArtifactObj because they use this cache
			// unchecked.
			m_ArtifactObj = value;
			m_ArtifactObjTran = null != m_ArtifactObj ? m_ArtifactObj.transform : null;
		}
	}
	Transform m_ArtifactObjTran = null;
    public GameObject ModelObj;							//模型
    /// <summary>
    /// A full 0 to 1 slide takes 1 / Speed seconds, which is 0.2 s at 5.
    /// </summary>
    public float Speed = 5;                         	//上下移动速度
    /// <summary>
    /// The disappearing slide takes 1 / 2.0 = 0.5 s, while the normal slide takes 1 / 1.3, about
    /// 0.77 s.
    /// </summary>
    public float ActiveQuickSpeed = 2.0f;              	//收缩快速，表示逐渐消失（全部收缩的时间）
    public float ActiveNormalSpeed = 1.3f;              //收缩慢速（移动中的时间）
    public int m_DataId;                            	//数据Id
    
    public bool IsShowModel = false;                    //当前模型状态(隐藏)
    public bool IsInited = false;                       //是否完成初始化

    SkinnedMeshRenderer m_Renderer = null;
    EffectSettingCollection[] Effectlist;
    float PosLerp = 0.0f;
    int Direct = 1;										//方向
    bool IsMoving = false;                              //是否开始切换
    /// <summary>
    /// z when PosLerp is 0 (hidden); PosLerp 1 puts z at 0 (shown).
    /// </summary>
    float PosZ = -2.0f;                               	//Z轴偏移值 

    Animation Anima;                                 	//动画

    bool IsChangeActive;                                //是否激活状态
    float GrayLerp;
    float GraySpeed = 5;

    bool IsActiveMove;                                  //是否激活中(收缩)
    bool IsDisappear;                                   //是否消失状态（收缩）
    /// <summary>
    /// z reached at the end of the slide when IsDisappear is set.
    /// </summary>
    float ActiveEnd = 100;                              //收缩起始比例
    float ActiveLerp;                                   //收缩的比例
    int ActiveDirect = 1;                               //收缩的方向

    public int CurId = -1;								//当前宝物显示的那一个
    public bool IsArtifactActivated;                    //宝物是否激活

    public void Init(int nId)
    {
        IsShowModel = false;

        Speed = 5;
        ActiveQuickSpeed = 2.0f;
        ActiveNormalSpeed = 1.3f;

        m_Renderer = null;
        Effectlist = null;

        PosLerp = 0.0f;
        Direct = 1;
        IsMoving = false;
        PosZ = -2.0f;

        Anima = null;
        IsChangeActive = false;
        GrayLerp = 0;
        GraySpeed = 5;

        IsActiveMove = false;
        IsDisappear = false;
        ActiveEnd = 100;
        ActiveLerp = 0;
        ActiveDirect = 1;

        // PosLerp starts at 1 rather than 0, so the UpdateShow call just below overshoots at once,
        // stops the move and snaps z to 0 instead of animating. If ArtifactObj is still null,
        // IsMoving stays true and the slide runs on a later Update.
        PosLerp = 1;
        Speed = 5;
        SetModelState(true);
        ActiveLerp = 0;
        UpdateShow();
		CurId = nId;
    }

    //设置动画
    public void ChangeAnima()
    {
        if (Anima != null)
        {
            Anima.Play("chujidaiji");
        }
    }

    //刷新
    public void Update()
    {
        // Each step returns at once unless its own flag is set, so an idle object costs three flag
        // checks.
        UpdateShow();
        UpdateGray();
        UpdateActiveMove();
    }

    public void SetObj(GameObject go)
    {
        // ArtifactObj must be assigned first, or nothing is cached. The renderer and effects are
        // searched under ArtifactObj, including inactive children, while the Animation comes from
        // go.
        if (!ArtifactObj)
            return;

        m_Renderer = ArtifactObj.GetComponentInChildren<SkinnedMeshRenderer>(true);
        Effectlist = ArtifactObj.GetComponentsInChildren<EffectSettingCollection>(true);
        ModelObj = go;
        Anima = go.GetComponent<Animation>();
        if (Anima != null)
        {
            Anima.Play("chujidaiji");
        }
        // Resets _GrayRange to 0 on every material, so the model starts in full color.
        SetGray(false);
    }
    //设置当前坐标
    public void SetPosition(bool bShow)
    {
        IsShowModel = bShow;
        IsActiveMove = false;
        IsMoving = false;
        // Snaps z at once and cancels both slides: bShow true gives z 0, false gives z PosZ.
        Vector3 Pos = m_ArtifactObjTran.position;
        PosLerp = bShow ? 1.0f : 0.0f;
        Pos.z = Mathf.Lerp(PosZ, 0, PosLerp);
        m_ArtifactObjTran.position = Pos;
    }
    //设置模型显示
    public void SetModelState(bool bShow)
    {
        IsShowModel = bShow;
        StartChange(bShow);
    }
    //开始上下移动
    void StartChange(bool bGray)
    {
        IsMoving = true;
        // Despite the parameter name, true slides PosLerp up toward the shown position.
        Direct = bGray ? 1 : -1;
    }
    //更新上下移动
    void UpdateShow()
    {
        if (!IsMoving)
            return;

        if (ArtifactObj == null)
            return;

        // With Speed 5 and a 0.02 s frame, PosLerp moves 0.1 per frame; z is Lerp(-2, 0, PosLerp),
        // so PosLerp 0.5 gives z -1.
        PosLerp += Direct * Speed * Time.deltaTime;

        if (PosLerp > 1.0f || PosLerp < 0.0f)
        {
            IsMoving = false;
        }
        // The clamp makes the last frame land exactly on 0 or 1 after the overshoot.
        PosLerp = Mathf.Clamp01(PosLerp);
        Vector3 Pos = m_ArtifactObjTran.position;
        Pos.z = Mathf.Lerp(PosZ, 0, PosLerp);
        m_ArtifactObjTran.position = Pos;
    }

    //开启激活状态（灰度效果）
    public void StartActive()
    {
        //从灰度到彩色 表示激活
        SetGray(false);
        GrayLerp = 0;
        // UpdateGray then writes _GrayRange = 1 - GrayLerp, falling from 1 to 0 over 1 / GraySpeed
        // = 0.2 s.
        IsChangeActive = true;
    }

    //灰度逐渐变为彩色
    private MaterialPropertyBlock m_prop;
    void UpdateGray()
    {
        if (!IsChangeActive)
            return;

        GrayLerp += GraySpeed * Time.deltaTime;
        if (GrayLerp > 1.0f)
        {
            IsChangeActive = false;
            SetGray(false);
            return;
        }

        if (m_Renderer != null)
        {
			// A single property block is created lazily and reused on later frames.
			if (null == m_prop)
			{
				m_prop = new MaterialPropertyBlock();
			}
            m_Renderer.GetPropertyBlock(m_prop);
            m_prop.SetFloat("_GrayRange", 1.0f-Mathf.Clamp01(GrayLerp));
            m_Renderer.SetPropertyBlock(m_prop);
        }
    }

    //当前灰度效果 bGray如果true着灰色，false为彩色
    public void SetGray(bool bGray, float value = 0)
    {
        if (m_Renderer  != null) 
        {
            Transform objParenTran = m_Renderer.transform.parent;
            for (int i = 0; i < m_Renderer.materials.Length; ++i)
            {
                if (bGray == false)
                {
                    m_Renderer.materials[i].SetFloat("_GrayRange", 0);
                }
                else
                {
                    if(null != objParenTran)
                    {
                        Vector4 parm = m_Renderer.materials[i].GetVector("_GrayParam");
                        // _ObjPosScale is the absolute dot product of _GrayParam.xyz with the
                        // parent's local scale; param (0,1,0) and scale (2,3,2) give 3.
                        float distance = parm.x * objParenTran.localScale.x + parm.y * objParenTran.localScale.y + parm.z * objParenTran.localScale.z;
                        m_Renderer.materials[i].SetFloat("_ObjPosScale", System.Math.Abs(distance));
                    }
                    m_Renderer.materials[i].SetFloat("_GrayRange", 1.0f);
                    m_Renderer.materials[i].SetFloat("_GrayValue", value);
                }
            }
        }
    }

    /// <summary>
    /// 激活效果
    /// </summary>
    /// <param name="bDisappear">新老激活效果</param>
    public void SetActiveMove(bool bDisappear)
    {
        //设置模型
        if (m_Renderer != null)
        {
            // Hides the skinned mesh object while bDisappear is true.
            m_Renderer.gameObject.SetActive(!bDisappear);
        }
		if (Effectlist != null)
		{
			for (int i = 0; i < Effectlist.Length; ++i)
			{
				ArtifactChuChangEffectFlag curFlag = Effectlist[i].gameObject.GetComponent<ArtifactChuChangEffectFlag>();
				if (null != curFlag)
				{
					// Flag objects nested under an effect's own flag are switched off, so only the
					// top-level flagged object stays under this effect's control.
					ArtifactChuChangEffectFlag[] flags = curFlag.transform.GetComponentsInChildren<ArtifactChuChangEffectFlag>();
					for (int j = 0; j < flags.Length; ++j)
					{
						if (flags[j] != curFlag)
						{
							flags[j].gameObject.SetActive(false);
						}                        
					}
				}				
				// An effect shows only when it is not disappearing and the artifact is activated.
				bool bSetActive = !bDisappear && IsArtifactActivated;
				Effectlist[i].gameObject.SetActive(bSetActive);
			}
		}
    }
    public void SetEffectDisappear(bool bDisappear)
    { 
		if (Effectlist != null)
		{
			for (int i = 0; i < Effectlist.Length; ++i)
			{
				ArtifactChuChangEffectFlag curFlag = Effectlist[i].gameObject.GetComponent<ArtifactChuChangEffectFlag>();
				if (null != curFlag)
				{
					ArtifactChuChangEffectFlag[] flags = curFlag.transform.GetComponentsInChildren<ArtifactChuChangEffectFlag>();
					for (int j = 0; j < flags.Length; ++j)
					{
						if (flags[j] != curFlag)
						{
							flags[j].gameObject.SetActive(false);
						} 
					}
				}
				// Unlike SetActiveMove, this ignores IsArtifactActivated and leaves the mesh
				// alone.
				bool bSetActive = !bDisappear;
				Effectlist[i].gameObject.SetActive(bSetActive);
			}
		} 
    }
    //设置收缩动画
    public void SetUnLockMove()
    {
        IsActiveMove = true;
        IsDisappear = false;
        ActiveDirect = 1;
        ActiveLerp = 0;
    }

    //更新收缩移动
    void UpdateActiveMove()
    {
        if (!IsActiveMove)
            return;

        // IsDisappear picks the speed: with the normal speed and a 0.02 s frame, ActiveLerp rises
        // 0.026 per frame.
        ActiveLerp += ActiveDirect * (IsDisappear ? ActiveQuickSpeed : ActiveNormalSpeed) * Time.deltaTime;
        if (ActiveLerp > 1.0f || ActiveLerp < 0.0f)
        {
            IsActiveMove = false;
            // The normal slide ends at z = PosZ, which matches PosLerp 0, so a later show slide
            // starts from the right place.
            PosLerp = 0;
        }
        ActiveLerp = Mathf.Clamp01(ActiveLerp);

        // At ActiveLerp 0.5, the normal branch gives z -1 and the disappearing branch gives z 50.
        float posZ = IsDisappear ? Mathf.Lerp(0, ActiveEnd, ActiveLerp) : Mathf.Lerp(0, PosZ, ActiveLerp);
        Vector3 Pos = m_ArtifactObjTran.position;
        Pos.z = posZ;
        m_ArtifactObjTran.position = Pos;
    }
}
