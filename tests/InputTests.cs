/*
 * Drives the joystick and the camera gestures by setting input state and stepping the engine loop
 * one frame at a time, then checks the callbacks, events and camera fields that result.
 * JoystickTests points the static JoyStickLogic callbacks at lists and records the stick events;
 * GestureTests sends drag and pinch gestures straight to the gesture component. Both build on
 * CameraRig, which supplies the joystick, camera follower, player and gestures, and both call
 * Follow.Init and step once before any test input.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class JoystickTests : CameraRig
{
    readonly List<Vector3> m_Land = new List<Vector3>();
    readonly List<float> m_Sky = new List<float>();
    int m_Stops;

    public JoystickTests()
    {
        // The callbacks are static, so every test replaces them with recorders of its own.
        JoyStickLogic._DragOnLand = m_Land.Add;
        JoyStickLogic._DragInSky = m_Sky.Add;
        JoyStickLogic._DragStopNextSkill = () => m_Stops++;
        Listen(GfxEventType.Gfx_JoyStickMouseDrag, GfxEventType.Gfx_JoyStickMouseUp);
        Follow.Init();
        // One frame lets the components start before the first press.
        EngineLoop.Step();
    }

    /// <summary>
    /// Index 0 is shown only while the stick is held; index 1 returns to its local origin on
    /// release.
    /// </summary>
    Transform Part(int index) { return Joystick.GetComponent<AttributeList>().m_lstGameObj[index].transform; }

    /// <summary>
    /// Converts a world position to screen pixels through the UI camera, which is where the stick
    /// is drawn.
    /// </summary>
    static Vector3 Screen(Vector3 world) { return UICamera.mainCamera.WorldToScreenPoint(world); }

    [Fact]
    public void DraggingTheStickSteersThePlayer()
    {
        Assert.Equal(8, Part(0).gameObject.layer);
        Assert.False(Part(0).gameObject.activeSelf);
        Vector3 centre = Joystick.transform.position;
        // A press on the stick centre starts a drag and fires exactly one drag event.
        Input.mousePosition = Screen(centre);
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Assert.True(Joystick.IsOnDragMove);
        Assert.True(Part(0).gameObject.activeSelf);
        Assert.Equal(new object[] { GfxEventType.Gfx_JoyStickMouseDrag }, Events);

        Input.mousePosition = Screen(centre + new Vector3(40, 0, 0));
        EngineLoop.Step();
        // A 40-unit rightward offset arrives as (15, 0, 0), and moving on land also calls the
        // stop-next-skill callback.
        Assert.Equal(new Vector3(15, 0, 0), m_Land[m_Land.Count - 1]);
        Assert.True(m_Stops > 0);

        // In the sky the stick reports an angle instead of a vector; dragging straight down gives
        // 180.
        GfxLogicBrige.Instance.SetIsInSky(true);
        Input.mousePosition = Screen(centre + new Vector3(0, -40, 0));
        EngineLoop.Step();
        Assert.Equal(180f, m_Sky[m_Sky.Count - 1], 1);

        // Release ends the drag, recentres index 1, hides index 0 and fires mouse-up last.
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
        Assert.False(Joystick.IsOnDragMove);
        Assert.Equal(Vector3.zero, Part(1).localPosition);
        Assert.False(Part(0).gameObject.activeSelf);
        Assert.Equal(GfxEventType.Gfx_JoyStickMouseUp, Events[Events.Count - 1]);
    }

    [Fact]
    public void StickEventsShowHideAndRelease()
    {
        // Showing activates both parts; a release event ends an ongoing drag; hiding deactivates
        // both.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ShowJoyStick);
        Assert.True(Part(0).gameObject.activeSelf && Part(1).gameObject.activeSelf);
        Input.mousePosition = Screen(Joystick.transform.position);
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Assert.True(Joystick.IsOnDragMove);
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ReleaseJoyStick);
        Assert.False(Joystick.IsOnDragMove);
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_HideJoyStick);
        Assert.False(Part(0).gameObject.activeSelf || Part(1).gameObject.activeSelf);
        // With the stick's own GameObject inactive, the show event leaves the parts hidden.
        Joystick.gameObject.SetActive(false);
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ShowJoyStick);
        Assert.False(Part(0).gameObject.activeSelf);
    }

    [Fact]
    public void KeysMoveLikeTheStickAndTurnTheCamera()
    {
        // Keys feed the same land callback as the stick, with the same 15 length: W gives +z, A
        // gives -x.
        Input.SetKey(KeyCode.W, true);
        EngineLoop.Run(2);
        Assert.Equal(new Vector3(0, 0, 15), m_Land[m_Land.Count - 1]);
        Input.SetKey(KeyCode.W, false);
        Input.SetKey(KeyCode.A, true);
        EngineLoop.Run(2);
        Assert.Equal(new Vector3(-15, 0, 0), m_Land[m_Land.Count - 1]);
        Input.SetKey(KeyCode.A, false);
        // With no movement key held, the key drag ends and mouse-up fires as it does for the
        // stick.
        EngineLoop.Step();
        Assert.False(Joystick.IsOnDragMove);
        Assert.Equal(GfxEventType.Gfx_JoyStickMouseUp, Events[Events.Count - 1]);

        // A key let go while the camera is in a dialogue stops the player once it ends.
        Input.SetKey(KeyCode.D, true);
        EngineLoop.Step();
        Assert.True(Joystick.IsOnDragMove);
        Follow.IsChating = true;
        Input.SetKey(KeyCode.D, false);
        EngineLoop.Step();
        Follow.IsChating = false;
        EngineLoop.Step();
        Assert.False(Joystick.IsOnDragMove);

        // Q turns the yaw by 380 * 120 * deltaTime / Screen.width degrees a frame: with deltaTime
        // 0.02 and a 1920-pixel screen that is 912 / 1920, about 0.475. UnityEngine.Screen is
        // written out because this class has its own Screen method.
        float yaw = Follow.m_fCurYAngle;
        Input.SetKey(KeyCode.Q, true);
        EngineLoop.Step();
        Assert.Equal(yaw + 380f * 120f * Time.deltaTime / UnityEngine.Screen.width, Follow.m_fCurYAngle, 3);
        Input.SetKey(KeyCode.Q, false);

        float desired = Follow.m_fDesiredDistance;
        // Holding X for 20 frames brings the desired camera distance in.
        Input.SetKey(KeyCode.X, true);
        EngineLoop.Run(20);
        Input.SetKey(KeyCode.X, false);
        Assert.True(Follow.m_fDesiredDistance < desired);

        // With the player turned 90 degrees, Space puts the camera into auto-pathing and F takes
        // it out.
        Player.transform.rotation = Quaternion.Euler(0, 90, 0);
        Input.SetKey(KeyCode.Space, true);
        EngineLoop.Step();
        Input.SetKey(KeyCode.Space, false);
        Assert.True(Follow.IsOnAutoPathingCamera());
        Input.SetKey(KeyCode.F, true);
        EngineLoop.Step();
        Input.SetKey(KeyCode.F, false);
        Assert.False(Follow.IsOnAutoPathingCamera());
    }
}

public class GestureTests : CameraRig
{
    public GestureTests()
    {
        // Set before Follow.Init so the setting is read when the camera is set up.
        PlayerPrefs.SetInt("IsSet3DView", 1);
        Follow.Init();
        EngineLoop.Step();
    }

    static DragGesture Drag(ContinuousGesturePhase phase, Vector2 position, Vector2 delta)
    {
        // Position is start plus delta, and one finger at index 0 is added, as the handlers expect
        // a finger.
        var drag = new DragGesture { Phase = phase, StartPosition = position, Position = position + delta, DeltaMove = delta };
        drag.Fingers.Add(new FingerGestures.Finger { Index = 0 });
        return drag;
    }

    [Fact]
    public void DragsTurnTheActiveCamera()
    {
        float yaw = Follow.m_fCurYAngle;
        Vector2 start = new Vector2(1500, 800);
        Gestures.SendMessage("OnMyDrag", Drag(ContinuousGesturePhase.Started, start, Vector2.zero));
        Assert.True(Gestures.Dragging && Follow.IsOnDragCamera);
        // A horizontal move of Screen.width / 38 pixels turns the yaw by exactly 10 degrees: 380 *
        // (width / 38) / width = 10.
        Gestures.SendMessage("OnMyDrag", Drag(ContinuousGesturePhase.Updated, start, new Vector2(Screen.width / 38f, 0)));
        Assert.Equal(yaw + 10f, Follow.m_fCurYAngle, 3);
        Gestures.SendMessage("OnMyDrag", Drag(ContinuousGesturePhase.Ended, start, Vector2.zero));
        Assert.False(Gestures.Dragging || Follow.IsOnDragCamera);

        // A drag that starts on the joystick does not count as a camera drag.
        Gestures.SendMessage("OnMyDrag", Drag(ContinuousGesturePhase.Started, UICamera.mainCamera.WorldToScreenPoint(Joystick.transform.position), Vector2.zero));
        Assert.False(Gestures.Dragging);

        // Built inactive so the camera and the private duration array are set before the component
        // is enabled; the seven 1s fill that array.
        GameObject destinyObj = Inactive("destiny");
        var destiny = destinyObj.AddComponent<DestinyCamera>();
        destiny.m_Camera = Child(destinyObj.transform, "camera").AddComponent<Camera>();
        typeof(DestinyCamera).GetField("durationArray", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(destiny, new[] { 1f, 1f, 1f, 1f, 1f, 1f, 1f });
        destinyObj.SetActive(true);
        destiny.SetCameraPos(Vector3.zero, 10f, new Vector3(0, 0, -10), 0, 25f);
        // While the other camera is placed, the same drag moves that camera and leaves the
        // follower's yaw at the earlier yaw + 10.
        Gestures.SendMessage("OnMyDrag", Drag(ContinuousGesturePhase.Started, start, Vector2.zero));
        Gestures.SendMessage("OnMyDrag", Drag(ContinuousGesturePhase.Updated, start, new Vector2(300, 0)));
        EngineLoop.Step();
        Assert.NotEqual(new Vector3(0, 0, -10), destiny.m_Camera.transform.position);
        Assert.Equal(yaw + 10f, Follow.m_fCurYAngle, 3);
    }

    [Fact]
    public void PinchesZoomAndEndHalfASecondLater()
    {
        float desired = Follow.m_fDesiredDistance;
        Gestures.SendMessage("OnPinch", new PinchGesture { Phase = ContinuousGesturePhase.Started });
        Assert.True(Gestures.Pinching);
        // A pinch delta of -96 widens the desired distance by 2 * 2.54 = 5.08.
        Gestures.SendMessage("OnPinch", new PinchGesture { Phase = ContinuousGesturePhase.Updated, Delta = -96f });
        Assert.Equal(desired + 2f * 2.54f, Follow.m_fDesiredDistance, 3);
        Gestures.SendMessage("OnPinch", new PinchGesture { Phase = ContinuousGesturePhase.Ended });
        // Pinching stays true for at least 20 frames after the end and clears by 30, so the end
        // takes effect with a delay.
        EngineLoop.Run(20);
        Assert.True(Gestures.Pinching);
        EngineLoop.Run(10);
        Assert.False(Gestures.Pinching);
    }

    [Fact]
    public void AClickOffTheUIFiresMouseUpAndMovesTheClickEffect()
    {
        // The mouse-up event carries the screen position of the click.
        Listen(GfxEventType.Gfx_GestureMouseUp);
        Vector3 click = new Vector3(1500, 800, 0);
        Input.mousePosition = click;
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
        Assert.Equal(new object[] { click }, Events);
        // The event still fires with no CameraLogic instance; the instance is put back afterwards
        // for the rest of the test.
        CameraLogic.Instance = null;
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
        Assert.Equal(new object[] { click, click }, Events);
        CameraLogic.Instance = Follow;

        GameObject button = new GameObject("button");
        button.layer = 5;
        // The button is placed 10 units in front of the UI camera under the click point, with a
        // collider and sprite; a click on it adds no event, so the count stays at 2.
        button.transform.position = UICamera.mainCamera.ScreenToWorldPoint(click + new Vector3(0, 0, 10));
        button.AddComponent<BoxCollider>().size = new Vector3(50, 50, 1);
        button.AddComponent<UISprite>();
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
        Assert.Equal(2, Events.Count);

        var effect = new GameObject("effect");
        // SetEffect moves the last click effect to the given point and makes it active.
        Gestures.clickEffect_last = effect;
        Gestures.SetEffect(new Vector3(1, 2, 3));
        Assert.Equal(new Vector3(1, 2, 3), effect.transform.position);
        Assert.True(effect.activeSelf);
    }
}
