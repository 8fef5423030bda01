<%@ Page Language="C#" Inherits="ProductLookupDemo._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Product lookup</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
        <p>Product number: <asp:TextBox ID="productNumber" runat="server" />
            <input id="lookupButton" type="button" value="Look up" onclick="lookup()" /></p>
        <p>Description: <asp:TextBox ID="productDescription" runat="server" /></p>
        <p>Price: <asp:TextBox ID="ProductPrice" runat="server" /></p>
        <p><span id="error"></span></p>
    </form>
    <script type="text/javascript">
        function lookup() {
            PageMethods.ProductLookup($get('<%= productNumber.ClientID %>').value, showProduct, showError);
        }
        function showProduct(product) {
            $get('<%= productDescription.ClientID %>').value = product.Description;
            $get('<%= ProductPrice.ClientID %>').value = product.Price;
            $get('error').innerHTML = '';
        }
        function showError(error) {
            $get('error').innerHTML = error.get_message();
        }
    </script>
</body>
</html>
