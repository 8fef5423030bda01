using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using OpenQA.Selenium;
using Xunit;

[Collection("host")]
public class AjaxWebServicesDemoTests
{
    const string App = "/AjaxWebServicesDemo/";

    [Fact]
    public async Task SimpleServiceSavesTheCustomerWithANewId()
    {
        using var client = HostFixture.Client();
        var reply = await Json.Get(client, App + "SimpleService.svc/SaveCustomer?customer=" + Json.Arg(new { FirstName = "Ann", CustomerId = "old" }) + "&customer2=null");
        Assert.Equal("Ann", reply.Body.GetProperty("d").GetProperty("FirstName").GetString());
        Assert.Matches("^[0-9a-f-]{36}$", reply.Body.GetProperty("d").GetProperty("CustomerId").GetString());
        Json.AssertJsonError(await Json.Get(client, App + "SimpleService.svc/SaveCustomer"), "System.NullReferenceException");
    }

    [Fact]
    public async Task ComplexServiceSavesEachEntityAsItsOwnType()
    {
        using var client = HostFixture.Client();
        string save = App + "ComplexService.svc/Save?entity=";
        var business = (await Json.Get(client, save + Json.Arg(new { City = "Oslo" }))).Body.GetProperty("d");
        Assert.Matches("^[0-9a-f-]{36}$", business.GetProperty("Id").GetString());
        Assert.False(business.TryGetProperty("__type", out _));

        var customer = (await Json.Get(client, save + Json.Arg(new { __type = "CustomerEntity:#AjaxWebServicesDemo", FirstName = "Ann" }))).Body.GetProperty("d");
        Assert.Equal("CustomerEntity:#AjaxWebServicesDemo", customer.GetProperty("__type").GetString());
        Assert.NotEqual("/Date(-62135596800000)/", customer.GetProperty("ApprovalDate").GetString());

        var vendor = (await Json.Get(client, save + Json.Arg(new { __type = "VendorEntity:#AjaxWebServicesDemo", VendorName = "Parts", CreditRating = "C" }))).Body.GetProperty("d");
        Assert.Equal("A", vendor.GetProperty("CreditRating").GetString());
        Assert.Equal("Parts", vendor.GetProperty("VendorName").GetString());
    }

    [Fact]
    public async Task CustomSerializerServiceReadsTheEntityTextOrAnswersTheError()
    {
        using var client = HostFixture.Client();
        var reply = await Json.Get(client, App + "CustomSerializerService.svc/Save?entity=" + Json.Arg("{\"City\":\"Oslo\",\"Id\":\"1\"}"));
        Assert.Equal("Oslo", reply.Body.GetProperty("d").GetProperty("City").GetString());
        Assert.NotEqual("1", reply.Body.GetProperty("d").GetProperty("Id").GetString());
        Json.AssertJsonError(await Json.Get(client, App + "CustomSerializerService.svc/Save?entity=" + Json.Arg("{\"City\":")), "System.Runtime.Serialization.SerializationException");
    }

    [Fact]
    public async Task MenuLinksToTheThreeServicePages()
    {
        using var client = HostFixture.Client();
        string page = await client.GetStringAsync(App + "default.aspx");
        var links = Regex.Matches(page, "href=\"([^\"]+\\.aspx)\"").Select(m => m.Groups[1].Value);
        Assert.Equal(new[] { App + "SimpleWCFService.aspx", App + "ComplexWCFService.aspx", App + "CustomSerializerWCFService.aspx" }, links);
    }

    [Fact]
    public void SimplePageShowsTheSavedCustomer()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "SimpleWCFService.aspx");
        driver.FindElement(By.Id("FirstName")).SendKeys("Ann");
        driver.FindElement(By.Id("City")).SendKeys("Oslo");
        driver.FindElement(By.Id("saveButton")).Click();
        Assert.Matches("^Saved Ann +of Oslo as customer [0-9a-f-]{36}$", HostFixture.WaitForText(driver, "result", "Saved"));
    }

    [Fact]
    public void ComplexPagePanelsToggleAndSaveEachEntity()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "ComplexWCFService.aspx");
        var panel = driver.FindElement(By.CssSelector("[id$='_customerEntity']"));
        Assert.False(panel.Displayed);
        driver.FindElement(By.CssSelector("[id$='_customerEntityHeader']")).Click();
        Assert.True(panel.Displayed);
        driver.FindElement(By.Id("customerFirstName")).SendKeys("Ann");
        driver.FindElement(By.Id("saveCustomerButton")).Click();
        Assert.Matches("^Saved with id [0-9a-f-]{36}, approved \\d{4}-\\d\\d-\\d\\d$", HostFixture.WaitForText(driver, "result", "approved"));
        driver.FindElement(By.CssSelector("[id$='_customerEntityHeader']")).Click();
        Assert.False(panel.Displayed);
        driver.FindElement(By.CssSelector("[id$='_vendorEntityHeader']")).Click();
        driver.FindElement(By.Id("saveVendorButton")).Click();
        Assert.EndsWith("credit rating A", HostFixture.WaitForText(driver, "result", "credit"));
    }

    [Fact]
    public void CustomSerializerPageShowsTheNewId()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "CustomSerializerWCFService.aspx");
        driver.FindElement(By.Id("Address")).SendKeys("Main");
        driver.FindElement(By.Id("City")).SendKeys("Oslo");
        driver.FindElement(By.Id("saveButton")).Click();
        Assert.Matches("^Saved Main, Oslo with id [0-9a-f-]{36}$", HostFixture.WaitForText(driver, "result", "Saved"));
    }
}
