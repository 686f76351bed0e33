/*
 * Routes script calls to the two static ResTool methods, FlushResToFile and RecordRes, through
 * stack-level handlers registered on the app domain. Both return nothing, so neither handler
 * pushes a result.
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
    unsafe class ResTool_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ResTool);
            
            args = new Type[]{};
            method = type.GetMethod("FlushResToFile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FlushResToFile_0);

            args = new Type[]{typeof(System.String)};
            // The lookup demands exactly one string parameter.
            method = type.GetMethod("RecordRes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RecordRes_1);


        }


        /// <summary>
        /// With no receiver and no arguments, nothing is popped, so the handler returns __esp
        /// unchanged.
        /// </summary>
        static StackObject* FlushResToFile_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;


            global::ResTool.FlushResToFile();

            return __esp;
        }

        static StackObject* RecordRes_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One slot is consumed: the path argument on top of the stack, because a static call
            // has no receiver below it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            global::ResTool.RecordRes(@path);

            // RecordRes returns nothing, so the stack ends one below where it started, with the
            // path slot already freed.
            return __ret;
        }


    }
}
