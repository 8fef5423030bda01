/*
 * Runs client-script sample pages of WebApplication1, Chapter3 and ErrorHandler in a browser and
 * checks the text each page writes into an element, typing or clicking first where the page needs
 * it. Only the ErrorHandler test looks beyond the page: it reads the error log file under
 * HostFixture.Root to confirm the client error was written there.
 */
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

[Collection("host")]
public class ClientScriptTests
{
    /// <summary>
    /// Returns a browser from HostFixture.Browser already on the given path under
    /// HostFixture.BaseUrl; each test disposes it through using.
    /// </summary>
    static ChromeDriver Open(string path)
    {
        var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + path);
        return driver;
    }

    [Fact]
    public void SimpleComponentIsCreated()
    {
        using var driver = Open("/WebApplication1/SimpleComponent.aspx");
        Assert.Equal("Component simpleComponent of type Demo.SimpleComponent exists.", driver.FindElement(By.Id("output")).Text);
    }

    [Fact]
    public void ComplexComponentRaisesItsChangeEvent()
    {
        using var driver = Open("/WebApplication1/ComplexComponent.aspx");
        driver.FindElement(By.Id("newValue")).SendKeys("42");
        driver.FindElement(By.Id("setValueButton")).Click();
        Assert.Equal("Value changed to 42", driver.FindElement(By.Id("output")).Text);
    }

    [Fact]
    public void MyControlAnswersClicks()
    {
        using var driver = Open("/WebApplication1/MyControl.aspx");
        driver.FindElement(By.Id("clickArea")).Click();
        driver.FindElement(By.Id("clickArea")).Click();
        // Each click raises the count, so two clicks give 2.
        Assert.Equal("Clicked 2 time(s)", driver.FindElement(By.Id("clickArea")).Text);
    }

    [Fact]
    public void NumericTextBoxLetsOnlyDigitsIn()
    {
        using var driver = Open("/WebApplication1/NumericTextBox.aspx");
        // Every non-digit keystroke is kept out, the minus sign included, so typing a1b2-3 leaves
        // 123.
        driver.FindElement(By.Id("txtBox1")).SendKeys("a1b2-3");
        Assert.Equal("123", driver.FindElement(By.Id("txtBox1")).GetAttribute("value"));
    }

    [Fact]
    public void InvalidOperationPageCatchesTheAccountsError()
    {
        using var driver = Open("/WebApplication1/InvalidOperation.aspx");
        Assert.StartsWith("Caught: Sys.InvalidOperationException: An account with a balance cannot be closed.", driver.FindElement(By.Id("output")).Text);
    }

    [Fact]
    public void UndefinedApplicationPageCatchesTheUndefinedArgument()
    {
        using var driver = Open("/WebApplication1/UndefinedApplication.aspx");
        Assert.StartsWith("Caught: Sys.ArgumentUndefinedException: Value cannot be undefined.", driver.FindElement(By.Id("output")).Text);
    }

    [Fact]
    public void BooksTesterExercisesTheBookClasses()
    {
        using var driver = Open("/Chapter3/BooksTester.aspx");
        string output = driver.FindElement(By.Id("output")).Text;
        Assert.Contains("Books.TechnicalBook: Learning AJAX by A. Writer (AJAX); is a Books.Book: true", output);
        Assert.Contains("Books.TechnicalBook inherits from Books.Book: true", output);
    }

    [Fact]
    public void ErrorHandlerLogsTheClientError()
    {
        // Notes the log's length before the click, or 0 when the file does not exist yet, so only
        // the bytes this test appends are read back. For example, a 500-byte log gives the entry
        // from byte 500 on.
        string log = Path.Combine(HostFixture.Root, "ErrorHandler/src/App_Data/ErrorLog.txt");
        long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
        using var driver = Open("/ErrorHandler/ErrorHandler/ErrorHandlerTest.aspx");
        driver.FindElement(By.Id("Button1")).Click();
        Assert.Equal("Error published: true", HostFixture.WaitForText(driver, "output", "published"));
        string entry = System.Text.Encoding.UTF8.GetString(File.ReadAllBytes(log)[(int)logged..]);
        // The new entry must hold the error message and the page's full URL as tab-separated
        // fields, plus a stack trace that names raiseError.
        Assert.Contains("undefinedFunction is not defined\t" + HostFixture.BaseUrl + "/ErrorHandler/ErrorHandler/ErrorHandlerTest.aspx\t", entry);
        Assert.Contains("at raiseError", entry);
    }
}
