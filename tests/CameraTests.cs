/*
 * Tests CameraLogic as the rig's Follow camera tracking Player, and two orbit cameras built by a
 * shared helper. Each test sets up a pose or a mode, advances time with Frames or EngineLoop, and
 * then checks angles, distances, field of view, culling masks, image effects and raised events.
 * PlayerPrefs values stored before Init or before a call change behaviour: IsSet3DView selects the
 * 3D limits and CombatShakeCamera stops shaking. Static state such as GfxLogicBrige's sky flag and
 * event handlers is reset before a test ends.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class FollowCameraTests : CameraRig
{
    /// <summary>
    /// The point the camera looks at: the player's position plus the land offset.
    /// </summary>
    Vector3 LookPoint { get { return Player.transform.position + Follow.lktLandOffset; } }

    [Fact]
    public void TheCameraEasesOutBehindTheLookPointAndAWallShortensIt()
    {
        Follow.Init();
        // Right after Init the distance sits at the 2D minimum; after 300 frames it has eased out
        // to the custom 2D distance.
        Assert.Equal(Follow.MIN_2D_DISTANCE, Follow.GetDistance(), 1);
        Frames(300);
        Assert.Equal(Follow.m_2D_CustomDis, Follow.GetDistance(), 2);
        // The camera should sit GetDistance back from the look point along a view pitched 40
        // degrees with no yaw, which puts it behind and above the player.
        Vector3 expected = LookPoint - Quaternion.Euler(40, 0, 0) * Vector3.forward * Follow.GetDistance();
        Assert.True(Vector3.Distance(expected, MainCamera.transform.position) < 0.01f);

        GameObject wall = new GameObject("wall");
        // A terrain-layer box centred at z = -5 and 0.5 thick has its near face at -4.75; the
        // camera must stay on the player's side of it, with the distance shortened to at most 6.5.
        wall.layer = BGGameConst.LAY_IDX_Terrain;
        wall.transform.position = new Vector3(0, 1.83f, -5);
        wall.AddComponent<BoxCollider>().size = new Vector3(20, 20, 0.5f);
        Frames(5);
        Assert.InRange(Follow.GetDistance(), Follow.MIN_2D_DISTANCE, 6.5f);
        Assert.True(MainCamera.transform.position.z > -4.75f);
    }

    [Fact]
    public void SwipesTurnAndPinchesZoomWithinLimits()
    {
        PlayerPrefs.SetInt("IsSet3DView", 1);
        Follow.Init();
        float yaw = Follow.m_fCurYAngle, pitch = Follow.m_fCurXAngle;
        // Swipes are scaled by screen size: width / 38 and height / 18 each come out as 10
        // degrees, and the downward swipe raises the pitch.
        Follow.NewSwipe(new Vector2(Screen.width / 38f, -Screen.height / 18f));
        Assert.Equal(yaw + 10f, Follow.m_fCurYAngle, 3);
        Assert.Equal(pitch + 10f, Follow.m_fCurXAngle, 3);
        // A swipe of twice the screen height clamps the pitch to the on-land minimum; in the sky
        // the opposite swipe clamps to the sky maximum.
        Follow.NewSwipe(new Vector2(0, Screen.height * 2f));
        Assert.Equal(Follow.OnLandMinXAngle, Follow.m_fCurXAngle);
        GfxLogicBrige.Instance.SetIsInSky(true);
        Follow.NewSwipe(new Vector2(0, -Screen.height * 2f));
        Assert.Equal(Follow.InSkyMaxXAngle, Follow.m_fCurXAngle);
        // The sky flag lives on the shared bridge instance, so it is cleared again before the test
        // goes on.
        GfxLogicBrige.Instance.SetIsInSky(false);

        // Pinch adds to the desired distance starting from the custom 3D distance, and large
        // amounts clamp to MAX_DISTANCE and MIN_DISTANCE.
        Follow.updateDistanceByPinch(3f);
        Assert.Equal(Follow.m_3D_CustomDis + 3f, Follow.m_fDesiredDistance, 3);
        Follow.updateDistanceByPinch(100f);
        Assert.Equal(Follow.MAX_DISTANCE, Follow.m_fDesiredDistance);
        Follow.updateDistanceByPinch(-100f);
        Assert.Equal(Follow.MIN_DISTANCE, Follow.m_fDesiredDistance);
        // While locked, neither pinch nor swipe changes the desired distance.
        Follow.IsLockCamera = true;
        Follow.updateDistanceByPinch(5f);
        Follow.NewSwipe(new Vector2(100, 100));
        Assert.Equal(Follow.MIN_DISTANCE, Follow.m_fDesiredDistance);
    }

    [Fact]
    public void ScriptedMovesSetTheirPose()
    {
        PlayerPrefs.SetInt("IsSet3DView", 1);
        Follow.Init();
        // Auto pathing turns the yaw toward the player's facing, 90 degrees here, and ends on its
        // own within 60 frames.
        Player.transform.rotation = Quaternion.Euler(0, 90, 0);
        Follow.StartAutoPathingCamera();
        Assert.True(Follow.IsOnAutoPathingCamera());
        Frames(60);
        Assert.Equal(90f, Follow.m_fCurYAngle, 1);
        Assert.False(Follow.IsOnAutoPathingCamera());

        Player.transform.rotation = Quaternion.Euler(0, 180, 0);
        Follow.StartAutoPathingCamera();
        // Paused at once, so the yaw stays at 90 even though the player now faces 180.
        Follow.PauseAutoPathingCamera();
        Assert.True(Follow.IsPauseAutoPathingCamera());
        Frames(10);
        Assert.Equal(90f, Follow.m_fCurYAngle, 1);
        Follow.StartAutoPathingCamera();
        // Stopping right after starting ends auto pathing at once.
        Follow.StopAutoPathingCamera();
        Assert.False(Follow.IsOnAutoPathingCamera());

        // Angles ease toward the targets over frames, while the desired distance is set directly.
        Follow.SetCameraPos(20f, 45f, 6f);
        Frames(60);
        Assert.Equal(20f, Follow.m_fCurXAngle, 1);
        Assert.Equal(45f, Follow.m_fCurYAngle, 1);
        Assert.Equal(6f, Follow.m_fDesiredDistance);

        // The immediate angle is applied to the camera's Euler angles without waiting a frame.
        Follow.SetImmediateAngle(10f, 30f);
        Assert.Equal(new Vector3(10, 30, 0), MainCamera.transform.eulerAngles);
        // Recovery sets pitch 15, yaw 120 and distance 8 all at once, with no frames run.
        Follow.FastRecoverCamera(120f);
        Assert.Equal(new[] { 15f, 120f, 8f }, new[] { Follow.m_fCurXAngle, Follow.m_fCurYAngle, Follow.GetDistance() });
        Follow.SetCameraDistance(5f);
        Assert.Equal(5f, Follow.m_fDesiredDistance);
        // Fifty is beyond the 3D limit and clamps to it; with no argument the custom 3D distance
        // comes back.
        Follow.SetCameraDistance(50f);
        Assert.Equal(Follow.MAX_3D_DISTANCE, Follow.m_fDesiredDistance);
        Follow.SetCameraDistance();
        Assert.Equal(Follow.m_3D_CustomDis, Follow.m_fDesiredDistance);

        // After auto rotation has run long enough, the distance settles on the 5 given as its last
        // argument.
        Follow.SetCameraAutoRoate(20f, 0f, 5f);
        Frames(300);
        Assert.Equal(5f, Follow.GetDistance(), 1);
    }

    [Fact]
    public void ShakeMovesTheCameraUnlessTurnedOff()
    {
        Follow.Init();
        Frames(300);
        // The rest pose is taken after settling, so any later offset comes from the shake alone.
        Vector3 rest = MainCamera.transform.position;
        Follow.BeginShakeCamera(3, 0.1f, 0.3f, CameraLogic.CameraShakeMode.vertical, 0.2f, 0f);
        Frames(2);
        Assert.True(Mathf.Abs(MainCamera.transform.position.y - rest.y) > 0.01f);
        // Ending the shake returns the camera to rest within one frame.
        Follow.EndShakeCamera();
        Frames(1);
        Assert.True(Vector3.Distance(rest, MainCamera.transform.position) < 0.01f);

        // With this setting stored as 1, a new shake leaves the camera at rest.
        PlayerPrefs.SetInt("CombatShakeCamera", 1);
        Follow.BeginShakeCamera(3, 0.1f, 0.3f, CameraLogic.CameraShakeMode.vertical, 0.2f, 0f);
        Frames(2);
        Assert.True(Vector3.Distance(rest, MainCamera.transform.position) < 0.01f);
    }

    [Fact]
    public void SkillZoomNarrowsAndRestoresTheView()
    {
        Follow.Init();
        Follow.BeginSkillAnim(1f, 0f);
        // Starts at the normal 60 and keeps the smallest field of view seen over one second of
        // frames.
        float narrowest = 60f;
        for (int i = 0; i < 60; i++)
        {
            Frames(1);
            narrowest = Mathf.Min(narrowest, MainCamera.fieldOfView);
        }
        Assert.InRange(narrowest, 40f, 50f);
        Assert.Equal(60f, MainCamera.fieldOfView);

        // A second zoom while one runs still ends at the normal view.
        Follow.BeginSkillAnim(1f, 0f);
        Frames(15);
        Follow.BeginSkillAnim(1f, 0f);
        Frames(60);
        Assert.Equal(60f, MainCamera.fieldOfView);
    }

    [Fact]
    public void ChatSavesThePoseAndEndChatRestoresIt()
    {
        Listen(GfxEventType.Gfx_UpdateCameraOnChat, GfxEventType.Gfx_OnCareraFinishChat);
        Follow.Init();
        Frames(10);
        GameObject npc = new GameObject("npc");
        npc.transform.position = new Vector3(5, 0, 5);
        GameObject model = new GameObject("model");
        // The child starts on layer 3 so the later check can see it moved to 7, the last value
        // given to SetChatInfo.
        Child(model.transform, "part").layer = 3;
        // Starting a chat narrows the view to 50, hides layers 0, 10, 11, 14 and 28, and raises
        // the chat update event.
        Follow.BeginChat(npc.transform);
        Assert.Equal(50f, MainCamera.fieldOfView);
        Assert.Equal(0, MainCamera.cullingMask & (1 << 0 | 1 << 10 | 1 << 11 | 1 << 14 | 1 << 28));
        Assert.Equal(new object[] { GfxEventType.Gfx_UpdateCameraOnChat }, Events);

        // The camera is expected 2 ahead of the npc and 1.5 up: from (5, 0, 5) facing +z that is
        // (5, 1.5, 7).
        Follow.SetChatInfo(2f, 1.5f, 1.4f, 7);
        // Setting the model enables exactly one blur effect on the main camera and creates a
        // Blur_Camera that renders only layer 28.
        Follow.SetModelObj(model);
        Assert.True(MainCamera.GetComponent<ImageEffect_BlurAndHollow>().enabled);
        Assert.Single(MainCamera.gameObject.GetComponents<ImageEffect_BlurAndHollow>());
        Camera blurCamera = GameObject.Find("Blur_Camera").GetComponent<Camera>();
        Assert.Equal(1 << 28, blurCamera.cullingMask);
        Frames(1);
        Assert.Equal(npc.transform.position + npc.transform.forward * 2f + Vector3.up * 1.5f, MainCamera.transform.position);

        // Ending the chat restores the view, layers and blur state, removes Blur_Camera, moves the
        // model's parts to layer 7 and raises the finish event after the update event.
        Follow.EndChat();
        Assert.Equal(60f, MainCamera.fieldOfView);
        Assert.Equal(1 << 0 | 1 << 10 | 1 << 11 | 1 << 14 | 1 << 28, MainCamera.cullingMask & (1 << 0 | 1 << 10 | 1 << 11 | 1 << 14 | 1 << 28));
        Assert.False(MainCamera.GetComponent<ImageEffect_BlurAndHollow>().enabled);
        Assert.Null(GameObject.Find("Blur_Camera"));
        Assert.Equal(7, model.transform.GetChild(0).gameObject.layer);
        Assert.Equal(new object[] { GfxEventType.Gfx_UpdateCameraOnChat, GfxEventType.Gfx_OnCareraFinishChat }, Events);
    }
}

public class OrbitCameraTests : EngineTest
{
    /// <summary>
    /// The component is added while its object is inactive, so the camera and private duration
    /// fields set by reflection are in place before its activation callbacks run; blur must still
    /// be off afterwards.
    /// </summary>
    static T Orbit<T>(out Camera camera) where T : MonoBehaviour
    {
        GameObject go = Inactive(typeof(T).Name);
        camera = Child(go.transform, "camera").AddComponent<Camera>();
        camera.fieldOfView = 30f;
        var blur = camera.gameObject.AddComponent<ImageEffect_BlurAndHollow>();
        T orbit = go.AddComponent<T>();
        typeof(T).GetField("m_Camera").SetValue(orbit, camera);
        typeof(T).GetField("durationArray", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(orbit, new[] { 0.5f, 1f, 1f, 1f, 1f, 0.5f, 0.5f });
        go.SetActive(true);
        Assert.False(blur.enabled);
        return orbit;
    }

    static float Orbiting(Camera camera, Vector3 center)
    {
        // Distance from the camera to the orbit centre, used as the orbit radius.
        return Vector3.Distance(camera.transform.position, center);
    }

    [Fact]
    public void DestinyCameraSnapsBlendsOrbitsAndZooms()
    {
        Camera camera;
        var orbit = Orbit<DestinyCamera>(out camera);
        // Init turns true only after the first SetCameraPos; placed at (0, 0, -10) looking at the
        // origin, the camera faces +z.
        Assert.False(orbit.Init);
        orbit.SetCameraPos(Vector3.zero, 10f, new Vector3(0, 0, -10), 0, 25f);
        Assert.True(orbit.Init);
        Assert.Equal(new Vector3(0, 0, -10), camera.transform.position);
        Assert.Equal(Vector3.forward, camera.transform.forward);

        // In the Fixed state the camera blends to the new target: not there after 10 steps, there
        // after 30, with a field of view of 20 that zoom input cannot change.
        orbit.ChangeTarget(Vector3.zero, 10f, new Vector3(-10, 0, 0), 0, 20f);
        orbit.ChangeState(DestinyCamera.CameraState.Fixed);
        EngineLoop.Run(10);
        Assert.NotEqual(new Vector3(-10, 0, 0), camera.transform.position);
        EngineLoop.Run(20);
        Assert.Equal(new Vector3(-10, 0, 0), camera.transform.position);
        Assert.Equal(20f, camera.fieldOfView, 2);
        orbit.SetInputS(100f);
        EngineLoop.Step();
        Assert.Equal(20f, camera.fieldOfView, 2);

        // In the Free state horizontal input orbits at the same radius of 10, and zoom input of
        // 100 or -100 takes the view from 20 to 35 and then to 15.
        orbit.ChangeState(DestinyCamera.CameraState.Free);
        orbit.SetInputT(new Vector2(200, 0));
        EngineLoop.Run(5);
        Assert.NotEqual(new Vector3(-10, 0, 0), camera.transform.position);
        Assert.Equal(10f, Orbiting(camera, Vector3.zero), 2);
        orbit.SetInputS(100f);
        EngineLoop.Step();
        Assert.Equal(35f, camera.fieldOfView);
        orbit.SetInputS(-100f);
        EngineLoop.Step();
        Assert.Equal(15f, camera.fieldOfView);

        // Selecting a target switches the blur effect on and deselecting switches it off.
        orbit.SelectTarget(true);
        Assert.True(camera.GetComponent<ImageEffect_BlurAndHollow>().enabled);
        orbit.SelectTarget(false);
        Assert.False(camera.GetComponent<ImageEffect_BlurAndHollow>().enabled);
    }

    [Fact]
    public void ShenWangDianCameraFiresItsFinishOncePerMove()
    {
        int finished = 0;
        GfxMyEventHandler onFinish = () => finished++;
        // The handler is registered on the static event manager, so the finally block removes it
        // even when an assertion fails.
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_OnShenWangDianCameraFinish, onFinish);
        try
        {
            Camera camera;
            var orbit = Orbit<ShenWangDianCamera>(out camera);
            Quaternion look = Quaternion.LookRotation(Vector3.forward);
            // Unlike DestinyCamera, this camera takes a look rotation instead of a distance.
            orbit.SetCameraPos(Vector3.zero, look, new Vector3(0, 0, -10), 0, 25f);
            Assert.Equal(new Vector3(0, 0, -10), camera.transform.position);
            orbit.SelectTarget(true);
            Assert.True(camera.GetComponent<ImageEffect_BlurAndHollow>().enabled);
            orbit.SelectTarget(false);
            orbit.ChangeTarget(Vector3.zero, Quaternion.LookRotation(Vector3.right), new Vector3(-10, 0, 0), 0, 25f);
            orbit.ChangeState(ShenWangDianCamera.SWDCameraState.Fixed);
            EngineLoop.Run(40);
            Assert.Equal(new Vector3(-10, 0, 0), camera.transform.position);
            Assert.Equal(Vector3.right, camera.transform.forward);
            // The finish event fires once for the finished fixed move, and again after the free
            // orbit.
            Assert.Equal(1, finished);

            orbit.ChangeState(ShenWangDianCamera.SWDCameraState.Free);
            orbit.SetInputT(new Vector2(200, 0));
            EngineLoop.Run(40);
            Assert.Equal(10f, Orbiting(camera, Vector3.zero), 2);
            Assert.Equal(2, finished);
            orbit.SetInputS(100f);
            EngineLoop.Step();
            Assert.Equal(35f, camera.fieldOfView);
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_OnShenWangDianCameraFinish, onFinish);
        }
    }
}
