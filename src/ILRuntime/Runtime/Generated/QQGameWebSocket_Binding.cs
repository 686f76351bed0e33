/*
 * Lets interpreted script code reach the native QQGameWebSocket class through handlers that work
 * directly on the interpreter stack. Register looks up three property getters, two instance
 * methods and the static Instance field by exact name and parameter list, then attaches a handler
 * to each on the app domain. Each method handler reads its values off the stack from the top down
 * and frees each slot once it is read. It then calls the native member and leaves the stack top
 * where the receiver was, pushing the result there when there is one.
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
    unsafe class QQGameWebSocket_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps members inherited from a base type out of these lookups. Instance
            // and Static together let one flag set serve the instance getters and the static field
            // alike.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::QQGameWebSocket);
            
            // An empty type array selects the overload with no parameters; get_Key is the accessor
            // name the compiler gives the Key property's getter.
            args = new Type[]{};
            method = type.GetMethod("get_Key", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Key_0);

            args = new Type[]{};
            method = type.GetMethod("get_Pfkey", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Pfkey_1);

            args = new Type[]{};
            method = type.GetMethod("get_Openid", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Openid_2);

            args = new Type[]{};
            method = type.GetMethod("ExitGame", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ExitGame_3);

            // Matching on a single string parameter picks exactly Req_pay(string), so an overload
            // with a different signature would not be redirected.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("Req_pay", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Req_pay_4);

            field = type.GetField("Instance", flag);
            app.RegisterCLRFieldGetter(field, get_Instance_0);
            // The field gets a boxed getter and a stack copier, but the assign slot is null, so no
            // write path is registered for Instance.
            app.RegisterCLRFieldBinding(field, CopyToStack_Instance_0, null);

        }

        static StackObject* get_Key_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result slot is one below the top because the receiver is the only stack entry;
            // the string result overwrites it, so the call consumes one slot and yields one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the raw stack value to the expected CLR type before the cast,
            // and the slot is freed right after because its object now lives in a local.
            global::QQGameWebSocket instance_of_this_method = (global::QQGameWebSocket)typeof(global::QQGameWebSocket).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Key;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_Pfkey_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::QQGameWebSocket instance_of_this_method = (global::QQGameWebSocket)typeof(global::QQGameWebSocket).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Pfkey;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_Openid_2(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::QQGameWebSocket instance_of_this_method = (global::QQGameWebSocket)typeof(global::QQGameWebSocket).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Openid;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* ExitGame_3(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // ExitGame returns nothing, so the handler hands back the receiver's slot without
            // filling it, which pops the receiver and pushes no value.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::QQGameWebSocket instance_of_this_method = (global::QQGameWebSocket)typeof(global::QQGameWebSocket).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.ExitGame();

            return __ret;
        }

        static StackObject* Req_pay_4(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the receiver at esp-2 and the url argument at esp-1, because
            // arguments are pushed after the receiver and the last one ends on top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String param_url_0 = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::QQGameWebSocket instance_of_this_method = (global::QQGameWebSocket)typeof(global::QQGameWebSocket).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Req_pay(param_url_0);

            // There is no return value, so the stack ends where the receiver was; for example, a
            // top at slot 10 before the call becomes slot 8.
            return __ret;
        }


        /// <summary>
        /// The field is static, so o, which holds the target object for instance fields, is ignored
        /// here.
        /// </summary>
        static object get_Instance_0(ref object o)
        {
            return global::QQGameWebSocket.Instance;
        }
        static StackObject* CopyToStack_Instance_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::QQGameWebSocket.Instance;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
