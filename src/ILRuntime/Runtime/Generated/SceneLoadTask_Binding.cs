/*
 * Lets script code read and write the m_ABLoader field of SceneLoadTask and construct
 * SceneLoadTask through its three-argument constructor. The field gets four accessors: a boxed
 * getter and setter, plus a direct stack copy and assign. The constructor handler pops its three
 * arguments and pushes the new object in their place.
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
    unsafe class SceneLoadTask_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::SceneLoadTask);
            field = type.GetField("m_ABLoader", flag);
            app.RegisterCLRFieldGetter(field, get_m_ABLoader_0);
            app.RegisterCLRFieldSetter(field, set_m_ABLoader_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_ABLoader_0, AssignFromStack_m_ABLoader_0);

            // Argument types must match the constructor exactly and in order: string, OnSceneLoad
            // delegate, string.
            args = new Type[]{typeof(System.String), typeof(global::SceneLoadTask.OnSceneLoad), typeof(System.String)};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        static object get_m_ABLoader_0(ref object o)
        {
            return ((global::SceneLoadTask)o).m_ABLoader;
        }
        static StackObject* CopyToStack_m_ABLoader_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::SceneLoadTask)o).m_ABLoader;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// This is a plain cast: v must be an AssetBundleLoader or null.
        /// </summary>
        static void set_m_ABLoader_0(ref object o, object v)
        {
            ((global::SceneLoadTask)o).m_ABLoader = (GameFramework.AssetBundleLoader)v;
        }
        static StackObject* AssignFromStack_m_ABLoader_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            GameFramework.AssetBundleLoader @m_ABLoader = (GameFramework.AssetBundleLoader)typeof(GameFramework.AssetBundleLoader).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SceneLoadTask)o).m_ABLoader = @m_ABLoader;
            return ptr_of_this_method;
        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // All three slots are arguments with no receiver, so the new object replaces the first
            // argument's slot and the call leaves the stack two slots lower.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Arguments come off in reverse, with the last constructor parameter on top. For new
            // SceneLoadTask("a", cb, "b"), esp-1 holds "b" (path), esp-2 holds cb and esp-3 holds
            // "a" (sceneAssetFile).
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The delegate flag lets a delegate created in script code be converted to the CLR
            // OnSceneLoad type.
            global::SceneLoadTask.OnSceneLoad onComplate = (global::SceneLoadTask.OnSceneLoad)typeof(global::SceneLoadTask.OnSceneLoad).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack), ILRuntime.CLR.Utils.Extensions.TypeFlags.IsDelegate);
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.String sceneAssetFile = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The locals are passed in declaration order, so the reverse popping above restores
            // the caller's argument order.
            var result_of_this_method = new global::SceneLoadTask(sceneAssetFile, onComplate, path);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
