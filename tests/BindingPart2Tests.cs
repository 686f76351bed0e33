using System;
using System.Collections.Generic;
using System.IO;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Generated;
using UnityEngine;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using static ScriptCalls;

public class CLRBindingsTests : EngineTest
{
    [Fact]
    public void InitializeWiresEveryBindingAndShutdownDropsTheBinders()
    {
        var domain = new AppDomain();
        domain.RegisterValueTypeBinder(typeof(Vector3), new ValueTypeBinder<Vector3>());
        CLRBindings.Initialize(domain);
        // Only Vector3 had a value-type binder registered, so Initialize fills the Vector3 binder
        // field and leaves the Quaternion one null.
        Assert.NotNull(CLRBindings.s_UnityEngine_Vector3_Binding_Binder);
        Assert.Null(CLRBindings.s_UnityEngine_Quaternion_Binding_Binder);
        // Methods of these types must appear among the domain's redirects, and fields of the next
        // types among its field bindings.
        foreach (Type bound in new[] { typeof(CameraLogic), typeof(ServerTimeHelper), typeof(PrefabLoadTask), typeof(QQGameWebSocket) })
            Assert.Contains(domain.RedirectMap.Keys, m => m.DeclaringType == bound);
        foreach (Type bound in new[] { typeof(AttributeList), typeof(TweenText), typeof(PrefabItem) })
            Assert.Contains(domain.FieldBindingMap.Keys, f => f.DeclaringType == bound);

        // Calling .ctor with a null instance returns the new object; the trailing 1, 2, 3 fill the
        // task's three object parameters.
        var task = (PrefabLoadTask)Call(domain, typeof(PrefabLoadTask), ".ctor",
            new[] { typeof(string), typeof(PrefabLoadTask.OnPrefabLoadDelegate), typeof(GameObject), typeof(object), typeof(object), typeof(object) },
            null, "ui/panel.prefab", null, null, 1, 2, 3);
        Assert.Equal("ui/panel.prefab", task.m_strPath);
        Assert.Equal(ServerTimeHelper.GetPingTime(0), Call(domain, typeof(ServerTimeHelper), "GetPingTime", new[] { typeof(long) }, null, 0L));
        var grid = new Vector3[1, 1];
        // The two-dimensional array's Set and Get are bound too, so writing Vector3.right at [0,
        // 0] and reading it back round-trips.
        Call(domain, typeof(Vector3[,]), "Set", new[] { typeof(int), typeof(int), typeof(Vector3) }, grid, 0, 0, Vector3.right);
        Assert.Equal(Vector3.right, Call(domain, typeof(Vector3[,]), "Get", new[] { typeof(int), typeof(int) }, grid, 0, 0));

        // Shutdown clears the static binder field again.
        CLRBindings.Shutdown(domain);
        Assert.Null(CLRBindings.s_UnityEngine_Vector3_Binding_Binder);
    }
}

public class BoundClassTests : EngineTest
{
    readonly AppDomain m_Domain = new AppDomain();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own initialized domain.
    /// </summary>
    public BoundClassTests()
    {
        CLRBindings.Initialize(m_Domain);
    }

    public override void Dispose()
    {
        CLRBindings.Shutdown(m_Domain);
        base.Dispose();
    }

    [Fact]
    public void QuitAsksTheControllerFirst()
    {
        var controller = new GameObject("aspect").AddComponent<AspectRatioController>();
        Assert.Same(controller, ReadField(m_Domain, typeof(AspectRatioController), "Inst", null));
        int asked = 0;
        WriteField(m_Domain, typeof(AspectRatioController), "QuitBackCall", controller, new Action(() => asked++));
        // With QuitBackCall set, Quit only asks the controller: the callback runs once, and the
        // application quits only after IsCanQuit is set true.
        Application.Quit();
        Assert.Equal(1, asked);
        Assert.False(Application.hasQuit);
        Call(m_Domain, typeof(AspectRatioController), "set_IsCanQuit", new[] { typeof(bool) }, controller, true);
        Application.Quit();
        Assert.True(Application.hasQuit);

        var platform = (QQGameWebSocket)ReadField(m_Domain, typeof(QQGameWebSocket), "Instance", null);
        // Openid is empty on this platform object, and a pay request only logs the order as
        // unpaid.
        Assert.Equal("", Call(m_Domain, typeof(QQGameWebSocket), "get_Openid", Type.EmptyTypes, platform));
        Call(m_Domain, typeof(QQGameWebSocket), "Req_pay", new[] { typeof(string) }, platform, "order=1");
        Assert.Contains("### QQGameWebSocket.Req_pay unpaid: order=1", Log);
    }

