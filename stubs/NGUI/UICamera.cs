// Stand-in for NGUI's UICamera (outside code: a small working replacement, see README.md): its
// static state is settable by a host or test, and a press of the mouse on a collider that this
// camera sees reaches the object as OnPress, then OnClick when released over it.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ControlScheme
    {
        Mouse,
        Touch,
        Controller
    }

    public class MouseOrTouch
    {
        public GameObject pressed;
        public GameObject current;
    }

    public delegate void VoidDelegate(GameObject go);

    static Camera s_MainCamera;

    public static ControlScheme currentScheme = ControlScheme.Touch;
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static GameObject selectedObject;

    /// <summary>The camera that draws the UI: the one set, else the first UICamera's camera.</summary>
    public static Camera mainCamera
    {
        get
        {
            if (s_MainCamera != null)
                return s_MainCamera;
            UICamera ui = Object.FindObjectOfType<UICamera>();
            return ui != null ? ui.GetComponent<Camera>() : null;
        }
        set { s_MainCamera = value; }
    }

    // The object under the mouse: of the colliders hit, the one whose widget is drawn on top.
    GameObject Hit()
    {
        Camera cam = GetComponent<Camera>();
        GameObject best = null;
        int bestDepth = int.MinValue;
        foreach (RaycastHit hit in Physics.RaycastAll(cam.ScreenPointToRay(Input.mousePosition), float.PositiveInfinity, cam.cullingMask))
        {
            int depth = NGUITools.CalculateRaycastDepth(hit.collider.gameObject);
            if (depth > bestDepth)
            {
                best = hit.collider.gameObject;
                bestDepth = depth;
            }
        }
        return best;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            GameObject go = Hit();
            currentTouch = new MouseOrTouch { pressed = go, current = go };
            if (go != null)
                go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        }
        else if (Input.GetMouseButtonUp(0) && currentTouch != null)
        {
            currentTouch.current = Hit();
            GameObject pressed = currentTouch.pressed;
            if (pressed != null)
            {
                pressed.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                if (currentTouch.current == pressed)
                    pressed.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            }
            currentTouch = null;
        }
    }
}
