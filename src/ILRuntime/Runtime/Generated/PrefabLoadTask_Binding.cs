/*
 * Binds PrefabLoadTask for interpreted scripts: one delegate field and one six-argument
 * constructor. Register gives the field the same getter, setter and stack accessor set that other
 * bindings use. It also redirects the constructor so the interpreter calls Ctor_0 instead of
 * invoking it through reflection. Ctor_0 takes the six arguments off the interpreter stack, frees
 * their slots, builds the task and pushes it back where the first argument was.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal class PrefabLoadTask_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // GetConstructor finds only the public instance constructor with exactly this parameter
            // list.
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;

            Type type = typeof(PrefabLoadTask);
            // The field's declared type is UILoadTask.OnLoadUIItemDelegate, a delegate declared on
            // another type, not one nested in PrefabLoadTask.
            field = type.GetField("m_delUIItemLoad", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_m_delUIItemLoad_0);
            app.RegisterCLRFieldSetter(field, set_m_delUIItemLoad_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_delUIItemLoad_0, AssignFromStack_m_delUIItemLoad_0);

            // The order and types must match the constructor's parameter list exactly; any
            // difference makes GetConstructor return null instead of picking a nearby overload.
            args = new Type[] { typeof(string), typeof(PrefabLoadTask.OnPrefabLoadDelegate), typeof(GameObject), typeof(object), typeof(object), typeof(object) };
            method = type.GetConstructor(bindingAttr, null, args, null);
            // The interpreter calls Ctor_0 in place of the real constructor whenever a script
            // constructs a PrefabLoadTask with this signature.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        private static object get_m_delUIItemLoad_0(ref object o)
        {
            return ((PrefabLoadTask)o).m_delUIItemLoad;
        }

        private unsafe static StackObject* CopyToStack_m_delUIItemLoad_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad = ((PrefabLoadTask)o).m_delUIItemLoad;
            return ILIntepreter.PushObject(__ret, __mStack, m_delUIItemLoad, false);
        }

        private static void set_m_delUIItemLoad_0(ref object o, object v)
        {
            ((PrefabLoadTask)o).m_delUIItemLoad = (UILoadTask.OnLoadUIItemDelegate)v;
        }

        private unsafe static StackObject* AssignFromStack_m_delUIItemLoad_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // IsDelegate tells CheckCLRTypes that the target type is a delegate, so the stack
            // value is treated as one during the conversion.
            UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad = (UILoadTask.OnLoadUIItemDelegate)typeof(UILoadTask.OnLoadUIItemDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack), Extensions.TypeFlags.IsDelegate);
            ((PrefabLoadTask)o).m_delUIItemLoad = m_delUIItemLoad;
            return ptr_of_this_method;
        }

        private unsafe static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            AppDomain appdomain = __intp.AppDomain;
            // Arguments sit in declaration order below __esp, so with six of them the first
            // argument, path, is six slots down; that slot becomes the return slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 6);
            // The three trailing object arguments are read last-first.
            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            object param3 = typeof(object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            // Each slot is freed right after it is read, so the arguments are released one by one
            // before the constructor runs.
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            object param2 = typeof(object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            object param1 = typeof(object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            // parent is the fourth argument, four slots below __esp.
            GameObject parent = (GameObject)typeof(GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            // The callback goes through the same delegate-aware check as the field setter above.
            PrefabLoadTask.OnPrefabLoadDelegate callback = (PrefabLoadTask.OnPrefabLoadDelegate)typeof(PrefabLoadTask.OnPrefabLoadDelegate).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack), Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 6);
            // path is read last because it sits deepest, at __esp minus six, which is also __ret.
            string path = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            __intp.Free(ptr_of_this_method);
            // All six values are now local CLR objects, so the constructor runs without touching
            // the stack.
            PrefabLoadTask instance_of_this_method = new PrefabLoadTask(path, callback, parent, param1, param2, param3);
            // Pushing at __ret rather than __esp overwrites the freed argument area, leaving the new
            // object on top of the stack.
            return ILIntepreter.PushObject(__ret, __mStack, instance_of_this_method, false);
        }
    }
}
