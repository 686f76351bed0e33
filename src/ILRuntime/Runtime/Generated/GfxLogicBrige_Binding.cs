/*
 * Lets the ILRuntime interpreter call members of the CLR class GfxLogicBrige directly on its
 * evaluation stack instead of through reflection. Register looks up each property accessor, method
 * and field by name and exact parameter types, then hands the matching static function to the
 * AppDomain. Nothing in this class takes effect until Register has been called on that AppDomain.
 * Each method handler takes the instance and any argument off the stack, calls the real member,
 * and writes a result, if any, into the slot the instance occupied. Each field gets a boxed getter
 * and setter, plus a pair that copies the value to a stack slot and assigns it from one.
 */
using System;
using System.Reflection;
using System.Linq;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class GfxLogicBrige_Binding
    {
        /// <summary>
        /// Runs once per AppDomain. For every member it builds the exact parameter-type array,
        /// resolves the member with GetMethod or GetField, and registers the handler written for
        /// it. A handler only matches its member if the array lists the same types in the same
        /// order as the member's signature.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on GfxLogicBrige itself, so an
            // inherited member with the same name is not found. Instance and Static together let
            // one flag set cover both the static getters (Instance, GfxEventManager) and the
            // instance members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // global:: resolves GfxLogicBrige from the global namespace, so a type of the same
            // name inside ILRuntime.Runtime.Generated cannot shadow it.
            Type type = typeof(global::GfxLogicBrige);
            // An empty array selects the parameterless overload. GetMethod compares this array
            // exactly with the parameter list, so a getter needs an empty array and a setter needs
            // an array holding the property's type.
            args = new Type[]{};
            // Properties are reached through their accessor methods, named get_X and set_X,
            // because redirection works on methods rather than properties.
            method = type.GetMethod("get_GfxEventManager", flag, null, args, null);
            // From here on, a call to this method from interpreted code runs get_GfxEventManager_0
            // instead. The number suffix on each handler only keeps the handler names distinct.
            app.RegisterCLRMethodRedirection(method, get_GfxEventManager_0);
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_1);
            args = new Type[]{};
            // IsTiShenFu is an ordinary method, not an accessor, so it is looked up by its own
            // name with no prefix.
            method = type.GetMethod("IsTiShenFu", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsTiShenFu_2);

            args = new Type[]{};
            method = type.GetMethod("get_GameVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GameVersion_3);
            args = new Type[]{};
            method = type.GetMethod("IsAutoGongGao", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsAutoGongGao_4);
            args = new Type[]{};
            method = type.GetMethod("get_DeviceSN", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_DeviceSN_5);
            args = new Type[]{};
            method = type.GetMethod("get_Idfa", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Idfa_6);

            // set_ServerName takes one string. The array must be exactly { typeof(string) } for
            // GetMethod to pick this accessor.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_ServerName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ServerName_7);
            args = new Type[]{};
            method = type.GetMethod("get_ABManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ABManager_8);
            // Parameters declared as bool are listed as System.Boolean. bool, System.Boolean and
            // Boolean all name the same type, so the differing spellings further down select
            // identically.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsInSky", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsInSky_9);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_SceneSpecialEffectState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_SceneSpecialEffectState_10);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_SceneSpecialModelAndEffectState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_SceneSpecialModelAndEffectState_11);
            // Unity engine types appear here directly, so this registration needs
            // UnityEngine.GameObject to resolve to the same type the property setter declares.
            args = new Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("set_GoMainPlayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_GoMainPlayer_12);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_OutOfAutoOnMainMissionLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_OutOfAutoOnMainMissionLevel_13);
            args = new Type[]{};
            method = type.GetMethod("IsDynamicBone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsDynamicBone_14);

            // The matching handler, set_ButtonSoundVolume_15, takes a float argument.
            args = new Type[] { typeof(System.Single) };
            method = type.GetMethod("set_ButtonSoundVolume", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_ButtonSoundVolume_15);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("set_CurSceneId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CurSceneId_16);
            args = new Type[]{};
            method = type.GetMethod("get_CameraEffectManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_CameraEffectManager_17);
            args = new Type[]{};
            method = type.GetMethod("GetClientVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetClientVersion_18);
            args = new Type[]{};
            method = type.GetMethod("FileDispose", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FileDispose_19);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsAutocombat", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsAutocombat_20);
            args = new Type[]{};
            method = type.GetMethod("get_SceneCullParams", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SceneCullParams_21);
            args = new Type[]{};
            method = type.GetMethod("get_SceneLogic", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_SceneLogic_22);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_FirstLightMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_FirstLightMap_23);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("set_SecLightMap", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_SecLightMap_24);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_EnableSFX", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_EnableSFX_25);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("WriteLoadFailName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, WriteLoadFailName_26);
            // CameraEffectManager is written without a namespace qualifier, so it resolves through
            // normal lookup from ILRuntime.Runtime.Generated outward, unlike GfxLogicBrige, which
            // is written with global::.
            args = new Type[]{typeof(CameraEffectManager)};
            method = type.GetMethod("set_CameraEffectManager", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CameraEffectManager_27);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetIsDynamicBone", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsDynamicBone_28);
            args = new Type[]{};
            // GetHotfixTypes takes no arguments and returns an object, which its handler pushes
            // back as a reference.
            method = type.GetMethod("GetHotfixTypes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetHotfixTypes_29);
            args = new Type[]{ };
            method = type.GetMethod("ResetAppDomin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetAppDomin_30);
            args = new Type[] { };
            method = type.GetMethod("get_GoMainPlayer", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_GoMainPlayer_31);
            // typeof(Int32) relies on the using System directive and is the same type as
            // System.Int32 above.
            args = new Type[] { typeof(Int32) };
            method = type.GetMethod("set_MenPai", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MenPai_32);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("set_IsFitting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsFitting_33);

            args = new Type[] { };
            method = type.GetMethod("IsShowGMBtn", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsShowGMBtn_34);

            args = new Type[] { };
            method = type.GetMethod("get_IsFirstUpdateSubResources", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFirstUpdateSubResources_35);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("set_IsFirstUpdateSubResources", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsFirstUpdateSubResources_36);

            args = new Type[] { };
            method = type.GetMethod("get_IsFitting", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsFitting_37);

            args = new Type[] { };
            method = type.GetMethod("get_MacAddr", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_MacAddr_38);

            args = new Type[] { };
            method = type.GetMethod("GetCodeVersion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCodeVersion_39);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("SetIsMoving", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsMoving_40);

            // The NavMeshAgent parameter type comes from the UnityEngine.AI namespace and must
            // match the declared type of the NavAgent property.
            args = new Type[] { typeof(UnityEngine.AI.NavMeshAgent) };
            method = type.GetMethod("set_NavAgent", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_NavAgent_41);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("set_MainPlayerDie", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_MainPlayerDie_42);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("SetIsMount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsMount_43);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("SetIsBloodAwaken", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetIsBloodAwaken_44);

            args = new Type[] { typeof(bool) };
            method = type.GetMethod("set_IsFittingMount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsFittingMount_45);

            args = new Type[] { typeof(Int32) };
            method = type.GetMethod("set_CurMainMissionId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_CurMainMissionId_46);

            // Fields are resolved with the same flag set. Their handler suffixes count up from 0
            // on their own, separate from the method handlers.
            field = type.GetField("GameStartTime", flag);
            // The boxed getter and setter move the value as a plain object. They serve paths where
            // the runtime reads or writes the field as an object value rather than through a stack
            // slot.
            app.RegisterCLRFieldGetter(field, get_GameStartTime_0);
            app.RegisterCLRFieldSetter(field, set_GameStartTime_0);
            // The binding pair lets the interpreter move the field's value straight between the
            // field and a stack slot. CopyToStack serves reads and AssignFromStack serves writes.
            app.RegisterCLRFieldBinding(field, CopyToStack_GameStartTime_0, AssignFromStack_GameStartTime_0);
            field = type.GetField("TxtMaintainInfo", flag);
            app.RegisterCLRFieldGetter(field, get_TxtMaintainInfo_1);
            app.RegisterCLRFieldSetter(field, set_TxtMaintainInfo_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtMaintainInfo_1, AssignFromStack_TxtMaintainInfo_1);
            field = type.GetField("UMID", flag);
            app.RegisterCLRFieldGetter(field, get_UMID_2);
            app.RegisterCLRFieldSetter(field, set_UMID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_UMID_2, AssignFromStack_UMID_2);
            field = type.GetField("m_BatchSubVersion", flag);
            app.RegisterCLRFieldGetter(field, get_m_BatchSubVersion_3);
            app.RegisterCLRFieldSetter(field, set_m_BatchSubVersion_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_BatchSubVersion_3, AssignFromStack_m_BatchSubVersion_3);
            field = type.GetField("GetSoundVolume", flag);
            app.RegisterCLRFieldGetter(field, get_GetSoundVolume_4);
            app.RegisterCLRFieldSetter(field, set_GetSoundVolume_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_GetSoundVolume_4, AssignFromStack_GetSoundVolume_4);
            field = type.GetField("TxtSecServerList", flag);
            app.RegisterCLRFieldGetter(field, get_TxtSecServerList_5);
            app.RegisterCLRFieldSetter(field, set_TxtSecServerList_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtSecServerList_5, AssignFromStack_TxtSecServerList_5);
            field = type.GetField("TxtServerList", flag);
            app.RegisterCLRFieldGetter(field, get_TxtServerList_6);
            app.RegisterCLRFieldSetter(field, set_TxtServerList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtServerList_6, AssignFromStack_TxtServerList_6);
            field = type.GetField("IsTiShen", flag);
            app.RegisterCLRFieldGetter(field, get_IsTiShen_7);
            app.RegisterCLRFieldSetter(field, set_IsTiShen_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsTiShen_7, AssignFromStack_IsTiShen_7);
            field = type.GetField("UseTcp", flag);
            app.RegisterCLRFieldGetter(field, get_UseTcp_8);
            app.RegisterCLRFieldSetter(field, set_UseTcp_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_UseTcp_8, AssignFromStack_UseTcp_8);
            field = type.GetField("TxtNoticeList", flag);
            app.RegisterCLRFieldGetter(field, get_TxtNoticeList_9);
            app.RegisterCLRFieldSetter(field, set_TxtNoticeList_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_TxtNoticeList_9, AssignFromStack_TxtNoticeList_9);
            field = type.GetField("IsSceneLoading", flag);
            app.RegisterCLRFieldGetter(field, get_IsSceneLoading_10);
            app.RegisterCLRFieldSetter(field, set_IsSceneLoading_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsSceneLoading_10, AssignFromStack_IsSceneLoading_10);
        }
        /// <summary>
        /// Handles a static getter. No instance is on the stack, so the result goes at __esp
        /// itself, and the returned pointer, one slot above, is the new stack top.
        /// </summary>
        static StackObject* get_GfxEventManager_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = global::GfxLogicBrige.GfxEventManager;
            // PushObject writes the value into the slot and returns the slot after it. A null or
            // primitive is stored in the slot; any other object is stored in __mStack and
            // referenced from the slot.
            return ILIntepreter.PushObject(__esp, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles the static Instance getter. As with GfxEventManager, there is no argument to
        /// consume, so the stack grows by exactly one slot.
        /// </summary>
        static StackObject* get_Instance_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var result_of_this_method = global::GfxLogicBrige.Instance;
            return ILIntepreter.PushObject(__esp, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles an instance method with no parameters. The instance is the only argument, at
        /// __esp - 1, and the bool result replaces it in that same slot.
        /// </summary>
        static StackObject* IsTiShenFu_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret marks the lowest slot the call consumes, here the instance. Results are
            // written there, so consumed arguments and result share storage.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject fetches the object the slot refers to. CheckCLRTypes converts a value
            // coming from interpreted code to the CLR type when needed. The cast then throws
            // InvalidCastException if the slot held something that is not a GfxLogicBrige.
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's reference before the slot is overwritten by the result. The
            // local variable still holds the instance for the call below.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsTiShenFu();
            // A bool travels on the interpreter stack as an Integer slot holding 1 or 0. Every
            // bool reader in this class tests Value == 1.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 marks one value left on the stack. A call with __esp at slot 10
            // consumes slot 9 and returns 10.
            return __ret + 1;
        }
        /// <summary>
        /// Handles an instance getter. The instance is the one argument, so __ret is __esp - 1 and
        /// the property value is pushed over it.
        /// </summary>
        static StackObject* get_GameVersion_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result slot is computed before the instance is read because both are the same
            // slot. It is overwritten only after the instance has been taken out and freed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The property is read on the CLR object. Whatever it returns, including null, is
            // handed to PushObject unchanged.
            var result_of_this_method = instance_of_this_method.GameVersion;
            // The value is pushed at __ret, not at __esp, so the instance slot is reused and the
            // stack depth stays the same.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Same shape as IsTiShenFu_2: one instance argument, one bool result encoded as 1 or 0 in
        /// an Integer slot.
        /// </summary>
        static StackObject* IsAutoGongGao_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The bool result must be converted to the integer encoding by hand, because
            // PushObject is not used for this value.
            var result_of_this_method = instance_of_this_method.IsAutoGongGao();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Reads the DeviceSN property from the instance and pushes it back over the instance slot.
        /// </summary>
        static StackObject* get_DeviceSN_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Whatever DeviceSN returns is pushed unchanged, so a null lands on the stack as a
            // null slot.
            var result_of_this_method = instance_of_this_method.DeviceSN;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Reads the Idfa property from the instance. As with the other getters, the stack depth
        /// after the call equals the depth before it.
        /// </summary>
        static StackObject* get_Idfa_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The property value replaces the instance in the same slot.
            var result_of_this_method = instance_of_this_method.Idfa;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles a property setter. The stack holds the instance at __esp - 2 and the new string
        /// at __esp - 1, and nothing is returned.
        /// </summary>
        static StackObject* set_ServerName_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the instance slot, two below the top. With __esp at slot 10, the value is
            // in 9, the instance in 8, and 8 is returned as the new top, popping both.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The argument is read first because it is nearest the top. A string argument may be
            // null; the cast passes null through.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing the value slot drops its reference in __mStack. The local keeps the string
            // for the assignment.
            __intp.Free(ptr_of_this_method);

            // The instance lies below its argument, because arguments were pushed after it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The assignment goes through the real setter, so any logic inside ServerName's set
            // accessor runs.
            instance_of_this_method.ServerName = value;
            // Returning __ret with nothing written leaves the stack two slots shorter than on
            // entry.
            return __ret;
        }
        /// <summary>
        /// Reads the ABManager property and pushes it over the instance slot.
        /// </summary>
        static StackObject* get_ABManager_8(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The object returned by ABManager is pushed as-is. If it is a reference type,
            // interpreted code receives the same reference.
            var result_of_this_method = instance_of_this_method.ABManager;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles a void method with one bool argument. Two slots are consumed and none are
        /// produced.
        /// </summary>
        static StackObject* SetIsInSky_9(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool argument is held in the slot's Value field, not in __mStack, so it is read
            // directly and never passed to Free. Only Value == 1 counts as true: 0 or 2 both read
            // as false.
            System.Boolean isInSky = ptr_of_this_method->Value == 1;

            // Now the instance, one slot further down.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call happens only after both slots have been decoded, so the stack is already
            // consistent if SetIsInSky throws.
            instance_of_this_method.SetIsInSky(isInSky);

            // Returning __ret leaves no result on the stack, matching the method's void return
            // type.
            return __ret;
        }
        /// <summary>
        /// Handles the SceneSpecialEffectState setter: an int argument over the instance, with no
        /// result.
        /// </summary>
        static StackObject* set_SceneSpecialEffectState_10(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument sits directly in Value, so any Int32, negative values included,
            // passes through without conversion or freeing.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The real property setter receives the raw int. Any range check is left to that
            // setter.
            instance_of_this_method.SceneSpecialEffectState = value;

            return __ret;
        }
        /// <summary>
        /// Same pattern as the previous handler, for the SceneSpecialModelAndEffectState int
        /// property.
        /// </summary>
        static StackObject* set_SceneSpecialModelAndEffectState_11(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int comes straight from the slot. For example, a stored -1 arrives as -1.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SceneSpecialModelAndEffectState = value;

            return __ret;
        }
        /// <summary>
        /// Handles a setter whose argument is a Unity GameObject reference.
        /// </summary>
        static StackObject* set_GoMainPlayer_12(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The GameObject is held in __mStack, so it is converted, cast and then freed. A null
            // reference casts to null and is assigned as null.
            UnityEngine.GameObject @value = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning through the property lets its set accessor run with the new GameObject.
            instance_of_this_method.GoMainPlayer = value;

            return __ret;
        }
        /// <summary>
        /// Handles a bool property setter. The argument is decoded from the slot's integer and the
        /// instance is taken from below it.
        /// </summary>
        static StackObject* set_OutOfAutoOnMainMissionLevel_13(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only the exact value 1 becomes true.
            System.Boolean @value = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.OutOfAutoOnMainMissionLevel = value;

            return __ret;
        }
        /// <summary>
        /// Handles a parameterless bool method, returning its result in the instance slot as 1 or
        /// 0.
        /// </summary>
        static StackObject* IsDynamicBone_14(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The method runs after the instance slot has been freed. The result is then written
            // into that freed slot.
            var result_of_this_method = instance_of_this_method.IsDynamicBone();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Handles the CurSceneId setter: the int argument at __esp - 1 and the instance at __esp -
        /// 2.
        /// </summary>
        static StackObject* set_CurSceneId_16(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The scene id is taken as the raw 32-bit Value, so no boxing or type check happens
            // here.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CurSceneId = value;

            return __ret;
        }

        /// <summary>
        /// Handles the CameraEffectManager getter. The returned manager is pushed over the instance
        /// slot.
        /// </summary>
        static StackObject* get_CameraEffectManager_17(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A null manager is pushed as a null slot, which interpreted code sees as null.
            var result_of_this_method = instance_of_this_method.CameraEffectManager;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles GetClientVersion, a parameterless instance method whose result is pushed as an
        /// object.
        /// </summary>
        static StackObject* GetClientVersion_18(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result goes through PushObject, so it may be a reference or a primitive;
            // PushObject picks the slot layout from the value.
            var result_of_this_method = instance_of_this_method.GetClientVersion();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles a void method with only the instance as argument. One slot is consumed and
        /// nothing is produced.
        /// </summary>
        static StackObject* FileDispose_19(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the instance slot, and returning it unchanged pops that single slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // FileDispose runs after the instance has been released from the stack. Its effects
            // are entirely inside the CLR object.
            instance_of_this_method.FileDispose();

            // No result is written, so __ret itself, not __ret + 1, is returned.
            return __ret;
        }
        /// <summary>
        /// Handles the IsAutocombat bool setter. Two slots in, none out.
        /// </summary>
        static StackObject* set_IsAutocombat_20(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Any value other than 1 sets the property to false.
            System.Boolean @value = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsAutocombat = value;

            return __ret;
        }
        /// <summary>
        /// Handles the SceneCullParams getter, pushing the value over the instance slot.
        /// </summary>
        static StackObject* get_SceneCullParams_21(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // PushObject chooses the encoding from the runtime value, so this handler does not
            // depend on the property's declared type.
            var result_of_this_method = instance_of_this_method.SceneCullParams;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles the SceneLogic getter. The stack depth is unchanged after the call.
        /// </summary>
        static StackObject* get_SceneLogic_22(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The object SceneLogic returns replaces the instance on the stack.
            var result_of_this_method = instance_of_this_method.SceneLogic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles the FirstLightMap string setter. The string argument is freed after the
        /// conversion, then the instance is taken from the slot below.
        /// </summary>
        static StackObject* set_FirstLightMap_23(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A null string is allowed through the cast and reaches the setter as null.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.FirstLightMap = value;

            return __ret;
        }
        /// <summary>
        /// Handles the SecLightMap string setter, with the same two-slot layout as FirstLightMap.
        /// </summary>
        static StackObject* set_SecLightMap_24(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The setter gets the converted string only after both slots have been freed.
            instance_of_this_method.SecLightMap = value;

            return __ret;
        }

        /// <summary>
        /// Handles the EnableSFX bool setter.
        /// </summary>
        static StackObject* set_EnableSFX_25(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The flag is decoded by comparing with 1, the encoding every bool push in this class
            // uses.
            System.Boolean @value = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.EnableSFX = value;

            return __ret;
        }

        /// <summary>
        /// Handles a void method taking one string, named fileName after the method's parameter.
        /// </summary>
        static StackObject* WriteLoadFailName_26(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The file name is converted and freed before the instance is read. A null reaches
            // WriteLoadFailName as null.
            System.String fileName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The method is called after both argument slots have been released.
            instance_of_this_method.WriteLoadFailName(fileName);

            return __ret;
        }

        /// <summary>
        /// Handles the CameraEffectManager setter. It is the write side of
        /// get_CameraEffectManager_17.
        /// </summary>
        static StackObject* set_CameraEffectManager_27(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes runs before the cast, so a value coming from interpreted code is
            // converted to the CLR type when the runtime can do so. If the result is not a
            // CameraEffectManager, the cast throws InvalidCastException.
            CameraEffectManager @value = (CameraEffectManager)typeof(CameraEffectManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CameraEffectManager = value;

            return __ret;
        }
        /// <summary>
        /// Handles a void method with one bool argument. It is the write side of IsDynamicBone_14.
        /// </summary>
        static StackObject* SetIsDynamicBone_28(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // 1 becomes true; anything else becomes false.
            System.Boolean isDynamicBone = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsDynamicBone(isDynamicBone);

            return __ret;
        }
        /// <summary>
        /// Handles GetHotfixTypes, pushing its returned object over the instance slot.
        /// </summary>
        static StackObject* GetHotfixTypes_29(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The return value is pushed unconverted, so interpreted code receives exactly the
            // object the method built.
            var result_of_this_method = instance_of_this_method.GetHotfixTypes();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles a void, parameterless instance method. It consumes only the instance slot.
        /// </summary>
        static StackObject* ResetAppDomin_30(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With one slot consumed and nothing pushed, __ret is both the instance slot and the
            // new top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // ResetAppDomin runs inside this handler, so whatever it does happens while the
            // interpreter is still inside the call that invoked it.
            instance_of_this_method.ResetAppDomin();
            return __ret;
        }
        /// <summary>
        /// Handles the GoMainPlayer getter. It pairs with set_GoMainPlayer_12.
        /// </summary>
        static StackObject* get_GoMainPlayer_31(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The GameObject reference is pushed unchanged, so a null player arrives as a null
            // slot.
            var result_of_this_method = instance_of_this_method.GoMainPlayer;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles the MenPai int setter, with the usual instance-below-argument layout.
        /// </summary>
        static StackObject* set_MenPai_32(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The int is taken directly from the slot with no check on its range.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.MenPai = value;

            return __ret;
        }
        /// <summary>
        /// Handles the IsFitting bool setter. It pairs with get_IsFitting_37.
        /// </summary>
        static StackObject* set_IsFitting_33(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Decoded as true only for Value 1.
            System.Boolean _isFitting = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsFitting = _isFitting;

            return __ret;
        }
        /// <summary>
        /// Handles a parameterless bool method and writes its result as 1 or 0 into the instance
        /// slot.
        /// </summary>
        static StackObject* IsShowGMBtn_34(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call is made on the instance taken off the stack before __ret is written.
            var result_of_this_method = instance_of_this_method.IsShowGMBtn();
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Handles the IsFirstUpdateSubResources getter. It pairs with the setter below.
        /// </summary>
        static StackObject* get_IsFirstUpdateSubResources_35(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The property value becomes 1 for true and 0 for false in the instance slot.
            var result_of_this_method = instance_of_this_method.IsFirstUpdateSubResources;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Handles the IsFirstUpdateSubResources setter. The bool argument sits above the instance.
        /// </summary>
        static StackObject* set_IsFirstUpdateSubResources_36(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The flag is read straight from Value, so a getter-then-setter round trip preserves
            // it: true is pushed as 1 and 1 reads back as true.
            System.Boolean @value = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsFirstUpdateSubResources = value;

            return __ret;
        }
        /// <summary>
        /// Handles the IsFitting getter, encoding the bool result in the instance slot.
        /// </summary>
        static StackObject* get_IsFitting_37(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result is written as an Integer slot by hand rather than through PushObject.
            var result_of_this_method = instance_of_this_method.IsFitting;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        /// <summary>
        /// Handles the MacAddr getter, pushing whatever the property returns.
        /// </summary>
        static StackObject* get_MacAddr_38(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The value replaces the instance slot, so the stack depth is unchanged.
            var result_of_this_method = instance_of_this_method.MacAddr;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Handles GetCodeVersion. Its integer result is written directly into the slot.
        /// </summary>
        static StackObject* GetCodeVersion_39(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The method's result must fit in the slot's int Value, because it is stored there
            // without conversion.
            var result_of_this_method = instance_of_this_method.GetCodeVersion();
            __ret->ObjectType = ObjectTypes.Integer;
            // The number is stored as-is: a result of 42 leaves the slot as Integer with Value 42.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Handles SetIsMoving, a void method with one bool argument.
        /// </summary>
        static StackObject* SetIsMoving_40(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The local is named after the parameter it feeds. The decoding rule is the same Value
            // == 1 test.
            System.Boolean isMovingValue = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsMoving(isMovingValue);

            return __ret;
        }
        /// <summary>
        /// Handles the NavAgent setter, which takes a Unity NavMeshAgent reference.
        /// </summary>
        static StackObject* set_NavAgent_41(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The agent reference is converted, cast and freed. A null passes through and is
            // assigned as null.
            UnityEngine.AI.NavMeshAgent @value = (UnityEngine.AI.NavMeshAgent)typeof(UnityEngine.AI.NavMeshAgent).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The property's set accessor receives the agent after both stack slots have been
            // released.
            instance_of_this_method.NavAgent = value;

            return __ret;
        }
        /// <summary>
        /// Handles the MainPlayerDie bool setter.
        /// </summary>
        static StackObject* set_MainPlayerDie_42(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // True only when the slot holds 1.
            System.Boolean _mainPlayerDie = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.MainPlayerDie = _mainPlayerDie;

            return __ret;
        }
        /// <summary>
        /// Handles SetIsMount, a void method with one bool argument.
        /// </summary>
        static StackObject* SetIsMount_43(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Decoded from the slot without touching __mStack.
            System.Boolean _isMount = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsMount(_isMount);

            return __ret;
        }
        /// <summary>
        /// Handles SetIsBloodAwaken, a void method with one bool argument.
        /// </summary>
        static StackObject* SetIsBloodAwaken_44(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The bool is read before the instance because it lies nearer the top of the stack.
            System.Boolean isBloodAwaken = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetIsBloodAwaken(isBloodAwaken);

            return __ret;
        }
        /// <summary>
        /// Handles the IsFittingMount bool setter.
        /// </summary>
        static StackObject* set_IsFittingMount_45(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Decoded from the slot's integer: 1 means true, anything else false.
            System.Boolean isFittingMount = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsFittingMount = isFittingMount;

            return __ret;
        }
        /// <summary>
        /// Handles the CurMainMissionId int setter. It is the last method handler Register wires
        /// up.
        /// </summary>
        static StackObject* set_CurMainMissionId_46(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The mission id is the raw slot integer; any Int32 is accepted here.
            System.Int32 @value = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::GfxLogicBrige instance_of_this_method = (global::GfxLogicBrige)typeof(global::GfxLogicBrige).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.CurMainMissionId = value;

            return __ret;
        }
        /// <summary>
        /// Boxed getter for the float field GameStartTime. o must hold a GfxLogicBrige, or the cast
        /// throws.
        /// </summary>
        static object get_GameStartTime_0(ref object o)
        {
            // Returning the float as object boxes it; the caller unboxes it as needed.
            return ((global::GfxLogicBrige)o).GameStartTime;
        }

        /// <summary>
        /// Copies GameStartTime into the slot at __ret and returns the next slot, so a read adds
        /// one value to the stack.
        /// </summary>
        static StackObject* CopyToStack_GameStartTime_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            // The float is passed to PushObject, which writes it in the slot's float encoding.
            var result_of_this_method = ((global::GfxLogicBrige)o).GameStartTime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// (System.Single)v unboxes, so v must be a boxed float exactly: a boxed double or int
        /// throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        static void set_GameStartTime_0(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).GameStartTime = (System.Single)v;
        }

        /// <summary>
        /// Stores the value found at ptr_of_this_method into GameStartTime on the object held in o.
        /// </summary>
        static StackObject* AssignFromStack_GameStartTime_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot is first turned into an object and converted by CheckCLRTypes, then unboxed
            // by the cast to float.
            System.Single @GameStartTime = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).GameStartTime = GameStartTime;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the string field TxtMaintainInfo.
        /// </summary>
        static object get_TxtMaintainInfo_1(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtMaintainInfo;
        }

        /// <summary>
        /// Pushes TxtMaintainInfo at __ret. A null string becomes a null slot.
        /// </summary>
        static StackObject* CopyToStack_TxtMaintainInfo_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtMaintainInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The string cast lets null through; any non-string object throws InvalidCastException.
        /// </summary>
        static void set_TxtMaintainInfo_1(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtMaintainInfo = (System.String)v;
        }

        /// <summary>
        /// Assigns TxtMaintainInfo from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_TxtMaintainInfo_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string is fetched through ToObject, because strings live in __mStack, not in the
            // slot.
            System.String @TxtMaintainInfo = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtMaintainInfo = TxtMaintainInfo;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the string field UMID.
        /// </summary>
        static object get_UMID_2(ref object o)
        {
            return ((global::GfxLogicBrige)o).UMID;
        }

        /// <summary>
        /// Pushes UMID at __ret and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_UMID_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).UMID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same rule as the other string setters: null is allowed, other types throw.
        /// </summary>
        static void set_UMID_2(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).UMID = (System.String)v;
        }

        /// <summary>
        /// Assigns UMID from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_UMID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted with CheckCLRTypes, then cast to string.
            System.String @UMID = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).UMID = UMID;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the string field m_BatchSubVersion.
        /// </summary>
        static object get_m_BatchSubVersion_3(ref object o)
        {
            return ((global::GfxLogicBrige)o).m_BatchSubVersion;
        }

        /// <summary>
        /// Pushes m_BatchSubVersion at __ret; the stack grows by one slot.
        /// </summary>
        static StackObject* CopyToStack_m_BatchSubVersion_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).m_BatchSubVersion;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Null is accepted; a non-string v throws InvalidCastException.
        /// </summary>
        static void set_m_BatchSubVersion_3(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).m_BatchSubVersion = (System.String)v;
        }

        /// <summary>
        /// Assigns m_BatchSubVersion from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_m_BatchSubVersion_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string reference is taken from __mStack through ToObject before the cast.
            System.String @m_BatchSubVersion = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).m_BatchSubVersion = m_BatchSubVersion;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for GetSoundVolume, a field holding a Func&lt;string, float&gt; delegate
        /// rather than a number.
        /// </summary>
        static object get_GetSoundVolume_4(ref object o)
        {
            return ((global::GfxLogicBrige)o).GetSoundVolume;
        }

        /// <summary>
        /// Pushes the delegate reference itself, not a volume. Interpreted code must invoke the
        /// delegate to obtain a value.
        /// </summary>
        static StackObject* CopyToStack_GetSoundVolume_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).GetSoundVolume;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a Func&lt;string, float&gt;. Any other delegate type, even one
        /// with the same signature, throws InvalidCastException.
        /// </summary>
        static void set_GetSoundVolume_4(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).GetSoundVolume = (System.Func<System.String, System.Single>)v;
        }

        /// <summary>
        /// Assigns the GetSoundVolume delegate from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_GetSoundVolume_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes runs before the cast, so a delegate coming from interpreted code is
            // converted to this Func type when the runtime can do so. Otherwise the cast fails.
            System.Func<System.String, System.Single> @GetSoundVolume = (System.Func<System.String, System.Single>)typeof(System.Func<System.String, System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).GetSoundVolume = GetSoundVolume;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the string field TxtSecServerList.
        /// </summary>
        static object get_TxtSecServerList_5(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtSecServerList;
        }

        /// <summary>
        /// Pushes TxtSecServerList at __ret.
        /// </summary>
        static StackObject* CopyToStack_TxtSecServerList_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtSecServerList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Null passes; non-strings throw.
        /// </summary>
        static void set_TxtSecServerList_5(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtSecServerList = (System.String)v;
        }

        /// <summary>
        /// Assigns TxtSecServerList from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_TxtSecServerList_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot's string is resolved through __mStack and converted before assignment.
            System.String @TxtSecServerList = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtSecServerList = TxtSecServerList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the string field TxtServerList.
        /// </summary>
        static object get_TxtServerList_6(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtServerList;
        }

        /// <summary>
        /// Pushes TxtServerList at __ret and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_TxtServerList_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtServerList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same string casting rule as the other setters.
        /// </summary>
        static void set_TxtServerList_6(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtServerList = (System.String)v;
        }

        /// <summary>
        /// Assigns TxtServerList from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_TxtServerList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted, cast to string, then stored on the object held in o.
            System.String @TxtServerList = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtServerList = TxtServerList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the bool field IsTiShen. The result is a boxed bool.
        /// </summary>
        static object get_IsTiShen_7(ref object o)
        {
            return ((global::GfxLogicBrige)o).IsTiShen;
        }

        /// <summary>
        /// Writes IsTiShen as an Integer slot by hand, matching the 1/0 bool encoding used by the
        /// method handlers.
        /// </summary>
        static StackObject* CopyToStack_IsTiShen_7(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).IsTiShen;
            // The slot type is set explicitly because nothing else marks this slot as holding an
            // integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing to bool throws NullReferenceException on null and InvalidCastException on a
        /// boxed int.
        /// </summary>
        static void set_IsTiShen_7(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).IsTiShen = (System.Boolean)v;
        }

        /// <summary>
        /// Assigns IsTiShen from the stack slot without going through __mStack.
        /// </summary>
        static StackObject* AssignFromStack_IsTiShen_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The bool is decoded from Value, so only 1 stores true.
            System.Boolean @IsTiShen = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).IsTiShen = IsTiShen;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the bool field UseTcp.
        /// </summary>
        static object get_UseTcp_8(ref object o)
        {
            return ((global::GfxLogicBrige)o).UseTcp;
        }

        /// <summary>
        /// Writes UseTcp into the slot as 1 or 0 and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_UseTcp_8(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).UseTcp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool.
        /// </summary>
        static void set_UseTcp_8(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).UseTcp = (System.Boolean)v;
        }

        /// <summary>
        /// Assigns UseTcp from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_UseTcp_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Value 1 stores true; 0 or any other integer stores false.
            System.Boolean @UseTcp = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).UseTcp = UseTcp;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the string field TxtNoticeList.
        /// </summary>
        static object get_TxtNoticeList_9(ref object o)
        {
            return ((global::GfxLogicBrige)o).TxtNoticeList;
        }

        /// <summary>
        /// Pushes TxtNoticeList at __ret.
        /// </summary>
        static StackObject* CopyToStack_TxtNoticeList_9(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).TxtNoticeList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Null is accepted; other non-string objects throw.
        /// </summary>
        static void set_TxtNoticeList_9(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).TxtNoticeList = (System.String)v;
        }

        /// <summary>
        /// Assigns TxtNoticeList from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_TxtNoticeList_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Resolved from __mStack and converted with CheckCLRTypes before the cast.
            System.String @TxtNoticeList = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::GfxLogicBrige)o).TxtNoticeList = TxtNoticeList;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for the bool field IsSceneLoading.
        /// </summary>
        static object get_IsSceneLoading_10(ref object o)
        {
            return ((global::GfxLogicBrige)o).IsSceneLoading;
        }

        /// <summary>
        /// Writes IsSceneLoading as 1 or 0 in an Integer slot and advances one slot.
        /// </summary>
        static StackObject* CopyToStack_IsSceneLoading_10(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::GfxLogicBrige)o).IsSceneLoading;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed bool; null throws NullReferenceException.
        /// </summary>
        static void set_IsSceneLoading_10(ref object o, object v)
        {
            ((global::GfxLogicBrige)o).IsSceneLoading = (System.Boolean)v;
        }

        /// <summary>
        /// Assigns IsSceneLoading from the stack slot.
        /// </summary>
        static StackObject* AssignFromStack_IsSceneLoading_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Decoded with the same Value == 1 test as every other bool in this class.
            System.Boolean @IsSceneLoading = ptr_of_this_method->Value == 1;
            ((global::GfxLogicBrige)o).IsSceneLoading = IsSceneLoading;
            return ptr_of_this_method;
        }
    }
}
