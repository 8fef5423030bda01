/*
 * Checks the localization pages through raw HTTP postbacks and a headless browser. The transaction
 * grid, labels and filter results must follow the culture chosen in the drop-down or sent by the
 * browser. Rows and LabelText pull values from the HTML with regular expressions, so they depend
 * on the exact markup rendered.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using OpenQA.Selenium;
using Xunit;

[Collection("host")]
public class LocalizationTests
{
    const string App = "/Localization/";

    /// <summary>The grid's rows as "name|date|amount".</summary>
    static string[] Rows(string page) =>
        Regex.Matches(page, "<td>([^<]+)</td><td>([^<]+)</td><td>([^<]+)</td>").Select(m => m.Groups[1].Value + "|" + m.Groups[2].Value + "|" + m.Groups[3].Value).ToArray();

    /// <summary>
    /// Gives an empty string when no span with that id exists, since a failed match's group is
    /// empty.
    /// </summary>
    static string LabelText(string page, string id) => Regex.Match(page, "<span id=\"" + id + "\">([^<]*)</span>").Groups[1].Value;

    [Fact]
    public async Task TransactionsFollowTheChosenCulture()
    {
        using var client = HostFixture.Client();
        // The culture comes from posting the form back with the drop-down set to fr-FR, not from a
        // request header.
        string page = await (await HostFixture.PostBack(client, App + "Transactions.aspx", ("CultureSelectorDropDown", "fr-FR"))).Content.ReadAsStringAsync();
        Assert.Equal("Cleaners|18/10/2007|35,32 €", Rows(page)[0]);
        Assert.Equal(6, Rows(page).Length);
        Assert.Equal("Choisissez une culture :", LabelText(page, "SelectCultureLabel"));
        Assert.Equal("Opérations", LabelText(page, "TransactionGridLabel"));
    }

    [Fact]
    public async Task UnlocalizedPageShowsTheGrid()
    {
        using var client = HostFixture.Client();
        // Sets the request language so the expected month-first date and dollar amount apply.
        client.DefaultRequestHeaders.Add("Accept-Language", "en-US");
        string page = await client.GetStringAsync(App + "TransactionsUnLocalized.aspx");
        Assert.Equal("Cleaners|10/18/2007|$35.32", Rows(page)[0]);
        Assert.Equal(6, Rows(page).Length);
        Assert.Equal("Transactions", LabelText(page, "TransactionGridLabel"));
    }

    /// <summary>
    /// An empty bound leaves that side open; the last case has no bounds and expects all six rows.
    /// </summary>
    [Theory]
    [InlineData("de-DE", "35.5", "44", new[] { "Gas", "Liquor Store", "Book Store" })]
    [InlineData("en-US", "", "35.5", new[] { "Cleaners", "Movies" })]
    [InlineData("en-US", "100", "", new[] { "Groceries" })]
    [InlineData("fr-FR", "", "", new[] { "Cleaners", "Movies", "Gas", "Groceries", "Liquor Store", "Book Store" })]
    public async Task FilterShowsTheTransactionsInTheRange(string culture, string from, string to, string[] names)
    {
        using var client = HostFixture.Client();
        var response = await HostFixture.PostBack(client, App + "TransactionsWithFilters.aspx",
            ("CultureSelectorDropDown", culture), ("FromCurrencyTextBox", from), ("ToCurrencyTextBox", to), ("FilterButton", "Filter"));
        // Names are compared in grid order, so row order matters as well as which rows are shown.
        Assert.Equal(names, Rows(await response.Content.ReadAsStringAsync()).Select(r => r.Split('|')[0]));
    }

    [Fact]
    public void CurrencyBoxFormatsWithoutFocusAndPostsThePlainNumber()
    {
        using var driver = HostFixture.Browser("en-US");
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "TransactionsWithFilters.aspx");
        var to = driver.FindElement(By.Id("ToCurrencyTextBox"));
        // Enter submits the form, so WaitForReload gets the element from the old page to detect
        // the reload.
        to.SendKeys("30" + Keys.Enter);
        HostFixture.WaitForReload(driver, to);
        // Found again after each reload because the earlier reference belongs to the replaced
        // page.
        to = driver.FindElement(By.Id("ToCurrencyTextBox"));
        Assert.Equal("$30.00", to.GetAttribute("value"));
        Assert.Equal(new[] { "Movies" }, Rows(driver.PageSource).Select(r => r.Split('|')[0]));
        driver.FindElement(By.CssSelector("#CultureSelectorDropDown option[value='de-DE']")).Click();
        HostFixture.WaitForReload(driver, to);
        to = driver.FindElement(By.Id("ToCurrencyTextBox"));
        // After switching to de-DE the same bound shows in euro format, and the one remaining row
        // shows its date and amount in German format.
        Assert.Equal("30,00 €", to.GetAttribute("value"));
        Assert.Equal(new[] { "Movies|30.11.2007|22,00 €" }, Rows(driver.PageSource));
        // Focusing the box shows the plain number without currency formatting.
        to.Click();
        Assert.Equal("30", to.GetAttribute("value"));
    }

    [Fact]
    public void BasicCultureFormattingFollowsTheBrowsersLanguage()
    {
        using var driver = HostFixture.Browser("fr-FR");
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "BasicCultureFormatting.aspx");
        Assert.Equal("fr-FR", driver.FindElement(By.Id("culture")).Text);
        Assert.Equal("mardi 15 janvier 2008", driver.FindElement(By.Id("date")).Text);
        // French digit grouping uses a no-break space, which is replaced before comparing.
        Assert.Equal("1 234,50", driver.FindElement(By.Id("number")).Text.Replace('\u00a0', ' '));
    }
}
