<%@ Page Language="C#" Inherits="TextBoxInfoWeb._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>TextBoxInfoWeb</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
    </form>
</body>
</html>
