<%@ Page Language="C#" Inherits="AjaxWebServicesDemo._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AJAX web services demo</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Menu ID="Menu1" runat="server" DataSourceID="SiteMapDataSource1" />
        <asp:SiteMapDataSource ID="SiteMapDataSource1" runat="server" ShowStartingNode="false" />
    </form>
</body>
</html>
