<%@ Page Language="C#" MasterPageFile="~/Site1.master" Inherits="ServiceWeb.ComplexService" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server" />
    <p><asp:DropDownList ID="serviceSelect" runat="server" AutoPostBack="true">
        <asp:ListItem Selected="True">WCF Service</asp:ListItem>
        <asp:ListItem>Internal WCF Service</asp:ListItem>
    </asp:DropDownList></p>
    <asp:Panel ID="businessEntityHeader" runat="server"><asp:Label ID="Label1" runat="server" Text="Business entity" /></asp:Panel>
    <asp:Panel ID="businessEntity" runat="server">
        Address <input id="businessAddress" type="text" /> City <input id="businessCity" type="text" />
        <input id="saveBusinessButton" type="button" value="SaveBusiness" onclick="saveOne('SaveBusiness', 'business')" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" TargetControlID="businessEntity"
        CollapseControlID="businessEntityHeader" ExpandControlID="businessEntityHeader" />
    <asp:Panel ID="customerEntityHeader" runat="server"><asp:Label ID="Label2" runat="server" Text="Customer entity" /></asp:Panel>
    <asp:Panel ID="customerEntity" runat="server">
        First name <input id="customerFirstName" type="text" /> Last name <input id="customerLastName" type="text" />
        Address <input id="customerAddress" type="text" /> City <input id="customerCity" type="text" />
        <input id="saveCustomerButton" type="button" value="SaveCustomer" onclick="saveOne('SaveCustomer', 'customer')" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender2" runat="server" TargetControlID="customerEntity"
        CollapseControlID="customerEntityHeader" ExpandControlID="customerEntityHeader" />
    <asp:Panel ID="vendorEntityHeader" runat="server"><asp:Label ID="Label3" runat="server" Text="Vendor entity" /></asp:Panel>
    <asp:Panel ID="vendorEntity" runat="server">
        Vendor name <input id="vendorVendorName" type="text" />
        Address <input id="vendorAddress" type="text" /> City <input id="vendorCity" type="text" />
        <input id="saveVendorButton" type="button" value="SaveVendor" onclick="saveOne('SaveVendor', 'vendor')" />
    </asp:Panel>
    <ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender3" runat="server" TargetControlID="vendorEntity"
        CollapseControlID="vendorEntityHeader" ExpandControlID="vendorEntityHeader" />
    <p><input id="saveButton" type="button" value="Save" onclick="saveAll('Save')" />
        <input id="save2Button" type="button" value="Save2" onclick="saveAll('Save2')" /></p>
    <p id="result"></p>
    <script type="text/javascript">
        var entityFields = {
            business: ["BusinessEntity", "Address", "City"],
            customer: ["CustomerEntity", "FirstName", "LastName", "Address", "City"],
            vendor: ["VendorEntity", "VendorName", "Address", "City"]
        };
        function service() {
            return typeof (AjaxWCFServices) !== "undefined" ? AjaxWCFServices.ComplexService : ServiceCommunication.ComplexService.ComplexWCFService;
        }
        function entity(prefix) {
            var fields = entityFields[prefix];
            var result = { __type: fields[0] + ":#ServiceData.Complex" };
            for (var i = 1; i < fields.length; i++) result[fields[i]] = $get(prefix + fields[i]).value;
            return result;
        }
        function saveOne(operation, prefix) {
            service()[operation](entity(prefix), function (saved) { show([saved]); }, showError);
        }
        function saveAll(operation) {
            var entities = { Entities: [entity("business"), entity("customer"), entity("vendor")] };
            if (operation === "Save2")
                service().Save2(entities, "text", null, 1, function (saved) { show(saved.Entities); }, showError);
            else
                service().Save(entities, function (saved) { show(saved.Entities); }, showError);
        }
        function show(entities) {
            var lines = [];
            for (var i = 0; i < entities.length; i++) {
                var text = "Id " + entities[i].Id;
                if (entities[i].ApprovalDate) text += ", approved " + entities[i].ApprovalDate.format("yyyy-MM-dd");
                if (entities[i].CreditRating) text += ", credit rating " + entities[i].CreditRating;
                lines.push(text);
            }
            $get("result").innerHTML = lines.join("<br />");
        }
        function showError(error) {
            $get("result").innerHTML = error.get_message();
        }
    </script>
</asp:Content>
