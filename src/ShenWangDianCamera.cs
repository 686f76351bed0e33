/*
 * Moves a perspective camera between focus points with timed transitions shaped by curves, and
 * lets the player orbit and zoom around the current centre. SetCameraPos snaps to a pose at once,
 * while ChangeTarget only stores a new centre and goal pose. ChangeState starts the timed move by
 * recording the start pose and resetting progress to 0. Update then runs a per-frame routine
 * chosen by the state: in Free, input from SetInputT and SetInputS zooms the field of view or
 * orbits the centre and fades out each frame, while the Fixed routine ignores input and blends to
 * the stored pose. Both raise the finish event once when progress passes 1.
 */
using Data;
using UnityEngine;

public class ShenWangDianCamera : MonoBehaviour
{
    /// <summary>
    /// Chooses which per-frame routine Update runs; Default runs none.
    /// </summary>
    public enum SWDCameraState
    {
        Default = 0,  // 不限制、不驱使
        Free = 1,     // 不驱使, 可滑动
        Fixed = 2,    // 驱使，不可滑动
    }

    public static ShenWangDianCamera Instance = null;
    public Camera m_Camera = null;
    private ImageEffect_BlurAndHollow m_ImageEffect = null;
    private Transform cameraT;
    private SWDCameraState state;
    private float inputS = 0;                   // 输入缩放的值
    private float inputTX = 0;                  // 输入旋转的值X
    private float inputTY = 0;                  // 输入旋转的值Y
    /// <summary>
    /// Overwritten from the camera in Awake; the blends ease it toward defaultOffsetS.
    /// </summary>
    private float offsetS = 25;                 // 缩放值
    private float defaultOffsetS = 25;          // 缩放值
    /// <summary>
    /// Zoom input is scaled by offsetSRate, shrinks by stopSSmooth of its value each frame, and the
    /// field of view is clamped to viewMin..viewMax only while that input is non-zero.
    /// </summary>
    [Header("Fov:速度-停止-最小-最大")]
    [SerializeField]
    private float offsetSRate = 2;
    [SerializeField]
    private float stopSSmooth = 0.2f;
    [SerializeField]
    private float viewMin = 15;
    [SerializeField]
    private float viewMax = 35;
    private float viewOffset = -1.5f;           // 高度偏移量
    private float offsetTX = 0;                 // 旋转值X
    private float offsetTY = 0;                 // 旋转值Y
    /// <summary>
    /// Orbit input is scaled by offsetTRate and shrinks by stopTSmooth each frame; the vertical
    /// angle, computed as 90 plus the angle from up, is clamped to viewYMin..viewYMax.
    /// </summary>
    [Header("旋转:速度-停止-仰角-俯角")]
    [SerializeField]
    private float offsetTRate = 0.1f;
    [SerializeField]
    private float stopTSmooth = 0.2f;
    [SerializeField]
    private float viewYMin = 130;
    [SerializeField]
    private float viewYMax = 240;
    private Vector3 rotateCenter;          // 旋转的中心
    private float rotateDis;               // 本体到中心点的距离
    private Vector3 fixedPos = Vector3.zero;           // 设定的位置
    /// <summary>
    /// Indexed by the durationIndex given to SetCameraPos and ChangeTarget; index 5 is also read on
    /// every blend frame, so the array needs at least six entries.
    /// </summary>
    [Header("时间:上下的切换-命盘切换1-命盘切换2-血脉切换1-血脉切换2-选中偏移")]
    [SerializeField]
    private float[] durationArray;         // 命盘切换的上下的slerp时间-命盘切换1-命盘切换2-血脉切换1-血脉切换2-选中偏移
    private float duration = 1;            // 拉近、切换时间
    /// <summary>
    /// factorX is transition progress, grown by deltaTime/duration and clamped to 0..1, so with a
    /// duration of 2 it reaches 1 after two seconds; factorXX grows the same way over
    /// durationArray[5] after SelectTarget resets it.
    /// </summary>
    private float factorX = 0;    // 拉近、切换的Slerp
    private float factorXX = 1;    // 拉近、切换的Slerp
    private float factorXXX = 1;    // 拉近、切换的Slerp
    private float startDis;       // 最开始的距起点的距离
    private Vector3 startPosition;     // 最开始的当前位置
    private Quaternion startRotation;  // 最开始的当前位置的朝向
    private Vector3 oldDir;            // 最开始的当前位置的朝向
    private Vector3 targetPos;
    private Quaternion targetRot;
    /// <summary>
    /// ChangeTarget recaptures oldDir only while this is true.
    /// </summary>
    private bool isFinish = true;      // 切换完成

