<%@ Page Language="C#" Inherits="WebApplication1.NumericTextBox" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Numeric text box</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server" />
        <asp:TextBox ID="txtBox1" runat="server" />
        <script type="text/javascript">
            Type.registerNamespace("Demo");
            Demo.NumericTextBox = function (element) {
                Demo.NumericTextBox.initializeBase(this, [element]);
            };
            Demo.NumericTextBox.prototype = {
                initialize: function () {
                    Demo.NumericTextBox.callBaseMethod(this, "initialize");
                    $addHandlers(this.get_element(), { keypress: this._onKeyPress }, this);
                },
                dispose: function () {
                    $clearHandlers(this.get_element());
                    Demo.NumericTextBox.callBaseMethod(this, "dispose");
                },
                _onKeyPress: function (e) {
                    var key = String.fromCharCode(e.charCode);
                    if (e.charCode && (key < "0" || key > "9")) e.preventDefault();
                }
            };
            Demo.NumericTextBox.registerClass("Demo.NumericTextBox", Sys.UI.Behavior);

            Sys.Application.add_init(function () {
                $create(Demo.NumericTextBox, null, null, null, $get("<%= txtBox1.ClientID %>"));
            });
        </script>
    </form>
</body>
</html>
