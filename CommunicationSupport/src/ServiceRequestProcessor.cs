using System;
using System.Web;
using System.ServiceModel;

namespace CommunicationSupport
{
    /// <summary>
    /// Entry point called by the web layer for each JSON POST; every failure inside is turned into
    /// a JSON error response.
    /// </summary>
    public static class ServiceRequestProcessor
    {
        /// <summary>
        /// Processes an incoming JSON REST request.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="serviceType">Type of the service.</param>
        /// <param name="methodName">Name of the method.</param>
        public static void ProcessRequest(HttpContext context, Type serviceType, String methodName)
        {
            try
            {
                // Reflection results are cached per full service type name.
                var service = context.Cache.Get(serviceType.FullName) as ServiceInfo;

                // Two requests arriving together may both build the info; Cache.Add keeps the
                // first stored item and does not replace it.
                if (service == null)
                {
                    // create our service information object if it isn't already in memory
                    service = new ServiceInfo(serviceType);
                    // cache it
                    context.Cache.Add(serviceType.FullName, service, null, DateTime.Now.AddYears(5), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.AboveNormal, null);
                }

                // A method must be an operation contract found by ServiceInfo, otherwise the
                // request is rejected.
                ServiceMethodInfo method;
                // verify we're trying to call a known method
                if (!service.Methods.TryGetValue(methodName, out method))
                    throw new InvalidOperationException("Method is not supported");

                // A method without a JsonMessageClass attribute cannot be called, because there is
                // no type to read the body into.
                Type messageClassType;

                // verify we have a messageClassType for the request
                if (!service.JsonMessageClasses.TryGetValue(methodName, out messageClassType))
                    throw new ArgumentOutOfRangeException("Method " + methodName + " does not have an associated JsonMessageClass");

                // assign the arguments that came in JSON fromat to the parameters for the method we're calling
                object[] parms = ServiceUtility.AssignParameters(context, messageClassType, method.Parameters, service.KnownTypes);

                // create an instance of the service
                object svc = Activator.CreateInstance(serviceType);

                // make our call to the service
                object result = method.Method.Invoke(svc, parms);

                // return the result back in JSON format
                ServiceUtility.WriteJsonToResponseStream(context, result, method.Method.ReturnParameter.ParameterType, service.KnownTypes);
            }
            catch (Exception ex)
            {
                // Any failure, including a bad method name or unreadable body, is reported as
                // status 500.
                ServiceUtility.WriteException(context, ex, 500);
            }
        }
    }
}
