/*
 * WCF service whose one operation reports whether the caller is in the Managers role, using the
 * ASP.NET request user.
 */
using System.Web;
using System.Web.Security;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace ApplicationServicesDemo
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "http://demo-services.example")]
    public class OrderProcessing
    {
        [OperationContract()]
        public string Test()
        {
            string results;
            // HttpContext.Current is only set when the host enables ASP.NET compatibility, which
            // the attribute allows but does not require.
            if (HttpContext.Current.User.IsInRole("Managers"))
            {
                results = "in role";
            }
            else
            {
                results = "not in role";
            }
            return results;
        }
    }
}
