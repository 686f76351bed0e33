// Stand-in for FingerGestures (outside code; plain, see README.md): no recognizer runs. A gesture
// object carries what a recognizer would report, and a host or test delivers it as the message
// the recognizer would send (OnMyDrag, OnPinch, ...).
using System.Collections.Generic;
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public class Finger
    {
        public int Index { get; set; }
    }
}

public class ScreenRaycaster : MonoBehaviour
{
    public Camera[] Cameras = new Camera[1];
}

public enum ContinuousGesturePhase
{
    None,
    Started,
    Updated,
    Ended
}

public class Gesture
{
    public List<FingerGestures.Finger> Fingers { get; set; } = new List<FingerGestures.Finger>();
    public Vector2 StartPosition { get; set; }
    public Vector2 Position { get; set; }
    public GameObject StartSelection { get; set; }
}

public class ContinuousGesture : Gesture
{
    public ContinuousGesturePhase Phase { get; set; }
}

public class DragGesture : ContinuousGesture
{
    public Vector2 DeltaMove { get; set; }
}

public class PinchGesture : ContinuousGesture
{
    /// <summary>The change of the gap between the two fingers since the last update, in pixels.</summary>
    public float Delta { get; set; }
}

public class SwipeGesture : Gesture
{
}

public class TapGesture : Gesture
{
}

public class LongPressGesture : Gesture
{
}

public static class FingerGesturesExtensions
{
    /// <summary>Screen pixels in centimetres, at the screen's dpi.</summary>
    public static float Centimeters(this float pixels)
    {
        return pixels / Screen.dpi * 2.54f;
    }
}
