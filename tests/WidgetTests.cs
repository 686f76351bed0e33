/*
 * Exercises UI components built by hand, mostly on objects kept inactive until every component and
 * field is set, and steps EngineLoop so their update code runs. ButtonTests presses a ProUIButton
 * through simulated mouse input and direct SendMessage calls and checks handlers, sprite names and
 * label colours; the other classes check tab switching, clip and alpha values written to renderers
 * and materials, and several layout and helper components.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ButtonTests : EngineTest
{
    readonly List<string> m_Clicks = new List<string>();
    readonly ProUIButton m_Button;
    readonly UISprite m_Sprite;
    readonly UILabel m_Label;
    /// <summary>
    /// Red keeps a pressed label colour distinct from the white normal colour.
    /// </summary>
    static readonly Color Pressed = new Color(1, 0, 0, 1);

    public ButtonTests()
    {
        // The last-click time is static and survives between tests; setting it far in the past
        // keeps this test's first click from being dropped as a repeat.
        typeof(ProUIButton).GetField("m_fLastClickTime", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, -10f);
        UICamera.currentScheme = UICamera.ControlScheme.Touch;
        NewUICamera();

        // Components are added while the object is inactive so the button finds the sprite,
        // collider and label when it is enabled.
        GameObject go = Inactive("button");
        m_Sprite = go.AddComponent<UISprite>();
        go.AddComponent<BoxCollider>().size = new Vector3(100, 40, 1);
        m_Label = Child(go.transform, "label").AddComponent<UILabel>();
        m_Button = go.AddComponent<ProUIButton>();
        m_Button.mNormalSprite = "normal";
        m_Button.pressedSprite = "pressed";
        m_Button.hoverSprite = "hover";
        m_Button.disabledSprite = "disabled";
        m_Button.controlLabelColor = true;
        m_Button.mNormalLabel = Color.white;
        m_Button.pressedLabel = Pressed;
        m_Button.onClickObj = b => m_Clicks.Add("obj");
        m_Button.onClick.Add(new EventDelegate(() => m_Clicks.Add("list")));
        // Stepping one frame after enabling lets the button's startup code run before any test
        // acts.
        go.SetActive(true);
        EngineLoop.Step();
    }

    /// <summary>
    /// A full click is a press held for one frame and a release on the next, with the pointer at
    /// the button's screen position.
    /// </summary>
    void Click()
    {
        Input.mousePosition = UICamera.mainCamera.WorldToScreenPoint(m_Button.transform.position);
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
    }

    [Fact]
    public void AClickRunsTheHandlersOnceAndAQuickSecondClickIsDropped()
    {
        // onClickObj runs before the onClick list.
        Click();
        Assert.Equal(new[] { "obj", "list" }, m_Clicks);
        // An immediate second click falls inside the repeat window and is dropped; after fifteen
        // frames a third click counts again.
        Click();
        Assert.Equal(2, m_Clicks.Count);
        EngineLoop.Run(15);
        Click();
        Assert.Equal(4, m_Clicks.Count);

        // Disabling swaps to the disabled sprite at once, and even after the repeat window an
        // OnClick message runs no handler.
        m_Button.isEnabled = false;
        Assert.Equal("disabled", m_Sprite.spriteName);
        EngineLoop.Run(15);
        m_Button.SendMessage("OnClick");
        Assert.Equal(4, m_Clicks.Count);
        m_Button.isEnabled = true;
        Assert.Equal("normal", m_Sprite.spriteName);

        // Count trace: 4 entries before, the final click adds 2, total 6, so the failing click
        // added none; the list handler does not run after onClickObj throws, yet the button still
        // accepts the next click.
        m_Button.onClickObj = b => throw new System.InvalidOperationException("handler failed");
        Click();
        m_Button.onClickObj = b => m_Clicks.Add("obj");
        EngineLoop.Run(15);
        Click();
        Assert.Equal(6, m_Clicks.Count);
    }

    [Fact]
    public void EventsSwapTheLookForTheState()
    {
        // The press messages below run with the current touch naming the button as both the
        // pressed and current object.
        UICamera.currentTouch = new UICamera.MouseOrTouch { pressed = m_Button.gameObject, current = m_Button.gameObject };
        m_Button.SendMessage("OnPress", true);
        Assert.Equal("pressed", m_Sprite.spriteName);
        Assert.Equal(Pressed, m_Label.color);
        m_Button.SendMessage("OnPress", false);
        Assert.Equal("normal", m_Sprite.spriteName);
        Assert.Equal(Color.white, m_Label.color);

        // With isDisabledHover at its initial value hover leaves the sprite alone; turning it off
        // lets hover show the hover sprite.
        m_Button.SendMessage("OnHover", true);
        Assert.Equal("normal", m_Sprite.spriteName);
        m_Button.isDisabledHover = false;
        m_Button.SendMessage("OnHover", true);
        Assert.Equal("hover", m_Sprite.spriteName);
        m_Button.SendMessage("OnHover", false);

        // Drag over and out move the state itself between Pressed and Normal, not only the sprite.
        m_Button.SendMessage("OnDragOver");
        Assert.Equal(ProUIButton.State.Pressed, m_Button.state);
        m_Button.SendMessage("OnDragOut");
        Assert.Equal(ProUIButton.State.Normal, m_Button.state);

        GameObject extra = new GameObject("extra");
        var follower = extra.AddComponent<EChangeSprite>();
        extra.AddComponent<UISprite>();
        follower.m_Sprite = extra.GetComponent<UISprite>();
        follower.pressedSprite = "extra-pressed";
        follower.normalSprite = "extra-normal";
        // An added EChangeSprite follows every SetState call with its own sprite names.
        m_Button.AddSprite(follower);
        m_Button.SetState(ProUIButton.State.Pressed);
        Assert.Equal("extra-pressed", follower.m_Sprite.spriteName);
        m_Button.SetState(ProUIButton.State.Normal);
        Assert.Equal("extra-normal", follower.m_Sprite.spriteName);

        // In the Selected state neither press nor hover replaces the selected sprite.
        m_Button.selectedSprite = "selected";
        m_Button.SetState(ProUIButton.State.Selected);
        m_Button.SendMessage("OnPress", true);
        m_Button.SendMessage("OnHover", true);
        Assert.Equal("selected", m_Sprite.spriteName);
    }

    [Fact]
    public void ASprite2DButtonSwapsItsSprite()
    {
        GameObject go = Inactive("button2d");
        var image = go.AddComponent<UI2DSprite>();
        go.AddComponent<BoxCollider>();
        var button = go.AddComponent<ProUIButton>();
        var normal = new Sprite();
        var disabled = new Sprite();
        button.mNormalSprite2D = normal;
        button.disabledSprite2D = disabled;
        go.SetActive(true);
        // A UI2DSprite is driven through the Sprite2D fields instead of sprite names, and the
        // normal sprite is applied on enable.
        Assert.Same(normal, image.sprite2D);
        button.SetState(ProUIButton.State.Disabled);
        Assert.Same(disabled, image.sprite2D);
    }

    [Fact]
    public void ALabelButtonColoursItsOwnLabel()
    {
        // Here the label sits on the button itself rather than a child, and pressing must still
        // colour it.
        GameObject go = Inactive("labelButton");
        var label = go.AddComponent<UILabel>();
        go.AddComponent<BoxCollider>();
        var button = go.AddComponent<ProUIButton>();
        button.mNormalSprite = "normal";
        button.controlLabelColor = true;
        button.pressedLabel = Pressed;
        go.SetActive(true);
        UICamera.currentTouch = new UICamera.MouseOrTouch { pressed = go, current = go };
        button.SendMessage("OnPress", true);
        Assert.Equal(Pressed, label.color);
    }
}

public class PageControlTests : EngineTest
{
    readonly List<string> m_Calls = new List<string>();

    /// <summary>
    /// Builds a tab with active, inactive and red-point children and its own panel, wired to
    /// callbacks that append "name init", "name enable" or "name disable".
    /// </summary>
    UIPageControl Page(string name, out GameObject panel)
    {
        GameObject go = new GameObject(name);
        var page = go.AddComponent<UIPageControl>();
        page.ActiveGo = Child(go.transform, "active");
        page.InActiveGo = Child(go.transform, "inactive");
        page.RedPoint = Child(go.transform, "red");
        panel = new GameObject(name + "-panel");
        page.InitControl(panel, new EventDelegate(() => m_Calls.Add(name + " init")), new EventDelegate(() => m_Calls.Add(name + " enable")), new EventDelegate(() => m_Calls.Add(name + " disable")));
        return page;
    }

    [Fact]
    public void TabsShowOnePageAtATime()
    {
        GameObject panelA, panelB;
        UIPageControl a = Page("a", out panelA), b = Page("b", out panelB);
        a.SetActive();
        Assert.True(panelA.activeSelf && a.ActiveGo.activeSelf);
        Assert.False(a.InActiveGo.activeSelf);
        b.SetActive();
        Assert.False(panelA.activeSelf || a.ActiveGo.activeSelf);
        Assert.True(panelB.activeSelf && a.InActiveGo.activeSelf);
        a.SetActive();
        // Trace: each tab's first SetActive runs init, switching away runs that tab's disable, and
        // a later return runs enable, never init again.
        Assert.Equal(new[] { "a init", "a disable", "b init", "b disable", "a enable" }, m_Calls);

        // A tab closed with SetOpen(false) ignores SetActive, so b's panel stays hidden and a
        // stays shown.
        b.SetOpen(false);
        b.SetActive();
        Assert.False(panelB.activeSelf);
        Assert.True(panelA.activeSelf);

        bool show = true;
        // The red point is shown as soon as the predicate is set, and RefreshRedPoint evaluates it
        // again.
        a.SetRedPointDel(() => show);
        Assert.True(a.RedPoint.activeSelf);
        show = false;
        a.RefreshRedPoint();
        Assert.False(a.RedPoint.activeSelf);
    }
}

public class ClipAndAlphaTests : EngineTest
{
    readonly UIPanel m_Panel;

    /// <summary>
    /// Every test runs under a UI root with a soft-clipped panel whose region is 360 by 720 centred
    /// at the origin.
    /// </summary>
    public ClipAndAlphaTests()
    {
        new GameObject("UI Root").AddComponent<UIRoot>();
        m_Panel = new GameObject("panel").AddComponent<UIPanel>();
        m_Panel.clipping = UIDrawCall.Clipping.SoftClip;
        m_Panel.baseClipRegion = new Vector4(0, 0, 360, 720);
    }

    static Vector4 Block(Renderer renderer, string name)
    {
        var block = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(block);
        return block.GetVector(name);
    }

    [Fact]
    public void ModelAndParticleClipsWriteThePanelRegion()
    {
        GameObject model = Child(m_Panel.transform, "model");
        model.transform.localPosition = new Vector3(0.5f, 0.25f, 0);
        var meshRenderer = model.AddComponent<MeshRenderer>();
        model.AddComponent<UIModelClip>();
        EngineLoop.Step();
        // After one frame the property block holds a clip centred on zero with half sizes 0.5 and
        // 1, the same 1:2 shape as the 360 by 720 region.
        Assert.Equal(new Vector4(-0.5f, -1f, 0.5f, 1f), Block(meshRenderer, "_Clip"));
        EngineLoop.Run(10);
        // Writing the self clip must not move the model.
        Assert.Equal(new Vector3(0.5f, 0.25f, 0), model.transform.localPosition);
        // The self clip is the model's local position shifted by constants scaled by 16/9: x = 0.5
        // - 0.17*16/9 ≈ 0.1978 and w = 0.25 + 0.2*16/9 ≈ 0.6056.
        Vector4 self = Block(meshRenderer, "_SelfClip");
        Assert.Equal(0.5f - 0.17f * 16f / 9f, self.x, 4);
        Assert.Equal(0.25f + 0.2f * 16f / 9f, self.w, 4);

        GameObject holder = Child(m_Panel.transform, "holder");
        var widget = holder.AddComponent<UIWidget>();
        GameObject particles = Child(holder.transform, "particles");
        var material = new Material(Shader.Find("Particle"));
        // The material starts with a zero clip so the check below shows UIParticleClip wrote the
        // region onto the material itself.
        material.SetVector("_Clip", Vector4.zero);
        particles.AddComponent<MeshRenderer>().materials = new[] { material };
        GameObject spark = Child(particles.transform, "spark");
        particles.AddComponent<UIParticleClip>();
        EngineLoop.Step();
        Assert.Equal(new Vector4(-0.5f, -1f, 0.5f, 1f), material.GetVector("_Clip"));

        widget.width = 200;
        // The particle scale follows the parent widget's width: 200 gives an x scale of 2.
        Assert.Equal(2f, particles.transform.localScale.x);

        // A panel alpha of 0.8 hides the child effect objects, and full alpha shows them again.
        m_Panel.alpha = 0.8f;
        EngineLoop.Step();
        Assert.False(spark.activeSelf);
        m_Panel.alpha = 1f;
        EngineLoop.Step();
        Assert.True(spark.activeSelf);
    }

    [Fact]
    public void ParticleAlphaFollowsThePanelOrTheWidget()
    {
        GameObject effect = Child(m_Panel.transform, "effect");
        var renderer = effect.AddComponent<MeshRenderer>();
        effect.AddComponent<UIParticleAlpha>();
        EngineLoop.Step();
        m_Panel.alpha = 0.3f;
        EngineLoop.Step();
        // By default the _Alpha value follows the enclosing panel's alpha.
        Assert.Equal(0.3f, GetAlpha(renderer), 3);

        var widget = m_Panel.gameObject.AddComponent<UIWidget>();
        GameObject byWidget = Child(m_Panel.transform, "byWidget");
        var widgetRenderer = byWidget.AddComponent<MeshRenderer>();
        // With UpdateByWidget set, the value follows the widget on the parent object instead.
        byWidget.AddComponent<UIParticleAlpha>().UpdateByWidget = true;
        EngineLoop.Step();
        widget.alpha = 0.6f;
        EngineLoop.Step();
        Assert.Equal(0.6f, GetAlpha(widgetRenderer), 3);
    }

    static float GetAlpha(Renderer renderer)
    {
        var block = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(block);
        return block.GetFloat("_Alpha");
    }
}

public class LayoutHelperTests : EngineTest
{
    [Fact]
    public void MissionBgItemFitsTheLabels()
    {
        GameObject go = Inactive("mission");
        var self = go.AddComponent<UIWidget>();
        var list = go.AddComponent<AttributeList>();
        var desc = Child(go.transform, "desc").AddComponent<UILabel>();
        var name = Child(go.transform, "name").AddComponent<UILabel>();
        list.m_lstLabel.AddRange(new[] { desc, name });
        list.m_lstSprite.Add(Child(go.transform, "bg").AddComponent<UISprite>());
        list.m_lstGameObj.Add(Child(go.transform, "unused"));
        list.m_lstGameObj.Add(Child(go.transform, "frame"));
        // Only the second game object gets a widget, and it is the one resized as the frame.
        var frame = list.m_lstGameObj[1].AddComponent<UIWidget>();
        go.AddComponent<MissionBgItem>();
        go.SetActive(true);
        // Heights are set after enabling; one frame later the background sprite, the frame widget
        // and the item itself all become 40 + 24 + 14 = 78.
        desc.height = 40;
        name.height = 24;
        EngineLoop.Step();
        Assert.Equal(new[] { 78, 78, 78 }, new[] { list.m_lstSprite[0].height, frame.height, self.height });
    }

    [Fact]
    public void PanelResetPutsTheScrollBack()
    {
        var panel = new GameObject("scroll").AddComponent<UIPanel>();
        panel.clipOffset = new Vector2(0, 10);
        panel.transform.localPosition = new Vector3(0, -10, 0);
        // The helper records the clip offset and position at construction, and ResetScroll brings
        // the panel back to them within thirty frames.
        var helper = new UIPanelResetHelper(panel);
        panel.clipOffset = new Vector2(0, 300);
        panel.transform.localPosition = new Vector3(0, -300, 0);
        helper.ResetScroll();
        EngineLoop.Run(30);
        Assert.Equal(new Vector2(0, 10), panel.clipOffset);
        Assert.Equal(new Vector3(0, -10, 0), panel.transform.localPosition);

        // SpringPanel moves the position and the clip offset by opposite amounts: the position
        // goes from -10 to 90 (+100) and the offset from 10 to -90 (-100).
        SpringPanel.Begin(panel.gameObject, new Vector3(0, 90, 0), 8f);
        EngineLoop.Run(100);
        Assert.Equal(new Vector3(0, 90, 0), panel.transform.localPosition);
        Assert.Equal(new Vector2(0, -90), panel.clipOffset);
    }

    [Fact]
    public void LabelsSkipButtonsAndDebugLines()
    {
        var setter = new GameObject("set").AddComponent<USSetLabel>();
        setter.m_Sprite1 = new GameObject("s1").AddComponent<UISprite>();
        setter.m_Label1 = new GameObject("l1").AddComponent<UILabel>();
        // The two-argument form sets the first sprite's name and the one-argument form sets the
        // first label's text.
        setter.SetLabel("a", "b");
        setter.SetLabel("text");
        Assert.Equal("a", setter.m_Sprite1.spriteName);
        Assert.Equal("text", setter.m_Label1.text);

        var got = new List<object>();
        GfxMyEventHandler onStory = () => got.Add("story");
        GfxMyEventHandler<GameObject, GameObject> onEcho = (go, label) => got.Add(go.name + "/" + label.name);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_SkipStory, onStory);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_SkipEcho, onEcho);
        try
        {
            GameObject skipObj = new GameObject("skip");
            skipObj.AddComponent<UISprite>().alpha = 0.2f;
            var skip = skipObj.AddComponent<StorySkipLogic>();
            skip.label = Child(skipObj.transform, "label");
            // After one frame StorySkipLogic forces its sprite to full alpha and hides its label
            // child.
            EngineLoop.Step();
            Assert.Equal(1f, skipObj.GetComponent<UISprite>().alpha);
            Assert.False(skip.label.activeSelf);
            skip.OnSkipStoryClick();
            skip.OnSkipEchoClick();
            // The story skip raises an event with no arguments, while the echo skip passes the
            // skip object and its label.
            Assert.Equal(new object[] { "story", "skip/label" }, got);
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_SkipStory, onStory);
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_SkipEcho, onEcho);
        }

        var tool = new GameObject("stars").AddComponent<XingYuTuDebugTool>();
        Child(tool.transform, "star1").transform.localPosition = new Vector3(1, 2, 0);
        Child(tool.transform, "star2").transform.localPosition = new Vector3(3, 4, 0);
        tool.DebugChildPos();
        tool.DebugChildName();
        // The debug tool logs each child's x,y position and then each child's name, one per line,
        // in child order.
        Assert.Contains("1,2\n3,4\n", Log);
        Assert.Contains("star1\nstar2\n", Log);
    }
}
