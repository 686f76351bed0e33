/*
 * Lets interpreted scripts create OcWatchDog objects by calling its real constructor directly
 * instead of interpreting the call. Register looks up the public constructor that takes one string
 * and maps it to Ctor_0, which the interpreter calls in place of the constructor.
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
    unsafe class OcWatchDog_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::OcWatchDog);

            args = new Type[] { typeof(System.String) };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The argument is read first, then its slot is overwritten by the result.
            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Freeing releases the slot's reference in __mStack. The local name still holds the
            // string, so the constructor gets the value that was read.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = new global::OcWatchDog(name);
            // The call has one argument, so the new object goes into that argument's slot. The
            // stack is the same height after the call as before it.
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }



    }
}
