/*
 * Lets a script object act as an IComparer<ILTypeInstance> for CLR code, for example a sort over
 * interpreted instances. CreateCLRInstance wraps the script instance in an Adaptor that carries
 * its AppDomain, and Compare forwards both arguments to the script type's two-parameter method
 * named Compare via AppDomain.Invoke, casting the result to int.
 */
using System;
using System.Collections.Generic;

public class ILRunTimeTypeICompareAdapter : global::ILRuntime.Runtime.Enviorment.CrossBindingAdaptor
{
    public override Type BaseCLRType
    {
        get
        {
            return typeof(IComparer<ILRuntime.Runtime.Intepreter.ILTypeInstance>);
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

    public class Adaptor : IComparer<ILRuntime.Runtime.Intepreter.ILTypeInstance>, global::ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType
    {
        private global::ILRuntime.Runtime.Intepreter.ILTypeInstance instance;
        private global::ILRuntime.Runtime.Enviorment.AppDomain appdomain;
        global::ILRuntime.CLR.Method.IMethod m_Compare = null;

        /// <summary>
        /// With this constructor ILInstance and AppDomain stay null until assigned, and Compare or
        /// ToString would then fail.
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
            // An interpreted or absent override of object.ToString yields instance.ToString(),
            // otherwise the type's full name is returned.
            global::ILRuntime.CLR.Method.IMethod m = appdomain.ObjectType.GetMethod("ToString", 0, false);
            m = instance.Type.GetVirtualMethod(m);
            if (m == null || m is global::ILRuntime.CLR.Method.ILMethod)
            {
                return instance.ToString();
            }
            else
                return instance.Type.FullName;
        }

        int IComparer<ILRuntime.Runtime.Intepreter.ILTypeInstance>.Compare(ILRuntime.Runtime.Intepreter.ILTypeInstance x, ILRuntime.Runtime.Intepreter.ILTypeInstance y)
        {
            // Only a found method is cached; when the lookup returns null it is repeated on every
            // call.
            if (m_Compare == null)
            {
                m_Compare = instance.Type.GetMethod("Compare", 2, false);
            }
            // Returning 0 when no method exists makes every pair report as equal.
            if (m_Compare != null)
            {
                return (int)appdomain.Invoke(m_Compare, instance, x, y);
            }
            else
                return 0;
        }
    }
}
