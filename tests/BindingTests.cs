/*
 * Checks that generated ILRuntime bindings, once registered on an AppDomain, answer scripted calls
 * the same way the engine code answers direct ones. Each test registers the binding classes it
 * needs and then goes through ScriptCalls' Call, ReadField and WriteField. These take the domain,
 * the declaring type, a member name (accessors as get_/set_ names, constructors as .ctor), the
 * parameter types, the target (null for static members) and the arguments. Each result is checked
 * against the direct member or against the state the call should have changed. A binding is always
 * registered before any call that goes through it.
 */
using System;
using System.Collections.Generic;
using ILRuntime.Runtime.Generated;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using static ScriptCalls;

/// <summary>
/// xUnit builds a new instance for every test, so this constructor and a fresh domain come with
/// each camera test.
/// </summary>
public class CameraBindingTests : CameraRig
{
    /// <summary>
    /// Each test class owns its own domain, so registrations made by one test never reach another.
    /// </summary>
    readonly AppDomain m_Domain = new AppDomain();

    public CameraBindingTests()
    {
        // Stored before Init, as the 3D tests in CameraTests do; the static get_Is3DMode call at
        // the end is expected to return true.
        PlayerPrefs.SetInt("IsSet3DView", 1);
        Follow.Init();
        // Every CameraLogic call or field access below resolves through this registration.
        CameraLogic_Binding.Register(m_Domain);
    }

    [Fact]
    public void ScriptCallsActOnTheCameraAsDirectCallsWould()
    {
        Type t = typeof(CameraLogic);
        // Instance members take Follow as the target, and the parameter-type array selects the
        // overload.
        Call(m_Domain, t, "SetCameraDistance", new[] { typeof(float) }, Follow, 5f);
        Assert.Equal(5f, Follow.m_fDesiredDistance);
        // Pinch adds its amount to the desired distance set just before: 5 plus 2 gives 7.
        Call(m_Domain, t, "updateDistanceByPinch", new[] { typeof(float) }, Follow, 2f);
        Assert.Equal(7f, Follow.m_fDesiredDistance);
        // Both sides of the next check read the same camera state, so they must agree however far
        // the distance has moved in these two frames.
        Frames(2);
        Assert.Equal(Follow.GetDistance(), (float)Call(m_Domain, t, "GetDistance", Type.EmptyTypes, Follow));
        // The binding's boxed Vector3 is compared by value with the direct result for the same
        // three arguments.
        Assert.Equal(Follow.GetCameraPosition(10, 20, 3), Call(m_Domain, t, "GetCameraPosition", new[] { typeof(float), typeof(float), typeof(float) }, Follow, 10f, 20f, 3f));

        // Three hundred frames let the camera settle, so the rest position is stable before
        // shaking starts.
        Frames(300);
        Vector3 rest = MainCamera.transform.position;
        // The seven-parameter overload is named in full here; the direct calls in CameraTests pass
        // six arguments.
        Call(m_Domain, t, "BeginShakeCamera", new[] { typeof(int), typeof(float), typeof(float), typeof(CameraLogic.CameraShakeMode), typeof(float), typeof(float), typeof(int) },
            Follow, 3, 0.1f, 0.3f, CameraLogic.CameraShakeMode.vertical, 0.2f, 0f, 9);
        Frames(2);
        // A vertical shake must move the camera more than 0.01 in height within two frames.
        Assert.True(Mathf.Abs(MainCamera.transform.position.y - rest.y) > 0.01f);

        // The first value goes to the X angle and the second to the Y angle, as the assertion
        // pairs them.
        Call(m_Domain, t, "SetImmediateAngle", new[] { typeof(float), typeof(float) }, Follow, 12f, 34f);
        Assert.Equal(new[] { 12f, 34f }, new[] { Follow.m_fCurXAngle, Follow.m_fCurYAngle });
        // A static getter is called with a null target.
        Assert.Equal(true, Call(m_Domain, t, "get_Is3DMode", Type.EmptyTypes, null));
    }

    [Fact]
    public void FloatFieldsAreReadAndWrittenOnTheStack()
    {
        // The field is set directly and read through the binding; the next two writes go the other
        // way and are checked directly.
        Follow.m_fCurXAngle = 21f;
        Assert.Equal(21f, ReadField(m_Domain, typeof(CameraLogic), "m_fCurXAngle", Follow));
        WriteField(m_Domain, typeof(CameraLogic), "m_fDesiredDistance", Follow, 6.5f);
        Assert.Equal(6.5f, Follow.m_fDesiredDistance);
        // A bool field goes through the same path as the float fields.
        WriteField(m_Domain, typeof(CameraLogic), "m_bIsLock", Follow, true);
        Assert.True(Follow.m_bIsLock);
    }
}

/// <summary>
/// There is no constructor here, so each test registers its bindings itself.
/// </summary>
public class BridgeBindingTests : EngineTest
{
    readonly AppDomain m_Domain = new AppDomain();

