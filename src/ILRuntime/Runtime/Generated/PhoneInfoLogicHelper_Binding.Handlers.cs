/*
 * Exposes the host instance method GetiOSBatteryLevel to interpreted code: the instance is taken
 * from the single argument slot, the method is called, and its float is written back as the
 * result.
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
    unsafe partial class PhoneInfoLogicHelper_Binding
    {
        static StackObject* GetiOSBatteryLevel_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance occupies the frame, so once that slot has been freed the result
            // overwrites it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PhoneInfoLogicHelper instance_of_this_method = (global::PhoneInfoLogicHelper)typeof(global::PhoneInfoLogicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetiOSBatteryLevel();

            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            // Returning one slot past __ret tells the interpreter that exactly one value was left
            // on the stack.
            return __ret + 1;
        }
    }
}
