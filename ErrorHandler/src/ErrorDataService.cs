using System;
using System.IO;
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
    /// Appends the report as one entry to App_Data/ErrorLog.txt and returns true.
    /// </summary>
    [WebMethod]
    public bool PublishError(string stackTrace, string message
                                    , string url, int? lineNumber)
    {
        // The line number is nullable because the browser may not supply one.
        string logPath = Server.MapPath("~/App_Data/ErrorLog.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(logPath));
        File.AppendAllText(logPath, String.Format("{0:u}\t{1}\t{2}\t{3}\n{4}\n\n",
                                    DateTime.UtcNow, message, url, lineNumber, stackTrace));

        return true;
    }
}
