<%@ Page Language="C#" Inherits="Localization.BasicCultureFormatting" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Basic culture formatting</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager" runat="server" EnableScriptGlobalization="true" />
        <p>Culture: <span id="culture"></span></p>
        <p>Date: <span id="date"></span></p>
        <p>Number: <span id="number"></span></p>
        <script type="text/javascript">
            $get("culture").innerHTML = Sys.CultureInfo.CurrentCulture.name;
            $get("date").innerHTML = new Date(2008, 0, 15).localeFormat("D");
            $get("number").innerHTML = (1234.5).localeFormat("N2");
        </script>
    </form>
</body>
</html>
