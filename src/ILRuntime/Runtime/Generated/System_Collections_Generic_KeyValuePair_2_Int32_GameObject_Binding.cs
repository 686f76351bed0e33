/*
 * Redirects the Value and Key getters of KeyValuePair<Int32, UnityEngine.GameObject> to static
 * stubs that work directly on the interpreter's stack. Register looks up each parameterless
 * getter, maps get_Value to get_Value_0 and get_Key to get_Key_1, then registers a factory for the
 * default pair. Each stub reads the receiver from the entry below the top, unboxes a copy and
 * reads the property. It then writes the copy back through WriteBackInstance and replaces the
 * receiver with the result. The GameObject value is pushed as an object reference, while the Int32
 * key is stored inline as an Integer entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class System_Collections_Generic_KeyValuePair_2_Int32_GameObject_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>);
            args = new Type[] { };
            method = type.GetMethod("get_Value", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Value_0);
            args = new Type[] { };
            method = type.GetMethod("get_Key", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Key_1);
            // The default pair has key 0 and a null GameObject.
            app.RegisterCLRCreateDefaultInstance(type, () => new System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>());

        }


        /// <summary>
        /// Each case assigns through the location kind recorded on the resolved entry. A pair read
        /// from a field, static field or array element is therefore stored back there, not only
        /// into a temporary slot.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack, ref System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject> instance_of_this_method)
        {
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            switch(ptr_of_this_method->ObjectType)
            {
                case ILRuntime.Runtime.Stack.ObjectTypes.Object:
                    {
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.FieldReference:
                    {
                        // Value indexes the owning object in the managed stack and ValueLow is the
                        // field index within it.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.StaticFieldReference:
                    {
                        // For a static field, Value identifies the declaring type. An interpreted
                        // ILType keeps its statics in StaticInstance, while a CLRType sets them
                        // through SetStaticFieldValue.
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((ILRuntime.CLR.TypeSystem.CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.ArrayReference:
                    {
                        // Value indexes the array object in the managed stack and ValueLow is the
                        // element index.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        static StackObject* get_Value_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // __ret and the receiver share the entry just below the top, so the result replaces
            // the receiver on the stack.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>)typeof(System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);

            var result_of_this_method = instance_of_this_method.Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);

            __intp.Free(ptr_of_this_method);

            // PushObject stores the GameObject reference at __ret and returns the pointer past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_Key_1(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject> instance_of_this_method = (System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>)typeof(System.Collections.Generic.KeyValuePair<System.Int32, UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);

            // Key is an Int32, so it needs no managed stack slot.
            var result_of_this_method = instance_of_this_method.Key;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);

            // Freeing happens before __ret is overwritten, since both name the same entry.
            __intp.Free(ptr_of_this_method);
            // The key is written inline into the entry. For key 42 the entry becomes ObjectType
            // Integer with Value 42, and __ret + 1 is the new top, equal to the original esp.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }



    }
}
