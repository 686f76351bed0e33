/*
 * Lets interpreted scripts read and write the SkinType field of the host SetSkinRenderType class
 * without reflection. Register must be called on the AppDomain first. It hooks the field with two
 * access paths: the getter and setter move the value as a boxed object, while CopyToStack and
 * AssignFromStack move it directly between the field and an interpreter stack slot.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SetSkinRenderType_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(global::SetSkinRenderType);

            field = type.GetField("SkinType", flag);
            app.RegisterCLRFieldGetter(field, get_SkinType_0);
            app.RegisterCLRFieldSetter(field, set_SkinType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SkinType_0, AssignFromStack_SkinType_0);


        }



        static object get_SkinType_0(ref object o)
        {
            return ((global::SetSkinRenderType)o).SkinType;
        }

        static StackObject* CopyToStack_SkinType_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SetSkinRenderType)o).SkinType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SkinType_0(ref object o, object v)
        {
            ((global::SetSkinRenderType)o).SkinType = (global::PlayerSkinType)v;
        }

        static StackObject* AssignFromStack_SkinType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is resolved through __mStack and coerced by CheckCLRTypes, with
            // flags marking the target as an enum value type, before it is stored back on the
            // object.
            global::PlayerSkinType @SkinType = (global::PlayerSkinType)typeof(global::PlayerSkinType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), Extensions.TypeFlags.IsEnum | Extensions.TypeFlags.IsValueType);
            ((global::SetSkinRenderType)o).SkinType = SkinType;
            return ptr_of_this_method;
        }


    }
}
