using System;
using System.Collections.Generic;
using System.Reflection;

namespace CommunicationSupport
{
    /// <summary>
    /// Holds a service method together with its parameters keyed by name, so request values can be
    /// matched to arguments.
    /// </summary>
    [Serializable]
    internal class ServiceMethodInfo
    {
        private MethodInfo _method;
        private Dictionary<string, ParameterInfo> parameters;

        /// <summary>
        /// Constructor - no arg
        /// </summary>
        public ServiceMethodInfo()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="method"></param>
        public ServiceMethodInfo(MethodInfo method)
        {
            SetMethod(method);
        }

        /// <summary>
        /// Gets or sets the method.
        /// </summary>
        public MethodInfo Method
        {
            get { return this._method; }
            set { this.SetMethod(value); }
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        public Dictionary<string, ParameterInfo> Parameters
        {
            get { return this.parameters; }
            private set { this.parameters = value; }
        }

        /// <summary>
        /// Sets the method.
        /// </summary>
        /// <param name="method">The method.</param>
        private void SetMethod(MethodInfo method)
        {
            // Setting the method always rebuilds the parameter map, so Method and Parameters never
            // describe different methods.
            this._method = method;
            // Stays null when the method is null, so callers must set a method before reading
            // Parameters.
            this.Parameters = null;
            if (this._method != null)
                this.AssignParameters(method.GetParameters());
        }

        /// <summary>
        /// Assigns the parameters.
        /// </summary>
        /// <param name="parameters">The method's parameter collection.</param>
        private void AssignParameters(ParameterInfo[] parameters)
        {
            // The argument array is filled by enumerating this dictionary, so argument order
            // depends on the order entries were added here, which is declaration order.
            this.Parameters = new Dictionary<string, ParameterInfo>();
            foreach (ParameterInfo parm in parameters)
            {
                // Names within one method's signature are unique, so Add does not throw for
                // duplicates here.
                this.Parameters.Add(parm.Name, parm);
            }
        }
    }
}
