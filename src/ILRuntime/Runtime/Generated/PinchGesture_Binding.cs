/*
 * Registers the interpreter binding for PinchGesture's get_Delta method. Interpreted reads go to
 * the handler get_Delta_0 instead of being interpreted.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class PinchGesture_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::PinchGesture);

            args = new Type[] { };
            // get_Delta is the name C# gives the getter of a Delta property, so if Delta is a
            // property, reads of it are sent to this handler.
            method = type.GetMethod("get_Delta", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Delta_0);
        }



    }
}
