/*
 * Runs an on-screen virtual joystick that can be driven by the mouse or by WASD keys, which are
 * turned into synthetic screen points on the joystick background. A press on the joystick
 * collider, when it is deeper than any visible UI hit, anchors both sprites and sets isOnDragMove.
 * Later drags move the thumb sprite, and the background is pulled along once the thumb goes past
 * maxRange. The thumb offset becomes a sky angle passed to _DragInSky, or a navmesh-checked ground
 * point passed to _DragOnLand; a release resets everything. Update runs down, drag, up, then keys,
 * and also maps Z/X to camera zoom and Q/E/R/F to camera rotation. Other code reads IsOnDragMove
 * to hold back pinch and click handling while the stick is in use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class JoyStickLogic : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; Instance() returns null until then.
    /// </summary>
    private static JoyStickLogic m_Instance;

    public static JoyStickLogic Instance()
    {
        return m_Instance;
    }

    private Transform backSprite;//背景图片
    private Transform centerSprite;//虚拟圆点按钮
    private GameObject m_Joystick;//虚拟摇杆底盘
    public enum eMoveStyle
    {
        MS_IDLE,            // 闲置
        MS_THUMB_MOVE,      // 摇杆移动
        MS_CLICK_MOVE,      // 点击移动
    }
    private Transform mArrow;//箭头   

    /// <summary>
    /// Dead zone radius: a thumb offset shorter than this turns the arrow but produces no movement.
    /// </summary>
    private float minRange = 10;//虚拟按钮区域半径
    /// <summary>
    /// Largest thumb offset; half of it (25) is the length of the key-driven direction offsets set
    /// in ResetDirPosit.
    /// </summary>
    private float maxRange = 50;//虚拟背景区域半径
    private Vector3 currentPos;//用来存储触摸点的点    
    private FingerGestures m_Finger;
    private bool isOnDragMove = false;

    private int fingerId = -1;
    /// <summary>
    /// Direction in degrees of the last accepted ground move; reset to 360 so the next drag is
    /// compared against a fresh value.
    /// </summary>
    private float lastThumbMakeMotionAngle = 0;   //上次摇杆触发的角度    
    private const int MIN_CHANGE_MOTION_ANGLE = 2; //触发运动的最小角度
    /// <summary>
    /// Starting probe distance in FindForwardPosit and also the longest navmesh path it accepts.
    /// </summary>
    private const int EXPLORATION_DISTANCE_OF_MOVING_FORWARD = 15; //摇杆为角色移动提前探测的距离
    private const float LAST_THUMB_DEFAULT_MOVE_ANGLE = 360;
    Vector3 lastMoveTarget = Vector3.zero;
    private eMoveStyle moveStyle = eMoveStyle.MS_IDLE;
    /// <summary>
    /// Holds a squared distance, and 0 means no target is recorded; compared against a squared
    /// distance in CommondMouseDrag.
    /// </summary>
    private float lastMoveDestance = 0;

    /// <summary>
    /// Multiplied by Time.deltaTime in ProcessKey, so camera rotation per second does not depend on
    /// frame rate; at 60 fps Q sends 2 per frame.
    /// </summary>
    private float m_nRotateCameraXSpeed = 120;
    private float m_nRotateCameraYSpeed = 100;

    public eMoveStyle MoveStyle
    {
        set
        {
            moveStyle = value;
        }
        get
        {
            return moveStyle;
        }
    }
    public bool IsOnDragMove { set => isOnDragMove = value; get => isOnDragMove; }

    /// <summary>
    /// The whole hierarchy is put on the joystick layer because CommonMouseDown recognises the
    /// joystick by that layer; with JoyStickSet 0 the sprites stay hidden until a drag starts.
    /// </summary>
    void Awake()
    {
        m_Instance = this;
        InitAttr();
        gameObject.layer = BGGameConst.LAY_IDX_JoyStick;
        List<Transform> subChilds = new List<Transform>();
        GfxUtils.GetComponentInChilds(this.transform, subChilds);
        for (int i = 0; i < subChilds.Count; ++i)
        {
            subChilds[i].gameObject.layer = BGGameConst.LAY_IDX_JoyStick;
        }
        if(GfxPlayerPrefsData.JoyStickSet == 0)
        {
            HideBgIcon();
        }
        else
        {
            ShowBgIcon();
        }
    }

    private void InitAttr()
    {
        // Depends on the AttributeList order: 0 background, 1 thumb, 2 base, 3 arrow, 4 the
        // FingerGestures holder; a shorter list throws here.
        List<GameObject> objList = GetComponent<AttributeList>().m_lstGameObj;
        backSprite = objList[0].transform;
        centerSprite = objList[1].transform;
        m_Joystick = objList[2];
        mArrow = objList[3].transform;
        m_Finger = objList[4].GetComponent<FingerGestures>();
    }
    // Use this for initialization
    void Start()
    {
        isOnDragMove = false;

        setGusturePanelScreenRaycaster();
        ResetDirPosit();
    }

    void setGusturePanelScreenRaycaster()
    {
        // Gesture Setting.
        var gestureObj = GameObject.Find("GuesturePanel");
        if (gestureObj != null)
        {
            var screenRaycaster = gestureObj.GetComponent<ScreenRaycaster>();
            if (screenRaycaster != null && screenRaycaster.Cameras.Length > 0)
            {
                // Replaces only the first camera of the gesture panel's ScreenRaycaster with the
                // UI camera.
                screenRaycaster.Cameras[0] = UICamera.mainCamera;
            }
        }
    }

    public void ResetDirPosit()
    {
        centerSprite.localPosition = Vector3.zero;
        // Offsets in background-local space that ProcessKey sums for held keys.
        leftPosit = new Vector3(-maxRange / 2, 0, 0);
        rightPosit = new Vector3(maxRange / 2, 0, 0);
        upPosit = new Vector3(0, maxRange / 2, 0);
        downPosit = new Vector3(0, -maxRange / 2, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // While chatting or while the camera moves, gesture input is turned off and none of the
        // joystick input runs; the next ordinary frame turns it back on.
        if (CameraLogic.Instance.IsChating)
        {
            m_Finger.enabled = false;
            return;
        }

        if(CameraLogic.Instance.IsCameraMoving)
        {
            m_Finger.enabled = false;
            return;
        }

        // Returns before the re-enable below, so gesture input stays in whatever state it had.
        if(GfxLogicBrige.Instance.MainPlayerDie)
            return;
            
        if(!m_Finger.isActiveAndEnabled)
        {
            m_Finger.enabled = true;
        }

        TestMouseDown();
        TestMouseDrag();
        TestMouseUp();

        ProcessKey();
    }

    public void LateUpdate()
    {
        // Puts the joystick layer back if something changed it, which keeps the raycast test in
        // CommonMouseDown working.
        if(gameObject.layer != BGGameConst.LAY_IDX_JoyStick)
        {
            gameObject.layer = BGGameConst.LAY_IDX_JoyStick;
            List<Transform> subChilds = new List<Transform>();
            GfxUtils.GetComponentInChilds(this.transform, subChilds);
            for (int i = 0; i < subChilds.Count; ++i)
            {
                subChilds[i].gameObject.layer = BGGameConst.LAY_IDX_JoyStick;
            }            
        }

        // The arrow is only meant to show during a drag; TestMouseDown shows it again on each drag
        // frame.
        if (mArrow.gameObject.activeSelf == true && isOnDragMove == false)
        {
            mArrow.gameObject.SetActive(false);
        }
    }

    public void OnEnable()
    {
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowJoyStick, new GfxMyEventHandler(ShowBgIcon));
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_HideJoyStick, new GfxMyEventHandler(HideBgIcon));
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ReleaseJoyStick, new GfxMyEventHandler(ReleaseJoyStick));
    }

    public void OnDisable()
    {
        // Unregistering with new delegate instances works because C# delegates compare equal when
        // they share a target and a method.
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowJoyStick, new GfxMyEventHandler(ShowBgIcon));
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_HideJoyStick, new GfxMyEventHandler(HideBgIcon));
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ReleaseJoyStick, new GfxMyEventHandler(ReleaseJoyStick));
        // Leaving a drag flagged while disabled would keep other code treating the joystick as in
        // use.
        isOnDragMove = false;
    }

    bool IsCanBreakMove()
    {
        return false;
    }

    void TestMouseDown()
    {
        // During a drag, no new press is processed; this only keeps the arrow visible.
        if (isOnDragMove)
        {
            mArrow.gameObject.SetActive(true);
            return;
        }

        if (Input.GetMouseButtonDown(0))
        {
            CommonMouseDown(Input.mousePosition);
        }
    }

    // 辅助按键处理
    int m_nKeyStatus = 0;

    private Vector3 leftPosit;
    private Vector3 rightPosit;
    private Vector3 downPosit;
    private Vector3 upPosit;

    float m_nKeyCameDisTime = 0;
    public void ProcessKey()
    {
        if(GfxLogicBrige.Instance.IsSceneLoading)
        {
            return;
        }

        // Runs on any key edge and on every frame while any bit is set, so a held key keeps
        // driving the drag.
        if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.S)
            || Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.W) || Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.S)
            || (m_nKeyStatus != 0))
        {
            int nOriginalStatus = m_nKeyStatus;

            if (Input.GetKeyDown(KeyCode.A))
            {
                m_nKeyStatus |= 0x1;
            }
            if (Input.GetKeyDown(KeyCode.W))
            {
                m_nKeyStatus |= 0x2;
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                m_nKeyStatus |= 0x4;
            }
            if (Input.GetKeyDown(KeyCode.S))
            {
                m_nKeyStatus |= 0x8;
            }
            // Bits are cleared from GetKey rather than GetKeyUp, so the mask always matches the
            // keys actually held.
            if (!Input.GetKey(KeyCode.A))
            {
                m_nKeyStatus &= ~(0x1);
            }
            if (!Input.GetKey(KeyCode.W))
            {
                m_nKeyStatus &= ~(0x2);
            }
            if (!Input.GetKey(KeyCode.D))
            {
                m_nKeyStatus &= ~(0x4);
            }
            if (!Input.GetKey(KeyCode.S))
            {
                m_nKeyStatus &= ~(0x8);
            }
            if (m_nKeyStatus != 0)
            {
                // A and W held give (-25,0,0)+(0,25,0) = (-25,25,0), about 35.4 long, which lies
                // between the 10 and 50 ranges, so it moves diagonally without pulling the
                // background; opposite keys cancel to zero.
                Vector3 moveDir =
                    ((m_nKeyStatus & 0x1) != 0 ? leftPosit : Vector3.zero) +
                    ((m_nKeyStatus & 0x2) != 0 ? upPosit : Vector3.zero) +
                    ((m_nKeyStatus & 0x4) != 0 ? rightPosit : Vector3.zero) +
                    ((m_nKeyStatus & 0x8) != 0 ? downPosit : Vector3.zero);
                // Turned from background-local space to world and then to screen space, so keys
                // feed the same path as a mouse position.
                moveDir = backSprite.TransformPoint(moveDir);
                moveDir = UICamera.mainCamera.WorldToScreenPoint(moveDir);

                // The first key frame tries to anchor the stick. The drag call below runs even if
                // that anchor failed because the point was not on the joystick.
                if (!isOnDragMove)
                {
                    CommonMouseDown(moveDir);
                }
                CommondMouseDrag(moveDir);
            }
            else if (nOriginalStatus != 0)
            {
                // Only the frame on which the last movement key is released ends the key-driven
                // drag.
                CommonMouseUp();
            }
        }

        if (Input.GetKey(KeyCode.Z))
        {
            // Every 0.3 s held, the camera distance changes by 3% of the
            // MIN_DISTANCE..MAX_DISTANCE span; with 5..25 that is 0.6 per step. Z and X share the
            // timer.
            m_nKeyCameDisTime += Time.deltaTime;
            if (m_nKeyCameDisTime > 0.3)
            {
                m_nKeyCameDisTime -= 0.3f;
                float dis = (CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE) * 0.03f;
                CameraLogic.Instance.updateDistanceByPinch(dis);
            }
        }

        if (Input.GetKey(KeyCode.X))
        {
            m_nKeyCameDisTime += Time.deltaTime;
            if (m_nKeyCameDisTime > 0.3)
            {
                m_nKeyCameDisTime -= 0.3f;
                float dis = (CameraLogic.Instance.MAX_DISTANCE - CameraLogic.Instance.MIN_DISTANCE) * -0.03f;
                CameraLogic.Instance.updateDistanceByPinch(dis);
            }
        }

        // Q and E rotate horizontally and R and F vertically; F also stops auto-pathing in
        // TestMouseUp.
        if (Input.GetKey(KeyCode.Q))
        {
            CameraLogic.Instance.NewSwipe(Vector2.right * m_nRotateCameraXSpeed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.E))
        {
            CameraLogic.Instance.NewSwipe(Vector2.left * m_nRotateCameraXSpeed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.R))
        {
            CameraLogic.Instance.NewSwipe(Vector2.down * m_nRotateCameraYSpeed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.F))
        {
            CameraLogic.Instance.NewSwipe(Vector2.up * m_nRotateCameraYSpeed * Time.deltaTime);
        }
    }

    /// <summary>
    /// Walks up until the parent's parent is named "UI Root". For UI Root/PanelA/Button/Label
    /// starting at Label, it returns Button, or PanelA when isGetPatentName is true; it returns ""
    /// if no such ancestor exists.
    /// </summary>
    string GetTargetUIName(Transform transform, bool isGetPatentName)
    {
        for (Transform t = transform; t.parent != null; t = t.parent)
        {
            Transform tParent = t.parent;
            if (tParent.parent != null && tParent.parent.name.Equals("UI Root"))
            {
                if (isGetPatentName)
                    return tParent.name;
                else
                    return t.name;
            }
        }

        return "";
    }


    /// <summary>
    /// Uses the same walk as GetTargetUIName and returns the UIPanel depth of the node two levels
    /// below UI Root; it returns -1 when that node has no UIPanel or the walk finds none.
    /// </summary>
    int GetTargetUIPanelDepth(Transform transform)
    {
        for (Transform t = transform; t.parent != null; t = t.parent)
        {
            Transform tParent = t.parent;
            if (tParent.parent != null && tParent.parent.name.Equals("UI Root"))
            {
                if (t.GetComponent<UIPanel>() != null)
                {
                    return t.GetComponent<UIPanel>().depth;
                }
                else
                    return -1;
            }
        }

        return -1;
    }

    /// <summary>
    /// Casts from the UI camera through every layer. depthUI keeps the highest raycast depth among
    /// visible UI hits, and depthGround and raycastHit come from the last joystick-layer hit.
    /// </summary>
    void CommonMouseDown(Vector3 position)
    {
        RaycastHit raycastHit = new RaycastHit();
        Ray mouseRay = UICamera.mainCamera.ScreenPointToRay(position);
        RaycastHit[] raycastHits = Physics.RaycastAll(mouseRay);
        int depthUI = -1, depthGround = -1;
        for (int i = 0; i < raycastHits.Length; ++i)
        {
            GameObject goHitTarget = raycastHits[i].collider.gameObject;
            if (goHitTarget.layer == BGGameConst.LAY_IDX_UI)
            {
                if (GfxUtils.IsHitVisibal(raycastHits[i].point, goHitTarget))
                {
                    int depthOfUI = NGUITools.CalculateRaycastDepth(goHitTarget);
                    if (depthUI < depthOfUI)
                    {
                        depthUI = depthOfUI;
                    }
                }
            }
           else
           {
                // A hit on layer 20 or 19 resets both depths to -1, so this press never starts a
                // joystick drag.
                if ((goHitTarget.layer == 20) || (goHitTarget.layer == 19))
                {   // 衣服或头发层级强制判定大于地面
                    depthUI = -1;
                    depthGround = -1;
                    break;
                }
                else if (goHitTarget.layer == BGGameConst.LAY_IDX_JoyStick)
                {
                    depthGround = NGUITools.CalculateRaycastDepth(goHitTarget);
                    raycastHit = raycastHits[i];
                }
            }
        }

        // The drag starts only if the joystick was hit and lies deeper than every visible UI hit;
        // a UI element in front wins.
        if((depthGround >= 0 && depthGround > depthUI))
        {
            if(GfxPlayerPrefsData.JoyStickSet == 0)
            {
                ShowBgIcon();
            }
            // An active drag is not re-anchored unless the press is at the stored position.
            if (isOnDragMove && (currentPos != position))
                return;
            MoveStyle = eMoveStyle.MS_THUMB_MOVE;
            currentPos = position;
            // Both sprites sit on the hit point, so the thumb offset starts at zero.
            centerSprite.position = raycastHit.point;
            backSprite.position = raycastHit.point;
            this.isOnDragMove = true;
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_JoyStickMouseDrag);

            lastThumbMakeMotionAngle = LAST_THUMB_DEFAULT_MOVE_ANGLE;
        }
    }

    /// <summary>
    /// Probes forward from 15 units down to 1 in steps of 1. Each step casts down onto Terrain from
    /// 10 units above the probe point and asks the agent for a path there. The first complete path
    /// no longer than 15 units returns the navmesh-sampled point, so a blocked 15-unit spot falls
    /// back to 14, 13 and so on. It returns false in the sky or when every step fails.
    /// </summary>
    private bool FindForwardPosit(Vector3 playerPos, Vector3 forward, out Vector3 trueTargetPosit)
    {
        float explorationDistance = EXPLORATION_DISTANCE_OF_MOVING_FORWARD;
        float minExplorationDistance = 1;
        RaycastHit raycastHit = new RaycastHit();
        trueTargetPosit = Vector3.zero;
        if (GfxLogicBrige.Instance.IsInSky())
        {
            return false;
        }

        UnityEngine.AI.NavMeshAgent navAgent = GfxLogicBrige.Instance.NavAgent;
        Vector3 tmpDir = Vector3.forward;
        UnityEngine.AI.NavMeshPath navMeshPath = new UnityEngine.AI.NavMeshPath();
        while (explorationDistance >= minExplorationDistance)
        {
            bool bHit = Physics.Raycast(forward * explorationDistance + playerPos + new Vector3(0, 10, 0), -Vector3.up, out raycastHit, 200, LayerMask.GetMask("Terrain"));

            Vector3 trueTargetPositV = GfxUtils.GetNavSamplePosition(raycastHit.point);

            if (bHit)
            {
                // The agent is switched on only for CalculatePath and then restored, so its
                // enabled state is left unchanged.
                var navEnable = navAgent.enabled;
                navAgent.enabled = true;
                navAgent.CalculatePath(raycastHit.point, navMeshPath);
                navAgent.enabled = navEnable;
                if (navMeshPath.status == UnityEngine.AI.NavMeshPathStatus.PathComplete)
                {
                    float dis = 0, totalDis = 0;
                    // calc total dis
                    Vector3 lastPosit = playerPos, nextPosit;
                    // Path length runs from the player through each corner; for example, corners 6
                    // and 8 units apart give 14, which is accepted.
                    for (int i = 0; i < navMeshPath.corners.Length; ++i)
                    {
                        nextPosit = navMeshPath.corners[i];
                        dis = Vector3.Distance(lastPosit, nextPosit);
                        totalDis += dis;

                        lastPosit = nextPosit;
                    }

                    if (totalDis <= EXPLORATION_DISTANCE_OF_MOVING_FORWARD)
                    {
                        trueTargetPosit = trueTargetPositV;
                        return true;
                    }
                }
            }
            
            explorationDistance -= 1;
        }
        return false;
    }

    void TestMouseDrag()
    {
        if (!isOnDragMove)
        {
            return;
        }
        // While WASD is held, the mouse is ignored and ProcessKey drives the drag instead.
        if (Input.GetMouseButton(0))//虚拟摇杆的拖拽事件
        {
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.W))
                return;
            CommondMouseDrag(Input.mousePosition);
        }
    }

    void CommondMouseDrag(Vector3 position)
    {
        currentPos = position;
        centerSprite.position = UICamera.mainCamera.ScreenToWorldPoint(currentPos);

        Vector3 vPos = centerSprite.localPosition - backSprite.localPosition;
        Vector3 normalizedVPos = vPos.normalized;
        float disPow2 = vPos.sqrMagnitude;

        // Signed angle from screen up to the thumb offset, positive counterclockwise: an offset of
        // (1,0) gives atan2(-1,0) = -90, which turns the arrow to the right.
        double angle = Math.Atan2(Vector3.up.x * normalizedVPos.y - normalizedVPos.x * Vector3.up.y, Vector3.up.x * normalizedVPos.x + Vector3.up.y * normalizedVPos.y) * 180 / Math.PI;
        Vector3 vEulerAngle = Vector3.zero;
        vEulerAngle.z = (float)angle;
        mArrow.localEulerAngles = vEulerAngle;

        // Inside the dead zone the method returns early, so neither movement nor
        // _DragStopNextSkill happens.
        if (disPow2 < minRange * minRange)
        {
            return;
        }

        // Drags the background along so the offset stays at maxRange: a thumb at (80,0) with the
        // background at the origin moves the background to (30,0).
        if (disPow2 > maxRange * maxRange)
        {
            Vector3 newVpos = -normalizedVPos * maxRange;
            newVpos += centerSprite.localPosition;
            backSprite.localPosition = newVpos;
        }

        if (GfxLogicBrige.Instance.IsInSky())
        {
            normalizedVPos = normalizedVPos.normalized;
            float angleV = CalculaAngle(-normalizedVPos.y, normalizedVPos.x);
            CameraLogic.Instance.StopAutoPathingCamera();
            _DragInSky(angleV);
        }
        else
        {
            // Direction clockwise from +Z in [0,360): (1,0,0) gives 90, and (-1,0,0) gives 90 +
            // (180-90)*2 = 270.
            float thumbAngle = GetRatoteAngle(new Vector3(normalizedVPos.x, 0, normalizedVPos.y));//计算摇杆在地面上面角度  
            // Flattened camera forward; when the camera looks straight down it is zero, so camera
            // up is used instead.
            Vector3 forward = Camera.main.transform.forward;
            forward.y = 0;
            forward = forward.normalized;
            if (forward.sqrMagnitude <= float.Epsilon)
            {
                forward = Camera.main.transform.up;
                forward.y = 0;
                forward = forward.normalized;
            }
            // Rotating the flattened camera forward by the thumb angle makes pushing the stick up
            // move the player along the view direction.
            normalizedVPos = Quaternion.AngleAxis(thumbAngle, Vector3.up) * forward;   //将在地面上的角度对应到相机赤到屏幕的角度
            float newPlayerMoveAngle = GetRatoteAngle(new Vector3(normalizedVPos.x, 0, normalizedVPos.z));

            bool sameAngle = Mathf.Abs(newPlayerMoveAngle - lastThumbMakeMotionAngle) < MIN_CHANGE_MOTION_ANGLE;
            bool sameTarget = true;

            Vector3 playerPos = GfxLogicBrige.Instance.GoMainPlayer.transform.position;
            // If the direction is unchanged while moving, a new target is probed only once the
            // player is near enough to the old one. A 10-unit move stores 100, so while more than
            // sqrt(50), about 7.07 units, remain, sameTarget is false and no new target is sent.
            if (GfxLogicBrige.Instance.IsMoving())
            {
                // 防止抖动
                // 检查方向是否发生了改变,如果方向发生改变做停下来处理
                // 方向未发生变化，如果距离变化超过一半则停下来处理
                if (sameAngle)
                {
                    if (lastMoveDestance > 0)
                    {
                        float sqrMagnitude = (playerPos - lastMoveTarget).sqrMagnitude;
                        if (sqrMagnitude > lastMoveDestance / 2)
                        {
                            sameTarget = false;
                        }
                    }
                }
            }

            Vector3 trueTargetPosit;
            // Only a successful probe records the angle and target, so a failed one is retried on
            // the next drag frame.
            if (sameTarget && FindForwardPosit(playerPos, normalizedVPos, out trueTargetPosit))
            {
                lastThumbMakeMotionAngle = newPlayerMoveAngle;
                if (CameraLogic.Instance.IsOnAutoPathingCamera())
                {
                    CameraLogic.Instance.StopAutoPathingCamera();
                }

                lastMoveDestance = (playerPos - trueTargetPosit).sqrMagnitude;
                lastMoveTarget = trueTargetPosit;
                Vector3.Distance(GfxLogicBrige.Instance.GoMainPlayer.transform.position, trueTargetPosit);
                _DragOnLand(trueTargetPosit);
            }
        }

        // The static hooks must be assigned before the first drag beyond the dead zone, or
        // invoking them throws a NullReferenceException.
        _DragStopNextSkill();
    }
    public static Action<float> _DragInSky;
    public static Action<Vector3> _DragOnLand;
    public static Action _DragStopNextSkill;

    float GetRatoteAngle(Vector3 vec)
    {
        float angle = 0;
        angle = Vector3.Angle(Vector3.forward, vec);
        if (vec.x < 0)
        {
            angle += (180 - angle) * 2;
        }
        return angle;
    }
    /// <summary>
    /// Maps the offset to a clockwise sky angle from the y and x components. From the caller, up
    /// (0,1) gives 0, right gives 90, down gives 180, and left gives 270 through the first branch.
    /// </summary>
    float CalculaAngle(float _joyPositionX, float _joyPositionY)
    {
        var _cutAngleNum = _joyPositionX * 90 + 90;
        var _differenceNum = _joyPositionY * 90 + 90;
        //这里判断摇杆左上右下的情况
        if (_differenceNum < 90)//这里是摇杆90度范围内，进行左上右下的判断
        {
            if (_cutAngleNum <= 90)//这里是判断左上角（270-360）度
            {
                return 270 + _differenceNum;
            }
            else if (_cutAngleNum > 90)//这里是判断右下角的情况
            {
                return 180 + (90 - _differenceNum);
            }
        }
        return _cutAngleNum;//正常情况下
    }         

    /// <summary>
    /// Space starts the auto-pathing camera and F stops it. A release while WASD is held is ignored
    /// so the key-driven drag keeps going.
    /// </summary>
    void TestMouseUp()
    {                
        if (Input.GetKey(KeyCode.Space))
        {
            CameraLogic.Instance.StartAutoPathingCamera();
        }

        if (Input.GetKey(KeyCode.F))
        {
            CameraLogic.Instance.StopAutoPathingCamera();
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.W))
                return;
            CommonMouseUp();
        }
    }

    void CommonMouseUp()
    {
        // Key bits are cleared on every release, even when no drag is active.
        m_nKeyStatus = 0;
        if (isOnDragMove)//表示正在拖拽虚拟摇杆按钮
        {
            if (GfxPlayerPrefsData.JoyStickSet == 0)
            {
                HideBgIcon();
            }
            ReleaseJoyStick();
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_JoyStickMouseUp);
            return;
        }
    }

    /// <summary>
    /// Same lookup as in the gesture handler: a linear search by fingerId that yields a default
    /// Touch and false on a miss.
    /// </summary>
    bool GetTouchByFingerId(int fingerId, out Touch touch)
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch tmpTouch = Input.GetTouch(i);
            if (tmpTouch.fingerId == fingerId)
            {
                touch = tmpTouch;
                return true;
            }
        }

        touch = new Touch();
        return false;
    }

    /// <summary>
    /// Also registered for Gfx_ReleaseJoyStick; it returns the stick to idle and clears the stored
    /// target, so the next drag starts from a clean state.
    /// </summary>
    public void ReleaseJoyStick()
    {
        m_nKeyStatus = 0;
        MoveStyle = eMoveStyle.MS_IDLE;
        isOnDragMove = false;
        lastThumbMakeMotionAngle = LAST_THUMB_DEFAULT_MOVE_ANGLE;
        //设置localPosition为0，会自动觉得在scrollview中的位置
        backSprite.localPosition = Vector3.zero;
        centerSprite.localPosition = Vector3.zero;

        lastMoveDestance = 0;
        lastMoveTarget = Vector3.zero;
    }


    void ShowBgIcon()
    {     
        backSprite.gameObject.SetActive(true);
        centerSprite.gameObject.SetActive(true);
    }

    void HideBgIcon()
    {        
        backSprite.gameObject.SetActive(false);
        centerSprite.gameObject.SetActive(false);
    }
}
