/*
 * Routes finger drags and pinches to whichever camera controller is initialised, trying
 * DestinyCamera first, then ShenWangDianCamera, then CameraLogic. Each frame it also watches the
 * left mouse button: a press that lands on visible UI, layer 20 or the joystick sets
 * m_isClickOnUILayer, and the next release clears it and is swallowed. Any other release fires
 * Gfx_GestureMouseUp with the screen position, unless a camera drag or pinch is in progress. The
 * Dragging and Pinching flags are the state the gesture callbacks share with the mouse-up check,
 * and Pinching stays set for 0.5 s after a pinch ends.
 */
using System.Collections;
using UnityEngine;

public class GuestureHandler : MonoBehaviour {
    public enum InputMode {
        PinchOnly,
        TwistOnly,
        PinchAndTwist
    }

    /// <summary>
    /// Assigned in Awake, so the component that woke last wins; CommonMouseUp reads Pinching
    /// through it.
    /// </summary>
    public static GuestureHandler instance;

    bool rotating = false;
    bool pinching = false;
    bool dragging = false;

    public Transform target;

    Material originalMaterial;
    /// <summary>
    /// Set by CommonMouseDown and consumed by the next CommonMouseUp, which resets it and skips
    /// firing the release event.
    /// </summary>
    bool m_isClickOnUILayer = false;

    //点击效果物体
    public GameObject clickEffect_last;

    /// <summary>
    /// Setters only write on change and have no other side effect.
    /// </summary>
    bool Rotating
    {
        get { return rotating; }
        set
        {
            if (rotating != value)
            {
                rotating = value;
            }
        }
    }

    public bool Pinching
    {
        get { return pinching; }
        set
        {
            if (pinching != value)
            {
                pinching = value;
            }
        }
    }

    public bool Dragging
    {
        get { return dragging; }
        set
        {
            if (dragging != value)
            {
                dragging = value;
            }
        }
    }

    void OnSwipe(SwipeGesture gesture)
    {
        var swipeStart = gesture.StartSelection;
    }

    /// <summary>
    /// -1 means no finger owns the drag; once a drag starts, only updates from that finger are
    /// acted on.
    /// </summary>
    int dragFingerIndex = -1;
    Vector2 dragCurrentPosit;
    /// <summary>
    /// Started claims the drag for one finger unless the touch began on visible UI or the joystick;
    /// Updated feeds movement to a camera; any other phase ends the drag.
    /// </summary>
    void OnMyDrag(DragGesture gesture)
    {
        //加载战场中不允许拖到摄像机
        if (CameraLogic.Instance != null && CameraLogic.Instance.IsJumping)
        {
            return;
        }

        var finger = gesture.Fingers[0];
        if (gesture.Phase == ContinuousGesturePhase.Started)
        {
            //2个手指时为缩放行为，不是拖动行为
            if (gesture.Fingers != null && gesture.Fingers.Count > 1)
            {
                return;
            }

            // Ray from the UI camera, 100 units long, against the UI, joystick and layer 20 only;
            // a visible hit there means the touch belongs to the interface, so no camera drag
            // begins.
            Ray mouseRay = UICamera.mainCamera.ScreenPointToRay(gesture.StartPosition);
            RaycastHit[] raycastHit = Physics.RaycastAll(mouseRay, 100.0f,
                                                        (1 << BGGameConst.LAY_IDX_UI) | (1 << BGGameConst.LAY_IDX_JoyStick) | (1 << 20));
            for (int i = 0; i < raycastHit.Length; ++i)
            {
                if (GfxUtils.IsHitVisibal(raycastHit[i].point, raycastHit[i].collider.gameObject))
                {                    
                    return;
                }
            }

            if (CameraLogic.Instance != null)
            {
                // While this stays true, CommonMouseUp ignores releases so a camera drag does not
                // also count as a click.
                CameraLogic.Instance.IsOnDragCamera = true;
            }
            Dragging = true;            
            dragFingerIndex = finger.Index;
            dragCurrentPosit = gesture.Position;

            return;
        }
        //如果当前拖动的手指index不是拖动开始的手指index，就直接返回
        if (!Dragging || finger.Index != dragFingerIndex)
        {
            return;
        }

        if (gesture.Phase == ContinuousGesturePhase.Updated)
        {
            Vector2 deltaMove = gesture.Position - dragCurrentPosit;

            // Zero-delta updates are skipped; the first initialised controller in the chain
            // receives the move, and CameraLogic is only the fallback.
            if (gesture.DeltaMove != Vector2.zero)
            {
                if (DestinyCamera.Instance != null && DestinyCamera.Instance.Init)
                {
                    DestinyCamera.Instance.SetInputT(gesture.DeltaMove);
                }
                else
                {
                    if (ShenWangDianCamera.Instance != null && ShenWangDianCamera.Instance.Init)
                    {
                        ShenWangDianCamera.Instance.SetInputT(gesture.DeltaMove);
                    }
                    else
                    {
                        if (CameraLogic.Instance != null)
                        {
                            CameraLogic.Instance.NewSwipe(gesture.DeltaMove);
                        }
                    }
                }
            }
            dragCurrentPosit = gesture.Position;
        }
        else
        {
            // Reached for every phase after Started that is not Updated, such as an end or cancel,
            // so the drag state is always cleared.
            Dragging = false;            
            if (CameraLogic.Instance != null)
            {
                CameraLogic.Instance.IsOnDragCamera = false;
            }
            dragFingerIndex = -1;
        }//end else
    }

    /// <summary>
    /// Scales the pinch delta in centimetres into camera distance input; fingers spreading 0.5 cm
    /// apart give dis = -0.5 * 2 = -1.0.
    /// </summary>
    public float pinchScaleFactor = 2.0f;

