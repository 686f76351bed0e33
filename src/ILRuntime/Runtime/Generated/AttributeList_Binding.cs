/*
 * Lets ILRuntime-interpreted code read and write ten list-typed instance fields of AttributeList
 * without reflection on each access. The lists hold game objects, labels, sprites, textures,
 * buttons, integers, animation curves, floats, fonts and animator controllers. Register looks up
 * each field once by reflection and registers four static delegates for it. Two are an object
 * getter and setter for reflection-style access; the other two are a CopyToStack/AssignFromStack
 * pair the interpreter uses when it loads or stores the field through stack slots. Every accessor
 * casts o to AttributeList and touches one field, so the ten groups differ only in field name and
 * list type. Register must run before interpreted code reaches these fields.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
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
    unsafe class AttributeList_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Non-public and static members are included so each field is found whatever its
            // access level. The accessors below still treat all ten as instance fields.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type type = typeof(global::AttributeList);

            // The lookup string must match the field name exactly. GetField returns null for a
            // name it cannot find, so a field renamed in AttributeList needs this string changed
            // along with it.
            field = type.GetField("m_lstGameObj", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstGameObj_0);
            app.RegisterCLRFieldSetter(field, set_m_lstGameObj_0);
            // The numeric suffix (0 to 9) follows registration order and only keeps the four
            // delegate names per field distinct from those of the other fields.
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstGameObj_0, AssignFromStack_m_lstGameObj_0);
            field = type.GetField("m_lstLabel", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstLabel_1);
            app.RegisterCLRFieldSetter(field, set_m_lstLabel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstLabel_1, AssignFromStack_m_lstLabel_1);
            field = type.GetField("m_lstSprite", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstSprite_2);
            app.RegisterCLRFieldSetter(field, set_m_lstSprite_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstSprite_2, AssignFromStack_m_lstSprite_2);
            field = type.GetField("m_lstTexture", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstTexture_3);
            app.RegisterCLRFieldSetter(field, set_m_lstTexture_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstTexture_3, AssignFromStack_m_lstTexture_3);
            field = type.GetField("m_lstUIButton", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstUIButton_4);
            app.RegisterCLRFieldSetter(field, set_m_lstUIButton_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstUIButton_4, AssignFromStack_m_lstUIButton_4);
            field = type.GetField("m_lstIntValue", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstIntValue_5);
            app.RegisterCLRFieldSetter(field, set_m_lstIntValue_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstIntValue_5, AssignFromStack_m_lstIntValue_5);
            field = type.GetField("m_lstAnimCurve", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstAnimCurve_6);
            app.RegisterCLRFieldSetter(field, set_m_lstAnimCurve_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstAnimCurve_6, AssignFromStack_m_lstAnimCurve_6);
            field = type.GetField("m_lstFloatValue", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstFloatValue_7);
            app.RegisterCLRFieldSetter(field, set_m_lstFloatValue_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstFloatValue_7, AssignFromStack_m_lstFloatValue_7);
            field = type.GetField("m_lstFont", flag);
            app.RegisterCLRFieldGetter(field, get_m_lstFont_8);
            app.RegisterCLRFieldSetter(field, set_m_lstFont_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_lstFont_8, AssignFromStack_m_lstFont_8);
            field = type.GetField("m_AnimaControl", flag);
            app.RegisterCLRFieldGetter(field, get_m_AnimaControl_9);
            app.RegisterCLRFieldSetter(field, set_m_AnimaControl_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_m_AnimaControl_9, AssignFromStack_m_AnimaControl_9);

        }



        /// <summary>
        /// This is the object-level read. o arrives as object and is cast to AttributeList, so
        /// another type throws InvalidCastException, and a null o throws NullReferenceException
        /// once the field is read.
        /// </summary>
        static object get_m_lstGameObj_0(ref object o)
        {
            return ((global::AttributeList)o).m_lstGameObj;
        }

        /// <summary>
        /// This is the interpreter-level read. The list reference is pushed at __ret, and the
        /// pointer that PushObject returns becomes the caller's new stack top.
        /// </summary>
        static StackObject* CopyToStack_m_lstGameObj_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstGameObj;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v is cast straight to the list type. A null v is accepted and clears the field, while a
        /// list with a different element type throws InvalidCastException.
        /// </summary>
        static void set_m_lstGameObj_0(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstGameObj = (System.Collections.Generic.List<UnityEngine.GameObject>)v;
        }

        /// <summary>
        /// This is the interpreter-level write. The stack slot is turned into an object, passed
        /// through CheckCLRTypes, cast to the list type, and then stored on the AttributeList held
        /// in o.
        /// </summary>
        static StackObject* AssignFromStack_m_lstGameObj_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<UnityEngine.GameObject> @m_lstGameObj = (System.Collections.Generic.List<UnityEngine.GameObject>)typeof(System.Collections.Generic.List<UnityEngine.GameObject>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstGameObj = @m_lstGameObj;
            // The same pointer is returned because a store does not move the stack top.
            return ptr_of_this_method;
        }

        static object get_m_lstLabel_1(ref object o)
        {
            return ((global::AttributeList)o).m_lstLabel;
        }

        static StackObject* CopyToStack_m_lstLabel_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstLabel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_lstLabel_1(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstLabel = (System.Collections.Generic.List<global::UILabel>)v;
        }

        static StackObject* AssignFromStack_m_lstLabel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The check and cast name the closed type List<UILabel>. Because generic lists are
            // invariant, a list typed with a base or derived element type does not pass the cast.
            System.Collections.Generic.List<global::UILabel> @m_lstLabel = (System.Collections.Generic.List<global::UILabel>)typeof(System.Collections.Generic.List<global::UILabel>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstLabel = @m_lstLabel;
            return ptr_of_this_method;
        }

        static object get_m_lstSprite_2(ref object o)
        {
            // Each read returns the list reference held by the field, so changes made through it
            // show up in the AttributeList too.
            return ((global::AttributeList)o).m_lstSprite;
        }

        static StackObject* CopyToStack_m_lstSprite_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstSprite;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_lstSprite_2(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstSprite = (System.Collections.Generic.List<global::UISprite>)v;
        }

        static StackObject* AssignFromStack_m_lstSprite_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::UISprite> @m_lstSprite = (System.Collections.Generic.List<global::UISprite>)typeof(System.Collections.Generic.List<global::UISprite>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstSprite = @m_lstSprite;
            return ptr_of_this_method;
        }

        static object get_m_lstTexture_3(ref object o)
        {
            return ((global::AttributeList)o).m_lstTexture;
        }

        static StackObject* CopyToStack_m_lstTexture_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstTexture;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The setter stores the reference itself, so afterwards the AttributeList and the caller
        /// share one List&lt;UITexture&gt; instance. Adding or removing items from either side is
        /// seen by both.
        /// </summary>
        static void set_m_lstTexture_3(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstTexture = (System.Collections.Generic.List<global::UITexture>)v;
        }

        static StackObject* AssignFromStack_m_lstTexture_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<global::UITexture> @m_lstTexture = (System.Collections.Generic.List<global::UITexture>)typeof(System.Collections.Generic.List<global::UITexture>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstTexture = @m_lstTexture;
            return ptr_of_this_method;
        }

        static object get_m_lstUIButton_4(ref object o)
        {
            return ((global::AttributeList)o).m_lstUIButton;
        }

        static StackObject* CopyToStack_m_lstUIButton_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstUIButton;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_lstUIButton_4(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstUIButton = (System.Collections.Generic.List<global::UIButton>)v;
        }

        static StackObject* AssignFromStack_m_lstUIButton_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The button list follows the same steps as the label list: read the slot, check the
            // type, cast to List<UIButton>, then assign.
            System.Collections.Generic.List<global::UIButton> @m_lstUIButton = (System.Collections.Generic.List<global::UIButton>)typeof(System.Collections.Generic.List<global::UIButton>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstUIButton = @m_lstUIButton;
            return ptr_of_this_method;
        }

        static object get_m_lstIntValue_5(ref object o)
        {
            return ((global::AttributeList)o).m_lstIntValue;
        }

        static StackObject* CopyToStack_m_lstIntValue_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            // Although its elements are Int32 values, the field is a List reference, so it goes
            // through PushObject like the object lists rather than a primitive push.
            var result_of_this_method = ((global::AttributeList)o).m_lstIntValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_lstIntValue_5(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstIntValue = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_m_lstIntValue_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The whole List<int> is converted and cast as one object; the individual integers are
            // never unpacked here.
            System.Collections.Generic.List<System.Int32> @m_lstIntValue = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstIntValue = @m_lstIntValue;
            return ptr_of_this_method;
        }

        static object get_m_lstAnimCurve_6(ref object o)
        {
            return ((global::AttributeList)o).m_lstAnimCurve;
        }

        static StackObject* CopyToStack_m_lstAnimCurve_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstAnimCurve;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_lstAnimCurve_6(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstAnimCurve = (System.Collections.Generic.List<UnityEngine.AnimationCurve>)v;
        }

        static StackObject* AssignFromStack_m_lstAnimCurve_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only a List<AnimationCurve> passes this cast; a bare AnimationCurve or an array of
            // curves in the slot throws InvalidCastException.
            System.Collections.Generic.List<UnityEngine.AnimationCurve> @m_lstAnimCurve = (System.Collections.Generic.List<UnityEngine.AnimationCurve>)typeof(System.Collections.Generic.List<UnityEngine.AnimationCurve>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstAnimCurve = @m_lstAnimCurve;
            return ptr_of_this_method;
        }

        static object get_m_lstFloatValue_7(ref object o)
        {
            return ((global::AttributeList)o).m_lstFloatValue;
        }

        static StackObject* CopyToStack_m_lstFloatValue_7(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstFloatValue;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast performs no element conversion, so a List&lt;double&gt; or List&lt;int&gt;
        /// passed in for this List&lt;Single&gt; field throws InvalidCastException instead of being
        /// converted.
        /// </summary>
        static void set_m_lstFloatValue_7(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstFloatValue = (System.Collections.Generic.List<System.Single>)v;
        }

        static StackObject* AssignFromStack_m_lstFloatValue_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<System.Single> @m_lstFloatValue = (System.Collections.Generic.List<System.Single>)typeof(System.Collections.Generic.List<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstFloatValue = @m_lstFloatValue;
            return ptr_of_this_method;
        }

        static object get_m_lstFont_8(ref object o)
        {
            return ((global::AttributeList)o).m_lstFont;
        }

        static StackObject* CopyToStack_m_lstFont_8(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_lstFont;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_m_lstFont_8(ref object o, object v)
        {
            ((global::AttributeList)o).m_lstFont = (System.Collections.Generic.List<UnityEngine.Font>)v;
        }

        static StackObject* AssignFromStack_m_lstFont_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack route and the object setter above end in the same assignment; they differ
            // only in where the new list comes from.
            System.Collections.Generic.List<UnityEngine.Font> @m_lstFont = (System.Collections.Generic.List<UnityEngine.Font>)typeof(System.Collections.Generic.List<UnityEngine.Font>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_lstFont = @m_lstFont;
            return ptr_of_this_method;
        }

        static object get_m_AnimaControl_9(ref object o)
        {
            // This is the last of the ten groups. Its getter reads the list of
            // RuntimeAnimatorController in the same way as the others.
            return ((global::AttributeList)o).m_AnimaControl;
        }

        static StackObject* CopyToStack_m_AnimaControl_9(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::AttributeList)o).m_AnimaControl;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// As with the other setters, a null v is accepted and leaves m_AnimaControl null, so code
        /// that reads this field back must allow for that.
        /// </summary>
        static void set_m_AnimaControl_9(ref object o, object v)
        {
            ((global::AttributeList)o).m_AnimaControl = (System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController>)v;
        }

        static StackObject* AssignFromStack_m_AnimaControl_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController> @m_AnimaControl = (System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController>)typeof(System.Collections.Generic.List<UnityEngine.RuntimeAnimatorController>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AttributeList)o).m_AnimaControl = @m_AnimaControl;
            // Like every AssignFromStack in this class, this returns the slot pointer untouched
            // after the store.
            return ptr_of_this_method;
        }



    }
}
