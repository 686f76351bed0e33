/*
 * Drives a single Unity camera that orbits, zooms and moves toward points around a rotation
 * center, using a state machine that Update advances once per frame. SetCameraPos places the
 * camera and enters Free. ChangeTarget swaps the center, distance and destination without
 * restarting progress. ChangeState records the current pose as the start pose and resets progress,
 * so the chosen handler eases from that pose toward the new target along inspector animation
 * curves. SetInputT and SetInputS feed orbit and zoom input only in the three free-style states,
 * and that input decays every frame. SelectTarget blends in an extra sideways yaw and toggles the
 * image effect.
 */
using UnityEngine;
public class DestinyCamera : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so it refers to whichever instance woke last.
    /// </summary>
    public static DestinyCamera Instance;
    public Camera m_Camera;
    /// <summary>
    /// Enabled only while a target is selected. Every use checks for null, so the camera still
    /// works when the component is absent.
    /// </summary>
    private ImageEffect_BlurAndHollow m_ImageEffect;
    private Transform cameraT;

    /// <summary>
    /// Update sends each state to the handler with the same name. Default does nothing, so the
    /// camera stays still until SetCameraPos or ChangeState selects another state.
    /// </summary>
    public enum CameraState
    {
        Default,
        Free,
        Fixed,
        FixedToFree,
        FreeSupplement,
        FixedSupplement,
        FreeExtraSupplement,
    }
    CameraState state;

    /// <summary>
    /// offsetS is the working field of view in degrees, and each handler writes it to the camera.
    /// defaultOffsetS is the value it eases toward when there is no zoom input.
    /// </summary>
    private float offsetS=25f;
    private float defaultOffsetS=25f;
    /// <summary>
    /// offsetSRate scales zoom input, and stopSSmooth is the fraction of the remaining input
    /// removed each frame. viewMin and viewMax clamp only manual zoom; curve-driven blends toward
    /// defaultOffsetS are not clamped.
    /// </summary>
    [Header("Fov:速度-停止-最小-最大")]
    [SerializeField] private float offsetSRate=2f;
    [SerializeField] private float stopSSmooth=0.2f;
    [SerializeField] private float viewMin=15;
    [SerializeField] private float viewMax = 35f;
    /// <summary>
    /// Awake replaces this value with one computed from the screen aspect ratio.
    /// </summary>
    private float viewOffset=-1.5f;

    /// <summary>
    /// Per-frame deltas for zoom (inputS), yaw (inputTX) and pitch (inputTY). Any nonzero value
    /// sends the free handlers down their manual branches.
    /// </summary>
    private float inputS;
    private float inputTX;
    private float inputTY;
    [Header("旋转:速度-停止-仰角-俯角")]
    [SerializeField] private float offsetTRate=0.1f;
    [SerializeField] private float stopTSmooth=0.2f;
    [SerializeField] private float viewYMin=130f;
    [SerializeField] private float viewYMax = 240f;

    /// <summary>
    /// Yaw and pitch of the orbit in degrees. They are rebuilt each frame from the camera's actual
    /// direction, so input is applied to the real pose and does not pile up in these fields.
    /// </summary>
    private float offsetTX;
    private float offsetTY;

    /// <summary>
    /// rotateCenter is the point the camera looks at and orbits, and rotateDis is the orbit radius
    /// the distance eases toward. fixedPos is the destination position.
    /// </summary>
    private Vector3 rotateCenter;
    private float rotateDis;
    private bool selectTarget;
    private Vector3 fixedPos= Vector3.zero;
    [Header("时间:上下的切换-命盘切换1-命盘切换2-血脉切换1-血脉切换2-选中偏移")]
    [SerializeField] private float[] durationArray;
    private float duration=1f;

    /// <summary>
    /// Becomes true once any state other than Default has been set.
    /// </summary>
    public bool Init => state != CameraState.Default;

    /// <summary>
    /// Progress values from 0 to 1. factorX runs over duration and drives the main blend, factorXX
    /// runs over durationArray[5] and drives the selection yaw, and factorXXX drives the
    /// FixedSupplement orbit.
    /// </summary>
    private float factorX=1f;
    private float factorXX=1f;
    private float factorXXX = 1f;
    /// <summary>
    /// Pose captured by SetCameraPos or ChangeState. Every handler blends from this pose, so moving
    /// the camera elsewhere does not change where a blend starts.
    /// </summary>
    private float startDis;
    private Vector3 startPosition;
    private Quaternion startRotation;
    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1=new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve2=new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve3=new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve4=new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    [Header("Fov-位置-旋转")]
    public AnimationCurve animationCurve10 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve20= new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve30= new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-旋转")]
    public AnimationCurve animationCurve100 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve200 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve300 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    [Header("Fov-位置-旋转-偏移")]
    public AnimationCurve animationCurve1000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve2000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve3000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve4000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    [Header("Fov-位置-偏移-特殊")]
    public AnimationCurve animationCurve10000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve20000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve30000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve40000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    [Header("Fov-位置-旋转-偏移 命盘切到星阵")]
    public AnimationCurve animationCurve100000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve200000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve300000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });
    public AnimationCurve animationCurve400000 = new AnimationCurve(new Keyframe[] { new Keyframe(0, 0, 0, 1), new Keyframe(1, 1, 1, 0) });

    private Vector3 oldDir;
    /// <summary>
    /// Free-style handlers move toward targetPos. SetCameraPos and ChangeTarget set it equal to
    /// fixedPos.
    /// </summary>
    private Vector3 targetPos;

    /// <summary>
    /// True when no blend is running. Fixed, FixedToFree and FixedSupplement stop updating once it
    /// is set.
    /// </summary>
    bool isFinish=true;

    /// <summary>
    /// m_Camera must be assigned before Awake runs, because its transform and field of view are
    /// read at once. Starting offsetS from the camera's current field of view means the first blend
    /// eases from whatever is set in the scene.
    /// </summary>
    void Awake()
    {
        Instance = this;
        cameraT = m_Camera.transform;
        offsetS = m_Camera.fieldOfView;

        // The aspect ratio is clamped to between 1 and 1.8 before the quadratic is applied. Width
        // 1 gives about -10.01, 16:9 (about 1.778) gives about -1.52, and 1.8 gives about -1.32.
        float scale = NGUITools.screenSize.x / NGUITools.screenSize.y;
        scale = Mathf.Clamp(scale,1, 1.8f);
        this.viewOffset = (float)(17.976 * scale - 2.54 * scale * scale - 25.447);

        m_ImageEffect = m_Camera.GetComponent<ImageEffect_BlurAndHollow>();
        if (m_ImageEffect != null)
            m_ImageEffect.enabled = false;
    }

    /// <summary>
    /// Snaps the camera to fixedPos facing rotateCenter and enters Free with no blend left.
    /// durationIndex must be a valid index into durationArray, or the call throws before the camera
    /// moves.
    /// </summary>
    public void SetCameraPos(Vector3 rotateCenter, float rotateDis, Vector3 fixedPos,int durationIndex,float defaultOffsetS)
    {
        inputS = 0;
        inputTX = 0;
        inputTY = 0;

        this.rotateCenter = rotateCenter;
        this.rotateDis = rotateDis;
        this.fixedPos = fixedPos;
        this.duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;

        oldDir = fixedPos - rotateCenter;
        targetPos = fixedPos;

        cameraT.position = fixedPos;
        cameraT.rotation = Quaternion.LookRotation(rotateCenter - fixedPos);

        // Because the start pose equals the new pose and factorX is 1, Free holds the camera still
        // until input arrives.
        state = CameraState.Free;
        startDis = rotateDis;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;

        factorX = 1;
        factorXXX = 1;
        isFinish = true;
        selectTarget = false;
        factorXX = 1;

        if (m_ImageEffect != null)
            m_ImageEffect.enabled = false;
    }

    /// <summary>
    /// Replaces the center, radius, destination and duration but leaves the start pose and every
    /// progress factor unchanged. In a free state that has already finished, curves ending at 1
    /// move the camera to the new targetPos on the next frame. Call ChangeState afterward to get an
    /// eased move.
    /// </summary>
    public void ChangeTarget(Vector3 rotateCenter, float rotateDis,Vector3 fixedPos, int durationIndex, float defaultOffsetS)
    {
        inputS = 0;
        inputTX = 0;
        inputTY = 0;

        // The direction from the old center to the camera is recorded only when no blend is
        // running. If the old center is the zero vector, the new center is used instead.
        if (isFinish)
        {
            if (this.rotateCenter == Vector3.zero)
                this.oldDir = cameraT.position - rotateCenter;
            else
                this.oldDir = cameraT.position - this.rotateCenter;
        }

        this.rotateCenter = rotateCenter;
        this.rotateDis = rotateDis;
        this.fixedPos = fixedPos;
        this.duration = durationArray[durationIndex];
        this.defaultOffsetS = defaultOffsetS;

        targetPos = fixedPos;
    }

    /// <summary>
    /// Records the current camera pose and distance as the start of the blend and zeroes factorX
    /// and factorXXX. factorXX is left as it is, so a selection yaw that has already finished stays
    /// fully applied.
    /// </summary>
    public void ChangeState(CameraState state)
    {
        this.state = state;

        Vector3 dir=rotateCenter - cameraT.position;
        startDis = dir.magnitude;
        startPosition = cameraT.position;
        startRotation = cameraT.rotation;
        factorX = 0;
        factorXXX = 0;

        isFinish = false;
    }

    /// <summary>
    /// Acts only when the value changes. It then restarts the selection-yaw blend from 0, which the
    /// free handlers and FixedSupplement run in the direction that matches the new value.
    /// </summary>
    public void SelectTarget(bool value)
    {
        if (selectTarget != value)
        {
            this.selectTarget = value;
            this.factorXX = 0;

            if (m_ImageEffect != null)
                m_ImageEffect.enabled = value;
        }
    }

    void Update()
    {
        switch (state)
        {
            case CameraState.Default:
                return;
            case CameraState.Free:
                Free();
                break;
            case CameraState.Fixed:
                Fixed();
                break;
            case CameraState.FixedToFree:
                FixedToFree();
                break;
            case CameraState.FreeSupplement:
                FreeSupplement();
                break;
            case CameraState.FixedSupplement:
                FixedSupplement();
                break;
            case CameraState.FreeExtraSupplement:
                FreeExtraSupplement();
                break;
        }
    }

    /// <summary>
    /// Ignored outside the free states. For example, v.x = 10 at the default rate becomes 1° of yaw
    /// on the first frame. Because the input shrinks to 0.8 of itself each frame, the total turn
    /// approaches about 5°.
    /// </summary>
    public void SetInputT(Vector2 v)
    {
        if (state == CameraState.Free||state== CameraState.FreeSupplement|| state == CameraState.FreeExtraSupplement)
        {
            this.inputTX = v.x * offsetTRate;
            this.inputTY = v.y * offsetTRate;
        }
    }

    /// <summary>
    /// With the default rate, s = 1 adds 2° of field of view on the first frame and approaches
    /// about 10° in total, within the viewMin to viewMax clamp.
    /// </summary>
    public void SetInputS(float s)
    {
        if (state == CameraState.Free || state == CameraState.FreeSupplement || state == CameraState.FreeExtraSupplement)
        {
            this.inputS = s * offsetSRate;
        }
    }

    /// <summary>
    /// Unlike the fixed states, this runs every frame even after the blend has finished, so input
    /// is always applied. The next three handlers repeat this logic with their own curve sets.
    /// </summary>
    void Free()
    {
        // isFinish is read before the clamp. With a duration of 1 s at 60 fps, it turns true on
        // about frame 61.
        factorX += Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);

        float value = 0;
        if (inputS == 0)
        {
            value = animationCurve1.Evaluate(factorX);
            // offsetS is blended from its own value of the previous frame, so the field of view
            // moves faster than the curve alone suggests. Once the curve value reaches 1, offsetS
            // equals defaultOffsetS. Any manual zoom is therefore dropped once input stops and
            // factorX is 1.
            offsetS = offsetS * (1 - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            // Lerp toward 0 by stopSSmooth keeps 0.8 of the input each frame with the default
            // value.
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }

        // With no orbit input, the camera eases toward targetPos. Otherwise it orbits around
        // rotateCenter from where it is now.
        if (inputTX == 0 && inputTY == 0)
        {
            value = animationCurve2.Evaluate(factorX);
            cameraT.position = startPosition * (1 - value) + targetPos * value;

            // The look direction is taken from targetPos, not from the current position, so the
            // final view is already known during the move.
            Quaternion lookAt = Quaternion.LookRotation(rotateCenter - targetPos);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            // The yaw is half the field of view plus viewOffset. For example, 25° and -1.5 give
            // 11°. It fades in when a target is selected and fades out when it is deselected.
            Quaternion offset1 = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float v = animationCurve4.Evaluate(factorXX);
                offset1 = Quaternion.Slerp(Quaternion.identity, offset1, v);
            }
            else
            {
                float v = animationCurve4.Evaluate(factorXX);
                offset1 = Quaternion.Slerp(offset1, Quaternion.identity, v);
            }
            lookAt *= offset1;
            value = animationCurve3.Evaluate(factorX);
            // startRotation is the start of the blend, so once the curve value reaches 1 the look
            // direction and yaw are applied as they are.
            cameraT.rotation = Quaternion.Slerp(startRotation, lookAt, value);
        }
        else
        {
            // Measures the camera's current yaw and pitch about the center, adds the input, and
            // places the camera back at the eased distance.
            Vector3 dir = rotateCenter - cameraT.position;
            Vector3 planeDir = Vector3.ProjectOnPlane(dir, Vector3.up);
            this.offsetTX = Vector3.SignedAngle(Vector3.forward, planeDir, Vector3.up);
            // Maps SignedAngle's range of -180 to 180 to 0 to 360. An angle of exactly 0 becomes
            // 360.
            this.offsetTX = this.offsetTX > 0 ? this.offsetTX : this.offsetTX + 360;
            // The direction from the camera to the center is measured from up and 90 is added. A
            // level camera gives 180, which under Euler rotation sends forward back toward the
            // camera's own side of the center.
            this.offsetTY = Vector3.Angle(Vector3.up, dir) + 90;

            offsetTX += inputTX;
            offsetTY -= inputTY;

            // C# % keeps the sign, but offsetTX is positive here unless large negative input
            // pushes it below zero.
            offsetTX = offsetTX % 360f;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion r = Quaternion.Euler(offsetTY, offsetTX, 0);

            value = animationCurve2.Evaluate(factorX);
            // The distance eases from startDis to rotateDis, so the orbit radius finishes the
            // blend while the user is turning.
            float dis = startDis * (1 - value) + rotateDis * value;
            Vector3 offsetP = Vector3.forward * dis;
            cameraT.position = rotateCenter + r * offsetP;

            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);

            r = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            Quaternion offset = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float v = animationCurve4.Evaluate(factorXX);
                offset = Quaternion.Slerp(Quaternion.identity, offset, v);
            }
            else
            {
                float v = animationCurve4.Evaluate(factorXX);
                offset = Quaternion.Slerp(offset, Quaternion.identity, v);
            }
            // Multiplying on the right turns about the camera's own up axis after it has been
            // aimed at the center.
            r *= offset;
            value = animationCurve3.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, r, value);
        }
    }

    /// <summary>
    /// Runs only while a blend is in progress. It eases the field of view, the position toward
    /// fixedPos and the rotation toward the center, and then stops updating.
    /// </summary>
    void Fixed()
    {
        if (!isFinish)
        {
            factorX += Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);

            float value = animationCurve10.Evaluate(factorX);
            offsetS = offsetS * (1 - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;

            value = animationCurve20.Evaluate(factorX);
            cameraT.position = startPosition * (1 - value) + fixedPos * value;

            value =animationCurve30.Evaluate(factorX);
            Quaternion lookAt=Quaternion.LookRotation(rotateCenter-cameraT.position);
            Quaternion offset=Quaternion.AngleAxis(offsetS/2+viewOffset,Vector3.up);
            // Here the selection yaw is applied in full with no factorXX fade.
            if(selectTarget)
                lookAt*=offset;
            cameraT.rotation = Quaternion.Slerp(startRotation,lookAt,value);

            // Leaves nonzero yaw input behind. ChangeState does not clear it, so a later
            // free-style state starts in its orbit branch instead of snapping toward targetPos.
            inputTX = 0.01f;

            // Marks every blend as complete so that a later state does not replay the selection
            // fade.
            if (isFinish)
            {
                factorX = 1;
                factorXX = 1;
                factorXXX = 1;
            }
        }
    }

    /// <summary>
    /// Same easing as Fixed but without the selection yaw. When the blend finishes, it hands over
    /// to Free.
    /// </summary>
    void FixedToFree()
    {
        if (!isFinish)
        {
            factorX += Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);

            float value = animationCurve100.Evaluate(factorX);
            offsetS = offsetS * (1 - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;

            value = animationCurve200.Evaluate(factorX);
            cameraT.position = startPosition * (1 - value) + fixedPos * value;

            value = animationCurve300.Evaluate(factorX);
            Quaternion lookAt = Quaternion.LookRotation(rotateCenter - cameraT.position);
            cameraT.rotation = Quaternion.Slerp(startRotation, lookAt, value);

            inputTX = 0.01f;

            if (isFinish)
            {
                // ChangeState records the arrived pose and zeroes the factors, and the lines after
                // it set them back to 1. Free therefore starts with nothing left to blend.
                ChangeState(CameraState.Free);

                factorX = 1;
                factorXX = 1;
                factorXXX = 1;
            }
        }
    }

    /// <summary>
    /// Same as Free but driven by the 1000-series curves.
    /// </summary>
    void FreeSupplement()
    {
        factorX += Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);

        float value = 0;
        if (inputS == 0)
        {
            value = animationCurve1000.Evaluate(factorX);
            offsetS = offsetS * (1 - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }

        if (inputTX == 0 && inputTY == 0)
        {
            value = animationCurve2000.Evaluate(factorX);
            cameraT.position = startPosition * (1 - value) + targetPos * value;

            Quaternion lookAt = Quaternion.LookRotation(rotateCenter - targetPos);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            Quaternion offset1 = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float v = animationCurve4000.Evaluate(factorXX);
                offset1 = Quaternion.Slerp(Quaternion.identity, offset1, v);
            }
            else
            {
                float v = animationCurve4000.Evaluate(factorXX);
                offset1 = Quaternion.Slerp(offset1, Quaternion.identity, v);
            }
            lookAt *= offset1;
            value = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, lookAt, value);
        }
        else
        {
            Vector3 dir = rotateCenter - cameraT.position;
            Vector3 planeDir = Vector3.ProjectOnPlane(dir, Vector3.up);
            this.offsetTX = Vector3.SignedAngle(Vector3.forward, planeDir, Vector3.up);
            this.offsetTX = this.offsetTX > 0 ? this.offsetTX : this.offsetTX + 360;
            this.offsetTY = Vector3.Angle(Vector3.up, dir) + 90;

            offsetTX += inputTX;
            offsetTY -= inputTY;

            offsetTX = offsetTX % 360f;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion r = Quaternion.Euler(offsetTY, offsetTX, 0);

            value = animationCurve2000.Evaluate(factorX);
            float dis = startDis * (1 - value) + rotateDis * value;
            Vector3 offsetP = Vector3.forward * dis;
            cameraT.position = rotateCenter + r * offsetP;

            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);

            r = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            Quaternion offset = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float v = animationCurve4000.Evaluate(factorXX);
                offset = Quaternion.Slerp(Quaternion.identity, offset, v);
            }
            else
            {
                float v = animationCurve4000.Evaluate(factorXX);
                offset = Quaternion.Slerp(offset, Quaternion.identity, v);
            }
            r *= offset;
            value = animationCurve3000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, r, value);
        }
    }

    /// <summary>
    /// Orbits around the center from the start direction to the fixedPos direction while easing the
    /// field of view and the radius. The camera is aimed at the center every frame.
    /// </summary>
    void FixedSupplement()
    {
        if (!isFinish)
        {
            factorX += Time.deltaTime / duration;
            isFinish = factorX > 1f;
            factorX = Mathf.Clamp01(factorX);

            float value = animationCurve10000.Evaluate(factorX);
            offsetS = offsetS * (1 - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;


            // q1 and q11 are built the same way as the free handlers' orbit rotation: one from
            // startPosition, one from fixedPos. Pitch is already between 90 and 270, so % 360
            // leaves it unchanged.
            Vector3 dir = rotateCenter - startPosition;
            Vector3 planeDir = Vector3.ProjectOnPlane(dir, Vector3.up);
            float offsetTX = Vector3.SignedAngle(Vector3.forward, planeDir, Vector3.up);
            offsetTX = offsetTX > 0 ? offsetTX : offsetTX + 360;
            Quaternion q1 = Quaternion.Euler((Vector3.Angle(Vector3.up, dir) + 90) % 360, offsetTX, 0);

            dir = rotateCenter - fixedPos;
            planeDir = Vector3.ProjectOnPlane(dir, Vector3.up);
            offsetTX = Vector3.SignedAngle(Vector3.forward, planeDir, Vector3.up);
            offsetTX = offsetTX > 0 ? offsetTX : offsetTX + 360;
            Quaternion q11 = Quaternion.Euler((Vector3.Angle(Vector3.up, dir) + 90) % 360, offsetTX, 0);


            // This overwrites the earlier isFinish. The state ends when this orbit blend over
            // durationArray[6] completes, whatever factorX shows.
            factorXXX += Time.deltaTime / durationArray[6];
            isFinish = factorXXX > 1f;
            factorXXX = Mathf.Clamp01(factorXXX);
            float v = animationCurve40000.Evaluate(factorXXX);
            Quaternion r = Quaternion.Slerp(q1, q11, v);

            value = animationCurve20000.Evaluate(factorX);
            float dis = startDis * (1 - value) + rotateDis * value;
            Vector3 offsetP = Vector3.forward * dis;
            cameraT.position = rotateCenter + r * offsetP;


            Quaternion lookAt = Quaternion.LookRotation(rotateCenter - cameraT.position);

            Quaternion offset = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            // When nothing is selected, both ends of the next Slerp are lookAt, so no yaw is
            // applied.
            offset = selectTarget ? lookAt * offset : lookAt;

            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            float v1 = animationCurve30000.Evaluate(factorXX);
            // The selection yaw eases in by factorXX over durationArray[5], independently of the
            // orbit.
            cameraT.rotation = Quaternion.Slerp(lookAt, offset, v1);

            inputTX = 0.01f;

            if (isFinish)
            {
                factorX = 1;
                factorXX = 1;
                factorXXX = 1;
            }
        }
    }

    /// <summary>
    /// Same as Free but driven by the 100000-series curves.
    /// </summary>
    void FreeExtraSupplement()
    {
        factorX += Time.deltaTime / duration;
        isFinish = factorX > 1f;
        factorX = Mathf.Clamp01(factorX);

        float value = 0;
        if (inputS == 0)
        {
            value = animationCurve100000.Evaluate(factorX);
            offsetS = offsetS * (1 - value) + defaultOffsetS * value;
            m_Camera.fieldOfView = offsetS;
        }
        else
        {
            offsetS += inputS;
            offsetS = Mathf.Clamp(offsetS, viewMin, viewMax);
            m_Camera.fieldOfView = offsetS;
            inputS = Mathf.Lerp(inputS, 0, stopSSmooth);
        }

        if (inputTX == 0 && inputTY == 0)
        {
            value = animationCurve200000.Evaluate(factorX);
            cameraT.position = startPosition * (1 - value) + targetPos * value;

            Quaternion lookAt = Quaternion.LookRotation(rotateCenter - targetPos);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            Quaternion offset1 = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float v = animationCurve400000.Evaluate(factorXX);
                offset1 = Quaternion.Slerp(Quaternion.identity, offset1, v);
            }
            else
            {
                float v = animationCurve400000.Evaluate(factorXX);
                offset1 = Quaternion.Slerp(offset1, Quaternion.identity, v);
            }
            lookAt *= offset1;
            value = animationCurve300000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, lookAt, value);
        }
        else
        {
            Vector3 dir = rotateCenter - cameraT.position;
            Vector3 planeDir = Vector3.ProjectOnPlane(dir, Vector3.up);
            this.offsetTX = Vector3.SignedAngle(Vector3.forward, planeDir, Vector3.up);
            this.offsetTX = this.offsetTX > 0 ? this.offsetTX : this.offsetTX + 360;
            this.offsetTY = Vector3.Angle(Vector3.up, dir) + 90;

            offsetTX += inputTX;
            offsetTY -= inputTY;

            offsetTX = offsetTX % 360f;
            offsetTY = Mathf.Clamp(offsetTY, viewYMin, viewYMax);
            Quaternion r = Quaternion.Euler(offsetTY, offsetTX, 0);

            value = animationCurve200000.Evaluate(factorX);
            float dis = startDis * (1 - value) + rotateDis * value;
            Vector3 offsetP = Vector3.forward * dis;
            cameraT.position = rotateCenter + r * offsetP;

            inputTX = Mathf.Lerp(inputTX, 0, stopTSmooth);
            inputTY = Mathf.Lerp(inputTY, 0, stopTSmooth);

            r = Quaternion.LookRotation(rotateCenter - cameraT.position);
            factorXX += Time.deltaTime / durationArray[5];
            factorXX = Mathf.Clamp01(factorXX);
            Quaternion offset = Quaternion.AngleAxis(offsetS / 2 + viewOffset, Vector3.up);
            if (selectTarget)
            {
                float v = animationCurve400000.Evaluate(factorXX);
                offset = Quaternion.Slerp(Quaternion.identity, offset, v);
            }
            else
            {
                float v = animationCurve400000.Evaluate(factorXX);
                offset = Quaternion.Slerp(offset, Quaternion.identity, v);
            }
            r *= offset;
            value = animationCurve300000.Evaluate(factorX);
            cameraT.rotation = Quaternion.Slerp(startRotation, r, value);
        }
    }
}