    [Fact]
    public void PhysicsInputAndDeviceQueries()
    {
        GameObject cameraObj = new GameObject("Main Camera");
        cameraObj.tag = "MainCamera";
        // The camera sits ten units back on -z, and a default 1x1x1 BoxCollider on layer 9 sits at
        // the origin; the assertions show the screen-centre ray running along +z.
        cameraObj.transform.position = new Vector3(0, 0, -10);
        cameraObj.AddComponent<Camera>();
        GameObject box = new GameObject("box");
        box.AddComponent<BoxCollider>();
        box.layer = 9;

        Type p = typeof(PhysicHelper);
        var physics = Call(m_Domain, p, ".ctor", Type.EmptyTypes, null);
        Vector3 centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        var hits = (GameObject[])Call(m_Domain, p, "GetGameObjectsByRayCastPos", new[] { typeof(Vector3) }, physics, centre);
        Assert.Equal(new[] { box }, hits);
        // Worked through: the box spans -0.5 to 0.5 on each axis, so a ray from z = -10 enters at
        // t = 9.5, which gives the point (0, 0, -0.5).
        Assert.Equal(new Vector3(0, 0, -0.5f), ((RaycastHit[])Call(m_Domain, p, "RaycastAll", new[] { typeof(Vector3) }, physics, centre))[0].point);
        Assert.Equal(true, Call(m_Domain, p, "PhysicsRayCast", new[] { typeof(Vector3), typeof(Vector3), typeof(float), typeof(int) }, physics, new Vector3(0, 0, -5), Vector3.forward, 10f, 1 << 9));
        // The same ray hits under mask 1 << 9, the box's layer, and misses under 1 << 10, which
        // excludes it.
        Assert.Equal(false, Call(m_Domain, p, "PhysicsRayCast", new[] { typeof(Vector3), typeof(Vector3), typeof(float), typeof(int) }, physics, new Vector3(0, 0, -5), Vector3.forward, 10f, 1 << 10));
        Assert.Equal(new Vector3(0, 0, -0.5f), Call(m_Domain, p, "GetOrgPosition", new[] { typeof(Vector3), typeof(Vector3), typeof(float), typeof(LayerMask) }, physics, new Vector3(0, 0, -5), Vector3.forward, 10f, (LayerMask)(1 << 9)));
        Assert.Equal(new Vector3(1, 2, 3), Call(m_Domain, p, "SamplePosition", new[] { typeof(Vector3), typeof(float), typeof(int) }, physics, new Vector3(1, 2, 3), 1f, -1));
        Input.SetMouseButton(0, true);
        Assert.Equal(true, Call(m_Domain, p, "GetMouseButtonDown", new[] { typeof(int) }, physics, 0));

        SystemInfo.batteryLevel = 0.4f;
        SystemInfo.batteryStatus = BatteryStatus.Charging;
        var phone = Call(m_Domain, typeof(PhoneInfoLogicHelper), ".ctor", Type.EmptyTypes, null);
        Assert.Equal(0.4f, Call(m_Domain, typeof(PhoneInfoLogicHelper), "GetiOSBatteryLevel", Type.EmptyTypes, phone));
        Assert.Equal((int)BatteryStatus.Charging, Call(m_Domain, typeof(PhoneInfoLogicHelper), "GetiOSBatteryState", Type.EmptyTypes, phone));

        var saving = cameraObj.AddComponent<PowerSavingModel>();
        Call(m_Domain, typeof(PowerSavingModel), "SetCameraPowerSaving", new[] { typeof(bool) }, saving, true);
        // Power saving sets the main camera's culling mask to 0, which renders no layers;
        // ResetCamera restores -1, which renders all layers.
        Assert.Equal(0, Camera.main.cullingMask);
        Call(m_Domain, typeof(PowerSavingModel), "ResetCamera", Type.EmptyTypes, saving);
        Assert.Equal(-1, Camera.main.cullingMask);
        WriteField(m_Domain, typeof(PowerSavingModel), "SceneWaitTime", saving, 30f);
        Assert.Equal(30f, ReadField(m_Domain, typeof(PowerSavingModel), "SceneWaitTime", saving));
    }

    [Fact]
    public void GesturesAndScrollingReachTheirHandlers()
    {
        var callback = new GameObject("gestures").AddComponent<RecognizerCallBack>();
        var got = new List<object>();
        WriteField(m_Domain, typeof(RecognizerCallBack), "DragDel", callback, new Action<object>(got.Add));
        var drag = new DragGesture();
        // SendMessage reaches the component's OnDrag, which hands the gesture to the DragDel
        // delegate written through the field binding.
        callback.SendMessage("OnDrag", drag);
        Assert.Same(drag, got[0]);
        var pinch = new PinchGesture { Delta = 12f };
        Assert.Equal(12f, Call(m_Domain, typeof(PinchGesture), "get_Delta", Type.EmptyTypes, pinch));

        var panel = new GameObject("scroll").AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        // This sets up a soft-clipped panel, 400 by 200, with an item placed 300 units below its
        // centre.
        panel.baseClipRegion = new Vector4(0, 0, 400, 200);
        GameObject item = Child(panel.transform, "item");
        item.transform.localPosition = new Vector3(0, -300, 0);
        var fit = item.AddComponent<ScrollviewItemFit>();
        Call(m_Domain, typeof(ScrollviewItemFit), "MoveToCenter", new[] { typeof(float) }, fit, 8f);
        EngineLoop.Run(100);
        // MoveToCenter moves the panel by the reverse of the item's offset, up 300, and shifts
        // clipOffset down 300 so the clip region follows the content; 100 frames give it time to
        // settle.
        Assert.Equal(new Vector3(0, 300, 0), panel.transform.localPosition);
        Assert.Equal(new Vector2(0, -300), panel.clipOffset);
    }