    [Fact]
    public void ScriptCallsReachGfxLogicBrigeAndServerTime()
    {
        GfxLogicBrige_Binding.Register(m_Domain);
        ServerTimeHelper_Binding.Register(m_Domain);
        Type g = typeof(GfxLogicBrige);
        // The static Instance getter must return the very same object as the direct property.
        var bridge = (GfxLogicBrige)Call(m_Domain, g, "get_Instance", Type.EmptyTypes, null);
        Assert.Same(GfxLogicBrige.Instance, bridge);
        // The version is set directly with four dot-separated parts; the binding's GetCodeVersion
        // is expected to return the third part, 777.
        bridge.SetCodeVersion("3.1.777.2");
        Assert.Equal(777, Call(m_Domain, g, "GetCodeVersion", Type.EmptyTypes, bridge));
        Call(m_Domain, g, "set_ButtonSoundVolume", new[] { typeof(float) }, bridge, 0.75f);
        Assert.Equal(0.75f, bridge.ButtonSoundVolume);

        Type s = typeof(ServerTimeHelper);
        // DateTime ticks are 100 ns each, so dividing by 10000 gives milliseconds.
        long server = new DateTime(2026, 12, 11, 18, 30, 0).Ticks / 10000;
        // Pairs the current local time with the given server time; the server clock read back must
        // lie within 0 to 1000 ms past it, which leaves room for the time spent between the two
        // calls.
        Call(m_Domain, s, "UpdateTime", new[] { typeof(long), typeof(long) }, null, ServerTimeHelper.CurLocalTime, server);
        long now = (long)Call(m_Domain, s, "get_CurServerTime", Type.EmptyTypes, null);
        Assert.InRange(now - server, 0, 1000);
        Assert.Equal(ServerTimeHelper.GetPingTime(0), Call(m_Domain, s, "GetPingTime", new[] { typeof(long) }, null, 5L));
        // new DateTime(100) is 100 ticks; the binding gets the same 100 and 1.5 minutes and must
        // return that moment plus 90 seconds.
        Assert.Equal(new DateTime(100).AddMinutes(1.5), Call(m_Domain, s, "GeDateTimeAddMintes", new[] { typeof(long), typeof(float) }, null, 100L, 1.5f));
        // ".ctor" with a null target builds a new instance through the binding.
        var helper = (ServerTimeHelper)Call(m_Domain, s, ".ctor", Type.EmptyTypes, null);
        Assert.Equal(helper.IsTrigger_BeginTime(0, 0), Call(m_Domain, s, "IsTrigger_BeginTime", new[] { typeof(int), typeof(int) }, helper, 0, 0));
    }
}

/// <summary>
/// One test walks through many small bindings, registering each one just before it is used.
/// </summary>
public class OtherBindingTests : EngineTest
{
    readonly AppDomain m_Domain = new AppDomain();

    [Fact]
    public void EachOtherBindingAnswersAsTheDirectCall()
    {
        OcWatchDog_Binding.Register(m_Domain);
        Assert.IsType<OcWatchDog>(Call(m_Domain, typeof(OcWatchDog), ".ctor", new[] { typeof(string) }, null, "load"));

        SceneHelper_Binding.Register(m_Domain);
        // The active scene is given index 4, so the binding's index query has a known answer.
        UnityEngine.SceneManagement.SceneManager.SetActiveScene(new UnityEngine.SceneManagement.Scene("city", 4));
        var scenes = Call(m_Domain, typeof(SceneHelper), ".ctor", Type.EmptyTypes, null);
        Assert.Equal(4, Call(m_Domain, typeof(SceneHelper), "GetCurActiveSceneIndex", Type.EmptyTypes, scenes));

        SetSkinRenderType_Binding.Register(m_Domain);
        var skin = new GameObject("skin").AddComponent<SetSkinRenderType>();
        WriteField(m_Domain, typeof(SetSkinRenderType), "SkinType", skin, PlayerSkinType.Normal);
        Assert.Equal(PlayerSkinType.Normal, ReadField(m_Domain, typeof(SetSkinRenderType), "SkinType", skin));

        TweenScale_Binding.Register(m_Domain);
        GameObject scaled = new GameObject("scaled");
        // Begin is static; the tween's from field holds the object's starting scale, Vector3.one,
        // and the test expects twelve steps to cover the 0.2 duration.
        var tween = (TweenScale)Call(m_Domain, typeof(TweenScale), "Begin", new[] { typeof(GameObject), typeof(float), typeof(Vector3) }, null, scaled, 0.2f, new Vector3(2, 2, 2));
        Assert.Equal(Vector3.one, ReadField(m_Domain, typeof(TweenScale), "from", tween));
        EngineLoop.Run(12);
        Assert.Equal(new Vector3(2, 2, 2), scaled.transform.localScale);

        UIAnchor_Binding.Register(m_Domain);
        GameObject container = new GameObject("container");
        // The container is 200 wide at the origin; anchoring on the Right side should put the
        // anchor at x = 200 / 2 = 100.
        container.AddComponent<UIWidget>().width = 200;
        var anchor = new GameObject("anchor").AddComponent<UIAnchor>();
        anchor.container = container;
        WriteField(m_Domain, typeof(UIAnchor), "side", anchor, UIAnchor.Side.Right);
        Call(m_Domain, typeof(UIAnchor), "ExcuteUpdate", Type.EmptyTypes, anchor);
        Assert.Equal(new Vector3(100, 0, 0), anchor.transform.position);

        UIAtlas_Binding.Register(m_Domain);
        var atlas = new GameObject("atlas").AddComponent<UIAtlas>();
        // The binding's lookup by name must return the same sprite object as the direct GetSprite.
        atlas.spriteList.Add(new UISpriteData { name = "icon", width = 32 });
        Assert.Same(atlas.GetSprite("icon"), Call(m_Domain, typeof(UIAtlas), "GetSprite", new[] { typeof(string) }, atlas, "icon"));

        RealTime_Binding.Register(m_Domain);
        // The time scale is halved before the step, yet the binding's deltaTime must still equal
        // EngineLoop.FrameTime.
        Time.timeScale = 0.5f;
        EngineLoop.Step();
        Assert.Equal(EngineLoop.FrameTime, Call(m_Domain, typeof(RealTime), "get_deltaTime", Type.EmptyTypes, null));
    }

