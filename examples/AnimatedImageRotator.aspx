<%@ Page Language="C#" %>
<%@ Register Assembly="AnimatedImageRotator" Namespace="AnimatedImageRotator" TagPrefix="rotator" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>AnimatedImageRotatorExtender example</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Image ID="Image1" runat="server" ImageUrl="~/images/red.png" />
        <rotator:AnimatedImageRotatorExtender ID="AnimatedImageRotatorExtender1" runat="server" TargetControlID="Image1" RotationInterval="1">
            <rotator:ImageUrl Url="~/images/red.png" />
            <rotator:ImageUrl Url="images/green.png" />
            <rotator:ImageUrl Url="images/blue.png" />
        </rotator:AnimatedImageRotatorExtender>
    </form>
</body>
</html>
