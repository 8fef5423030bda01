<%@ Page Language="C#" Inherits="Chapter_3._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Chapter 3</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server" />
    </form>
</body>
</html>
