<%@ Page Language="C#" Inherits="ErrorHandler.ErrorHandlerTest" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Error handler test</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server">
            <Services>
                <asp:ServiceReference Path="~/ErrorDataService.asmx" />
            </Services>
        </asp:ScriptManager>
        <asp:Button ID="Button1" runat="server" Text="Raise an error" OnClientClick="window.setTimeout(raiseError, 0); return false;" />
        <p id="output"></p>
        <script type="text/javascript">
            function raiseError() {
                undefinedFunction();
            }
            window.onerror = function (message, url, lineNumber, column, error) {
                ErrorDataService.PublishError(error ? error.stack : "", message, url, lineNumber,
                    function (result) { $get("output").innerHTML = "Error published: " + result; },
                    function (failure) { $get("output").innerHTML = "Publishing failed: " + failure.get_message(); });
                return true;
            };
        </script>
    </form>
</body>
</html>
