/*
 * Exposes UIAnchor to interpreted script code. Three parameterless instance methods are redirected
 * to native handlers, and four fields get boxed get/set delegates plus stack copy and assign
 * handlers. Register looks up each member by exact name (and, for methods, an empty parameter
 * list) and passes the delegates to the AppDomain, which must happen before script code uses them.
 * The method handlers take the instance off the evaluation stack, free its slot and call the
 * method. The field handlers convert between stack slots and CLR values in a way chosen by the
 * field's type: a 1/0 integer for the bool, and type-checked objects for the delegate, the
 * GameObject and the enum.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Every handler that Register names is defined in this class.
    /// </summary>
    unsafe class UIAnchor_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::UIAnchor);
            // An empty Type array matches only an overload with no parameters.
            args = new Type[]{};
            method = type.GetMethod("ExcuteUpdate", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ExcuteUpdate_0);
            args = new Type[]{};
            method = type.GetMethod("UpdateAnchor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateAnchor_1);
            args = new Type[]{};
            method = type.GetMethod("UpdateNpcChatAnchor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, UpdateNpcChatAnchor_2);


            // checkExternScreenNotLimit is static, so all four of its handlers ignore the object
            // argument and read or write UIAnchor's static field.
            field = type.GetField("checkExternScreenNotLimit", flag);
            app.RegisterCLRFieldGetter(field, get_checkExternScreenNotLimit_0);
            app.RegisterCLRFieldSetter(field, set_checkExternScreenNotLimit_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_checkExternScreenNotLimit_0, AssignFromStack_checkExternScreenNotLimit_0);
            field = type.GetField("runOnlyOnce", flag);
            app.RegisterCLRFieldGetter(field, get_runOnlyOnce_1);
            app.RegisterCLRFieldSetter(field, set_runOnlyOnce_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_runOnlyOnce_1, AssignFromStack_runOnlyOnce_1);
            field = type.GetField("container", flag);
            app.RegisterCLRFieldGetter(field, get_container_2);
            app.RegisterCLRFieldSetter(field, set_container_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_container_2, AssignFromStack_container_2);
            field = type.GetField("side", flag);
            app.RegisterCLRFieldGetter(field, get_side_3);
            app.RegisterCLRFieldSetter(field, set_side_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_side_3, AssignFromStack_side_3);


        }


        /// <summary>
        /// The only operand is the instance at esp-1, and __ret is that same slot. Returning it
        /// pops the instance and pushes nothing for the void method. For example, with esp at slot
        /// 5, the instance is read from 4 and the stack top is left at 4.
        /// </summary>
        static StackObject* ExcuteUpdate_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIAnchor instance_of_this_method = (global::UIAnchor)typeof(global::UIAnchor).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ExcuteUpdate();

            return __ret;
        }

        /// <summary>
        /// Same stack layout as ExcuteUpdate_0: one instance slot is consumed and no result is
        /// pushed.
        /// </summary>
        static StackObject* UpdateAnchor_1(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIAnchor instance_of_this_method = (global::UIAnchor)typeof(global::UIAnchor).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateAnchor();

            return __ret;
        }

        /// <summary>
        /// Same stack layout again: the instance at esp-1 is consumed, then UpdateNpcChatAnchor
        /// runs on it.
        /// </summary>
        static StackObject* UpdateNpcChatAnchor_2(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::UIAnchor instance_of_this_method = (global::UIAnchor)typeof(global::UIAnchor).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.UpdateNpcChatAnchor();

            return __ret;
        }


        static object get_checkExternScreenNotLimit_0(ref object o)
        {
            // Reads the static delegate, so o may be anything, including null.
            return global::UIAnchor.checkExternScreenNotLimit;
        }
        static StackObject* CopyToStack_checkExternScreenNotLimit_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            // The delegate is pushed as an object reference through PushObject, which returns the
            // next free slot.
            var result_of_this_method = global::UIAnchor.checkExternScreenNotLimit;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_checkExternScreenNotLimit_0(ref object o, object v)
        {
            // v must be a CheckExternScreenNotLimit instance or null; a delegate of a different
            // type with the same signature fails the cast.
            global::UIAnchor.checkExternScreenNotLimit = (global::UIAnchor.CheckExternScreenNotLimit)v;
        }
        static StackObject* AssignFromStack_checkExternScreenNotLimit_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UIAnchor.CheckExternScreenNotLimit @checkExternScreenNotLimit;
            // The IsDelegate flag tells CheckCLRTypes that the target is a delegate type. The
            // result is stored in the static field, the slot is not freed, and ptr_of_this_method
            // is returned unchanged.
            @checkExternScreenNotLimit = (global::UIAnchor.CheckExternScreenNotLimit)typeof(global::UIAnchor.CheckExternScreenNotLimit).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsDelegate);
            global::UIAnchor.checkExternScreenNotLimit = @checkExternScreenNotLimit;
            return ptr_of_this_method;
        }

        static object get_runOnlyOnce_1(ref object o)
        {
            return ((global::UIAnchor)o).runOnlyOnce;
        }
        static StackObject* CopyToStack_runOnlyOnce_1(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UIAnchor)o).runOnlyOnce;
            // The bool is written as an Integer slot holding 1 or 0 instead of a boxed object.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_runOnlyOnce_1(ref object o, object v)
        {
            ((global::UIAnchor)o).runOnlyOnce = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_runOnlyOnce_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @runOnlyOnce;
            // Only a stored 1 reads as true, mirroring the 1/0 encoding written by
            // CopyToStack_runOnlyOnce_1.
            @runOnlyOnce = ptr_of_this_method->Value == 1;
            ((global::UIAnchor)o).runOnlyOnce = @runOnlyOnce;
            return ptr_of_this_method;
        }

        static object get_container_2(ref object o)
        {
            return ((global::UIAnchor)o).container;
        }
        static StackObject* CopyToStack_container_2(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            // The GameObject reference is pushed through PushObject, which returns the slot after
            // it.
            var result_of_this_method = ((global::UIAnchor)o).container;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_container_2(ref object o, object v)
        {
            ((global::UIAnchor)o).container = (UnityEngine.GameObject)v;
        }
        static StackObject* AssignFromStack_container_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.GameObject @container;
            // Converted without type flags, as a plain reference type, then stored on the instance
            // given in o.
            @container = (UnityEngine.GameObject)typeof(UnityEngine.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UIAnchor)o).container = @container;
            return ptr_of_this_method;
        }

        static object get_side_3(ref object o)
        {
            return ((global::UIAnchor)o).side;
        }
        static StackObject* CopyToStack_side_3(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            // The enum value goes through PushObject as an object, like the reference-typed
            // fields.
            var result_of_this_method = ((global::UIAnchor)o).side;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_side_3(ref object o, object v)
        {
            ((global::UIAnchor)o).side = (global::UIAnchor.Side)v;
        }
        static StackObject* AssignFromStack_side_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UIAnchor.Side @side;
            // The IsEnum and IsValueType flags tell CheckCLRTypes that Side is an enum value type,
            // and the result is then unboxed to Side.
            @side = (global::UIAnchor.Side)typeof(global::UIAnchor.Side).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsEnum | CLR.Utils.Extensions.TypeFlags.IsValueType);
            ((global::UIAnchor)o).side = @side;
            return ptr_of_this_method;
        }


    }
}
