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

    static string LabelText(string page, string id) => Regex.Match(page, "<span id=\"" + id + "\">([^<]*)</span>").Groups[1].Value;

    [Theory]
    [InlineData("fr-FR", "Cleaners|18/10/2007|35,32 €", "Choisissez une culture :", "Opérations")]
    [InlineData("ja-JP", "Cleaners|2007/10/18|￥35", "カルチャを選択:", "取引")]
    public async Task TransactionsFollowTheChosenCulture(string culture, string firstRow, string selectText, string gridText)
    {
        using var client = HostFixture.Client();
        string page = await (await HostFixture.PostBack(client, App + "Transactions.aspx", ("CultureSelectorDropDown", culture))).Content.ReadAsStringAsync();
        Assert.StartsWith(firstRow, Rows(page)[0]);
        Assert.Equal(6, Rows(page).Length);
        Assert.Equal(selectText, LabelText(page, "SelectCultureLabel"));
        Assert.Equal(gridText, LabelText(page, "TransactionGridLabel"));
    }

    [Fact]
    public async Task UnlocalizedPageShowsTheGrid()
    {
        using var client = HostFixture.Client();
        client.DefaultRequestHeaders.Add("Accept-Language", "en-US");
        string page = await client.GetStringAsync(App + "TransactionsUnLocalized.aspx");
        Assert.Equal("Cleaners|10/18/2007|$35.32", Rows(page)[0]);
        Assert.Equal(6, Rows(page).Length);
        Assert.Equal("Transactions", LabelText(page, "TransactionGridLabel"));
    }

    [Theory]
    [InlineData("de-DE", "35,5", "44", new[] { "Gas", "Liquor Store", "Book Store" })]
    [InlineData("en-US", "", "35.5", new[] { "Cleaners", "Movies" })]
    [InlineData("en-US", "100", "", new[] { "Groceries" })]
    [InlineData("fr-FR", "", "", new[] { "Cleaners", "Movies", "Gas", "Groceries", "Liquor Store", "Book Store" })]
    public async Task FilterShowsTheTransactionsInTheRange(string culture, string from, string to, string[] names)
    {
        using var client = HostFixture.Client();
        var response = await HostFixture.PostBack(client, App + "TransactionsWithFilters.aspx",
            ("CultureSelectorDropDown", culture), ("FromCurrencyTextBox", from), ("ToCurrencyTextBox", to), ("FilterButton", "Filter"));
        Assert.Equal(names, Rows(await response.Content.ReadAsStringAsync()).Select(r => r.Split('|')[0]));
    }

    [Fact]
    public void CurrencyBoxFormatsWithoutFocusAndPostsThePlainNumber()
    {
        using var driver = HostFixture.Browser("en-US");
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "TransactionsWithFilters.aspx");
        var from = driver.FindElement(By.Id("FromCurrencyTextBox"));
        from.SendKeys("30");
        driver.FindElement(By.Id("ToCurrencyTextBox")).Click();
        Assert.Equal("$30.00", from.GetAttribute("value"));
        from.Click();
        Assert.Equal("30", from.GetAttribute("value"));
        driver.FindElement(By.Id("FilterButton")).Click();
        HostFixture.WaitForReload(driver, from);
        Assert.Equal("$30.00", driver.FindElement(By.Id("FromCurrencyTextBox")).GetAttribute("value"));
        Assert.DoesNotContain("Movies", driver.FindElement(By.Id("TransactionsView")).Text);
        Assert.Equal(6, driver.FindElements(By.CssSelector("#TransactionsView tr")).Count);
    }

    [Theory]
    [InlineData("en-US", "Tuesday, January 15, 2008", "1,234.50")]
    [InlineData("de-DE", "Dienstag, 15. Januar 2008", "1.234,50")]
    public void BasicCultureFormattingFollowsTheBrowsersLanguage(string language, string date, string number)
    {
        using var driver = HostFixture.Browser(language);
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + App + "BasicCultureFormatting.aspx");
        Assert.Equal(language, driver.FindElement(By.Id("culture")).Text);
        Assert.Equal(date, driver.FindElement(By.Id("date")).Text);
        Assert.Equal(number, driver.FindElement(By.Id("number")).Text);
    }
}
