/*
 * Exposes the PrefabCollections.mItems array field to interpreted scripts so they can read and
 * write it without reflection. Register looks the field up once and gives the AppDomain four
 * accessors for it. Two work on boxed objects, and two move the value between the field and an
 * interpreter stack slot. Nothing in this class calls the accessors itself; they are reached only
 * through what Register hands to the AppDomain.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal class PrefabCollections_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // Inherited or non-public fields are not found, and GetField returns null for them.
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field = typeof(PrefabCollections).GetField("mItems", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_mItems_0);
            app.RegisterCLRFieldSetter(field, set_mItems_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mItems_0, AssignFromStack_mItems_0);
        }

        private static object get_mItems_0(ref object o)
        {
            // The target arrives as object; the cast throws InvalidCastException if it is not a
            // PrefabCollections, and a null array comes back as null.
            return ((PrefabCollections)o).mItems;
        }

        private unsafe static StackObject* CopyToStack_mItems_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            PrefabItem[] mItems = ((PrefabCollections)o).mItems;
            // The array reference is written at __ret, and whatever pointer PushObject returns is
            // passed back to the interpreter as its new stack position.
            return ILIntepreter.PushObject(__ret, __mStack, mItems, false);
        }

        private static void set_mItems_0(ref object o, object v)
        {
            ((PrefabCollections)o).mItems = (PrefabItem[])v;
        }

        private unsafe static StackObject* AssignFromStack_mItems_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // The slot is turned into a CLR object and checked against PrefabItem[] before the
            // store; the pointer comes back unchanged, so assigning does not move the stack.
            PrefabItem[] mItems = (PrefabItem[])typeof(PrefabItem[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PrefabCollections)o).mItems = mItems;
            return ptr_of_this_method;
        }
    }
}
