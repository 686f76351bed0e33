using System;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Wires every generated fast-call binding into one script domain and caches the value-type
    /// binders for Vector3, Quaternion and Vector2 in static fields. The static fields are shared
    /// by every domain in the process, so they reflect whichever domain ran Initialize last.
    /// </summary>
    class CLRBindings
    {


		/// <summary>
		/// Call this once for each domain before any script runs, so script calls into these CLR
		/// types take the bound paths. Any value-type binders must already be registered on the
		/// domain before this runs, because the last three lines read them back. The unsafe
		/// modifier lets this method sit beside the pointer-based binding code, although this body
		/// itself uses no pointers.
		/// </summary>
		public unsafe static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
		{

			// Each Register call adds one type's bindings to the given domain, and the calls run
			// in the order listed. A type that scripts use but that has no Register call here
			// still works through the domain's default, non-bound path.
			System_Text_StringBuilder_Binding.Register(app);
			System_Object_Binding.Register(app);
			System_IO_File_Binding.Register(app);
			System_IO_TextReader_Binding.Register(app);
			System_IDisposable_Binding.Register(app);
			System_IO_Path_Binding.Register(app);
			System_IO_Directory_Binding.Register(app);
			// Closed generic delegate, collection and enumerator types each get their own binding.
			// A script that uses a new type argument, such as a List of some other element type,
			// is not covered by any line here.
			System_Func_2_String_String_Binding.Register(app);
			System_Func_2_String_Byte_Array_Binding.Register(app);
			System_String_Binding.Register(app);
			System_Action_Binding.Register(app);
			UnityEngine_WaitForEndOfFrame_Binding.Register(app);
			System_NotSupportedException_Binding.Register(app);
			System_Collections_Generic_List_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding.Register(app);
			System_Exception_Binding.Register(app);
			System_Collections_Generic_HashSet_1_Int32_Binding.Register(app);
			// Nested enumerator, key-collection and value-collection types have bindings separate
			// from their parent collection. A foreach over a dictionary needs these lines as well
			// as the dictionary's own line.
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
			System_Char_Binding.Register(app);
			System_Activator_Binding.Register(app);
			System_Int32_Binding.Register(app);
			System_Int64_Binding.Register(app);
			UnityEngine_Object_Binding.Register(app);
			UnityEngine_Vector3_Binding.Register(app);
			System_Collections_Generic_Queue_1_String_Binding.Register(app);
			UnityEngine_Transform_Binding.Register(app);
			UnityEngine_GameObject_Binding.Register(app);
			UnityEngine_Behaviour_Binding.Register(app);
			UnityEngine_AI_NavMeshAgent_Binding.Register(app);
			BillBoard_Binding.Register(app);
			UnityEngine_Time_Binding.Register(app);
			UnityEngine_Random_Binding.Register(app);
			UnityEngine_Mathf_Binding.Register(app);
			UnityEngine_Quaternion_Binding.Register(app);
			System_Collections_Generic_List_1_Int32_Binding.Register(app);
			System_Array_Binding.Register(app);
			System_DateTime_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Boolean_Binding.Register(app);
			LitJson_JsonData_Binding.Register(app);
			ChanConnector_Binding.Register(app);
			ServerTimeHelper_Binding.Register(app);
			AttributeList_Binding.Register(app);
			System_Collections_Generic_List_1_GameObject_Binding.Register(app);
			System_Collections_Generic_List_1_UILabel_Binding.Register(app);
			System_Collections_Generic_List_1_UISprite_Binding.Register(app);
			System_Collections_Generic_List_1_UITexture_Binding.Register(app);
			UnityEngine_Camera_Binding.Register(app);
			UIWidget_Binding.Register(app);
			System_Collections_Generic_List_1_UIButton_Binding.Register(app);
			UIButton_Binding.Register(app);
			EventDelegate_Binding.Register(app);
			System_Collections_Generic_List_1_EventDelegate_Binding.Register(app);
			UnityEngine_Component_Binding.Register(app);
			System_TimeSpan_Binding.Register(app);
			UILabel_Binding.Register(app);
			System_Collections_Generic_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			UIScrollView_Binding.Register(app);
			UIGrid_Binding.Register(app);
			TexutrueLoadTask_Binding.Register(app);
			GameFramework_AssetBundleManager_Binding.Register(app);
			UIRoot_Binding.Register(app);
			System_Collections_Generic_List_1_UIRoot_Binding.Register(app);
			BitOperator_Binding.Register(app);
			UnityEngine_Collider_Binding.Register(app);
			UITable_Binding.Register(app);
			UIEventListener_Binding.Register(app);
			System_Convert_Binding.Register(app);
			UIButtonColor_Binding.Register(app);
			NGUITools_Binding.Register(app);
			Shark_NetWorkHelper_Binding.Register(app);
			EnvUtils_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Int32_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_List_1_Int64_Binding.Register(app);
			System_Collections_Generic_Queue_1_Int64_Binding.Register(app);
			UIInput_Binding.Register(app);
			UIPageControl_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_KeyCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
			System_Math_Binding.Register(app);
			GfxLogicBrige_Binding.Register(app);
			GfxEventManager_Binding.Register(app);
			LitJson_JsonMapper_Binding.Register(app);
			System_Collections_IDictionary_Binding.Register(app);
			UIDragScrollView_Binding.Register(app);
			UIToggle_Binding.Register(app);
			UnityEngine_Debug_Binding.Register(app);
			UITweener_Binding.Register(app);
			UnityEngine_WaitForSeconds_Binding.Register(app);
			TweenScale_Binding.Register(app);
			UISprite_Binding.Register(app);
			TweenRotation_Binding.Register(app);
			System_Single_Binding.Register(app);
			System_Collections_Generic_List_1_Transform_Binding.Register(app);
			UIProgressBar_Binding.Register(app);
			ProUIButton_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_GameObject_Binding.Register(app);
			UnityEngine_Vector2_Binding.Register(app);
			UIPanel_Binding.Register(app);
			System_Collections_Generic_List_1_GameObject_Binding_Enumerator_Binding.Register(app);
			UnityEngine_Application_Binding.Register(app);
			System_Action_1_Int32_Binding.Register(app);
			UnityEngine_ColorUtility_Binding.Register(app);
			UnityEngine_Color_Binding.Register(app);
			System_Collections_Generic_List_1_AnimationCurve_Binding.Register(app);
			UIRect_Binding.Register(app);
			UnityEngine_Keyframe_Binding.Register(app);
			UnityEngine_AnimationCurve_Binding.Register(app);
			UIBasicSprite_Binding.Register(app);
			TweenPosition_Binding.Register(app);
			StartCoroutineManager_Binding.Register(app);
			UnityEngine_MonoBehaviour_Binding.Register(app);
			UIEventListener_Binding_VoidDelegate_Binding.Register(app);
			System_Collections_Generic_List_1_String_Binding.Register(app);
			System_Collections_Generic_List_1_Object_Binding.Register(app);
			UICenterOnChild_Binding.Register(app);
			UnityEngine_Input_Binding.Register(app);
			UICamera_Binding.Register(app);
			UnityEngine_Physics_Binding.Register(app);
			UnityEngine_RaycastHit_Binding.Register(app);
			UnityEngine_Touch_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Boolean_Binding.Register(app);
			UIWrapContentHelper_Binding.Register(app);
			System_Collections_Generic_List_1_List_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Int32_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_List_1_Int32_Binding.Register(app);
			SpringPanel_Binding.Register(app);
			GrayUISprite_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_GameObject_Binding.Register(app);
			UnityEngine_Renderer_Binding.Register(app);
			UnityEngine_Material_Binding.Register(app);
			NGUIMath_Binding.Register(app);
			UnityEngine_Bounds_Binding.Register(app);
			UnityEngine_BoxCollider_Binding.Register(app);
			System_Random_Binding.Register(app);
			URLConfig_Binding.Register(app);
			DownloadHelper_Binding.Register(app);
			UnityEngine_Networking_UnityWebRequest_Binding.Register(app);
			UnityEngine_Networking_DownloadHandler_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_PreloadRsTask_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Texture_Binding.Register(app);
			PreloadRsTask_Binding.Register(app);
			QKDot_Binding.Register(app);
			System_Type_Binding.Register(app);
			System_Reflection_MethodInfo_Binding.Register(app);
			System_Reflection_MethodBase_Binding.Register(app);
			AndroidFuction_Binding.Register(app);
			GameStatics_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_PreloadRsTask_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_String_PreloadRsTask_Binding.Register(app);
			GameFramework_AssetBundleLoader_Binding.Register(app);
			GameFramework_AssetBundleInfo_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Texture_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_String_Texture_Binding.Register(app);
			GfxPlayerPrefsData_Binding.Register(app);
			UnityEngine_SystemInfo_Binding.Register(app);
			System_Threading_ThreadPool_Binding.Register(app);
			QQGameWebSocket_Binding.Register(app);
			System_Boolean_Binding.Register(app);
			VideoPlayerControl_Binding.Register(app);
			UnityEngine_Networking_UnityWebRequestTexture_Binding.Register(app);
			UnityEngine_Networking_DownloadHandlerTexture_Binding.Register(app);
			UnityEngine_Video_VideoPlayer_Binding.Register(app);
			System_Collections_Generic_List_1_Single_Binding.Register(app);
			UnityEngine_Vector4_Binding.Register(app);
			UnityEngine_Animator_Binding.Register(app);
			UnityEngine_Events_UnityEvent_Binding.Register(app);
			TweenAlpha_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_GameObject_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_GameObject_Binding.Register(app);
			UnityEngine_Shader_Binding.Register(app);
			CharModelLoadTask_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Int32_Binding.Register(app);
			ShenWangDianCamera_Binding.Register(app);
			System_Collections_Generic_List_1_SkinnedMeshRenderer_Binding.Register(app);
			UnityEngine_MaterialPropertyBlock_Binding.Register(app);
			ShaderProp_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_UILabel_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_UILabel_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_UILabel_Binding.Register(app);
			PhysicHelper_Binding.Register(app);
			System_Collections_Generic_List_1_Vector3_Binding.Register(app);
			UIEventTrigger_Binding.Register(app);
			System_TimeZone_Binding.Register(app);
			CameraEffectManager_Binding.Register(app);
			System_Collections_Generic_List_1_IEnumerator_Binding.Register(app);
			ProfilerUtil_Binding.Register(app);
			System_Reflection_MemberInfo_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_String_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_String_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_Dictionary_2_String_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_String_ILTypeInstance_Binding.Register(app);
			System_GC_Binding.Register(app);
			System_Collections_Generic_List_1_UIPageControl_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Int32_Binding_KeyCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Int32_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
			System_Security_Cryptography_MD5CryptoServiceProvider_Binding.Register(app);
			System_IO_FileStream_Binding.Register(app);
			System_Security_Cryptography_HashAlgorithm_Binding.Register(app);
			System_IO_Stream_Binding.Register(app);
			System_BitConverter_Binding.Register(app);
			System_IO_StreamReader_Binding.Register(app);
			System_IO_StreamWriter_Binding.Register(app);
			System_IO_TextWriter_Binding.Register(app);
			System_Collections_Generic_List_1_UIPanel_Binding.Register(app);
			System_Collections_Generic_List_1_MeshRenderer_Binding.Register(app);
			EffectLoadTask_Binding.Register(app);
			LoadTask_Binding.Register(app);
			UnityEngine_Screen_Binding.Register(app);
			UnityEngine_Ray_Binding.Register(app);
			UnityEngine_AI_NavMesh_Binding.Register(app);
			UnityEngine_AI_NavMeshHit_Binding.Register(app);
			UnityEngine_Animation_Binding.Register(app);
			UnityEngine_TrackedReference_Binding.Register(app);
			UnityEngine_AnimationState_Binding.Register(app);
			UnityEngine_LineRenderer_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_GameObject_Binding.Register(app);
			EffectLoadTask_Binding_PlayEffectDelegate_Binding.Register(app);
			UnityEngine_ParticleSystem_Binding.Register(app);
			UnityEngine_ParticleSystem_Binding_MinMaxCurve_Binding.Register(app);
			UnityEngine_ParticleSystem_Binding_MainModule_Binding.Register(app);
			ProjectorManager_Binding.Register(app);
			// Adapter types let CLR collections hold script objects that derive from CLR base
			// types or interfaces. The binding is for the adapter class, not for the script class
			// behind it.
			System_Collections_Generic_List_1_CoroutineAdapter_Binding_Adaptor_Binding.Register(app);
			System_Collections_Generic_List_1_ICompareAdapter_Binding_Adaptor_Binding.Register(app);
			CameraLogic_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Single_Binding.Register(app);
			UnityEngine_LayerMask_Binding.Register(app);
			UnityEngine_CapsuleCollider_Binding.Register(app);
			PowerSavingModel_Binding.Register(app);
			System_Collections_Generic_Queue_1_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Transform_Binding.Register(app);
			DynamicBone_Binding.Register(app);
			CharModelLoadTask_Binding_LoadSingleFinish_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Single_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_Single_Binding.Register(app);
			UnityEngine_Resources_Binding.Register(app);
			ArtifactMoveControl_Binding.Register(app);
			System_Linq_Enumerable_Binding.Register(app);
			System_Collections_Generic_IEnumerable_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_IEnumerator_1_ILTypeInstance_Binding.Register(app);
			System_Collections_IEnumerator_Binding.Register(app);
			UnityEngine_AI_NavMeshPath_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_CoroutineAdapter_Binding_Adaptor_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_List_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_CoroutineAdapter_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_CoroutineAdapter_Binding_Adaptor_Binding.Register(app);
			System_Collections_Generic_List_1_UInt64_Binding.Register(app);
			SpeechRecogConnector_Binding.Register(app);
			ISpeechRecogPlatWrapper_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_UInt64_Byte_Array_Binding.Register(app);
			NGUIText_Binding.Register(app);
			System_UInt64_Binding.Register(app);
			System_Collections_Generic_HashSet_1_Char_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Char_List_1_String_Binding.Register(app);
			System_ValueTuple_3_ILTypeInstance_Int32_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Int64_Binding.Register(app);
			System_Collections_IDictionaryEnumerator_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Int64_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_List_1_Int64_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_CoroutineAdapter_Binding_Adaptor_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int64_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_Int64_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_Int32_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int64_Int32_Binding.Register(app);
			System_Collections_Generic_Queue_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Queue_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			NavHelper_Binding.Register(app);
			SceneHelper_Binding.Register(app);
			UIAnchor_Binding.Register(app);
			UnityInvoke_Binding.Register(app);
			UnityPlayerInvoke_Binding.Register(app);
			ResTool_Binding.Register(app);
			UnityEngine_Resolution_Binding.Register(app);
			LogToFile_Binding.Register(app);
			UnityEngine_RenderTexture_Binding.Register(app);
			UnityEngine_Texture_Binding.Register(app);
			PrefabLoadTask_Binding.Register(app);
			AspectRatioController_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_List_1_GameObject_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_List_1_GameObject_Binding_ValueCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_List_1_GameObject_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
			UnityEngine_QualitySettings_Binding.Register(app);
			EffectSettingManager_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_PostProcessVolume_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_PostProcessProfile_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_PostProcessEffectSettings_Binding.Register(app);
			LayerCulling_Binding.Register(app);
			PushNotificationConnector_Binding.Register(app);
			GuestureHandler_Binding.Register(app);
			ModifyDataGroup_Binding.Register(app);
			ModifyData_Binding.Register(app);
			AnimationLoadTask_Binding.Register(app);
			WellFired_USGameSetMainPlayer_Binding.Register(app);
			WellFired_USGameSetWing_Binding.Register(app);
			UnityEngine_SkinnedMeshRenderer_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_String_Binding.Register(app);
			UnityEngine_Rigidbody_Binding.Register(app);
			System_Collections_Generic_List_1_PreloadRsTask_Binding.Register(app);
			TablesLoadTask_Binding.Register(app);
			System_Collections_Generic_HashSet_1_Type_Binding.Register(app);
			System_Collections_Generic_HashSet_1_Type_Binding_Enumerator_Binding.Register(app);
			System_Environment_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_SoundClip_Binding.Register(app);
			SoundClip_Binding.Register(app);
			SoundLoadtask_Binding_GetSoundClipDelegate_Binding.Register(app);
			SoundLoadtask_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_AssetBundleLoader_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_SoundClip_Binding_ValueCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_SoundClip_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
			UnityEngine_AudioSource_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Single_Binding.Register(app);
			SoundClipParam_Binding.Register(app);
			UnityEngine_AudioClip_Binding.Register(app);
			UnityEngine_AudioListener_Binding.Register(app);
			StoryAnimationLoadTask_Binding.Register(app);
			USSetLabel_Binding.Register(app);
			WellFired_USSequencer_Binding.Register(app);
			WellFired_StoryPurseControl_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_String_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Int32_Binding_KeyCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Int32_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
			JoyStickLogic_Binding.Register(app);
			UILoadTask_Binding.Register(app);
			System_Collections_Generic_List_1_Type_Binding.Register(app);
			ProtoBuf_PType_Binding.Register(app);
			OcWatchDog_Binding.Register(app);
			System_Threading_Thread_Binding.Register(app);
			UpdateUILogic_Binding.Register(app);
			UILabelStrDicDataProvider_Binding.Register(app);
			System_Collections_Generic_List_1_Boolean_Binding.Register(app);
			System_Action_1_String_Binding.Register(app);
			System_Double_Binding.Register(app);
			// Arrays and two-dimensional arrays are separate CLR types from their element type and
			// are bound on their own lines, here and in the Array2 lines below.
			UnityEngine_Vector3_Array_Binding.Register(app);
			GfxUtils_Binding.Register(app);
			System_Collections_Generic_List_1_Int32_Binding_Enumerator_Binding.Register(app);
			UnityEngine_SpriteRenderer_Binding.Register(app);
			UnityEngine_Sprite_Binding.Register(app);
			UnityEngine_SortingLayer_Binding.Register(app);
			System_Byte_Binding.Register(app);
			System_Collections_Generic_List_1_List_1_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Boolean_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_Boolean_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_String_Binding.Register(app);
			System_Collections_Generic_List_1_Vector2_Binding.Register(app);
			UnityEngine_PlayerPrefs_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Int64_Binding.Register(app);
			UIPlaySound_Binding.Register(app);
			ProUIButton_Binding_VoidDelegate_Binding.Register(app);
			UIAttributePage_Binding.Register(app);
			UIRect_Binding_AnchorPoint_Binding.Register(app);
			TweenSlider_Binding.Register(app);
			UIPlayTween_Binding.Register(app);
			System_Collections_Generic_List_1_TweenRotation_Binding.Register(app);
			System_Text_RegularExpressions_Regex_Binding.Register(app);
			System_Collections_Generic_IDictionary_2_Int32_ILTypeInstance_Binding.Register(app);
			GrayUITexture_Binding.Register(app);
			WellFired_TheInheritEvent_Binding.Register(app);
			System_Action_1_ILTypeInstance_Binding.Register(app);
			System_Int32_Array2_Binding.Register(app);
			UILabel_Array2_Binding.Register(app);
			System_Collections_Generic_Queue_1_GameObject_Binding.Register(app);
			System_Collections_Generic_List_1_TweenPosition_Binding.Register(app);
			UnityEngine_Rect_Binding.Register(app);
			System_Collections_Generic_List_1_Rect_Binding.Register(app);
			UIPanelResetHelper_Binding.Register(app);
			UnityEngine_Graphics_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_ArtifactMoveControl_Binding.Register(app);
			System_Collections_Generic_List_1_ArtifactMoveControl_Binding.Register(app);
			DestinyCamera_Binding.Register(app);
			System_Collections_Generic_ICollection_1_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_IEnumerable_1_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_IEnumerator_1_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
			UnityEngine_Color32_Binding.Register(app);
			System_Collections_Generic_List_1_List_1_Object_Binding.Register(app);
			System_Collections_Generic_Stack_1_GameObject_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_List_1_Renderer_Binding.Register(app);
			SetSkinRenderType_Binding.Register(app);
			System_Collections_Generic_Stack_1_Int32_Binding.Register(app);
			UISpriteAnimation_Binding.Register(app);
			System_Collections_Generic_List_1_UIAtlas_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_Boolean_Binding.Register(app);
			UIViewport_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_GameObject_Int32_Binding.Register(app);
			System_Collections_Generic_List_1_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
			UIWrapContent_Binding.Register(app);
			System_Text_RegularExpressions_MatchCollection_Binding.Register(app);
			System_Text_RegularExpressions_Match_Binding.Register(app);
			System_Text_RegularExpressions_GroupCollection_Binding.Register(app);
			UnityEngine_WaitUntil_Binding.Register(app);
			System_Collections_Generic_LinkedList_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_LinkedListNode_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_LinkedList_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_List_1_KeyCode_Binding.Register(app);
			KeyEvent_Binding.Register(app);
			UICamera_Binding_MouseOrTouch_Binding.Register(app);
			NGUIDebug_Binding.Register(app);
			TweenColor_Binding.Register(app);
			System_Collections_Generic_List_1_UIToggle_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Array_Binding.Register(app);
			UnityEngine_Matrix4x4_Binding.Register(app);
			System_Collections_ArrayList_Binding.Register(app);
			ScrollviewItemFit_Binding.Register(app);
			TweenText_Binding.Register(app);
			System_Collections_Generic_List_1_GrayUISprite_Binding.Register(app);
			System_Collections_Generic_List_1_Byte_Binding.Register(app);
			System_Collections_Generic_Queue_1_Coroutine_Binding.Register(app);
			RealTime_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_ColorGrading_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Color_Binding.Register(app);
			TakePhotoConnector_Binding.Register(app);
			ITakePhotoWrapper_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_GameObject_GameObject_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_GameObject_GameObject_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_GameObject_GameObject_Binding.Register(app);
			UIAtlas_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_String_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int64_String_Binding.Register(app);
			UIDragDropItem_Binding.Register(app);
			UICustomWrapContent_Binding.Register(app);
			UIParticleClip_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int64_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int64_List_1_ILTypeInstance_Binding.Register(app);
			EventDelegate_Binding_Callback_Binding.Register(app);
			SceneLoadTask_Binding.Register(app);
			UnityEngine_SceneManagement_SceneManager_Binding.Register(app);
			UnityEngine_SceneManagement_Scene_Binding.Register(app);
			UnityEngine_AsyncOperation_Binding.Register(app);
			ClipSlider_Binding.Register(app);
			UnityEngine_WaitForFixedUpdate_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Single_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_KeyValuePair_2_Int32_Boolean_Binding.Register(app);
			System_Collections_Generic_List_1_KeyValuePair_2_Int32_Boolean_Binding.Register(app);
			System_Collections_IList_Binding.Register(app);
			System_Collections_Generic_List_1_TweenAlpha_Binding.Register(app);
			System_Collections_Generic_List_1_TweenScale_Binding.Register(app);
			UnityEngine_Vector3_Array2_Binding.Register(app);
			System_Action_1_Object_Binding.Register(app);
			OutLog_Binding.Register(app);
			PhoneInfoLogicHelper_Binding.Register(app);
			TweenCombatText_Binding.Register(app);
			UITexture_Binding.Register(app);
			System_Collections_Generic_List_1_Font_Binding.Register(app);
			UnityEngine_Font_Binding.Register(app);
			UnityEngine_CharacterInfo_Binding.Register(app);
			System_Collections_Generic_List_1_Material_Binding.Register(app);
			System_Collections_Generic_List_1_CombineInstance_Binding.Register(app);
			UnityEngine_CombineInstance_Binding.Register(app);
			UnityEngine_Mesh_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Matrix4x4_Binding.Register(app);
			UnityEngine_BoneWeight_Binding.Register(app);
			System_Collections_Generic_HashSet_1_Transform_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Transform_Matrix4x4_Binding.Register(app);
			TextureNotUITextureLoadTask_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_Bloom_Binding.Register(app);
			System_Collections_Generic_List_1_RuntimeAnimatorController_Binding.Register(app);
			RecognizerCallBack_Binding.Register(app);
			GestureRecognizer_Binding.Register(app);
			PinchGesture_Binding.Register(app);
			FingerGesturesExtensions_Binding.Register(app);
			Gesture_Binding.Register(app);
			FingerGestures_Binding_FingerList_Binding.Register(app);
			ContinuousGesture_Binding.Register(app);
			FingerGestures_Binding_Finger_Binding.Register(app);
			DragGesture_Binding.Register(app);
			System_Action_2_Int32_Boolean_Binding.Register(app);
			System_Action_2_Int32_ILTypeInstance_Binding.Register(app);
			System_Text_ASCIIEncoding_Binding.Register(app);
			System_Text_Encoding_Binding.Register(app);
			System_Action_3_ILTypeInstance_Int32_Boolean_Binding.Register(app);
			System_Action_2_ILTypeInstance_Boolean_Binding.Register(app);
			System_Collections_Generic_List_1_ParticleSystem_Array_Binding.Register(app);
			SoulPowerMoveControl_Binding.Register(app);
			System_Collections_Generic_Queue_1_Vector3_Binding.Register(app);
			System_Collections_Generic_List_1_List_1_UILabel_Binding.Register(app);
			UIButtonScale_Binding.Register(app);
			System_Collections_Generic_List_1_KeyValuePair_2_Int32_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
			System_NotImplementedException_Binding.Register(app);
			UIDrawCall_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Type_Binding.Register(app);
			UILoadTask_Binding_OnOpenUIDelegate_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_GameObject_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_String_GameObject_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_GameObject_Binding_KeyCollection_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_GameObject_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Color_Binding.Register(app);
			PreloadLst_Binding.Register(app);
			System_Collections_Generic_List_1_UIAtlas_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_UISprite_Binding.Register(app);
			System_Net_WebRequest_Binding.Register(app);
			System_IAsyncResult_Binding.Register(app);
			System_Threading_WaitHandle_Binding.Register(app);
			System_Net_WebResponse_Binding.Register(app);
			System_Net_WebException_Binding.Register(app);
			System_Threading_EventWaitHandle_Binding.Register(app);
			System_ArgumentNullException_Binding.Register(app);
			System_Net_HttpWebRequest_Binding.Register(app);
			System_Collections_Generic_ICollection_1_KeyValuePair_2_String_String_Binding.Register(app);
			System_Collections_Generic_IEnumerable_1_KeyValuePair_2_String_String_Binding.Register(app);
			System_Collections_Generic_IEnumerator_1_KeyValuePair_2_String_String_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_String_String_Binding.Register(app);
			System_Collections_Specialized_NameValueCollection_Binding.Register(app);
			System_Collections_Generic_IDictionary_2_String_String_Binding.Register(app);
			System_Collections_Generic_IEnumerable_1_String_Binding.Register(app);
			System_Collections_Generic_IEnumerator_1_String_Binding.Register(app);
			System_Threading_ManualResetEvent_Binding.Register(app);
			System_Collections_Generic_List_1_KeyValuePair_2_Int32_List_1_Delegate_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_List_1_Delegate_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_Delegate_Binding.Register(app);
			System_Collections_Generic_List_1_Delegate_Binding.Register(app);
			// These Action bindings cover the exact parameter lists that callbacks use. Delegate
			// bindings match on the full closed type, so changing one callback's parameters needs
			// a matching line here.
			System_Action_3_Int32_Int32_Int32_Binding.Register(app);
			System_Action_2_Int32_Int32_Binding.Register(app);
			System_Action_1_Boolean_Binding.Register(app);
			System_Action_4_List_1_ILTypeInstance_List_1_Int32_Int32_Boolean_Binding.Register(app);
			System_Action_5_List_1_ILTypeInstance_List_1_Int32_Int32_Int32_Boolean_Binding.Register(app);
			System_Action_3_Int32_Int32_Boolean_Binding.Register(app);
			System_Action_3_Boolean_Int32_Int32_Binding.Register(app);
			System_Action_3_Int32_Int32_ILTypeInstance_Binding.Register(app);
			System_Action_1_Int64_Binding.Register(app);
			System_Action_2_Object_Int32_Binding.Register(app);
			System_Action_6_List_1_ILTypeInstance_List_1_Int32_Int32_Int32_Int32_Int32_Binding.Register(app);
			System_Action_4_Int32_Int32_Int32_Int32_Binding.Register(app);
			System_Action_2_Boolean_Int32_Binding.Register(app);
			System_Action_5_String_Single_Int32_GameObject_Single_Binding.Register(app);
			System_Action_1_List_1_ILTypeInstance_Binding.Register(app);
			System_Action_3_String_Int64_Int32_Binding.Register(app);
			System_Action_6_String_Int32_Int32_Int64_Boolean_Int32_Binding.Register(app);
			System_Action_3_Int32_Single_Action_1_Object_Binding.Register(app);
			System_Action_4_ILTypeInstance_ILTypeInstance_Int32_GameObject_Binding.Register(app);
			System_Action_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
			System_Action_3_Int32_Int32_List_1_ILTypeInstance_Binding.Register(app);
			System_Action_3_Int32_String_Int32_Binding.Register(app);
			System_Action_2_Int32_String_Binding.Register(app);
			System_Action_4_List_1_ILTypeInstance_List_1_Int32_Int32_Int32_Binding.Register(app);
			System_Action_2_Boolean_Boolean_Binding.Register(app);
			System_Action_2_List_1_Int32_List_1_Int32_Binding.Register(app);
			System_Action_3_Int32_Boolean_Boolean_Binding.Register(app);
			System_Action_1_Single_Binding.Register(app);
			System_Action_5_Int32_ILTypeInstance_Int32_Int32_Int32_Binding.Register(app);
			System_Action_4_List_1_ILTypeInstance_Int32_Int32_Int32_Binding.Register(app);
			System_Action_2_Int64_Int32_Binding.Register(app);
			System_Action_1_List_1_Int32_Binding.Register(app);
			System_Action_2_Int64_Int64_Binding.Register(app);
			System_Action_3_Int32_List_1_Int32_List_1_Int32_Binding.Register(app);
			System_Action_3_Int64_Boolean_Int32_Binding.Register(app);
			System_Action_2_List_1_ILTypeInstance_Int32_Binding.Register(app);
			System_Action_3_Int32_List_1_ILTypeInstance_List_1_Int32_Binding.Register(app);
			System_Action_3_Boolean_Boolean_Boolean_Binding.Register(app);
			System_Action_4_Int32_Int32_Boolean_Int64_Binding.Register(app);
			System_Action_1_List_1_Int64_Binding.Register(app);
			System_Action_4_List_1_ILTypeInstance_List_1_Int32_List_1_Int32_List_1_Int32_Binding.Register(app);
			System_Action_2_Boolean_Int64_Binding.Register(app);
			System_Action_4_Boolean_Int32_ILTypeInstance_Int32_Binding.Register(app);
			System_Action_4_Boolean_Boolean_Boolean_Boolean_Binding.Register(app);
			System_Action_2_List_1_ILTypeInstance_List_1_Int32_Binding.Register(app);
			System_Action_3_Int32_Int64_Int64_Binding.Register(app);
			System_Action_3_Int64_Int64_Boolean_Binding.Register(app);
			System_Action_3_List_1_Int32_Boolean_Int32_Binding.Register(app);
			System_Action_3_ILTypeInstance_ILTypeInstance_Boolean_Binding.Register(app);
			System_Action_4_ILTypeInstance_Int64_Int64_Int64_Binding.Register(app);
			System_Action_2_Int32_Object_Binding.Register(app);
			System_Action_2_Int32_Int64_Binding.Register(app);
			System_Action_3_String_Int32_Int32_Binding.Register(app);
			System_Action_2_ILTypeInstance_Int32_Binding.Register(app);
			System_Action_1_UInt64_Binding.Register(app);
			System_Action_4_Int32_Int32_Int32_Boolean_Binding.Register(app);
			System_Action_3_Int32_Int32_Int64_Binding.Register(app);
			System_Action_2_Boolean_List_1_Int32_Binding.Register(app);
			System_Action_3_Int32_List_1_Int64_String_Binding.Register(app);
			System_Action_4_Int32_List_1_ILTypeInstance_Int32_Int32_Binding.Register(app);
			System_Action_3_List_1_ILTypeInstance_Boolean_Boolean_Binding.Register(app);
			System_Action_4_Boolean_Int32_Int32_Int32_Binding.Register(app);
			System_Action_3_Int64_Int32_Int64_Binding.Register(app);
			System_Action_2_List_1_ILTypeInstance_List_1_ILTypeInstance_Binding.Register(app);
			System_Action_4_String_Int32_Int32_Int64_Binding.Register(app);
			System_Action_5_String_Int32_Int32_Boolean_Int64_Binding.Register(app);
			System_Action_2_List_1_Int64_Boolean_Binding.Register(app);
			System_Action_2_Int32_Action_1_Object_Binding.Register(app);
			System_Action_2_Int64_Boolean_Binding.Register(app);
			System_Action_4_ILTypeInstance_Int32_Action_1_Object_Object_Binding.Register(app);
			System_Action_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
			System_Action_3_ILTypeInstance_Int32_Int32_Binding.Register(app);
			System_Action_3_Int32_List_1_Int32_Byte_Array_Binding.Register(app);
			System_Action_2_List_1_Int32_Byte_Array_Binding.Register(app);
			System_Action_1_GameObject_Binding.Register(app);
			System_Action_3_ILTypeInstance_ILTypeInstance_Int32_Binding.Register(app);
			System_Action_4_Int64_Int32_Int32_Int32_Binding.Register(app);
			System_Action_3_Object_Int32_Boolean_Binding.Register(app);
			System_Action_2_Int32_Single_Binding.Register(app);
			System_Action_2_Int32_Vector3_Binding.Register(app);
			System_Action_5_String_String_String_String_Vector3_Binding.Register(app);
			System_Action_5_Int32_Int64_Int32_Int32_Int32_Binding.Register(app);
			System_Action_4_ILTypeInstance_String_String_String_Binding.Register(app);
			System_Action_3_Int32_Int64_String_Binding.Register(app);
			System_Action_1_Vector3_Binding.Register(app);
			System_Action_2_GameObject_Boolean_Binding.Register(app);
			System_Action_4_Int32_Int32_Int32_ILTypeInstance_Binding.Register(app);
			System_Action_2_ILTypeInstance_Vector3_Binding.Register(app);
			System_Action_4_ILTypeInstance_Int32_Int32_Int32_Binding.Register(app);
			System_Action_2_String_Int32_Binding.Register(app);
			System_Action_3_Int32_Boolean_Int32_Binding.Register(app);
			System_Action_4_Int32_Boolean_Vector3_GameObject_Binding.Register(app);
			System_Action_5_Int32_Int32_Boolean_Vector3_GameObject_Binding.Register(app);
			System_Action_2_Int64_String_Binding.Register(app);
			System_Action_4_Int32_Int32_Boolean_Vector3_Array_Binding.Register(app);
			System_Action_1_Action_Binding.Register(app);
			System_Action_1_EventDelegate_Binding_Callback_Binding.Register(app);
			System_Action_4_Boolean_String_ILTypeInstance_Object_Array_Binding.Register(app);
			System_Action_4_Int32_Int32_Single_Single_Binding.Register(app);
			System_Action_2_Transform_Int32_Binding.Register(app);
			System_Action_1_Transform_Binding.Register(app);
			System_Action_3_ILTypeInstance_ILTypeInstance_ILTypeInstance_Binding.Register(app);
			System_Action_5_Int32_Int32_Int32_Int64_Boolean_Binding.Register(app);
			System_Action_3_String_String_Int32_Binding.Register(app);
			System_Action_2_List_1_ILTypeInstance_Boolean_Binding.Register(app);
			System_Action_2_Int64_List_1_ILTypeInstance_Binding.Register(app);
			System_Action_3_Int32_String_String_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Queue_1_GameObject_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_PrefabItem_Binding.Register(app);
			PrefabItem_Binding.Register(app);
			PrefabCollections_Binding.Register(app);
			System_Reflection_Assembly_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_PrefabItem_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_String_PrefabItem_Binding.Register(app);
			System_Runtime_Remoting_ObjectHandle_Binding.Register(app);
			EventDelegate_Binding_CallbackWithGO_Binding.Register(app);
			// The Stack and UnityAction lines come in pairs, one pair per pooled element type.
			// Adding a pooled element type means adding both lines of its pair.
			System_Collections_Generic_Stack_1_List_1_Int32_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Int32_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_ILTypeInstance_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_GameObject_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_GameObject_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_IEnumerator_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_IEnumerator_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_UIPageControl_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_UIPageControl_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_Object_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Object_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_CoroutineAdapter_Binding_Adaptor_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_CoroutineAdapter_Binding_Adaptor_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_ICompareAdapter_Binding_Adaptor_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_ICompareAdapter_Binding_Adaptor_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_Int64_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Int64_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_String_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_String_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_Transform_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Transform_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_Boolean_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Boolean_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_Delegate_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Delegate_Binding.Register(app);
			System_Collections_Generic_Stack_1_StringBuilder_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_StringBuilder_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_MeshRenderer_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_MeshRenderer_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_SkinnedMeshRenderer_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_SkinnedMeshRenderer_Binding.Register(app);
			System_Collections_Generic_Stack_1_List_1_Material_Binding.Register(app);
			UnityEngine_Events_UnityAction_1_List_1_Material_Binding.Register(app);
			System_Collections_Generic_Queue_1_Int64_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_Queue_1_Action_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_Int64_ILTypeInstance_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_Shader_Binding.Register(app);
			MyTimer_Binding.Register(app);
			System_ArgumentOutOfRangeException_Binding.Register(app);
			System_Buffer_Binding.Register(app);
			System_ArgumentException_Binding.Register(app);
			System_InvalidOperationException_Binding.Register(app);
			System_Threading_Monitor_Binding.Register(app);
			System_Collections_Generic_IList_1_Vector3_Binding.Register(app);
			System_Collections_Generic_ICollection_1_Vector3_Binding.Register(app);
			System_Threading_Interlocked_Binding.Register(app);
			System_Globalization_GregorianCalendar_Binding.Register(app);
			System_Globalization_Calendar_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Type_Object_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Type_Object_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Type_Object_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_List_1_GameObject_Binding_Enumerator_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_List_1_GameObject_Binding.Register(app);
			System_Collections_Generic_List_1_UInt32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Type_ILTypeInstance_Binding.Register(app);
			Shark_NettyWorkHelper_Binding.Register(app);
			System_Net_Sockets_TcpClient_Binding.Register(app);
			System_Collections_Concurrent_ConcurrentQueue_1_Object_Binding.Register(app);
			ProtoNetSerializeHelper_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Int32_Type_Binding.Register(app);
			// The NonGeneric serializer binding gives scripts a path into protobuf-net that passes
			// a Type value instead of a generic argument. Script-defined types cannot be used as
			// CLR generic arguments.
			ProtoBuf_Serializer_Binding_NonGeneric_Binding.Register(app);
			System_IO_MemoryStream_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_Type_Int32_Binding.Register(app);
			System_Collections_Generic_Dictionary_2_String_FileStream_Binding.Register(app);



			// The cast to CLRType holds because Vector3 is a CLR type, so GetType returns a CLR
			// type wrapper for it. The as-cast gives null when no ValueTypeBinder of exactly this
			// generic type is attached. Bound code that reads this field has to cope with null or
			// rely on the binder having been registered first.
			s_UnityEngine_Vector3_Binding_Binder = ((ILRuntime.CLR.TypeSystem.CLRType)app.GetType (typeof(UnityEngine.Vector3))).ValueTypeBinder as ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector3>;
			// Quaternion follows the same rule as Vector3: the field is null unless a
			// ValueTypeBinder of this exact type was registered on the domain before Initialize.
			s_UnityEngine_Quaternion_Binding_Binder = ((ILRuntime.CLR.TypeSystem.CLRType)app.GetType (typeof(UnityEngine.Quaternion))).ValueTypeBinder as ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Quaternion>;
			// Vector2 follows the same rule. The three fields are filled only after all the
			// Register calls above, so nothing registered earlier in this method can see a value
			// the fields got from this run.
			s_UnityEngine_Vector2_Binding_Binder = ((ILRuntime.CLR.TypeSystem.CLRType)app.GetType (typeof(UnityEngine.Vector2))).ValueTypeBinder as ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector2>;

		}

		/// <summary>
		/// Shutdown drops the cached binders so a domain that is being torn down is not kept
		/// reachable through static fields. It also keeps a later domain from seeing stale binders
		/// if that domain's Initialize leaves a field unset. Only these three fields are reset
		/// here. The per-type registrations belong to the domain and end when the domain ends.
		/// </summary>
		public static void Shutdown(ILRuntime.Runtime.Enviorment.AppDomain app)
		{
			// Reset every cached binder here. A field added below without a matching line would
			// outlive its domain.
			s_UnityEngine_Vector3_Binding_Binder = null;
			s_UnityEngine_Quaternion_Binding_Binder = null;
			s_UnityEngine_Vector2_Binding_Binder = null;
		}
    

	
		
		/// <summary>
		/// These cached binders let bound code skip a type lookup on each call that moves one of
		/// these value types. Each field is null until Initialize runs and again after Shutdown.
		/// They hold one domain at a time, so two live domains in one process would share whichever
		/// binders were set last.
		/// </summary>
		internal static ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector3> s_UnityEngine_Vector3_Binding_Binder = null;
		internal static ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Quaternion> s_UnityEngine_Quaternion_Binding_Binder = null;
		internal static ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector2> s_UnityEngine_Vector2_Binding_Binder = null;

        /// <summary>
        /// Unity calls this method by itself after the first scene finishes loading, with no call
        /// site in game code. Initialize is only handed over as a delegate here and is not run at
        /// this point. It runs once it is invoked with an actual domain.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterBindingAction()
        {
            // A method group reference is passed, so the binding work happens whenever that
            // delegate is invoked with a domain. That lets the bindings be applied to any domain
            // created after startup.
            ILRuntime.Runtime.CLRBinding.CLRBindingUtils.RegisterBindingAction(Initialize);
        }
    }
}
