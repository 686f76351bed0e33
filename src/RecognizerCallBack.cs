using UnityEngine;

/// <summary>
/// Hands the drag and pinch gestures its object receives to the hot update's delegates.
/// </summary>
public class RecognizerCallBack : MonoBehaviour
{
    public delegate void GestureDelegate(object gesture);

    public GestureDelegate DragDel;
    public GestureDelegate PinchDel;

    void OnDrag(DragGesture gesture)
    {
        if (DragDel != null)
        {
            DragDel(gesture);
        }
    }

    void OnPinch(PinchGesture gesture)
    {
        if (PinchDel != null)
        {
            PinchDel(gesture);
        }
    }
}
