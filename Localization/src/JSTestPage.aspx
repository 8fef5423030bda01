<%@ Page Language="C#" Inherits="Localization.JSTestPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>JavaScript test page</title></head>
<body>
    <form id="form1" runat="server">
        <p>JavaScript test page</p>
    </form>
</body>
</html>
