/*
 * Lets interpreted code call ScrollviewItemFit.MoveToCenter on a host instance. The float strength
 * is read from the top slot and the instance from the slot below it, and the call returns nothing.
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
    unsafe partial class ScrollviewItemFit_Binding
    {
        static StackObject* MoveToCenter_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed here, the instance and fStrength.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @fStrength = *(float*)&ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::ScrollviewItemFit instance_of_this_method = (global::ScrollviewItemFit)typeof(global::ScrollviewItemFit).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.MoveToCenter(@fStrength);

            // Returning __ret without writing to it pops both slots, which is how a void call
            // leaves the stack.
            return __ret;
        }
    }
}
