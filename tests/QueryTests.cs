/*
 * Runs the query console lorneRa.exe under mono as a child process, checking its exit code, its
 * printed output and the result file it writes. Each test instance gives the process a fresh HOME
 * folder and deletes it in Dispose, so no two tests read each other's results.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
  // lorneRa.exe with options is the query console: it runs as a child process under mono with its own
  // HOME, where QueryConsole writes lorneRaResults/queryResult.txt (-X also writes the messages there).
  public class QueryTests : IDisposable
  {
    /// <summary>
    /// xUnit makes a new instance for every test, so each test gets its own folder.
    /// </summary>
    readonly string _home = Path.Combine(Path.GetTempPath(), "query-" + Guid.NewGuid().ToString("N"));

    public QueryTests() => Directory.CreateDirectory(_home);

    public void Dispose() => Directory.Delete(_home, true);

    string QueryResult => File.ReadAllText(Path.Combine(_home, "lorneRaResults", "queryResult.txt"));

    int Run(string args, out string output)
    {
      var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lorneRa.exe") + "\" " + args)
      {
        UseShellExecute = false,
        RedirectStandardOutput = true,
        RedirectStandardError = true,
      };
      start.EnvironmentVariables["HOME"] = _home;
      using (var process = Process.Start(start))
      {
        // Standard error is drained asynchronously while standard output is read to the end, so a
        // full pipe on either side cannot stall the child; the output holds stdout followed by
        // stderr.
        var error = process.StandardError.ReadToEndAsync();
        output = process.StandardOutput.ReadToEnd() + error.Result;
        Assert.True(process.WaitForExit(60000), "lorneRa.exe did not end");
        return process.ExitCode;
      }
    }

    [Theory]
    [InlineData("\"select BildID from BILD b where b.BildID > $1\" -1 5")]
    [InlineData("\"select BildID from BILD b where b.BildID>5\"")]
    public void ConsoleRunsImageQueryThroughCore(string query)
    {
      Assert.Equal(0, Run("-U admin -P geheim -X -S " + query, out _));
      Assert.Contains("Es wurden 0 Bilder  gefunden.", QueryResult);
      Assert.DoesNotContain("fehlerhaft", QueryResult);
    }

    [Theory]
    [InlineData("\"select BildID from BILD b where b.BildID > $1 and b.Breite = $2\" -1 5", "zu wenig Parameter (1) statt (2)", false)]
    [InlineData("\"select BildID from BILD b where b.BildID > 1\" -1 5", "zu viele Parameter (1) statt (0)", true)]
    public void ParameterCountIsChecked(string query, string message, bool runs)
    {
      Run("-U admin -P geheim -X -S " + query, out _);
      Assert.Contains(message, QueryResult);
      Assert.Equal(runs, QueryResult.Contains("Bilder  gefunden"));
    }

    [Fact]
    public void BadOptionPrintsUsageAndExitsWith1()
    {
      // An unknown option ends the run with exit code 1 and prints the usage, checked in the
      // combined output.
      Assert.Equal(1, Run("-U admin -Z", out string output));
      Assert.Contains("Unknown option: -Z", output);
      Assert.Contains("Usage: lorneRa -U User -P Password", output);
    }
  }
}
