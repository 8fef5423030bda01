/*
 * Shared harness: a fixture that runs start.sh unless something already listens on the port, plus
 * helpers for HTTP clients, form postbacks and headless Chromium sessions with waits. xUnit
 * creates one HostFixture for the classes in the "host" collection and disposes it after them, and
 * the host is killed only if this fixture started it. Root, Port and BaseUrl are static, so tests
 * outside the collection can use them without starting anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using Xunit;

/// <summary>Starts the host with start.sh when its port is free, and stops what it started.</summary>
public sealed class HostFixture : IDisposable
{
    /// <summary>
    /// Set on type initialization by walking up from the test binaries' folder to the nearest
    /// directory containing start.sh.
    /// </summary>
    public static readonly string Root = FindRoot();
    /// <summary>
    /// Uses PORT from the environment when it parses as an integer, otherwise 8080.
    /// </summary>
    public static readonly int Port = int.TryParse(Environment.GetEnvironmentVariable("PORT"), out int p) ? p : 8080;
    public static readonly string BaseUrl = "http://127.0.0.1:" + Port;
    /// <summary>
    /// Null when the port was already open at construction, so Dispose leaves a host it did not
    /// start running.
    /// </summary>
    readonly Process host;

    public HostFixture()
    {
        if (!PortOpen())
        {
            host = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "start.sh")) { WorkingDirectory = Root });
            // Polls up to 240 times at 500 ms, about two minutes, then continues whether or not
            // the port opened.
            for (int i = 0; i < 240 && !PortOpen(); i++)
                Thread.Sleep(500);
        }
    }

    static bool PortOpen()
    {
        // A completed TCP connect counts as the host being up; the using closes the connection at
        // once.
        try { using var client = new TcpClient("127.0.0.1", Port); return true; }
        catch (SocketException) { return false; }
    }

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "start.sh")))
            dir = dir.Parent;
        return dir.FullName;
    }

    /// <summary>
    /// Each client has its own cookie container and so its own server session; redirects can be
    /// turned off to inspect them.
    /// </summary>
    public static HttpClient Client(bool redirects = true) =>
        new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = redirects })
        { BaseAddress = new Uri(BaseUrl), Timeout = TimeSpan.FromMinutes(3) };

    /// <summary>Gets the page, then posts its form back with its hidden state fields and the given fields.</summary>
    public static async Task<HttpResponseMessage> PostBack(HttpClient client, string path, params (string Name, string Value)[] fields)
    {
        string page = await client.GetStringAsync(path);
        // Collects hidden inputs whose name is two underscores and upper-case letters, written in
        // exactly this attribute order. It HTML-decodes their values and appends the caller's
        // fields after them.
        var form = Regex.Matches(page, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)))
            .Concat(fields.Select(f => new KeyValuePair<string, string>(f.Name, f.Value)));
        return await client.PostAsync(path, new FormUrlEncodedContent(form));
    }

    public static ChromeDriver Browser(string acceptLanguage = "en-US")
    {
        var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
        // Each browser gets a fresh temporary profile directory, and the language is set both as a
        // flag and as the accept_languages preference.
        options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
            "--disable-background-networking", "--disable-component-update", "--disable-sync",
            "--user-data-dir=" + Directory.CreateTempSubdirectory().FullName, "--lang=" + acceptLanguage);
        options.AddUserProfilePreference("intl.accept_languages", acceptLanguage);
        var driver = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin/chromedriver"), options, TimeSpan.FromMinutes(3));
        driver.Manage().Timeouts().PageLoad = TimeSpan.FromMinutes(3);
        return driver;
    }

    /// <summary>Waits until the element's text contains the expected text, and returns the text.</summary>
    public static string WaitForText(IWebDriver driver, string id, string expected, int seconds = 30)
    {
        var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(seconds));
        // A timeout is swallowed and the current text is returned, so the caller's assertion
        // reports what the element actually showed.
        try { wait.Until(d => d.FindElement(By.Id(id)).Text.Contains(expected)); }
        catch (WebDriverTimeoutException) { }
        return driver.FindElement(By.Id(id)).Text;
    }

    /// <summary>Waits until the page that held the element has been replaced by the next one.</summary>
    public static void WaitForReload(IWebDriver driver, IWebElement old)
    {
        var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(60));
        wait.Until(d =>
        {
            // Touching the old element throws once its page is gone, which ends this first wait; a
            // live element's TagName is never null, so the wait continues until then.
            try { return old.TagName == null; }
            catch (WebDriverException) { return true; }
        });
        // From here, exceptions while the new document loads are retried until readyState is
        // complete.
        wait.IgnoreExceptionTypes(typeof(WebDriverException));
        wait.Until(d => "complete".Equals(((IJavaScriptExecutor)d).ExecuteScript("return document.readyState")));
    }

    public void Dispose()
    {
        // Kills the whole process tree, so children started by the script go too, not just bash.
        if (host != null && !host.HasExited)
            host.Kill(true);
    }
}

/// <summary>
/// Binds the "host" collection name used by the test classes to a single shared HostFixture.
/// </summary>
[CollectionDefinition("host")]
public class HostCollection : ICollectionFixture<HostFixture> { }
