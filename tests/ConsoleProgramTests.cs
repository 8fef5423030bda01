/*
 * Runs two console programs under mono from their build folders and checks what they print. These
 * tests use only the static HostFixture.Root and not the host collection, so no web host is
 * started for them.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class ConsoleProgramTests
{
    static string Run(string exe, string folder)
    {
        var start = new ProcessStartInfo("mono", exe) { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardInput = true };
        using var process = Process.Start(start);
        // Closing standard input at once means a program that reads the console gets end of input
        // rather than waiting for typing.
        process.StandardInput.Close();
        // Reading all output before WaitForExit keeps the child from blocking on a full output
        // pipe.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    [Fact]
    public void DataContractJsonSerializerDemoPrintsTheCustomerAsJson()
    {
        string output = Run("DataContractJsonSerializerDemo.exe", Path.Combine(HostFixture.Root, "DataContractJsonSerializerDemo/src/bin"));
        Assert.Equal("{\"Address\":\"100 Example Way\",\"City\":\"Exampleton\",\"FirstName\":\"Jane\",\"LastName\":\"Sample\",\"State\":\"XX\",\"Zip\":\"00000\"}", output.Trim());
    }

    [Fact]
    public void SerializerPrototypeReadsEachEntityBackAsItsOwnType()
    {
        string[] lines = Run("SerializerPrototype.exe", Path.Combine(HostFixture.Root, "SerializerPrototype/src/bin")).Trim().Split('\n');
        Assert.Equal("Count 3", lines[0]);
        Assert.Equal(3, lines.Count(l => l == "Conversion Worked"));
    }
}
