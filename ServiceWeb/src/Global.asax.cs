/*
 * Handles the application and session lifecycle events. Only Session_Start does any work: it seeds
 * each new session with four sample Customer records that SimpleService.LookupCustomer can read.
 * The other handlers are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using ServiceData;
using ServiceData.Simple;

namespace ServiceWeb
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once for each new session, so each visitor gets a separate set of the four
        /// customers, and changes saved through SimpleService stay within that session.
        /// </summary>
        protected void Session_Start(object sender, EventArgs e)
        {
            Customer customer = new Customer();
            // The fixed ids 1 to 4 are nonzero, so SimpleService.SaveCustomer keeps them instead
            // of drawing a random id when these records are sent back.
            customer.CustomerId = 1;
            customer.FirstName = "Alan";
            customer.LastName = "Fisher";
            customer.Address = "10 Example Way";
            customer.City = "San Diego";
            customer.State = "CA";
            customer.Zip = "92008";
            // The key is the id as a decimal string, for example "1", which matches the
            // customerId.ToString() key used in SimpleService, so LookupCustomer(1) finds this
            // record.
            Session.Add(customer.CustomerId.ToString(), customer);

            // Each record gets a new object. Reusing one instance would make all four keys point
            // at the same customer, holding only the last values set.
            customer = new Customer();
            customer.CustomerId = 2;
            customer.FirstName = "Brenda";
            customer.LastName = "Carter";
            customer.Address = "20 Example Way";
            customer.City = "San Diego";
            customer.State = "CA";
            customer.Zip = "92008";
            Session.Add(customer.CustomerId.ToString(), customer);

            customer = new Customer();
            customer.CustomerId = 3;
            customer.FirstName = "Colin";
            customer.LastName = "Dalton";
            customer.Address = "30 Example Way";
            customer.City = "San Diego";
            customer.State = "CA";
            customer.Zip = "92008";
            Session.Add(customer.CustomerId.ToString(), customer);

            customer = new Customer();
            customer.CustomerId = 4;
            customer.FirstName = "Dana";
            customer.LastName = "Evans";
            customer.Address = "40 Example Way";
            customer.City = "San Diego";
            customer.State = "CA";
            customer.Zip = "92008";
            Session.Add(customer.CustomerId.ToString(), customer);
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }
    }
}
