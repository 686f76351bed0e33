/*
 * Keeps the main camera orbiting a look-target point that sits above a followed transform, set by
 * a pitch (m_fCurXAngle), a yaw (m_fCurYAngle) and a distance. Each DoLateUpdate call moves the
 * look target, then GetDesiredPosition shortens the distance where CheckCameraClipPlane finds
 * scene geometry. UpdateCameraPosition then places the camera, and CheckAutoPathingCamera advances
 * a state machine that turns the camera step by step toward the target's facing. Swipe and pinch
 * input and the preset methods only write the angle, desired-distance and Sum/Inc fields, and the
 * per-frame pass turns those into motion. Shake offsets, a field-of-view zoom and a dialogue pose
 * that hides layers are layered on top of this pass. Init must run first: it fills the static
 * clip-plane sizes and the look target that every pass reads.
 */
using UnityEngine;
using Module.Log;
using GF;


public class CameraLogic : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; the static helpers such as Set3DMode and SetCameraOnPlayerForward go
	/// through it and do nothing while it is null.
	/// </summary>
	public static CameraLogic Instance = null;

    /// <summary>
    /// While true, MIN_DISTANCE and MAX_DISTANCE use the Fit range, the snap and auto-rotate
    /// methods return early, and DoLateUpdate stops switching the target back to the main player.
    /// </summary>
    private static bool m_isFit = false;
    /// <summary>
    /// Chooses between the 2D and 3D distance ranges and custom angles; in 2D, UpdateCameraPosition
    /// forces the pitch to m_CustomXAngle, so swipes only change the yaw.
    /// </summary>
    private static bool m_b3DMode = true;
    /// <summary>
    /// True only while Set3DMode runs ResetCameraPos, so that IsInSky reports flight and the reset
    /// picks the flying distance and angle.
    /// </summary>
    private static bool IsTryToFly = false;

    private Transform mLookTarget;
    private Camera mCamera;
    private Transform mTarget;
    private bool isOnDragCamera;
    /// <summary>
    /// Orbit point that is recomputed many times per frame and only used as the end of collision
    /// tests; the camera itself is placed from its forward vector and m_fDistance.
    /// </summary>
    private Vector3 desiredPosition;
    /// <summary>
    /// Distance from the previous frame. It is the start point of the distance SmoothDamp, which
    /// lets the distance grow smoothly while an obstacle can still pull it in at once.
    /// </summary>
    private float m_fLastDistance;
    /// <summary>
    /// Lagged copies of the current angles, made by GetInput, that GetDesiredPosition uses for its
    /// collision test.
    /// </summary>
    private float m_fYAngleSmooth;
    private float m_fYAngleVel;
    private float m_fXAngleSmooth;
    private float m_fXAngleVel;
    private float distanceVel;
    /// <summary>
    /// Set when the last collision test shortened the distance; a shorter, constrained distance is
    /// taken at once instead of being eased.
    /// </summary>
    private bool constraint;
    /// <summary>
    /// Filled by Init from the camera's field of view and near plane; CheckCameraClipPlane and
    /// GetClipPlaneAt use them to size their test rectangle.
    /// </summary>
    private static float halfFieldOfView;
    private static float planeAspect;
    private static float halfPlaneHeight;
    private static float halfPlaneWidth;
    /// <summary>
    /// Target facing captured when an auto-rotation starts; if the target turns away from it, the
    /// rotation is planned again from scratch.
    /// </summary>
    private Vector3 savedTargetForward;
    /// <summary>
    /// Each Sum is the total pitch, yaw or distance change still requested, and each Inc is the
    /// part applied so far; CheckAutoPathingCamera moves Inc toward Sum and sets Sum to zero when
    /// that axis is done.
    /// </summary>
    private float m_fXAngleSum;
    private float m_fXAngleInc;
    private float m_fYAngleSum;
    private float m_fYAngleInc;
    private float m_fDisInc;
    private float m_fDisSum;
    private ECameraState m_eCameraState;
    /// <summary>
    /// Used as degrees per second: each frame adds 90 * m_RotateSpeedRatio * Time.deltaTime, so a
    /// 90° turn takes one second at ratio 1.
    /// </summary>
    public const float AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED = 90f;
    public const float AUTO_REFIX_CAMERA_MOVE_SPEED = 2f;
    /// <summary>
    /// Units per second at which NewSwipe moves the distance back toward m_fDesiredDistance once no
    /// obstacle blocks it.
    /// </summary>
    public float m_fAutoRegulationSpeed;
    private Vector3 m_MoveVelocity;
    /// <summary>
    /// Shake state: the planned swing count and the swings left, start and per-swing times, and the
    /// two offsets the camera moves between during the current swing.
    /// </summary>
    private int m_nShakeCount;
    private int m_nLeftCount;
    private float m_fShakeStartTime;
    private float m_fShakeInterval;
    private float m_fShakTotolTime;
    private float m_fShakPerStartTime;
    private float m_fShakeIntensity;
    private CameraShakeMode m_eShakeMode;
    private Vector2 m_ShakeStartPos;
    private Vector2 m_ShakeNextPos;
    private bool m_bShakeUpLeft;
    public int m_nShakeCountConfig;
    public float m_fDelayConfig;
    /// <summary>
    /// Yaw difference below which StartAutoPathingCamera skips turning (when the pitch difference
    /// is also under 15°); Init also uses it as the yaw offset for one scene id.
    /// </summary>
    public const float DefaultRotateRangeOut = 25f;

    /// <summary>
    /// Registers the singleton; m_bInited stays false until Init has finished.
    /// </summary>
    void Awake()
	{
		Instance = this;		
		m_bInited = false;		
	}

    /// <summary>
    /// Horizontal swings along local x, vertical along local y, and Random sets each axis to either
    /// 0 or the power.
    /// </summary>
    public enum CameraShakeMode
    {
        Horizontal = 1,
        vertical = 2,
        Random = 3,
    };

    /// <summary>
    /// Four corners of a rectangle the size of the padded near plane, built by GetClipPlaneAt.
    /// </summary>
    public struct ClipPlaneVertexes
    {
        public Vector3 UpperLeft;
        public Vector3 UpperRight;
        public Vector3 LowerLeft;
        public Vector3 LowerRight;
    }

    /// <summary>
    /// Driven by CheckAutoPathingCamera. AutoSearch and Once both turn the camera; AutoSearch then
    /// moves to CHECK_ARRIVAL and Once to FINISH, which becomes IDLE on the next check. CHAT
    /// becomes IDLE on its next check, and PAUSE has no case, so it stays until a caller sets
    /// another state.
    /// </summary>
    private enum ECameraState
    {
        S_IDLE = 0,
        S_ON_ROTATE_AutoSearch = 1,
        S_ON_ROTATE_Once = 2,
        S_CHECK_ARRIVAL = 3,
        S_FINISH = 4,
        S_PAUSE = 5,
        S_CHAT = 6,
    }

    private ECameraState CurCameraState
    {
        get { return m_eCameraState; }
        set { m_eCameraState = value; }
    }

    public bool IsJumping
    {
        get { return m_IsJumping; }
        set { m_IsJumping = value; }
    }

    public bool IsSetOtherTarget
    {
        get { return m_isSetOtherTarget; }
        set { m_isSetOtherTarget = value; }
    }
	
	public bool IsCameraMoving
    {
        get { return m_isCameraMoving; }
        set { m_isCameraMoving = value; }
    }

    public bool IsChating
    {
        get { return m_IsChating; }
        set { m_IsChating = value; }
    }

    public bool IsSpecialFit
    {
        get { return m_IsSpecialFit; }
        set { m_IsSpecialFit = value; }
    }
	
	//摄像机最近处视距
    public float MIN_3D_DISTANCE = 2.5f;
    public float MAX_3D_DISTANCE = 19.0f;

    public float MIN_2D_DISTANCE = 2.5f;
    public float MAX_2D_DISTANCE = 14.0f;

    public float MIN_3DFit_DISTANCE = 1.0f;
    public float MAX_3DFit_DISTANCE = 19.0f;
    /// <summary>
    /// The Fit minimum applies only when the fitting is not of a mount, while MAX_DISTANCE uses the
    /// Fit maximum whenever m_isFit is set. Example: 2D and not fitting gives a range of 2.5 to 14.
    /// </summary>
    public float MIN_DISTANCE
    {
        get
        {
            if (m_isFit && !GfxLogicBrige.Instance.IsFittingMount) 
            {
                return MIN_3DFit_DISTANCE;
            }
            if (!CameraLogic.m_b3DMode)
            {
                return MIN_2D_DISTANCE;
            }
            return MIN_3D_DISTANCE;
        }
    }

    //摄像机最远处视距
    public float MAX_DISTANCE
    {
        get
        {
            if (m_isFit)
            {
                return MAX_3DFit_DISTANCE;
            }
            if (!CameraLogic.m_b3DMode)
            {
                return MAX_2D_DISTANCE;
            }
            return MAX_3D_DISTANCE;
        }
    }

    public float FieldOfView
    {
        get { return mCamera.fieldOfView; }
        set { mCamera.fieldOfView = value; }
    }

    //相机y偏移
    public Vector3 lktLandOffset = new Vector3(0.0f, 1.83f, 0.0f);
    public Vector3 lktSkyOffset = new Vector3(0.0f, 4.2f, 0.0f);
    //相机俯仰角度最大值
    public float OnLandMaxXAngle = 90.0f;

    //相机俯仰角度最小值
    public float OnLandMinXAngle = -40.0f;

    public float InSkyMaxXAngle = 85.0f;
    public float InSkyMinXAngle = -85.0f;

    //摄像机距离， 随外部变化而变化，最好不要改Min和max值
    public float m_fDistance = 10f;   
    private bool m_bIsShaking = false;
    private int m_nIdShake = -1;
	
	//3D 视角参数
    public float m_3D_CustomXAngle = 15;
    public float m_3D_CustomXAngle_fly = 30;
    public float m_3D_CustomDis = 8f;
    [Header("3D视角骑坐骑飞行")]
    public float m_3D_CustomDis_fly_mount = 15f;
    public bool m_bIsLock = false;
    public bool IsLockCamera = false;     //锁定摄像机，不响应任何操作；

		
	//2D视角参数
	public float m_2D_CustomXAngle = 40;
    public float m_2D_CustomXAngle_fly = 40;
    [Header("2D视角骑坐骑飞行")]
    public float m_2D_CustomDis_fly_mount = 10f;
    public float m_2D_CustomDis = 11f;

    /// <summary>
    /// In 2D being mounted alone selects the flying pitch; in 3D it needs both sky and mount.
    /// </summary>
    public float m_CustomXAngle
    {
        get
        {
            if (!CameraLogic.m_b3DMode)
            {
                if (IsMount())
                {
                    return m_2D_CustomXAngle_fly;
                }
                else
                {
                    return m_2D_CustomXAngle;
                }
            }
            else 
            {
                if (IsInSky() && IsMount())
                {
                    return m_3D_CustomXAngle_fly;
                }
                else
                {
                    return m_3D_CustomXAngle;
                }
            }
        }
    }

    /// <summary>
    /// Both modes switch to the flying distance only when the player is both in the sky and
    /// mounted.
    /// </summary>
    public float m_CustomDis
    {
        get
        {
            if (!CameraLogic.m_b3DMode)
            {
                if (IsInSky() && IsMount())//骑马才用这个参数
                {
                    return m_2D_CustomDis_fly_mount;
                }

                return m_2D_CustomDis;
            }
            else
            {
                if (IsInSky()&& IsMount())
                {
                    return m_3D_CustomDis_fly_mount;
                }
                else
                {
                    return m_3D_CustomDis;
                }
            }
        }
    }

    /// <summary>
    /// SmoothDamp time, in seconds, for the lagged angles.
    /// </summary>
    public float cameraSmoothingFactor = 0.08f;

    /// <summary>
    /// SmoothDamp time for distance changes; the last-shot sequence sets it to 0.6, then 0.3, and
    /// CheckAutoPathingCamera sets it back to 0.7 when it fires the finish event.
    /// </summary>
    public float camDistanceSpeed = 0.7f;

    public float camBottomDistance = 1.0f;

    /// <summary>
    /// Lets NewSwipe run its own collision check and distance recovery right after the angles
    /// change.
    /// </summary>
    private bool isCanCheckAutoSkipCollission = true;

    /// <summary>
    /// Settings for the parameterless BeginShakeCamera; the rate is the factor by which each later
    /// swing shrinks.
    /// </summary>
    public float m_fShakeIntervalConfig = 0.02f;

    public float m_fShakePowerConfig = 0.3f;

    public CameraShakeMode m_eShakeModeConfig = CameraShakeMode.vertical;

    public float m_fRateConfig = 0.2f;
	
	/// <summary>
	/// CheckAutoPathingCamera only tests for completion once the remaining yaw, |Sum| - |Inc|,
	/// falls below this value.
	/// </summary>
	public float m_RotateOutValue = 25.0f;

    /// <summary>
    /// Multiplies the auto-rotation speed; it is set back to 1 when a rotation completes.
    /// </summary>
    public float m_RotateSpeedRatio = 1.0f;

    /// <summary>
    /// Multiplies camDistanceSpeed in GetDesiredPosition. SetMainPlayerCameraDistance sets it to
    /// 0.3 for a quicker ease, and it returns to 1 once a frame changes the distance by less than
    /// 0.01.
    /// </summary>
    public float m_DistanceSpeedRatio = 1.0f;


    /// <summary>
    /// Stored by BeginChat. While either differs from its default, the next UpdateCameraPosition
    /// sets the rotation directly instead of slerping, and then clears both.
    /// </summary>
    private Vector3 saveCameraPos = Vector3.zero;
    private Quaternion saveCameraRoto = Quaternion.identity;
    /// <summary>
    /// -1 marks that no field of view was saved, so EndChat leaves it unchanged.
    /// </summary>
    private float m_MainCamOriginField = -1.0f;
    private int targetLayer = -1;

    /// <summary>
    /// Extra height added to the look target; CurrentFitDownValue approaches it by Lerp at a factor
    /// of 5 * deltaTime per frame.
    /// </summary>
    public float FitDownValue = 0;
    public float FitDownSpeed = 2.0f;
    
    private float CurrentFitDownValue = 0;

    /// <summary>
    /// Set once the unsmoothed orbit point is blocked, and cleared only by NewSwipe when a path is
    /// clear; while it is set, DoLateUpdate runs its second collision pass.
    /// </summary>
    private bool isCollided = false;

    //锁定时间，解锁时间
    public void SetUnlockTime(float fTime)
    {
        m_fUnlockTime = fTime;
    }

    /// <summary>
    /// Per-swing decay factor of the running shake, copied from the fRate argument.
    /// </summary>
    private float m_fRate = 0.3f;
    private float m_fUnlockTime = 0.0f;        //锁定时间，解锁时间
    /// <summary>
    /// -1 until MarkDistance runs; passed to SetCameraDistance, which treats any negative value as
    /// m_CustomDis.
    /// </summary>
    private float BloodActiveLastDestance = -1;
    /// <summary>
    /// Distance asked for by input and presets; m_fDistance is the distance actually used after
    /// collisions and easing.
    /// </summary>
    public float m_fDesiredDistance = 0;
    public float m_fCurYAngle = 0.0f;
    public float m_fCurXAngle = 0f;
    public bool m_IsJumping = false;

    /// <summary>
    /// m_isOnLastShot is set by SetingCameraOnPlayerBehide and cleared by OnLastShotCameraFinish,
    /// which sets the Finish flag; the state machine consumes that flag when it fires
    /// Gfx_OnLastShotFinish.
    /// </summary>
    private bool m_isOnLastShot = false;
    private bool m_isOnLastSHotFinish = false;

    private bool m_IsChating = false;

    private GameObject modelObj;
    private LayerMask lmCamMask;
    private GameObject m_BlurCamObj;
    /// <summary>
    /// Dialogue pose: the camera sits zDis along the target's forward and yDis up, and looks at a
    /// point yRota above the target.
    /// </summary>
    public float zDis = 0.3f;
    public float yDis = 1.5f;
    public float yRota = 1.4f;

    private bool m_bInited = false;

    private bool m_isCameraMoving = false;
    private bool m_isSetOtherTarget= false;
    private bool m_IsSpecialFit=false; //是否是非正常 模型支撑

    /// <summary>
    /// Skill zoom state: start time (-1 when none is running), total time, half-time per phase, the
    /// cached field of view, and a timer for the current phase.
    /// </summary>
    private float m_SkillAnimStartTime = 0;
    private float m_SkillAnimTotleTime = 0;
    private bool m_PlayingSkillAnim = false;
    private float m_StartView = 0;
    private float m_EndView = 0;

    private bool isClose = false;
    private bool isFar = false;
    private float m_CacheView = 0;
    private float m_SkillAnimTime = 0;
    private float m_DelteTime = 0;

    public void SetLastDistance(float value)
    {
        m_fLastDistance = value;
    }
    /// <summary>
    /// Needs GfxLogicBrige.Instance, its main player and Camera.main. The order matters: the target
    /// and look target come first, then the angles and distances, then the plane sizes, and one
    /// DoLateUpdate runs before Inited turns true.
    /// </summary>
    public void Init()
    {
        m_b3DMode = (IsInSky() || GfxPlayerPrefsData.IsSet3DView);
        
        //如果是江南同学会画舫,修改偏移
        if (GfxLogicBrige.Instance.MenPai == 40)
        {
            // For this MenPai value the look target sits lower: 1.5 on land and 1.9 in the sky
            // instead of the configured heights.
            this.lktLandOffset = new Vector3(this.lktLandOffset.x, 1.5F, this.lktLandOffset.z);
            this.lktSkyOffset = new Vector3(this.lktSkyOffset.x, 1.9f, this.lktSkyOffset.z);
        }
        
        //设置目标
        mTarget = GetMainPlayer().transform;
        //获取虚拟目标对象
        mLookTarget = new GameObject("LookTarget").transform;
        //设置默认摄像机对象
        mCamera = Camera.main;
       
        isOnDragCamera = false;

        //处理单局雄霸，目前主角面朝方向错误的
        if (GfxLogicBrige.Instance.CurSceneId == 55)
        {
            // For this scene id the starting yaw is the target's yaw minus DefaultRotateRangeOut
            // (25°).
            m_fCurYAngle = mTarget.eulerAngles.y - DefaultRotateRangeOut;
        }
        else
        {
            m_fCurYAngle = mTarget.eulerAngles.y;
        }
        m_fCurXAngle = m_CustomXAngle;

        m_fDesiredDistance = m_CustomDis;
        // Starting at the minimum, with m_fLastDistance equal to it, makes GetDesiredPosition ease
        // the camera outward toward m_fDesiredDistance over the first frames.
        m_fDistance = MIN_DISTANCE;
        m_fLastDistance = m_fDistance;
        //这两个值为了以后计算会调用使用，避免开一次之后不距离重计算
        halfFieldOfView = (mCamera.fieldOfView / 2.0f) * Mathf.Deg2Rad;
        planeAspect = mCamera.aspect;
        //因为检查相机碰撞时使用的近切平面是手动配置的，所以会出现相机已经穿模了依然显示的清空，手动添加一个偏移值
        float tempOffest = 0.15f;
        //手动计算高宽使用， tan乘近切平面距离就是近切平面高度的一半，除以宽高比即可获取宽度的一半，最后再加上相机偏移值
        halfPlaneHeight = (mCamera.nearClipPlane * Mathf.Tan(halfFieldOfView)) + tempOffest;
        // Worked example: FOV 60 and near plane 0.3 give tan(30°) * 0.3 ≈ 0.173, so the height is
        // 0.323; with aspect 16:9 the padded height times 1.778 is 0.574, plus 0.15 gives a width
        // of 0.724.
        halfPlaneWidth = (halfPlaneHeight * planeAspect) + tempOffest;

        // The look target must be placed before DoLateUpdate reads its position for the first
        // camera placement.
        UpdateLookTarget();
        //设置主角对应的相机NODE的旋转值使镜头对准主角
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0.0f);

        DoLateUpdate();
        m_bInited = true;
    }

    /// <summary>
    /// A null target is ignored and the current one is kept.
    /// </summary>
    public void SetTarget(Transform target)
    {
        if (target != null)
        {
            mTarget = target;
        }
    }
    public GameObject GetTarget()
    {
        return mTarget.gameObject;
    }

    public Vector3 GetTargetPos()
    {
        return mTarget.position;
    }
    public bool GetBIsLock()
    {
        return m_bIsLock;
    }

    public bool Inited
    {
        get { return m_bInited; }
    }

    public static bool Is3DMode
    {
        get { return m_b3DMode; }
        set { m_b3DMode = value; }
    }
    public static bool isFit
    {
        get { return m_isFit; }
        set { m_isFit = value; }
    }

    public static void Set3DMode(bool b3D)
    {
        Set3DMode(b3D, false);
    }

    /// <summary>
    /// Static, so it can run before the camera exists, but then only the mode is stored. IsTryToFly
    /// is true only for the ResetCameraPos call, so m_CustomDis and m_CustomXAngle use their flying
    /// values for that reset.
    /// </summary>
    public static void Set3DMode(bool b3D, bool bToFly)
    {
        m_b3DMode = b3D;
        IsTryToFly = bToFly;

        if (CameraLogic.Instance != null)
        {
            CameraLogic.Instance.ResetCameraPos();
        }
        IsTryToFly = false;
    }

    public void UpdateLookTarget()
    {
        // The sky offset is used when in the sky or mounted, the land offset otherwise.
        mLookTarget.position = mTarget.position + ((IsInSky() || IsMount()) ? lktSkyOffset : lktLandOffset);
    }

    public bool IsOnDragCamera
    {
        get { return isOnDragCamera; }
        set { isOnDragCamera = value; }
    }

    /// <summary>
    /// Plans a turn toward the target's facing without moving the camera: it fills the Sum fields,
    /// resets the Inc fields, and lets CheckAutoPathingCamera carry out the turn. It does nothing
    /// during a Once rotation, when locked or fitting, or when there is no camera or target.
    /// </summary>
    public void StartAutoPathingCamera()
    {
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
        {
            return;
        }

        if (mCamera == null)
        {
            return;
        }

        if (IsLockCamera)
        {
            return;
        }

        if (isFit)
        {
            return;
        }

        if (mTarget == null)
        {
            return;
        }

        Vector3 currentForward = GetToward();
        // Signed angle between the camera's horizontal forward and the target's forward, from
        // GfxUtils in radians and then converted to degrees.
        float angle = GfxUtils.GetRotateAngle(currentForward.x, currentForward.z, mTarget.forward.x, mTarget.forward.z);
        angle = angle * Mathf.Rad2Deg;

        // The pitch is clamped to the land range here even while in the sky.
        if (m_fCurXAngle > OnLandMaxXAngle)
        {
            m_fCurXAngle = OnLandMaxXAngle;
        }
        if (m_fCurXAngle < OnLandMinXAngle)
        {
            m_fCurXAngle = OnLandMinXAngle;
        }

        m_fCurYAngle %= 360;  //角度取余
        CurCameraState = ECameraState.S_ON_ROTATE_AutoSearch;

        savedTargetForward = mTarget.forward;
        
        //恢复默认角度
		m_fXAngleSum = m_CustomXAngle - m_fCurXAngle;
		
        m_fXAngleInc = 0f;
        //改变XZ平面
        m_fYAngleSum = -angle;
        m_fYAngleInc = 0f;

        m_fDisInc = 0;
        m_fDisSum = 0;

        // Wraps the yaw change into [-180, 180] so the turn takes the short way; for example -250
        // becomes 110.
        if (m_fYAngleSum > 180)
        {
            m_fYAngleSum -= 360;
        }
        else if (m_fYAngleSum < -180)
        {
            m_fYAngleSum += 360;
        }

        // Small differences skip the turn: a yaw of 20° with a pitch of 10° goes straight to
        // CHECK_ARRIVAL.
        if (Mathf.Abs(m_fYAngleSum) < DefaultRotateRangeOut && Mathf.Abs(m_fXAngleSum) < 15)
        {
           CurCameraState = ECameraState.S_CHECK_ARRIVAL;
        }
	}
	
    public static void SetCameraOnPlayerForward()
    {
        if (CameraLogic.Instance != null)
        {
            CameraLogic.Instance.SetingCameraOnPlayerForward();
        }
    }

    /// <summary>
    /// Snaps the camera at once to look at the player's face. Because the angle is measured against
    /// -forward, the camera is placed in front of the player. The distance is shortened by 2, to no
    /// less than MIN_DISTANCE, and becomes the new desired distance.
    /// </summary>
    public void SetingCameraOnPlayerForward()
    {
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
        {
            return;
        }

        if (mCamera == null)
        {
            return;
        }

        if (IsLockCamera)
        {
            return;
        }

        if (isFit)
        {
            return;
        }
        if (m_fCurXAngle > OnLandMaxXAngle)
        {
            m_fCurXAngle = OnLandMaxXAngle;
        }
        if (m_fCurXAngle < OnLandMinXAngle)
        {
            m_fCurXAngle = OnLandMinXAngle;
        }

        // This local shadows the field of the same name and holds a pitch change; adding it makes
        // m_fCurXAngle equal m_CustomXAngle.
        float m_fYAngleSum = m_CustomXAngle - m_fCurXAngle;
        m_fCurXAngle += m_fYAngleSum;
        // The new pitch is applied first, keeping the current yaw, before the horizontal forward
        // is measured.
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, mCamera.transform.localEulerAngles.y, 0.0f);

        Vector3 currentForward = GetToward();
        float angle = GfxUtils.GetRotateAngle(currentForward.x, currentForward.z, -mTarget.forward.x, -mTarget.forward.z);
        angle = angle * Mathf.Rad2Deg;

        m_fCurYAngle %= 360;  //角度取余

        //改变XZ平面
        float m_fYAngleSum1 = -angle;

        if (m_fYAngleSum1 > 180)
        {
            m_fYAngleSum1 -= 360;
        }
        else if (m_fYAngleSum1 < -180)
        {
            m_fYAngleSum1 += 360;
        }

        // The wrapped difference is added to the current yaw, which turns the camera's horizontal
        // forward onto the target's -forward.
        m_fCurYAngle += m_fYAngleSum1;
        m_fCurYAngle %= 360;  //角度取余
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0.0f);
        // Example: a desired distance of 8 gives 6; a desired distance of 4 gives MIN_DISTANCE
        // (2.5 in 3D).
        float customDis = Mathf.Max(m_fDesiredDistance - 2f, MIN_DISTANCE);
        m_fLastDistance = m_fDistance = m_fDesiredDistance = customDis;
        // Sets the position directly; m_fLastDistance was set to the same value, so
        // GetDesiredPosition does not ease away from it.
        mCamera.transform.position = mLookTarget.position - (mCamera.transform.forward.normalized) * customDis;
    }

    public static void SetCameraOnPlayerBehindNormal()
    {
        if (CameraLogic.Instance != null)
        {
            CameraLogic.Instance.SetingCameraOnPlayerBehindNormal();
        }
    }

    /// <summary>
    /// Snaps the camera behind the target at the custom pitch, 2 units closer. Unlike the other
    /// snap methods, a running Once rotation is ended by switching to FINISH instead of refusing
    /// the call.
    /// </summary>
    public void SetingCameraOnPlayerBehindNormal()
    {
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
        {
            CurCameraState = ECameraState.S_FINISH;
        }

        if (mCamera == null)
        {
            return;
        }

        if (IsLockCamera)
        {
            return;
        }
       
        if (isFit)
        {
            return;
        }

        //改变XY平面
        if (m_fCurXAngle > OnLandMaxXAngle)
        {
            m_fCurXAngle = OnLandMaxXAngle;
        }

        if (m_fCurXAngle < OnLandMinXAngle)
        {
            m_fCurXAngle = OnLandMinXAngle;
        }

        float m_fXAngleSum = m_CustomXAngle - m_fCurXAngle;
        m_fCurXAngle += m_fXAngleSum;
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, mCamera.transform.localEulerAngles.y, 0.0f);

        Vector3 currentForward = GetToward();
        float angle = GfxUtils.GetRotateAngle(currentForward.x, currentForward.z, mTarget.forward.x, mTarget.forward.z);
        angle = angle * Mathf.Rad2Deg;

        m_fCurYAngle %= 360;  //角度取余

        //改变XZ平面
        float m_fYAngleSum = -angle;

        if (m_fYAngleSum > 180)
        {
            m_fYAngleSum -= 360;
        }
        else if (m_fYAngleSum < -180)
        {
            m_fYAngleSum += 360;
        }

        m_fCurYAngle += m_fYAngleSum;
        m_fCurYAngle %= 360;  //角度取余
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0.0f);

        float customDis = Mathf.Max(m_fDesiredDistance - 2f, MIN_DISTANCE);
        m_fLastDistance = m_fDistance = m_fDesiredDistance = customDis;
        mCamera.transform.position = mLookTarget.position - (mCamera.transform.forward.normalized) * customDis;
    }

    public static void SetCameraOnPlayerBehide()
    {
        if (CameraLogic.Instance != null)
        {
            CameraLogic.Instance.SetingCameraOnPlayerBehide();
        }
    }

    /// <summary>
    /// Snaps the camera behind the target, then starts the last shot: the desired distance drops 2
    /// below the distance just applied (10 gives 8, then 6). The camera eases in at a SmoothDamp
    /// time of 0.6 until UpdateCameraPosition ends the shot.
    /// </summary>
    public void SetingCameraOnPlayerBehide()
    {
        if (CurCameraState == ECameraState.S_ON_ROTATE_Once)
        {
            return;
        }

        if (mCamera == null)
        {
            return;
        }

        if (IsLockCamera)
        {
            return;
        }

        if (isFit)
        {
            return;
        }

        //改变XY平面
        if (m_fCurXAngle > OnLandMaxXAngle)
        {
            m_fCurXAngle = OnLandMaxXAngle;
        }

        if (m_fCurXAngle < OnLandMinXAngle)
        {
            m_fCurXAngle = OnLandMinXAngle;
        }

        float m_fXAngleSum = m_CustomXAngle - m_fCurXAngle;
        m_fCurXAngle += m_fXAngleSum;
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, mCamera.transform.localEulerAngles.y, 0.0f);

        Vector3 currentForward = GetToward();
        float angle = GfxUtils.GetRotateAngle(currentForward.x, currentForward.z, mTarget.forward.x, mTarget.forward.z);
        angle = angle * Mathf.Rad2Deg;

        m_fCurYAngle %= 360;  //角度取余

        //改变XZ平面
        float m_fYAngleSum = -angle;

        if (m_fYAngleSum > 180)
        {
            m_fYAngleSum -= 360;
        }
        else if (m_fYAngleSum < -180)
        {
            m_fYAngleSum += 360;
        }

        m_fCurYAngle += m_fYAngleSum;
        m_fCurYAngle %= 360;  //角度取余
        mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0.0f);

        float customDis = Mathf.Max(m_fDesiredDistance- 2f, MIN_DISTANCE);
        m_fLastDistance = m_fDistance = m_fDesiredDistance = customDis;
        mCamera.transform.position = mLookTarget.position - (mCamera.transform.forward.normalized) * customDis;

        m_fDesiredDistance -= 2f;
        m_isOnLastShot = true;
        camDistanceSpeed = 0.6f;
    }

    /// <summary>
    /// Ends the last shot. It aims the camera from where it is at a desired distance of 8, then
    /// Set3DMode calls ResetCameraPos, which replaces that 8 with m_CustomDis and starts a Once
    /// turn. When that turn reaches FINISH, the event fires and camDistanceSpeed goes back to 0.7.
    /// </summary>
    public void OnLastShotCameraFinish()
    {
        m_isOnLastShot = false;
        m_isOnLastSHotFinish = true;
        camDistanceSpeed = 0.3f;

        if (IsOnDragCamera)
        {
            IsOnDragCamera = false;
        }
        Instance.ResetCameraPosition(mTarget.position, true, 8);

		//恢复摄像机到双视角
		Set3DMode(CameraLogic.m_b3DMode);
    }

    /// <summary>
    /// The state is forced to Once after StartAutoPathingCamera even if that call returned early,
    /// in which case the Sum values left from before are what CheckAutoPathingCamera works through.
    /// </summary>
    public void ResetCameraPos()
    {
        m_fDesiredDistance = m_CustomDis;
        StartAutoPathingCamera();
        CurCameraState = ECameraState.S_ON_ROTATE_Once;
    }

    /// <summary>
    /// The yaw change is not wrapped: going from 350 to 10 gives a Sum of -340, so the camera turns
    /// 340° back. The distance is changed only through m_fDesiredDistance.
    /// </summary>
    public void SetCameraPos(float fXAngle, float fYAngel, float fDis)
    {
        m_fYAngleSum = fYAngel - m_fCurYAngle;
        m_fXAngleSum = fXAngle - m_fCurXAngle;
        m_fDesiredDistance = fDis;

        m_fXAngleInc = 0;
        m_fYAngleInc = 0;

        CurCameraState = ECameraState.S_ON_ROTATE_Once;
    }

    /// <summary>
    /// fYAngel is measured from the target's facing, not in world space: 0 lines the camera's
    /// horizontal forward up with the target's forward. The distance change is also stepped by
    /// m_fDisSum at 2 units per second.
    /// </summary>
    public void SetCameraAutoRoate(float fXAngle, float fYAngel, float fDis)
    {
        if (mCamera == null)
        {
            return;
        }

        Vector3 currentForward = GetToward();
        m_fYAngleSum = fYAngel - GfxUtils.GetRotateAngle(currentForward.x, currentForward.z, mTarget.forward.x, mTarget.forward.z) * Mathf.Rad2Deg % 360;
        if (m_fYAngleSum > 180)
        {
            m_fYAngleSum -= 360;
        }
        else if (m_fYAngleSum < -180)
        {
            m_fYAngleSum += 360;
        }
        m_fXAngleSum = fXAngle - m_fCurXAngle;
        m_fDisSum = fDis - m_fDistance;
        m_fDesiredDistance = fDis;

        m_fXAngleInc = 0; m_fYAngleInc = 0;
        m_fDisInc = 0;

        CurCameraState = ECameraState.S_ON_ROTATE_Once;
    }

    /// <summary>
    /// Only the angle and distance fields are set; the transform catches up over the following
    /// frames.
    /// </summary>
    public void FastRecoverCamera(float fYAngle = 90)
    {
        m_fCurXAngle = m_CustomXAngle;
        m_fCurYAngle = fYAngle;
        m_fDistance = m_CustomDis;
    }

    /// <summary>
    /// A yaw of 0 relative to the target's facing puts the camera behind the target at the custom
    /// pitch and distance.
    /// </summary>
    public void RecoverCamera()
    {
        SetCameraAutoRoate(m_CustomXAngle, 0, m_CustomDis);
    }

    /// <summary>
    /// Only an AutoSearch rotation is stopped; Once rotations and the other states are left
    /// running.
    /// </summary>
    public void StopAutoPathingCamera()
    {
        if (CurCameraState == ECameraState.S_ON_ROTATE_AutoSearch)
        {
            CurCameraState = ECameraState.S_IDLE;
        }
    }

    public bool IsPauseAutoPathingCamera()
    {
        return CurCameraState == ECameraState.S_PAUSE;
    }

    public void PauseAutoPathingCamera()
    {
        CurCameraState = ECameraState.S_PAUSE;
    }

    public bool IsOnAutoPathingCamera()
    {
        return CurCameraState != ECameraState.S_IDLE;
    }

    /// <summary>
    /// Each frame the Inc fields step toward their Sum, and any overshoot is taken back so the
    /// total change equals Sum exactly. Example: yaw Sum 30 at 60 fps steps 1.5° per frame; after
    /// 20 frames Inc is 30.0, and a small overshoot is subtracted before Sum becomes 0.
    /// </summary>
    private void CheckAutoPathingCamera()
    {
        switch (CurCameraState)
        {
            case ECameraState.S_ON_ROTATE_AutoSearch:
            case ECameraState.S_ON_ROTATE_Once:
                {
                    if (m_fDisSum > 0)
                    {
                        if (m_fDisInc < m_fDisSum)
                        {
                            // The distance moves at 2 units per second, regardless of
                            // m_RotateSpeedRatio.
                            m_fDisInc += 2 * Time.deltaTime;
                            m_fDistance += 2 * Time.deltaTime;
                        }
                        if (m_fDisInc > m_fDisSum)
                        {
                            m_fDistance -= m_fDisInc - m_fDisSum;
                            m_fDisSum = 0;
                        }
                    }

                    if (m_fDisSum < 0)
                    {
                        if (m_fDisInc > m_fDisSum)
                        {
                            m_fDisInc -= 2 * Time.deltaTime;
                            m_fDistance -= 2 * Time.deltaTime;
                        }
                        if (m_fDisInc < m_fDisSum)
                        {
                            m_fDistance -= m_fDisInc - m_fDisSum;
                            m_fDisSum = 0;
                        }
                    }

                    //改变XY平面
                    if (m_fXAngleSum < 0)
                    {
                        if (m_fXAngleInc > m_fXAngleSum)
                        {
                            m_fCurXAngle -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                            m_fXAngleInc -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                        }
                        if (m_fXAngleInc < m_fXAngleSum)
                        {
                            m_fCurXAngle += m_fXAngleSum - m_fXAngleInc;
                            m_fXAngleSum = 0;
                        }
                    }

                    if (m_fXAngleSum > 0)
                    {
                        if (m_fXAngleInc < m_fXAngleSum)
                        {
                            m_fCurXAngle += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                            m_fXAngleInc += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                        }

                        if (m_fXAngleInc > m_fXAngleSum)
                        {
                            m_fCurXAngle -= m_fXAngleInc - m_fXAngleSum;
                            m_fXAngleSum = 0;
                        }
                    }

                    // If the target has turned during AutoSearch, the turn is planned again at
                    // once; this frame's pitch step has already been applied.
                    if (CurCameraState == ECameraState.S_ON_ROTATE_AutoSearch)
                    {
                        if (!IsSavedForwardEqualCurrentForward())
                        {
                            StartAutoPathingCamera();
                            return;
                        }
                    }
                   
                    //改变XZ平面
                    if (m_fYAngleSum > 0)
                    {
                        if (m_fYAngleInc < m_fYAngleSum)
                        {
                            m_fYAngleInc += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                            m_fCurYAngle += AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                        }
                        if (m_fYAngleInc > m_fYAngleSum)
                        {
                            m_fCurYAngle -= m_fYAngleInc - m_fYAngleSum;
                            m_fYAngleSum = 0;
                        }
                    }

                    if (m_fYAngleSum < 0)
                    {
                        if (m_fYAngleInc > m_fYAngleSum)
                        {
                            m_fYAngleInc -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                            m_fCurYAngle -= AUTO_PATHING_ROTATE_ANGLE_FRAME_SPEED * m_RotateSpeedRatio * Time.deltaTime;
                        }
                        if (m_fYAngleInc < m_fYAngleSum)
                        {
                            m_fCurYAngle -= m_fYAngleInc - m_fYAngleSum;
                            m_fYAngleSum = 0;
                        }
                    }

                    // When every Sum is zero, the test becomes -|Inc| < m_RotateOutValue, which
                    // holds for any non-negative setting.
                    if (Mathf.Abs(m_fYAngleSum) - Mathf.Abs(m_fYAngleInc) < m_RotateOutValue)
                    {
                        if (m_fXAngleSum == 0 && m_fDisSum == 0 && m_fYAngleSum == 0)
                        {
                            // AutoSearch waits in CHECK_ARRIVAL for the target to stop or turn;
                            // Once ends directly.
                            CurCameraState = CurCameraState == ECameraState.S_ON_ROTATE_AutoSearch ? ECameraState.S_CHECK_ARRIVAL : ECameraState.S_FINISH;
                            m_RotateSpeedRatio = 1f;
                        }
                    }

                    // C# % keeps the sign, so the yaw stays in (-360, 360); for example -370
                    // becomes -10.
                    m_fCurYAngle %= 360;  //角度取余
                    break;
                }
            // While the target keeps moving in the same direction, the state holds; a turn plans a
            // new rotation; once the target stops, the state moves to FINISH and any pending
            // last-shot event is fired.
            case ECameraState.S_CHECK_ARRIVAL:
                {
                    if (IsMoving())
                    {
                        if (IsSavedForwardEqualCurrentForward())
                        {
                            break;
                        }
                        else 
                        {
                            StartAutoPathingCamera();
                            return;
                        }
                    }

                    CurCameraState = ECameraState.S_FINISH;

                    if (m_isOnLastSHotFinish)
                    {
                        m_isOnLastSHotFinish = false;
                        camDistanceSpeed = 0.7f;

                        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnLastShotFinish);
                    }
                    break;
                }
            // FINISH lasts one check, then becomes IDLE, firing the last-shot event if
            // CHECK_ARRIVAL has not already fired it.
            case ECameraState.S_FINISH:
                {
                    CurCameraState = ECameraState.S_IDLE;
                    if (m_isOnLastSHotFinish)
                    {
                        m_isOnLastSHotFinish = false;
                        camDistanceSpeed = 0.7f;

                        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnLastShotFinish);
                    }
                    break;
                }
            case ECameraState.S_CHAT:
                {
                    CurCameraState = ECameraState.S_IDLE;
                    break;
                }
        }
    }

    private bool IsSavedForwardEqualCurrentForward()
    {
        // A dot product of at least 0.9999 allows about 0.8° between the two unit vectors.
        return Vector3.Dot(mTarget.forward, savedTargetForward) >= 0.9999f;
    }

    /// <summary>
    /// Runs after UpdateCameraPosition, so the lagged angles it produces feed the next frame's
    /// GetDesiredPosition.
    /// </summary>
    private void GetInput()
    {
        m_fYAngleSmooth = Mathf.SmoothDamp(m_fYAngleSmooth, m_fCurYAngle, ref m_fYAngleVel, cameraSmoothingFactor);
        m_fXAngleSmooth = Mathf.SmoothDamp(m_fXAngleSmooth, m_fCurXAngle, ref m_fXAngleVel, cameraSmoothingFactor);
    }

    /// <summary>
    /// Starts from the desired distance and replaces it with the obstacle distance when blocked.
    /// Growth or a clear path is eased; a blocked, shorter distance is taken at once. Example: last
    /// 8 and desired 10 with no hit eases from 8 toward 10; a hit at 5 gives 5 at once.
    /// </summary>
    private void GetDesiredPosition()
    {
        m_fDistance = m_fDesiredDistance;
        desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);

        constraint = false;

        float dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);

        if (dis != -1.0f)
        {
            m_fDistance = dis;
            desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
            constraint = true;
        }

        if (m_fLastDistance < m_fDistance || !constraint)
        {
            m_fDistance = Mathf.SmoothDamp(m_fLastDistance, m_fDistance, ref distanceVel, camDistanceSpeed * m_DistanceSpeedRatio);
            if (Mathf.Abs(m_fDistance - m_fLastDistance) < 0.01f)
            {
                m_DistanceSpeedRatio = 1f;
            }
        }
        // The minimum applies even when the obstacle is closer than that.
        if (m_fDistance < MIN_DISTANCE)
            m_fDistance = MIN_DISTANCE;


        m_fLastDistance = m_fDistance;
        desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
    }

    /// <summary>
    /// Rotates (0, 0, -distance) by the pitch and yaw; with pitch 0 and yaw 0 the camera sits 10
    /// units along -z from the look target for a distance of 10, and with pitch 90 it sits 10 units
    /// above.
    /// </summary>
    public Vector3 GetCameraPosition(float xAxis, float yAxis, float distance)
    {
        if (mLookTarget == null)
        {
            return Vector3.zero;
        }
        Vector3 axis = new Vector3(0, 0, -distance);
        Quaternion rotation1 = Quaternion.Euler(xAxis, yAxis, 0);
        return mLookTarget.position + rotation1 * axis;
    }

    /// <summary>
    /// Returns -1 when no hit is found, otherwise the distance from the look target at which the
    /// camera fits. It tests a center line and four corner lines from a padded rectangle around the
    /// look target to the corners at the destination. The rectangle faces the camera's current
    /// orientation, not the requested angles.
    /// </summary>
    private float CheckCameraClipPlane(Vector3 from, Vector3 to)
    {
        float distance = -1.0f;

        if (m_IsSpecialFit)
        {
            return distance;
        }

        ClipPlaneVertexes planeCorners = GetClipPlaneAt(to);

        RaycastHit hit;
        if (Physics.Linecast(from, to, out hit, GetSceneColliderLayerMask()))
        {
            // The center ray's hit distance is measured from the look target itself.
            distance = hit.distance;
        }

        Transform my = mCamera.transform;
        Vector3 ul = from - my.right * halfPlaneWidth + my.up * halfPlaneHeight;
        Vector3 ur = from + my.right * halfPlaneWidth + my.up * halfPlaneHeight;
        Vector3 ll = from - my.right * halfPlaneWidth - my.up * halfPlaneHeight;
        Vector3 lr = from + my.right * halfPlaneWidth - my.up * halfPlaneHeight;

        if (Physics.Linecast(ul, planeCorners.UpperLeft, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < distance || distance == -1.0f)
            {
                // Moving the corner hit back by half the rectangle lands on the center line, so
                // the stored distance is also measured from the look target.
                distance = Vector3.Distance(
                    hit.point + my.right * halfPlaneWidth - my.up * halfPlaneHeight,
                    from);
            }
        }

        if (Physics.Linecast(ur, planeCorners.UpperRight, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < distance || distance == -1.0f)
            {
                distance = Vector3.Distance(
                    hit.point - my.right * halfPlaneWidth - my.up * halfPlaneHeight,
                    from);
            }
        }

        if (Physics.Linecast(ll, planeCorners.LowerLeft, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < distance || distance == -1.0f)
            {
                distance = Vector3.Distance(
                    hit.point + my.right * halfPlaneWidth + my.up * halfPlaneHeight,
                    from);
            }
        }

        if (Physics.Linecast(lr, planeCorners.LowerRight, out hit, GetSceneColliderLayerMask()))
        {
            if (hit.distance < distance || distance == -1.0f)
            {
                distance = Vector3.Distance(
                    hit.point - my.right * halfPlaneWidth + my.up * halfPlaneHeight,
                    from);
            }
        }

        return distance;
    }


    private int GetSceneColliderLayerMask()
    {
        // Built on each call from the BGGameConst scene and terrain layer indexes; only these
        // layers can push the camera in.
        return (1 << BGGameConst.LAY_IDX_Terrain)
            | (1 << BGGameConst.LAY_IDX_SceneDetailNear) | (1 << BGGameConst.LAY_IDX_SceneDetailMedium) | (1 << BGGameConst.LAY_IDX_SceneDetailNearFar)
            | (1 << BGGameConst.LAY_IDX_Scene) | (1 << BGGameConst.LAY_IDX_SceneLayer_Mask1) | (1 << BGGameConst.LAY_IDX_SceneLayer_Mask2) | (1 << BGGameConst.LAY_IDX_SceneLayer_Mask3) | (1 << BGGameConst.LAY_IDX_SceneLayer_Shadow);
    }

    /// <summary>
    /// Wraps into [-360, 360], then clamps; 400 with a range of -40 to 90 becomes 40.
    /// </summary>
    float ClampAngle(float angle, float min, float max)
    {
        while (angle < -360 || angle > 360)
        {
            if (angle < -360)
            {
                angle += 360;
            }
            if (angle > 360)
            {
                angle -= 360;
            }
        }
        return Mathf.Clamp(angle, min, max);
    }

    /// <summary>
    /// Corners lie nearClipPlane ahead of pos along the camera's forward; without a camera, all
    /// corners are left at zero.
    /// </summary>
    public ClipPlaneVertexes GetClipPlaneAt(Vector3 pos)
    {
        ClipPlaneVertexes clips = new ClipPlaneVertexes();
        if (mCamera == null)
        {
            return clips;
        }
        Transform transform = mCamera.transform;
        float z = mCamera.nearClipPlane;

        clips.UpperLeft = pos - (transform.right * halfPlaneWidth);
        clips.UpperLeft += (transform.up * halfPlaneHeight);
        clips.UpperLeft += (transform.forward * z);

        clips.UpperRight = pos + (transform.right * halfPlaneWidth);
        clips.UpperRight += (transform.up * halfPlaneHeight);
        clips.UpperRight += (transform.forward * z);

        clips.LowerLeft = pos - (transform.right * halfPlaneWidth);
        clips.LowerLeft -= (transform.up * halfPlaneHeight);
        clips.LowerLeft += (transform.forward * z);

        clips.LowerRight = pos + (transform.right * halfPlaneWidth);
        clips.LowerRight -= (transform.up * halfPlaneHeight);
        clips.LowerRight += (transform.forward * z);

        return clips;
    }

    /// <summary>
    /// Clamps the pitch, forces it to the custom value in 2D, and turns the camera toward the
    /// target angles. Because the position comes from the camera's actual forward, it follows the
    /// slerped rotation rather than m_fCurXAngle and m_fCurYAngle directly.
    /// </summary>
    private void UpdateCameraPosition()
    {
        if (mCamera != null)
        {
            ClampXAngle();
            Vector3 currentAngle = mCamera.transform.rotation.eulerAngles;
            m_fCurXAngle = CameraLogic.m_b3DMode ? m_fCurXAngle : m_CustomXAngle;
            // The first call after BeginChat stored the pose snaps to the target rotation, so
            // leaving a chat does not slerp from the dialogue view.
            if (saveCameraPos != Vector3.zero || saveCameraRoto != Quaternion.identity)
            {
                mCamera.transform.rotation = Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0.0f);
                saveCameraPos = Vector3.zero;
                saveCameraRoto = Quaternion.identity;
            }
            else
            {
                // The slerp factor is 4 * deltaTime, about 6.7% of the remaining angle per frame
                // at 60 fps.
                mCamera.transform.rotation = Quaternion.Slerp(Quaternion.Euler(currentAngle.x, currentAngle.y, 0.0f),
                Quaternion.Euler(m_fCurXAngle, m_fCurYAngle, 0.0f), Time.deltaTime * 4f);
            }

            Vector3 targetPos = mLookTarget.position - (mCamera.transform.forward.normalized) * m_fDistance;

            mCamera.transform.position = targetPos;

            if (m_isOnLastShot)
            {
                // Example: a distance of 6.4 rounds to 6, which is at most a desired distance of
                // 6, so the shot ends.
                if (Mathf.Round(m_fDistance) <= m_fDesiredDistance || m_fDistance <= MIN_DISTANCE)
                {
                    OnLastShotCameraFinish();
                }
            }

        }
    }

    /// <summary>
    /// A lock stops the whole pass; the skill zoom still runs while jumping; a chat only positions
    /// the dialogue camera. Otherwise the order is retarget, look target, distance, placement, lag,
    /// shake, then the second collision pass and auto-rotation when not dragging and past the
    /// unlock time.
    /// </summary>
    public void DoLateUpdate()
    {
        // ReferenceEquals only catches fields that were never assigned; for a destroyed look
        // target, the later == null test ends the pass instead.
        if (ReferenceEquals(mCamera, null))
        {
            mCamera = Camera.main;
        }
        if (ReferenceEquals(mLookTarget, null))
        {
            mLookTarget = new GameObject("LookTarget").transform;
        }

        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            Debug.LogError(m_fDistance);
        }

        if (m_bIsLock)
        {
            return;
        }

        //技能动画模拟
        if (m_PlayingSkillAnim)
        {
            UpdateSkillAnim();
        }

        if (IsJumping)
        {
            return;
        }

        if (m_IsChating)
        {
            SetDialogueCameraPos();
            return;
        }

        if (mTarget == null)
        {
            return;
        }

        // Unless fitting or deliberately aimed at another object, the target follows the current
        // main player.
        if (!m_isFit)
        {
            if (GetMainPlayer() != null)
            {
                if (mTarget != GetMainPlayer().transform)
                {
                    if (!m_isSetOtherTarget)
                    {
                        mTarget = GetMainPlayer().transform;
                    }
                }
            }
        }

        if (mLookTarget == null)
        {
            return;
        }

         Vector3 targetPos = mTarget.position + ((IsInSky() || IsMount()) ? lktSkyOffset : lktLandOffset);

        // Example: with FitDownValue 1 at 60 fps, the first frame adds about 0.083.
        CurrentFitDownValue = Mathf.Lerp(CurrentFitDownValue, FitDownValue, Time.deltaTime * 5f);
        
        mLookTarget.position = new Vector3(targetPos.x, targetPos.y + CurrentFitDownValue, targetPos.z);
        
        GetDesiredPosition();
        UpdateCameraPosition();
        GetInput();

        // The shake runs after placement, so its offset is added on top of the position just set.
        if (m_bIsShaking)
        {
            UpdateShake();
        }

        if (Time.time < m_fUnlockTime)
        {
            return;
        }

        if (IsOnDragCamera == false)
        {
            desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
            float dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);

            if (dis != -1.0f)
            {
                isCollided = true;
            }

            // This pass uses the unsmoothed angles and scales camDistanceSpeed without
            // m_DistanceSpeedRatio.
            if (isCollided)
            {
                m_fDistance = m_fDesiredDistance;
                desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);

                constraint = false;

                dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
                if (dis != -1.0f)
                {
                    m_fDistance = dis;
                    desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                    constraint = true;
                }

                // Pulls the camera in by the near-plane distance as well; a hit at 4 with a near
                // plane of 0.3 gives 3.7.
                m_fDistance = m_fDistance - mCamera.nearClipPlane;
                if (m_fLastDistance < m_fDistance || !constraint)
                {
                    m_fDistance = Mathf.SmoothDamp(m_fLastDistance, m_fDistance, ref distanceVel, camDistanceSpeed);
                }

                if (m_fDistance < MIN_DISTANCE)
                {
                    m_fDistance = MIN_DISTANCE;
                }

                desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
            }
            
            CheckAutoPathingCamera();
        }

        // Stored for the next frame's SmoothDamp start in GetDesiredPosition.
        m_fLastDistance = m_fDistance;
    }


    public void BeginShakeCamera()
    {
        BeginShakeCamera(m_nShakeCountConfig, m_fShakeIntervalConfig, m_fShakePowerConfig, m_eShakeModeConfig, m_fRateConfig, m_fDelayConfig);
    }

    /// <summary>
    /// Rejected when the shake setting is at least 1, while fitting, with fewer than one swing, or
    /// when weaker than the running shake; an equal or stronger shake replaces it. Example: 5
    /// swings of 0.02 s give a total time of 0.1 s.
    /// </summary>
    public void BeginShakeCamera(int nCount, float fShakeInterval, float fPower, CameraShakeMode eMode, float fRate, float fDelay, int nIdShake = -1)
    {
        if (GfxPlayerPrefsData.CombatShakeCamera >= 1)
        {
            return;
        }

        if (GfxLogicBrige.Instance.IsFitting)
        {
            return;
        }

        if (nCount < 1)
        {
            return;
        }

        if (m_bIsShaking)
        {
            if (fPower < m_fShakeIntensity)
            {
                return;
            }
        }

        m_fRate = fRate;
        m_bIsShaking = true;
        m_nShakeCount = nCount;
        m_nLeftCount = nCount;
        m_fShakTotolTime = fShakeInterval * nCount;
        m_fShakeInterval = fShakeInterval;
        m_fShakeIntensity = fPower;
        m_eShakeMode = eMode;
        m_nIdShake = nIdShake;

        m_fShakeStartTime = Time.time + fDelay;
        // Backdating the swing start by half an interval makes the first swing half as long.
        m_fShakPerStartTime = Time.time + fDelay - (fShakeInterval * 0.5f);
        m_bShakeUpLeft = true;

        switch (eMode)
        {
            case CameraShakeMode.Horizontal:
                {
                    m_ShakeStartPos = new Vector2(-1f * fPower, 0);
                    m_ShakeNextPos = new Vector2(fPower, 0);
                }
                break;
            case CameraShakeMode.vertical:
                {
                    m_ShakeStartPos = new Vector2(0, fPower);
                    m_ShakeNextPos = new Vector2(0, -1f * fPower);
                }
                break;
            case CameraShakeMode.Random:
                {
                    // Each axis is either 0 or fPower, so (0, 0) is also a possible offset.
                    m_ShakeStartPos = new Vector2(
                        (Random.Range(-1f, 1f) > 0 ? 1 : 0),
                        (Random.Range(-1f, 1f) > 0 ? 1 : 0)) * fPower;

                    m_ShakeNextPos = new Vector2(
                        (Random.Range(-1f, 1f) > 0 ? 1 : 0),
                        (Random.Range(-1f, 1f) > 0 ? 1 : 0)) * fPower;
                }
                break;
        }
    }

    public void EndShakeCamera()
    {
        m_bIsShaking = false;
        m_nIdShake = -1;
    }

    /// <summary>
    /// Stops only the shake started with this id; shakes started without an id carry -1.
    /// </summary>
    public void CancleShakeCamera(int nIdShake)
    {
        if (m_bIsShaking && m_nIdShake == nIdShake)
        {
            EndShakeCamera();
        }
    }

    /// <summary>
    /// Between boundaries the offset is lerped from start to next by the elapsed fraction. At each
    /// boundary the next endpoint shrinks as intensity * rate^(count - left): with 3 swings, rate
    /// 0.2 and power 0.3, the endpoints are 0.06 and then 0.012. The final stretch heads to zero
    /// over a halved interval.
    /// </summary>
    private void UpdateShake()
    {
        if (m_fShakeStartTime > Time.time)
        {
            return;
        }
        if (Time.time - m_fShakeStartTime > m_fShakTotolTime)
        {
            EndShakeCamera();
            return;
        }

        if (Time.time - m_fShakPerStartTime > m_fShakeInterval)
        {
            m_ShakeStartPos = m_ShakeNextPos;
            //最后一段时候直接回归原点
            if (Time.time - m_fShakeStartTime > m_fShakTotolTime - m_fShakeInterval * 0.5f)
            {
                m_ShakeNextPos = Vector2.zero;
                m_fShakeInterval = m_fShakeInterval * 0.5f;
            }
            else//非最后一段
            {
                m_nLeftCount--;

                float fPower = Mathf.Pow(m_fRate, m_nShakeCount - m_nLeftCount) * m_fShakeIntensity;
                switch (m_eShakeMode)
                {
                    case CameraShakeMode.Horizontal:
                        {
                            if (m_bShakeUpLeft)
                            {
                                m_ShakeNextPos = new Vector2(-1f * fPower, 0);
                            }
                            else
                            {
                                m_ShakeNextPos = new Vector2(fPower, 0);
                            }
                        }
                        break;
                    case CameraShakeMode.vertical:
                        {
                            if (m_bShakeUpLeft)
                            {
                                m_ShakeNextPos = new Vector2(0, fPower);
                            }
                            else
                            {
                                m_ShakeNextPos = new Vector2(0, -1f * fPower);
                            }
                        }
                        break;
                    case CameraShakeMode.Random:
                        {
                            m_ShakeNextPos = new Vector2(
                                (Random.Range(-1f, 1f) > 0 ? 1 : 0),
                                (Random.Range(-1f, 1f) > 0 ? 1 : 0)) * m_fShakeIntensity;
                        }
                        break;
                }

                m_bShakeUpLeft = !m_bShakeUpLeft;
            }

            m_fShakPerStartTime = Time.time;

            // At a boundary, the new start offset is applied in place of a lerped one.
            mCamera.transform.localPosition += new Vector3(m_ShakeStartPos.x, m_ShakeStartPos.y, 0);
        }
        else
        {
            float fRate = (Time.time - m_fShakPerStartTime) / m_fShakeInterval;
            Vector2 vPos = Vector2.Lerp(m_ShakeStartPos, m_ShakeNextPos, fRate);
            mCamera.transform.localPosition += new Vector3(vPos.x, vPos.y, 0);
        }
    }

    /// <summary>
    /// Two phases of half the total time each: FOV eases down to the end value, then back up to the
    /// start value. Each frame lerps from the current FOV by the phase fraction, so it closes in
    /// faster than linear. Past the total time it ends and restores the cached FOV.
    /// </summary>
    public void UpdateSkillAnim()
    {
        if (GfxLogicBrige.Instance.IsFitting)
        {
            return;
        }

        // A start time of -1 means no zoom is running.
        if (m_SkillAnimStartTime < 0)
        {
            return;
        }

        if (m_SkillAnimStartTime > Time.time)
        {
            return;
        }

        if ((m_SkillAnimStartTime + m_SkillAnimTotleTime) < Time.time)
        {
            EndSkillAnim();
            return;
        }
        if (isClose)
        {
            m_DelteTime += Time.deltaTime;
            if (m_DelteTime >= m_SkillAnimTime)
            {
                isClose = false;
                isFar = true;
                m_DelteTime = 0;
            }
            else
            {
                mCamera.fieldOfView = Mathf.Lerp(mCamera.fieldOfView, m_EndView, m_DelteTime / m_SkillAnimTime);
            }
        }

        if (isFar)
        {
            m_DelteTime += Time.deltaTime;
            if (m_DelteTime >= m_SkillAnimTime)
            {
                m_DelteTime = 0;
                isFar = false;
                EndSkillAnim();
            }
            else
            {
                mCamera.fieldOfView = Mathf.Lerp(mCamera.fieldOfView, m_StartView, m_DelteTime / m_SkillAnimTime);
            }
        }
    }

    /// <summary>
    /// Puts back the field of view cached by the first BeginSkillAnim of a run.
    /// </summary>
    private void EndSkillAnim()
    {
        m_PlayingSkillAnim = false;
        m_SkillAnimStartTime = -1;
        this.mCamera.fieldOfView = m_CacheView;
        this.isClose = false;
        this.isFar = false;
    }

    /// <summary>
    /// The zoom narrows the FOV by 20 degrees over the first half of the total time and widens it
    /// back over the second half. EndSkillAnim restores the FOV cached here, which a zoom started
    /// while another runs keeps.
    /// </summary>
    public void BeginSkillAnim(float fTotalTime, float fDelayTime)
    {
        m_DelteTime = 0;
        if (!m_PlayingSkillAnim)
        {
            m_CacheView = this.mCamera.fieldOfView;
        }
        this.isClose = true;
        this.isFar = false;
        m_PlayingSkillAnim = true;
        m_StartView = m_CacheView;
        // Example: a cached FOV of 60 zooms to 40 and back.
        m_EndView = m_CacheView - 20;
        m_SkillAnimStartTime = Time.time + fDelayTime;
        m_SkillAnimTotleTime = fTotalTime;
        // Example: a total of 1 s gives 0.5 s per phase.
        m_SkillAnimTime = m_SkillAnimTotleTime / 2;
    }

    public bool IsCanCheckAutoSkipCollission
    {
        get { return isCanCheckAutoSkipCollission; }
        set { isCanCheckAutoSkipCollission = value; }
    }

    public Vector3 GetToward()
    {
        // The y component is dropped and the result is not normalized.
        Vector3 v3 = mCamera.transform.forward;
        return new Vector3(v3.x, 0f, v3.z);
    }

    public float GetDistance()
    {
        return m_fDistance;
    }

    private bool IsInSky()
    {
        // Also true while Set3DMode is applying a flying reset.
        return GfxLogicBrige.Instance.IsInSky() || IsTryToFly;
    }

    /// <summary>
    /// While fitting, the fitting-mount flag replaces the real mount state.
    /// </summary>
    private bool IsMount()
    {
        if (GfxLogicBrige.Instance.IsFitting)
        {
            return GfxLogicBrige.Instance.IsFittingMount; ;
        }

        return GfxLogicBrige.Instance.IsMount();
    }

    private bool IsMoving()
    {
        return GfxLogicBrige.Instance.IsMoving();
    }

    /// <summary>
    /// Turns a drag delta in pixels into angles: the full screen height gives 180° of pitch
    /// (inverted) and the full width gives 380° of yaw, so 100 px on a 1920-wide screen gives
    /// 19.8°. Pitch is clamped to the sky or land range.
    /// </summary>
    public void NewSwipe(Vector2 dir)
    {
        if (IsLockCamera)
        {
            return;
        }

        if (Time.time < m_fUnlockTime)
        {
            return;
        }

        if (GuestureHandler.instance.Pinching == true)
        {
            return;
        }

        m_fCurXAngle += -180f * dir.y / Screen.height;

        m_fCurYAngle += 380f * dir.x / Screen.width;
        m_fCurYAngle %= 360;

        if (IsInSky())
        {
            //改变XY平面
            if (m_fCurXAngle > InSkyMaxXAngle)
            {
                m_fCurXAngle = InSkyMaxXAngle;
            }

            if (m_fCurXAngle < InSkyMinXAngle)
            {
                m_fCurXAngle = InSkyMinXAngle;
            }
        }
        else
        {
            //改变XY平面
            if (m_fCurXAngle > OnLandMaxXAngle)
            {
                m_fCurXAngle = OnLandMaxXAngle;
            }

            if (m_fCurXAngle < OnLandMinXAngle)
            {
                m_fCurXAngle = OnLandMinXAngle;
            }
        }

        // Any state other than IDLE, including PAUSE and CHECK_ARRIVAL, plans a new auto-turn from
        // the swiped angles.
        if (IsOnAutoPathingCamera())
        {
            StartAutoPathingCamera();
        }

        if (isCanCheckAutoSkipCollission)
        {
            UpdateCameraPosition();
            //检测与障碍的碰撞并改变摄像机位置
            float dis = 0f;

            desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);

            if (mLookTarget.gameObject != null && mLookTarget != null)
            {
                dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
            }


            // A blocked path takes the hit distance at once; a clear path steps toward the desired
            // distance at m_fAutoRegulationSpeed and is checked again.
            if (dis != -1.0f)
            {
                m_fDistance = dis;
            }
            else
            {
                //恢复
                if (m_fDistance < m_fDesiredDistance)
                {
                    m_fDistance += m_fAutoRegulationSpeed * Time.deltaTime;
                    if (m_fDistance > m_fDesiredDistance)
                    {
                        m_fDistance = m_fDesiredDistance;
                    }
                }
                else if (m_fDistance > m_fDesiredDistance)
                {
                    m_fDistance -= m_fAutoRegulationSpeed * Time.deltaTime;

                    if (m_fDistance < m_fDesiredDistance)
                    {
                        m_fDistance = m_fDesiredDistance;
                    }
                }

                UpdateCameraPosition();

                desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDistance);
                if (mLookTarget.gameObject != null && mLookTarget != null)
                {
                    dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
                }

                if (dis != -1.0f)
                {
                    m_fDistance = dis;
                }
                else
                {
                    isCollided = false;
                }
            }

            if (m_fDistance < MIN_DISTANCE)
            {
                m_fDistance = MIN_DISTANCE;
            }

            if (m_fDistance > MAX_DISTANCE)
            {
                m_fDistance = MAX_DISTANCE;
            }
        }

        // Setting the lagged angles equal to the current ones makes the SmoothDamp below return
        // them unchanged, so a swipe shows without lag.
        m_fYAngleSmooth = m_fCurYAngle;
        m_fXAngleSmooth = m_fCurXAngle;

        m_fYAngleSmooth = Mathf.SmoothDamp(m_fYAngleSmooth, m_fCurYAngle, ref m_fYAngleVel, cameraSmoothingFactor);
        m_fXAngleSmooth = Mathf.SmoothDamp(m_fXAngleSmooth, m_fCurXAngle, ref m_fXAngleVel, cameraSmoothingFactor);
        desiredPosition = GetCameraPosition(m_fXAngleSmooth, m_fYAngleSmooth, m_fDistance);
    }

    /// <summary>
    /// Example: desired 10 plus 2 gives 12 if nothing is in the way; in 2D it is capped at 14. An
    /// obstacle pulls the value in to the hit distance.
    /// </summary>
    public void updateDistanceByPinch(float detaDist)
    {
        if (IsLockCamera)
        {
            return;
        }

        if (JoyStickLogic.Instance().IsOnDragMove)
        {
            return;
        }

        if (mLookTarget == null)
        {
            return;
        }

        m_fDesiredDistance += detaDist;

        desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDesiredDistance);
        float dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);
        
        if (dis != -1.0f)
        {
            m_fDesiredDistance = dis;
        }

        if (m_fDesiredDistance <= MIN_DISTANCE)
        {
            m_fDesiredDistance = MIN_DISTANCE;
        }

        if (m_fDesiredDistance >= MAX_DISTANCE)
        {
            m_fDesiredDistance = MAX_DISTANCE;
        }
    }

    /// <summary>
    /// A negative argument, the default included, means m_CustomDis. The result is shortened to any
    /// obstacle and clamped to the current range.
    /// </summary>
    public void SetCameraDistance(float fDestance = -1)
    {
        if (IsLockCamera)
        {
            return;
        }
        if (fDestance < 0)
        {
            fDestance = m_CustomDis;
        }

        m_fDesiredDistance = fDestance;
        desiredPosition = GetCameraPosition(m_fCurXAngle, m_fCurYAngle, m_fDesiredDistance);
        float dis = CheckCameraClipPlane(mLookTarget.position, desiredPosition);

        if (dis != -1.0f)
        {
            m_fDesiredDistance = dis;
        }

        if (m_fDesiredDistance <= MIN_DISTANCE)
        {
            m_fDesiredDistance = MIN_DISTANCE;
        }

        if (m_fDesiredDistance >= MAX_DISTANCE)
        {
            m_fDesiredDistance = MAX_DISTANCE;
        }
    }

    /// <summary>
    /// Applies only to the object the camera follows, and not during a special fit. A ratio of 0.3
    /// makes the ease time 0.7 * 0.3 = 0.21 s until the distance settles.
    /// </summary>
    public void SetMainPlayerCameraDistance(float fDestance, GameObject obj)
    {
        if (mTarget == null)
        {
            return;
        }

        if (obj != mTarget.gameObject)
        {
            return;
        }
        if (IsSpecialFit) 
        {
            return;
        }

        m_DistanceSpeedRatio = 0.3f;

        SetCameraDistance(fDestance);
    }

    /// <summary>
    /// The lagged angles are not updated, so GetDesiredPosition briefly still uses the old ones.
    /// </summary>
    public void SetImmediateAngle(float fAngleX, float fAngleY)
    {
        mCamera.transform.rotation = Quaternion.Euler(fAngleX, fAngleY, 0.0f);
        m_fCurXAngle = fAngleX;
        m_fCurYAngle = fAngleY;
    }

    /// <summary>
    /// Clamping also zeroes the pitch Sum and Inc, which cancels any pending auto-pitch.
    /// </summary>
    private void ClampXAngle()
    {
        if (IsInSky())
        {
            if (m_fCurXAngle > InSkyMaxXAngle)
            {
                m_fCurXAngle = InSkyMaxXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }

            if (m_fCurXAngle < InSkyMinXAngle)
            {
                m_fCurXAngle = InSkyMinXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }
        }
        else
        {
            if (m_fCurXAngle > OnLandMaxXAngle)
            {
                m_fCurXAngle = OnLandMaxXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }

            if (m_fCurXAngle < OnLandMinXAngle)
            {
                m_fCurXAngle = OnLandMinXAngle;
                m_fXAngleInc = 0;
                m_fXAngleSum = 0;
            }
        }
    }

    /// <summary>
    /// Saved here so ResetBloodDistance can restore it through SetCameraDistance.
    /// </summary>
    public void MarkDistance()
    {
        BloodActiveLastDestance = m_fDesiredDistance;
    }

    public void ResetBloodDistance()
    {
        SetCameraDistance(BloodActiveLastDestance);
    }

    private GameObject GetMainPlayer()
    {
        return GfxLogicBrige.Instance.GoMainPlayer;
    }

    /// <summary>
    /// Switches to the dialogue camera: it saves the pose, mask and FOV, hides five layers and sets
    /// the FOV to 50. DoLateUpdate then calls only SetDialogueCameraPos until EndChat. EndChat
    /// turns these five layer bits back on one by one.
    /// </summary>
    public void BeginChat(Transform target)
    {
        if (target == null)
        {
            return;
        }

        m_IsChating = true;

        SetTarget(target);

        m_eCameraState = ECameraState.S_CHAT;

        saveCameraPos = mCamera.transform.position;
        saveCameraRoto = mCamera.transform.rotation;

        //设置场景模型不可见
        lmCamMask = mCamera.cullingMask;
        m_MainCamOriginField = mCamera.fieldOfView;
        mCamera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_Default);
        mCamera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_LogicObj);
        mCamera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_MainPlayer);
        mCamera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_Npc);
        mCamera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_NoBlurLayer);

        mCamera.fieldOfView = 50;


        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_UpdateCameraOnChat);
    }

    /// <summary>
    /// Returns the camera to the main player, shows the layers again, restores the saved FOV if
    /// any, and removes the blur and blur camera. It resets the model's layer when both SetChatInfo
    /// and SetModelObj supplied one.
    /// </summary>
    public void EndChat()
    {
        if (!m_IsChating)
        {
            return;
        }

        m_IsChating = false;

        SetTarget(GetMainPlayer().transform);

        mCamera.cullingMask |= (1 << BGGameConst.LAY_IDX_Default);
        mCamera.cullingMask |= (1 << BGGameConst.LAY_IDX_LogicObj);
        mCamera.cullingMask |= (1 << BGGameConst.LAY_IDX_MainPlayer);
        mCamera.cullingMask |= (1 << BGGameConst.LAY_IDX_Npc);
        mCamera.cullingMask |= (1 << BGGameConst.LAY_IDX_NoBlurLayer);

        if (m_MainCamOriginField != -1.0f)
        {
            mCamera.fieldOfView = m_MainCamOriginField;
        }

        CameraEffectManager.instance.HideBoxBlur();
        if (m_BlurCamObj)
        {
            GameObject.DestroyImmediate(m_BlurCamObj);
        }

        if (targetLayer != -1 && modelObj != null)
        {
            NGUITools.SetChildLayer(modelObj.transform, targetLayer);
            modelObj = null;
        }

        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnCareraFinishChat);
    }
    /// <summary>
    /// Stores the dialogue offsets and the layer that EndChat gives the model back, then shows the
    /// blur and creates the overlay camera.
    /// </summary>
    public void SetChatInfo(float fDisZ, float fDisY,
        float fRotaY,
        int nLayer)
    {
        zDis = fDisZ;
        yDis = fDisY;
        yRota = fRotaY;
        targetLayer = nLayer;

        CameraEffectManager.instance.ShowBoxBlur(4);

        CreateBlurCam();
    }

    public void SetModelObj(GameObject vGo)
    {
        modelObj = vGo;
    }

    /// <summary>
    /// With the defaults, the camera sits 0.3 ahead of and 1.5 above the target and looks back at a
    /// point 1.4 above it. The blur camera copies its local pose each frame.
    /// </summary>
    private void SetDialogueCameraPos()
    {
        if (mTarget == null)
        {
            m_IsChating = false;
            return;
        }

        Vector3 targetPos = Vector3.zero;

        mCamera.transform.position = mTarget.position + mTarget.forward * zDis + mTarget.up * yDis;

        targetPos = mTarget.position + new Vector3(0f, yRota, 0f);

        mCamera.transform.LookAt(targetPos);

        if (m_BlurCamObj != null)
        {
            m_BlurCamObj.transform.localPosition = mCamera.transform.localPosition;
            m_BlurCamObj.transform.localRotation = mCamera.transform.localRotation;
        }
    }

    /// <summary>
    /// Reuses any existing blur object. The overlay draws after the main camera (depth + 1) and
    /// clears only depth, so it lays the no-blur layer, which BeginChat hid from the main camera,
    /// over the main image.
    /// </summary>
    public void CreateBlurCam()
    {
        if (m_BlurCamObj == null)
        {
            m_BlurCamObj = new GameObject("Blur_Camera");
        }

        Camera blurCam = m_BlurCamObj.GetComponent<Camera>();
        if (blurCam == null)
        {
            blurCam = m_BlurCamObj.AddComponent<Camera>();
        }

        m_BlurCamObj.transform.localPosition = mCamera.transform.localPosition;
        m_BlurCamObj.transform.localRotation = mCamera.transform.localRotation;
        m_BlurCamObj.transform.localScale = mCamera.transform.localScale;
        blurCam.clearFlags = CameraClearFlags.Depth;
        blurCam.depth = mCamera.depth + 1;
        blurCam.fieldOfView = mCamera.fieldOfView;
        blurCam.cullingMask = 1 << BGGameConst.LAY_IDX_NoBlurLayer;
    }

    //主角重登录时需要（当出现卡住或者其他问题时）
    public void ResetCameraPosition(Vector3 pos, bool bDistance = false, float nDistance = 0.0f)
    {
        mLookTarget.position = pos + ((IsInSky() || IsMount()) ? lktSkyOffset : lktLandOffset);
        mCamera.transform.up = Vector3.up;
        Vector3 cameraforward = (mLookTarget.position - mCamera.transform.position).normalized;
        mCamera.transform.forward = cameraforward;
        if (bDistance)
        {
            m_fDesiredDistance = nDistance;
        }
        else
        {
            float distance = Vector3.Distance(mCamera.transform.position, mLookTarget.position);
            m_fDesiredDistance = distance;
        }
        Vector3 angle = mCamera.transform.rotation.eulerAngles;
        m_fCurYAngle = angle.y;
        m_fYAngleSmooth = m_fCurYAngle;
        m_fCurXAngle = angle.x;
        m_fXAngleSmooth = m_fCurXAngle;
        GetDesiredPosition();
    }
}
