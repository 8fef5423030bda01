<%@ Page Language="C#" Inherits="WebApplication1.ComplexComponent" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Complex component</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server" />
        <p><input id="newValue" type="text" /> <input id="setValueButton" type="button" value="Set value" onclick="setValue()" /></p>
        <p id="output"></p>
        <script type="text/javascript">
            Type.registerNamespace("Demo");
            Demo.ComplexComponent = function () {
                Demo.ComplexComponent.initializeBase(this);
                this._value = null;
            };
            Demo.ComplexComponent.prototype = {
                get_value: function () { return this._value; },
                set_value: function (value) {
                    if (this._value !== value) {
                        this._value = value;
                        var handler = this.get_events().getHandler("valueChanged");
                        if (handler) handler(this, Sys.EventArgs.Empty);
                    }
                },
                add_valueChanged: function (handler) { this.get_events().addHandler("valueChanged", handler); },
                remove_valueChanged: function (handler) { this.get_events().removeHandler("valueChanged", handler); }
            };
            Demo.ComplexComponent.registerClass("Demo.ComplexComponent", Sys.Component);

            Sys.Application.add_init(function () {
                $create(Demo.ComplexComponent, { id: "complexComponent" }, {
                    valueChanged: function (sender) { $get("output").innerHTML = "Value changed to " + sender.get_value(); }
                });
            });
            function setValue() {
                $find("complexComponent").set_value($get("newValue").value);
            }
        </script>
    </form>
</body>
</html>
