/*
 * Runs a group of tab-style controls where only one is active at a time, tracked in the static
 * ActivePageControl. SetActive deactivates the previous control, swaps the ActiveGo/InActiveGo
 * visuals and shows the bound panel. It runs the init callback on the first activation and the
 * enable callback on later ones. SetInActive reverses this, running the disable callback before
 * hiding the panel. A control closed with SetOpen(false) ignores SetActive.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/PageControl")]
public class UIPageControl : MonoBehaviour
{
	public delegate bool CanShowRedPoint();

	public int PageId = -1;

	public GameObject InActiveGo;

	public GameObject ActiveGo;

	public GameObject RedPoint;

	private static UIPageControl ActivePageControl;

	private bool m_bIsInited;

	private bool m_bIsOpen = true;

	private GameObject m_Panel;

	private EventDelegate m_eventOnInit;

	private EventDelegate m_eventOnEnable;

	private EventDelegate m_eventOnDisable;

	private UIPageControl.CanShowRedPoint m_canShowRedPoint;

	public void Awake()
	{
		this.m_bIsInited = false;
		this.m_bIsOpen = true;
	}

	public void InitControl(GameObject go, EventDelegate init, EventDelegate enable, EventDelegate disable)
	{
		this.m_Panel = go;
		this.m_eventOnInit = init;
		this.m_eventOnEnable = enable;
		this.m_eventOnDisable = disable;
		// If SetActive ran before a panel was bound, it stopped after the visuals; calling it
		// again now shows the panel and runs init.
		if (UIPageControl.ActivePageControl == this)
		{
			this.SetActive();
		}
	}

	public void InitControl(GameObject go)
	{
		this.m_Panel = go;
		if (UIPageControl.ActivePageControl == this)
		{
			this.SetActive();
		}
	}

	public void SetOpen(bool isOpen)
	{
		this.m_bIsOpen = isOpen;
		base.gameObject.SetActive(isOpen);
	}

	public void SetRedPointDel(UIPageControl.CanShowRedPoint red)
	{
		this.m_canShowRedPoint = red;
		this.RefreshRedPoint();
	}

	public void RefreshRedPoint()
	{
		bool bShow = false;
		if (this.m_canShowRedPoint != null)
		{
			bShow = this.m_canShowRedPoint();
		}
		// With no delegate the red point is hidden; RedPoint must be assigned, and it is only
		// toggled when its state differs.
		if (bShow != this.RedPoint.activeSelf)
		{
			this.RedPoint.SetActive(bShow);
		}
	}

	public void SetActive()
	{
		if (!this.m_bIsOpen)
		{
			return;
		}
		if (UIPageControl.ActivePageControl && UIPageControl.ActivePageControl != this)
		{
			UIPageControl.ActivePageControl.SetInActive();
		}
		UIPageControl.ActivePageControl = this;
		this.ActiveGo.gameObject.SetActive(true);
		this.InActiveGo.gameObject.SetActive(false);
		if (this.m_Panel == null)
		{
			return;
		}
		this.m_Panel.SetActive(true);
		if (this.m_bIsInited && this.m_eventOnEnable != null)
		{
			this.m_eventOnEnable.Execute();
		}
		if (!this.m_bIsInited)
		{
			this.OnInit();
		}
	}

	public void SetInActive()
	{
		this.ActiveGo.SetActive(false);
		this.InActiveGo.SetActive(true);
		if (this.m_Panel == null)
		{
			return;
		}
		// The disable callback runs even when the control was never initialised, and before the
		// panel is hidden.
		if (this.m_eventOnDisable != null)
		{
			this.m_eventOnDisable.Execute();
		}
		if (this.m_Panel != null)
		{
			this.m_Panel.SetActive(false);
		}
	}

	private void OnInit()
	{
		if (this.m_eventOnInit != null)
		{
			this.m_eventOnInit.Execute();
		}
		this.m_bIsInited = true;
	}
}
