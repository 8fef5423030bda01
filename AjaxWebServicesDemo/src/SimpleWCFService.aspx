<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="AjaxWebServicesDemo.SimpleWCFService" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server">
        <Services>
            <asp:ServiceReference Path="~/SimpleService.svc" />
        </Services>
    </asp:ScriptManagerProxy>
    <p>First name <input id="FirstName" type="text" /> Last name <input id="LastName" type="text" /></p>
    <p>Address <input id="Address" type="text" /> City <input id="City" type="text" />
        State <input id="State" type="text" /> Zip <input id="Zip" type="text" /></p>
    <p><input id="saveButton" type="button" value="Save customer" onclick="saveCustomer()" /></p>
    <p id="result"></p>
    <script type="text/javascript">
        function saveCustomer() {
            var customer = {};
            var fields = ["FirstName", "LastName", "Address", "City", "State", "Zip"];
            for (var i = 0; i < fields.length; i++) customer[fields[i]] = $get(fields[i]).value;
            AjaxWebServicesDemo.SimpleService.SaveCustomer(customer, null, function (saved) {
                $get("result").innerHTML = "Saved " + saved.FirstName + " " + saved.LastName + " of " + saved.City + " as customer " + saved.CustomerId;
            }, function (error) {
                $get("result").innerHTML = error.get_message();
            });
        }
    </script>
</asp:Content>
