/*
 * Fetches the TextBoxInfoWeb page, follows its first ScriptResource.axd script link and checks
 * that the script mentions Sys.Application.
 */
using System.Threading.Tasks;
using Xunit;

[Collection("host")]
public class StartTests
{
    [Fact]
    public async Task TextBoxInfoWebPageLoadsTheAjaxClientLibrary()
    {
        using var client = HostFixture.Client();
        string page = await client.GetStringAsync("/TextBoxInfoWeb/Default.aspx");
        var script = System.Text.RegularExpressions.Regex.Matches(page, "src=\"([^\"]*ScriptResource.axd[^\"]*)\"")[0].Groups[1].Value;
        // The src value is HTML-decoded before requesting, since attribute values in the page can
        // contain entities.
        Assert.Contains("Sys.Application", await client.GetStringAsync(System.Net.WebUtility.HtmlDecode(script)));
    }
}
