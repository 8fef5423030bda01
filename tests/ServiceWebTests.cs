using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using OpenQA.Selenium;
using Xunit;

[Collection("host")]
public class ServiceWebTests
{
    /// <summary>Calls an operation on the WCF path (the .svc proxy's GET) or on the internal path (POST to the .axd).</summary>
    static async Task<JsonElement> Call(HttpClient client, bool internalPath, string service, string operation, Dictionary<string, object> args)
    {
        var reply = internalPath
            ? await Json.Post(client, "/" + service + "WCFService_InternalService.axd/" + operation, JsonSerializer.Serialize(args))
            : await Json.Get(client, "/AjaxWCFServices/" + service + "Service.svc/" + operation + "?" + string.Join("&", args.Select(a => a.Key + "=" + Json.Arg(a.Value))));
        Assert.Equal(System.Net.HttpStatusCode.OK, reply.Status);
        return reply.Body.GetProperty("d");
    }

    static Dictionary<string, object> Entity(string type, params (string Name, object Value)[] fields)
    {
        var entity = new Dictionary<string, object> { ["__type"] = type + ":#ServiceData.Complex" };
        foreach (var field in fields)
            entity[field.Name] = field.Value;
        return entity;
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task CustomersAreLookedUpAndSavedInTheSession(bool internalPath)
    {
        using var client = HostFixture.Client();
        var seeded = await Call(client, internalPath, "Simple", "LookupCustomer", new() { ["customerId"] = 2 });
        Assert.Equal("Brenda", seeded.GetProperty("FirstName").GetString());
        Assert.Equal(JsonValueKind.Null, (await Call(client, internalPath, "Simple", "LookupCustomer", new() { ["customerId"] = 99 })).ValueKind);

        var saved = await Call(client, internalPath, "Simple", "SaveCustomer", new() { ["customer"] = new { FirstName = "Zed", City = "Oslo" } });
        int id = saved.GetProperty("CustomerId").GetInt32();
        Assert.NotEqual(0, id);
        Assert.Equal("Oslo", (await Call(client, internalPath, "Simple", "LookupCustomer", new() { ["customerId"] = id })).GetProperty("City").GetString());
        using var otherSession = HostFixture.Client();
        Assert.Equal(JsonValueKind.Null, (await Call(otherSession, internalPath, "Simple", "LookupCustomer", new() { ["customerId"] = id })).ValueKind);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task EntitiesArriveAsTheirOwnTypes(bool internalPath)
    {
        using var client = HostFixture.Client();
        var entities = new { Entities = new[] { Entity("BusinessEntity"), Entity("CustomerEntity", ("FirstName", "Ann")), Entity("VendorEntity", ("CreditRating", "C")) } };
        foreach (string operation in new[] { "Save", "Save2" })
        {
            var args = new Dictionary<string, object> { ["variousEntities"] = entities };
            if (operation == "Save2")
                (args["stringValue"], args["various2"], args["intValue"]) = ("text", null, 1);
            var saved = (await Call(client, internalPath, "Complex", operation, args)).GetProperty("Entities").EnumerateArray().ToArray();
            Assert.Equal(new[] { "BusinessEntity:#ServiceData.Complex", "CustomerEntity:#ServiceData.Complex", "VendorEntity:#ServiceData.Complex" },
                saved.Select(e => e.GetProperty("__type").GetString()));
            Assert.All(saved, e => Assert.NotEqual(0, e.GetProperty("Id").GetInt32()));
            Assert.NotEqual("/Date(-62135596800000)/", saved[1].GetProperty("ApprovalDate").GetString());
            Assert.Equal("A", saved[2].GetProperty("CreditRating").GetString());
        }

        Assert.NotEqual(0, (await Call(client, internalPath, "Complex", "SaveBusiness", new() { ["business"] = Entity("BusinessEntity") })).GetProperty("Id").GetInt32());
        var customer = await Call(client, internalPath, "Complex", "SaveCustomer", new() { ["customer"] = Entity("CustomerEntity", ("LastName", "Lee")) });
        Assert.Equal("Lee", customer.GetProperty("LastName").GetString());
        Assert.NotEqual("/Date(-62135596800000)/", customer.GetProperty("ApprovalDate").GetString());
        Assert.Equal("A", (await Call(client, internalPath, "Complex", "SaveVendor", new() { ["vendor"] = Entity("VendorEntity") })).GetProperty("CreditRating").GetString());
    }

    [Theory]
    [InlineData("/SimpleWCFService_InternalService.axd/DeleteCustomer", "{\"customerId\":1}")]
    [InlineData("/SimpleWCFService_InternalService.axd/SaveCustomer", "{\"customer\":")]
    public async Task InternalPathAnswersTheFixedErrorMessage(string url, string body)
    {
        using var client = HostFixture.Client();
        var reply = await Json.Post(client, url, body);
        Assert.Equal(System.Net.HttpStatusCode.InternalServerError, reply.Status);
        Assert.Equal("true", reply.Response.Headers.GetValues("jsonerror").Single());
        Assert.Equal("An error occured during processing.", reply.Body.GetProperty("d").GetString());
    }

    [Fact]
    public async Task SiteMapTreeLinksToEachPage()
    {
        using var client = HostFixture.Client();
        string page = await client.GetStringAsync("/Default.aspx");
        var links = Regex.Matches(page, "<a id=\"[^\"]*_txt\"[^>]* href=\"([^\"]+)\"").Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { "/Default.aspx", "/SimpleService.aspx", "/ComplexService.aspx" }, links);
    }

    static IWebDriver OpenWithSelection(string page, string selection)
    {
        var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + page);
        var select = driver.FindElement(By.CssSelector("select[id$='serviceSelect']"));
        if (select.GetAttribute("value") != selection)
        {
            select.FindElement(By.XPath("option[text()='" + selection + "']")).Click();
            HostFixture.WaitForReload(driver, select);
        }
        Assert.Equal(selection == "WCF Service" ? "object" : "undefined", ((IJavaScriptExecutor)driver).ExecuteScript("return typeof AjaxWCFServices"));
        return driver;
    }

