/// <summary>
/// Named Unity layer indices, one for each rendering or logic role, used when code sets a
/// GameObject's layer or builds a mask. Each value is an index from 0 to 31, so its mask bit is 1
/// &lt;&lt; index.
/// </summary>
public class BGGameConst
{
    /// 默认图层
    public const int LAY_IDX_Default = 0;
    /// <summary>
    /// Indices 0, 1, 2, 4 and 5 match Unity's built-in layers; index 3 is not defined here.
    /// </summary>
    public const int LAY_IDX_TransparentFX = 1;
    public const int LAY_IDX_IgnoreRaycast = 2;
    public const int LAY_IDX_Water = 4;

    /// UI图层
    public const int LAY_IDX_UI = 5;
    /// 主角摇杆图层
    public const int LAY_IDX_JoyStick = 8;

    /// 地形，场景中可以begin 被点击的segment
    public const int LAY_IDX_Terrain = 9;

    /// 逻辑对象。相机永远看不到，仅供逻辑用于raycast等
    public const int LAY_IDX_LogicObj = 10;

    /// 主角图层
    public const int LAY_IDX_MainPlayer = 11;

    public const int LAY_IDX_BackLayer = 12;
    /// 飘字，血条，称号几个东西图层
    public const int LAY_IDX_TipTop = 13;
    public const int LAY_IDX_Npc = 14;

    /// 场景装饰
    public const int LAY_IDX_SceneDetailNear = 15;
    public const int LAY_IDX_SceneDetailMedium = 16;
    public const int LAY_IDX_SceneDetailNearFar = 17;

    /// UIswipe装饰
    public const int LAY_IDX_UIswipe = 18;
    public const int LAY_IDX_Story1 = 19;
    public const int LAY_IDX_Story2 = 20;
    //Lighting
    public const int LAY_IDX_Scene = 21;

    /// <summary>
    /// Three mask layers and a shadow layer for scene rendering occupy consecutive indices 22 to
    /// 25.
    /// </summary>
    public const int LAY_IDX_SceneLayer_Mask1 = 22;
    public const int LAY_IDX_SceneLayer_Mask2 = 23;
    public const int LAY_IDX_SceneLayer_Mask3 = 24;
    public const int LAY_IDX_SceneLayer_Shadow = 25;

    public const int LAY_IDX_ArtifactBg = 26;
    public const int LAY_IDX_PostProcess = 27;
    public const int LAY_IDX_NoBlurLayer = 28;
}
