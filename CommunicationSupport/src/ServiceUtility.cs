using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Activation;
using System.IO;

namespace CommunicationSupport
{
    internal static class ServiceUtility
    {
        /// <summary>
        /// Assigns the parameters.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="messageBodyClassType">Type of the message body class.</param>
        /// <param name="methodParms">The method parms.</param>
        /// <param name="knownTypes">The known types.</param>
        /// <returns></returns>
        public static object[] AssignParameters(HttpContext context, Type messageBodyClassType, Dictionary<string, ParameterInfo> methodParms, Collection<Type> knownTypes)
        {
            // Known types let the serializer read derived types declared through ServiceKnownType.
            DataContractJsonSerializer dataContractSerializer = new DataContractJsonSerializer(messageBodyClassType, knownTypes);
            // An empty or malformed body makes ReadObject throw, which the caller reports as a
            // 500.
            object dto = dataContractSerializer.ReadObject(context.Request.InputStream);

            object[] parms = new object[methodParms.Count];
            int i = 0;

            foreach (KeyValuePair<string, ParameterInfo> kvp in methodParms)
            {
                ParameterInfo parm = kvp.Value;
                // Each parameter is read from the message class property of the same name, and a
                // missing property leaves info null and throws.
                PropertyInfo info = dto.GetType().GetProperty(parm.Name);
                parms[i] = info.GetValue(dto, null);
                i++;
            }
            return parms;
        }

        /// <summary>
        /// Writes the data contracted object to the response stream.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="data">The data.</param>
        public static void WriteJsonToResponseStream(HttpContext context, Object data, Type dataType, Collection<Type> knownTypes)
        {
            // Wraps the result as {"d":...} in the ASP.NET AJAX style, adding a __type entry for
            // non-null objects.
            StringBuilder response = new StringBuilder();
            response.Append("{");
            response.Append("\"");
            response.Append("d");
            response.Append("\"");

            // The returned text has the leading "{" removed, so appending it completes the inner
            // object after __type.
            string json = ConvertObjectToAjaxStyleString(data, dataType, knownTypes);

            // A null result or a value that is not an object (a number, string or list) is
            // written as it is, e.g. {"d":null}; only an object's text still ends with "}".
            if (json == "null" || !json.EndsWith("}"))
            {
                response.Append(":");
                response.Append(json);
            }
            else
            {
                response.Append(":{");
                response.Append("\"");
                response.Append("__type");
                response.Append("\"");
                response.Append(":");
                response.Append("\"");
                // Produces the data contract type hint, for a type Foo in namespace A.B:
                // "__type":"Foo:#A.B".
                response.Append(dataType.Name);
                response.Append(":");
                response.Append("#");
                response.Append(dataType.Namespace);
                response.Append("\"");
                response.Append(",");
                response.Append(json);
            }
            response.Append("}");

            context.Response.AddHeader("Content-Type", "application/json");
            context.Response.Output.Write(response.ToString());
        }

        /// <summary>
        /// Converts the object to ajax style string.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="knownTypes">The known types.</param>
        /// <returns></returns>
        private static string ConvertObjectToAjaxStyleString(object data, Type dataType, Collection<Type> knownTypes)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(dataType, knownTypes);
            MemoryStream stream = new MemoryStream();
            ser.WriteObject(stream, data);
            string json = Encoding.UTF8.GetString(stream.ToArray());
            return FormatJsonToAjaxStyle(json);
        }

        /// <summary>
        /// Formats the json style when return as a response from an HTTP POST request.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns></returns>
        private static string FormatJsonToAjaxStyle(string json)
        {
            // Empty input is returned as is, avoiding a Substring on nothing.
            if (json.Length == 0)
                return json;

            // Only an object's leading "{" is removed, e.g. {"a":1} becomes "a":1}, and the
            // closing brace stays to end the object.
            int index = json.IndexOf("{");
            if (index != 0)
            {
                // Values that are not objects, such as numbers, strings or lists, come back unchanged.
                return json;
            }
            else
            {
                return json.Substring(index + 1);
            }
        }

        /// <summary>
        /// Writes the exception.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="ex">The ex.</param>
        /// <param name="statusCode">The status code.</param>
        public static void WriteException(HttpContext context, Exception ex, int statusCode)
        {
            // Clearing first drops any partial output written before the failure, so only the
            // error body is sent.
            context.Response.ClearHeaders();
            context.Response.ClearContent();
            context.Response.Clear();
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = HttpWorkerRequest.GetStatusDescription(statusCode);
            context.Response.ContentType = "application/json";
            // The jsonerror header marks this body as an error in the AJAX style.
            context.Response.AddHeader("jsonerror", "true");
            StringBuilder response = new StringBuilder();
            response.Append("{");
            response.Append("\"");
            response.Append("d");
            response.Append("\"");
            response.Append(":");

            response.Append(CreateExceptionString(ex));
            response.Append("}");
            context.Response.Write(response.ToString());
        }

        /// <summary>
        /// Creates the exception string.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        private static string CreateExceptionString(Exception ex)
        {
            // the full error details, including nested errors, go to the server trace log
            System.Diagnostics.Trace.TraceError(ex.ToString());

            // Clients always get the same quoted message, so exception details do not reach the
            // response.
            return HttpUtility.JavaScriptStringEncode("An error occured during processing.", true);
        }

    }
}
