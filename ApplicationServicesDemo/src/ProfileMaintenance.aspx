<%@ Page Language="C#" Inherits="ApplicationServicesDemo.ProfileMaintenance" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>Profile maintenance</title></head>
<body>
    <form id="form1" runat="server">
        <p>Favorite color <asp:TextBox ID="TextBoxFavoriteColor" runat="server" /></p>
        <p>Pet's name <asp:TextBox ID="TextBoxPetsName" runat="server" /></p>
        <p>News <asp:TextBox ID="TextBoxNews" runat="server" /></p>
        <p>Weather <asp:TextBox ID="TextBoxWeather" runat="server" /></p>
        <p>Sports <asp:TextBox ID="TextBoxSports" runat="server" /></p>
        <p><asp:Button ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSaveClick" /></p>
    </form>
</body>
</html>
