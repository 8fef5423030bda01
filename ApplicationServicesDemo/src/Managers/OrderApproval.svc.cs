/*
 * WCF service exposing one operation that always returns the fixed string "Hello"; the attribute
 * lets it run with or without ASP.NET compatibility mode.
 */
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.ServiceModel;
using System.ServiceModel.Activation;


namespace ApplicationServicesDemo.Managers
{
    [ServiceContract(Namespace = "http://demo-services.example")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class OrderApproval
    {
        [OperationContract()]
        public string Test()
        {
            return "Hello";
        }
    }
}
