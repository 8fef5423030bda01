/*
 * Exercises the product lookup and person script services both directly over HTTP and through
 * their pages in a headless browser. The Json helper sends GET or JSON POST requests as the client
 * library does and returns status, parsed body and raw response together. Tests can then check
 * results under the "d" property and, for failures, the jsonerror header and ExceptionType.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using OpenQA.Selenium;
using Xunit;

/// <summary>Calls to the script services as the client library makes them.</summary>
public static class Json
{
    /// <summary>
    /// The body is parsed as JSON whatever the status, so error replies must be JSON too or Parse
    /// throws.
    /// </summary>
    public static async Task<(HttpStatusCode Status, JsonElement Body, HttpResponseMessage Response)> Get(HttpClient client, string url)
    {
        var response = await client.GetAsync(url);
        return (response.StatusCode, JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement, response);
    }

    public static async Task<(HttpStatusCode Status, JsonElement Body, HttpResponseMessage Response)> Post(HttpClient client, string url, string json)
    {
        var response = await client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
        return (response.StatusCode, JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement, response);
    }

    /// <summary>
    /// Arguments are JSON-encoded then URL-encoded: the string 200 becomes "200" with quotes, sent
    /// as %22200%22.
    /// </summary>
    public static string Arg(object value) => WebUtility.UrlEncode(JsonSerializer.Serialize(value));

    /// <summary>
    /// A failure must come back as status 500 with a jsonerror header of true and the server's
    /// exception type name in the body.
    /// </summary>
    public static void AssertJsonError((HttpStatusCode Status, JsonElement Body, HttpResponseMessage Response) reply, string exceptionType)
    {
        Assert.Equal(HttpStatusCode.InternalServerError, reply.Status);
        Assert.Equal("true", reply.Response.Headers.GetValues("jsonerror").Single());
        Assert.Equal(exceptionType, reply.Body.GetProperty("ExceptionType").GetString());
    }
}

[Collection("host")]
public class MicrosoftAjaxDemoTests
{
    [Fact]
    public void PageShowsThePersonReturned()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + "/MicrosoftAJAXDemo/Default.aspx");
        // Text returns rendered text, so the expected result has no tags even though the typed
        // name contains markup.
        driver.FindElement(By.Id("name")).SendKeys("Ann <b>Lee</b>");
        driver.FindElement(By.Id("getPersonButton")).Click();
        // WaitForText waits only for "Ann"; the full text is then compared exactly.
        Assert.Equal("Ann Lee Last Name", HostFixture.WaitForText(driver, "result", "Ann"));
        driver.FindElement(By.Id("firstName")).SendKeys("Bo");
        driver.FindElement(By.Id("lastName")).SendKeys("Ray");
        driver.FindElement(By.Id("getPersonAdvancedButton")).Click();
        Assert.Equal("Bo Ray", HostFixture.WaitForText(driver, "result", "Bo"));
    }
}

[Collection("host")]
public class ProductLookupDemoTests
{
    [Fact]
    public async Task ProductServiceLooksUpTheTableOrAnswersTheError()
    {
        using var client = HostFixture.Client();
        string lookup = "/ProductLookupDemo/Product.svc/Lookup?productNumber=";
        // The product number goes as a JSON string, and the product object sits under "d".
        var product = (await Json.Get(client, lookup + Json.Arg("200"))).Body.GetProperty("d");
        Assert.Equal("Black XBox Controller", product.GetProperty("Description").GetString());
        Assert.Equal(50, product.GetProperty("Price").GetDecimal());
        // An unknown number and an empty one must fail with different exception types.
        Json.AssertJsonError(await Json.Get(client, lookup + Json.Arg("X-9001")), "System.Collections.Generic.KeyNotFoundException");
        Json.AssertJsonError(await Json.Get(client, lookup + Json.Arg("")), "System.ArgumentNullException");

        var advanced = await Json.Get(client, "/ProductLookupDemo/Product.svc/AdvancedLookup?criteria=" + Json.Arg(new { ProductNumber = "200" }));
        Assert.Equal("Black XBox Controller", advanced.Body.GetProperty("d").GetProperty("Description").GetString());
        // Omitting the criteria argument entirely gives an ArgumentNullException.
        Json.AssertJsonError(await Json.Get(client, "/ProductLookupDemo/Product.svc/AdvancedLookup"), "System.ArgumentNullException");
    }

    [Fact]
    public void PageFillsDescriptionAndPriceOrShowsTheError()
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + "/ProductLookupDemo/Default.aspx");
        driver.FindElement(By.Id("productNumber")).SendKeys("200");
        driver.FindElement(By.Id("lookupButton")).Click();
        // The price reaching 50 shows the reply arrived, so the description is read afterwards
        // without another wait.
        new OpenQA.Selenium.Support.UI.WebDriverWait(driver, System.TimeSpan.FromSeconds(30)).Until(d => d.FindElement(By.Id("ProductPrice")).GetAttribute("value") == "50");
        Assert.Equal("Black XBox Controller", driver.FindElement(By.Id("productDescription")).GetAttribute("value"));
        driver.FindElement(By.Id("productNumber")).Clear();
        driver.FindElement(By.Id("productNumber")).SendKeys("X-9001");
        driver.FindElement(By.Id("lookupButton")).Click();
        Assert.Contains("X-9001", HostFixture.WaitForText(driver, "error", "X-9001"));
        driver.FindElement(By.Id("productNumber")).Clear();
        // With the box empty, the error must name the parameter productNumber.
        driver.FindElement(By.Id("lookupButton")).Click();
        Assert.Contains("productNumber", HostFixture.WaitForText(driver, "error", "productNumber"));
    }
}
