/*
 * Drives the effect, screen-fit, shadow, image-effect, afterimage and smaller behaviour components
 * through the engine loop, then checks the state they leave on objects and materials. Most tests
 * build a hierarchy with the Inactive and Child helpers and attach components before activating
 * it. EngineLoop.Step and Run then advance frames so the components' update code runs. Shared
 * singletons such as EffectSettingManager and GfxLogicBrige carry state between steps, so tests
 * set them first or restore them in Dispose.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Xunit;

public class QualityTierTests : EngineTest
{
    /// <summary>
    /// The two tier children of the most recent collection, kept so tests can read their active
    /// flags and components.
    /// </summary>
    GameObject m_Medium, m_High;

    /// <summary>
    /// Both tier children and their settings exist before the root activates. The medium child also
    /// gets a MeshRenderer, which the alpha test reads.
    /// </summary>
    EffectSettingCollection Collection(bool alphaByMainPanel)
    {
        GameObject root = Inactive("effect");
        m_Medium = Child(root.transform, "medium");
        m_Medium.AddComponent<EffectSetting>().effectMode = EffectMode.Medium;
        m_Medium.AddComponent<MeshRenderer>();
        m_Medium.AddComponent<ParticleSystem>();
        m_High = Child(root.transform, "high");
        m_High.AddComponent<EffectSetting>().effectMode = EffectMode.High;
        m_High.AddComponent<ParticleSystem>();
        var collection = root.AddComponent<EffectSettingCollection>();
        collection.bChangeAlphaByMainPanel = alphaByMainPanel;
        root.SetActive(true);
        return collection;
    }

    [Fact]
    public void ModesShowTheirTiers()
    {
        // Starting at High means the glow created next begins visible, and each later switch is a
        // real change of mode.
        EffectSettingManager.Instance.CurrentSetting = EffectMode.High;
        EffectSettingCollection collection = Collection(false);
        GameObject glow = new GameObject("glow");
        glow.AddComponent<DengLongGlow>();

        // Each mode shows the tiers at or below it: Low hides both tiers and DengLongGlow, Medium
        // shows medium and the glow, and High shows everything.
        EffectSettingManager.Instance.CurrentSetting = EffectMode.Low;
        Assert.False(m_Medium.activeSelf || m_High.activeSelf || glow.activeSelf);
        EffectSettingManager.Instance.CurrentSetting = EffectMode.Medium;
        Assert.True(m_Medium.activeSelf && glow.activeSelf);
        Assert.False(m_High.activeSelf);
        EffectSettingManager.Instance.CurrentSetting = EffectMode.High;
        Assert.True(m_Medium.activeSelf && m_High.activeSelf && glow.activeSelf);

        // While inactive, the collection ignores the switch to Low. When it is reactivated it
        // catches up with the current mode.
        collection.gameObject.SetActive(false);
        EffectSettingManager.Instance.CurrentSetting = EffectMode.Low;
        Assert.True(m_Medium.activeSelf);
        collection.gameObject.SetActive(true);
        Assert.False(m_Medium.activeSelf || m_High.activeSelf);
        // A glow created while Low is current starts out hidden.
        Assert.False(new GameObject("glow made while Low").AddComponent<DengLongGlow>().gameObject.activeSelf);

        // SetEffectSpeed reaches the particle system of every tier, including the high one.
        collection.SetEffectSpeed(2f);
        Assert.Equal(2f, m_High.GetComponent<ParticleSystem>().main.simulationSpeed);
    }

    [Fact]
    public void GameEffectEditPushesItsSetting()
    {
        // Adding GameEffectEdit leaves the default Medium in place. The new Setting reaches the
        // manager only after the next frame step.
        var edit = new GameObject("edit").AddComponent<GameEffectEdit>();
        Assert.Equal(EffectMode.Medium, EffectSettingManager.Instance.CurrentSetting);
        edit.Setting = EffectMode.High;
        EngineLoop.Step();
        Assert.Equal(EffectMode.High, EffectSettingManager.Instance.CurrentSetting);
    }

    [Fact]
    public void MainUIAlphaReachesTheRegisteredRenderers()
    {
        // With bChangeAlphaByMainPanel set, MainUIEffectAlpha reaches the collection's renderers
        // as _Alpha in their property block.
        Collection(true);
        EffectSettingManager.Instance.MainUIEffectAlpha = 0.25f;
        var block = new MaterialPropertyBlock();
        m_Medium.GetComponent<Renderer>().GetPropertyBlock(block);
        Assert.Equal(0.25f, block.GetFloat("_Alpha"));
    }

    [Fact]
    public void TheSavedModeIsReadAtStart()
    {
        PlayerPrefs.SetInt("EffectMode", (int)EffectMode.Medium);
        // Activator with nonPublic true calls the non-public constructor. The resulting new
        // manager reads the saved EffectMode int instead of reusing the shared Instance.
        var manager = (EffectSettingManager)Activator.CreateInstance(typeof(EffectSettingManager), true);
        Assert.Equal(EffectMode.Medium, manager.CurrentSetting);
    }
}

public class ScreenFitTests : EngineTest
{
    [Fact]
    public void WideScreensStretchXAndNarrowOnesY()
    {
        // 2400x1080 is wider than 16:9, so x is stretched: the ratio 2.222 divided by 1.778 gives
        // 1.25. AdaptScreenSize and EffectAnchor read the screen on their first step.
        Screen.width = 2400;
        Screen.height = 1080;
        var wide = new GameObject("wide").AddComponent<AdaptScreenSize>();
        var anchor = new GameObject("anchor").AddComponent<EffectAnchor>();
        EngineLoop.Step();
        Assert.Equal(1.25f, wide.transform.localScale.x, 3);
        Assert.Equal(1.25f, anchor.transform.localScale.x, 3);

        // 1024x768 is narrower, so y is stretched by 1.778 / 1.333 = 1.333. With b_OrthographicCam
        // false, x is shrunk by the inverse, 0.75, instead.
        Screen.width = 1024;
        Screen.height = 768;
        var narrow = new GameObject("narrow").AddComponent<AdaptScreenSize>();
        var perspective = new GameObject("perspective").AddComponent<AdaptScreenSize>();
        perspective.b_OrthographicCam = false;
        anchor = new GameObject("anchor").AddComponent<EffectAnchor>();
        EngineLoop.Step();
        Assert.Equal(1.3333f, narrow.transform.localScale.y, 3);
        Assert.Equal(1f, narrow.transform.localScale.x);
        Assert.Equal(new Vector3(0.75f, 1f, 1f), perspective.transform.localScale);
        Assert.Equal(1.3333f, anchor.transform.localScale.y, 3);
    }
}

public class ShadowTests : EngineTest
{
    /// <summary>
    /// Clears the main player on the shared bridge so later tests don't track this object.
    /// </summary>
    public override void Dispose()
    {
        GfxLogicBrige.Instance.GoMainPlayer = null;
        base.Dispose();
    }

    [Fact]
    public void EachLevelBuildsItsShadowAndFollowsTheTarget()
    {
        GameObject player = new GameObject("player");
        player.transform.position = new Vector3(1, 0, 2);
        GfxLogicBrige.Instance.GoMainPlayer = player;

        // A new ProjectorManager starts inactive. Its camera, projector, material and receiver are
        // wired in before Level is set.
        var shadow = new GameObject("shadow").AddComponent<ProjectorManager>();
        Assert.False(shadow.gameObject.activeSelf);
        shadow.m_Camera = Child(shadow.transform, "camera").AddComponent<Camera>();
        shadow.m_Projector = shadow.gameObject.AddComponent<Projector>();
        shadow.m_Projector.material = new Material(Shader.Find("Shadow"));
        shadow.m_Receiver = new GameObject("receiver").AddComponent<FastShadowReceiver.MeshShadowReceiver>();

        // Level 1 activates it and renders only the main player layer into a 512 texture through
        // an orthographic camera. That same texture goes to the projector material as _ShadowTex.
        shadow.Level = 1;
        Assert.True(shadow.gameObject.activeSelf);
        Assert.Equal(1 << BGGameConst.LAY_IDX_MainPlayer, shadow.m_Camera.cullingMask);
        Assert.Equal(512, shadow.m_Camera.targetTexture.width);
        Assert.True(shadow.m_Camera.orthographic);
        Assert.Equal(3f, shadow.m_Projector.orthographicSize);
        Assert.Same(shadow.m_Camera.targetTexture, shadow.m_Projector.material.GetTexture("_ShadowTex"));
        // The expected position is the target plus 1.5 up, pulled back 20 units along a view
        // tilted 60 degrees downward.
        Vector3 offset = -(Quaternion.Euler(60, 0, 0) * Vector3.forward) * 20f;
        Assert.Equal(player.transform.position + new Vector3(0, 1.5f, 0) + offset, shadow.transform.position);

        // Level 2 widens the camera to layers 10, 11 and 14. After the player moves, one frame
        // step is enough for the shadow to follow.
        shadow.Level = 2;
        Assert.Equal(1 << 10 | 1 << 11 | 1 << 14, shadow.m_Camera.cullingMask);
        player.transform.position = new Vector3(5, 0, 5);
        EngineLoop.Step();
        Assert.Equal(player.transform.position + new Vector3(0, 1.5f, 0) + offset, shadow.transform.position);

        // Level 0 turns the whole object off.
        shadow.Level = 0;
        Assert.False(shadow.gameObject.activeSelf);
    }

    [Fact]
    public void SetProjectorHandsTheCameraTextureToTheMaterial()
    {
        GameObject go = Inactive("projector");
        var projector = go.AddComponent<Projector>();
        projector.material = new Material(Shader.Find("Shadow"));
        Child(go.transform, "camera").AddComponent<Camera>();
        // SetProjector is added while the object is inactive and runs after activation and one
        // frame. It gives the child camera a 512 texture and hands that same instance to the
        // material.
        go.AddComponent<SetProjector>();
        go.SetActive(true);
        EngineLoop.Step();
        Texture texture = projector.material.GetTexture("_ShadowTex");
        Assert.Equal(512, texture.width);
        Assert.Same(texture, go.GetComponentInChildren<Camera>().targetTexture);
    }
}

public class ImageEffectTests : EngineTest
{
    [Fact]
    public void CenterBlurEasesUpHoldsAndEasesDown()
    {
        GameObject cameraObj = new GameObject("camera");
        cameraObj.AddComponent<Camera>();
        var blur = cameraObj.AddComponent<CenterBlur>();
        EngineLoop.Step();
        // With no effect playing, the camera's blit carries no material and is a plain copy.
        Assert.Null(Graphics.Blits[Graphics.Blits.Count - 1].mat);

        // _fSampleDist takes the second value, 0.2. Within five frames the strength rises to
        // between 0.8 and about 1 and is drawn with pass 1.
        blur.PlayImageEffect(new List<float> { 1f, 0.2f, 0.8f, 10f, 0.1f });
        Assert.True(blur.IsPlaying);
        EngineLoop.Run(5);
        float peak = blur.m_fSampleStrength;
        Assert.InRange(peak, 0.8f, 1.01f);
        Graphics.BlitCall last = Graphics.Blits[Graphics.Blits.Count - 1];
        Assert.Equal(1, last.pass);
        Assert.Equal(peak, last.mat.GetFloat("_fSampleStrength"));
        Assert.Equal(0.2f, last.mat.GetFloat("_fSampleDist"));
        // Four more frames leave the strength unchanged, which is the hold. The ease down then
        // ends with IsPlaying false and a strength of zero.
        EngineLoop.Run(4);
        Assert.Equal(peak, blur.m_fSampleStrength);
        Assert.True(EngineLoop.RunUntil(() => !blur.IsPlaying, 10));
        Assert.Equal(0f, blur.m_fSampleStrength);
        // Once the effect ends, the next blit is again a plain copy without a material.
        EngineLoop.Step();
        Assert.Null(Graphics.Blits[Graphics.Blits.Count - 1].mat);
    }

    [Fact]
    public void RadialBlurHoldsUntilSwitchedOff()
    {
        GameObject cameraObj = new GameObject("camera");
        cameraObj.AddComponent<Camera>();
        var blur = cameraObj.AddComponent<RadialBlur>();
        // A null list holds the strength near 3 and keeps playing for at least 100 frames.
        blur.PlayImageEffect(null);
        EngineLoop.Run(100);
        Assert.True(blur.IsPlaying);
        Assert.InRange(blur.m_fSampleStrength, 2.8f, 3.0f);
        // The list ending in -1 starts a new play, which lasts more than 14 frames and stops
        // within 16 more.
        blur.PlayImageEffect(new List<float> { 0f, 0.17f, 2.8f, 10f, -1f });
        EngineLoop.Run(14);
        Assert.True(blur.IsPlaying);
        EngineLoop.Run(16);
        Assert.False(blur.IsPlaying);
    }
}

public class AfterimageTests : EngineTest
{
    [Fact]
    public void GhostFeedsOffsetsAndAlphas()
    {
        // The Ghost material is loaded through Resources under Materials/Ghost. The body has a
        // plain Renderer child and a MeshRenderer child whose materials are checked.
        Resources.Assets["Materials/Ghost"] = new Material(Shader.Find("Custom/Ghost"));
        GameObject body = new GameObject("body");
        Child(body.transform, "particles").AddComponent<Renderer>();
        var renderer = Child(body.transform, "mesh").AddComponent<MeshRenderer>();
        var skin = new Material(Shader.Find("Standard"));
        var texture = new Texture2D(4, 4);
        skin.SetTexture("_MainTex", texture);
        renderer.materials = new[] { skin };
        body.AddComponent<Ghost>();
        EngineLoop.Step();
        // Ghost appends its material after the skin and copies the skin's _MainTex into it.
        Material ghost = renderer.materials[1];
        Assert.Contains("Ghost", ghost.shader.name);
        Assert.Same(texture, ghost.GetTexture("_MainTex"));

        // The body moves one unit on each of two steps. _Offset0 then holds the previous position
        // minus the current one, (-1,0,0), at alpha 0.47, while the second slot is still empty.
        // Twenty further frames fade _Alpha0 to zero.
        body.transform.position = new Vector3(1, 0, 0);
        EngineLoop.Step();
        body.transform.position = new Vector3(2, 0, 0);
        EngineLoop.Step();
        Assert.Equal(new Vector4(-1, 0, 0, 0), ghost.GetVector("_Offset0"));
        Assert.Equal(0.47f, ghost.GetFloat("_Alpha0"), 3);
        Assert.Equal(0f, ghost.GetFloat("_Alpha1"));
        EngineLoop.Run(20);
        Assert.Equal(0f, ghost.GetFloat("_Alpha0"));
    }
}

public class SmallComponentTests : EngineTest
{
    [Fact]
    public void UvAnimationMovesTheOffset()
    {
        GameObject go = new GameObject("uv");
        var material = new Material(Shader.Find("Standard"));
        go.AddComponent<MeshRenderer>().materials = new[] { material };
        // The offset grows by rate times frame time every frame. Three frames giving (0.06, 0.03)
        // fits 0.02 s per frame.
        go.AddComponent<uvAnimation>().uvAnimationRate = new Vector2(1f, 0.5f);
        EngineLoop.Run(3);
        Assert.Equal(new Vector2(0.06f, 0.03f), material.GetTextureOffset("_MainTex"));
    }

    [Fact]
    public void ParticleTargetPullsParticles()
    {
        GameObject go = Inactive("particles");
        var system = go.AddComponent<ParticleSystem>();
        // One particle at the origin and a target at x=10 with speed 0.5 give x=5 after one step,
        // which fits a lerp by the speed fraction each frame.
        system.SetParticles(new[] { new ParticleSystem.Particle { position = Vector3.zero } }, 1);
        var pull = go.AddComponent<ParticleTarget>();
        pull.targetTransform = new GameObject("target").transform;
        pull.targetTransform.position = new Vector3(10, 0, 0);
        pull.speed = 0.5f;
        go.SetActive(true);
        EngineLoop.Step();
        var particles = new ParticleSystem.Particle[1];
        system.GetParticles(particles);
        Assert.Equal(new Vector3(5, 0, 0), particles[0].position);
    }

    [Fact]
    public void LayersGizmosAndBatching()
    {
        GameObject root = Inactive("root");
        GameObject leaf = Child(Child(root.transform, "a").transform, "b");
        var meshRenderer = leaf.AddComponent<MeshRenderer>();
        // ChangeLayers reaches grandchildren, not just the direct children.
        USTools.ChangeLayers(root, 9);
        Assert.Equal(9, leaf.layer);
        // Batching is added while the root is inactive and marks the renderer as part of a static
        // batch once the root activates.
        root.AddComponent<Batching>();
        root.SetActive(true);
        Assert.True(meshRenderer.isPartOfStaticBatch);

        var npc = new GameObject("npc").AddComponent<NPCPresentChild>();
        npc.transform.position = new Vector3(1, 2, 3);
        // The gizmo is drawn once before and once after SetHeight(5). The first cube sits 20 above
        // the object (y 2 to 22) and the second 5 above it (y 7) with unit size.
        npc.SendMessage("OnDrawGizmos");
        npc.SetHeight(5);
        npc.SendMessage("OnDrawGizmos");
        Assert.Equal(new Vector3(1, 22, 3), Gizmos.Cubes[0].center);
        Assert.Equal(new Vector3(1, 7, 3), Gizmos.Cubes[1].center);
        Assert.Equal(Vector3.one, Gizmos.Cubes[1].size);
    }
}

public class SoulPowerTests : EngineTest
{
    /// <summary>
    /// Builds one point: a MeshRenderer with its own material, three jie children under
    /// Effect/Normal, and an Effect/JiHuo that starts inactive.
    /// </summary>
    static Renderer Point(Transform parent, int i)
    {
        GameObject go = Child(parent, "point" + i);
        var renderer = go.AddComponent<MeshRenderer>();
        renderer.material = new Material(Shader.Find("Point"));
        GameObject normal = Child(Child(go.transform, "Effect").transform, "Normal");
        for (int j = 0; j < 3; j++)
            Child(normal.transform, "jie" + j);
        Child(go.transform.Find("Effect"), "JiHuo").SetActive(false);
        return renderer;
    }

    [Fact]
    public void CameraAndFloorsMoveAndPointsShowTheirState()
    {
        // Thirty points and two floors are wired by hand. SetDelegate registers the callbacks
        // fired at the start and end of each camera or floor move.
        var view = new GameObject("view").AddComponent<SoulPowerMoveControl>();
        view.m_Camera = Child(view.transform, "camera").AddComponent<Camera>();
        view.m_Camera.transform.localPosition = new Vector3(0, 20, 0);
        view.m_HunHuans = new List<GameObject> { Child(view.transform, "floor0"), Child(view.transform, "floor1") };
        view.m_Renders = new List<Renderer>();
        for (int i = 0; i < 30; i++)
            view.m_Renders.Add(Point(view.transform, i));
        var calls = new List<string>();
        view.SetDelegate(() => calls.Add("start"), () => calls.Add("end"));

        // SetCameraPosY keeps the camera within 9 to 43: a large positive input gives 9 and a
        // large negative one gives 43.
        view.SetCameraPosY(1000);
        Assert.Equal(9f, view.m_Camera.transform.localPosition.y);
        view.SetCameraPosY(-2000);
        Assert.Equal(43f, view.m_Camera.transform.localPosition.y);
        // CameraMoveTo and FloorRotateTo animate over frames and finish exactly on the target.
        // Each move fires start and then end, which gives the four calls.
        view.CameraMoveTo(40);
        EngineLoop.Run(20);
        Assert.Equal(40f, view.m_Camera.transform.localPosition.y);
        view.FloorRotateTo(1, 30);
        EngineLoop.Run(40);
        Assert.Equal(30f, view.m_HunHuans[1].transform.localEulerAngles.y, 2);
        Assert.Equal(new[] { "start", "end", "start", "end" }, calls);

        // These calls map their arguments to indices in m_Renders. With (2,3,4), point 13 turns
        // gray and its Normal effect hides. With (0,6,4), point 26 is gray and 27 is not, and the
        // extra 4 clears 26 and shows its first two jie children.
        view.SetSoulPointState(2, 3, 4);
        Assert.Equal(1f, view.m_Renders[13].material.GetFloat("_GrayRange"));
        Assert.False(view.m_Renders[13].transform.Find("Effect/Normal").gameObject.activeSelf);
        view.SetSoulPointState(0, 6, 4);
        Assert.Equal(1f, view.m_Renders[26].material.GetFloat("_GrayRange"));
        Assert.Equal(0f, view.m_Renders[27].material.GetFloat("_GrayRange"));
        view.SetSoulPointState(0, 6, 0, 4);
        Transform normal = view.m_Renders[26].transform.Find("Effect/Normal");
        Assert.Equal(0f, view.m_Renders[26].material.GetFloat("_GrayRange"));
        Assert.Equal(new[] { true, true, false }, new[] { normal.GetChild(0).gameObject.activeSelf, normal.GetChild(1).gameObject.activeSelf, normal.GetChild(2).gameObject.activeSelf });
        // SetSelectEffect sets _FresnelColor on point 1 to (255,167,109)/255, and
        // ShowEffect(1,2,0) turns on JiHuo for point 7.
        view.SetSelectEffect(0, 1);
        Assert.Equal(new Color(1f, 167 / 255f, 109 / 255f), view.m_Renders[1].material.GetColor("_FresnelColor"));
        view.ShowEffect(1, 2, 0);
        Assert.True(view.m_Renders[7].transform.Find("Effect/JiHuo").gameObject.activeSelf);
    }
}

public class ArtifactTests : EngineTest
{
    [Fact]
    public void TheArtifactMovesGraysAndHidesAsItsUpdateRuns()
    {
        GameObject artifact = new GameObject("artifact");
        GameObject body = Child(artifact.transform, "body");
        // The parent's scale of 2 is what SetGray later writes as _ObjPosScale.
        body.transform.parent.localScale = new Vector3(2, 2, 2);
        var skin = body.AddComponent<SkinnedMeshRenderer>();
        var material = new Material(Shader.Find("Artifact"));
        material.SetVector("_GrayParam", new Vector4(1, 0, 0, 0));
        skin.materials = new[] { material };
        GameObject effect = Inactive("effect", artifact.transform);
        effect.AddComponent<EffectSettingCollection>();
        GameObject model = new GameObject("model");
        var animation = model.AddComponent<Animation>();

        // Init records the id. Before SetModelState(false), an update leaves z at 0.
        var control = new ArtifactMoveControl { ArtifactObj = artifact };
        control.Init(5);
        Assert.Equal(5, control.CurId);
        control.Update();
        Assert.Equal(0f, artifact.transform.position.z);
        control.SetModelState(false);
        // Twelve frame-stepped updates move the artifact back to z = -2. SetPosition snaps to
        // either end at once, and a single frame after a restart leaves it somewhere between the
        // two ends.
        for (int i = 0; i < 12; i++)
        {
            EngineLoop.Step();
            control.Update();
        }
        Assert.Equal(-2f, artifact.transform.position.z, 3);
        control.SetPosition(true);
        Assert.Equal(0f, artifact.transform.position.z);
        control.SetModelState(false);
        EngineLoop.Step();
        control.Update();
        Assert.InRange(artifact.transform.position.z, -1.9f, -0.1f);
        control.SetPosition(false);
        Assert.Equal(-2f, artifact.transform.position.z);

        // SetObj starts chujidaiji on the model's Animation.
        control.SetObj(model);
        Assert.True(animation.IsPlaying("chujidaiji"));
        // SetGray(true, 0.3) sets _GrayRange to 1, _GrayValue to 0.3 and _ObjPosScale to the
        // parent scale. SetGray(false) sets the range back to 0.
        control.SetGray(true, 0.3f);
        Assert.Equal(1f, material.GetFloat("_GrayRange"));
        Assert.Equal(0.3f, material.GetFloat("_GrayValue"));
        Assert.Equal(2f, material.GetFloat("_ObjPosScale"));
        control.SetGray(false);
        Assert.Equal(0f, material.GetFloat("_GrayRange"));

        // With IsArtifactActivated set, SetActiveMove(true) hides both the body and the effect,
        // and false shows them again.
        control.IsArtifactActivated = true;
        control.SetActiveMove(true);
        Assert.False(body.activeSelf);
        Assert.False(effect.activeSelf);
        control.SetActiveMove(false);
        Assert.True(body.activeSelf && effect.activeSelf);
    }
}
