/*
 * Lets script code construct SceneHelper through its parameterless constructor and call its
 * GetCurActiveSceneIndex instance method. Each goes through a stack handler registered on the app
 * domain.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class SceneHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::SceneHelper);
            
            args = new Type[]{};
            method = type.GetMethod("GetCurActiveSceneIndex", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCurActiveSceneIndex_0);

            args = new Type[]{};
            // GetConstructor with an empty type array finds the parameterless constructor, which
            // is registered with the same redirection call as ordinary methods.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }


        static StackObject* GetCurActiveSceneIndex_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::SceneHelper instance_of_this_method = (global::SceneHelper)typeof(global::SceneHelper).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetCurActiveSceneIndex();
 
            // The int result is written straight into the receiver's slot as an Integer value
            // rather than going through PushObject. Returning __ret + 1 then makes the slot just
            // above it the new top.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor call has no receiver or arguments on the stack, so the new object is
            // pushed at the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::SceneHelper();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
