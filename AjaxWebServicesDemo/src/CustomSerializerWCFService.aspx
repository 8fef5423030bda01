<%@ Page Language="C#" MasterPageFile="~/Site1.Master" Inherits="AjaxWebServicesDemo.CustomSerializerWCFService" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server">
        <Services>
            <asp:ServiceReference Path="~/CustomSerializerService.svc" />
        </Services>
    </asp:ScriptManagerProxy>
    <p>Address <input id="Address" type="text" /> City <input id="City" type="text" />
        State <input id="State" type="text" /> Zip <input id="Zip" type="text" /></p>
    <p><input id="saveButton" type="button" value="Save" onclick="saveEntity()" /></p>
    <p id="result"></p>
    <script type="text/javascript">
        function saveEntity() {
            var entity = { Address: $get("Address").value, City: $get("City").value, State: $get("State").value, Zip: $get("Zip").value };
            AjaxWebServicesDemo.CustomSerializerService.Save(Sys.Serialization.JavaScriptSerializer.serialize(entity), function (saved) {
                $get("result").innerHTML = "Saved " + saved.Address + ", " + saved.City + " with id " + saved.Id;
            }, function (error) {
                $get("result").innerHTML = error.get_message();
            });
        }
    </script>
</asp:Content>
