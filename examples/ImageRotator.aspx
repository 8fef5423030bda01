<%@ Page Language="C#" %>
<%@ Register Assembly="ImageRotator" Namespace="ImageRotator" TagPrefix="rotator" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>ImageRotatorExtender example</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Image ID="Image1" runat="server" ImageUrl="~/images/red.png" />
        <rotator:ImageRotatorExtender ID="ImageRotatorExtender1" runat="server" TargetControlID="Image1" RotationInterval="1">
            <rotator:ImageUrl Url="~/images/red.png" />
            <rotator:ImageUrl Url="images/green.png" />
            <rotator:ImageUrl Url="images/blue.png" />
        </rotator:ImageRotatorExtender>
    </form>
</body>
</html>
