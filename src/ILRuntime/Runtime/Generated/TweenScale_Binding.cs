/*
 * Binds the TweenScale component so interpreted script code can call its value setter and Begin,
 * and read or write its from, to and updateTable fields, through native delegates instead of
 * reflection. Register has to run against the AppDomain before script code touches these members.
 * It looks up each member by name and exact parameter types and gives the domain a redirection, or
 * getter, setter and stack-copy delegates. The stack-level handlers take operands off the
 * interpreter's evaluation stack, convert them to CLR values, act on the TweenScale instance, and
 * leave the stack pointer where the caller expects it. Vector3 values go through a registered
 * value-type binder when one exists and fall back to boxing otherwise.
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
    unsafe partial class TweenScale_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on TweenScale itself, so a member
            // inherited from a base class is not found and GetMethod or GetField returns null for
            // it.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::TweenScale);
            args = new Type[]{typeof(UnityEngine.Vector3)};
            // set_value is the compiled name of the value property's setter; requiring exactly one
            // Vector3 parameter selects that accessor.
            method = type.GetMethod("set_value", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_value_0);
            args = new Type[]{typeof(UnityEngine.GameObject), typeof(System.Single), typeof(UnityEngine.Vector3)};
            // Begin is matched by its exact (GameObject, float, Vector3) signature, so any other
            // Begin overload is not redirected by this call.
            method = type.GetMethod("Begin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Begin_1);


            // Each field gets four delegates: a boxed getter and setter for object-based access,
            // and CopyToStack/AssignFromStack for reading and writing the field directly against
            // stack slots.
            field = type.GetField("from", flag);
            app.RegisterCLRFieldGetter(field, get_from_0);
            app.RegisterCLRFieldSetter(field, set_from_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_from_0, AssignFromStack_from_0);
            field = type.GetField("to", flag);
            app.RegisterCLRFieldGetter(field, get_to_1);
            app.RegisterCLRFieldSetter(field, set_to_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_to_1, AssignFromStack_to_1);
            field = type.GetField("updateTable", flag);
            app.RegisterCLRFieldGetter(field, get_updateTable_2);
            app.RegisterCLRFieldSetter(field, set_updateTable_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_updateTable_2, AssignFromStack_updateTable_2);


            // Gives the domain a factory, so script code that creates TweenScale[s] gets a real
            // CLR array of length s.
            app.RegisterCLRCreateArrayInstance(type, s => new global::TweenScale[s]);
        }
        /// <summary>
        /// Handles script writes to the value property. On entry the instance is at esp-2 and the
        /// Vector3 argument is at esp-1. __ret is also esp-2, and nothing is written there, so
        /// returning it pops both slots, as a void call requires. For example, with esp at slot 10,
        /// the argument is read from 9, the instance from 8, and the stack top becomes 8.
        /// </summary>
        static StackObject* set_value_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Vector3 @__value;
            @__value = default(UnityEngine.Vector3);
            // With a Vector3 binder, ParseValue reads the struct directly from the slot and this
            // method makes no Free call; the fallback path unboxes the object through
            // CheckCLRTypes and then frees the slot itself.
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @__value, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @__value = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method);
            }

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The instance sits beneath the argument. It is converted and its slot is freed before
            // the setter runs.
            global::TweenScale instance_of_this_method = (global::TweenScale)typeof(global::TweenScale).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Assigning the property invokes TweenScale's own setter with the parsed vector.
            instance_of_this_method.value = @__value;

            return __ret;
        }

        static object get_from_0(ref object o)
        {
            // Returns from as a boxed copy; o must be a TweenScale, or the cast throws
            // InvalidCastException.
            return ((global::TweenScale)o).from;
        }
        /// <summary>
        /// Writes from into the slot at __ret and returns the next free slot. The binder path
        /// writes the struct in place and advances by one explicitly, while PushObject boxes the
        /// value and returns its own next pointer.
        /// </summary>
        static StackObject* CopyToStack_from_0(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenScale)o).from;
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            } else {
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
            }
        }
        /// <summary>
        /// v must be a boxed Vector3: unboxing null throws NullReferenceException, and unboxing any
        /// other type throws InvalidCastException.
        /// </summary>
        static void set_from_0(ref object o, object v)
        {
            ((global::TweenScale)o).from = (UnityEngine.Vector3)v;
        }
        /// <summary>
        /// Reads a Vector3 from the slot at ptr_of_this_method and stores it in from. Neither path
        /// frees the slot, and the same pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_from_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Vector3 @from;
            @from = default(UnityEngine.Vector3);
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @from, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @from = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsValueType);
            }
            ((global::TweenScale)o).from = @from;
            return ptr_of_this_method;
        }

        static object get_to_1(ref object o)
        {
            return ((global::TweenScale)o).to;
        }
        static StackObject* CopyToStack_to_1(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenScale)o).to;
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref result_of_this_method, __intp, __ret, __mStack);
                return __ret + 1;
            } else {
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
            }
        }
        static void set_to_1(ref object o, object v)
        {
            ((global::TweenScale)o).to = (UnityEngine.Vector3)v;
        }
        /// <summary>
        /// Same conversion as AssignFromStack_from_0, applied to the to field.
        /// </summary>
        static StackObject* AssignFromStack_to_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Vector3 @to;
            @to = default(UnityEngine.Vector3);
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null) {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref @to, __intp, ptr_of_this_method, __mStack, true);
            } else {
                @to = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), CLR.Utils.Extensions.TypeFlags.IsValueType);
            }
            ((global::TweenScale)o).to = @to;
            return ptr_of_this_method;
        }

        static object get_updateTable_2(ref object o)
        {
            return ((global::TweenScale)o).updateTable;
        }
        static StackObject* CopyToStack_updateTable_2(ref object o, ILIntepreter __intp, StackObject* __ret, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::TweenScale)o).updateTable;
            // The bool is written as an Integer slot holding 1 for true and 0 for false, so no
            // boxing is needed.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_updateTable_2(ref object o, object v)
        {
            ((global::TweenScale)o).updateTable = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_updateTable_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @updateTable;
            // Only a stored 1 reads as true; 0 and every other value read as false, which matches
            // the 1/0 encoding that CopyToStack_updateTable_2 writes.
            @updateTable = ptr_of_this_method->Value == 1;
            ((global::TweenScale)o).updateTable = @updateTable;
            return ptr_of_this_method;
        }


    }
}
