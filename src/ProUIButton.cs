/*
 * A button that changes its look through five states and passes input events to callbacks. The
 * input events are hover, press, click, double click, drag, drop and tooltip, which arrive as
 * UICamera messages. Awake calls OnInit, which caches the UISprite, UI2DSprite or UILabel found on
 * tweenTarget. The event handlers and SetState then choose which sprite name, Sprite or label
 * colour to show, and SetSprite and SetLabel apply it to the cached widget and to any extra labels
 * or EChangeSprite items that were added. Callbacks run with a static field for each event kind
 * set to the raising button, and that field blocks nested events of the same kind.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("LantaDor/UI/ProButton")]
public class ProUIButton : UIWidgetContainer
{
	/// <summary>
	/// Visual states. Selected is the only one that also sets isOnSelected, and that flag makes the
	/// hover, press and drag handlers leave the look alone.
	/// </summary>
	public enum State
	{
		Normal,
		Selected,
		Hover,
		Pressed,
		Disabled
	}

	/// <summary>
	/// Set by OnInit from what it found. Both means a sprite and a label, NoLabel means a sprite
	/// only, NoSprite means a label only, and Neither means no widget, in which case all three
	/// cached references are nulled.
	/// </summary>
	protected enum isNull
	{
		Neither,
		NoSprite,
		NoLabel,
		Both
	}

	/// <summary>
	/// Each delegate gets the button that raised the event as its first argument.
	/// </summary>
	public delegate void VoidDelegate(ProUIButton current);

	public delegate void BoolDelegate(ProUIButton current, bool state);

	public delegate void ObjDelegate(ProUIButton current, GameObject obj);

	/// <summary>
	/// Awake (through OnInit) reads the value set in the inspector before Start replaces it with
	/// this object. The cached widgets therefore keep coming from the original target, and later
	/// code uses this field only in null checks.
	/// </summary>
	public GameObject tweenTarget;

	public float duration = 0.2f;

	/// <summary>
	/// Run through EventDelegate.Execute after onClickObj, within the same accepted click.
	/// </summary>
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public List<EventDelegate> onDoubleClick = new List<EventDelegate>();

	[NonSerialized]
	protected bool mInitDone;

	[NonSerialized]
	protected UIWidget mWidget;

	[NonSerialized]
	protected Transform mChild;

	[NonSerialized]
	protected ProUIButton.State proState;

	[NonSerialized]
	protected ProUIButton.isNull isNoLabeOrlColor;

	/// <summary>
	/// Each of these is non-null only while a handler for its event kind is running. A second event
	/// of that kind raised meanwhile, on any button, has its handlers skipped.
	/// </summary>
	public static ProUIButton current;

	public static ProUIButton currentDrop;

	public static ProUIButton currentPress;

	public static ProUIButton currentDoubleClick;

	public static ProUIButton currentToolTip;

	/// <summary>
	/// Lets OnDragOver and OnDragOut change the look even when the current touch was not pressed on
	/// this object.
	/// </summary>
	public bool dragHighlight;

	/// <summary>
	/// Sprite names are used when the widget is a UISprite, and the Sprite fields below when it is
	/// a UI2DSprite. A null or empty name, or a null Sprite, leaves the current image unchanged.
	/// </summary>
	public string mNormalSprite;

	public string selectedSprite;

	public string hoverSprite;

	public string pressedSprite;

	public string disabledSprite;

	public Sprite mNormalSprite2D;

	public Sprite selectedSprite2D;

	public Sprite hoverSprite2D;

	public Sprite pressedSprite2D;

	public Sprite disabledSprite2D;

	/// <summary>
	/// Color.clear acts as "not set". SetLabel ignores it, and the hover paths fall back to
	/// mNormalLabel when hoverLabel is clear.
	/// </summary>
	public Color mNormalLabel;

	public Color selectedLabel;

	public Color hoverLabel;

	public Color pressedLabel;

	public Color disabledLabel;

	/// <summary>
	/// When true, each sprite swap is followed by MakePixelPerfect, so the widget takes the new
	/// sprite's native size.
	/// </summary>
	public bool pixelSnap;

	public ProUIButton.VoidDelegate onClickObj;

	public ProUIButton.VoidDelegate onDoubleClickObj;

	public ProUIButton.BoolDelegate onPressObj;

	public ProUIButton.ObjDelegate onDropObj;

	public ProUIButton.BoolDelegate onTooltipObj;

	[NonSerialized]
	private UISprite mSprite;

	[NonSerialized]
	private UI2DSprite mSprite2D;

	[NonSerialized]
	private UILabel mLabel;

	/// <summary>
	/// Extra labels that SetLabel recolours together with mLabel. AddLabel fills this only while
	/// controlLabelColor is on.
	/// </summary>
	[NonSerialized]
	private BetterList<UILabel> mNewLabels = new BetterList<UILabel>();

	/// <summary>
	/// Each entry is told the state whenever the string SetSprite runs, even when the main sprite
	/// name does not change. The Sprite overload never notifies them.
	/// </summary>
	[NonSerialized]
	private BetterList<EChangeSprite> newSprites = new BetterList<EChangeSprite>();

	private bool pressOr2ClickClicked;

	/// <summary>
	/// True after SetState(Selected). The hover, press and drag handlers clear it again once the
	/// sprite no longer shows selectedSprite, for example after it was changed elsewhere.
	/// </summary>
	private bool isOnSelected;

	/// <summary>
	/// Awake sets this when no normal sprite is configured and enableEmptyNormalSPT is off. It
	/// turns off all look changes (enable, disable, hover, press, drag, select), but the click,
	/// press, drop and tooltip callbacks still run.
	/// </summary>
	public bool isTempNormal;

	/// <summary>
	/// Shared by every button. For example, if the last accepted click was at 10.0 s, a click at
	/// 10.25 s on any button is dropped (0.25 &lt; 0.3), and one at 10.31 s is accepted.
	/// </summary>
	private static float m_fLastClickTime;

	/// <summary>
	/// Defaults to true. While it is set, OnHover returns at once, and the hover looks in OnPress
	/// and SetState show the normal sprite instead of hoverSprite.
	/// </summary>
	public bool isDisabledHover = true;

	/// <summary>
	/// Awake then blanks mNormalSprite. Because SetSprite ignores empty names, going to Normal
	/// leaves whatever UISprite image is showing.
	/// </summary>
	public bool enableEmptyNormalSPT;

	public bool controlLabelColor;

	/// <summary>
	/// Awake turns this on (never off) when a normal sprite exists and a selected sprite is set. A
	/// click then also moves the button into Selected.
	/// </summary>
	public bool enabledSelected;

	/// <summary>
	/// Reading returns proState as stored, while writing goes through SetState and so also
	/// repaints.
	/// </summary>
	public ProUIButton.State state
	{
		get
		{
			return this.proState;
		}
		set
		{
			this.SetState(value);
		}
	}

	/// <summary>
	/// Runs after Awake, so replacing tweenTarget here does not change the widgets OnInit cached. A
	/// button that starts without an enabled collider is painted Disabled.
	/// </summary>
	protected virtual void Start()
	{
		this.tweenTarget = base.gameObject;
		if (!this.isEnabled)
		{
			this.SetState(ProUIButton.State.Disabled);
		}
	}

	/// <summary>
	/// Returns the first ProUIButton on the object, or null when it has none.
	/// </summary>
	public static ProUIButton Get(GameObject go)
	{
		return go.GetComponent<ProUIButton>();
	}

	public virtual bool isEnabled
	{
		// True only when this component is enabled and either a 3D or a 2D collider on the object
		// is enabled. A disabled 3D collider does not hide an enabled 2D one.
		get
		{
			if (!base.enabled)
			{
				return false;
			}
			Collider col = base.gameObject.GetComponent<Collider>();
			if (col && col.enabled)
			{
				return true;
			}
			Collider2D col2D = base.GetComponent<Collider2D>();
			return col2D && col2D.enabled;
		}
		// Does nothing if the value already matches. Otherwise it toggles the 3D collider, or the
		// 2D collider if there is no 3D one, or, with neither, the component itself.
		set
		{
			if (this.isEnabled == value)
			{
				return;
			}
			Collider col = base.gameObject.GetComponent<Collider>();
			if (col != null)
			{
				col.enabled = value;
				// Repaints every ProUIButton on this object as Normal or Disabled, using this
				// instance's sprite names and colours. It sets proState directly, so isOnSelected
				// is left as it was.
				ProUIButton[] buttons = base.GetComponents<ProUIButton>();
				foreach (ProUIButton button in buttons)
				{
					if (value)
					{
						if (button.proState != ProUIButton.State.Normal)
						{
							button.proState = ProUIButton.State.Normal;
						}
						if (button.mSprite != null)
						{
							button.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
						}
						else if (button.mSprite2D != null)
						{
							button.SetSprite(this.mNormalSprite2D);
						}
						if (button.controlLabelColor)
						{
							button.SetLabel(this.mNormalLabel);
						}
					}
					else
					{
						if (button.proState != ProUIButton.State.Disabled)
						{
							button.proState = ProUIButton.State.Disabled;
						}
						if (button.mSprite != null)
						{
							button.SetSprite(this.disabledSprite, ProUIButton.State.Disabled);
						}
						else if (button.mSprite2D != null)
						{
							button.SetSprite(this.disabledSprite2D);
						}
						if (button.controlLabelColor)
						{
							button.SetLabel(this.disabledLabel);
						}
					}
				}
			}
			else
			{
				Collider2D col2D = base.GetComponent<Collider2D>();
				if (col2D != null)
				{
					col2D.enabled = value;
					ProUIButton[] buttons = base.GetComponents<ProUIButton>();
					foreach (ProUIButton button in buttons)
					{
						if (value)
						{
							if (button.proState != ProUIButton.State.Normal)
							{
								button.proState = ProUIButton.State.Normal;
							}
							if (button.mSprite != null)
							{
								button.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
							}
							else if (button.mSprite2D != null)
							{
								button.SetSprite(this.mNormalSprite2D);
							}
							if (button.controlLabelColor)
							{
								button.SetLabel(this.mNormalLabel);
							}
						}
						else
						{
							if (button.proState != ProUIButton.State.Disabled)
							{
								button.proState = ProUIButton.State.Disabled;
							}
							if (button.mSprite != null)
							{
								button.SetSprite(this.disabledSprite, ProUIButton.State.Disabled);
							}
							else if (button.mSprite2D != null)
							{
								button.SetSprite(this.disabledSprite2D);
							}
							if (button.controlLabelColor)
							{
								button.SetLabel(this.disabledLabel);
							}
						}
					}
				}
				else
				{
					// With no collider, toggling the component makes Unity call OnEnable or
					// OnDisable, which repaints the button.
					base.enabled = value;
				}
			}
		}
	}

	/// <summary>
	/// If the UISprite currently shows the old normal name, the new one is applied at once and the
	/// sprite is marked dirty. Otherwise the new name is applied only while the state is Normal.
	/// </summary>
	public string normalSprite
	{
		get
		{
			return this.mNormalSprite;
		}
		set
		{
			if (this.mSprite != null && !string.IsNullOrEmpty(this.mNormalSprite) && this.mNormalSprite == this.mSprite.spriteName)
			{
				this.mNormalSprite = value;
				this.SetSprite(value, ProUIButton.State.Normal);
				NGUITools.SetDirty(this.mSprite, "last change");
			}
			else
			{
				this.mNormalSprite = value;
				if (this.proState == ProUIButton.State.Normal)
				{
					this.SetSprite(value, ProUIButton.State.Normal);
				}
			}
		}
	}

	/// <summary>
	/// Applies the new Sprite at once if the UI2DSprite shows the old normal one, otherwise only
	/// while the state is Normal.
	/// </summary>
	public Sprite normalSprite2D
	{
		get
		{
			return this.mNormalSprite2D;
		}
		set
		{
			if (this.mSprite2D != null && this.mNormalSprite2D == this.mSprite2D.sprite2D)
			{
				this.mNormalSprite2D = value;
				this.SetSprite(value);
				NGUITools.SetDirty(this.mSprite2D, "last change");
			}
			else
			{
				this.mNormalSprite2D = value;
				if (this.proState == ProUIButton.State.Normal)
				{
					this.SetSprite(value);
				}
			}
		}
	}

	/// <summary>
	/// Recolours at once if the label shows the old normal colour, otherwise only while the state
	/// is Normal. In both cases SetLabel skips Color.clear.
	/// </summary>
	public Color normalLabel
	{
		get
		{
			return this.mNormalLabel;
		}
		set
		{
			if (this.mLabel != null && this.mNormalLabel == this.mLabel.color)
			{
				this.mNormalLabel = value;
				this.SetLabel(value);
			}
			else
			{
				this.mNormalLabel = value;
				if (this.proState == ProUIButton.State.Normal)
				{
					this.SetLabel(value);
				}
			}
		}
	}

	/// <summary>
	/// The 'as' casts leave at most one of mSprite, mSprite2D and mLabel set from the widget, which
	/// is the first UIWidget on tweenTarget.
	/// </summary>
	protected virtual void OnInit()
	{
		this.mInitDone = true;
		if (this.tweenTarget == null)
		{
			this.tweenTarget = base.gameObject;
		}
		if (this.tweenTarget != null)
		{
			this.mWidget = this.tweenTarget.GetComponent<UIWidget>();
		}
		this.mSprite = (this.mWidget as UISprite);
		this.mSprite2D = (this.mWidget as UI2DSprite);
		this.mLabel = (this.mWidget as UILabel);
		if (this.mLabel == null && this.tweenTarget.transform.childCount > 0)
		{
			this.mChild = this.tweenTarget.transform.GetChild(0);
		}
		// Unless tweenTarget is itself a label, the colouring label is looked up on its first child.
		// Without either, mLabel ends up null, and SetLabel and the added labels then change nothing.
		this.mLabel = ((!(this.mChild == null)) ? this.mChild.GetComponent<UILabel>() : this.mLabel);
		// The category stays in isNoLabeOrlColor. The only case that changes anything is Neither,
		// where every cached widget reference is nulled below.
		if (this.mSprite != null || this.mSprite2D != null)
		{
			this.isNoLabeOrlColor = ((this.mLabel != null) ? ProUIButton.isNull.Both : ProUIButton.isNull.NoLabel);
		}
		else
		{
			this.isNoLabeOrlColor = ((this.mLabel != null) ? ProUIButton.isNull.NoSprite : ProUIButton.isNull.Neither);
		}
		if (this.isNoLabeOrlColor == ProUIButton.isNull.Neither)
		{
			this.mSprite = null;
			this.mSprite2D = null;
			this.mLabel = null;
		}
	}

	/// <summary>
	/// OnInit runs first, and the flags below depend only on the configured sprite fields. For
	/// example, with no normal sprite and no flag set, isTempNormal becomes true. With normal "a"
	/// and selected "b", enabledSelected becomes true.
	/// </summary>
	protected virtual void Awake()
	{
		this.OnInit();
		if (string.IsNullOrEmpty(this.mNormalSprite) && this.mNormalSprite2D == null && !this.enableEmptyNormalSPT)
		{
			this.isTempNormal = true;
		}
		else if (!string.IsNullOrEmpty(this.selectedSprite) || this.selectedSprite2D != null)
		{
			this.enabledSelected = true;
		}
		// Blanked after the checks above, so an empty-normal button does not end up with
		// isTempNormal.
		if (this.enableEmptyNormalSPT)
		{
			this.mNormalSprite = string.Empty;
		}
	}

	/// <summary>
	/// Under the controller and mouse schemes the look comes from OnHover, so with isDisabledHover
	/// at its default nothing is repainted here. Under any other scheme an enabled button is reset
	/// to Normal.
	/// </summary>
	protected virtual void OnEnable()
	{
		if (this.isTempNormal)
		{
			return;
		}
		if (this.isEnabled)
		{
			if (UICamera.currentScheme == UICamera.ControlScheme.Controller)
			{
				this.OnHover(UICamera.selectedObject == base.gameObject);
			}
			else if (UICamera.currentScheme == UICamera.ControlScheme.Mouse)
			{
				this.OnHover(UICamera.hoveredObject == base.gameObject);
			}
			else
			{
				if (this.proState != ProUIButton.State.Normal)
				{
					this.proState = ProUIButton.State.Normal;
				}
				if (this.mSprite != null)
				{
					this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
				}
				else if (this.mSprite2D != null)
				{
					this.SetSprite(this.mNormalSprite2D);
				}
				if (this.controlLabelColor)
				{
					this.SetLabel(this.mNormalLabel);
				}
			}
		}
		else
		{
			if (this.proState != ProUIButton.State.Disabled)
			{
				this.proState = ProUIButton.State.Disabled;
			}
			if (this.mSprite != null)
			{
				this.SetSprite(this.disabledSprite, ProUIButton.State.Disabled);
			}
			else if (this.mSprite2D != null)
			{
				this.SetSprite(this.disabledSprite2D);
			}
			if (this.controlLabelColor)
			{
				this.SetLabel(this.disabledLabel);
			}
		}
	}

	/// <summary>
	/// Resets proState and the look to Normal so the button comes back showing normal. isOnSelected
	/// is not cleared here.
	/// </summary>
	protected virtual void OnDisable()
	{
		if (this.isTempNormal)
		{
			return;
		}
		if (this.tweenTarget != null)
		{
			if (this.proState != ProUIButton.State.Normal)
			{
				this.proState = ProUIButton.State.Normal;
			}
			if (this.mSprite != null)
			{
				this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
			}
			else if (this.mSprite2D != null)
			{
				this.SetSprite(this.mNormalSprite2D);
			}
			if (this.controlLabelColor)
			{
				this.SetLabel(this.mNormalLabel);
			}
		}
	}

	/// <summary>
	/// Shows the pressed look while a drag is over the button, if the touch was pressed here or
	/// dragHighlight is on. A Selected button keeps its look unless its sprite no longer shows
	/// selectedSprite.
	/// </summary>
	protected virtual void OnDragOver()
	{
		if (this.isTempNormal)
		{
			return;
		}
		if (this.enabledSelected && this.isOnSelected && ((this.mSprite != null && this.mSprite.spriteName != this.selectedSprite) || (this.mSprite2D != null && this.mSprite2D.sprite2D != this.selectedSprite2D)))
		{
			this.isOnSelected = false;
		}
		if (this.isOnSelected)
		{
			return;
		}
		if ((this.dragHighlight || UICamera.currentTouch.pressed == base.gameObject) && this.isEnabled && this.tweenTarget != null && !this.pressOr2ClickClicked)
		{
			if (this.proState != ProUIButton.State.Pressed)
			{
				this.proState = ProUIButton.State.Pressed;
			}
			if (this.mSprite != null)
			{
				this.SetSprite(this.pressedSprite, ProUIButton.State.Pressed);
			}
			else if (this.mSprite2D != null)
			{
				this.SetSprite(this.pressedSprite2D);
			}
			if (this.controlLabelColor)
			{
				this.SetLabel(this.pressedLabel);
			}
		}
	}

	/// <summary>
	/// Back to the normal look when a drag leaves. With enabledSelected, a selected button keeps
	/// its selected look.
	/// </summary>
	protected virtual void OnDragOut()
	{
		if (this.isTempNormal)
		{
			return;
		}
		if (this.enabledSelected && this.isOnSelected)
		{
			return;
		}
		if ((this.dragHighlight || UICamera.currentTouch.pressed == base.gameObject) && this.isEnabled && this.tweenTarget != null)
		{
			if (this.proState != ProUIButton.State.Normal)
			{
				this.proState = ProUIButton.State.Normal;
			}
			if (this.mSprite != null)
			{
				this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
			}
			else if (this.mSprite2D != null)
			{
				this.SetSprite(this.mNormalSprite2D);
			}
			if (this.controlLabelColor)
			{
				this.SetLabel(this.mNormalLabel);
			}
		}
	}

	/// <summary>
	/// The only path from a click into Selected. SetState(Selected) then sets isOnSelected.
	/// </summary>
	protected virtual void OnSelectButton()
	{
		if (this.isTempNormal)
		{
			return;
		}
		if (this.isEnabled && this.tweenTarget != null)
		{
			this.SetState(ProUIButton.State.Selected);
		}
	}

	/// <summary>
	/// Order: debounce, then onClickObj, then the onClick list, then selection. The debounce time
	/// is recorded before the handlers run, and only for enabled buttons.
	/// </summary>
	protected virtual void OnClick()
	{
		if (Time.time - ProUIButton.m_fLastClickTime < 0.3f)
		{
			return;
		}
		if (this.isEnabled)
		{
			ProUIButton.m_fLastClickTime = Time.time;
			// current is static and stays set while handlers run, so a click raised on any button
			// from inside a handler is skipped. It is cleared even when a handler throws.
			if (this.onClickObj != null && ProUIButton.current == null)
			{
				ProUIButton.current = this;
				try
				{
					this.onClickObj(ProUIButton.current);
				}
				finally
				{
					ProUIButton.current = null;
				}
			}
			if (this.onClick != null && ProUIButton.current == null)
			{
				ProUIButton.current = this;
				try
				{
					EventDelegate.Execute(this.onClick);
				}
				finally
				{
					ProUIButton.current = null;
				}
			}
			// Selection happens once. An already selected button only runs its handlers on later
			// clicks.
			if (!this.enabledSelected || this.isTempNormal || this.isOnSelected)
			{
				return;
			}
			this.OnSelectButton();
		}
	}

	/// <summary>
	/// Not debounced by m_fLastClickTime. Both handler kinds run in turn, each guarded by
	/// currentDoubleClick.
	/// </summary>
	protected virtual void OnDoubleClick()
	{
		if (this.onDoubleClickObj != null && ProUIButton.currentDoubleClick == null && this.isEnabled)
		{
			ProUIButton.currentDoubleClick = this;
			this.onDoubleClickObj(ProUIButton.currentDoubleClick);
			ProUIButton.currentDoubleClick = null;
		}
		if (this.onDoubleClick != null && ProUIButton.currentDoubleClick == null && this.isEnabled)
		{
			ProUIButton.currentDoubleClick = this;
			EventDelegate.Execute(this.onDoubleClick);
			ProUIButton.currentDoubleClick = null;
		}
	}

	/// <summary>
	/// go is passed through to onDropObj unchanged, together with this button.
	/// </summary>
	protected virtual void OnDrop(GameObject go)
	{
		if (this.onDropObj != null && ProUIButton.currentDrop == null && this.isEnabled)
		{
			ProUIButton.currentDrop = this;
			this.onDropObj(ProUIButton.currentDrop, go);
			ProUIButton.currentDrop = null;
		}
	}

	/// <summary>
	/// show is passed through to onTooltipObj unchanged.
	/// </summary>
	protected virtual void OnTooltip(bool show)
	{
		if (this.onTooltipObj != null && ProUIButton.currentToolTip == null && this.isEnabled)
		{
			ProUIButton.currentToolTip = this;
			this.onTooltipObj(ProUIButton.currentToolTip, show);
			ProUIButton.currentToolTip = null;
		}
	}

	/// <summary>
	/// With no hover sprite, the normal sprite is shown and newSprites are told Normal, while
	/// proState still becomes Hover.
	/// </summary>
	protected virtual void OnHover(bool isOver)
	{
		if (this.isDisabledHover || this.isTempNormal)
		{
			return;
		}
		if (this.enabledSelected && this.isOnSelected && isOver && ((this.mSprite != null && this.mSprite.spriteName != this.selectedSprite) || (this.mSprite2D != null && this.mSprite2D.sprite2D != this.selectedSprite2D)))
		{
			this.isOnSelected = false;
		}
		if (this.isOnSelected)
		{
			return;
		}
		if (this.isEnabled && this.tweenTarget != null)
		{
			if (isOver)
			{
				if (this.proState != ProUIButton.State.Hover)
				{
					this.proState = ProUIButton.State.Hover;
				}
				if (this.mSprite != null)
				{
					this.SetSprite((!string.IsNullOrEmpty(this.hoverSprite)) ? this.hoverSprite : this.mNormalSprite, (!string.IsNullOrEmpty(this.hoverSprite)) ? ProUIButton.State.Hover : ProUIButton.State.Normal);
				}
				else if (this.mSprite2D != null)
				{
					this.SetSprite((!(this.hoverSprite2D == null)) ? this.hoverSprite2D : this.mNormalSprite2D);
				}
				if (this.controlLabelColor)
				{
					this.SetLabel((!(this.hoverLabel == Color.clear)) ? this.hoverLabel : this.mNormalLabel);
				}
			}
			else
			{
				if (this.proState != ProUIButton.State.Normal)
				{
					this.proState = ProUIButton.State.Normal;
				}
				if (this.mSprite != null)
				{
					this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
				}
				else if (this.mSprite2D != null)
				{
					this.SetSprite(this.mNormalSprite2D);
				}
				if (this.controlLabelColor)
				{
					this.SetLabel(this.mNormalLabel);
				}
			}
		}
	}

	/// <summary>
	/// onPressObj fires before the isTempNormal and selection checks, so it sees every press and
	/// release on an enabled button, even when the look is left alone.
	/// </summary>
	protected virtual void OnPress(bool isPressed)
	{
		if (!this.isEnabled)
		{
			return;
		}
		if (this.onPressObj != null && ProUIButton.currentPress == null)
		{
			ProUIButton.currentPress = this;
			this.onPressObj(ProUIButton.currentPress, isPressed);
			ProUIButton.currentPress = null;
		}
		if (this.isTempNormal)
		{
			return;
		}
		if (this.isOnSelected && isPressed && this.enabledSelected && ((this.mSprite != null && this.mSprite.spriteName != this.selectedSprite) || (this.mSprite2D != null && this.mSprite2D.sprite2D != this.selectedSprite2D)))
		{
			this.isOnSelected = false;
		}
		if (this.isOnSelected)
		{
			return;
		}
		// Checked only after the callback, so a missing touch skips the repaint but not
		// onPressObj.
		if (UICamera.currentTouch == null || this.tweenTarget == null)
		{
			return;
		}
		if (isPressed)
		{
			if (this.proState != ProUIButton.State.Pressed)
			{
				this.proState = ProUIButton.State.Pressed;
			}
			if (this.mSprite != null)
			{
				this.SetSprite(this.pressedSprite, ProUIButton.State.Pressed);
			}
			else if (this.mSprite2D != null)
			{
				this.SetSprite(this.pressedSprite2D);
			}
			if (this.controlLabelColor)
			{
				this.SetLabel(this.pressedLabel);
			}
		}
		else if (UICamera.currentTouch.current == base.gameObject)
		{
			// On release over the button, the hover look is shown under the controller scheme, or
			// under the mouse scheme when it is still hovered. Any other case shows normal. Unlike
			// OnHover, this path runs even with isDisabledHover on, and then shows the normal
			// sprite.
			if (UICamera.currentScheme == UICamera.ControlScheme.Controller)
			{
				if (this.proState != ProUIButton.State.Hover)
				{
					this.proState = ProUIButton.State.Hover;
				}
				if (this.mSprite != null)
				{
					this.SetSprite((string.IsNullOrEmpty(this.hoverSprite) || this.isDisabledHover) ? this.mNormalSprite : this.hoverSprite, (string.IsNullOrEmpty(this.hoverSprite) || this.isDisabledHover) ? ProUIButton.State.Normal : ProUIButton.State.Hover);
				}
				else if (this.mSprite2D != null)
				{
					this.SetSprite((this.hoverSprite2D == null || this.isDisabledHover) ? this.mNormalSprite2D : this.hoverSprite2D);
				}
				if (this.controlLabelColor)
				{
					this.SetLabel((!(this.hoverLabel == Color.clear)) ? this.hoverLabel : this.mNormalLabel);
				}
			}
			else if (UICamera.currentScheme == UICamera.ControlScheme.Mouse && UICamera.hoveredObject == base.gameObject)
			{
				if (this.proState != ProUIButton.State.Hover)
				{
					this.proState = ProUIButton.State.Hover;
				}
				if (this.mSprite != null)
				{
					this.SetSprite((string.IsNullOrEmpty(this.hoverSprite) || this.isDisabledHover) ? this.mNormalSprite : this.hoverSprite, (string.IsNullOrEmpty(this.hoverSprite) || this.isDisabledHover) ? ProUIButton.State.Normal : ProUIButton.State.Hover);
				}
				else if (this.mSprite2D != null)
				{
					this.SetSprite((this.hoverSprite2D == null || this.isDisabledHover) ? this.mNormalSprite2D : this.hoverSprite2D);
				}
				if (this.controlLabelColor)
				{
					this.SetLabel((!(this.hoverLabel == Color.clear)) ? this.hoverLabel : this.mNormalLabel);
				}
			}
			else
			{
				if (this.proState != ProUIButton.State.Normal)
				{
					this.proState = ProUIButton.State.Normal;
				}
				if (this.mSprite != null)
				{
					this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
				}
				else if (this.mSprite2D != null)
				{
					this.SetSprite(this.mNormalSprite2D);
				}
				if (this.controlLabelColor)
				{
					this.SetLabel(this.mNormalLabel);
				}
			}
		}
		else
		{
			if (this.proState != ProUIButton.State.Normal)
			{
				this.proState = ProUIButton.State.Normal;
			}
			if (this.mSprite != null)
			{
				this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
			}
			else if (this.mSprite2D != null)
			{
				this.SetSprite(this.mNormalSprite2D);
			}
			if (this.controlLabelColor)
			{
				this.SetLabel(this.mNormalLabel);
			}
		}
	}

	/// <summary>
	/// Sprite and label changes sit inside the sprite branches. A label-only button therefore only
	/// has proState updated: its label is not recoloured and isOnSelected is left as it was.
	/// </summary>
	public virtual void SetState(ProUIButton.State state)
	{
		if (this.proState != state)
		{
			this.proState = state;
		}
		if (this.mSprite != null)
		{
			switch (state)
			{
			case ProUIButton.State.Normal:
				this.SetSprite(this.mNormalSprite, ProUIButton.State.Normal);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.mNormalLabel);
				}
				this.isOnSelected = false;
				break;
			case ProUIButton.State.Selected:
				this.SetSprite(this.selectedSprite, ProUIButton.State.Selected);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.selectedLabel);
				}
				this.isOnSelected = true;
				break;
			case ProUIButton.State.Hover:
				// Uses hoverSprite only when it is set and isDisabledHover is off, and newSprites
				// get the state that matches the name actually used.
				this.SetSprite((string.IsNullOrEmpty(this.hoverSprite) || this.isDisabledHover) ? this.mNormalSprite : this.hoverSprite, (string.IsNullOrEmpty(this.hoverSprite) || this.isDisabledHover) ? ProUIButton.State.Normal : ProUIButton.State.Hover);
				if (this.controlLabelColor)
				{
					this.SetLabel((!(this.hoverLabel == Color.clear)) ? this.hoverLabel : this.mNormalLabel);
				}
				this.isOnSelected = false;
				break;
			case ProUIButton.State.Pressed:
				this.SetSprite(this.pressedSprite, ProUIButton.State.Pressed);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.pressedLabel);
				}
				this.isOnSelected = false;
				break;
			case ProUIButton.State.Disabled:
				this.SetSprite(this.disabledSprite, ProUIButton.State.Disabled);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.disabledLabel);
				}
				this.isOnSelected = false;
				break;
			}
		}
		else if (this.mSprite2D != null)
		{
			switch (state)
			{
			case ProUIButton.State.Normal:
				this.SetSprite(this.mNormalSprite2D);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.mNormalLabel);
				}
				this.isOnSelected = false;
				break;
			case ProUIButton.State.Selected:
				this.SetSprite(this.selectedSprite2D);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.selectedLabel);
				}
				this.isOnSelected = true;
				break;
			case ProUIButton.State.Hover:
				this.SetSprite((this.hoverSprite2D == null || this.isDisabledHover) ? this.mNormalSprite2D : this.hoverSprite2D);
				if (this.controlLabelColor)
				{
					this.SetLabel((!(this.hoverLabel == Color.clear)) ? this.hoverLabel : this.mNormalLabel);
				}
				this.isOnSelected = false;
				break;
			case ProUIButton.State.Pressed:
				this.SetSprite(this.pressedSprite2D);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.pressedLabel);
				}
				this.isOnSelected = false;
				break;
			case ProUIButton.State.Disabled:
				this.SetSprite(this.disabledSprite2D);
				if (this.controlLabelColor)
				{
					this.SetLabel(this.disabledLabel);
				}
				this.isOnSelected = false;
				break;
			}
		}
	}

	/// <summary>
	/// The main sprite is left alone for a null or empty name or one already shown. Each added
	/// EChangeSprite still receives the state, even when mSprite is null.
	/// </summary>
	protected virtual void SetSprite(string sp, ProUIButton.State state)
	{
		if (this.mSprite != null && !string.IsNullOrEmpty(sp) && this.mSprite.spriteName != sp)
		{
			this.mSprite.spriteName = sp;
			if (this.pixelSnap)
			{
				this.mSprite.MakePixelPerfect();
			}
		}
		if (this.newSprites.size != 0)
		{
			for (int i = 0; i < this.newSprites.size; i++)
			{
				this.newSprites[i].SetSprite(state);
			}
		}
	}

	/// <summary>
	/// Only the UI2DSprite is updated. Added EChangeSprite items and labels are not touched on this
	/// path.
	/// </summary>
	protected virtual void SetSprite(Sprite sp)
	{
		if (sp != null && this.mSprite2D != null && this.mSprite2D.sprite2D != sp)
		{
			this.mSprite2D.sprite2D = sp;
			if (this.pixelSnap)
			{
				this.mSprite2D.MakePixelPerfect();
			}
		}
	}

	/// <summary>
	/// Extra labels are recoloured only when the main label's colour actually changes. With no
	/// mLabel, none of them are ever recoloured.
	/// </summary>
	protected virtual void SetLabel(Color lb)
	{
		if (this.mLabel != null && lb != Color.clear && this.mLabel.color != lb)
		{
			this.mLabel.color = lb;
			for (int i = 0; i < this.mNewLabels.size; i++)
			{
				this.mNewLabels[i].color = lb;
			}
		}
	}

	/// <summary>
	/// Ignored unless controlLabelColor is on when it is called. Adding the same label again stores
	/// it twice.
	/// </summary>
	public virtual void AddLabel(UILabel newLabel)
	{
		if (this.controlLabelColor)
		{
			this.mNewLabels.Add(newLabel);
		}
	}

	/// <summary>
	/// No duplicate check, so an item added twice gets each SetSprite call twice.
	/// </summary>
	public virtual void AddSprite(EChangeSprite newSprite)
	{
		this.newSprites.Add(newSprite);
	}
}