    /// <summary>
    /// Curves map progress to blend weight; the default keys rise from 0 to 1. This group is read
    /// by Free.
    /// </summary>
    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1 = new AnimationCurve
        (
            new Keyframe(0, 0, 0, 1),
            new Keyframe(1f, 1f, 1, 0)
        ); // Fov
    public AnimationCurve animationCurve2 = new AnimationCurve
       (
           new Keyframe(0, 0, 0, 1),
           new Keyframe(1f, 1f, 1, 0)
       );// 位置
    public AnimationCurve animationCurve3 = new AnimationCurve
       (
           new Keyframe(0, 0, 0, 1),
           new Keyframe(1f, 1f, 1, 0)
       );// 旋转
    public AnimationCurve animationCurve4 = new AnimationCurve
       (
           new Keyframe(0, 0, 0, 1),
           new Keyframe(1f, 1f, 1, 0)
       );// 偏移

    /// <summary>
    /// This group is read by FreeSupplement, the routine Update runs in the Free state.
    /// </summary>
    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1000 = new AnimationCurve
        (
            new Keyframe(0, 0, 0, 1),
            new Keyframe(1f, 1f, 1, 0)
        ); // Fov
    public AnimationCurve animationCurve2000 = new AnimationCurve
        (
            new Keyframe(0, 0, 0, 1),
            new Keyframe(1f, 1f, 1, 0)
        ); // 位置
    public AnimationCurve animationCurve3000 = new AnimationCurve
        (
            new Keyframe(0, 0, 0, 1),
            new Keyframe(1f, 1f, 1, 0)
        ); // 旋转
    public AnimationCurve animationCurve4000 = new AnimationCurve
        (
            new Keyframe(0, 0, 0, 1),
            new Keyframe(1f, 1f, 1, 0)
        ); // 偏移

    /// <summary>
    /// Read only by the Fixed routine.
    /// </summary>
    [Header("Fov-位置-旋转")]
    public AnimationCurve animationCurve10 = new AnimationCurve
       (
           new Keyframe(0, 0, 0, 1),
           new Keyframe(1f, 1f, 1, 0)
       ); // Fov
    public AnimationCurve animationCurve20 = new AnimationCurve
       (
           new Keyframe(0, 0, 0, 1),
           new Keyframe(1f, 1f, 1, 0)
       ); // 位置
    public AnimationCurve animationCurve30 = new AnimationCurve
       (
           new Keyframe(0, 0, 0, 1),
           new Keyframe(1f, 1f, 1, 0)
       ); // 旋转

    /// <summary>
    /// True once ChangeState has moved the camera out of Default.
    /// </summary>
    public bool Init => state != SWDCameraState.Default;

