/*
 * Keeps one shadow projector rig alive across scene loads. A camera renders chosen layers into a
 * 512x512 render texture, and a Projector's material samples that texture as _ShadowTex to cast it
 * onto the ground. The parameterless ResetProjectorConfig sets the rig up to trail the main player
 * at the angle given by SetRotation. The overload taking a role object, and ChangeCamPos, instead
 * pose it in place with the mesh receiver turned off. While trailing, LateUpdate keeps the rig a
 * fixed distance from the target along m_Direction; in the posed modes it stops until ResetCamera
 * switches back. ShowShadow only activates the rig after a reset has set bInited, and DeleteShadow
 * frees the texture and clears that flag.
 */
using UnityEngine;

public class ProjectorManager : MonoBehaviour
{
    public Camera m_Camera;
    public Projector m_Projector;
    public FastShadowReceiver.MeshShadowReceiver m_Receiver;

    /// <summary>
    /// Render target shared by the camera and the projector material; each reset releases and
    /// destroys the previous one before creating a new one, and DeleteShadow frees it.
    /// </summary>
    private RenderTexture m_Texture;
    /// <summary>
    /// Taken from the projector's material on the first call that needs it and then reused by every
    /// later reset and size change.
    /// </summary>
    private Material m_Material = null;

    public float m_Distance = 20f;
    public float m_OffSetY = 1.5f;

    private Color m_ShadowColor = Color.black;
    private float m_Alpha = 1f;

    /// <summary>
    /// Orthographic sizes for camera and projector: riding uses the ride size, ChangeSize prefers
    /// the blood size when both riding and blood awakening hold, and otherwise the normal size
    /// applies.
    /// </summary>
    private float m_RideSize = 10.0f;
    private float m_BloodSize = 6.0f;
    private float m_NormalSize = 3.0f;
    public float m_RotateX = 60.0f;
    private float m_RotateY = 0.0f;

    /// <summary>
    /// Gates ShowShadow and ResetShadowPos; Awake clears it, and only a reset that gets past its
    /// null checks sets it again.
    /// </summary>
    private bool bInited = true;

    public GameObject Target
    {
        get => m_Target;
        set => m_Target = value;
    }

    /// <summary>
    /// Assigning the level rebuilds the rig at once through the parameterless ResetProjectorConfig:
    /// below 1 hides the shadow, 1 renders only the MainPlayer layer, 2 adds LogicObj and Npc.
    /// </summary>
    public int Level
    {
        get => m_Level;
        set
        {
            m_Level = value;
            ResetProjectorConfig();
        }
    }

    private GameObject m_Target = null;
    private int m_Level = 2;
    /// <summary>
    /// Set in Awake to the most recently awakened instance.
    /// </summary>
    public static ProjectorManager Instance = null;
    /// <summary>
    /// True while the rig is posed in place (role preview or ChangeCamPos) with the mesh receiver
    /// off; LateUpdate stops trailing the target while it holds.
    /// </summary>
    private bool bShowFakeObjShadow = false;

    /// <summary>
    /// Unit vector from the lifted target toward the rig, the reverse of the rig's forward after
    /// rotation; LateUpdate places the rig m_Distance along it.
    /// </summary>
    private Vector3 m_Direction = Vector3.back;
    /// <summary>
    /// Saved only by the role-preview reset so ResetShadowPos can return there; Vector3.zero means
    /// nothing has been saved.
    /// </summary>
    private Vector3 m_ShowPos = Vector3.zero;
    /// <summary>
    /// Hides the rig until a reset runs, restores the default angle and distance, and reads the
    /// starting level from the saved shadow setting directly, so the Level setter's reset is not
    /// triggered.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        HideShadow();

