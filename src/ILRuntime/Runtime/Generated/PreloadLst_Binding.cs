/*
 * Binds four List<GameObject> fields of PreloadLst so interpreted scripts can get and replace
 * whole lists. Register looks up each field by name and registers four accessors against it. A
 * boxed getter and setter handle reflection-style access, and a copy and assign pair moves the
 * list reference between the field and an interpreter stack slot. All four fields share one
 * element type, so their accessor sets differ only in the field they touch and in their numeric
 * suffix.
 */
using System;
using System.Collections.Generic;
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
    internal class PreloadLst_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // A list field moved to a base class or made non-public would come back as null here.
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Type type = typeof(PreloadLst);
            // Each GetField result is held in field only until its three registrations are done;
            // the next lookup replaces it.
            FieldInfo field = type.GetField("m_lstItemIcon", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_m_lstItemIcon_0);
            app.RegisterCLRFieldSetter(field, set_m_lstItemIcon_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstItemIcon_0, AssignFromStack_m_lstItemIcon_0);
            // m_lstSkillIcon follows the same sequence with suffix 1; the suffixes count up in
            // registration order.
            field = type.GetField("m_lstSkillIcon", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_m_lstSkillIcon_1);
            app.RegisterCLRFieldSetter(field, set_m_lstSkillIcon_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstSkillIcon_1, AssignFromStack_m_lstSkillIcon_1);
            // Third field, suffix 2.
            field = type.GetField("m_lstTitleIcon", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_m_lstTitleIcon_2);
            app.RegisterCLRFieldSetter(field, set_m_lstTitleIcon_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstTitleIcon_2, AssignFromStack_m_lstTitleIcon_2);
            // Last field, suffix 3; a fifth field would need its own GetField call and all four
            // accessors.
            field = type.GetField("m_lstMainUI", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_m_lstMainUI_3);
            app.RegisterCLRFieldSetter(field, set_m_lstMainUI_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstMainUI_3, AssignFromStack_m_lstMainUI_3);
        }

        private static object get_m_lstItemIcon_0(ref object o)
        {
            // The list is returned as object; a null field returns null, and an o that is not a
            // PreloadLst throws InvalidCastException.
            return ((PreloadLst)o).m_lstItemIcon;
        }

        private unsafe static StackObject* CopyToStack_m_lstItemIcon_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            List<UnityEngine.GameObject> m_lstItemIcon = ((PreloadLst)o).m_lstItemIcon;
            // PushObject takes the list reference and returns the stack pointer that the
            // interpreter continues from.
            return ILIntepreter.PushObject(__ret, __mStack, m_lstItemIcon, false);
        }

        private static void set_m_lstItemIcon_0(ref object o, object v)
        {
            ((PreloadLst)o).m_lstItemIcon = (List<UnityEngine.GameObject>)v;
        }

        private unsafe static StackObject* AssignFromStack_m_lstItemIcon_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // ToObject reads the slot and CheckCLRTypes checks it against the closed generic list
            // type before it is stored.
            List<UnityEngine.GameObject> m_lstItemIcon = (List<UnityEngine.GameObject>)typeof(List<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PreloadLst)o).m_lstItemIcon = m_lstItemIcon;
            // The field is replaced, not modified, and the stack pointer is returned unchanged.
            return ptr_of_this_method;
        }

        private static object get_m_lstSkillIcon_1(ref object o)
        {
            // Same getter pattern as m_lstItemIcon, for m_lstSkillIcon.
            return ((PreloadLst)o).m_lstSkillIcon;
        }

        private unsafe static StackObject* CopyToStack_m_lstSkillIcon_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            List<UnityEngine.GameObject> m_lstSkillIcon = ((PreloadLst)o).m_lstSkillIcon;
            // Pushed the same way as the other lists; a null field pushes null.
            return ILIntepreter.PushObject(__ret, __mStack, m_lstSkillIcon, false);
        }

        private static void set_m_lstSkillIcon_1(ref object o, object v)
        {
            ((PreloadLst)o).m_lstSkillIcon = (List<UnityEngine.GameObject>)v;
        }

        private unsafe static StackObject* AssignFromStack_m_lstSkillIcon_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // Same conversion and check as for m_lstItemIcon, written into m_lstSkillIcon instead.
            List<UnityEngine.GameObject> m_lstSkillIcon = (List<UnityEngine.GameObject>)typeof(List<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PreloadLst)o).m_lstSkillIcon = m_lstSkillIcon;
            return ptr_of_this_method;
        }

        private static object get_m_lstTitleIcon_2(ref object o)
        {
            // Getter for m_lstTitleIcon, with the same null and cast behaviour as the others.
            return ((PreloadLst)o).m_lstTitleIcon;
        }

        private unsafe static StackObject* CopyToStack_m_lstTitleIcon_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            List<UnityEngine.GameObject> m_lstTitleIcon = ((PreloadLst)o).m_lstTitleIcon;
            return ILIntepreter.PushObject(__ret, __mStack, m_lstTitleIcon, false);
        }

        private static void set_m_lstTitleIcon_2(ref object o, object v)
        {
            ((PreloadLst)o).m_lstTitleIcon = (List<UnityEngine.GameObject>)v;
        }

        private unsafe static StackObject* AssignFromStack_m_lstTitleIcon_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // The stack value must convert to List<GameObject> or the explicit cast fails before
            // the field is touched.
            List<UnityEngine.GameObject> m_lstTitleIcon = (List<UnityEngine.GameObject>)typeof(List<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PreloadLst)o).m_lstTitleIcon = m_lstTitleIcon;
            return ptr_of_this_method;
        }

        private static object get_m_lstMainUI_3(ref object o)
        {
            // Getter for m_lstMainUI, the last of the four lists.
            return ((PreloadLst)o).m_lstMainUI;
        }

        private unsafe static StackObject* CopyToStack_m_lstMainUI_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            List<UnityEngine.GameObject> m_lstMainUI = ((PreloadLst)o).m_lstMainUI;
            // Like the others, the result is whatever pointer PushObject returns after writing at
            // __ret.
            return ILIntepreter.PushObject(__ret, __mStack, m_lstMainUI, false);
        }

        private static void set_m_lstMainUI_3(ref object o, object v)
        {
            ((PreloadLst)o).m_lstMainUI = (List<UnityEngine.GameObject>)v;
        }

        private unsafe static StackObject* AssignFromStack_m_lstMainUI_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // Converted and checked as above; on failure the cast throws and m_lstMainUI keeps its
            // old value.
            List<UnityEngine.GameObject> m_lstMainUI = (List<UnityEngine.GameObject>)typeof(List<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PreloadLst)o).m_lstMainUI = m_lstMainUI;
            return ptr_of_this_method;
        }
    }
}
