// Stand-in for NGUI's UICamera (outside code: a small working replacement, see README.md): its
// static state is settable by a host or test.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static Camera s_MainCamera;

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
}
