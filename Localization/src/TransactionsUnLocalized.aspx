<%@ Page Language="C#" Inherits="Localization.TransactionsUnLocalized" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Transactions</title></head>
<body>
    <form id="form1" runat="server">
        <h2><asp:Label ID="TransactionGridLabel" runat="server" Text="Transactions" /></h2>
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