    [Fact]
    public void TweensListsAndLoaderFields()
    {
        GameObject bar = new GameObject("bar");
        var slider = bar.AddComponent<UISlider>();
        var tween = UITweener.Begin<TweenSlider>(bar, 0.2f);
        WriteField(m_Domain, typeof(TweenSlider), "to", tween, 0.5f);
        Assert.Equal(0.5f, ReadField(m_Domain, typeof(TweenSlider), "to", tween));
        var label = bar.AddComponent<UILabel>();
        var count = UITweener.Begin<TweenText>(bar, 0.2f);
        WriteField(m_Domain, typeof(TweenText), "from", count, 100L);
        WriteField(m_Domain, typeof(TweenText), "to", count, 200L);
        Assert.Equal(200L, ReadField(m_Domain, typeof(TweenText), "to", count));
        EngineLoop.Run(5);
        // After 5 frames both tweens are partway, and the ranges allow for frame timing; after 10
        // more frames they sit exactly at their to values.
        Assert.InRange(slider.value, 0.1f, 0.4f);
        // TweenText writes the counted long as the label's text, so counting from 100 to 200 reads
        // between 120 and 180 partway and "200" at the end.
        Assert.InRange(long.Parse(label.text), 120, 180);
        EngineLoop.Run(10);
        Assert.Equal(0.5f, slider.value);
        Assert.Equal("200", label.text);

        var lists = new GameObject("lists");
        var attributes = lists.AddComponent<AttributeList>();
        var preload = lists.AddComponent<PreloadLst>();
        var collection = lists.AddComponent<PrefabCollections>();
        var icons = new List<GameObject> { lists };
        WriteField(m_Domain, typeof(AttributeList), "m_lstGameObj", attributes, icons);
        // WriteField stores the very list given, not a copy, and ReadField returns the same
        // instance the component holds.
        Assert.Same(icons, attributes.m_lstGameObj);
        Assert.Same(preload.m_lstMainUI, ReadField(m_Domain, typeof(PreloadLst), "m_lstMainUI", preload));
        var item = new PrefabItem();
        WriteField(m_Domain, typeof(PrefabItem), "nCount", item, 4);
        WriteField(m_Domain, typeof(PrefabItem), "compName", item, "UISprite");
        WriteField(m_Domain, typeof(PrefabCollections), "mItems", collection, new[] { item });
        // Fields of the plain PrefabItem class are bound as well as those of components, including
        // when reached through the mItems array.
        Assert.Equal(4, ((PrefabItem[])ReadField(m_Domain, typeof(PrefabCollections), "mItems", collection))[0].nCount);
        Assert.Equal("UISprite", ReadField(m_Domain, typeof(PrefabItem), "compName", item));

        string loaded = null;
        var scene = (SceneLoadTask)Call(m_Domain, typeof(SceneLoadTask), ".ctor", new[] { typeof(string), typeof(SceneLoadTask.OnSceneLoad), typeof(string) }, null,
            "scene/city.unity", new SceneLoadTask.OnSceneLoad(n => loaded = n), "scene/city.unity");
        var loader = new GameFramework.AssetBundleLoader();
        WriteField(m_Domain, typeof(SceneLoadTask), "m_ABLoader", scene, loader);
        // A constructor with a delegate parameter and a later field write both reach the
        // SceneLoadTask unchanged.
        Assert.Same(loader, scene.m_ABLoader);
        Assert.Equal("scene/city.unity", scene.m_strPath);

        Call(m_Domain, typeof(ResTool), "RecordRes", new[] { typeof(string) }, null, "ui/bound.prefab");
        Call(m_Domain, typeof(ResTool), "FlushResToFile", Type.EmptyTypes, null);
        // RecordRes followed by FlushResToFile writes the path as a line of ResTool.ResFilePath.
        Assert.Contains("ui/bound.prefab", File.ReadAllLines(ResTool.ResFilePath));
        Call(m_Domain, typeof(OutLog), "Log", new[] { typeof(int), typeof(object[]) }, null, LogType.RES, new object[] { "a", 1 });
        // OutLog joins the arguments with no separator, so "a" and 1 appear as a1 after the
        // prefix.
        Assert.Contains("[OutLog 1] a1", Log);
    }
}
