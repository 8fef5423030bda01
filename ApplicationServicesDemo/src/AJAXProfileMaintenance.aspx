<%@ Page Language="C#" Inherits="ApplicationServicesDemo.AJAXProfileMaintenance" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Profile maintenance (AJAX)</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p>Favorite color <input id="FavoriteColor" type="text" /></p>
        <p>Pet's name <input id="PetsName" type="text" /></p>
        <p>News <input id="News" type="text" /></p>
        <p>Weather <input id="Weather" type="text" /></p>
        <p>Sports <input id="Sports" type="text" /></p>
        <p><input id="saveButton" type="button" value="Save" onclick="saveProfile()" /> <span id="status"></span></p>
        <script type="text/javascript">
            var profile = Sys.Services.ProfileService;
            var settingNames = ["News", "Weather", "Sports"];
            Sys.Application.add_load(function () {
                profile.load(["FavoriteColor", "PetsName", "HomePageSettings"], function () {
                    var settings = profile.properties.HomePageSettings || {};
                    $get("FavoriteColor").value = profile.properties.FavoriteColor || "";
                    $get("PetsName").value = profile.properties.PetsName || "";
                    for (var i = 0; i < settingNames.length; i++) $get(settingNames[i]).value = settings[settingNames[i]] || "";
                    $get("status").innerHTML = "Loaded";
                }, showError);
            });
            function saveProfile() {
                var settings = {};
                for (var i = 0; i < settingNames.length; i++) settings[settingNames[i]] = $get(settingNames[i]).value;
                profile.properties.FavoriteColor = $get("FavoriteColor").value;
                profile.properties.PetsName = $get("PetsName").value;
                profile.properties.HomePageSettings = settings;
                profile.save(null, function () { $get("status").innerHTML = "Saved"; }, showError);
            }
            function showError(error) {
                $get("status").innerHTML = error.get_message();
            }
        </script>
    </form>
</body>
</html>
