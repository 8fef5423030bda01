<%@ Page Language="C#" Inherits="WebApplication1.SimpleComponent" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Simple component</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="SM1" runat="server" />
        <p id="output"></p>
        <script type="text/javascript">
            Type.registerNamespace("Demo");
            Demo.SimpleComponent = function () {
                Demo.SimpleComponent.initializeBase(this);
            };
            Demo.SimpleComponent.registerClass("Demo.SimpleComponent", Sys.Component);

            Sys.Application.add_init(function () {
                $create(Demo.SimpleComponent, { id: "simpleComponent" });
            });
            Sys.Application.add_load(function () {
                var component = $find("simpleComponent");
                $get("output").innerHTML = "Component " + component.get_id() + " of type " + Object.getTypeName(component) + " exists.";
            });
        </script>
    </form>
</body>
</html>
