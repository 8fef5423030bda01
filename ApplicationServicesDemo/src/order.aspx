<%@ Page Language="C#" Inherits="ApplicationServicesDemo.OrderEntry" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Order entry</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2><asp:Label ID="LabelTitle" runat="server" Text="Order entry" /></h2>
        <p>Product <asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem>Black controller</asp:ListItem>
            <asp:ListItem>White controller</asp:ListItem>
        </asp:DropDownList></p>
        <p>Shipping <asp:DropDownList ID="DropDownList2" runat="server">
            <asp:ListItem>Standard</asp:ListItem>
            <asp:ListItem>Express</asp:ListItem>
        </asp:DropDownList></p>
        <p>Quantity <asp:TextBox ID="TextBoxQty" runat="server" /></p>
        <p>Discount <asp:DropDownList ID="DropDownListDiscount" runat="server">
            <asp:ListItem>0%</asp:ListItem>
            <asp:ListItem>5%</asp:ListItem>
            <asp:ListItem>10%</asp:ListItem>
        </asp:DropDownList>
            <asp:LinkButton ID="LinkButtonManagerEnable" runat="server" Text="Manager sign-in" /></p>
        <p><asp:Label ID="LabelSecurityMessage" runat="server" /></p>
        <asp:Panel ID="PanelManagerLogin" runat="server" style="display: none; background: white; border: 1px solid; padding: 1em">
            <asp:Panel ID="PanelLoginHeader" runat="server"><asp:Label ID="LabelLoginHeader" runat="server" Text="Manager sign-in" /></asp:Panel>
            <p>User name <input id="managerName" type="text" /></p>
            <p>Password <input id="managerPassword" type="password" /></p>
            <p><input id="managerLoginButton" type="button" value="Sign in" onclick="managerLogin()" /> <span id="loginStatus"></span></p>
        </asp:Panel>
        <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="LinkButtonManagerEnable" PopupControlID="PanelManagerLogin" />
        <script type="text/javascript">
            function managerLogin() {
                Sys.Services.AuthenticationService.login($get("managerName").value, $get("managerPassword").value, false, null, null,
                    function (valid) {
                        if (valid) window.location.reload();
                        else $get("loginStatus").innerHTML = "Invalid user name or password.";
                    },
                    function (error) { $get("loginStatus").innerHTML = error.get_message(); });
            }
        </script>
    </form>
</body>
</html>
