<%@ Page Language="C#" Inherits="WebApplication1.UndefinedApplication" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Undefined argument</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p id="output"></p>
        <script type="text/javascript">
            function startApplication(application) {
                if (typeof (application) === "undefined") throw Error.argumentUndefined("application");
            }
            try {
                startApplication();
            }
            catch (e) {
                $get("output").innerHTML = "Caught: " + e.message;
            }
        </script>
    </form>
</body>
</html>
