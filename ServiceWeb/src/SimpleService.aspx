<%@ Page Language="C#" MasterPageFile="~/Site1.master" Inherits="ServiceWeb.SimpleService" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server" />
    <p><asp:DropDownList ID="serviceSelect" runat="server" AutoPostBack="true">
        <asp:ListItem Selected="True">WCF Service</asp:ListItem>
        <asp:ListItem>Internal WCF Service</asp:ListItem>
    </asp:DropDownList></p>
    <p>First name <input id="FirstName" type="text" /> Last name <input id="LastName" type="text" /></p>
    <p>Address <input id="Address" type="text" /> City <input id="City" type="text" />
        State <input id="State" type="text" /> Zip <input id="Zip" type="text" />
        <input id="saveButton" type="button" value="Save" onclick="saveCustomer()" /></p>
    <p>Customer id <input id="customerId" type="text" /> <input id="lookupButton" type="button" value="Lookup" onclick="lookupCustomer()" /></p>
    <p id="result"></p>
    <script type="text/javascript">
        function service() {
            return typeof (AjaxWCFServices) !== "undefined" ? AjaxWCFServices.SimpleService : ServiceCommunication.SimpleService.SimpleWCFService;
        }
        function saveCustomer() {
            var customer = {};
            var fields = ["FirstName", "LastName", "Address", "City", "State", "Zip"];
            for (var i = 0; i < fields.length; i++) customer[fields[i]] = $get(fields[i]).value;
            service().SaveCustomer(customer, showCustomer, showError);
        }
        function lookupCustomer() {
            service().LookupCustomer(parseInt($get("customerId").value, 10), showCustomer, showError);
        }
        function showCustomer(customer) {
            $get("result").innerHTML = customer === null ? "No such customer" : "Customer " + customer.CustomerId + ": " + customer.FirstName + " " +
                customer.LastName + ", " + customer.Address + ", " + customer.City + " " + customer.State + " " + customer.Zip;
        }
        function showError(error) {
            $get("result").innerHTML = error.get_message();
        }
    </script>
</asp:Content>
