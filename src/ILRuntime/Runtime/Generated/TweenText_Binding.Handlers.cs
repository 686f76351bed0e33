/*
 * Gives interpreted code read and write access to the long fields from and to of a host TweenText.
 * It uses the same copy and assign accessor pair as the float field bindings, but stores each
 * value as a 64-bit Long in the slot.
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
    unsafe partial class TweenText_Binding
    {
        static StackObject* CopyToStack_from_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenText)o).from;
            // The Long tag tells the interpreter that Value and the space after it together hold
            // one 64-bit value.
            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_from_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reading through a long pointer picks up all 64 bits, so a value such as 5000000000,
            // which does not fit in the int Value, survives intact.
            System.Int64 @from = *(long*)&ptr_of_this_method->Value;
            ((global::TweenText)o).from = @from;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_to_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenText)o).to;
            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            // As with from, the slot is tagged Long and one pushed value is reported.
            return __ret + 1;
        }

        static StackObject* AssignFromStack_to_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int64 @to = *(long*)&ptr_of_this_method->Value;
            ((global::TweenText)o).to = @to;
            return ptr_of_this_method;
        }
    }
}