    [Theory]
    [InlineData("WCF Service")]
    [InlineData("Internal WCF Service")]
    public void SimplePageLooksUpAndSavesCustomers(string selection)
    {
        using var driver = OpenWithSelection("/SimpleService.aspx", selection);
        driver.FindElement(By.Id("customerId")).SendKeys("1");
        driver.FindElement(By.Id("lookupButton")).Click();
        Assert.Equal("Customer 1: Alan Fisher, 10 Example Way, San Diego CA 92008", HostFixture.WaitForText(driver, "result", "Alan"));
        driver.FindElement(By.Id("FirstName")).SendKeys("Zed");
        driver.FindElement(By.Id("saveButton")).Click();
        Assert.Matches("^Customer \\d+: Zed", HostFixture.WaitForText(driver, "result", "Zed"));
    }

    [Theory]
    [InlineData("WCF Service")]
    [InlineData("Internal WCF Service")]
    public void ComplexPageSavesTheEntities(string selection)
    {
        using var driver = OpenWithSelection("/ComplexService.aspx", selection);
        driver.FindElement(By.Id("saveButton")).Click();
        Assert.Matches("^Id \\d+\\nId \\d+, approved \\d{4}-\\d\\d-\\d\\d\\nId \\d+, credit rating A$", HostFixture.WaitForText(driver, "result", "credit"));
        driver.FindElement(By.CssSelector("[id$='_vendorEntityHeader']")).Click();
        Assert.False(driver.FindElement(By.Id("saveVendorButton")).Displayed);
        ((IJavaScriptExecutor)driver).ExecuteScript("$get('result').innerHTML = '';");
        driver.FindElement(By.Id("saveCustomerButton")).Click();
        Assert.Matches("^Id \\d+, approved \\d{4}-\\d\\d-\\d\\d$", HostFixture.WaitForText(driver, "result", "approved"));
    }
}
