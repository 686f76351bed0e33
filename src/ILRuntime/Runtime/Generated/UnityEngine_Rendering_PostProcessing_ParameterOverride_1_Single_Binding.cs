/*
 * Lets interpreted scripts read and write the float value field of ParameterOverride<float>. It
 * uses an object-based getter and setter, plus the stack-based pair named in Register.
 */
using System;
using System.Reflection;
using ILRuntime.Other;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Single_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            // The closed type here is ParameterOverride<float>, so this field is separate from the
            // Color one and needs its own registration.
            field = typeof(global::UnityEngine.Rendering.PostProcessing.ParameterOverride<float>).GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_0);
            app.RegisterCLRFieldSetter(field, set_value_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_0, AssignFromStack_value_0);

        }



        static object get_value_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<float>)o).value;
        }

        static void set_value_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<float>)o).value = (float)v;
        }


    }
}
