/*
 * Bridges interpreted calls onto CameraLogic. Each method reads its arguments straight from the
 * interpreter's evaluation stack, calls the real method and returns the new top of the stack.
 * Arguments sit in call order: the last argument is at esp-1 and the instance at esp minus
 * (argument count + 1). That lowest slot is also where a result goes. Numbers live in each slot's
 * Value field, floats by reinterpreting its bits, while objects, enums and structs are fetched
 * from the managed stack list. The CopyToStack and AssignFromStack pairs move single float fields
 * between a CameraLogic and a stack slot.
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
        /// Instance call with one float: this at esp-2, the float at esp-1, read from the slot's bits.
        /// </summary>
        static StackObject* SetCameraDistance_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // The domain is what ToObject needs to turn a slot into the object it refers to.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is the instance slot, the lowest of the two consumed. Returning it unmoved
            // pushes nothing, which is right because the method is void.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fDestance = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // CheckCLRTypes adapts the fetched object to the CLR type CameraLogic before the cast.
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free is called only on slots read through ToObject, which hand back objects kept in
            // __mStack. The float slot holds its value inline and is left alone.
            __intp.Free(ptr_of_this_method);

            // The real method runs only after every slot has been read, so it receives plain
            // values rather than stack pointers.
            instance_of_this_method.SetCameraDistance(@fDestance);

            return __ret;
        }

        static StackObject* SetChatInfo_8(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Five slots: the instance at esp-5, then fDisZ, fDisY, fRotaY and nLayer up to esp-1.
            // Reading down from the top visits the arguments in reverse of the call's order.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is the slot's Value itself, with no bit reinterpretation.
            System.Int32 @nLayer = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A float is stored as its raw bits in the int Value field, and the pointer cast reads
            // them back unchanged. A numeric int-to-float conversion would give a different
            // number, for example 1065353216 instead of 1.0.
            System.Single @fRotaY = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Single @fDisY = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Single @fDisZ = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The values are handed over in declaration order, so fDisZ, read fourth, comes first.
            instance_of_this_method.SetChatInfo(@fDisZ, @fDisY, @fRotaY, @nLayer);

            return __ret;
        }

        static StackObject* FastRecoverCamera_9(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same two-slot layout as SetCameraDistance_2: one float above the instance, and
            // nothing returned.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fYAngle = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.FastRecoverCamera(@fYAngle);

            return __ret;
        }

        static StackObject* ResetCameraPosition_15(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots: the instance at esp-4, pos at esp-3, bDistance at esp-2, and nDistance,
            // a float, at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @nDistance = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A bool is true only when Value is exactly 1; 0, 2 or any other value reads as false.
            System.Boolean @bDistance = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            UnityEngine.Vector3 @pos = default(UnityEngine.Vector3);
            // With a registered Vector3 binder, the struct is parsed in place from the slot
            // without boxing.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @pos, __intp, ptr_of_this_method, __mStack, true);
            } else {
                // Without a binder, the struct comes back as a boxed object flagged as a value
                // type; the cast unboxes it and the slot is then freed.
                @pos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The instance is read after the struct, whichever path the struct took.
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ResetCameraPosition(@pos, @bDistance, @nDistance);

            return __ret;
        }

        static StackObject* SetCameraAutoRoate_16(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots: the instance at esp-4, then fXAngle, fYAngel and fDis from esp-3 to
            // esp-1, all read by bit reinterpretation.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fDis = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @fYAngel = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Single @fXAngle = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetCameraAutoRoate(@fXAngle, @fYAngel, @fDis);

            return __ret;
        }

        static StackObject* SetImmediateAngle_17(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots: the instance at esp-3, fAngleX at esp-2 and fAngleY at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fAngleY = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @fAngleX = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // X goes first in the call even though Y was read first from the top of the stack.
            instance_of_this_method.SetImmediateAngle(@fAngleX, @fAngleY);

            return __ret;
        }

        /// <summary>
        /// Float getter: this is popped and the result written into its slot as a Float.
        /// </summary>
        static StackObject* GetDistance_25(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With no arguments, the instance is the only slot, so __ret and the instance pointer
            // are the same slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetDistance();

            // Tagging the slot Float tells the interpreter how to read Value. Returning __ret + 1
            // leaves exactly one value, the result, where the instance was.
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* SetUnlockTime_31(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // fTime is at esp-1 and the instance at esp-2. The void call leaves the top of the
            // stack at the instance slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fTime = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetUnlockTime(@fTime);

            return __ret;
        }

        static StackObject* updateDistanceByPinch_32(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A two-slot float setter: detaDist is read from esp-1 before the instance below it is
            // fetched and freed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @detaDist = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.updateDistanceByPinch(@detaDist);

            return __ret;
        }

        static StackObject* BeginShakeCamera_33(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Eight slots: the instance at esp-8 with seven arguments above it, from nCount at
            // esp-7 up to nIdShake at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 8);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @nIdShake = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @fDelay = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Single @fRate = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // The enum is held as an object in __mStack rather than as an inline number. It is
            // fetched with the enum and value-type flags and its slot freed, unlike the ints and
            // floats around it.
            global::CameraLogic.CameraShakeMode @eMode = (global::CameraLogic.CameraShakeMode)typeof(global::CameraLogic.CameraShakeMode).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsEnum | CLR.Utils.Extensions.TypeFlags.IsValueType);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.Single @fPower = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            System.Single @fShakeInterval = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 7);
            System.Int32 @nCount = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 8);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The seven values are passed in declaration order, the reverse of the order they were
            // read.
            instance_of_this_method.BeginShakeCamera(@nCount, @fShakeInterval, @fPower, @eMode, @fRate, @fDelay, @nIdShake);

            return __ret;
        }

        static StackObject* GetCameraPosition_34(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots go in: the instance at esp-4, with xAxis, yAxis and distance above it.
            // One Vector3 comes out in the instance slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @distance = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @yAxis = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Single @xAxis = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCameraPosition(@xAxis, @yAxis, @distance);

            // With a binder, the struct is written into __ret directly, so the new top is __ret +
            // 1.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            } else {
                // Without a binder, the Vector3 is boxed into __mStack, and the pointer PushObject
                // returns becomes the top.
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
            }
        }

        static StackObject* SetLastDistance_35(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // value is at esp-1 and the instance at esp-2; the method is void, so __ret is
            // returned unmoved.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @value = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.SetLastDistance(@value);

            return __ret;
        }

        static StackObject* SetMainPlayerCameraDistance_43(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots: the instance at esp-3, fDestance at esp-2, and the GameObject obj at
            // esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The GameObject is a reference held in __mStack, so its slot is freed right after the
            // read, before the float below it is read.
            UnityEngine.GameObject @obj = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @fDestance = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The float is passed first, even though the GameObject sat higher on the stack.
            instance_of_this_method.SetMainPlayerCameraDistance(@fDestance, @obj);

            return __ret;
        }

        static StackObject* BeginSkillAnim_45(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots: the instance at esp-3, fTotalTime at esp-2 and fDelayTime at esp-1,
            // passed on as (fTotalTime, fDelayTime).
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fDelayTime = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @fTotalTime = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::CameraLogic instance_of_this_method = (global::CameraLogic)typeof(global::CameraLogic).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.BeginSkillAnim(@fTotalTime, @fDelayTime);

            return __ret;
        }

        /// <summary>
        /// Reads m_RotateOutValue from o, writes it into __ret as a Float slot and returns __ret +
        /// 1 as the new top. Every CopyToStack method below follows this pattern.
        /// </summary>
        static StackObject* CopyToStack_m_RotateOutValue_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_RotateOutValue;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Stores the slot's float bits into m_RotateOutValue and ignores the slot's type tag. The
        /// pointer comes back unchanged because nothing is pushed or popped.
        /// </summary>
        static StackObject* AssignFromStack_m_RotateOutValue_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_RotateOutValue = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_RotateOutValue = @m_RotateOutValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The field is read from the object at each call, so the slot holds the value as it was at
        /// that moment.
        /// </summary>
        static StackObject* CopyToStack_MIN_3DFit_DISTANCE_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).MIN_3DFit_DISTANCE;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The assignment through the cast shows CameraLogic is a class, so the write reaches the
        /// same object the caller holds in o.
        /// </summary>
        static StackObject* AssignFromStack_MIN_3DFit_DISTANCE_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @MIN_3DFit_DISTANCE = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).MIN_3DFit_DISTANCE = @MIN_3DFit_DISTANCE;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A float getter for MAX_3DFit_DISTANCE: one slot is filled and the top moves up by one.
        /// </summary>
        static StackObject* CopyToStack_MAX_3DFit_DISTANCE_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).MAX_3DFit_DISTANCE;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Any float is stored as given; nothing here compares it with MIN_3DFit_DISTANCE.
        /// </summary>
        static StackObject* AssignFromStack_MAX_3DFit_DISTANCE_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @MAX_3DFit_DISTANCE = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).MAX_3DFit_DISTANCE = @MAX_3DFit_DISTANCE;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Copies m_fDistance into the slot as a Float; later changes to the field do not update
        /// the slot.
        /// </summary>
        static StackObject* CopyToStack_m_fDistance_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_fDistance;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets m_fDistance directly. No method of CameraLogic runs, so only the field changes.
        /// </summary>
        static StackObject* AssignFromStack_m_fDistance_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_fDistance = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_fDistance = @m_fDistance;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A getter for m_fCurXAngle with the same one-slot Float layout as the other CopyToStack
        /// methods.
        /// </summary>
        static StackObject* CopyToStack_m_fCurXAngle_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_fCurXAngle;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Writes m_fCurXAngle from the slot's bits; the returned pointer equals the one passed in.
        /// </summary>
        static StackObject* AssignFromStack_m_fCurXAngle_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_fCurXAngle = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_fCurXAngle = @m_fCurXAngle;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A getter for m_fCurYAngle: the value is written at __ret and the new top is __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_m_fCurYAngle_7(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_fCurYAngle;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Writes m_fCurYAngle from the slot's raw float bits, whatever tag the slot carries.
        /// </summary>
        static StackObject* AssignFromStack_m_fCurYAngle_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_fCurYAngle = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_fCurYAngle = @m_fCurYAngle;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A getter for m_RotateSpeedRatio, pushed as one Float slot.
        /// </summary>
        static StackObject* CopyToStack_m_RotateSpeedRatio_8(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_RotateSpeedRatio;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets m_RotateSpeedRatio from the slot; the stack is left as it was.
        /// </summary>
        static StackObject* AssignFromStack_m_RotateSpeedRatio_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_RotateSpeedRatio = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_RotateSpeedRatio = @m_RotateSpeedRatio;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A getter for FitDownValue, pushed as one Float slot at __ret.
        /// </summary>
        static StackObject* CopyToStack_FitDownValue_9(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).FitDownValue;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets FitDownValue from the slot's bits and returns the same slot pointer.
        /// </summary>
        static StackObject* AssignFromStack_FitDownValue_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @FitDownValue = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).FitDownValue = @FitDownValue;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A getter for m_DistanceSpeedRatio, with the result tagged Float so the interpreter reads
        /// it as a float.
        /// </summary>
        static StackObject* CopyToStack_m_DistanceSpeedRatio_10(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_DistanceSpeedRatio;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets m_DistanceSpeedRatio from the slot and leaves the stack unmoved.
        /// </summary>
        static StackObject* AssignFromStack_m_DistanceSpeedRatio_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_DistanceSpeedRatio = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_DistanceSpeedRatio = @m_DistanceSpeedRatio;
            return ptr_of_this_method;
        }

        /// <summary>
        /// A getter for m_fDesiredDistance: one Float slot, and the top moves to __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_m_fDesiredDistance_11(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::CameraLogic)o).m_fDesiredDistance;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Sets m_fDesiredDistance from the slot's bits; no other field, such as m_fDistance, is
        /// touched.
        /// </summary>
        static StackObject* AssignFromStack_m_fDesiredDistance_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m_fDesiredDistance = *(float*)&ptr_of_this_method->Value;
            ((global::CameraLogic)o).m_fDesiredDistance = @m_fDesiredDistance;
            return ptr_of_this_method;
        }
    }
}
