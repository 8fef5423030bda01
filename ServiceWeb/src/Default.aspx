<%@ Page Language="C#" MasterPageFile="~/Site1.master" Inherits="ServiceWeb.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>Customers and business entities saved through the AJAX-enabled WCF services or the internal JSON services.</p>
</asp:Content>
