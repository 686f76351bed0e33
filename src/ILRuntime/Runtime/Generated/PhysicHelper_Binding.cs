/*
 * Lets interpreted code call PhysicHelper's input, touch and raycast methods, and its constructor,
 * as direct CLR calls. Register resolves each method by name and exact parameter types, then maps
 * it to a handler. Each handler follows the same steps. It takes arguments from the stack, last
 * parameter first, then the instance below them. It frees the object slots it has read, calls the
 * real method and writes the result at __ret, the lowest slot the call used. Vector3 values go
 * through a registered value-type binder when one exists and are boxed otherwise.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class PhysicHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::PhysicHelper);

            args = new Type[] { };
            method = type.GetMethod("GetTouchs", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTouchs_0);

            args = new Type[] { };
            method = type.GetMethod("GetInputMousePostion", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetInputMousePostion_1);

            args = new Type[] { };
            method = type.GetMethod("GetTouchPoss", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetTouchPoss_2);

            // The Type array must list the parameter types in declaration order. GetMethod matches
            // them exactly, which picks this one overload among any others with the same name.
            args = new Type[] { typeof(UnityEngine.Vector3) };
            method = type.GetMethod("GetGameObjectsByRayCastPos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetGameObjectsByRayCastPos_3);

            args = new Type[] { typeof(UnityEngine.Vector3) };
            method = type.GetMethod("RaycastAll", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RaycastAll_4);

            args = new Type[] { typeof(System.Int32) };
            method = type.GetMethod("GetMouseButtonDown", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetMouseButtonDown_5);

            args = new Type[] { typeof(UnityEngine.Vector3), typeof(System.Single), typeof(System.Int32) };
            method = type.GetMethod("SamplePosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SamplePosition_6);

            args = new Type[] { typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(System.Single), typeof(UnityEngine.LayerMask) };
            method = type.GetMethod("GetOrgPosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetOrgPosition_7);

            args = new Type[] { typeof(UnityEngine.Vector3), typeof(UnityEngine.Vector3), typeof(System.Single), typeof(System.Int32) };
            method = type.GetMethod("PhysicsRayCast", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, PhysicsRayCast_8);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* GetTouchs_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance is the only slot, so __ret and the instance pointer are the same. The
            // returned object overwrites the instance after it has been read.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PhysicHelper instance_of_this_method = (global::PhysicHelper)typeof(global::PhysicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTouchs();

            // PushObject stores a reference result in __mStack and returns the slot after it, so
            // one value is pushed.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetInputMousePostion_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PhysicHelper instance_of_this_method = (global::PhysicHelper)typeof(global::PhysicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetInputMousePostion();

            // When a Vector3 binder is registered, the struct is written straight into the stack
            // slot without boxing. The handler then reports one pushed value itself.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            }
            // With no binder, the Vector3 is boxed and stored as an object, just like a reference
            // result.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetTouchPoss_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PhysicHelper instance_of_this_method = (global::PhysicHelper)typeof(global::PhysicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetTouchPoss();

            // The result is pushed at __ret, which replaces the instance slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetGameObjectsByRayCastPos_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One parameter plus the instance gives two slots. The result lands at __esp - 2,
            // where the instance was.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // pos is the last argument, so it is on top and is read before the instance beneath
            // it.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Vector3 pos = new UnityEngine.Vector3();
            // The binder reads the Vector3 in place from the slot. On this path no separate Free
            // is done here.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref pos, __intp, ptr_of_this_method, __mStack, true);
            } else {
            // With no binder, the slot holds a boxed Vector3. ToObject fetches it, CheckCLRTypes
            // converts it as a value type, and the slot is then freed by hand.
            pos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            // The instance sits under the argument. It is read only after pos, so each slot is
            // freed after it has been read.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::PhysicHelper instance_of_this_method = (global::PhysicHelper)typeof(global::PhysicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetGameObjectsByRayCastPos(pos);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* RaycastAll_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The stack layout matches GetGameObjectsByRayCastPos_3: pos on top, the instance
            // below, and the result written over the instance.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Vector3 pos = new UnityEngine.Vector3();
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref pos, __intp, ptr_of_this_method, __mStack, true);
            } else {
            pos = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::PhysicHelper instance_of_this_method = (global::PhysicHelper)typeof(global::PhysicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.RaycastAll(pos);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetMouseButtonDown_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The int argument and the instance fill two slots. The bool result goes back at __esp
            // - 2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The mouse button index is inline in Value. It is a primitive, so its slot is not
            // freed.
            System.Int32 button = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::PhysicHelper instance_of_this_method = (global::PhysicHelper)typeof(global::PhysicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetMouseButtonDown(button);

            __ret->ObjectType = ObjectTypes.Integer;
            // The stack has no bool type, so the result is encoded as Integer 1 for true and 0 for
            // false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor has no arguments, so the new PhysicHelper is pushed at the current
            // top. A call that takes no slots leaves one more on the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::PhysicHelper();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
