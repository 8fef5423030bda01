using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using System.Collections.ObjectModel;

namespace CommunicationSupport
{
    /// <summary>
    /// Reflection summary of a service type: callable methods, message classes per method, and
    /// known types for serialization.
    /// </summary>
    [Serializable]
    internal class ServiceInfo
    {
        private Type _serviceType;
        private Dictionary<string, ServiceMethodInfo> methods;
        private Collection<Type> knownTypes;
        private Dictionary<string, Type> jsonMessageClasses;

        public ServiceInfo()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        public ServiceInfo(Type serviceType)
        {
            // Throws when the type has no service contract or no callable methods, so a
            // constructed instance always has at least one method.
            this.SetService(serviceType);
        }
        /// <summary>
        /// Gets or sets the type of the service.
        /// </summary>
        /// <value>The type of the service.</value>
        public Type ServiceType
        {
            get { return this._serviceType; }
            set { this.SetService(value); }
        }

        /// <summary>
        /// Gets the callable methods in service
        /// </summary>
        public Dictionary<string, ServiceMethodInfo> Methods
        {
            get { return this.methods; }
            private set { this.methods = value; }
        }

        /// <summary>
        /// Gets the known types in service - required to serialize NET DataContracts to JSON
        /// </summary>
        public Collection<Type> KnownTypes
        {
            get { return this.knownTypes; }
            private set { this.knownTypes = value; }
        }

        /// <summary>
        /// Gets the json message classes.
        /// </summary>
        public Dictionary<string, Type> JsonMessageClasses
        {
            get { return this.jsonMessageClasses; }
            private set { this.jsonMessageClasses = value; }
        }


        /// <summary>
        /// Sets the service up for use with JSON REST routing
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        private void SetService(Type serviceType)
        {
            // The contract check runs before any state changes, so a failing type leaves the
            // previous values in place.
            if (serviceType != null)
                this.CheckIfServiceIsCallable(serviceType);
            this._serviceType = serviceType;
            this.Methods = null;
            this.KnownTypes = null;
            this.JsonMessageClasses = null;

            if (serviceType != null)
            {
                // Known types must exist before GetCallableMethods runs, because
                // AddJsonMessageClass appends to KnownTypes.
                this.AssignKnownTypes(serviceType);
                // Non-public instance methods are scanned too, so they become callable when they
                // carry OperationContract.
                this.GetCallableMethods(serviceType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance));
            }
        }

        /// <summary>
        /// Checks if service is callable via a service contract defined on the type of class being tested
        /// or on any of the class's interfaces.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        private void CheckIfServiceIsCallable(Type serviceType)
        {
            // A ServiceContract on the class or on any of its interfaces is accepted.
            var contractAttributes = serviceType.GetCustomAttributes(typeof(ServiceContractAttribute), true);
            if (contractAttributes.Length == 0)
            {
                // check the service contract attribute status on any interfaces defined
                // on this service type
                var serviceTypeInterfaces = serviceType.GetInterfaces();
                bool foundService = false;
                foreach (var i in serviceTypeInterfaces)
                {
                    if (i.GetCustomAttributes(typeof(ServiceContractAttribute), true).Length > 0)
                    {
                        foundService = true;
                        break;
                    }
                }
                if (!foundService)
                    throw new ArgumentException("Service type is missing ServiceContract attribute");
            }
        }

        /// <summary>
        /// Assigns the known types for the service using the ServiceKnownType attribute
        /// on the service class, its interfaces and methods
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        private void AssignKnownTypes(Type serviceType)
        {
            // Types are collected from the class, its public methods, its interfaces and their
            // methods; duplicates are kept as is.
            this.KnownTypes = new Collection<Type>();
            var serviceKnownTypeAttributes = serviceType.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true);
            foreach (var serviceKnownTypeAttribute in serviceKnownTypeAttributes)
            {
                this.KnownTypes.Add(((ServiceKnownTypeAttribute)serviceKnownTypeAttribute).Type);
            }

