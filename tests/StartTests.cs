using System.Threading.Tasks;
using Xunit;

[Collection("host")]
public class StartTests
{
    [Theory]
    [InlineData("/Chapter3/Default.aspx")]
    [InlineData("/TextBoxInfoWeb/Default.aspx")]
    public async Task DefaultPageLoadsTheAjaxClientLibrary(string path)
    {
        using var client = HostFixture.Client();
        string page = await client.GetStringAsync(path);
        var script = System.Text.RegularExpressions.Regex.Matches(page, "src=\"([^\"]*ScriptResource.axd[^\"]*)\"")[0].Groups[1].Value;
        Assert.Contains("Sys.Application", await client.GetStringAsync(System.Net.WebUtility.HtmlDecode(script)));
    }
}
