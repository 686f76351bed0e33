/*
 * Gives interpreted code read and write access to PowerSavingModel.SceneWaitTime through a pair of
 * field accessors. Both take the target object by reference and move the float to or from a single
 * stack slot.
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
    unsafe partial class PowerSavingModel_Binding
    {
        static StackObject* CopyToStack_SceneWaitTime_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PowerSavingModel)o).SceneWaitTime;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            // The copy pushes one value, so it returns the next free slot.
            return __ret + 1;
        }

        static StackObject* AssignFromStack_SceneWaitTime_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @SceneWaitTime = *(float*)&ptr_of_this_method->Value;
            ((global::PowerSavingModel)o).SceneWaitTime = @SceneWaitTime;
            // The assign only reads a value and pushes nothing, so it hands back the same slot
            // pointer unchanged.
            return ptr_of_this_method;
        }
    }
}
