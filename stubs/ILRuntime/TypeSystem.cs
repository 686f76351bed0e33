// Stand-in for ILRuntime's type system (an IL interpreter; a plain stand-in, see README.md): a
// CLRType wraps an engine-side type, an ILType a hot-update type loaded with System.Reflection;
// both find methods by name and parameter count.
using System;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
        Type ReflectionType { get; }
        string FullName { get; }
        Runtime.Enviorment.AppDomain AppDomain { get; }
        IMethod GetMethod(string name, int paramCount, bool declaredOnly = false);
        IMethod GetVirtualMethod(IMethod method);
    }

    public abstract class TypeBase : IType
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        FieldInfo[] m_Fields;
        FieldInfo[] m_StaticFields;

        protected TypeBase(Type type, Runtime.Enviorment.AppDomain domain)
        {
            ReflectionType = type;
            AppDomain = domain;
        }

        public Type ReflectionType { get; private set; }
        public string FullName { get { return ReflectionType.FullName; } }
        public Runtime.Enviorment.AppDomain AppDomain { get; private set; }

        internal FieldInfo[] Fields
        {
            get { return m_Fields ?? (m_Fields = ReflectionType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)); }
        }

        internal FieldInfo[] StaticFields
        {
            get { return m_StaticFields ?? (m_StaticFields = ReflectionType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)); }
        }

        public IMethod GetMethod(string name, int paramCount, bool declaredOnly = false)
        {
            BindingFlags flags = Members | (declaredOnly ? BindingFlags.DeclaredOnly : 0);
            MethodInfo m = ReflectionType.GetMethods(flags).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == paramCount);
            return m == null ? null : AppDomain.MethodOf(m);
        }

        /// <summary>The override of the method that this type uses.</summary>
        public IMethod GetVirtualMethod(IMethod method)
        {
            // This matches by name and parameter count only, so an overload with the same count
            // but other parameter types may be chosen. ILRuntime also compares the parameter
            // types.
            return GetMethod(method.Name, method.ParameterCount);
        }
    }

    public class CLRType : TypeBase
    {
        internal CLRType(Type type, Runtime.Enviorment.AppDomain domain) : base(type, domain) { }

        public Runtime.Enviorment.ValueTypeBinder ValueTypeBinder { get; internal set; }

        /// <summary>Sets the instance field of that index on the target, which is written back when a struct.</summary>
        public void SetFieldValue(int hash, ref object target, object value)
        {
            Fields[hash].SetValue(target, value);
        }

        public void SetStaticFieldValue(int hash, object value)
        {
            StaticFields[hash].SetValue(null, value);
        }
    }

    public class ILType : TypeBase
    {
        ILTypeStaticInstance m_StaticInstance;

        internal ILType(Type type, Runtime.Enviorment.AppDomain domain) : base(type, domain) { }

        public ILTypeStaticInstance StaticInstance
        {
            get { return m_StaticInstance ?? (m_StaticInstance = new ILTypeStaticInstance(this)); }
        }

        /// <summary>Stand-in only: wraps a hot-update object of this type.</summary>
        public ILTypeInstance Wrap(object instance) { return new ILTypeInstance(this, instance); }
    }
}

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
        string Name { get; }
        int ParameterCount { get; }
        System.Reflection.MethodBase Definition { get; }
    }

    public abstract class BaseMethod : IMethod
    {
        protected BaseMethod(System.Reflection.MethodBase definition) { Definition = definition; }

        public System.Reflection.MethodBase Definition { get; private set; }
        public string Name { get { return Definition.Name; } }
        public int ParameterCount { get { return Definition.GetParameters().Length; } }
    }

    /// <summary>An engine-side method.</summary>
    public class CLRMethod : BaseMethod
    {
        internal CLRMethod(System.Reflection.MethodBase definition) : base(definition) { }
    }

    /// <summary>A hot-update method.</summary>
    public class ILMethod : BaseMethod
    {
        internal ILMethod(System.Reflection.MethodBase definition) : base(definition) { }
    }
}