    void OnPinch(PinchGesture gesture)
    {
        //采用Start(缩放比Current小)+Current的模式，每帧都会调用，Current的放缩比较细腻，相反
        if (CameraLogic.Instance != null && CameraLogic.Instance.IsJumping)
        {
            return;
        }

        if (gesture.Phase == ContinuousGesturePhase.Started)
        {
            // A pinch cannot start while the joystick is being dragged, so Pinching stays false
            // and later updates are ignored.
            if (JoyStickLogic.Instance().IsOnDragMove == true)
            {
                return;
            }
            else
            {
                Pinching = true;
            }

            if (CameraLogic.Instance != null)
            {
                // Turned off for the length of the pinch and turned back on in the end branch
                // below.
                CameraLogic.Instance.IsCanCheckAutoSkipCollission = false;
            }

            return;
        }

        if (gesture.Phase == ContinuousGesturePhase.Updated)
        {
            if (Pinching)
            {
                float dis = -gesture.Delta.Centimeters() * pinchScaleFactor;
                if (DestinyCamera.Instance != null && DestinyCamera.Instance.Init)
                {
                    DestinyCamera.Instance.SetInputS(dis);
                }
                else
                {
                    if (ShenWangDianCamera.Instance != null && ShenWangDianCamera.Instance.Init)
                    {
                        ShenWangDianCamera.Instance.SetInputS(dis);
                    }
                    else
                    {
                        if (CameraLogic.Instance != null)
                        {
                            CameraLogic.Instance.updateDistanceByPinch(dis);
                            return;
                        }
                    }
                }
            }
        }
        else
        {
            if (CameraLogic.Instance != null)
            {
                CameraLogic.Instance.IsCanCheckAutoSkipCollission = true;
            }
            //结束
            if (Pinching)
            {
                // Pinching is cleared after a delay rather than at once, so CommonMouseUp still
                // ignores a release that arrives just after the fingers lift.
                StartCoroutine(delayPinchOver());
            }
        }//end else
    }

    //增加延迟是为了不和Drag事件同时触发
    IEnumerator delayPinchOver()
    {
        yield return new WaitForSeconds(0.5f);
        Pinching = false;
    }

    // 点击事件
    void OnTap(TapGesture gesture)
    {

    }

    // 点击事件
    void OnDoubleTap(TapGesture gesture)
    {

    }

    //长按
    void OnLongPress(LongPressGesture gesture)
    {
    }

    int fingerId = -1;
    /// <summary>
    /// Registers the singleton before any Start or Update runs.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    protected void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Down runs before up, so a press and a release in the same frame are both seen in order.
        TestMouseDown();
        TestMouseUp();
    }

    void TestMouseDown()
    {
        if (GfxLogicBrige.Instance.MainPlayerDie)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            CommonMouseDown(Input.mousePosition);
        }
    }

    void CommonMouseDown(Vector3 position)
    {
        Ray mouseRay = UICamera.mainCamera.ScreenPointToRay(position);
        // Unlike the drag check, this ray tests every layer, and the loop returns at the first
        // qualifying hit.
        RaycastHit[] raycastHit = Physics.RaycastAll(mouseRay, 100.0f);

        for (int i = 0; i < raycastHit.Length; ++i)
        {
            // UI and layer 20 hits count only where GfxUtils.IsHitVisibal accepts the point; any
            // joystick-layer hit counts.
            if (raycastHit[i].collider.gameObject.layer == BGGameConst.LAY_IDX_UI || raycastHit[i].collider.gameObject.layer == 20)
            {
                GameObject goHitTarget = raycastHit[i].collider.gameObject;
                UIWidget uiPanel = goHitTarget.GetComponent<UIWidget>();

                if (GfxUtils.IsHitVisibal(raycastHit[i].point, goHitTarget))
                {
                    m_isClickOnUILayer = true;
                    return;
                }
            }
            else if (raycastHit[i].collider.gameObject.layer == BGGameConst.LAY_IDX_JoyStick)
            {
                m_isClickOnUILayer = true;
                return;
            }
        }
    }

    void TestMouseUp()
    {
        if (GfxLogicBrige.Instance.MainPlayerDie)
            return;
        //如果在拖动中就不去检测Mouse的Up按钮
        if (JoyStickLogic.Instance().IsOnDragMove == true)
        {   // 如果在处理虚拟摇杆的事件，就不去处理地面的鼠标事件

            return;
        }
        if (Input.GetMouseButtonUp(0))
        {
            CommonMouseUp(Input.mousePosition);
        }
    }
    void CommonMouseUp(Vector3 position)
    {
        if (GfxLogicBrige.Instance.GoMainPlayer == null)
        {
            return;
        }

        if (m_isClickOnUILayer)
        {
            m_isClickOnUILayer = false;
            return;
        }

        if (CameraLogic.Instance != null && CameraLogic.Instance.IsOnDragCamera)
        {
            return;
        }

        if (GuestureHandler.instance.Pinching)
        {
            return;
        }

        if (!Camera.main)
            return;
        // Listeners receive the raw screen position, not a world point.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_GestureMouseUp, position);
    }

    /// <summary>
    /// Disabling, moving and then re-enabling the single effect object makes components that start
    /// on enable run again at the new spot.
    /// </summary>
    public void SetEffect(Vector3 vPos)
    {
        if (clickEffect_last != null)
        {            
            clickEffect_last.SetActive(false);
            clickEffect_last.transform.position = vPos;
            clickEffect_last.SetActive(true);
        }
    }

    /// <summary>
    /// Linear search of the current touches by fingerId; when none matches it returns false with a
    /// default Touch.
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
}
