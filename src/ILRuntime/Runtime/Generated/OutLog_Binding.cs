/*
 * Routes the static OutLog.Log(int, object[]) call from interpreted code straight to the real
 * method. Register finds that exact overload and maps it to Log_0. Log_0 pops the two stack
 * arguments, converts them to CLR values and calls Log, with no value returned.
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
    unsafe class OutLog_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::OutLog);

            args = new Type[] { typeof(System.Int32), typeof(System.Object[]) };
            method = type.GetMethod("Log", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Log_0);
        }


        static StackObject* Log_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret is two slots down, where logType sits. A void call returns it unchanged, which
            // pops both arguments and pushes nothing.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Object[] @args = (System.Object[])typeof(System.Object[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // logType is a primitive kept inline in Value. Unlike the array slot above, it has no
            // __mStack entry to free.
            System.Int32 @logType = ptr_of_this_method->Value;


            global::OutLog.Log(logType, args);

            return __ret;
        }



    }
}
