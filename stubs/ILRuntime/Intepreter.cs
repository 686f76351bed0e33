// Stand-in for ILRuntime's interpreter and script objects (an IL interpreter; a plain stand-in,
// see README.md): it interprets nothing. An ILIntepreter owns a native stack and a managed stack
// for calling registered redirections; an ILTypeInstance wraps a hot-update object.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Other;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter : IDisposable
    {
        const int StackSize = 256;

        public ILIntepreter(Enviorment.AppDomain domain)
        {
            AppDomain = domain;
            StackBase = (StackObject*)Marshal.AllocHGlobal(sizeof(StackObject) * StackSize);
            new Span<byte>(StackBase, sizeof(StackObject) * StackSize).Clear();
        }

        public Enviorment.AppDomain AppDomain { get; private set; }

        /// <summary>The bottom of the native stack.</summary>
        public StackObject* StackBase { get; private set; }

        /// <summary>The objects that Object slots index.</summary>
        public UncheckedList<object> ManagedStack { get; } = new UncheckedList<object>();

        public static StackObject* Minus(StackObject* a, int b) { return a - b; }

        public static StackObject* GetObjectAndResolveReference(StackObject* esp)
        {
            while (esp->ObjectType == ObjectTypes.StackObjectReference)
                esp = *(StackObject**)&esp->Value;
            return esp;
        }

        /// <summary>Writes the object into the slot, a primitive by value unless isBox, and returns the next slot.</summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
                esp->Value = -1;
                esp->ValueLow = 0;
                return esp + 1;
            }
            if (!isBox)
            {
                Type t = obj.GetType();
                if (t.IsEnum)
                    obj = Convert.ChangeType(obj, Enum.GetUnderlyingType(t));
                switch (obj)
                {
                    case bool b:
                        esp->ObjectType = ObjectTypes.Integer;
                        esp->Value = b ? 1 : 0;
                        return esp + 1;
                    case int _:
                    case short _:
                    case byte _:
                    case sbyte _:
                    case ushort _:
                    case char _:
                    case uint _:
                        esp->ObjectType = ObjectTypes.Integer;
                        esp->Value = unchecked((int)Convert.ToInt64(obj));
                        return esp + 1;
                    case long l:
                        esp->ObjectType = ObjectTypes.Long;
                        *(long*)&esp->Value = l;
                        return esp + 1;
                    case ulong ul:
                        esp->ObjectType = ObjectTypes.Long;
                        *(ulong*)&esp->Value = ul;
                        return esp + 1;
                    case float f:
                        esp->ObjectType = ObjectTypes.Float;
                        *(float*)&esp->Value = f;
                        return esp + 1;
                    case double d:
                        esp->ObjectType = ObjectTypes.Double;
                        *(double*)&esp->Value = d;
                        return esp + 1;
                }
            }
            esp->ObjectType = ObjectTypes.Object;
            esp->Value = mStack.Count;
            esp->ValueLow = 0;
            mStack.Add(obj);
            return esp + 1;
        }

        /// <summary>Empties the slot, dropping its managed object when it is the last one.</summary>
        public void Free(StackObject* esp)
        {
            if (esp->ObjectType >= ObjectTypes.Object && esp->Value == ManagedStack.Count - 1)
                ManagedStack.RemoveAt(esp->Value);
            esp->ObjectType = ObjectTypes.Null;
            esp->Value = 0;
            esp->ValueLow = 0;
        }

        public void Dispose()
        {
            if (StackBase != null)
                Marshal.FreeHGlobal((IntPtr)StackBase);
            StackBase = null;
        }
    }

    /// <summary>A hot-update object, as engine code sees it.</summary>
    public class ILTypeInstance
    {
        object m_Adaptor;

        internal ILTypeInstance(ILType type, object instance)
        {
            Type = type;
            Instance = instance;
        }

        public ILType Type { get; private set; }

        /// <summary>Stand-in only: the hot-update object itself.</summary>
        public object Instance { get; private set; }

        /// <summary>What engine code holds for it: the registered adaptor of its base type, else the object.</summary>
        public object CLRInstance
        {
            get
            {
                if (m_Adaptor == null)
                {
                    Enviorment.CrossBindingAdaptor adaptor = Type.AppDomain.FindAdaptor(Type.ReflectionType);
                    m_Adaptor = adaptor != null ? adaptor.CreateCLRInstance(Type.AppDomain, this) : Instance;
                }
                return m_Adaptor;
            }
        }

        /// <summary>The instance field of that index.</summary>
        public object this[int index]
        {
            get { return Type.Fields[index].GetValue(Instance); }
            set { Type.Fields[index].SetValue(Instance, value); }
        }

        public override string ToString() { return Instance.ToString(); }
    }

    /// <summary>A hot-update type's static fields, by index.</summary>
    public class ILTypeStaticInstance
    {
        readonly ILType m_Type;

        internal ILTypeStaticInstance(ILType type) { m_Type = type; }

        public object this[int index]
        {
            get { return m_Type.StaticFields[index].GetValue(null); }
            set { m_Type.StaticFields[index].SetValue(null, value); }
        }
    }
}
