/*
 * Lets interpreted script code call UIAtlas.GetSprite(string) through a native redirection and
 * create UIAtlas arrays of a given length. Register has to run on the AppDomain before either is
 * used.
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
    unsafe class UIAtlas_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::UIAtlas);
            // Requiring exactly one string parameter selects the GetSprite(string) overload;
            // DeclaredOnly means it must be declared on UIAtlas itself.
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("GetSprite", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetSprite_0);

            app.RegisterCLRCreateArrayInstance(type, s => new global::UIAtlas[s]);
        }
        /// <summary>
        /// On entry the UIAtlas instance is at esp-2 and the name is at esp-1. Both are read and
        /// freed, then the sprite result is pushed at __ret (esp-2). PushObject returns the slot
        /// after it, so the call consumes two slots and leaves one. For example, with esp at 7, the
        /// name is read from 6, the instance from 5, the result is written at 5, and the new top is
        /// 6.
        /// </summary>
        static StackObject* GetSprite_0(ILIntepreter __intp, StackObject* __esp, ILRuntime.Other.UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Plain reference conversion with no type flags; the string is passed on to GetSprite
            // as given.
            System.String @name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::UIAtlas instance_of_this_method = (global::UIAtlas)typeof(global::UIAtlas).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetSprite(@name);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
