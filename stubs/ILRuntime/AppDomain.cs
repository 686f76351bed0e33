// Stand-in for ILRuntime's AppDomain (an IL interpreter; a plain stand-in, see README.md): it
// interprets nothing. It loads the hot-update assembly with System.Reflection and runs methods
// through reflection, or through the CLR method redirection registered for them, called with the
// arguments pushed on an interpreter's stack; it keeps every other registration the project makes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;
using ILRuntime.Other;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, UncheckedList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public unsafe delegate StackObject* CLRFieldBindingDelegate(ref object target, ILIntepreter intp, StackObject* esp, UncheckedList<object> mStack);

    public class AppDomain
    {
        readonly Dictionary<string, IType> m_LoadedTypes = new Dictionary<string, IType>();
        readonly Dictionary<Type, IType> m_TypesByClr = new Dictionary<Type, IType>();
        readonly List<IType> m_TypesById = new List<IType>();
        readonly List<CrossBindingAdaptor> m_Adaptors = new List<CrossBindingAdaptor>();
        readonly HashSet<Assembly> m_HotAssemblies = new HashSet<Assembly>();

        public AppDomain()
        {
            DelegateManager = new DelegateManager();
        }

        public Dictionary<string, IType> LoadedTypes { get { return m_LoadedTypes; } }
        public DelegateManager DelegateManager { get; private set; }
        public IType ObjectType { get { return GetType(typeof(object)); } }

        /// <summary>What the project registered, kept so that it can be found and called.</summary>
        public Dictionary<System.Reflection.MethodBase, CLRRedirectionDelegate> RedirectMap { get; } = new Dictionary<System.Reflection.MethodBase, CLRRedirectionDelegate>();
        public Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetterMap { get; } = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        public Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetterMap { get; } = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        public Dictionary<FieldInfo, KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>> FieldBindingMap { get; } = new Dictionary<FieldInfo, KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>>();
        public Dictionary<Type, Func<object>> CreateDefaultInstanceMap { get; } = new Dictionary<Type, Func<object>>();
        public Dictionary<Type, Func<int, object>> CreateArrayInstanceMap { get; } = new Dictionary<Type, Func<int, object>>();

        public void RegisterCLRMethodRedirection(System.Reflection.MethodBase mi, CLRRedirectionDelegate func) { RedirectMap[mi] = func; }
        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter) { FieldGetterMap[f] = getter; }
        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter) { FieldSetterMap[f] = setter; }

        public void RegisterCLRFieldBinding(FieldInfo f, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            FieldBindingMap[f] = new KeyValuePair<CLRFieldBindingDelegate, CLRFieldBindingDelegate>(copyToStack, assignFromStack);
        }

        public void RegisterCLRCreateDefaultInstance(Type t, Func<object> createDefaultInstance) { CreateDefaultInstanceMap[t] = createDefaultInstance; }
        public void RegisterCLRCreateArrayInstance(Type t, Func<int, object> createArray) { CreateArrayInstanceMap[t] = createArray; }
        public void RegisterCrossBindingAdaptor(CrossBindingAdaptor adaptor) { m_Adaptors.Add(adaptor); }

        public void RegisterValueTypeBinder(Type t, ValueTypeBinder binder)
        {
            ((CLRType)GetType(t)).ValueTypeBinder = binder;
        }

        /// <summary>Loads the hot-update assembly; its types become the loaded types.</summary>
        public void LoadAssembly(Stream stream, Stream symbol)
        {
            byte[] dll = ReadAll(stream);
            Assembly assembly = symbol != null ? Assembly.Load(dll, ReadAll(symbol)) : Assembly.Load(dll);
            m_HotAssemblies.Add(assembly);
            foreach (Type t in assembly.GetTypes())
                m_LoadedTypes[t.FullName] = Register(t, new ILType(t, this));
        }

        static byte[] ReadAll(Stream s)
        {
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        }

        IType Register(Type t, IType type)
        {
            m_TypesByClr[t] = type;
            m_TypesById.Add(type);
            return type;
        }

        public IType GetType(Type t)
        {
            IType type;
            return m_TypesByClr.TryGetValue(t, out type) ? type : Register(t, new CLRType(t, this));
        }

        /// <summary>The type of that id (the order in which the domain met it).</summary>
        public IType GetType(int hash) { return m_TypesById[hash]; }

        internal IMethod MethodOf(System.Reflection.MethodBase m)
        {
            return m_HotAssemblies.Contains(m.DeclaringType.Assembly) ? (IMethod)new ILMethod(m) : new CLRMethod(m);
        }

        internal CrossBindingAdaptor FindAdaptor(Type t)
        {
            return m_Adaptors.FirstOrDefault(a => a.BaseCLRType.IsAssignableFrom(t));
        }

        /// <summary>A new object of the hot-update type.</summary>
        public ILTypeInstance Instantiate(string type, params object[] args)
        {
            // An unknown type name throws KeyNotFoundException here, where ILRuntime's Instantiate
            // returns null for a type it has not loaded.
            ILType t = (ILType)m_LoadedTypes[type];
            return t.Wrap(Activator.CreateInstance(t.ReflectionType, args));
        }

        public object Invoke(string type, string method, object instance, params object[] p)
        {
            p = p ?? new object[0];
            // An unknown type throws KeyNotFoundException here. A method not found by name and
            // count gives a null IMethod, and the next Invoke then throws on its Definition.
            // ILRuntime returns null in both cases.
            return Invoke(m_LoadedTypes[type].GetMethod(method, p.Length), instance, p);
        }

        // A script object as script code sees it: the hot-update object behind a wrapper or adaptor.
        static object ScriptObject(object o)
        {
            if (o is CrossBindingAdaptorType)
                o = ((CrossBindingAdaptorType)o).ILInstance;
            return o is ILTypeInstance ? ((ILTypeInstance)o).Instance : o;
        }

        /// <summary>Runs the method: through its registered redirection when it has one, else by reflection.</summary>
        public unsafe object Invoke(IMethod m, object instance, params object[] p)
        {
            System.Reflection.MethodBase def = m.Definition;
            object target = ScriptObject(instance);
            object[] args = (p ?? new object[0]).Select(ScriptObject).ToArray();
            bool isCtor = def is ConstructorInfo;
            CLRRedirectionDelegate redirect;
            if (RedirectMap.TryGetValue(def, out redirect))
            {
                using (var intp = new ILIntepreter(this))
                {
                    StackObject* esp = intp.StackBase;
                    if (!def.IsStatic && !isCtor)
                        esp = ILIntepreter.PushObject(esp, intp.ManagedStack, target, true);
                    foreach (object a in args)
                        esp = ILIntepreter.PushObject(esp, intp.ManagedStack, a);
                    StackObject* ret = redirect(intp, esp, intp.ManagedStack, m as CLRMethod, isCtor);
                    Type returnType = isCtor ? def.DeclaringType : ((MethodInfo)def).ReturnType;
                    if (ret == intp.StackBase || returnType == typeof(void))
                        return null;
                    return returnType.CheckCLRTypes(StackObject.ToObject(ret - 1, this, intp.ManagedStack));
                }
            }
            try
            {
                return isCtor ? ((ConstructorInfo)def).Invoke(args) : def.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>Makes engine-side instances of a CLR base type for hot-update objects derived from it.</summary>
    public abstract class CrossBindingAdaptor
    {
        public abstract Type BaseCLRType { get; }
        public abstract Type AdaptorType { get; }
        public abstract object CreateCLRInstance(AppDomain appdomain, ILTypeInstance instance);
    }

    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }

    /// <summary>Moves a value type between a stack slot and a variable without boxing; here through the managed stack.</summary>
    public abstract class ValueTypeBinder
    {
    }

    public class ValueTypeBinder<T> : ValueTypeBinder where T : struct
    {
        public unsafe void ParseValue(ref T value, ILIntepreter intp, StackObject* ptr_of_this_method, IList<object> mStack, bool shouldFree = true)
        {
            value = (T)StackObject.ToObject(ptr_of_this_method, intp.AppDomain, mStack);
            if (shouldFree)
                intp.Free(ptr_of_this_method);
        }

        public unsafe void PushValue(ref T value, ILIntepreter intp, StackObject* ptr, IList<object> mStack)
        {
            ILIntepreter.PushObject(ptr, mStack, value, true);
        }
    }

    /// <summary>Keeps the delegate shapes scripts build and the convertors to engine delegate types.</summary>
    public class DelegateManager
    {
        static readonly List<DelegateManager> s_Managers = new List<DelegateManager>();
        readonly Dictionary<Type, Func<Delegate, Delegate>> m_Convertors = new Dictionary<Type, Func<Delegate, Delegate>>();
        readonly HashSet<Type> m_Shapes = new HashSet<Type>();

        public DelegateManager() { s_Managers.Add(this); }

        /// <summary>Stand-in only: the Action and Func shapes registered.</summary>
        public ICollection<Type> Shapes { get { return m_Shapes; } }

        public void RegisterDelegateConvertor<T>(Func<Delegate, Delegate> action) { m_Convertors[typeof(T)] = action; }
        public void RegisterMethodDelegate<T1>() { m_Shapes.Add(typeof(Action<T1>)); }
        public void RegisterMethodDelegate<T1, T2>() { m_Shapes.Add(typeof(Action<T1, T2>)); }
        public void RegisterMethodDelegate<T1, T2, T3>() { m_Shapes.Add(typeof(Action<T1, T2, T3>)); }
        public void RegisterFunctionDelegate<TResult>() { m_Shapes.Add(typeof(Func<TResult>)); }
        public void RegisterFunctionDelegate<T1, TResult>() { m_Shapes.Add(typeof(Func<T1, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, TResult>() { m_Shapes.Add(typeof(Func<T1, T2, TResult>)); }
        public void RegisterFunctionDelegate<T1, T2, T3, TResult>() { m_Shapes.Add(typeof(Func<T1, T2, T3, TResult>)); }

        /// <summary>A script delegate as the engine delegate type: through the newest convertor registered for it.</summary>
        internal static Delegate Convert(Type target, Delegate del)
        {
            for (int i = s_Managers.Count - 1; i >= 0; i--)
            {
                Func<Delegate, Delegate> convertor;
                if (s_Managers[i].m_Convertors.TryGetValue(target, out convertor))
                    return convertor(del);
            }
            // With no convertor registered, this stub builds the delegate straight from the script
            // method. ILRuntime instead fails and asks for a convertor to be registered for that
            // delegate type.
            return Delegate.CreateDelegate(target, del.Target, del.Method);
        }
    }
}

namespace ILRuntime.Runtime.CLRBinding
{
    public static class CLRBindingUtils
    {
        /// <summary>The binding actions registered, each run with a domain to bind it.</summary>
        public static readonly List<Action<Enviorment.AppDomain>> BindingActions = new List<Action<Enviorment.AppDomain>>();

        public static void RegisterBindingAction(Action<Enviorment.AppDomain> action) { BindingActions.Add(action); }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        [Flags]
        public enum TypeFlags
        {
            Default = 0,
            IsPrimitive = 1,
            IsByRef = 2,
            IsEnum = 4,
            IsDelegate = 8,
            IsValueType = 16,
            IsWellKnownType = 32,
        }

        /// <summary>The value read from a stack slot as the CLR type wants it.</summary>
        public static object CheckCLRTypes(this Type pt, object obj, TypeFlags typeFlags = TypeFlags.Default)
        {
            if (obj == null || pt.IsInstanceOfType(obj))
                return obj;
            ILTypeInstance instance = obj as ILTypeInstance;
            if (instance != null)
                return pt.IsInstanceOfType(instance.CLRInstance) ? instance.CLRInstance : instance.Instance;
            if (obj is Delegate && typeof(Delegate).IsAssignableFrom(pt))
                return Runtime.Enviorment.DelegateManager.Convert(pt, (Delegate)obj);
            if (pt.IsEnum)
                return Enum.ToObject(pt, obj);
            if (pt == typeof(bool) && obj is int)
                return (int)obj == 1;
            if (pt.IsPrimitive && obj is IConvertible)
                return Convert.ChangeType(obj, pt);
            return obj;
        }
    }
}

namespace ILRuntime.Reflection
{
    internal static class NamespaceMarker
    {
    }
}

namespace ILRuntime.Mono.Cecil
{
    internal static class NamespaceMarker
    {
    }
}
