/*
 * Registers boxed getters and setters, together with stack copy and assign handlers, for
 * TweenText's 64-bit integer from and to fields, so interpreted code can read and write them
 * without reflection. Register has to be called on the AppDomain before script code uses either
 * field.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class TweenText_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type type = typeof(global::TweenText);

            field = type.GetField("from", flag);
            app.RegisterCLRFieldGetter(field, get_from_0);
            app.RegisterCLRFieldSetter(field, set_from_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_from_0, AssignFromStack_from_0);
            field = type.GetField("to", flag);
            app.RegisterCLRFieldGetter(field, get_to_1);
            app.RegisterCLRFieldSetter(field, set_to_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_to_1, AssignFromStack_to_1);


        }


        static object get_from_0(ref object o)
        {
            return ((global::TweenText)o).from;
        }
        /// <summary>
        /// v must be a boxed long exactly; a boxed int fails the unbox cast with
        /// InvalidCastException instead of being widened.
        /// </summary>
        static void set_from_0(ref object o, object v)
        {
            ((global::TweenText)o).from = (System.Int64)v;
        }

        static object get_to_1(ref object o)
        {
            return ((global::TweenText)o).to;
        }
        /// <summary>
        /// Same unboxing rule as set_from_0: only a boxed long is accepted for to.
        /// </summary>
        static void set_to_1(ref object o, object v)
        {
            ((global::TweenText)o).to = (System.Int64)v;
        }

    }
}
