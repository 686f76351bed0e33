/*
 * Exposes the host ServerTimeHelper class to scripts run by the ILRuntime interpreter, so that
 * script calls reach the real CLR methods instead of going through generic reflection. Register
 * must run on an AppDomain before scripts call into ServerTimeHelper. It looks up each method, and
 * the parameterless constructor, by exact signature and pairs it with a static stub. Each stub
 * reads its arguments and target instance off the interpreter stack, frees their slots, calls the
 * real method and writes the result where the lowest consumed slot was.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class ServerTimeHelper_Binding
    {
        /// <summary>
        /// Each lookup passes an exact parameter type array, so only the overload with that
        /// signature is redirected; the names starting with get_ are property getters, which is how
        /// reflection names their accessor methods.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static plus Instance finds both kinds of member, while DeclaredOnly skips anything
            // inherited from a base type, so only members declared on ServerTimeHelper itself are
            // matched.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            System.Reflection.MethodBase method;
            Type[] args;
            Type type = typeof(global::ServerTimeHelper);
            method = type.GetMethod("get_CurServerTime", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_CurServerTime_0);
            method = type.GetMethod("get_CurLocalTime", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_CurLocalTime_1);
            method = type.GetMethod("GetPingTime", flag, null, new Type[] { typeof(System.Int64) }, null);
            app.RegisterCLRMethodRedirection(method, GetPingTime_2);
            method = type.GetMethod("ConvertDateTimeInt", flag, null, new Type[] { typeof(System.DateTime) }, null);
            app.RegisterCLRMethodRedirection(method, ConvertDateTimeInt_3);
            method = type.GetMethod("GeDateTimeAddMintes", flag, null, new Type[] { typeof(System.Int64), typeof(Single) }, null);
            app.RegisterCLRMethodRedirection(method, GeDateTimeAddMintes_4);
            method = type.GetMethod("GetCurDateTime", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, GetCurDateTime_5);
            method = type.GetMethod("GetCurHour", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, GetCurHour_6);
            method = type.GetMethod("GetCurMinute", flag, null, new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, GetCurMinute_7);
            method = type.GetMethod("IsTrigger_BeginTime", flag, null, new Type[] { typeof(System.Int32), typeof(System.Int32) }, null);
            app.RegisterCLRMethodRedirection(method, IsTrigger_BeginTime_8);
            method = type.GetMethod("IsTrigger_EndTime", flag, null, new Type[] { typeof(System.Int32), typeof(System.Int32) }, null);
            app.RegisterCLRMethodRedirection(method, IsTrigger_EndTime_9);
            method = type.GetMethod("UpdateTime", flag, null, new Type[] { typeof(System.Int64), typeof(System.Int64) }, null);
            app.RegisterCLRMethodRedirection(method, UpdateTime_10);

            // An empty argument array selects the parameterless constructor, so constructing
            // ServerTimeHelper from script code runs Ctor_0.
            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static StackObject* GetCurDateTime_5(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result overwrites the lowest consumed slot: with no explicit arguments only the
            // instance is consumed, so the return slot is esp minus 1, the same slot the instance
            // occupied.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The instance slot holds an index into __mStack rather than the object itself;
            // ToObject resolves it and CheckCLRTypes converts it to the CLR type before the cast.
            global::ServerTimeHelper instance_of_this_method = (global::ServerTimeHelper)typeof(global::ServerTimeHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing releases the managed-stack entry for the instance before the result is
            // written into the same slot.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurDateTime();

            // PushObject stores the result through __mStack in the return slot and returns the
            // pointer just above it, which becomes the caller's new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetCurHour_6(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ServerTimeHelper instance_of_this_method = (global::ServerTimeHelper)typeof(global::ServerTimeHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurHour();

            // Integer results are stored inline in the slot's Value field, and returning __ret + 1
            // leaves exactly one slot holding the result.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetCurMinute_7(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::ServerTimeHelper instance_of_this_method = (global::ServerTimeHelper)typeof(global::ServerTimeHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurMinute();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* IsTrigger_BeginTime_8(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two int arguments plus the instance make three consumed slots, so the result lands
            // where the instance was, at esp minus 3.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments are pushed left to right, so the last parameter sits just below esp:
            // triggerMinute at esp-1, triggerHour at esp-2, the instance at esp-3. Ints are read
            // straight from Value and need no Free.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @triggerMinute = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @triggerHour = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::ServerTimeHelper instance_of_this_method = (global::ServerTimeHelper)typeof(global::ServerTimeHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsTrigger_BeginTime(@triggerHour, @triggerMinute);

            __ret->ObjectType = ObjectTypes.Integer;
            // The interpreter stack has no boolean type, so true is stored as Integer 1 and false
            // as 0.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* IsTrigger_EndTime_9(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @triggerMinute = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @triggerHour = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::ServerTimeHelper instance_of_this_method = (global::ServerTimeHelper)typeof(global::ServerTimeHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsTrigger_EndTime(@triggerHour, @triggerMinute);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }



        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments and no instance nothing is consumed, so the new object is pushed
            // at esp itself and the stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::ServerTimeHelper();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
