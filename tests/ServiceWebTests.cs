/*
 * Tests the customer service sample at its internal .axd endpoint over HTTP and through the simple
 * and complex pages in a headless browser, once per service choice in the page's drop-down. Call
 * posts JSON to an operation and unwraps "d". OpenWithSelection switches the drop-down, waits for
 * the postback and checks whether the AjaxWCFServices proxy exists. The session test relies on
 * each HTTP client keeping its own cookies.
 */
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
    /// <summary>Calls an operation of the simple service on the internal path, as its client proxy does.</summary>
    static async Task<JsonElement> Call(HttpClient client, string operation, object args)
    {
        // Property names become parameter names: new { customerId = 1 } posts {"customerId":1}.
        var reply = await Json.Post(client, "/SimpleWCFService_InternalService.axd/" + operation, JsonSerializer.Serialize(args));
        // Any non-OK reply fails the test here, before "d" is read.
        Assert.Equal(System.Net.HttpStatusCode.OK, reply.Status);
        return reply.Body.GetProperty("d");
    }

    [Fact]
    public async Task CustomersAreKeptInTheSessionThatSavedThem()
    {
        using var client = HostFixture.Client();
        var saved = await Call(client, "SaveCustomer", new { customer = new { FirstName = "Zed" } });
        int id = saved.GetProperty("CustomerId").GetInt32();
        // A second client has its own empty cookie container, so it is a separate session, and the
        // saved id looks up as JSON null there.
        using var otherSession = HostFixture.Client();
        Assert.Equal(JsonValueKind.Null, (await Call(otherSession, "LookupCustomer", new { customerId = id })).ValueKind);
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
        // Takes only anchors whose id ends in _txt, in page order.
        var links = Regex.Matches(page, "<a id=\"[^\"]*_txt\"[^>]* href=\"([^\"]+)\"").Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { "/Default.aspx", "/SimpleService.aspx", "/ComplexService.aspx" }, links);
    }

    static IWebDriver OpenWithSelection(string page, string selection)
    {
        var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + page);
        var select = driver.FindElement(By.CssSelector("select[id$='serviceSelect']"));
        // The selection changes only when it differs, because changing it causes a postback that
        // must be waited for.
        if (select.GetAttribute("value") != selection)
        {
            // The XPath picks the option by its visible text, relative to the select element.
            select.FindElement(By.XPath("option[text()='" + selection + "']")).Click();
            HostFixture.WaitForReload(driver, select);
        }
        // The WCF Service choice must define the AjaxWCFServices script object, and the internal
        // choice must leave it undefined.
        Assert.Equal(selection == "WCF Service" ? "object" : "undefined", ((IJavaScriptExecutor)driver).ExecuteScript("return typeof AjaxWCFServices"));
        return driver;
    }

    [Theory]
    [InlineData("WCF Service")]
    [InlineData("Internal WCF Service")]
    public void SimplePageLooksUpAndSavesCustomers(string selection)
    {
        using var driver = OpenWithSelection("/SimpleService.aspx", selection);
        var customerId = driver.FindElement(By.Id("customerId"));
        customerId.SendKeys("1");
        driver.FindElement(By.Id("lookupButton")).Click();
        Assert.Equal("Customer 1: Alan Fisher, 10 Example Way, San Diego CA 92008", HostFixture.WaitForText(driver, "result", "Alan"));
        driver.FindElement(By.Id("FirstName")).SendKeys("Jörg");
        driver.FindElement(By.Id("LastName")).SendKeys("Åström");
        driver.FindElement(By.Id("City")).SendKeys("Tromsø");
        driver.FindElement(By.Id("saveButton")).Click();
        // The saved customer has no address, hence the two commas; the captured id feeds the
        // lookups below.
        string id = Regex.Match(HostFixture.WaitForText(driver, "result", "Jörg"), "^Customer (\\d+): Jörg Åström, , Tromsø$").Groups[1].Value;
        // Looks up the saved id, then an eleven-digit id above the Int32 maximum, for which the
        // page must show "error".
        foreach (var (lookup, expected) in new[] { (id, "Customer " + id + ": Jörg Åström, , Tromsø"), ("99999999999", "error") })
        {
            customerId.Clear();
            customerId.SendKeys(lookup);
            ((IJavaScriptExecutor)driver).ExecuteScript("$get('result').innerHTML = '';");
            driver.FindElement(By.Id("lookupButton")).Click();
            Assert.Contains(expected, HostFixture.WaitForText(driver, "result", expected));
        }
    }

    [Theory]
    [InlineData("WCF Service")]
    [InlineData("Internal WCF Service")]
    public void ComplexPageSavesTheEntities(string selection)
    {
        using var driver = OpenWithSelection("/ComplexService.aspx", selection);
        // Fragment for an approved entity: an id followed by a year-month-day date.
        string approved = "Id \\d+, approved \\d{4}-\\d\\d-\\d\\d";
        // saveButton saves three entities and expects their three lines in order; every other
        // button saves one kind and expects one line.
        foreach (var (button, pattern) in new[] { ("saveButton", "^Id \\d+\\n" + approved + "\\nId \\d+, credit rating A$"), ("saveBusinessButton", "^Id \\d+$"),
            ("saveCustomerButton", "^" + approved + "$"), ("saveVendorButton", "^Id \\d+, credit rating A$") })
        {
            ((IJavaScriptExecutor)driver).ExecuteScript("$get('result').innerHTML = '';");
            driver.FindElement(By.Id(button)).Click();
            // Every expected result contains "Id", so waiting for it and then matching the whole
            // text against the pattern works for each button.
            Assert.Matches(pattern, HostFixture.WaitForText(driver, "result", "Id"));
        }
    }
}