        bInited = false;
        m_RotateX = 60f;
        m_Distance = 20f;
        m_Level = GfxPlayerPrefsData.SettingShadow;
    }


    void LateUpdate()
    {
        if (Target == null) return;

        if (bShowFakeObjShadow) return;

        // The aim point is the target lifted by m_OffSetY; with distance 20 and direction
        // (0,0,-1), a target at the origin puts the rig at (0,1.5,-20).
        var v = m_Target.transform.position + new Vector3(0, m_OffSetY ,0);
        gameObject.transform.position = v + m_Direction * m_Distance;
    }

    void FixedUpdate()
    {
        if (Target == null) return;
        // Keeps the material pointing at whichever render texture the last reset created.
        m_Material.SetTexture("_ShadowTex", m_Texture);
    }

    /// <summary>
    /// 由外界调用修改了位置
    /// </summary>
    public void SetRotation(float rotaX, float rotaY)
    {
        // Only stores the angles; the rig is not rotated until the parameterless
        // ResetProjectorConfig or ResetCamera applies them.
        m_RotateX = rotaX;
        m_RotateY = rotaY;
    }
    /// <summary>
    /// 通过外界调用重置影子配置
    /// </summary>
    /// <param name="createRole"></param>
    public void ResetProjectorConfig(GameObject createRole)
    {
        // Only acts in scenes with id 0 or 2; elsewhere the rig keeps its current state.
        if (GfxLogicBrige.Instance.CurSceneId != 0 && GfxLogicBrige.Instance.CurSceneId != 2)
        {
            return;
        }

        var playerProperty = createRole.transform;
        if (playerProperty == null) return;

        // The pose set below is static, so the receiver is turned off and LateUpdate is stopped
        // from trailing the target.
        m_Receiver.gameObject.SetActive(false);
        bShowFakeObjShadow = true;

        m_Target = playerProperty.gameObject;
        // The level is read before HideShadow; a level below 1 leaves the rig hidden but still in
        // posed mode with the new target.
        var level = m_Level;
        HideShadow();

        if (level < 1) return;

        if (m_Camera == null) return;
        if (m_Projector == null) return;
        if (m_Projector.material == null) return;

        bInited = true;

        // Level 1 renders only MainPlayer, level 2 also LogicObj and Npc; any higher level keeps
        // the camera's previous mask.
        if (level == 1)
        {
            //目前味道
            m_Camera.cullingMask = BitOperator.SetBitFlag(0, LayerMask.NameToLayer("MainPlayer"), true);
        }
        else if (level == 2)
        {
            int cullingMask = 0;
            //目前阴影
            cullingMask = BitOperator.SetBitFlag(cullingMask, LayerMask.NameToLayer("MainPlayer"), true);
            cullingMask = BitOperator.SetBitFlag(cullingMask, LayerMask.NameToLayer("LogicObj"), true);
            cullingMask = BitOperator.SetBitFlag(cullingMask, LayerMask.NameToLayer("Npc"), true);
            m_Camera.cullingMask = cullingMask;
        }

        m_ShadowColor = Color.black;
        m_Alpha = 0.5f;

        // The old texture is released and destroyed before a new 512x512 one is made, so repeated
        // resets do not pile up textures.
        if (m_Texture != null)
        {
            m_Texture.Release();
            Destroy(m_Texture);
            m_Texture = null;
        }

        if (m_Texture == null)
        {
            m_Texture = new RenderTexture(512, 512, 0, RenderTextureFormat.Default);
            m_Texture.wrapMode = TextureWrapMode.Clamp;
            m_Texture.filterMode = FilterMode.Bilinear;
            m_Texture.anisoLevel = 0;
        }

        var defaultSize = m_NormalSize;

        m_Camera.targetTexture = m_Texture;
        m_Camera.orthographic = true;
        m_Camera.orthographicSize = defaultSize;

        m_Projector.orthographic = true;
        m_Projector.orthographicSize = defaultSize;

        // A set pose for the role preview; the position is kept in m_ShowPos so ResetShadowPos can
        // restore it.
        gameObject.transform.position = new Vector3(3, 16, -23);
        m_ShowPos = gameObject.transform.position;
        gameObject.transform.rotation = Quaternion.Euler(30.97f, -7.28f, 1.4f);

        if (m_Material == null)
        {
            m_Material = m_Projector.material;
        }
        // _Direction is the unit vector from the target to the rig, taken after the rig has been
        // moved to its pose.
        var dir = (transform.position - m_Target.transform.position).normalized;
        m_Material.SetTexture("_ShadowTex", m_Texture);
        m_Material.SetColor("_Color", m_ShadowColor);
        m_Material.SetFloat("_Alpha", m_Alpha);
        m_Material.SetVector("_Direction", dir);
        ShowShadow();
    }

    /// <summary>
    /// GFx内重置影子配置
    /// </summary>
    public void ResetProjectorConfig()
    {
        // The level is read before hiding, so a level below 1 exits with the rig hidden and the
        // receiver and posed flag untouched.
        var level = m_Level;
        HideShadow();

        if (level < 1) return;

        // Re-enables the receiver and resumes trailing, undoing the posed mode.
        if (m_Receiver.gameObject.activeSelf == false)
        {
            m_Receiver.gameObject.SetActive(true);
        }
        bShowFakeObjShadow = false;

        if (m_Camera == null) return;
        if (m_Projector == null) return;
        if (m_Projector.material == null) return;

        // Without a main player there is nothing to trail; the rig stays hidden and bInited is not
        // set.
        if (GfxLogicBrige.Instance.GoMainPlayer == null) return;

        bInited = true;

        if (level == 1)
        {
            //目前味道
            m_Camera.cullingMask = BitOperator.SetBitFlag(0, LayerMask.NameToLayer("MainPlayer"), true);
        }
        else if (level == 2)
        {
            int cullingMask = 0;
            //目前阴影
            cullingMask = BitOperator.SetBitFlag(cullingMask, LayerMask.NameToLayer("MainPlayer"), true);
            cullingMask = BitOperator.SetBitFlag(cullingMask, LayerMask.NameToLayer("LogicObj"), true);
            cullingMask = BitOperator.SetBitFlag(cullingMask, LayerMask.NameToLayer("Npc"), true);
            m_Camera.cullingMask = cullingMask;
        }

        m_ShadowColor = Color.black;

        m_Alpha = 0.5f;

        if (m_Texture != null)
        {
            m_Texture.Release();
            Destroy(m_Texture);
            m_Texture = null;
        }

        if (m_Texture == null)
        {
            m_Texture = new RenderTexture(512, 512, 0, RenderTextureFormat.Default);
            m_Texture.wrapMode = TextureWrapMode.Clamp;
            m_Texture.filterMode = FilterMode.Bilinear;
            m_Texture.anisoLevel = 0;
        }

        var defaultSize = m_NormalSize;
        // Mounted players get the larger ride size; blood awakening is only considered by
        // ChangeSize.
        if (GfxLogicBrige.Instance.IsMount()) defaultSize = m_RideSize;

        m_Camera.targetTexture = m_Texture;
        m_Camera.orthographic = true;
        m_Camera.orthographicSize = defaultSize;
        
        m_Projector.orthographic = true;
        m_Projector.orthographicSize = defaultSize;

        m_Target = GfxLogicBrige.Instance.GoMainPlayer;

        // Applies the SetRotation angles and sits the rig opposite its own forward: with X 60, Y 0
        // and distance 20 it ends about 17.3 above and 10 toward -Z from the lifted target,
        // looking down at it.
        gameObject.transform.rotation = Quaternion.Euler(m_RotateX, m_RotateY, 0);

        m_Direction = -gameObject.transform.forward.normalized;
        var v = m_Target.transform.position + new Vector3(0, m_OffSetY, 0);
        gameObject.transform.position = v + m_Direction * m_Distance;


        if (m_Material == null)
        {
            m_Material = m_Projector.material;
        }

        var dir = (transform.position - GfxLogicBrige.Instance.GoMainPlayer.transform.position).normalized;
        m_Material.SetTexture("_ShadowTex", m_Texture);
        m_Material.SetColor("_Color", m_ShadowColor);
        m_Material.SetFloat("_Alpha", m_Alpha);
        m_Material.SetVector("_Direction", dir);
        ShowShadow();
    }

    //切换影子的大小
    public void ChangeSize()
    {
        // Blood awakening wins over riding: with the field values that gives 6 when awakened, else
        // 10 when mounted, else 3.
        float defaultSize = m_NormalSize;
        if (GfxLogicBrige.Instance.IsMount()) defaultSize = m_RideSize;
        if (GfxLogicBrige.Instance.IsBloodAwaken())
        {
            defaultSize = m_BloodSize;
        }
        m_Camera.orthographicSize = defaultSize;
        m_Projector.orthographicSize = defaultSize;
    }

    /// <summary>
    /// Sets both sizes directly without touching any other rig state.
    /// </summary>
    public void ChangeSize(int size)
    {
        m_Camera.orthographicSize = size;
        m_Projector.orthographicSize = size;
    }

    public bool ShowFakeObjShadow()
    {
        return bShowFakeObjShadow;
    }

    public void ResetCamera(float fRotateX, float fRotateY)
    {
        // Acts only in posed mode; it switches back to trailing, applies the new angles, and snaps
        // to the target when there is one.
        if (!bShowFakeObjShadow) return;

        bShowFakeObjShadow = false;
        m_Receiver.gameObject.SetActive(true);

        m_Alpha = 0.5f;

        // Blood awakening is not checked here, unlike ChangeSize.
        float defaultSize = m_NormalSize;
        if (GfxLogicBrige.Instance.IsMount()) defaultSize = m_RideSize;

        m_RotateX = fRotateX;
        m_RotateY = fRotateY;
        gameObject.transform.rotation = Quaternion.Euler(m_RotateX, m_RotateY, 0);
        m_Direction = -gameObject.transform.forward.normalized;

        if (m_Target != null)
        {
            var v = m_Target.transform.position + new Vector3(0, m_OffSetY, 0);
            gameObject.transform.position = v + m_Direction * m_Distance;
        }

        m_Camera.orthographicSize = defaultSize;
        m_Projector.orthographicSize = defaultSize;

        if (m_Material == null)
        {
            m_Material = m_Projector.material;
        }

        if (m_Material != null)
        {
            m_Material.SetFloat("_Alpha", m_Alpha);
        }
    }

    public void ChangeCamPos(float fCamSize,float fCamXOffset,float fCamZOffset,float fCamYRota)
    {
        // Enters posed mode at a caller-given X/Z with a set height and tilt and a stronger alpha
        // of 0.7; unlike the resets it neither rebuilds the texture nor reactivates the rig.
        m_Receiver.gameObject.SetActive(false);
        bShowFakeObjShadow = true;

        m_Alpha = 0.7f;

        gameObject.transform.position = new Vector3(fCamXOffset, 1014, fCamZOffset);
        gameObject.transform.rotation = Quaternion.Euler(51f, fCamYRota, -142f);

        m_Camera.orthographicSize = fCamSize;
        m_Projector.orthographicSize = fCamSize;

        if (m_Material == null)
        {
            m_Material = m_Projector.material;
        }

        if (m_Material != null)
        {
            m_Material.SetFloat("_Alpha", m_Alpha);
        }
    }

    public void HideShadow()
    {
        // Deactivating the object also stops LateUpdate and FixedUpdate on this component.
        gameObject.SetActive(false);
    }

    public void ShowShadow()
    {
        // Before any successful reset, or after DeleteShadow, the rig stays hidden.
        if (!bInited) return;
        gameObject.SetActive(true);
    }

    public void ResetShadowPos()
    {
        if (!bInited) return;
        // Restores only a position saved by the role-preview reset.
        if (m_ShowPos != Vector3.zero)
        {
            gameObject.transform.position = m_ShowPos;
        }
    }

    public void HideShadowByMove()
    {
        // Hides by moving far away instead of deactivating; while trailing a target, LateUpdate
        // moves the rig back on the next frame.
        gameObject.transform.position = new Vector3(5000, 5000, 0);
    }

    public void DeleteShadow()
    {
        HideShadow();
        if (m_Texture != null)
        {
            m_Texture.Release();
            Destroy(m_Texture);
            m_Texture = null;
        }
        // Clearing the target makes LateUpdate and FixedUpdate return early, and clearing bInited
        // keeps ShowShadow from reactivating the rig until the next reset.
        m_Target = null;
        bInited = false;
    }
}
