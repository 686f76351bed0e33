/*
 * Registers a redirection for the MoveToCenter method of ScrollviewItemFit, so interpreted calls
 * to it run the MoveToCenter_0 stack handler.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class ScrollviewItemFit_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::ScrollviewItemFit);
            
            // The lookup requires exactly one float parameter; an overload taking another type
            // would not match.
            args = new Type[]{typeof(System.Single)};
            method = type.GetMethod("MoveToCenter", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MoveToCenter_0);


        }


    }
}
