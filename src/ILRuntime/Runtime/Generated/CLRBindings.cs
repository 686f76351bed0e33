/*
 * Sets up generated bindings that connect the script domain to host types, and keeps binders for
 * three Unity value types. Initialize registers every listed binding class with the given domain,
 * then caches the domain's Vector3, Quaternion and Vector2 binders in static fields. Shutdown
 * clears those fields again. A load hook defined below passes Initialize to the binding utilities
 * as a delegate, so Initialize runs only when a real domain is available.
 */
using System;

namespace ILRuntime.Runtime.Generated
{
    class CLRBindings
    {


		/// <summary>
		/// Each call to this method registers the bindings again and overwrites the three cached
		/// binders. With two domains, the fields therefore hold the binders of whichever domain was
		/// initialized last.
		/// </summary>
		public unsafe static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
		{

			// Each line passes the domain to one generated binding class. A type with no line in
			// this list gets no binding from this method.
			System_Collections_Generic_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
			ServerTimeHelper_Binding.Register(app);
			AttributeList_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_Int32_Binding.Register(app);
			GfxLogicBrige_Binding.Register(app);
			TweenScale_Binding.Register(app);
			QQGameWebSocket_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_GameObject_Binding.Register(app);
			PhysicHelper_Binding.Register(app);
			System_Collections_Generic_KeyValuePair_2_Int32_Dictionary_2_String_ILTypeInstance_Binding.Register(app);
			CameraLogic_Binding.Register(app);
			PowerSavingModel_Binding.Register(app);
			SceneHelper_Binding.Register(app);
			UIAnchor_Binding.Register(app);
			ResTool_Binding.Register(app);
			PrefabLoadTask_Binding.Register(app);
			AspectRatioController_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_PostProcessEffectSettings_Binding.Register(app);
			OcWatchDog_Binding.Register(app);
			TweenSlider_Binding.Register(app);
			SetSkinRenderType_Binding.Register(app);
			ScrollviewItemFit_Binding.Register(app);
			TweenText_Binding.Register(app);
			RealTime_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_ColorGrading_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding.Register(app);
			UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Color_Binding.Register(app);
			UIAtlas_Binding.Register(app);
			SceneLoadTask_Binding.Register(app);
			UnityEngine_Vector3_Array2_Binding.Register(app);
			OutLog_Binding.Register(app);
			PhoneInfoLogicHelper_Binding.Register(app);
			RecognizerCallBack_Binding.Register(app);
			PinchGesture_Binding.Register(app);
			PreloadLst_Binding.Register(app);
			PrefabItem_Binding.Register(app);
			PrefabCollections_Binding.Register(app);



			// The direct cast throws if GetType does not return a CLRType. The "as" cast gives
			// null instead of throwing when no binder of exactly this generic type is set, so each
			// field may still be null after Initialize.
			s_UnityEngine_Vector3_Binding_Binder = ((ILRuntime.CLR.TypeSystem.CLRType)app.GetType (typeof(UnityEngine.Vector3))).ValueTypeBinder as ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector3>;
			s_UnityEngine_Quaternion_Binding_Binder = ((ILRuntime.CLR.TypeSystem.CLRType)app.GetType (typeof(UnityEngine.Quaternion))).ValueTypeBinder as ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Quaternion>;
			s_UnityEngine_Vector2_Binding_Binder = ((ILRuntime.CLR.TypeSystem.CLRType)app.GetType (typeof(UnityEngine.Vector2))).ValueTypeBinder as ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector2>;

		}

		/// <summary>
		/// Only the three cached binders are cleared here; the registrations made on the domain
		/// stay. The fields remain null until Initialize runs again.
		/// </summary>
		public static void Shutdown(ILRuntime.Runtime.Enviorment.AppDomain app)
		{
			s_UnityEngine_Vector3_Binding_Binder = null;
			s_UnityEngine_Quaternion_Binding_Binder = null;
			s_UnityEngine_Vector2_Binding_Binder = null;
		}
    

	
		
		/// <summary>
		/// These static slots are shared by the whole assembly and are null before Initialize and
		/// after Shutdown. Code that reads them has to handle null.
		/// </summary>
		internal static ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector3> s_UnityEngine_Vector3_Binding_Binder = null;
		internal static ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Quaternion> s_UnityEngine_Quaternion_Binding_Binder = null;
		internal static ILRuntime.Runtime.Enviorment.ValueTypeBinder<UnityEngine.Vector2> s_UnityEngine_Vector2_Binding_Binder = null;

        /// <summary>
        /// Unity calls this method by itself before the first scene loads, with no call site in
        /// game code, so the action is registered before any Awake or Start can create a domain.
        /// Initialize is only handed over as a delegate here and is not run at this point. It runs
        /// once it is invoked with an actual domain.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterBindingAction()
        {
            ILRuntime.Runtime.CLRBinding.CLRBindingUtils.RegisterBindingAction(Initialize);
        }
    }
}
