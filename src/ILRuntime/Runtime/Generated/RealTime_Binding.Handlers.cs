/*
 * Exposes the static RealTime.deltaTime getter to interpreted code, writing its float into the
 * next stack slot.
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
    unsafe partial class RealTime_Binding
    {
        static StackObject* get_deltaTime_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A static getter takes no arguments, so the frame is empty, ptr_of_this_method is
            // never set, and the result is pushed at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::RealTime.deltaTime;

            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }
    }
}
