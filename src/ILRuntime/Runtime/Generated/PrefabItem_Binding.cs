/*
 * Binds four fields of PrefabItem for interpreted scripts: a GameObject, a Transform, a string and
 * an int. Register looks each field up in turn and registers a boxed getter, a boxed setter and a
 * pair of stack copy and assign methods against it. The three reference fields go through
 * PushObject and ToObject. The int field nCount is written to and read from the raw stack slot
 * instead. The numeric suffix on each accessor name ties the four methods of one field together.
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
using UnityEngine;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace ILRuntime.Runtime.Generated
{
    internal class PrefabItem_Binding
    {
        public static unsafe void Register(AppDomain app)
        {
            // Only public fields declared on PrefabItem itself are found.
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            System.Type type = typeof(PrefabItem);
            // field is reused for every lookup, so each field's three registrations must come
            // after its own GetField call and before the next one overwrites the variable.
            FieldInfo field = type.GetField("mPrefab", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_mPrefab_0);
            app.RegisterCLRFieldSetter(field, set_mPrefab_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_mPrefab_0, AssignFromStack_mPrefab_0);
            // From here the pattern repeats for mRootTr; only the name and the accessor set
            // change.
            field = type.GetField("mRootTr", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_mRootTr_1);
            app.RegisterCLRFieldSetter(field, set_mRootTr_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_mRootTr_1, AssignFromStack_mRootTr_1);
            field = type.GetField("compName", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_compName_2);
            app.RegisterCLRFieldSetter(field, set_compName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_compName_2, AssignFromStack_compName_2);
            // nCount is the only value-type field, so its stack accessors below differ from the
            // other three.
            field = type.GetField("nCount", bindingAttr);
            app.RegisterCLRFieldGetter(field, get_nCount_3);
            app.RegisterCLRFieldSetter(field, set_nCount_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_nCount_3, AssignFromStack_nCount_3);
        }

        private static object get_mPrefab_0(ref object o)
        {
            return ((PrefabItem)o).mPrefab;
        }

        private unsafe static StackObject* CopyToStack_mPrefab_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            // A Unity object reference is pushed as is; a null field pushes null rather than
            // failing.
            GameObject mPrefab = ((PrefabItem)o).mPrefab;
            return ILIntepreter.PushObject(__ret, __mStack, mPrefab, false);
        }

        private static void set_mPrefab_0(ref object o, object v)
        {
            ((PrefabItem)o).mPrefab = (GameObject)v;
        }

        private unsafe static StackObject* AssignFromStack_mPrefab_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // CheckCLRTypes checks the converted stack value against GameObject; a value of
            // another type fails at the explicit cast.
            GameObject mPrefab = (GameObject)typeof(GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PrefabItem)o).mPrefab = mPrefab;
            return ptr_of_this_method;
        }

        private static object get_mRootTr_1(ref object o)
        {
            return ((PrefabItem)o).mRootTr;
        }

        private unsafe static StackObject* CopyToStack_mRootTr_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            Transform mRootTr = ((PrefabItem)o).mRootTr;
            return ILIntepreter.PushObject(__ret, __mStack, mRootTr, false);
        }

        private static void set_mRootTr_1(ref object o, object v)
        {
            ((PrefabItem)o).mRootTr = (Transform)v;
        }

        private unsafe static StackObject* AssignFromStack_mRootTr_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // Same conversion as for mPrefab, checked against Transform instead.
            Transform mRootTr = (Transform)typeof(Transform).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PrefabItem)o).mRootTr = mRootTr;
            return ptr_of_this_method;
        }

        private static object get_compName_2(ref object o)
        {
            return ((PrefabItem)o).compName;
        }

        private unsafe static StackObject* CopyToStack_compName_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            string compName = ((PrefabItem)o).compName;
            return ILIntepreter.PushObject(__ret, __mStack, compName, false);
        }

        private static void set_compName_2(ref object o, object v)
        {
            ((PrefabItem)o).compName = (string)v;
        }

        private unsafe static StackObject* AssignFromStack_compName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // The string is read through the same ToObject path as the reference fields, not as a
            // raw slot value.
            string compName = (string)typeof(string).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, appdomain, __mStack));
            ((PrefabItem)o).compName = compName;
            return ptr_of_this_method;
        }

        private static object get_nCount_3(ref object o)
        {
            // Reading nCount boxes it into a new object each time.
            return ((PrefabItem)o).nCount;
        }

        private unsafe static StackObject* CopyToStack_nCount_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            int nCount = ((PrefabItem)o).nCount;
            // The int is stored straight into the slot, tagged as Integer, so nothing goes onto
            // the managed object list; for example, nCount 5 gives a slot with type Integer and
            // Value 5.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = nCount;
            // One slot has been filled, so the next free position is __ret + 1.
            return __ret + 1;
        }

        private static void set_nCount_3(ref object o, object v)
        {
            ((PrefabItem)o).nCount = (int)v;
        }

        private unsafe static StackObject* AssignFromStack_nCount_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            AppDomain appdomain = __intp.AppDomain;
            // Value is read directly without checking ObjectType, so the slot is expected to
            // already hold an int; as with the other assign methods, the pointer is returned
            // unchanged.
            int nCount = ptr_of_this_method->Value;
            ((PrefabItem)o).nCount = nCount;
            return ptr_of_this_method;
        }
    }
}
