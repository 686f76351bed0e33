/*
 * Lets interpreted code call the static TweenScale.Begin(go, duration, scale). The scale Vector3
 * is read from the top slot, the duration float from the slot below it, and the GameObject from
 * the deepest slot. The returned object is then pushed onto the stack as an object reference.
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
    unsafe partial class TweenScale_Binding
    {
        static StackObject* Begin_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static call has no instance slot, so three slots are consumed and the result
            // replaces the first of them, go.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Vector3 @scale = default(UnityEngine.Vector3);
            // When a Vector3 binder is registered it parses the value straight from the slot;
            // otherwise the slot's object is unboxed and the slot is freed explicitly.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @scale, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @scale = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Single @duration = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // A GameObject slot holds only a reference into __mStack, which is freed once the cast
            // has produced the local.
            UnityEngine.GameObject @go = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::TweenScale.Begin(@go, @duration, @scale);

            // PushObject writes at __ret, so the returned object takes the place of the go
            // argument.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