    /// <summary>
    /// Starts from the camera's own field of view and keeps the blur effect off until a node is
    /// selected.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        cameraT = m_Camera.transform;
        offsetS = m_Camera.fieldOfView;
        var screenW = NGUITools.screenSize.x / NGUITools.screenSize.y;
        screenW = Mathf.Clamp(screenW, 1f, 1.8f);
        // The aspect ratio, clamped to 1..1.8, feeds a quadratic: at 1.0 the result is 17.976 -
        // 2.54 - 25.447 = -10.011, at 1.8 about -1.32.
        viewOffset = (float)(17.976 * screenW - 2.54 * screenW * screenW - 25.447);
        m_ImageEffect = m_Camera.GetComponent<ImageEffect_BlurAndHollow>();
        if (m_ImageEffect != null)
        {
            m_ImageEffect.enabled = false;
        }
    }

    public void SetCameraPos(Vector3 rotateCenter, Quaternion tarRrotate, Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        // Snaps at once: clears input, puts the camera at fixedPos with the given rotation, and
        // makes that both start and goal with progress at 1, so the blends hold the pose until
        // ChangeState restarts them; selection and blur are also cleared.
        inputS = 0;
        inputTX = 0;
        inputTY = 0;
        this.rotateCenter = rotateCenter;
        // Orbit radius the orbit branch blends toward from startDis.
        rotateDis = Vector3.Distance(rotateCenter, fixedPos);
        this.fixedPos = fixedPos;
        duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;
        oldDir = fixedPos - rotateCenter;
        targetPos = fixedPos;
        targetRot = tarRrotate;
        cameraT.position = fixedPos;
        cameraT.rotation = tarRrotate;
        startDis = rotateDis;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;
        factorX = 1;
        factorXXX = 1;
        isFinish = true;

        selectTarget = false;
        factorXX = 1;
        if (m_ImageEffect != null)
        {
            m_ImageEffect.enabled = false;
        }
    }

    /// <summary>
    /// 一龙在天命格切换
    /// </summary>
    /// <param name="rotateCenter"></param>
    /// <param name="tarRrotate"></param>
    /// <param name="fixedPos"></param>
    /// <param name="durationIndex"></param>
    /// <param name="defaultOffsetS"></param>
    public void ChangeTarget(Vector3 rotateCenter, Quaternion tarRrotate, Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        // Only updates the goal; the camera does not move until ChangeState records the start pose
        // and restarts progress.
        inputS = 0;
        inputTX = 0;
        inputTY = 0;

        // oldDir is taken only after a finished transition, measured from the previous centre, or
        // from the new one while no centre has been set (still Vector3.zero).
        if (isFinish)
        {
            // 防止矫正一次
            if (this.rotateCenter == Vector3.zero)
            {
                oldDir = cameraT.position - rotateCenter;
            }
            else
            {
                oldDir = cameraT.position - this.rotateCenter;
            }
        }

        this.rotateCenter = rotateCenter;
        rotateDis = Vector3.Distance(rotateCenter, fixedPos);
        this.fixedPos = fixedPos;
        duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;
        targetPos = fixedPos;
        targetRot = tarRrotate;
    }

    /// <summary>
    /// 改变摄像机状态
    /// </summary>
    /// <param name="state"></param>
    public void ChangeState(SWDCameraState state)
    {
        // Records the current pose and distance to the centre as the blend start and sets progress
        // to 0, so every call, even with the same state, restarts the transition.
        this.state = state;
        Vector3 v = rotateCenter - cameraT.position;
        startDis = v.magnitude;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;
        factorX = 0f;
        factorXXX = 0f;
        isFinish = false;
    }

    private bool selectTarget = false;         // 是否选中
    /// <summary>
    /// 选中/取消选中节点
    /// </summary>
    /// <param name="value"></param>
    public void SelectTarget(bool value)
    {
        // Only a real change resets factorXX and toggles the blur, so repeated calls with the same
        // value do nothing.
        if (selectTarget != value)
        {
            selectTarget = value;
            factorXX = 0;
            if (m_ImageEffect != null)
            {
                m_ImageEffect.enabled = value;
            }
        }
    }

    private void Update()
    {
        switch (state)
        {
            case SWDCameraState.Default:
                break;
            case SWDCameraState.Free:
                FreeSupplement();
                break;
            case SWDCameraState.Fixed:
                Fixed();
                break;
        }
    }

    /// <summary>
    /// 输入位置的滑动的值,-1到1
    /// </summary>
    /// <param name="v"></param>
    public void SetInputT(Vector2 v)
    {
        // Ignored outside Free; the stored, scaled value is consumed and faded by the per-frame
        // routine.
        if (state == SWDCameraState.Free)
        {
            inputTX = v.x * offsetTRate;
            inputTY = v.y * offsetTRate;
        }
    }

    /// <summary>
    /// 输入缩放的值
    /// </summary>
    /// <param name="s"></param>
    public void SetInputS(float s)
    {
        if (state == SWDCameraState.Free)
        {
            inputS = s * offsetSRate;
        }
    }

    /// <summary>
    /// 自由
    /// </summary>
    private void Free()
    {
        // Same blend as FreeSupplement but with the first curve group and no finish event.
        factorX += Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);
        float f = 0;
        if (inputS == 0)
        {
            // 让FOV平滑的过渡
            f = animationCurve1.Evaluate(factorX);
            offsetS = offsetS * (1 - f) + defaultOffsetS * f;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }

        // fov发生变化时让相机的位置变化
        if (inputTX == 0 && inputTY == 0)
        {
            f = animationCurve2.Evaluate(factorX);
            cameraT.position = startPosition * (1 - f) + targetPos * f;
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            f = animationCurve3.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, targetRot, f);
        }
        else
        {
            Vector3 v = rotateCenter - cameraT.position;
            Vector3 projdir = Vector3.ProjectOnPlane(v, Vector3.up);
            offsetTX = Vector3.SignedAngle(Vector3.forward, projdir, Vector3.up);
            offsetTX = offsetTX > 0 ? offsetTX : 360 + offsetTX;
            offsetTY = 90 + Vector3.Angle(Vector3.up, v);
            offsetTX += inputTX;
            offsetTY -= inputTY;
            offsetTX = offsetTX % 360;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion q1 = Quaternion.Euler(offsetTY, offsetTX, 0);

            f = animationCurve2.Evaluate(factorX);
            float curDis = startDis * (1 - f) + rotateDis * f;
            Vector3 vOff = Vector3.forward * curDis;
            cameraT.position = rotateCenter + q1 * vOff;

            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);
            q1 = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            f = animationCurve3.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, q1, f);
        }
    }

    /// <summary>
    /// 自由-摄像机变化
    /// </summary>
    private void FreeSupplement()
    {
        // factorX is left above 1 until the clamp below, so isFinish flips on the frame progress
        // crosses 1, and the finish event fires once per transition.
        factorX += Time.deltaTime / duration;
        if (!isFinish)
        {
            isFinish = factorX > 1f;
            if (isFinish)
            {
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnShenWangDianCameraFinish);
            }
        }
        else
        {
            isFinish = factorX > 1f;
        }
        factorX = Mathf.Clamp01(factorX);
        float f = 0;
        // With no zoom input the field of view eases toward defaultOffsetS; the weight is applied
        // to the already-eased value, so if f stayed 0.5, going from 25 toward 35 reads 30, then
        // 32.5.
        if (inputS == 0)
        {
            // 让FOV平滑的过渡
            f = animationCurve1000.Evaluate(factorX);
            offsetS = offsetS * (1 - f) + defaultOffsetS * f;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }

        // fov发生变化时让相机的位置变化
        if (inputTX == 0 && inputTY == 0)
        {
            f = animationCurve2000.Evaluate(factorX);
            cameraT.position = startPosition * (1 - f) + targetPos * f;
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            f = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, targetRot, f);
        }
        else
        {
            // Orbit: yaw is the signed horizontal angle toward the centre, moved into 0..360 (-30
            // becomes 330); input is added, yaw taken modulo 360, the vertical angle clamped, and
            // the camera placed on a sphere around the centre whose radius blends from startDis to
            // rotateDis.
            Vector3 v = rotateCenter - cameraT.position;
            Vector3 projdir = Vector3.ProjectOnPlane(v, Vector3.up);
            offsetTX = Vector3.SignedAngle(Vector3.forward, projdir, Vector3.up);
            offsetTX = offsetTX > 0 ? offsetTX : 360 + offsetTX;
            offsetTY = 90 + Vector3.Angle(Vector3.up, v);
            offsetTX += inputTX;
            offsetTY -= inputTY;
            offsetTX = offsetTX % 360;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion q1 = Quaternion.Euler(offsetTY, offsetTX, 0);

            f = animationCurve2000.Evaluate(factorX);
            float curDis = startDis * (1 - f) + rotateDis * f;
            Vector3 vOff = Vector3.forward * curDis;
            cameraT.position = rotateCenter + q1 * vOff;

            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);
            // Rotation blends from the start rotation toward looking at the centre from the new
            // position.
            q1 = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            f = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, q1, f);
        }
    }

    /// <summary>
    /// 固定
    /// </summary>
    private void Fixed()
    {
        // Runs only until the transition completes; afterwards the camera stays where it ended.
        if (!isFinish)
        {
            factorX += Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);
            float f = animationCurve10.Evaluate(factorX);
            // 让FOV平滑的过渡
            offsetS = offsetS * (1 - f) + defaultOffsetS * f;
            m_Camera.fieldOfView = offsetS;

            // fov发生变化时让相机的位置变化
            f = animationCurve20.Evaluate(factorX);
            // Position blends to fixedPos and rotation to targetRot; ChangeTarget and SetCameraPos
            // always set the two together.
            cameraT.position = startPosition * (1 - f) + fixedPos * f;
            f = animationCurve30.Evaluate(factorX);
            Quaternion q1 = Quaternion.LookRotation(rotateCenter - cameraT.position);
            cameraT.rotation = Quaternion.Slerp(startRotation, targetRot, f);
            inputTX = 0.01f;

            // On completion every progress factor is pinned to 1 and the finish event fires once.
            if (isFinish)
            {
                factorX = 1;
                factorXX = 1;
                factorXXX = 1;
                GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnShenWangDianCameraFinish);
            }
        }
    }
}
