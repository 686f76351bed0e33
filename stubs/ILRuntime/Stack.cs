// Stand-in for ILRuntime's evaluation stack (an IL interpreter; a plain stand-in, see README.md):
// a slot holds a primitive in its Value (and ValueLow) or an index into the managed stack, as the
// generated bindings read and write it.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Integer,
        Long,
        Float,
        Double,
        StackObjectReference,
        StaticFieldReference,
        ValueTypeObjectReference,
        ValueTypeDescriptor,
        Object,
        FieldReference,
        ArrayReference,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct StackObject
    {
        public ObjectTypes ObjectType;
        public int Value;
        public int ValueLow;

        /// <summary>The slot's value as an object: a boxed primitive or the managed stack's entry.</summary>
        public static unsafe object ToObject(StackObject* esp, Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            esp = ILIntepreter.GetObjectAndResolveReference(esp);
            switch (esp->ObjectType)
            {
                case ObjectTypes.Integer:
                    return esp->Value;
                case ObjectTypes.Long:
                    return *(long*)&esp->Value;
                case ObjectTypes.Float:
                    return *(float*)&esp->Value;
                case ObjectTypes.Double:
                    return *(double*)&esp->Value;
                case ObjectTypes.Object:
                case ObjectTypes.FieldReference:
                case ObjectTypes.ArrayReference:
                    return mStack[esp->Value];
                default:
                    return null;
            }
        }
    }
}

namespace ILRuntime.Other
{
    /// <summary>A list without bounds checks in the interpreter; here a plain list.</summary>
    public class UncheckedList<T> : List<T>
    {
    }
}
