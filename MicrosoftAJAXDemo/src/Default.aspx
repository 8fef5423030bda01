<%@ Page Language="C#" Inherits="MicrosoftAJAXDemo._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Person service</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server">
            <Services>
                <asp:ServiceReference Path="~/PersonService.svc" />
            </Services>
        </asp:ScriptManager>
        <p>Name: <input id="name" type="text" />
            <input id="getPersonButton" type="button" value="Get person" onclick="getPerson()" /></p>
        <p>First name: <input id="firstName" type="text" /> Last name: <input id="lastName" type="text" />
            <input id="getPersonAdvancedButton" type="button" value="Get person (advanced)" onclick="getPersonAdvanced()" /></p>
        <p>Person: <span id="result"></span></p>
    </form>
    <script type="text/javascript">
        function getPerson() {
            MicrosoftAJAXDemo.PersonService.GetPerson($get('name').value, showPerson, showError);
        }
        function getPersonAdvanced() {
            var query = { FirstName: $get('firstName').value, LastName: $get('lastName').value };
            MicrosoftAJAXDemo.PersonService.GetPersonAdvanced(query, showPerson, showError);
        }
        function showPerson(person) {
            $get('result').innerHTML = person.FirstName + ' ' + person.LastName;
        }
        function showError(error) {
            $get('result').innerHTML = error.get_message();
        }
    </script>
</body>
</html>
