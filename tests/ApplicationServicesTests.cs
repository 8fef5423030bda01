/*
 * Checks the ApplicationServicesDemo's sign-in, roles, profiles and role-guarded services. HTTP
 * tests post the login form with a client that does not follow redirects, so a successful sign-in
 * shows as 302 Found and its Location header can be checked; the same client then carries on as
 * the signed-in user. Every user signs in with their own name followed by -pass, as SignedIn and
 * BrowserSignedIn assume. Browser tests sign in through login.aspx with a ReturnUrl, then work the
 * manager popup on order.aspx and the AJAX profile page.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using OpenQA.Selenium;
using Xunit;

[Collection("host")]
public class ApplicationServicesTests
{
    const string App = "/ApplicationServicesDemo/";

    /// <summary>
    /// Posts the login form's user name, password and button values through HostFixture.PostBack. A
    /// given return URL is URL-encoded into the query, so a value like
    /// //elsewhere.example/order.aspx arrives intact as one parameter.
    /// </summary>
    static Task<HttpResponseMessage> SignIn(HttpClient client, string user, string password, string returnUrl = null) =>
        HostFixture.PostBack(client, App + "login.aspx" + (returnUrl == null ? "" : "?ReturnUrl=" + WebUtility.UrlEncode(returnUrl)),
            ("TextBoxUserName", user), ("TextBoxPassword", password), ("ButtonLogin", "Sign in"));

    /// <summary>
    /// Signs the user in with the name-pass password and fails the test unless the answer is 302
    /// Found, the redirect after a good sign-in. The caller owns and disposes the returned client.
    /// </summary>
    static async Task<HttpClient> SignedIn(string user)
    {
        var client = HostFixture.Client(redirects: false);
        Assert.Equal(HttpStatusCode.Found, (await SignIn(client, user, user + "-pass")).StatusCode);
        return client;
    }

    /// <summary>
    /// A rooted local path is kept as the redirect target. A protocol-relative URL, which a browser
    /// would send to another host, must be replaced by the application's order.aspx.
    /// </summary>
    [Theory]
    [InlineData("/ApplicationServicesDemo/ProfileMaintenance.aspx", "/ApplicationServicesDemo/ProfileMaintenance.aspx")]
    [InlineData("//elsewhere.example/order.aspx", "/ApplicationServicesDemo/order.aspx")]
    public async Task GoodPasswordSignsInAndGoesOnlyToALocalReturnUrl(string returnUrl, string location)
    {
        using var client = HostFixture.Client(redirects: false);
        var response = await SignIn(client, "maria", "maria-pass", returnUrl);
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal(location, response.Headers.Location.OriginalString);
        // order.aspx answers 200 only to a signed-in client; the next test shows that it redirects
        // with 302 otherwise.
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(App + "order.aspx")).StatusCode);
    }

    [Fact]
    public async Task BadPasswordShowsTheLabel()
    {
        using var client = HostFixture.Client(redirects: false);
        var response = await SignIn(client, "maria", "wrong");
        // The failed sign-in renders the page with the error label, and order.aspx still
        // redirects, which shows no sign-in took place.
        Assert.Contains("Invalid user name or password.", await response.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.Found, (await client.GetAsync(App + "order.aspx")).StatusCode);
    }

    [Fact]
    public async Task ProfileSavedOnOneRequestIsReadOnTheNext()
    {
        using var client = await SignedIn("ursula");
        // Saves all five profile fields in one postback, then loads the page on a new request;
        // each value must come back as an input's value attribute.
        await HostFixture.PostBack(client, App + "ProfileMaintenance.aspx", ("TextBoxFavoriteColor", "teal"), ("TextBoxPetsName", "Rex"),
            ("TextBoxNews", "local"), ("TextBoxWeather", "rain"), ("TextBoxSports", "chess"), ("ButtonSave", "Save"));
        string page = await client.GetStringAsync(App + "ProfileMaintenance.aspx");
        foreach (string value in new[] { "teal", "Rex", "local", "rain", "chess" })
            Assert.Matches("<input[^>]*value=\"" + value + "\"", page);
        // Another user's page must not show ursula's colour, which shows that profile values are
        // kept per user.
        using var other = await SignedIn("maria");
        Assert.DoesNotContain("value=\"teal\"", await other.GetStringAsync(App + "ProfileMaintenance.aspx"));
    }

    /// <summary>
    /// The signed-in user's roles decide what OrderProcessing's Test answers. The answer is read
    /// from the d property that wraps the operation's result in the JSON body.
    /// </summary>
    [Theory]
    [InlineData("maria", "OrderProcessing.svc/Test", "in role")]
    [InlineData("ursula", "OrderProcessing.svc/Test", "not in role")]
    [InlineData("maria", "Managers/OrderApproval.svc/Test", "Hello")]
    public async Task ServicesAnswerSignedInUsers(string user, string operation, string answer)
    {
        using var client = await SignedIn(user);
        Assert.Equal(answer, (await Json.Get(client, App + operation)).Body.GetProperty("d").GetString());
    }

    [Fact]
    public async Task OrderApprovalRefusesUsersOutsideManagers()
    {
        using var client = await SignedIn("ursula");
        // For a user outside Managers, the request to the guarded folder is answered with a
        // redirect to login.aspx rather than a service error.
        var response = await client.GetAsync(App + "Managers/OrderApproval.svc/Test");
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Contains("login.aspx", response.Headers.Location.OriginalString);
    }

    /// <summary>
    /// Opens login.aspx with the target page as ReturnUrl, signs in, and waits with
    /// HostFixture.WaitForReload on the clicked button, so the returned driver is on the target
    /// page. The caller disposes it.
    /// </summary>
    static IWebDriver BrowserSignedIn(string user, string page)
    {
        var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "login.aspx?ReturnUrl=" + WebUtility.UrlEncode(App + page));
        driver.FindElement(By.Id("TextBoxUserName")).SendKeys(user);
        driver.FindElement(By.Id("TextBoxPassword")).SendKeys(user + "-pass");
        var button = driver.FindElement(By.Id("ButtonLogin"));
        button.Click();
        HostFixture.WaitForReload(driver, button);
        return driver;
    }

    [Fact]
    public void PopupSignsAManagerInAndThePageReloads()
    {
        using var driver = BrowserSignedIn("ursula", "order.aspx");
        // ursula has no role, so the discount list starts disabled and the label reports None.
        Assert.False(driver.FindElement(By.Id("DropDownListDiscount")).Enabled);
        Assert.EndsWith("You are currently in the following roles: None", driver.FindElement(By.Id("LabelSecurityMessage")).Text);
        driver.FindElement(By.Id("LinkButtonManagerEnable")).Click();
        driver.FindElement(By.Id("managerName")).SendKeys("maria");
        driver.FindElement(By.Id("managerPassword")).SendKeys("wrong");
        driver.FindElement(By.Id("managerLoginButton")).Click();
        // A wrong manager password only shows the message in loginStatus and does not reload the
        // page, so the same password field can be cleared and reused.
        Assert.Equal("Invalid user name or password.", HostFixture.WaitForText(driver, "loginStatus", "Invalid"));
        var password = driver.FindElement(By.Id("managerPassword"));
        password.Clear();
        password.SendKeys("maria-pass");
        driver.FindElement(By.Id("managerLoginButton")).Click();
        // A good manager sign-in reloads the page, and waiting on the old password field ties the
        // wait to that reload. After it, the discount list must be enabled and the enable link no
        // longer rendered.
        HostFixture.WaitForReload(driver, password);
        Assert.True(driver.FindElement(By.Id("DropDownListDiscount")).Enabled);
        Assert.Empty(driver.FindElements(By.Id("LinkButtonManagerEnable")));
    }

    [Fact]
    public void AjaxProfilePageSavesAndLoadsTheFiveValues()
    {
        using var driver = BrowserSignedIn("maria", "AJAXProfileMaintenance.aspx");
        // Fields are cleared and filled only once status shows Loaded, so the values the page
        // loads cannot replace the typed ones.
        HostFixture.WaitForText(driver, "status", "Loaded");
        string[] ids = { "FavoriteColor", "PetsName", "News", "Weather", "Sports" };
        foreach (string id in ids)
        {
            driver.FindElement(By.Id(id)).Clear();
            driver.FindElement(By.Id(id)).SendKeys(id + " of maria");
        }
        driver.FindElement(By.Id("saveButton")).Click();
        Assert.Equal("Saved", HostFixture.WaitForText(driver, "status", "Saved"));
        // The server-rendered profile page, whose text boxes carry a TextBox prefix, must show the
        // values saved through the AJAX page. Reopening the AJAX page must then load the same
        // values back.
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "ProfileMaintenance.aspx");
        foreach (string id in ids)
            Assert.Equal(id + " of maria", driver.FindElement(By.Id("TextBox" + id)).GetAttribute("value"));
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "AJAXProfileMaintenance.aspx");
        Assert.Equal("Loaded", HostFixture.WaitForText(driver, "status", "Loaded"));
        foreach (string id in ids)
            Assert.Equal(id + " of maria", driver.FindElement(By.Id(id)).GetAttribute("value"));
    }
}
