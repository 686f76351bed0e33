/*
 * Builds one scene for the camera and input tests and takes it apart afterwards. The constructor
 * adds the cameras, a ground collider on the terrain layer, the player (registered with
 * GfxLogicBrige along with its navigation agent), the follow camera, the gesture panel and the
 * joystick. Listen records events into Events and queues their removal. Frames steps the engine,
 * then the follow camera. Dispose undoes the registrations and static state before the base reset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene as the game's holds it: the main camera with its blur and effect holder, the UI camera, the
/// main player on the ground with a navigation agent, and the follow camera, gesture handler and
/// joystick that the hot update drives.
/// </summary>
public abstract class CameraRig : EngineTest
{
    protected readonly Camera MainCamera;
    protected readonly GameObject Player;
    protected readonly CameraLogic Follow;
    protected readonly JoyStickLogic Joystick;
    protected readonly GuestureHandler Gestures;
    protected readonly List<object> Events = new List<object>();
    readonly List<System.Action> m_Unregister = new List<System.Action>();

    protected CameraRig()
    {
        GameObject cameraObj = new GameObject("Main Camera");
        cameraObj.tag = "MainCamera";
        MainCamera = cameraObj.AddComponent<Camera>();
        var blur = cameraObj.AddComponent<ImageEffect_BlurAndHollow>();
        blur.shader = Shader.Find("BlurAndHollow");
        blur.enabled = false;
        cameraObj.AddComponent<CameraEffectManager>();

        NewUICamera();

        GameObject ground = new GameObject("ground");
        ground.layer = BGGameConst.LAY_IDX_Terrain;
        ground.transform.position = new Vector3(0, -0.5f, 0);
        // The box is 1 high and centred at y = -0.5, so its top lies at y = 0, where the player
        // stands.
        ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);

        Player = new GameObject("player");
        GfxLogicBrige.Instance.GoMainPlayer = Player;
        GfxLogicBrige.Instance.NavAgent = Player.AddComponent<UnityEngine.AI.NavMeshAgent>();

        Follow = new GameObject("CameraLogic").AddComponent<CameraLogic>();
        Gestures = new GameObject("GuesturePanel").AddComponent<GuestureHandler>();

        // The joystick starts inactive so its part list and children exist before its components
        // wake, which happens at SetActive(true) below.
        GameObject stick = Inactive("JoyStick");
        stick.transform.position = new Vector3(-600, -200, 0);
        // With the UI camera at one unit per pixel on a 1920 by 1080 screen, this 300 by 300 box
        // covers pixels x 210 to 510 and y 190 to 490.
        stick.AddComponent<BoxCollider>().size = new Vector3(300, 300, 1);
        var parts = stick.AddComponent<AttributeList>();
        foreach (string part in new[] { "back", "center", "joystick", "arrow", "fingers" })
            parts.m_lstGameObj.Add(Child(stick.transform, part));
        // Index 4 is "fingers", fifth in the name list.
        parts.m_lstGameObj[4].AddComponent<FingerGestures>();
        Joystick = stick.AddComponent<JoyStickLogic>();
        stick.SetActive(true);
    }

    /// <summary>Counts the events of these types, with their arguments.</summary>
    protected void Listen(params GfxEventType[] types)
    {
        foreach (GfxEventType type in types)
        {
            // Both handler shapes are registered, so an event is recorded whether it is raised
            // bare (as its type) or with a position (as the Vector3).
            GfxMyEventHandler none = () => Events.Add(type);
            GfxMyEventHandler<Vector3> withPosition = pos => Events.Add(pos);
            GfxLogicBrige.GfxEventManager.RegisterEvent(type, none);
            GfxLogicBrige.GfxEventManager.RegisterEvent(type, withPosition);
            // The same delegate instances are kept, so removal takes off exactly what was added.
            m_Unregister.Add(() => GfxLogicBrige.GfxEventManager.UnRegisterEvent(type, none));
            m_Unregister.Add(() => GfxLogicBrige.GfxEventManager.UnRegisterEvent(type, withPosition));
        }
    }

    /// <summary>Frames with the follow camera's late update, as the hot update runs it.</summary>
    protected void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Step();
            // This runs after the step, so the camera sees this frame's positions.
            Follow.DoLateUpdate();
        }
    }

    public override void Dispose()
    {
        m_Unregister.ForEach(a => a());
        // GfxLogicBrige.Instance and CameraLogic.Is3DMode are static and outlive the test, so they
        // are put back before the next one starts.
        GfxLogicBrige.Instance.GoMainPlayer = null;
        GfxLogicBrige.Instance.NavAgent = null;
        GfxLogicBrige.Instance.SetIsInSky(false);
        GfxLogicBrige.Instance.SetIsMoving(false);
        UICamera.mainCamera = null;
        CameraLogic.Is3DMode = true;
        base.Dispose();
    }
}
