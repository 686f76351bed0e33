/*
 * Lets interpreted scripts read and write the active flag of PostProcessEffectSettings. The bool
 * is carried through stack slots as an integer and through the getter and setter as a boxed bool.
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
    unsafe class UnityEngine_Rendering_PostProcessing_PostProcessEffectSettings_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            field = typeof(global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings).GetField("active", flag);
            app.RegisterCLRFieldGetter(field, get_active_0);
            app.RegisterCLRFieldSetter(field, set_active_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_active_0, AssignFromStack_active_0);


        }



        static object get_active_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active;
        }

        static StackObject* CopyToStack_active_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active;

            // The bool goes into the slot as an Integer, with no managed object involved, so
            // __mStack is left untouched.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Exactly one slot was written, so the next free slot is __ret + 1.
            return __ret + 1;
        }

        static void set_active_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active = (bool)v;
        }

        static StackObject* AssignFromStack_active_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a stored 1 counts as true. A slot holding 0 or any other number, such as 2,
            // gives false.
            bool @active = ptr_of_this_method->Value == 1;
            ((global::UnityEngine.Rendering.PostProcessing.PostProcessEffectSettings)o).active = @active;
            return ptr_of_this_method;
        }


    }
}
