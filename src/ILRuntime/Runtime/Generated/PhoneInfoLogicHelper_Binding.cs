/*
 * Connects PhoneInfoLogicHelper's parameterless constructor and its battery query methods to
 * handlers that call the real CLR members from interpreted code. Register looks up each member by
 * exact name and an empty parameter list, then maps it to its handler. The instance handlers read
 * the object from the stack, call the method and write its result back into the same slot.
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
    unsafe partial class PhoneInfoLogicHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::PhoneInfoLogicHelper);

            args = new Type[] { };
            method = type.GetMethod("GetiOSBatteryLevel", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetiOSBatteryLevel_0);

            args = new Type[] { };
            method = type.GetMethod("GetiOSBatteryState", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetiOSBatteryState_1);

            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* GetiOSBatteryState_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // This instance call has no parameters, so the instance is the only slot and the
            // result replaces it at __esp - 1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PhoneInfoLogicHelper instance_of_this_method = (global::PhoneInfoLogicHelper)typeof(global::PhoneInfoLogicHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetiOSBatteryState();

            // The int result is stored inline with an Integer tag. Returning __ret + 1 marks
            // exactly one value as pushed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The call has no arguments and no instance, so Minus by 0 puts the new object at the
            // current top and the stack grows by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::PhoneInfoLogicHelper();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
