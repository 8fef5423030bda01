<%@ Page Language="C#" Inherits="Localization.Transactions" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Transactions</title></head>
<body>
    <form id="form1" runat="server">
        <p><asp:Label ID="SelectCultureLabel" runat="server" meta:resourcekey="SelectCultureLabel" />
            <asp:DropDownList ID="CultureSelectorDropDown" runat="server" AutoPostBack="true">
                <asp:ListItem>en-US</asp:ListItem>
                <asp:ListItem>fr-FR</asp:ListItem>
                <asp:ListItem>de-DE</asp:ListItem>
                <asp:ListItem>ja-JP</asp:ListItem>
            </asp:DropDownList></p>
        <h2><asp:Label ID="TransactionGridLabel" runat="server" meta:resourcekey="TransactionGridLabel" /></h2>
        <asp:GridView ID="TransactionsView" runat="server" DataSourceID="TransactionDataSource" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Name" HeaderText="Name" />
                <asp:BoundField DataField="Date" HeaderText="Date" DataFormatString="{0:d}" />
                <asp:BoundField DataField="Amount" HeaderText="Amount" DataFormatString="{0:c}" />
                <asp:CheckBoxField DataField="Paid" HeaderText="Paid" />
            </Columns>
        </asp:GridView>
        <asp:ObjectDataSource ID="TransactionDataSource" runat="server" TypeName="Localization.Transaction" SelectMethod="GetTransactions" />
    </form>
</body>
</html>
