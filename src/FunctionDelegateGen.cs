/*
 * Registers three Func signatures with an ILRuntime AppDomain. Each one matches a cast inside a
 * DelegateConvertorGen convertor (Comparison and Predicate of ILTypeInstance, Comparison of
 * GameObject), so the adapter those convertors cast to can be created.
 */
using System;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime;
using UnityEngine;
using AccurateRP;
using UCAS;
using UnityEngine.EventSystems;

public class FunctionDelegateGen
{
    public static void Reg(ILRuntime.Runtime.Enviorment.AppDomain appdomain)
    {
        appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Int32>();
        appdomain.DelegateManager.RegisterFunctionDelegate<ILRuntime.Runtime.Intepreter.ILTypeInstance, System.Boolean>();
        appdomain.DelegateManager.RegisterFunctionDelegate<UnityEngine.GameObject, UnityEngine.GameObject, System.Int32>();
    }
}
