// Stand-in host for the AJAX-enabled WCF services (.svc files), which Mono 6.8 cannot host.
// Registered for *.svc in a web application's web.config; it serves the client proxy from
// ProxyGenerator (<svc>/js, <svc>/jsdebug) and runs <svc>/<Operation> on a new service instance,
// reading and writing JSON with DataContractJsonSerializer as the ASP.NET AJAX client expects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Compilation;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.SessionState;

namespace WcfScriptHost
{
    public class ServiceHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string directive = File.ReadAllText(context.Request.PhysicalPath);
            Type serviceType = BuildManager.GetType(Regex.Match(directive, "Service=\"([^\"]+)\"").Groups[1].Value, true);
            string operation = context.Request.PathInfo.TrimStart('/');
            if (operation == "js" || operation == "jsdebug")
            {
                context.Response.ContentType = "application/x-javascript";
                context.Response.Write(ProxyGenerator.GetClientProxyScript(serviceType, context.Request.FilePath, operation == "jsdebug"));
                return;
            }
            context.Response.ContentType = "application/json";
            try
            {
                context.Response.Write("{\"d\":" + Invoke(context.Request, serviceType, operation) + "}");
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException)
                    ex = ex.InnerException;
                context.Response.StatusCode = 500;
                context.Response.AddHeader("jsonerror", "true");
                context.Response.Write(new JavaScriptSerializer().Serialize(new { Message = ex.Message, ExceptionType = ex.GetType().FullName, StackTrace = ex.StackTrace }));
            }
        }

        static string Invoke(HttpRequest request, Type serviceType, string operation)
        {
            Type[] contracts = new[] { serviceType }.Concat(serviceType.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), true))).ToArray();
            MethodInfo method = contracts.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                .FirstOrDefault(m => m.Name == operation && m.IsDefined(typeof(OperationContractAttribute), true));
            if (method == null)
                throw new InvalidOperationException("Unknown operation " + operation);
            var knownTypes = new List<Type>();
            foreach (Type type in contracts)
                foreach (ICustomAttributeProvider member in new ICustomAttributeProvider[] { type }.Concat(type.GetMethods()))
                    knownTypes.AddRange(member.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), true).Select(a => ((ServiceKnownTypeAttribute)a).Type));

            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            // Arguments come only from the query string, whatever the HTTP method. A WCF endpoint
            // with enableWebScript reads them from a JSON POST body unless the operation is marked
            // WebGet.
            for (int i = 0; i < parameters.Length; i++)
            {
                // A WCF host leaves request validation to the service, so the arguments are read unvalidated.
                string text = request.Unvalidated.QueryString[parameters[i].Name];
                if (text != null)
                    args[i] = new DataContractJsonSerializer(parameters[i].ParameterType, knownTypes).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(text)));
            }
            object result = method.Invoke(Activator.CreateInstance(serviceType), args);
            var stream = new MemoryStream();
            new DataContractJsonSerializer(method.ReturnType, knownTypes).WriteObject(stream, result);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
