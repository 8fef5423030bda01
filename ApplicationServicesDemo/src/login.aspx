<%@ Page Language="C#" Inherits="ApplicationServicesDemo.login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Sign in</title></head>
<body>
    <form id="form1" runat="server">
        <p>User name <asp:TextBox ID="TextBoxUserName" runat="server" /></p>
        <p>Password <asp:TextBox ID="TextBoxPassword" runat="server" TextMode="Password" /></p>
        <p><asp:CheckBox ID="CheckBoxRememberMe" runat="server" Text="Remember me" /></p>
        <p><asp:Button ID="ButtonLogin" runat="server" Text="Sign in" OnClick="ButtonLogin_Click" />
            <asp:Label ID="LabelInvalidLogin" runat="server" Visible="false" Text="Invalid user name or password." /></p>
        <asp:Login ID="Login1" runat="server" />
    </form>
</body>
</html>
