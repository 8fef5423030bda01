using System;
using System.Web;

namespace CommunicationSupport
{
    /// <summary>
    /// Marks a method with the type of the expected data contract that the method uses when requesting
    /// a json request via an http POST
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class JsonMessageClassAttribute : Attribute
    {
        /// <summary>
        /// The message class is looked up per method name in ServiceInfo; a method carrying this
        /// attribute gets its request body read into this type.
        /// </summary>
        private Type classType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="classType">Type of the message class.</param>
        public JsonMessageClassAttribute(Type classType)
        {
            // No check is made here; a null type is stored as given.
            this.ClassType = classType;
        }

        /// <summary>
        /// Gets the ClassType.
        /// </summary>
        public Type ClassType
        {
            get { return this.classType; }
            private set { this.classType = value; }
        }
    }
}
