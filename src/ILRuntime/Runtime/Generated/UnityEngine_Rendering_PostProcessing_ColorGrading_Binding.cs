/*
 * Lets interpreted scripts read and write seven fields of a ColorGrading object: temperature,
 * tint, hueShift, saturation, brightness, contrast and colorFilter. Register looks up each field
 * by reflection and hands the AppDomain four static delegates for it. The getter and setter move
 * the value as a plain object. The CopyToStack and AssignFromStack pair move it straight between
 * the field and the interpreter's StackObject slots, with managed objects held in __mStack. Every
 * handler casts the incoming object to ColorGrading first, so it must be given an instance of that
 * type. The numeric suffix on each handler name ties the handlers to their field.
 */
using System;
using System.Reflection;
using ILRuntime.Other;
using ILRuntime.Runtime.Stack;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class UnityEngine_Rendering_PostProcessing_ColorGrading_Binding
    {
        /// <summary>
        /// Must run against the AppDomain before scripts touch these fields, since the delegates
        /// registered here are what serve those field accesses.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookups to fields declared on ColorGrading itself, so an
            // inherited field of the same name is not matched. The other four flags make static or
            // instance and public or non-public fields all eligible.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field;
            Type type = typeof(global::UnityEngine.Rendering.PostProcessing.ColorGrading);

            // The one field variable is reused for every field, so each lookup has to be followed
            // by its own three registrations before the next GetField overwrites it.
            field = type.GetField("temperature", flag);
            // The getter and setter registered here pass the value as a plain object. The binding
            // on the next lines passes the same field through interpreter stack slots instead.
            app.RegisterCLRFieldGetter(field, get_temperature_0);
            app.RegisterCLRFieldSetter(field, set_temperature_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_temperature_0, AssignFromStack_temperature_0);
            field = type.GetField("tint", flag);
            app.RegisterCLRFieldGetter(field, get_tint_1);
            app.RegisterCLRFieldSetter(field, set_tint_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_tint_1, AssignFromStack_tint_1);
            field = type.GetField("hueShift", flag);
            app.RegisterCLRFieldGetter(field, get_hueShift_2);
            app.RegisterCLRFieldSetter(field, set_hueShift_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_hueShift_2, AssignFromStack_hueShift_2);
            field = type.GetField("saturation", flag);
            app.RegisterCLRFieldGetter(field, get_saturation_3);
            app.RegisterCLRFieldSetter(field, set_saturation_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_saturation_3, AssignFromStack_saturation_3);
            field = type.GetField("brightness", flag);
            app.RegisterCLRFieldGetter(field, get_brightness_4);
            app.RegisterCLRFieldSetter(field, set_brightness_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_brightness_4, AssignFromStack_brightness_4);
            field = type.GetField("contrast", flag);
            app.RegisterCLRFieldGetter(field, get_contrast_5);
            app.RegisterCLRFieldSetter(field, set_contrast_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_contrast_5, AssignFromStack_contrast_5);
            field = type.GetField("colorFilter", flag);
            app.RegisterCLRFieldGetter(field, get_colorFilter_6);
            app.RegisterCLRFieldSetter(field, set_colorFilter_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_colorFilter_6, AssignFromStack_colorFilter_6);


        }



        /// <summary>
        /// Returns the temperature parameter as an object. If o is not a ColorGrading, the cast
        /// throws InvalidCastException.
        /// </summary>
        static object get_temperature_0(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature;
        }

        /// <summary>
        /// Reads the field and pushes it at __ret through ILIntepreter.PushObject, which may keep
        /// the reference in __mStack. It returns the pointer PushObject gives back, which the
        /// interpreter uses as the next free slot.
        /// </summary>
        static StackObject* CopyToStack_temperature_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The explicit cast means a v of any type other than FloatParameter throws
        /// InvalidCastException instead of being stored.
        /// </summary>
        static void set_temperature_0(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }

        /// <summary>
        /// Takes the new value from the slot at ptr_of_this_method and stores it into the field of
        /// o.
        /// </summary>
        static StackObject* AssignFromStack_temperature_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // StackObject.ToObject turns the slot into a managed object, using the domain and
            // __mStack to resolve references. CheckCLRTypes then adapts it to FloatParameter
            // before the final cast.
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @temperature = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).temperature = @temperature;
            // Returns the same pointer it was given, so the slot is left for the caller to
            // release.
            return ptr_of_this_method;
        }

        /// <summary>
        /// The tint handlers follow the same four-part pattern as temperature, with tint also typed
        /// as FloatParameter.
        /// </summary>
        static object get_tint_1(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint;
        }

        static StackObject* CopyToStack_tint_1(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_tint_1(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }

        /// <summary>
        /// Converts and casts the slot value to FloatParameter exactly as the temperature version
        /// does, then assigns it to tint.
        /// </summary>
        static StackObject* AssignFromStack_tint_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @tint = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).tint = @tint;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The hueShift handlers repeat the pattern for the third field, again with FloatParameter
        /// as its type.
        /// </summary>
        static object get_hueShift_2(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift;
        }

        static StackObject* CopyToStack_hueShift_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_hueShift_2(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }

        static StackObject* AssignFromStack_hueShift_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @hueShift = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).hueShift = @hueShift;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The saturation handlers repeat the pattern for the fourth field, with the same
        /// FloatParameter casts.
        /// </summary>
        static object get_saturation_3(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation;
        }

        static StackObject* CopyToStack_saturation_3(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_saturation_3(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }

        static StackObject* AssignFromStack_saturation_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @saturation = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).saturation = @saturation;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The brightness handlers repeat the pattern for the fifth field, with the same
        /// FloatParameter casts.
        /// </summary>
        static object get_brightness_4(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness;
        }

        static StackObject* CopyToStack_brightness_4(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_brightness_4(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }

        static StackObject* AssignFromStack_brightness_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @brightness = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).brightness = @brightness;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The contrast handlers repeat the pattern for the sixth field, still FloatParameter.
        /// </summary>
        static object get_contrast_5(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast;
        }

        static StackObject* CopyToStack_contrast_5(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_contrast_5(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)v;
        }

        static StackObject* AssignFromStack_contrast_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            global::UnityEngine.Rendering.PostProcessing.FloatParameter @contrast = (global::UnityEngine.Rendering.PostProcessing.FloatParameter)typeof(global::UnityEngine.Rendering.PostProcessing.FloatParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).contrast = @contrast;
            return ptr_of_this_method;
        }

        /// <summary>
        /// colorFilter is the one field here typed as ColorParameter, so its four handlers cast to
        /// that type instead of FloatParameter.
        /// </summary>
        static object get_colorFilter_6(ref object o)
        {
            return ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter;
        }

        static StackObject* CopyToStack_colorFilter_6(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Passing a FloatParameter here throws InvalidCastException, because the cast target is
        /// ColorParameter.
        /// </summary>
        static void set_colorFilter_6(ref object o, object v)
        {
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter = (global::UnityEngine.Rendering.PostProcessing.ColorParameter)v;
        }

        static StackObject* AssignFromStack_colorFilter_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called with the ColorParameter type, so the slot's object is
            // adapted to that type rather than to FloatParameter.
            global::UnityEngine.Rendering.PostProcessing.ColorParameter @colorFilter = (global::UnityEngine.Rendering.PostProcessing.ColorParameter)typeof(global::UnityEngine.Rendering.PostProcessing.ColorParameter).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::UnityEngine.Rendering.PostProcessing.ColorGrading)o).colorFilter = @colorFilter;
            // Like the other assign handlers, it returns ptr_of_this_method unchanged.
            return ptr_of_this_method;
        }


    }
}
