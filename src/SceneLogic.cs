using UnityEngine;

public class SceneLogic : MonoBehaviour {

	private GameObject m_MainCameraObj ;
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
			// Each &= ~(1 << n) clears one layer bit (5, 18, 26, 8), hiding that layer and keeping
			// every other layer as set.
			camera.cullingMask &= ~(1 << 5);
			camera.cullingMask &= ~(1 << 18);
			camera.cullingMask &= ~(1 << 26);
			camera.cullingMask &= ~(1 << 8);
		}

		// Assigned before the start event fires, so handlers run with SceneLogic already set.
		GfxLogicBrige.Instance.SceneLogic = this;
		GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_OnSceneLogicStart);

		if(camera != null)
		{
			AudioListener listener = camera.GetComponent<AudioListener>();
			if(listener != null)
			{
				// Only this camera's listener is turned off.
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
