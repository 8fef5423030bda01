/*
 * Routes requests for the internal service endpoint to a new WCFHandler bound to the service class
 * and method named in the URL, and registers the two embedded JavaScript proxy files as web
 * resources.
 */
using System;
using System.Linq;
using System.Web;

[assembly: System.Web.UI.WebResource("ServiceCommunication.SimpleService.SimpleWCFServiceProxy.js", "text/javascript")]
[assembly: System.Web.UI.WebResource("ServiceCommunication.ComplexService.ComplexWCFServiceProxy.js", "text/javascript")]

namespace ServiceCommunication
{
    class ServiceHandlerFactory : IHttpHandlerFactory
    {
        public IHttpHandler GetHandler(HttpContext context,
                         string requestType, string url, string pathTranslated)
        {
            if (context == null)
                 throw new ArgumentNullException("context", "Context can't be null");

            // The URL parser below depends on the underscore in this marker to end the service
            // name.
            if (!context.Request.RawUrl.Contains("_InternalService.axd"))
                throw new ArgumentException("Url is in the wrong format");
            
            string serviceName;
            string methodName;
            GetServiceAndMethodNameFromUrl(context.Request.RawUrl, out serviceName, out methodName);

            // Lowercasing makes the match case-insensitive; any name other than the two services
            // throws InvalidOperationException.
            switch (serviceName.ToLower())
            {
                case "simplewcfservice":
                    return new ServiceCommunication.WCFHandler(typeof(SimpleService.SimpleWCFService),methodName);                    
                case "complexwcfservice":
                    return new ServiceCommunication.WCFHandler(typeof(ComplexService.ComplexWCFService), methodName);                    
                default:
                    throw new InvalidOperationException("Invalid Service Operation");
            }
        }

        /// <summary>
        /// Nothing to release, because each call builds a fresh handler.
        /// </summary>
        public void ReleaseHandler(IHttpHandler handler)
        {
        }

        /// <summary>
        /// Example: /ComplexWCFService_InternalService.axd/SaveVendor gives serviceName
        /// ComplexWCFService (from index 1 up to the first underscore) and methodName SaveVendor
        /// (after the last slash); the name must start right after one leading character.
        /// </summary>
        void GetServiceAndMethodNameFromUrl(string rawUrl, out string serviceName, out string methodName)
        {
            int lastSlashPos = rawUrl.LastIndexOf("/");
            int serviceNameEndPos = rawUrl.IndexOf("_");

            serviceName = rawUrl.Substring(1, serviceNameEndPos - 1);
            methodName = rawUrl.Substring(lastSlashPos + 1);
        }
    }
}
