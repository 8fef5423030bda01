<%@ Page Language="C#" Inherits="WebApplication1.InvalidOperation" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Invalid operation</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p id="output"></p>
        <script type="text/javascript">
            function closeAccount(balance) {
                if (balance !== 0) throw Error.invalidOperation("An account with a balance cannot be closed.");
            }
            try {
                closeAccount(10);
            }
            catch (e) {
                $get("output").innerHTML = "Caught: " + e.message;
            }
        </script>
    </form>
</body>
</html>
