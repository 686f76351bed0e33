using System;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

/// <summary>
/// Calls into engine code as hot-update script does: through the bound path the domain has for a
/// member, with the values on an interpreter's stack.
/// </summary>
public static class ScriptCalls
{
    /// <summary>Calls the bound method (or constructor, name ".ctor") with these parameter types.</summary>
    public static object Call(AppDomain domain, Type type, string name, Type[] parameters, object instance, params object[] args)
    {
        const BindingFlags all = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        MethodBase m = name == ".ctor" ? (MethodBase)type.GetConstructor(parameters) : type.GetMethod(name, all, null, parameters, null);
        Assert.True(domain.RedirectMap.ContainsKey(m), name + " has no bound path");
        return domain.Invoke(new BoundMethod(m), instance, args);
    }

    /// <summary>Reads a bound field through its CopyToStack.</summary>
    public static unsafe object ReadField(AppDomain domain, Type type, string field, object owner)
    {
        FieldInfo f = type.GetField(field);
        using (var intp = new ILIntepreter(domain))
        {
            StackObject* ret = domain.FieldBindingMap[f].Key(ref owner, intp, intp.StackBase, intp.ManagedStack);
            Assert.True(ret == intp.StackBase + 1);
            return f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, StackObject.ToObject(intp.StackBase, domain, intp.ManagedStack)) : StackObject.ToObject(intp.StackBase, domain, intp.ManagedStack);
        }
    }

    /// <summary>Writes a bound field through its AssignFromStack.</summary>
    public static unsafe void WriteField(AppDomain domain, Type type, string field, object owner, object value)
    {
        FieldInfo f = type.GetField(field);
        using (var intp = new ILIntepreter(domain))
        {
            ILIntepreter.PushObject(intp.StackBase, intp.ManagedStack, value);
            domain.FieldBindingMap[f].Value(ref owner, intp, intp.StackBase, intp.ManagedStack);
        }
    }

    class BoundMethod : IMethod
    {
        public BoundMethod(MethodBase m) { Definition = m; }
        public string Name { get { return Definition.Name; } }
        public int ParameterCount { get { return Definition.GetParameters().Length; } }
        public MethodBase Definition { get; private set; }
    }
}
