/*
 * Exercises two command-line tools and the tagging engine they share, mostly by running each tool
 * as a mono child process through Run and checking its stdout, exit code and output files. Every
 * test gets a fresh temp folder, created in the constructor and removed in Dispose, where Image
 * writes the PNG inputs and RegistryKey writes Mono's file-based registry keys. When Run gets a
 * home folder, the child reads HKCU and HKLM from those files. With answerYes, a shell loop
 * presses y in a matching visible window until the child ends.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Engine;
using Xunit;

namespace Tests
{
  // valviTia changes the working folder and checkNet ends its own process (Environment.Exit),
  // so they run as child processes under mono.
  public class ToolsTests : IDisposable
  {
    /// <summary>
    /// A Guid in the name keeps the folders of separate test instances from colliding.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "tools-" + Guid.NewGuid().ToString("N"));

    public ToolsTests() => Directory.CreateDirectory(_dir);

    /// <summary>
    /// Deleted recursively, so images, outputs and registry folders all go with it.
    /// </summary>
    public void Dispose() => Directory.Delete(_dir, true);

    // Upper half blue, lower half green: the demo engine reports "sky" and "meadow" at 50% each.
    string Image(string name)
    {
      string file = Path.Combine(_dir, name);
      using (var bitmap = new Bitmap(40, 40))
      using (var g = Graphics.FromImage(bitmap))
      {
        g.Clear(Color.FromArgb(30, 160, 40));
        // Rows 0 to 19 of the 40 are blue and rows 20 to 39 keep the green clear colour, an exact
        // half each.
        g.FillRectangle(new SolidBrush(Color.FromArgb(40, 90, 220)), 0, 0, 40, 20);
        // No extension is added to the name, so Image("scan") gives an extensionless file.
        bitmap.Save(file, ImageFormat.Png);
      }
      return file;
    }

    static string Run(string exe, string args, int? exitCode = null, string home = null, bool answerYes = false)
    {
      // The exe path is quoted, but args are passed as given, so callers quote their own paths.
      var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + args)
      {
        UseShellExecute = false,
        RedirectStandardOutput = true,
      };
      // Without a home folder the child sees the real user's HOME and registry.
      if (home != null)
      {
        start.EnvironmentVariables["HOME"] = home;
        start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "machine");
      }
      // The y loop runs once a second for the child's whole life and is killed afterwards; its
      // stderr is redirected so xdotool messages stay out of the test output.
      using (var process = Process.Start(start))
      using (var xdotool = answerYes ? Process.Start(new ProcessStartInfo("sh", "-c \"while sleep 1; do xdotool search --onlyvisible --name rforderlich key --window %1 y; done\"") { UseShellExecute = false, RedirectStandardError = true }) : null)
      {
        // Reading starts before the wait so a full stdout pipe cannot stall the child past the
        // timeout.
        var output = process.StandardOutput.ReadToEndAsync();
        bool ended = process.WaitForExit(60000);
        if (!ended)
          process.Kill();
        if (xdotool != null && !xdotool.HasExited)
          xdotool.Kill();
        // Checked only after both processes are killed, so a timeout leaves nothing running.
        Assert.True(ended, exe + " did not end");
        if (exitCode != null)
          Assert.Equal(exitCode, process.ExitCode);
        return output.Result;
      }
    }

    [Theory]
    [InlineData("", false)]
    [InlineData("-p Jane -n Doe -k xxxxxxxx", false)]
    [InlineData("-e 1 -p Jane -n Doe -N 012345 -k xxxxxxxx", true)]
    public void ValviTiaNeedsAllFourLicenceValues(string licence, bool tags)
    {
      // An empty licence means no arguments at all, not even -f.
      string args = licence == "" ? "" : licence + " -f \"" + Image("a.png") + "\"";
      string output = Run("valviTia.exe", args);
      // The usage text appears exactly when no tags are printed.
      Assert.Equal(!tags, output.Contains("Usage: miveniaTaggingEngine"));
      Assert.Equal(tags, output.Contains("50% Himmel"));
    }

    [Fact]
    public void LicensedEngineFallsBackToDemo()
    {
      // Even with all four licence values, this constructor ends up on the demo edition.
      using (var engine = new TaggingEngine(1, "Jane", "Doe", "012345", "xxxxxxxx"))
      {
        engine.ImageFileName = Image("a.png");
        Assert.Equal(TaggingEngine.Edition.Demoversion, engine.ActivatedEdition);
        Assert.StartsWith("Problem initializing tagger", engine.LastErrorMessage);
        Assert.Equal(2, engine.CountTags);
      }
    }

    [Theory]
    [InlineData("", "50% Himmel")]
    [InlineData("-v", "1.0|50|Himmel|")]
    public void ValviTiaWritesOutputFile(string version, string line)
    {
      string output = Path.Combine(_dir, "out.txt");
      // With -o the tool prints nothing on stdout.
      Assert.Equal("", Run("valviTia.exe", version + " -f \"" + Image("a.png") + "\" -o \"" + output + "\""));
      Assert.Contains(line, File.ReadAllLines(output));
    }

    [DllImport("libc")]
    static extern int socket(int domain, int type, int protocol);

    [DllImport("libc")]
    static extern int bind(int socket, byte[] address, int length);

    [DllImport("libc")]
    static extern int close(int socket);

    [Fact]
    public void LockedOutputFileGivesErrFile()
    {
      // Mono keeps FileShare locks inside one process, so another process's lock is not seen: the output
      // path is a socket file instead, which exists and can't be opened either.
      string output = Path.Combine(_dir, "out.txt");
      // A sockaddr_un: family in the first two bytes, path from offset 2, null-terminated by the
      // zeroed rest.
      var address = new byte[110];
      address[0] = 1;
      Encoding.ASCII.GetBytes(output).CopyTo(address, 2);
      int fd = socket(1, 1, 0);
      // bind creates the socket file at the output path; closing the descriptor leaves the file
      // behind.
      Assert.Equal(0, bind(fd, address, address.Length));
      close(fd);
      Run("valviTia.exe", "-f \"" + Image("a.png") + "\" -o \"" + output + "\"");
      Assert.Contains("50% Wiese", File.ReadAllLines(output + ".err"));
    }

    [Fact]
    public void ImageWithoutExtensionIsTaggedAndRenamedBack()
    {
      string image = Image("scan");
      // This file must come through unchanged, so the tool may not leave its renamed copy of the
      // image there.
      File.WriteAllText(image + ".jpg", "older file of that name");
      Assert.Contains("50% Himmel", Run("valviTia.exe", "-f \"" + image + "\""));
      Assert.True(File.Exists(image));
      Assert.Equal("older file of that name", File.ReadAllText(image + ".jpg"));
    }

    // Mono keeps the registry in files: HKCU under $HOME/.mono/registry, HKLM and HKCR under $MONO_REGISTRY_PATH.
    const string Picdb = @".mono/registry/CurrentUser/software/vb and vba program settings/picturedb/picdb";
    const string Ndp = "machine/LocalMachine/software/microsoft/net framework setup/ndp/v4/full";

    /// <summary>
    /// Mono stores each key as a folder with a values.xml holding its values.
    /// </summary>
    static void RegistryKey(string home, string key, string values)
    {
      Directory.CreateDirectory(Path.Combine(home, key));
      File.WriteAllText(Path.Combine(home, key, "values.xml"), "<values>" + values + "</values>");
    }

    [Theory]
    [InlineData("", true, null, 0, null)]
    [InlineData("", false, null, 1, "dotNetFx45")]
    [InlineData("", false, "528040", 2, "vc-de.exe")]
    [InlineData("-h", false, null, 0, null)]
    public void CheckNetExitCodes(string args, bool recorded, string release, int exitCode, string installer)
    {
      // the host program's settings key exists; checkNet records its flags there
      RegistryKey(_dir, Picdb, recorded ? "<value name=\"Net45Installed\" type=\"string\">ja</value><value name=\"Cpp2015Installed\" type=\"string\">ja</value>" : "");
      if (release != null)
        RegistryKey(_dir, Ndp, "<value name=\"Release\" type=\"int\">" + release + "</value>");
      // A case that expects an installer also needs the dialog answered, hence answerYes.
      string output = Run("checkNet.exe", args, exitCode, _dir, installer != null);
      Assert.Equal(args != "", output.Contains("usage: checkNet.exe"));
      // the dialog was answered "Yes" (key y), the installer stand-in ran and the re-check found nothing installed
      Assert.Equal(installer != null, output.Contains(".exe: nothing installed"));
      if (installer != null)
        Assert.Contains(installer, output);
      // Whenever a release value was given, the tool wrote its ja flags into the settings key.
      if (release != null)
        Assert.Contains("ja</value>", File.ReadAllText(Path.Combine(_dir, Picdb, "values.xml")));
    }
  }
}
