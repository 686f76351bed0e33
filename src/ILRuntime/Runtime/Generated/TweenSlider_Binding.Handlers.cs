/*
 * Gives interpreted code read and write access to the float fields from and to of a host
 * TweenSlider. Each CopyToStack accessor casts the object, writes the field into the given slot
 * tagged Float, and reports one pushed value. Each AssignFromStack accessor reinterprets the
 * slot's bits as a float, stores them into the field, and returns the slot pointer unchanged.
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
    unsafe partial class TweenSlider_Binding
    {
        static StackObject* CopyToStack_from_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenSlider)o).from;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* AssignFromStack_from_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The bits are reinterpreted, not converted, so a slot holding 0.25f assigns exactly
            // 0.25f.
            System.Single @from = *(float*)&ptr_of_this_method->Value;
            ((global::TweenSlider)o).from = @from;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_to_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenSlider)o).to;
            __ret->ObjectType = ObjectTypes.Float;
            *(float*)&__ret->Value = result_of_this_method;
            // The to accessors mirror the from accessors exactly and differ only in the field they
            // touch.
            return __ret + 1;
        }

        static StackObject* AssignFromStack_to_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @to = *(float*)&ptr_of_this_method->Value;
            ((global::TweenSlider)o).to = @to;
            return ptr_of_this_method;
        }
    }
}
