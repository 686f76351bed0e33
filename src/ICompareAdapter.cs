/*
 * Lets interpreted script objects stand in where CLR code expects IComparable. The runtime calls
 * CreateCLRInstance to wrap a script instance in an Adaptor, which keeps the instance and its
 * AppDomain together and forwards CompareTo to the script type's one-parameter method named
 * Compare through AppDomain.Invoke.
 */
using System;

public class ICompareAdapter : global::ILRuntime.Runtime.Enviorment.CrossBindingAdaptor
{
    public override Type BaseCLRType
    {
        get
        {
            return typeof(IComparable);
        }
    }

    public override Type AdaptorType
    {
        get
        {
            return typeof(Adaptor);
        }
    }

    public override object CreateCLRInstance(global::ILRuntime.Runtime.Enviorment.AppDomain appdomain, global::ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
    {
        return new Adaptor(appdomain, instance);
    }

    public class Adaptor : IComparable, global::ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType
    {
        private global::ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
        private global::ILRuntime.Runtime.Enviorment.AppDomain appdomain;
        bool m_bCompareGot = false;
        global::ILRuntime.CLR.Method.IMethod m_Compare = null;

        /// <summary>
        /// Leaves both fields null, so ILInstance and AppDomain must be set before CompareTo or
        /// ToString is called.
        /// </summary>
        public Adaptor() { }

        public Adaptor(global::ILRuntime.Runtime.Enviorment.AppDomain appdomain, global::ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
        {
            this.appdomain = appdomain;
            this.instance = instance;
        }

        public global::ILRuntime.Runtime.Intepreter.ILTypeInstance ILInstance
        {
            get { return instance; }
            set { this.instance = value; }
        }

        public global::ILRuntime.Runtime.Enviorment.AppDomain AppDomain
        {
            get { return this.appdomain; }
            set { this.appdomain = value; }
        }

        public override string ToString()
        {
            // Finds the script type's override of object.ToString; when there is none or it is
            // interpreted, instance.ToString() is used, otherwise the type's full name is
            // returned.
            global::ILRuntime.CLR.Method.IMethod m = appdomain.ObjectType.GetMethod("ToString", 0, false);
            m = instance.Type.GetVirtualMethod(m);
            if (m == null || m is global::ILRuntime.CLR.Method.ILMethod)
            {
                return instance.ToString();
            }
            else
                return instance.Type.FullName;
        }

        int IComparable.CompareTo(object other)
        {
            // The flag caches the lookup result, including a null one, so a missing Compare method
            // is searched for only once per adaptor.
            if (!m_bCompareGot)
            {
                m_Compare = instance.Type.GetMethod("Compare", 1, false);
                m_bCompareGot = true;
            }
            // When no Compare method exists, -1 is returned, so this object always reports as
            // smaller than other; otherwise the unboxing cast requires the script method to return
            // an int.
            if (m_Compare != null)
            {
                return (int)appdomain.Invoke(m_Compare, instance, other);
            }
            else
                return -1;
        }
    }
}
