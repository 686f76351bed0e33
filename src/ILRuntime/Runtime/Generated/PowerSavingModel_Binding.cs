/*
 * Connects two PowerSavingModel instance methods and three of its fields to interpreted code. Each
 * method gets a stack handler like the other bindings. Each field gets a boxed getter and setter
 * that work on object values. Some fields also get CopyToStack and AssignFromStack handlers that
 * move the value directly between a stack slot and the field. Static fields ignore the object
 * reference, and instance fields cast it to PowerSavingModel.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class PowerSavingModel_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::PowerSavingModel);

            args = new Type[]{typeof(System.Boolean)};
            method = type.GetMethod("SetCameraPowerSaving", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SetCameraPowerSaving_0);

            args = new Type[]{};
            method = type.GetMethod("ResetCamera", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ResetCamera_1);


            // The flags include both Static and Instance, so one GetField lookup finds
            // MaxLvlForAutoMission whether it is static or not. Each field is then wired to both
            // kinds of accessor.
            field = type.GetField("MaxLvlForAutoMission", flag);
            app.RegisterCLRFieldGetter(field, get_MaxLvlForAutoMission_0);
            app.RegisterCLRFieldSetter(field, set_MaxLvlForAutoMission_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxLvlForAutoMission_0, AssignFromStack_MaxLvlForAutoMission_0);
            field = type.GetField("SceneWaitTime", flag);
            app.RegisterCLRFieldGetter(field, get_SceneWaitTime_1);
            app.RegisterCLRFieldSetter(field, set_SceneWaitTime_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SceneWaitTime_1, AssignFromStack_SceneWaitTime_1);
            field = type.GetField("IsAnyInput", flag);
            app.RegisterCLRFieldGetter(field, get_IsAnyInput_2);
            app.RegisterCLRFieldSetter(field, set_IsAnyInput_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsAnyInput_2, AssignFromStack_IsAnyInput_2);


        }


        static StackObject* SetCameraPowerSaving_0(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A bool argument plus the instance take two slots. Returning __ret pops both and
            // pushes nothing, since the method is void.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Only a stored 1 reads as true. Any other value, such as 2, gives false, which fits
            // the 1 and 0 encoding that bool results use on this stack.
            System.Boolean b = ptr_of_this_method->Value == 1;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::PowerSavingModel instance_of_this_method = (global::PowerSavingModel)typeof(global::PowerSavingModel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.SetCameraPowerSaving(b);

            return __ret;
        }

        static StackObject* ResetCamera_1(ILIntepreter __intp, StackObject* __esp, UncheckedList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The instance is the only slot, and returning __ret pops it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::PowerSavingModel instance_of_this_method = (global::PowerSavingModel)typeof(global::PowerSavingModel).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.ResetCamera();

            return __ret;
        }


        /// <summary>
        /// MaxLvlForAutoMission is used as a static member here, so o is never read.
        /// </summary>
        static object get_MaxLvlForAutoMission_0(ref object o)
        {
            return global::PowerSavingModel.MaxLvlForAutoMission;
        }
        static StackObject* CopyToStack_MaxLvlForAutoMission_0(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = global::PowerSavingModel.MaxLvlForAutoMission;
            // The int is written inline with an Integer tag. The return value moves one slot past
            // __ret.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_MaxLvlForAutoMission_0(ref object o, object v)
        {
            // Unboxing with (System.Int32) throws InvalidCastException if v is any other boxed
            // type, even another numeric type such as a long.
            global::PowerSavingModel.MaxLvlForAutoMission = (System.Int32)v;
        }
        static StackObject* AssignFromStack_MaxLvlForAutoMission_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The int is read straight from Value. The same pointer comes back because nothing is
            // pushed or popped here.
            global::PowerSavingModel.MaxLvlForAutoMission = ptr_of_this_method->Value;
            return ptr_of_this_method;
        }
        static object get_SceneWaitTime_1(ref object o)
        {
            // This field belongs to an instance, so o must be a PowerSavingModel or the cast
            // throws.
            return ((global::PowerSavingModel)o).SceneWaitTime;
        }
        static void set_SceneWaitTime_1(ref object o, object v)
        {
            ((global::PowerSavingModel)o).SceneWaitTime = (System.Single)v;
        }
        static object get_IsAnyInput_2(ref object o)
        {
            return ((global::PowerSavingModel)o).IsAnyInput;
        }
        static StackObject* CopyToStack_IsAnyInput_2(ref object o, ILIntepreter __intp, StackObject* __ret, UncheckedList<object> __mStack)
        {
            var result_of_this_method = ((global::PowerSavingModel)o).IsAnyInput;
            __ret->ObjectType = ObjectTypes.Integer;
            // The bool is stored as 1 or 0, which matches how AssignFromStack_IsAnyInput_2 reads
            // it back with a test for 1.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsAnyInput_2(ref object o, object v)
        {
            ((global::PowerSavingModel)o).IsAnyInput = (System.Boolean)v;
        }
        static StackObject* AssignFromStack_IsAnyInput_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, UncheckedList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As in SetCameraPowerSaving_0, only a stored 1 becomes true. The value is then
            // written to the instance in o.
            System.Boolean @IsAnyInput = ptr_of_this_method->Value == 1;
            ((global::PowerSavingModel)o).IsAnyInput = @IsAnyInput;
            return ptr_of_this_method;
        }



    }
}
