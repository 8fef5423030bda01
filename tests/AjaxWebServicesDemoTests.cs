/*
 * Exercises the AjaxWebServicesDemo web application end to end. Two tests work over HTTP with
 * HostFixture.Client: one calls .svc operations and one fetches the menu page. Three tests drive
 * the service pages in a browser from HostFixture.Browser, typing into fields, clicking a save
 * button and waiting with HostFixture.WaitForText for the result element to show the expected
 * text. The class belongs to the xUnit collection named host, so its tests never run in parallel
 * with other classes of that collection.
 */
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
    public async Task ServicesAnswerTheErrorOfAMissingOrMalformedEntity()
    {
        using var client = HostFixture.Client();
        // SaveCustomer is called with no query argument and must fail with a
        // NullReferenceException reported as a JSON error. Save gets the cut-off object {"City":
        // as its entity, which must fail during deserialization with a SerializationException.
        Json.AssertJsonError(await Json.Get(client, App + "SimpleService.svc/SaveCustomer"), "System.NullReferenceException");
        Json.AssertJsonError(await Json.Get(client, App + "CustomSerializerService.svc/Save?entity=" + Json.Arg("{\"City\":")), "System.Runtime.Serialization.SerializationException");
    }

    [Fact]
    public async Task MenuLinksToTheThreeServicePages()
    {
        using var client = HostFixture.Client();
        string page = await client.GetStringAsync(App + "default.aspx");
        // Takes every href ending in .aspx, in page order. Assert.Equal compares the sequences
        // element by element, so a missing, extra or reordered link fails the test.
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
        // The id is matched as 36 hex digits and hyphens, the length of a GUID in hyphenated form
        // (32 digits plus 4 hyphens). The gap before "of" may be one or more spaces.
        Assert.Matches("^Saved Ann +of Oslo as customer [0-9a-f-]{36}$", HostFixture.WaitForText(driver, "result", "Saved"));
    }

    [Fact]
    public void ComplexPageSavesEachEntity()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "ComplexWCFService.aspx");
        // Header ids are matched by suffix because ASP.NET prefixes a server control's client id
        // with those of its naming containers. Each header is clicked before the fields or button
        // that follow it are used.
        driver.FindElement(By.CssSelector("[id$='_businessEntityHeader']")).Click();
        driver.FindElement(By.Id("saveBusinessButton")).Click();
        Assert.Matches("^Saved with id [0-9a-f-]{36}$", HostFixture.WaitForText(driver, "result", "Saved"));
        driver.FindElement(By.CssSelector("[id$='_customerEntityHeader']")).Click();
        driver.FindElement(By.Id("customerFirstName")).SendKeys("Ann");
        driver.FindElement(By.Id("saveCustomerButton")).Click();
        // The approval date must come back as a four-digit year, two-digit month and two-digit day
        // joined by hyphens.
        Assert.Matches("^Saved with id [0-9a-f-]{36}, approved \\d{4}-\\d\\d-\\d\\d$", HostFixture.WaitForText(driver, "result", "approved"));
        driver.FindElement(By.CssSelector("[id$='_vendorEntityHeader']")).Click();
        driver.FindElement(By.Id("saveVendorButton")).Click();
        Assert.EndsWith("credit rating A", HostFixture.WaitForText(driver, "result", "credit"));
    }

    [Fact]
    public void CustomSerializerPageShowsTheNewId()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "CustomSerializerWCFService.aspx");
        // Non-ASCII letters in the address and city check that the custom serializer's round trip
        // keeps them unchanged in the result text.
        driver.FindElement(By.Id("Address")).SendKeys("400 Rue Café");
        driver.FindElement(By.Id("City")).SendKeys("Québec");
        driver.FindElement(By.Id("saveButton")).Click();
        Assert.Matches("^Saved 400 Rue Café, Québec with id [0-9a-f-]{36}$", HostFixture.WaitForText(driver, "result", "Saved"));
    }
}
