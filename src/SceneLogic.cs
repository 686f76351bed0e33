/*
 * Sets up the scene's main camera when the component wakes, then registers itself with
 * GfxLogicBrige and fires start and destroy events around its lifetime.
 */
using UnityEngine;

public class SceneLogic : MonoBehaviour {

	private GameObject m_MainCameraObj ;
	/// <summary>
	/// Null when no object is named "Main Camera", even if Camera.main was found and configured.
	/// </summary>
	public GameObject MainCameraObj
	{
		get{return m_MainCameraObj;}
	}
	
	void Awake () {
		
		m_MainCameraObj = GameObject.Find("Main Camera");
		Camera camera = null;
		if(m_MainCameraObj != null)
        {
			camera = m_MainCameraObj.GetComponent<Camera>();
		} else {
			camera = Camera.main;
			Debug.LogError("m_MainCameraObj is null");
		}

		if (camera != null)
		{
			camera.backgroundColor = Color.black;
			camera.allowHDR = true;
			// Each &= ~(1 << n) clears one layer bit, hiding that layer and keeping every other
			// layer as set.
			camera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_UI);
			camera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_UIswipe);
			camera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_ArtifactBg);
			camera.cullingMask &= ~(1 << BGGameConst.LAY_IDX_JoyStick);
		}

		// Registration comes before the start event, so handlers of Gfx_OnSceneLogicStart can
		// already reach this instance through the bridge.
		GfxLogicBrige.Instance.SceneLogic = this;
		GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnSceneLogicStart);

		if(camera != null)
		{
			// Any AudioListener on the chosen camera is switched off.
			AudioListener listener = camera.GetComponent<AudioListener>();
			if(listener != null)
			{
				listener.enabled = false;
			}
			camera.fieldOfView = 60.0f;
		}
			
	}
	void OnDestroy()
	{
		GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnSceneLogicDestroy);
	}
}
