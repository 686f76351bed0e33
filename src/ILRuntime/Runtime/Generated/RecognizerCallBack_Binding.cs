/*
 * Exposes the DragDel and PinchDel delegate fields of RecognizerCallBack to interpreted code. For
 * each field, Register installs four accessors: a getter and setter that work on boxed objects,
 * and a copy-to-stack and assign-from-stack pair. That pair moves the value directly between the
 * field and the interpreter stack. In every accessor, the object passed by ref is the
 * RecognizerCallBack instance whose field is read or written.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class RecognizerCallBack_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // No method lookups happen here, so only the field handle is needed; DeclaredOnly
            // excludes fields inherited from a base type.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            Type type = typeof(global::RecognizerCallBack);
            FieldInfo field;

            field = type.GetField("DragDel", flag);
            app.RegisterCLRFieldGetter(field, get_DragDel_0);
            app.RegisterCLRFieldSetter(field, set_DragDel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_DragDel_0, AssignFromStack_DragDel_0);
            field = type.GetField("PinchDel", flag);
            app.RegisterCLRFieldGetter(field, get_PinchDel_1);
            app.RegisterCLRFieldSetter(field, set_PinchDel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PinchDel_1, AssignFromStack_PinchDel_1);

        }


        static object get_DragDel_0(ref object o)
        {
            return ((global::RecognizerCallBack)o).DragDel;
        }
        static StackObject* CopyToStack_DragDel_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::RecognizerCallBack)o).DragDel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a direct cast: v must already be a GestureDelegate or null, otherwise the cast
        /// throws InvalidCastException.
        /// </summary>
        static void set_DragDel_0(ref object o, object v)
        {
            ((global::RecognizerCallBack)o).DragDel = (global::RecognizerCallBack.GestureDelegate)v;
        }
        static StackObject* AssignFromStack_DragDel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag lets CheckCLRTypes turn a delegate made in script code into the
            // CLR GestureDelegate type before the cast, which a plain cast could not do.
            global::RecognizerCallBack.GestureDelegate @DragDel = (global::RecognizerCallBack.GestureDelegate)typeof(global::RecognizerCallBack.GestureDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::RecognizerCallBack)o).DragDel = @DragDel;
            // The stack pointer is handed back unchanged; this handler only reads the slot and
            // stores its value into the field.
            return ptr_of_this_method;
        }

        static object get_PinchDel_1(ref object o)
        {
            return ((global::RecognizerCallBack)o).PinchDel;
        }
        static StackObject* CopyToStack_PinchDel_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::RecognizerCallBack)o).PinchDel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_PinchDel_1(ref object o, object v)
        {
            ((global::RecognizerCallBack)o).PinchDel = (global::RecognizerCallBack.GestureDelegate)v;
        }
        /// <summary>
        /// This uses the same conversion as DragDel: the stack value passes through CheckCLRTypes
        /// with the delegate flag before it is stored in PinchDel.
        /// </summary>
        static StackObject* AssignFromStack_PinchDel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::RecognizerCallBack.GestureDelegate @PinchDel = (global::RecognizerCallBack.GestureDelegate)typeof(global::RecognizerCallBack.GestureDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::RecognizerCallBack)o).PinchDel = @PinchDel;
            return ptr_of_this_method;
        }


    }
}
