/*
 * Loads each image rotator example in a headless browser and samples the Image1 src every 50 ms,
 * recording the file name each time it changes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using OpenQA.Selenium;
using Xunit;

[Collection("host")]
public class ExtenderTests
{
    [Theory]
    [InlineData("ImageRotator")]
    [InlineData("AnimatedImageRotator")]
    public void ImageMovesToTheNextUrlEachIntervalAndWrapsRound(string extender)
    {
        using var driver = HostFixture.Browser();
        driver.Navigate().GoToUrl(HostFixture.BaseUrl + "/Examples/" + extender + ".aspx");
        var shown = new List<string>();
        var clock = Stopwatch.StartNew();
        // Four names cover three switches plus the wrap back to the first image. The 8 s cap ends
        // the loop if the image stalls, and the range check then bounds the three switches to 2.5
        // to 4.5 s.
        while (shown.Count < 4 && clock.ElapsedMilliseconds < 8000)
        {
            string src = driver.FindElement(By.Id("Image1")).GetAttribute("src");
            src = src.Substring(src.LastIndexOf('/') + 1);
            if (shown.Count == 0 || shown[^1] != src)
                shown.Add(src);
            Thread.Sleep(50);
        }
        Assert.Equal(new[] { "red.png", "green.png", "blue.png", "red.png" }, shown);
        Assert.InRange(clock.ElapsedMilliseconds, 2500, 4500);
    }
}
