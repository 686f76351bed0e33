/*
 * Lets interpreted scripts read and write the value field of ParameterOverride<Color>. Register
 * looks up the field by reflection and registers an object-based getter and setter plus a
 * stack-based copy and assign pair. All four handlers cast o to ParameterOverride<Color>.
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
    unsafe class UnityEngine_Rendering_PostProcessing_ParameterOverride_1_Color_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            // With DeclaredOnly, the lookup finds value only if it is declared on the closed
            // generic type ParameterOverride<Color>.
            field = typeof(global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>).GetField("value", flag);
            app.RegisterCLRFieldGetter(field, get_value_0);
            app.RegisterCLRFieldSetter(field, set_value_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_value_0, AssignFromStack_value_0);


        }



        static object get_value_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value;
        }

        static StackObject* CopyToStack_value_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_value_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value = (global::UnityEngine.Color)v;
        }

        static StackObject* AssignFromStack_value_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsValueType flag tells CheckCLRTypes that Color is a value type before the
            // result is unboxed.
            global::UnityEngine.Color @value = (global::UnityEngine.Color)typeof(global::UnityEngine.Color).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::UnityEngine.Rendering.PostProcessing.ParameterOverride<global::UnityEngine.Color>)o).value = @value;
            // Returns the input pointer unchanged, as the other assign handlers do.
            return ptr_of_this_method;
        }


    }
}
