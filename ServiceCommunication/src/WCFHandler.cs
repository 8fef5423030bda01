using System;
using System.Web;
using System.Web.SessionState;

namespace ServiceCommunication
{
    /// <summary>
    /// Marked IRequiresSessionState so HttpContext.Current.Session is populated; SimpleWCFService
    /// stores and reads customers through it and would find no session without this marker.
    /// </summary>
    class WCFHandler : IHttpHandler, IRequiresSessionState
    {

        #region Constructor and Properties
        public WCFHandler()
        {
        }

        public WCFHandler(Type serviceType, string serviceMethodName)
        {
            ServiceType = serviceType;
            ServiceMethodName = serviceMethodName;
        }

        public Type ServiceType { get; set; }
        public string ServiceMethodName { get; set; }
        #endregion

        /// <summary>
        /// Each handler carries the service type and method for one request, so it is not shared
        /// between requests.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// This is the main server side dispatching method
        /// that based on the initial handler parameters
        /// that are configured in the ServiceHandlerFactory:
        /// 
        /// - Type ServiceType
        /// - string ServiceMethodname to call
        /// 
        /// Once mapped, here we dispatch the actual service
        /// method specified with the type reference.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // All real work happens in ServiceRequestProcessor; this handler only passes on the
            // mapping chosen by ServiceHandlerFactory.
            CommunicationSupport.ServiceRequestProcessor.ProcessRequest(context, ServiceType, ServiceMethodName);
        }

    }

}