            var methodsOnService = serviceType.GetMethods();
            foreach (var m in methodsOnService)
            {
                var serviceKnownTypeAttributesOnMethods = m.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true);
                foreach (var serviceKnownTypeAttributeOnMethod in serviceKnownTypeAttributesOnMethods)
                {
                    this.KnownTypes.Add(((ServiceKnownTypeAttribute)serviceKnownTypeAttributeOnMethod).Type);
                }
            }

            var interfacesOnService = serviceType.GetInterfaces();
            foreach (var t in interfacesOnService)
            {
                var serviceKnownTypeAttributesOnInterface = t.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true);
                foreach (var serviceKnownTypeAttribute in serviceKnownTypeAttributesOnInterface)
                {
                    this.KnownTypes.Add(((ServiceKnownTypeAttribute)serviceKnownTypeAttribute).Type);
                }

                var methodsOnInterface = t.GetMethods();
                foreach (var m in methodsOnInterface)
                {
                    var serviceKnownTypeAttributesOnMethods = m.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true);
                    foreach (var serviceKnownTypeAttributeOnMethod in serviceKnownTypeAttributesOnMethods)
                    {
                        this.KnownTypes.Add(((ServiceKnownTypeAttribute)serviceKnownTypeAttributeOnMethod).Type);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the JSON Message class to the list if the method has the correct attribute marking
        /// </summary>
        /// <param name="method">The method.</param>
        private void AddJsonMessageClass(MethodInfo method)
        {
            // Inherited attributes are ignored here, so the attribute must sit on the method
            // actually found.
            var messageClassAttributes = method.GetCustomAttributes(typeof(JsonMessageClassAttribute), false);
            foreach (JsonMessageClassAttribute attrib in messageClassAttributes)
            {
                // Dictionary.Add throws when two callable methods share a name, so overloaded
                // operations are not supported.
                this.JsonMessageClasses.Add(method.Name, attrib.ClassType);
                // Message classes become known types so the serializer can handle them alongside
                // the declared types.
                this.KnownTypes.Add(attrib.ClassType);
            }
        }
        /// <summary>
        /// Gets the callable methods.
        /// </summary>
        /// <param name="methods">The methods.</param>
        private void GetCallableMethods(MethodInfo[] methods)
        {
            // JsonMessageClasses is recreated here, so it always matches the current Methods.
            this.Methods = new Dictionary<string, ServiceMethodInfo>();
            this.JsonMessageClasses = new Dictionary<string, Type>();

            foreach (MethodInfo method in methods)
            {
                var operationContractAttributes = method.GetCustomAttributes(typeof(OperationContractAttribute), true);
                if (operationContractAttributes.Length == 0)
                {
                    // A class method without the attribute may still implement a contract method
                    // declared on an interface.
                    this.GetCallableMethodFromInterface(method.Name);
                }
                else
                {
                    // Overloads with the same name make Add throw, which fails the whole service
                    // setup.
                    this.Methods.Add(method.Name, new ServiceMethodInfo(method));
                    AddJsonMessageClass(method);
                }
            }
            // A service with nothing callable is rejected at setup rather than on each request.
            if (this.Methods.Count == 0)
                throw new ArgumentException("Service class does not contain any callable methods");
        }

        /// <summary>
        /// Gets the callable method from interface.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        private void GetCallableMethodFromInterface(string methodName)
        {
            // Reads ServiceType, so _serviceType must already be set before this runs, as
            // SetService ensures.
            var interfaces = this.ServiceType.GetInterfaces();
            foreach (Type intf in interfaces)
            {
                var methods = intf.GetMethods();
                foreach (MethodInfo method in methods)
                {
                    if (method.Name == methodName)
                    {
                        var operationContractAttributes = method.GetCustomAttributes(typeof(OperationContractAttribute), true);
                        // Interface methods with no attribute are skipped.
                        if (operationContractAttributes.Length == 1)    // verify it has one and only one attribute
                        {
                            // The interface's MethodInfo is stored, and invoking it on the class
                            // instance dispatches to the implementation.
                            Methods.Add(method.Name, new ServiceMethodInfo(method));
                            AddJsonMessageClass(method);
                        }
                    }
                }
            }
        }
    }
}