    [Fact]
    public void ArraysPairsAndPostProcessingBindings()
    {
        // Vector3[,] is bound as its own type: .ctor with two ints makes a 2 by 3 array, and Set
        // and Get are the array's element accessors.
        UnityEngine_Vector3_Array2_Binding.Register(m_Domain);
        Type grid = typeof(Vector3[,]);
        var cells = (Vector3[,])Call(m_Domain, grid, ".ctor", new[] { typeof(int), typeof(int) }, null, 2, 3);
        Call(m_Domain, grid, "Set", new[] { typeof(int), typeof(int), typeof(Vector3) }, cells, 1, 2, Vector3.up);
        // The element is checked both by direct indexing and through the bound Get.
        Assert.Equal(Vector3.up, cells[1, 2]);
        Assert.Equal(Vector3.up, Call(m_Domain, grid, "Get", new[] { typeof(int), typeof(int) }, cells, 1, 2));

        System_Collections_Generic_KeyValuePair_2_Int32_Int32_Binding.Register(m_Domain);
        System_Collections_Generic_KeyValuePair_2_Int32_GameObject_Binding.Register(m_Domain);
        System_Collections_Generic_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(m_Domain);
        System_Collections_Generic_KeyValuePair_2_Int32_Dictionary_2_String_ILTypeInstance_Binding.Register(m_Domain);
        var pair = new KeyValuePair<int, int>(7, 42);
        // The struct is boxed as the call target; Key and Value are read through their getters.
        Assert.Equal(7, Call(m_Domain, pair.GetType(), "get_Key", Type.EmptyTypes, pair));
        Assert.Equal(42, Call(m_Domain, pair.GetType(), "get_Value", Type.EmptyTypes, pair));
        GameObject go = new GameObject("value");
        Assert.Same(go, Call(m_Domain, typeof(KeyValuePair<int, GameObject>), "get_Value", Type.EmptyTypes, new KeyValuePair<int, GameObject>(1, go)));
        // Only the key is read, so a null value is enough here.
        Assert.Equal(3, Call(m_Domain, typeof(KeyValuePair<int, ILRuntime.Runtime.Intepreter.ILTypeInstance>), "get_Key", Type.EmptyTypes, new KeyValuePair<int, ILRuntime.Runtime.Intepreter.ILTypeInstance>(3, null)));
        // Registering the int-to-int pair binding must also add a default-instance entry for that
        // type to the domain.
        Assert.True(m_Domain.CreateDefaultInstanceMap.ContainsKey(typeof(KeyValuePair<int, int>)));

        UnityEngine_Rendering_PostProcessing_PostProcessEffectSettings_Binding.Register(m_Domain);
        UnityEngine_Rendering_PostProcessing_ColorGrading_Binding.Register(m_Domain);
        UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding.Register(m_Domain);
        UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Color_Binding.Register(m_Domain);
        var grading = new ColorGrading();
        // active is declared on the base settings type, so it is written through that type with
        // the ColorGrading object as the target.
        WriteField(m_Domain, typeof(PostProcessEffectSettings), "active", grading, false);
        Assert.False(grading.active);
        // Reading saturation returns the same override object, not a copy, so writes to its value
        // show up on grading.
        Assert.Same(grading.saturation, ReadField(m_Domain, typeof(ColorGrading), "saturation", grading));
        WriteField(m_Domain, typeof(ParameterOverride<float>), "value", grading.saturation, 0.3f);
        Assert.Equal(0.3f, grading.saturation.value);
        Assert.Equal(0.3f, ReadField(m_Domain, typeof(ParameterOverride<float>), "value", grading.saturation));
        // The Color override has its own binding, separate from the float one.
        WriteField(m_Domain, typeof(ParameterOverride<Color>), "value", grading.colorFilter, Color.black);
        Assert.Equal(Color.black, grading.colorFilter.value);
    }
}
