// Stand-in for ILRuntime's AppDomain (an IL interpreter; a plain stand-in, see README.md): it
// interprets nothing, it keeps what the project registers and loads the hot-update assembly with
// System.Reflection.
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;

namespace ILRuntime.Runtime.Enviorment
{
    public class AppDomain
    {
        readonly Dictionary<string, IType> m_LoadedTypes = new Dictionary<string, IType>();

        public Dictionary<string, IType> LoadedTypes { get { return m_LoadedTypes; } }
    }
}
