<%@ Page Language="C#" Inherits="WebApplication1.MyControl" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>My control</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server" />
        <div id="clickArea" style="border: 1px solid; padding: 1em">Click here</div>
        <script type="text/javascript">
            Type.registerNamespace("Demo");
            Demo.MyControl = function (element) {
                Demo.MyControl.initializeBase(this, [element]);
                this._clicks = 0;
            };
            Demo.MyControl.prototype = {
                initialize: function () {
                    Demo.MyControl.callBaseMethod(this, "initialize");
                    $addHandlers(this.get_element(), { click: this._onClick }, this);
                },
                dispose: function () {
                    $clearHandlers(this.get_element());
                    Demo.MyControl.callBaseMethod(this, "dispose");
                },
                _onClick: function () {
                    this._clicks++;
                    this.get_element().innerHTML = "Clicked " + this._clicks + " time(s)";
                }
            };
            Demo.MyControl.registerClass("Demo.MyControl", Sys.UI.Control);

            Sys.Application.add_init(function () {
                $create(Demo.MyControl, null, null, null, $get("clickArea"));
            });
        </script>
    </form>
</body>
</html>
