/*
 * Lets interpreted code read the Value property of a KeyValuePair with an Int32 key and a
 * Dictionary of String to ILTypeInstance as its value, without going through reflection. Register
 * finds the parameterless get_Value getter, maps it to get_Value_0, and supplies a factory for the
 * default pair. When the interpreter calls the getter, get_Value_0 unboxes the receiver from the
 * stack and reads the property. It then hands the struct copy to WriteBackInstance, which stores
 * it back where it came from, and pushes the dictionary into the receiver's slot.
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
    unsafe class System_Collections_Generic_KeyValuePair_2_Int32_Dictionary_2_String_ILTypeInstance_Binding
    {
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members that KeyValuePair itself declares. With
            // the empty args array below, GetMethod picks the parameterless overload of the
            // getter.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>>);
            args = new Type[] { };
            method = type.GetMethod("get_Value", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Value_0);
            // The factory yields default(KeyValuePair), whose key is 0 and whose value is null.
            app.RegisterCLRCreateDefaultInstance(type, () => new System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>>());

        }


        /// <summary>
        /// Stores a struct copy back into the location the stack entry points at, so the value held
        /// there matches the copy the redirected call worked on. The entry's ObjectType picks the
        /// store: a managed stack slot, an instance field of an interpreted or CLR object, a static
        /// field, or an array element. Any other type leaves the storage unchanged.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, ILRuntime.Other.UncheckedList<object> __mStack, ref System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>> instance_of_this_method)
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
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            // For a CLR object, the field index in ValueLow is applied through the
                            // domain's CLRType wrapper for the object's runtime type.
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                case ILRuntime.Runtime.Stack.ObjectTypes.StaticFieldReference:
                    {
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
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>>[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }


        static StackObject* get_Value_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The receiver sits one entry below the top, and the result is written into that same
            // slot, so the call pops one entry and pushes one. With esp at slot n, the receiver is
            // at n-1, the dictionary lands at n-1 and the new top is n.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            StackObject* ptr_of_this_method;


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // ToObject returns the receiver as an object and the cast unboxes a local copy, which
            // is why the copy is written back afterwards.
            System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>> instance_of_this_method = (System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>>)typeof(System.Collections.Generic.KeyValuePair<System.Int32, System.Collections.Generic.Dictionary<System.String, ILRuntime.Runtime.Intepreter.ILTypeInstance>>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsValueType);

            var result_of_this_method = instance_of_this_method.Value;

            // The pointer is recomputed because the one above was replaced by the resolved
            // reference; WriteBackInstance resolves it again itself.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            WriteBackInstance(__domain, ptr_of_this_method, __mStack, ref instance_of_this_method);

            // Releases the receiver's slot before PushObject reuses it for the result.
            __intp.Free(ptr_of_this_method);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
