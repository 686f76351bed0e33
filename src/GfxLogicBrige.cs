/*
 * Keeps one shared GfxLogicBrige that holds flags and settings passed between the graphics side
 * and game logic. It fires GfxEventManager events for tips and auto-combat changes, stores two
 * sub-resource prompt flags in PlayerPrefs, and appends asset-bundle names and load-failure names
 * to log files. Callers reach the same object through Instance or the static GfxEventManager
 * property, and most members are plain get/set state with no checks. The two log writers open on
 * first write and then stay open, and GetHotfixTypes returns nothing until appDomain has been
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameFramework;
using UnityEngine;
using System.Text;
using System.IO;
using ILRuntime.Runtime.Enviorment;
public class GfxLogicBrige
{
    private GfxEventManager _gfxEventManager;
    private bool _bInSky = false;
    public Func<string, float> GetSoundVolume;
    private bool _bMoving = false;
    private bool _bMount = false;
    private bool m_bBloodAwaken = false;  //嘴大吃四方的血契觉醒判断
    private bool _bDynamicBone = false;
    public bool IsTiShen = false;
    public bool IsShowGM = false;
    public bool IsAutoShowGongGao = false;
    //JIT按需的，先禁用
    public bool IsJITOnDemand = false;
    //是否使用 C#反射，编译通不过的时候, 直接强制 = false
    public bool UseAsemblyRelect = false;
    //是否使用 线程，编译通不过的时候强制 = false
    public bool IsUseThread = false;
    public const bool IsZiAn = true;
    /// <summary>
    /// Built by the static initializer when the type is first used, so the event manager and
    /// GameVersion already exist when any caller reads Instance.
    /// </summary>
    private static readonly GfxLogicBrige _instance = new GfxLogicBrige();
    public string TxtServerList = "";
    public string TxtNoticeList = "";
    public string TxtMaintainInfo = "";
    public string TxtSecServerList = "";
    public string UMID = "";
    
    public float GameStartTime = 0.0f;
    
    private bool isAutocombat = false;
    public bool IsSceneLoading = false;
    public bool UseTcp = false;
    /// <summary>
    /// Holds only the third dot-separated part of the code version, and stays 0 until
    /// SetCodeVersion parses one.
    /// </summary>
    private int _nCodeVersion = 0;
    public static bool IsCustomAccount = false;
    /// <summary>
    /// Private, so _instance is the only object. In the Unity editor it also sets m_BatchSubVersion
    /// to "2", which sends WriteLoadFailName to the second-batch path.
    /// </summary>
    private GfxLogicBrige()
    {
        _gfxEventManager = new GfxEventManager();
        GameVersion = Application.version;
        if(EnvUtils.IsUnity_Editor())
        {
            m_BatchSubVersion = "2";
        }
    }

    public static GfxLogicBrige Instance
    {
        get
        {
            return _instance;
        }
    }

    public static GfxEventManager GfxEventManager
    {
        get
        {
            return _instance._gfxEventManager;
        }
    }

    /// <summary>
    /// 设置是否在天空中
    /// </summary>
    /// <param name="bInSky"></param>
    public void SetIsInSky(bool bInSky)
    {
        _bInSky = bInSky;
    }

    public bool IsInSky()
    {
        return _bInSky;
    }

    public void SetIsMoving(bool bMoving)
    {
        _bMoving = bMoving;
    }
    public bool IsMoving()
    {
        return _bMoving;
    }

    public void SetIsMount(bool bMount)
    {
        _bMount = bMount;
    }

    public bool IsMount()
    {
        return _bMount;
    }

    public void SetIsBloodAwaken( bool bBloodAwaken )
    {
        m_bBloodAwaken = bBloodAwaken;
    }

    public  bool IsBloodAwaken( )
    {
        return m_bBloodAwaken;
    }

    public void SetIsDynamicBone(bool bDynamicBone)
    {
        _bDynamicBone = bDynamicBone;
    }

    public bool IsDynamicBone()
    {
        return _bDynamicBone;
    }

    public bool    IsTiShenFu()
    {
       return IsTiShen;
    }

    public bool    IsShowGMBtn()
    {
        return   IsShowGM;
    }

    public  bool    IsAutoGongGao()
    {
        return IsAutoShowGongGao;
    }

    public  bool     GetJitODemand()
    {
        return IsJITOnDemand;
    }

    public bool IsUseAssemblyReflect()
    {
        return UseAsemblyRelect;
    }

    public string DeviceId { get; set; }
    public string ChannelType { get; set; }
    public string Idfa { get; set; }
    public string DeviceSN { get; set; }
    public string MacAddr { get; set; }
    public string UUIDInKeyChain { get; set; }

    public CameraEffectManager CameraEffectManager { get; set; }
    public AssetBundleManager ABManager { get; set; }

    public int CurSceneId { get; set; }
    public bool OutOfAutoOnMainMissionLevel { get; set; }
    public string GameVersion { get; set; }
    public GameObject GoMainPlayer { get; set; }
    public int MenPai { get; set; } //主角门派
    public SceneLogic SceneLogic { get; set; }

    /// <summary>
    /// Every assignment fires Gfx_ResetStartTime through the shared event manager, even one that
    /// keeps the same value.
    /// </summary>
    public bool IsAutocombat
    {
        get { return isAutocombat; }
        set
        {
            isAutocombat = value;
            GfxEventManager.FireEvent(GfxEventType.Gfx_ResetStartTime);
        }
    }

    public string ServerName { get; set; }

    public string FirstLightMap { get; set; }
    public string SecLightMap { get; set; }

    public bool EnableSFX { get; set; }
    public float ButtonSoundVolume { get; set; }

    public bool IsFitting { get; set; }
    public bool IsFittingMount { get; set; }

    public bool MainPlayerDie { get; set; }

    public UnityEngine.AI.NavMeshAgent NavAgent { get; set; }
    public int SceneSpecialEffectState { get; set; }
    public int SceneSpecialModelAndEffectState { get; set; }
    public int CurMainMissionId { get; set; }

    private List<float> _SceneCullParams = new List<float>();
    /// <summary>
    /// Returns the live list, which is never replaced, so callers fill or clear it in place.
    /// </summary>
    public List<float> SceneCullParams
    {
        get { return _SceneCullParams; }
    }
    public int GetCodeVersion()
    {
        return _nCodeVersion;
    }

    private string _strClientVersion = "";
    public string GetClientVersion()
    {
        return _strClientVersion;
    }

    public void SetCodeVersion(string strCodeVersion)
    {
        string[] str = strCodeVersion.Split('.');
        if(str.Length == 4)
        {
            int.TryParse(str[2], out _nCodeVersion);
        }
    }

    public void SetClientVersion(string strClientVersion)
    {
        _strClientVersion = strClientVersion;
    }

    /// <summary>
    /// Both ShowTips overloads fire the same Gfx_ShowTips event type; this one carries an int id
    /// and the next one carries text.
    /// </summary>
    public void ShowTips(int nId)
    {
        _gfxEventManager.FireEvent<int>(GfxEventType.Gfx_ShowTips, nId);
    }

    public void ShowTips(string strTips)
    {
        _gfxEventManager.FireEvent<string>(GfxEventType.Gfx_ShowTips, strTips);
    }

    public void ShowTipsForScriptMain( string strTips )
    {
        _gfxEventManager.FireEvent<string>( GfxEventType.Gfx_ShowTipsForScriptMain, strTips );
    }

    /// <summary>
    /// Returns an empty list while appDomain is unset or after ResetAppDomin. Otherwise it returns
    /// the ReflectionType of each type ILRuntime has loaded.
    /// </summary>
    public List<Type> GetHotfixTypes()
    {
        if (appDomain == null)
            return new List<Type>();

        return  appDomain.LoadedTypes.Values.Select(x => x.ReflectionType).ToList();
    }

    /// <summary>
    /// 是否第二批资源下次进入还会弹出更新
    /// </summary>
    /// 
    public bool IsUpdateSubResources
    {
        get
        {
            int nValue = PlayerPrefs.GetInt("keyIsUpdateSubResources", 0);
            return nValue == 1;
        }
        set
        {
            PlayerPrefs.SetInt("keyIsUpdateSubResources", value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 是否打开了 第一批资源更新弹出框
    /// </summary>
    public bool IsFirstUpdateSubResources
    {
        get
        {
            int nValue = PlayerPrefs.GetInt("keyIsFirstUpdateSubResources", 0);
            return nValue == 1;
        }
        set
        {
            PlayerPrefs.SetInt("keyIsFirstUpdateSubResources", value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Checked against "0" only when the failure log first opens; it is "-99" by default and "2" in
    /// the editor.
    /// </summary>
    public string m_BatchSubVersion = "-99";
    /// <summary>
    /// Names already written in this run, used so that a name is logged once per run. The files
    /// open in append mode, so they may also hold names from earlier runs.
    /// </summary>
    private List<string> m_CacheLoad = new List<string>();
    private List<string> m_CacheLoadFail = new List<string>();
    /// <summary>
    /// Opens the append-mode UTF-8 writer on the first call and keeps it. A name is written and
    /// flushed only the first time it is seen, so each written line is already on disk.
    /// </summary>
    public void WriteABName(string name)
    {
        if(streamWriter == null)
        {
            streamWriter = new StreamWriter(PathConfig.ABResFilePath,true,Encoding.UTF8);
        }
        if(!m_CacheLoad.Contains(name))
        {
            m_CacheLoad.Add(name);
            streamWriter.WriteLine(name);
            streamWriter.Flush();
        }
    }
    
    /// <summary>
    /// The target file is fixed when the writer first opens: "0" selects the first-batch path and
    /// any other value selects the second. Later changes to m_BatchSubVersion do not move an open
    /// writer.
    /// </summary>
    public void WriteLoadFailName(string name)
    {
        if(streamFailWriter == null)
        {
            if(Instance.m_BatchSubVersion.Equals("0"))
            {
                streamFailWriter = new StreamWriter(PathConfig.LoadFailResFilePathFirst,true,Encoding.UTF8);
            }
            else
            {
                streamFailWriter = new StreamWriter(PathConfig.LoadFailResFilePathSecond,true,Encoding.UTF8);
            }
        }
        if(!m_CacheLoadFail.Contains(name))
        {
            m_CacheLoadFail.Add(name);
            streamFailWriter.WriteLine(name);
            streamFailWriter.Flush();
        }
    }
    
    public void FileDispose()
    {
    }

    private StreamWriter streamWriter;
    private StreamWriter streamFailWriter;

    /// <summary>
    /// Assigned from outside; GetHotfixTypes reads it and ResetAppDomin clears it.
    /// </summary>
    public ILRuntime.Runtime.Enviorment.AppDomain appDomain;

    public void ResetAppDomin()
    {
        appDomain = null;
    }
}

/// <summary>
/// 动态热更脚本，特性绑定ILRuntime类
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public class ILAdapterAttribute : System.Attribute
{
    /// <summary>
    /// Takes no arguments and stores nothing; the attribute only marks a class, at most once per
    /// class.
    /// </summary>
    public ILAdapterAttribute()
    {
    }
}
