<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="AjaxWebServicesDemo.ComplexWCFService" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server">
        <Services>
            <asp:ServiceReference Path="~/ComplexService.svc" />
        </Services>
    </asp:ScriptManagerProxy>
    <asp:Panel ID="businessEntityHeader" runat="server"><asp:Label ID="Label1" runat="server" Text="Business entity" /></asp:Panel>
    <asp:Panel ID="businessEntity" runat="server">
        Address <input id="businessAddress" type="text" /> City <input id="businessCity" type="text" />
        <input id="saveBusinessButton" type="button" value="Save business" onclick="save('BusinessEntity', 'business', [])" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" TargetControlID="businessEntity"
        CollapseControlID="businessEntityHeader" ExpandControlID="businessEntityHeader" Collapsed="true" />
    <asp:Panel ID="customerEntityHeader" runat="server"><asp:Label ID="Label2" runat="server" Text="Customer entity" /></asp:Panel>
    <asp:Panel ID="customerEntity" runat="server">
        First name <input id="customerFirstName" type="text" /> Last name <input id="customerLastName" type="text" />
        Address <input id="customerAddress" type="text" /> City <input id="customerCity" type="text" />
        <input id="saveCustomerButton" type="button" value="Save customer" onclick="save('CustomerEntity', 'customer', ['FirstName', 'LastName'])" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender2" runat="server" TargetControlID="customerEntity"
        CollapseControlID="customerEntityHeader" ExpandControlID="customerEntityHeader" Collapsed="true" />
    <asp:Panel ID="vendorEntityHeader" runat="server"><asp:Label ID="Label3" runat="server" Text="Vendor entity" /></asp:Panel>
    <asp:Panel ID="vendorEntity" runat="server">
        Vendor name <input id="vendorVendorName" type="text" />
        Address <input id="vendorAddress" type="text" /> City <input id="vendorCity" type="text" />
        <input id="saveVendorButton" type="button" value="Save vendor" onclick="save('VendorEntity', 'vendor', ['VendorName'])" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender3" runat="server" TargetControlID="vendorEntity"
        CollapseControlID="vendorEntityHeader" ExpandControlID="vendorEntityHeader" Collapsed="true" />
    <p id="result"></p>
    <script type="text/javascript">
        function save(type, prefix, fields) {
            var entity = { __type: type + ":#AjaxWebServicesDemo" };
            fields = fields.concat(["Address", "City"]);
            for (var i = 0; i < fields.length; i++) entity[fields[i]] = $get(prefix + fields[i]).value;
            AjaxWebServicesDemo.ComplexService.Save(entity, function (saved) {
                var text = "Saved with id " + saved.Id;
                if (saved.ApprovalDate) text += ", approved " + saved.ApprovalDate.format("yyyy-MM-dd");
                if (saved.CreditRating) text += ", credit rating " + saved.CreditRating;
                $get("result").innerHTML = text;
            }, function (error) {
                $get("result").innerHTML = error.get_message();
            });
        }
    </script>
</asp:Content>
