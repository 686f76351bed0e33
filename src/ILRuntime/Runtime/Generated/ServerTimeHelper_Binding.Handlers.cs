/*
 * Exposes static ServerTimeHelper members to interpreted code. Each handler reads its arguments
 * from the top of the stack downward, last parameter first, and calls the member with them in
 * declaration order. The result is written over the first argument slot, or at the current top
 * when there are no arguments. Long and double results are stored inline in the slot's 64-bit
 * space, GeDateTimeAddMintes' result is pushed as an object, and UpdateTime returns nothing.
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
    unsafe partial class ServerTimeHelper_Binding
    {
        /// <summary>
        /// Static long getter: nothing is popped and the result fills the next slot as a Long.
        /// </summary>
        static StackObject* get_CurServerTime_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::ServerTimeHelper.CurServerTime;

            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* get_CurLocalTime_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            // The local-time getter has the same shape as the server-time getter above.
            var result_of_this_method = global::ServerTimeHelper.CurLocalTime;

            __ret->ObjectType = ObjectTypes.Long;
            *(long*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetPingTime_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A long spans Value and the space after it, so it is read through a long pointer;
            // reading Value alone, which is an int, would keep only 32 bits.
            System.Int64 @pingTime = *(long*)&ptr_of_this_method->Value;

            var result_of_this_method = global::ServerTimeHelper.GetPingTime(@pingTime);

            // GetPingTime returns an int, so the result is stored directly in Value and tagged
            // Integer.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* ConvertDateTimeInt_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // DateTime is unboxed from the object the slot refers to, and the slot is freed
            // afterwards.
            System.DateTime @time = (System.DateTime)typeof(System.DateTime).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsValueType);
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::ServerTimeHelper.ConvertDateTimeInt(@time);

            // The double is written through a double pointer into the same 64-bit space that a
            // long result would use.
            __ret->ObjectType = ObjectTypes.Double;
            *(double*)&__ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GeDateTimeAddMintes_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed, time (a long) and min (a float), with min on top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Single @min = *(float*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int64 @time = *(long*)&ptr_of_this_method->Value;

            var result_of_this_method = global::ServerTimeHelper.GeDateTimeAddMintes(@time, @min);

            // The result goes through PushObject, so it is stored as an object reference rather
            // than inline.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* UpdateTime_10(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int64 @pongTime = *(long*)&ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int64 @pingTime = *(long*)&ptr_of_this_method->Value;

            // pongTime is read first because it sits on top, but the values are passed in
            // declaration order; both slots are popped and nothing is written back.
            global::ServerTimeHelper.UpdateTime(@pingTime, @pongTime);

            return __ret;
        }
    }
}
