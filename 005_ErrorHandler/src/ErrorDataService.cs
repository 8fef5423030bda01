using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;

using System.Data.Sql;
using System.Data.SqlClient;

/// <summary>
/// Script-callable service that receives client-side error reports.
/// </summary>
[ScriptService]
public class ErrorDataService : System.Web.Services.WebService
{
    /// <summary>
    /// Always returns true, whatever the arguments are; nothing is stored yet.
    /// </summary>
    [WebMethod]
    public bool PublishError(string stackTrace, string message
                                    , string url, int? lineNumber)
    {
        // The line number is nullable because the browser may not supply one.
        bool success = true;

        return success;
    }
}
