/*
 * Redirects the interpreter's calls on two-dimensional Vector3 arrays, namely element Set, element
 * Get and the two-length constructor, to handlers that work directly on the interpreter stack.
 * Register finds each member by its exact parameter types and attaches a handler to it. Each
 * handler reads its arguments from the slots below __esp, runs the array operation and returns the
 * new stack top. When a Vector3 value binder is present, values move between stack and struct
 * through it; otherwise they are converted through object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Mono.Cecil;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    unsafe class UnityEngine_Vector3_Array2_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to members declared on Vector3[,] itself, where
            // the runtime defines Set, Get and the constructor for multidimensional arrays.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.Vector3[,]);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(UnityEngine.Vector3)};
            method = type.GetMethod("Set", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Set_0);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("Get", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Get_1);

            args = new Type[]{typeof(System.Int32), typeof(System.Int32)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        private static StackObject* Set_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Set uses four slots: the array at esp-4, the first index at esp-3, the second at
            // esp-2 and the value at esp-1. Returning esp-4 pops all four because Set returns
            // nothing.
            StackObject* ptr_of_this_method = __esp - 4;
            StackObject* ptr_of_this_method2 = __esp - 1;
            UnityEngine.Vector3 value;
            value = default(UnityEngine.Vector3);
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null)
            {
                // The binder fills the struct straight from the stack slot. The fallback path
                // converts the slot to an object and then frees it itself.
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.ParseValue(ref value, __intp, ptr_of_this_method2, __mStack, true);
            }
            else
            {
                value = (UnityEngine.Vector3)typeof(UnityEngine.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method2, domain, __mStack), Extensions.TypeFlags.IsValueType);
                __intp.Free(ptr_of_this_method2);
            }
            ptr_of_this_method2 = __esp - 2;
            // Index slots hold the int directly in Value, so they need no conversion or freeing.
            int rank2 = ptr_of_this_method2->Value;
            ptr_of_this_method2 = __esp - 3;
            int rank = ptr_of_this_method2->Value;
            ptr_of_this_method2 = __esp - 4;
            UnityEngine.Vector3[,] array = (UnityEngine.Vector3[,])typeof(UnityEngine.Vector3[,]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method2, domain, __mStack));
            // The array slot holds an object reference, so it is freed once the array has been
            // read.
            __intp.Free(ptr_of_this_method2);
            // Indices outside either dimension throw IndexOutOfRangeException here.
            array[rank, rank2] = value;
            return ptr_of_this_method;
        }

        private static StackObject* Get_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain domain = __intp.AppDomain;
            // Get uses three slots, with the array at esp-3, and its result overwrites that slot.
            StackObject* ptr_of_this_method = __esp - 3;
            StackObject* ptr_of_this_method2 = __esp - 1;
            int rank2 = ptr_of_this_method2->Value;
            ptr_of_this_method2 = __esp - 2;
            int rank = ptr_of_this_method2->Value;
            ptr_of_this_method2 = __esp - 3;
            UnityEngine.Vector3[,] array = (UnityEngine.Vector3[,])typeof(UnityEngine.Vector3[,]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method2, domain, __mStack));
            __intp.Free(ptr_of_this_method2);
            // The first index comes from the deeper slot (esp-2) and the second from the top slot
            // (esp-1), matching Set_0.
            UnityEngine.Vector3 @value = array[rank, rank2];
            if (CLRBindings.s_UnityEngine_Vector3_Binding_Binder != null)
            {
                CLRBindings.s_UnityEngine_Vector3_Binding_Binder.PushValue(ref @value, __intp, ptr_of_this_method, __mStack);
                // The binder writes the struct into the result slot, so the new top is one past
                // it.
                return ptr_of_this_method + 1;
            }
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, @value, false);
        }

        private static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain appdomain = __intp.AppDomain;
            // The constructor has no instance slot, so the two lengths are its only arguments and
            // the new array replaces the first. For example, lengths 3 and 4 produce a 3-by-4
            // array of 12 default vectors.
            StackObject* ptr_of_this_method = __esp - 2;
            int rank2 = (__esp - 1)->Value;
            int rank = (__esp - 2)->Value;
            UnityEngine.Vector3[,] result_of_this_method = new UnityEngine.Vector3[rank, rank2];
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method, false);
        }
    }
}
