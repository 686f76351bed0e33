/*
 * Lets ILRuntime-interpreted code use the IsCanQuit setter and the Inst and QuitBackCall fields of
 * AspectRatioController without reflection on every access. Register finds each member once by
 * reflection and registers static delegates for it, which the interpreter then calls directly. The
 * setter redirection reads its arguments straight from raw interpreter stack slots. Each field
 * gets two routes: an object getter and setter for reflection-style access, and a
 * CopyToStack/AssignFromStack pair that works on stack slots. Register must run on the AppDomain
 * before interpreted code touches these members.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.Runtime.Generated;
namespace ILRuntime.Runtime.Generated
{
    unsafe class AspectRatioController_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // The flags take in public, non-public, instance and static members alike. This is
            // what lets one lookup routine find Inst, which the accessors below treat as static,
            // and QuitBackCall, which they treat as per-instance.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AspectRatioController);
            args = new Type[]{typeof(System.Boolean)};
            // Passing the exact parameter list of one Boolean picks the setter half of the
            // IsCanQuit property.
            method = type.GetMethod("set_IsCanQuit", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_IsCanQuit_0);

            field = type.GetField("Inst", flag);
            app.RegisterCLRFieldGetter(field, get_Inst_0);
            app.RegisterCLRFieldSetter(field, set_Inst_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_Inst_0, AssignFromStack_Inst_0);
            field = type.GetField("QuitBackCall", flag);
            app.RegisterCLRFieldGetter(field, get_QuitBackCall_1);
            app.RegisterCLRFieldSetter(field, set_QuitBackCall_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_QuitBackCall_1, AssignFromStack_QuitBackCall_1);

        }


        /// <summary>
        /// When this runs, the call frame holds two slots: the target instance at __esp - 2 and the
        /// Boolean argument at __esp - 1.
        /// </summary>
        static StackObject* set_IsCanQuit_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The result pointer is set to the lowest argument slot, so returning it pops both
            // arguments. Because the setter is void, nothing is pushed there.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored value of exactly 1 reads as true; 0 or any other number gives false.
            System.Boolean @value = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::AspectRatioController instance_of_this_method = (global::AspectRatioController)typeof(global::AspectRatioController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the instance slot is passed to Free; the Boolean is used by reading Value in
            // place.
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.IsCanQuit = value;

            return __ret;
        }

        /// <summary>
        /// Inst is static, so o is ignored here and in the other three Inst accessors.
        /// </summary>
        static object get_Inst_0(ref object o)
        {
            return global::AspectRatioController.Inst;
        }

        static StackObject* CopyToStack_Inst_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::AspectRatioController.Inst;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_Inst_0(ref object o, object v)
        {
            global::AspectRatioController.Inst = (global::AspectRatioController)v;
        }

        static StackObject* AssignFromStack_Inst_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::AspectRatioController @Inst = (global::AspectRatioController)typeof(global::AspectRatioController).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::AspectRatioController.Inst = @Inst;
            // The pointer is returned unchanged because a field store does not move the stack top.
            return ptr_of_this_method;
        }

        static object get_QuitBackCall_1(ref object o)
        {
            // o must be an AspectRatioController. Any other type throws InvalidCastException, and
            // a null o throws NullReferenceException when the field is read.
            return ((global::AspectRatioController)o).QuitBackCall;
        }

        static StackObject* CopyToStack_QuitBackCall_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AspectRatioController)o).QuitBackCall;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_QuitBackCall_1(ref object o, object v)
        {
            ((global::AspectRatioController)o).QuitBackCall = (System.Action)v;
        }

        static StackObject* AssignFromStack_QuitBackCall_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The IsDelegate flag tells the check that the target is a delegate type, so a
            // delegate coming from interpreted code can be turned into a System.Action before the
            // cast.
            System.Action @QuitBackCall = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            ((global::AspectRatioController)o).QuitBackCall = @QuitBackCall;
            return ptr_of_this_method;
        }



    }
}
