// Stand-in for ILRuntime's type system (plain stand-in, see README.md).
using System;

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
        Type ReflectionType { get; }
    }
}
