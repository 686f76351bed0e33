/*
 * Routes interpreted script calls on the native CameraLogic class to hand-written stubs, so
 * scripts running in the ILRuntime interpreter reach its members through direct calls. Register
 * looks up each method and field by name and exact signature and hands the interpreter a static
 * stub for it. Each method stub reads its arguments off the interpreter's StackObject stack, with
 * the last argument nearest the top and the instance below them. It converts them to CLR values,
 * calls the real member, then returns a stack pointer where the call's arguments began, with a
 * result written there if there is one. Fields get boxed getter and setter pairs, and some also
 * get CopyToStack and AssignFromStack stubs that move the value directly between the field and a
 * stack slot. Register has to run on the AppDomain before script code calls these members, or the
 * redirections are not used.
 */
using System;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class CameraLogic_Binding
    {
        /// <summary>
        /// Binds CameraLogic's methods and fields to the stubs below in one pass. Each entry fills
        /// args with the exact parameter types, so GetMethod picks the right overload, and then
        /// registers the stub. Property accessors are matched by their get_ and set_ names.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on CameraLogic itself, so
            // inherited members are not bound here. Public, Instance and Static together let one
            // flag set find both static and instance members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            FieldInfo field;
            Type[] args;
            // The global:: prefix reaches the CameraLogic type in the global namespace, so it is
            // not confused with anything inside ILRuntime.Runtime.Generated.
            Type type = typeof(global::CameraLogic);
            // The parameter type array must match the declaration exactly, because GetMethod with
            // an explicit binder slot of null and a types array does signature matching. For
            // example, a bool setter is found only with typeof(System.Boolean) here.
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsChating", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsChating_0);
            // An empty array selects the parameterless overload. This matters later for
            // BeginShakeCamera, which is bound twice, once with seven parameters and once with
            // none.
            args = new Type[]{};
            method = type.GetMethod("MarkDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MarkDistance_1);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("SetCameraDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraDistance_2);
            args = new Type[]{};
            method = type.GetMethod("get_IsChating", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsChating_3);
            args = new Type[]{};
            method = type.GetMethod("ResetBloodDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetBloodDistance_4);
            args = new Type[]{};
            method = type.GetMethod("DoLateUpdate", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, DoLateUpdate_5);
            args = new Type[]{};
            method = type.GetMethod("GetTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTarget_6);
            args = new Type[]{typeof(UnityEngine.GameObject)};
            method = type.GetMethod("SetModelObj", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetModelObj_7);
            args = new Type[]{typeof(System.Single), typeof(System.Single), typeof(System.Single), typeof(System.Int32)};
            method = type.GetMethod("SetChatInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetChatInfo_8);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("FastRecoverCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FastRecoverCamera_9);
            args = new Type[]{};
            method = type.GetMethod("RecoverCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RecoverCamera_10);
            args = new Type[]{};
            method = type.GetMethod("get_Is3DMode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Is3DMode_11);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("Set3DMode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Set3DMode_12);
            args = new Type[]{};
            method = type.GetMethod("StartAutoPathingCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StartAutoPathingCamera_13);
            args = new Type[]{};
            method = type.GetMethod("SetCameraOnPlayerBehindNormal", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraOnPlayerBehindNormal_14);
            args = new Type[]{typeof(UnityEngine.Vector3), typeof(System.Boolean), typeof(System.Single)};
            method = type.GetMethod("ResetCameraPosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetCameraPosition_15);
            args = new Type[]{typeof(System.Single), typeof(System.Single), typeof(System.Single)};
            method = type.GetMethod("SetCameraAutoRoate", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraAutoRoate_16);
            args = new Type[]{typeof(System.Single), typeof(System.Single)};
            method = type.GetMethod("SetImmediateAngle", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetImmediateAngle_17);
            args = new Type[]{};
            method = type.GetMethod("GetBIsLock", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBIsLock_18);
            args = new Type[]{};
            method = type.GetMethod("StopAutoPathingCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, StopAutoPathingCamera_19);
            args = new Type[]{};
            method = type.GetMethod("get_IsOnDragCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsOnDragCamera_20);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsJumping", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsJumping_21);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_Is3DMode", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_Is3DMode_22);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_isFit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_isFit_23);
            args = new Type[]{typeof(UnityEngine.Transform)};
            method = type.GetMethod("SetTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetTarget_24);
            args = new Type[]{};
            method = type.GetMethod("GetDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDistance_25);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsSpecialFit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsSpecialFit_26);
            args = new Type[]{};
            method = type.GetMethod("ResetCameraPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetCameraPos_27);
            args = new Type[]{};
            method = type.GetMethod("get_IsSetOtherTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsSetOtherTarget_28);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsSetOtherTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsSetOtherTarget_29);
            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("set_IsCameraMoving", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsCameraMoving_30);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("SetUnlockTime", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetUnlockTime_31);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("updateDistanceByPinch", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, updateDistanceByPinch_32);
            // Seven parameters, including the nested CameraLogic.CameraShakeMode enum, pick out
            // the long BeginShakeCamera overload. Its parameterless sibling is bound separately
            // further down.
            args = new Type[]{typeof(System.Int32), typeof(System.Single), typeof(System.Single), typeof(global::CameraLogic.CameraShakeMode), typeof(System.Single), typeof(System.Single), typeof(System.Int32)};
            method = type.GetMethod("BeginShakeCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BeginShakeCamera_33);
            args = new Type[]{typeof(System.Single), typeof(System.Single), typeof(System.Single)};
            method = type.GetMethod("GetCameraPosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCameraPosition_34);
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("SetLastDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetLastDistance_35);
            args = new Type[]{};
            method = type.GetMethod("get_IsCameraMoving", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_IsCameraMoving_36);
            args = new Type[]{};
            method = type.GetMethod("EndChat", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EndChat_37);
            args = new Type[]{typeof(UnityEngine.Transform)};
            method = type.GetMethod("BeginChat", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BeginChat_38);
            args = new Type[]{};
            // This second lookup of the same name with an empty args array binds the no-argument
            // BeginShakeCamera to its own stub, BeginShakeCamera_39.
            method = type.GetMethod("BeginShakeCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BeginShakeCamera_39);
            args = new Type[]{};
            method = type.GetMethod("IsOnAutoPathingCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsOnAutoPathingCamera_40);
            args = new Type[]{};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_41);
            args = new Type[]{};
            method = type.GetMethod("SetCameraOnPlayerBehide", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraOnPlayerBehide_42);
            args = new Type[]{typeof(System.Single), typeof(UnityEngine.GameObject)};
            method = type.GetMethod("SetMainPlayerCameraDistance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetMainPlayerCameraDistance_43);
            args = new Type[]{};
            method = type.GetMethod("UpdateLookTarget", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateLookTarget_44);
            args = new Type[]{typeof(System.Single), typeof(System.Single)};
            method = type.GetMethod("BeginSkillAnim", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, BeginSkillAnim_45);


            // Fields are bound with the same flags as methods. For each field, the getter and
            // setter handle boxed access through an object reference, while the CopyToStack and
            // AssignFromStack pair let the interpreter move the value straight between the field
            // and a stack slot.
            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            app.RegisterCLRFieldSetter(field, set_Instance_0);
            // Instance is static, so its stubs below ignore the object reference they receive.
            app.RegisterCLRFieldBinding(field, CopyToStack_Instance_0, AssignFromStack_Instance_0);
            field = type.GetField("m_RotateOutValue", flag);
            app.RegisterCLRFieldGetter(field, get_m_RotateOutValue_1);
            app.RegisterCLRFieldSetter(field, set_m_RotateOutValue_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_RotateOutValue_1, AssignFromStack_m_RotateOutValue_1);
            field = type.GetField("m_bIsLock", flag);
            app.RegisterCLRFieldGetter(field, get_m_bIsLock_2);
            app.RegisterCLRFieldSetter(field, set_m_bIsLock_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_bIsLock_2, AssignFromStack_m_bIsLock_2);
            field = type.GetField("MIN_3DFit_DISTANCE", flag);
            app.RegisterCLRFieldGetter(field, get_MIN_3DFit_DISTANCE_3);
            app.RegisterCLRFieldSetter(field, set_MIN_3DFit_DISTANCE_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_MIN_3DFit_DISTANCE_3, AssignFromStack_MIN_3DFit_DISTANCE_3);
            field = type.GetField("MAX_3DFit_DISTANCE", flag);
            app.RegisterCLRFieldGetter(field, get_MAX_3DFit_DISTANCE_4);
            app.RegisterCLRFieldSetter(field, set_MAX_3DFit_DISTANCE_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_MAX_3DFit_DISTANCE_4, AssignFromStack_MAX_3DFit_DISTANCE_4);
            field = type.GetField("m_fDistance", flag);
            app.RegisterCLRFieldGetter(field, get_m_fDistance_5);
            app.RegisterCLRFieldSetter(field, set_m_fDistance_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_fDistance_5, AssignFromStack_m_fDistance_5);
            field = type.GetField("m_fCurXAngle", flag);
            app.RegisterCLRFieldGetter(field, get_m_fCurXAngle_6);
            app.RegisterCLRFieldSetter(field, set_m_fCurXAngle_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_fCurXAngle_6, AssignFromStack_m_fCurXAngle_6);
            field = type.GetField("m_fCurYAngle", flag);
            app.RegisterCLRFieldGetter(field, get_m_fCurYAngle_7);
            app.RegisterCLRFieldSetter(field, set_m_fCurYAngle_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_fCurYAngle_7, AssignFromStack_m_fCurYAngle_7);
            field = type.GetField("m_RotateSpeedRatio", flag);
            app.RegisterCLRFieldGetter(field, get_m_RotateSpeedRatio_8);
            app.RegisterCLRFieldSetter(field, set_m_RotateSpeedRatio_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_RotateSpeedRatio_8, AssignFromStack_m_RotateSpeedRatio_8);
            field = type.GetField("FitDownValue", flag);
            app.RegisterCLRFieldGetter(field, get_FitDownValue_9);
            app.RegisterCLRFieldSetter(field, set_FitDownValue_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_FitDownValue_9, AssignFromStack_FitDownValue_9);
            field = type.GetField("m_DistanceSpeedRatio", flag);
            app.RegisterCLRFieldGetter(field, get_m_DistanceSpeedRatio_10);
            app.RegisterCLRFieldSetter(field, set_m_DistanceSpeedRatio_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_DistanceSpeedRatio_10, AssignFromStack_m_DistanceSpeedRatio_10);
            field = type.GetField("m_fDesiredDistance", flag);
            app.RegisterCLRFieldGetter(field, get_m_fDesiredDistance_11);
            app.RegisterCLRFieldSetter(field, set_m_fDesiredDistance_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_fDesiredDistance_11, AssignFromStack_m_fDesiredDistance_11);
        }


        /// <summary>
        /// Stub for the IsChating setter. The frame is two slots: the instance at esp-2 and the
        /// bool at esp-1.
        /// </summary>
        static StackObject* set_IsChating_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the first argument slot, which is the instance. Returning it pops
            // both slots, and the setter pushes nothing back.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A bool arrives as an integer slot, and only the value 1 reads as true. It is a plain
            // value in the slot, so nothing is fetched from __mStack for it.
            System.Boolean @value = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // StackObject.ToObject resolves the slot to the managed object held in __mStack.
            // CheckCLRTypes then adapts it to the CLR type before the cast.
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is freed only after its object has been read, because the slot
            // refers to an entry in __mStack that Free releases.
            __intp.Free(ptr_of_this_method);

            // The real call happens only after every argument slot has been read and released.
            instance_of_this_method.IsChating = value;

            // The stub pushes no return value, so the interpreter's stack top drops back to where
            // the instance was.
            return __ret;
        }

        /// <summary>
        /// Stub for the parameterless instance method MarkDistance. The frame holds only the
        /// instance, at esp-1.
        /// </summary>
        static StackObject* MarkDistance_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With one slot in the frame, __ret is esp-1. Returning it removes the instance and
            // leaves nothing behind.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.MarkDistance();

            return __ret;
        }


        /// <summary>
        /// Stub for the IsChating getter. It consumes the instance slot and reuses that same slot
        /// to hold the result.
        /// </summary>
        static StackObject* get_IsChating_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsChating;

            // Booleans go back as Integer slots holding 1 or 0. Script code reading the result
            // treats 1 as true, the same way the setters decode their input.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 leaves exactly one value on the stack. For example, if esp was
            // slot 10, the instance was at 9, the result is written to 9 and the new top is 10.
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless instance call. The instance is taken from esp-1 and freed, and the frame
        /// is popped with no result.
        /// </summary>
        static StackObject* ResetBloodDistance_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetBloodDistance();

            return __ret;
        }

        /// <summary>
        /// Stub for DoLateUpdate, following the same one-slot pattern: it reads the instance, frees
        /// it, calls, and pops.
        /// </summary>
        static StackObject* DoLateUpdate_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.DoLateUpdate();

            return __ret;
        }

        /// <summary>
        /// Stub for GetTarget. The returned object replaces the instance in the same slot.
        /// </summary>
        static StackObject* GetTarget_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTarget();

            // PushObject writes the result into __ret, storing a reference type in __mStack, and
            // returns the pointer past it, so one value is left on the stack. A null result is
            // passed to PushObject as it is.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stub for SetModelObj(GameObject). The argument is at esp-1 and the instance at esp-2.
        /// </summary>
        static StackObject* SetModelObj_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, so the stack pointer returns to esp-2 once the call is done.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // The argument nearest the top is read first. It is resolved through __mStack and
            // adapted to GameObject before its slot is freed.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.GameObject model = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance sits below all arguments, so its offset equals the total slot count.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetModelObj(model);

            return __ret;
        }

        /// <summary>
        /// Parameterless instance call to RecoverCamera with the single-slot frame pattern.
        /// </summary>
        static StackObject* RecoverCamera_10(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RecoverCamera();

            return __ret;
        }

        /// <summary>
        /// Is3DMode is read as a static property, so there is no instance slot and the frame is
        /// empty.
        /// </summary>
        static StackObject* get_Is3DMode_11(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) is esp itself. The result is written to the current top and then
            // pushed by returning __ret + 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::CameraLogic.Is3DMode;

            // The static flag is encoded as an Integer slot holding 1 or 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Stub for the static Set3DMode(bool). The one-slot frame holds only the flag.
        /// </summary>
        static StackObject* Set3DMode_12(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            // The flag is read directly from the slot's Value without freeing it, since it holds
            // no managed object.
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;

            // Static call, so no instance is resolved. The stub returns esp-1, which drops the
            // flag.
            global::CameraLogic.Set3DMode(value);

            return __ret;
        }

        /// <summary>
        /// Parameterless instance call to StartAutoPathingCamera with the single-slot frame
        /// pattern.
        /// </summary>
        static StackObject* StartAutoPathingCamera_13(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StartAutoPathingCamera();

            return __ret;
        }

        /// <summary>
        /// Stub for the static, parameterless SetCameraOnPlayerBehindNormal. Nothing is read from
        /// the stack.
        /// </summary>
        static StackObject* SetCameraOnPlayerBehindNormal_14(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no result, the stack pointer comes back unchanged.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::CameraLogic.SetCameraOnPlayerBehindNormal();

            return __ret;
        }

        /// <summary>
        /// Stub for GetBIsLock. It consumes the instance and writes the bool result into the same
        /// slot as 1 or 0.
        /// </summary>
        static StackObject* GetBIsLock_18(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetBIsLock();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless instance call to StopAutoPathingCamera with the single-slot frame pattern.
        /// </summary>
        static StackObject* StopAutoPathingCamera_19(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.StopAutoPathingCamera();

            return __ret;
        }


        /// <summary>
        /// Stub for the IsOnDragCamera getter. It returns one Integer slot holding 1 or 0 in place
        /// of the instance.
        /// </summary>
        static StackObject* get_IsOnDragCamera_20(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsOnDragCamera;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Stub for the IsJumping setter: the bool is at esp-1 and the instance at esp-2.
        /// </summary>
        static StackObject* set_IsJumping_21(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            StackObject* ptr_of_this_method;
            // The flag is read before the instance is resolved. It needs no freeing because it
            // holds no managed object.
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;


            // Only the instance slot is freed here, because it is the only slot in this frame that
            // refers to __mStack.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsJumping = value;

            return __ret;
        }

        /// <summary>
        /// Setter for the static Is3DMode property. Its frame is just the bool at esp-1.
        /// </summary>
        static StackObject* set_Is3DMode_22(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // __ret equals esp-1, so the flag is popped and nothing is pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;


            global::CameraLogic.Is3DMode = value;

            return __ret;
        }

        /// <summary>
        /// Setter for the static isFit property. It uses the same one-slot bool frame as
        /// set_Is3DMode.
        /// </summary>
        static StackObject* set_isFit_23(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;


            global::CameraLogic.isFit = value;

            return __ret;
        }

        /// <summary>
        /// Stub for SetTarget(Transform). The Transform is at esp-1 and the instance at esp-2, and
        /// both are resolved from __mStack and freed.
        /// </summary>
        static StackObject* SetTarget_24(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are popped, and the void call leaves nothing on the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Transform target = (UnityEngine.Transform)typeof(UnityEngine.Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetTarget(target);

            return __ret;
        }



        /// <summary>
        /// Stub for the IsSpecialFit setter, using the two-slot frame of the bool value plus the
        /// instance.
        /// </summary>
        static StackObject* set_IsSpecialFit_26(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            StackObject* ptr_of_this_method;
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsSpecialFit = value;

            return __ret;
        }

        /// <summary>
        /// Parameterless instance call to ResetCameraPos with the single-slot frame pattern.
        /// </summary>
        static StackObject* ResetCameraPos_27(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetCameraPos();

            return __ret;
        }

        /// <summary>
        /// Stub for the IsSetOtherTarget getter. The instance slot is replaced by an Integer slot
        /// holding 1 or 0.
        /// </summary>
        static StackObject* get_IsSetOtherTarget_28(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsSetOtherTarget;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Stub for the IsSetOtherTarget setter. It reads the bool at esp-1, then resolves and
        /// frees the instance at esp-2.
        /// </summary>
        static StackObject* set_IsSetOtherTarget_29(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            StackObject* ptr_of_this_method;
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsSetOtherTarget = value;

            return __ret;
        }

        /// <summary>
        /// Stub for the IsCameraMoving setter. Only the value 1 in the bool slot sets the property
        /// to true.
        /// </summary>
        static StackObject* set_IsCameraMoving_30(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);
            StackObject* ptr_of_this_method;
            System.Boolean @value = ILIntepreter.Minus(__esp, 1)->Value == 1;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsCameraMoving = value;

            return __ret;
        }


        /// <summary>
        /// Stub for the IsCameraMoving getter. It pairs with set_IsCameraMoving_30 and encodes the
        /// result as an Integer slot holding 1 or 0.
        /// </summary>
        static StackObject* get_IsCameraMoving_36(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsCameraMoving;

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless instance call to EndChat with the single-slot frame pattern.
        /// </summary>
        static StackObject* EndChat_37(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.EndChat();

            return __ret;
        }

        /// <summary>
        /// Stub for BeginChat(Transform). It reads the Transform argument from esp-1 and the
        /// instance from esp-2.
        /// </summary>
        static StackObject* BeginChat_38(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The frame is two slots, and since BeginChat returns nothing, the stub leaves the
            // stack two slots lower.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Transform tempChaterTrans = (UnityEngine.Transform)typeof(UnityEngine.Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.BeginChat(tempChaterTrans);

            return __ret;
        }

        /// <summary>
        /// Stub for the parameterless BeginShakeCamera overload. Only the instance is on the stack,
        /// unlike the seven-argument overload bound in Register.
        /// </summary>
        static StackObject* BeginShakeCamera_39(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.BeginShakeCamera();

            return __ret;
        }

        /// <summary>
        /// Stub for IsOnAutoPathingCamera(). The bool result overwrites the instance slot and one
        /// slot is left pushed.
        /// </summary>
        static StackObject* IsOnAutoPathingCamera_40(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsOnAutoPathingCamera();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Parameterless instance call to Init with the single-slot frame pattern.
        /// </summary>
        static StackObject* Init_41(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Init();

            return __ret;
        }

        /// <summary>
        /// Stub for the static, parameterless SetCameraOnPlayerBehide. Like
        /// SetCameraOnPlayerBehindNormal_14, it leaves the stack pointer where it was.
        /// </summary>
        static StackObject* SetCameraOnPlayerBehide_42(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            global::CameraLogic.SetCameraOnPlayerBehide();

            return __ret;
        }





        /// <summary>
        /// Parameterless instance call to UpdateLookTarget. It reads the instance, frees it and
        /// pops it.
        /// </summary>
        static StackObject* UpdateLookTarget_44(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateLookTarget();

            return __ret;
        }



        /// <summary>
        /// Boxed getter for the static Instance field. The o reference is ignored because there is
        /// no owning object.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return global::CameraLogic.Instance;
        }

        /// <summary>
        /// Pushes Instance straight onto the interpreter stack at __ret. PushObject stores the
        /// reference in __mStack and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_Instance_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::CameraLogic.Instance;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Boxed setter for the static Instance field. The cast throws if v is some other non-null
        /// type.
        /// </summary>
        static void set_Instance_0(ref object o, object v)
        {
            global::CameraLogic.Instance = (global::CameraLogic)v;
        }

        /// <summary>
        /// Assigns Instance from the stack slot the interpreter passes in, adapting the value
        /// through CheckCLRTypes in the same way the method stubs adapt their arguments.
        /// </summary>
        static StackObject* AssignFromStack_Instance_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::CameraLogic @Instance = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::CameraLogic.Instance = @Instance;
            // Returns the same slot pointer it was given. It does not free the slot, unlike the
            // method stubs.
            return ptr_of_this_method;
        }



        /// <summary>
        /// Boxed getter for the instance field m_RotateOutValue. o must be the CameraLogic that
        /// owns the field.
        /// </summary>
        static object get_m_RotateOutValue_1(ref object o)
        {
            return ((global::CameraLogic)o).m_RotateOutValue;
        }

        static void set_m_RotateOutValue_1(ref object o, object v)
        {
            ((global::CameraLogic)o).m_RotateOutValue = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_bIsLock. The bool comes back boxed, so callers unbox it as
        /// System.Boolean.
        /// </summary>
        static object get_m_bIsLock_2(ref object o)
        {
            return ((global::CameraLogic)o).m_bIsLock;
        }

        /// <summary>
        /// Writes m_bIsLock to the stack as an Integer slot holding 1 or 0, matching how the getter
        /// stubs above return booleans.
        /// </summary>
        static StackObject* CopyToStack_m_bIsLock_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_bIsLock;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The setter unboxes v as System.Boolean, so v must be a boxed bool. A boxed integer would
        /// fail the unbox.
        /// </summary>
        static void set_m_bIsLock_2(ref object o, object v)
        {
            ((global::CameraLogic)o).m_bIsLock = (System.Boolean)v;
        }

        /// <summary>
        /// Writes m_bIsLock from a stack slot, going through the owning object passed in o.
        /// </summary>
        static StackObject* AssignFromStack_m_bIsLock_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As in the method stubs, only the value 1 means true, and any other integer clears
            // the lock.
            System.Boolean @m_bIsLock = ptr_of_this_method->Value == 1;
            ((global::CameraLogic)o).m_bIsLock = @m_bIsLock;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed getter for MIN_3DFit_DISTANCE. It is read through an instance, so each CameraLogic
        /// has its own value.
        /// </summary>
        static object get_MIN_3DFit_DISTANCE_3(ref object o)
        {
            return ((global::CameraLogic)o).MIN_3DFit_DISTANCE;
        }

        static void set_MIN_3DFit_DISTANCE_3(ref object o, object v)
        {
            ((global::CameraLogic)o).MIN_3DFit_DISTANCE = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for MAX_3DFit_DISTANCE. It is paired with MIN_3DFit_DISTANCE and is
        /// likewise an instance float.
        /// </summary>
        static object get_MAX_3DFit_DISTANCE_4(ref object o)
        {
            return ((global::CameraLogic)o).MAX_3DFit_DISTANCE;
        }

        static void set_MAX_3DFit_DISTANCE_4(ref object o, object v)
        {
            ((global::CameraLogic)o).MAX_3DFit_DISTANCE = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_fDistance. Its setter unboxes to System.Single, so a boxed double
        /// would throw.
        /// </summary>
        static object get_m_fDistance_5(ref object o)
        {
            return ((global::CameraLogic)o).m_fDistance;
        }

        static void set_m_fDistance_5(ref object o, object v)
        {
            ((global::CameraLogic)o).m_fDistance = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_fCurXAngle, read from the owning CameraLogic in o.
        /// </summary>
        static object get_m_fCurXAngle_6(ref object o)
        {
            return ((global::CameraLogic)o).m_fCurXAngle;
        }

        static void set_m_fCurXAngle_6(ref object o, object v)
        {
            ((global::CameraLogic)o).m_fCurXAngle = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_fCurYAngle, the companion of m_fCurXAngle, with the same float boxing
        /// rules.
        /// </summary>
        static object get_m_fCurYAngle_7(ref object o)
        {
            return ((global::CameraLogic)o).m_fCurYAngle;
        }

        static void set_m_fCurYAngle_7(ref object o, object v)
        {
            ((global::CameraLogic)o).m_fCurYAngle = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_RotateSpeedRatio. Values move to and from it as boxed floats.
        /// </summary>
        static object get_m_RotateSpeedRatio_8(ref object o)
        {
            return ((global::CameraLogic)o).m_RotateSpeedRatio;
        }

        static void set_m_RotateSpeedRatio_8(ref object o, object v)
        {
            ((global::CameraLogic)o).m_RotateSpeedRatio = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for FitDownValue, an instance float reached through o.
        /// </summary>
        static object get_FitDownValue_9(ref object o)
        {
            return ((global::CameraLogic)o).FitDownValue;
        }

        static void set_FitDownValue_9(ref object o, object v)
        {
            ((global::CameraLogic)o).FitDownValue = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_DistanceSpeedRatio. Its setter requires a boxed System.Single.
        /// </summary>
        static object get_m_DistanceSpeedRatio_10(ref object o)
        {
            return ((global::CameraLogic)o).m_DistanceSpeedRatio;
        }

        static void set_m_DistanceSpeedRatio_10(ref object o, object v)
        {
            ((global::CameraLogic)o).m_DistanceSpeedRatio = (System.Single)v;
        }

        /// <summary>
        /// Boxed getter for m_fDesiredDistance, the last field bound in Register. Its setter
        /// likewise unboxes to System.Single.
        /// </summary>
        static object get_m_fDesiredDistance_11(ref object o)
        {
            return ((global::CameraLogic)o).m_fDesiredDistance;
        }

        static void set_m_fDesiredDistance_11(ref object o, object v)
        {
            ((global::CameraLogic)o).m_fDesiredDistance = (System.Single)v;
        }


    }
}
