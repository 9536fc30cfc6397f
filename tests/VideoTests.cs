/*
 * Integration tests that drive the video library and two command-line programs against short clips
 * that ffmpeg generates into a temp folder per test instance. Video builds a clip through Run,
 * Program launches an exe under mono, Stream and Seconds read ffprobe attributes back through
 * MediaAttributes, and Await turns a converter event into a return value. The constructor creates
 * the folder and Dispose deletes it recursively; xUnit builds a new instance for each test, so
 * clips from different tests never share a folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using com.mivenia.video;
using Xunit;

namespace Tests
{
  public class VideoTests : IDisposable
  {
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own folder
    /// name under the temp path.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "videotests-" + Guid.NewGuid().ToString("N"));

    public VideoTests()
    {
      Directory.CreateDirectory(_dir);
      // Leaves the test thread without a synchronization context, so anything that captures
      // SynchronizationContext.Current gets null and cannot post back to this thread while Await
      // blocks it.
      SynchronizationContext.SetSynchronizationContext(null);
    }

    public void Dispose() => Directory.Delete(_dir, true);

    // a 3 s test picture (320x240, 25 fps), with a sine tone for .mp4
    string Video(string name, string input = "-f lavfi -i testsrc=duration=3:size=320x240:rate=25")
    {
      string file = Path.Combine(_dir, name);
      // Only the exact name "t.mp4" gets a sine audio track; -shortest ends output at the shorter
      // stream, and both are 3 s. Clips such as t.mkv or c.mp4 have video only.
      if (name == "t.mp4")
        input += " -f lavfi -i sine=duration=3 -shortest";
      // -v error limits ffmpeg's messages to errors and -nostdin stops it reading the console; the
      // path is quoted in case the temp path has spaces, and a nonzero exit fails the test before
      // the file is used.
      Assert.Equal(0, Run("ffmpeg", "-v error -nostdin " + input + " \"" + file + "\"").Item1);
      return file;
    }

    static Tuple<int, string> Run(string program, string args)
    {
      // Only stdout is redirected, so the child's stderr goes to the runner's console and never
      // into Item2.
      var start = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true };
      using (var process = Process.Start(start))
      {
        // Stdout is read to the end before waiting, since waiting first can hang once the child
        // fills the pipe buffer.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return Tuple.Create(process.ExitCode, output);
      }
    }

    static Tuple<int, string> Program(string exe, string args) =>
      Run("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + args);

    /// <summary>
    /// Selects the stream with index 0 in ffprobe's XML; the clips list their video input first, so
    /// its width and height are read.
    /// </summary>
    static string Stream(string file, string attribute) =>
      new MediaAttributes(file).GetAttributeValue("//ffprobe/streams/stream[@index='0']", attribute);

    /// <summary>
    /// Invariant culture because ffprobe writes a decimal point, e.g. "3.000000" parses to 3.0
    /// under any locale.
    /// </summary>
    static double Seconds(string file) =>
      double.Parse(new MediaAttributes(file).GetFormatAttributeValue("duration"), System.Globalization.CultureInfo.InvariantCulture);

    // starts an operation of the converter and waits for the event it ends with
    static T Await<T>(Action<Action<T>> start)
    {
      // The handler is attached inside start before the operation begins, so a fast event is not
      // missed; it stores the value, then sets the signal, and a 60000 ms timeout fails with "no
      // event".
      var done = new ManualResetEventSlim();
      T result = default(T);
      start(r => { result = r; done.Set(); });
      Assert.True(done.Wait(60000), "no event");
      return result;
    }

    [Fact]
    public void GrepModeWritesScenesToOkFile()
    {
      string video = Video("t.mp4");
      // Each line of t.ok is an image path, a pipe and a frame number; a successful run writes no
      // t.err.
      Assert.Equal(0, Program("elbeLio.exe", "\"" + video + "\" grepmode silent explode 2").Item1);
      Assert.Equal(new[] { Path.Combine(_dir, "t-scene-1.jpg") + "|0", Path.Combine(_dir, "t-scene-2.jpg") + "|50" }, File.ReadAllLines(Path.Combine(_dir, "t.ok")));
      Assert.False(File.Exists(Path.Combine(_dir, "t.err")));
    }

    [Fact]
    public void GrepModeOnUnreadableVideoExitsWithTwo()
    {
      string file = Path.Combine(_dir, "broken.mp4");
      File.WriteAllText(file, "no video");
      // A text file named .mp4 makes the program exit with 2 and write no .ok file.
      Assert.Equal(2, Program("elbeLio.exe", "\"" + file + "\" grepmode silent").Item1);
      Assert.False(File.Exists(Path.Combine(_dir, "broken.ok")));
    }

    [Fact]
    public void SyroRixPrintsMetadataLines()
    {
      string output = Program("syroRix.exe", "\"" + Video("t.mp4") + "\"").Item2;
      // Splitting on '\n' and trimming each line lets "\r\n" endings match too; 75 frames is 3 s
      // at 25 fps and 4:3 is 320x240 reduced.
      Assert.Equal(new[] { "Duration#3.000000", "VideoFormat#h264", "Width#320", "Height#240", "AspectRatio#4:3", "FrameCount#75",
        "AudioFormat#aac", "SampleRate#44100", "ChannelCount#1", "ChannelLayout#mono" }, output.Trim().Split('\n').Select(l => l.Trim()));
    }

    [Fact]
    public void SyroRixWritesOutputFileButNeverOverwritesIt()
    {
      string video = Video("t.mp4"), outFile = Path.Combine(_dir, "out.txt");
      Program("syroRix.exe", "\"" + video + "\" \"" + outFile + "\"");
      Assert.Contains("Width#320", File.ReadAllText(outFile));
      File.WriteAllText(outFile, "old");
      // The second run only prints a message on stdout; the file keeps the content "old".
      Assert.Contains("Output File " + outFile + " already exists", Program("syroRix.exe", "\"" + video + "\" \"" + outFile + "\"").Item2);
      Assert.Equal("old", File.ReadAllText(outFile));
    }

    [Fact]
    public void MissingInputFileIsRefused()
    {
      string missing = Path.Combine(_dir, "missing.mp4");
      var result = Program("syroRix.exe", "\"" + missing + "\"");
      // A missing input still exits with 0, printing usage and the message instead, while the
      // VideoFile setter throws.
      Assert.Equal(0, result.Item1);
      Assert.Contains("usage: syroRix.exe VideoFileName [Outputfilename]", result.Item2);
      Assert.Contains("File " + missing + " does not exist", result.Item2);
      Assert.Throws<FileNotFoundException>(() => new VideoConverter().VideoFile = missing);
    }

    [Fact]
    public void UnreadableVideoGivesArgumentException()
    {
      string file = Path.Combine(_dir, "broken.mp4");
      File.WriteAllText(file, "no video");
      Assert.StartsWith("Problem mit Videodatei", Assert.Throws<ArgumentException>(() => new MediaAttributes(file)).Message);
      // The "moov atom not found" text in the program's output comes from the ffmpeg tools failing
      // to parse the text-only file.
      Assert.Contains("moov atom not found", Program("syroRix.exe", "\"" + file + "\"").Item2);
    }

    [Fact]
    public void OpenedVideoShowsItsMetadataAndFrames()
    {
      var converter = new VideoConverter { VideoFile = Video("t.mp4") };
      Assert.Equal(75, converter.CountFrames);
      Assert.True(converter.TrackingEnabled);
      string text = converter.GetMetaDataInfo();
      // Labels are padded to 40 characters before ": value", so the test builds the same padding.
      Assert.Contains("Sample Aspect Ratio".PadRight(40) + ": 1:1", text);
      Assert.Contains("Channel Layout".PadRight(40) + ": mono", text);
      Assert.True(converter.DecodeFirst());
      Assert.Equal(new System.Drawing.Size(320, 240), converter.CurrentVideoScreenshot.Size);
    }

    [Fact]
    public void CreationTimeShowsTheCreationTag()
    {
      string video = Video("c.mp4", "-f lavfi -i testsrc=duration=1:size=320x240:rate=25 -metadata creation_time=2020-01-02T03:04:05Z");
      Assert.Contains("Creation Time".PadRight(40) + ": 2020-01-02T03:04:05", new VideoConverter { VideoFile = video }.GetMetaDataInfo());
    }

    [Theory]
    [InlineData("a.MP4", true)]
    [InlineData("a.3gp", true)]
    [InlineData("a.vob", false)]
    [InlineData("a", false)]
    public void OnlyListedExtensionsAreVideos(string name, bool valid)
    {
      string file = Path.Combine(_dir, name);
      // The file is empty, so only the extension decides; "a.MP4" passing shows the match ignores
      // case, and a name without extension fails.
      File.WriteAllText(file, "");
      Assert.Equal(valid, VideoConverter.IsValidVideoFile(file));
    }

    [Fact]
    public void Convert4WebWritesThreeSizes()
    {
      string video = Video("t.mkv");
      // An empty string means success; the 640 variant is 480 high because 320x240 keeps its 4:3
      // ratio at width 640.
      Assert.Equal(string.Empty, new VideoConverter().Convert2Mp4ForWeb(video, "ultrafast"));
      Assert.Equal("320", Stream(Path.Combine(_dir, "t_ori.mp4"), "width"));
      Assert.Equal("480", Stream(Path.Combine(_dir, "t_640.mp4"), "height"));
      Assert.Equal("320", Stream(Path.Combine(_dir, "t_320.mp4"), "width"));
      // A preset carrying an extra option is refused with a message instead of being run.
      Assert.StartsWith("Ungueltige Preset-Option", new VideoConverter().Convert2Mp4ForWeb(video, "fast -y"));
    }

    [Fact]
    public void SplitGivesTwoParts()
    {
      var converter = new VideoConverter { VideoFile = Video("t.mp4") };
      // Positions are in microseconds: 1000000 is 1 s, giving parts of 1 s and 2 s, compared after
      // rounding to one decimal.
      var parts = Await<string[]>(done => { converter.FilmSplittedEvent += (a, b) => done(new[] { a, b }); converter.Split(1000000); });
      Assert.Equal(1.0, Seconds(parts[0]), 1);
      Assert.Equal(2.0, Seconds(parts[1]), 1);
    }

    [Fact]
    public void SplitOutsideTheFilmIsAborted()
    {
      var converter = new VideoConverter { VideoFile = Video("t.mp4") };
      // 3000000 is the very end of the 3 s clip, so the split is refused through AbortedEvent and
      // ErrorOccured is set.
      string message = Await<string>(done => { converter.AbortedEvent += m => done(m); converter.Split(3000000); });
      Assert.StartsWith("Position zum Zerteilen 3000000 passt nicht", message);
      Assert.True(converter.ErrorOccured);
    }

    [Fact]
    public void TrimKeepsTheRest()
    {
      var converter = new VideoConverter { VideoFile = Video("t.mp4") };
      // Cutting at 1 s with true keeps the remaining 2 s in t-1.mp4.
      string file = Await<string>(done => { converter.FilmConvertedEvent += f => done(f); converter.Trim(1000000, true); });
      Assert.Equal(Path.Combine(_dir, "t-1.mp4"), file);
      Assert.Equal(2.0, Seconds(file), 1);
    }

    [Fact]
    public void RotateTurnsThePicture()
    {
      var converter = new VideoConverter { InputFile = Video("t.mp4") };
      // A 90 degree turn swaps the dimensions, 320x240 becoming 240x320.
      string file = Await<string>(done => { converter.FilmConvertedEvent += f => done(f); converter.Rotate(90); });
      Assert.Equal("240", Stream(file, "width"));
      Assert.Equal("320", Stream(file, "height"));
    }

    [Fact]
    public void ExplodeSavesEvenlySpacedScenes()
    {
      var converter = new VideoConverter { VideoFile = Video("t.mp4") };
      converter.ExplodeSilent(4);
      // Four scenes are spaced 25 frames apart: frames 0, 25, 50 and 75, each saved as a numbered
      // jpg.
      Assert.Equal(new[] { 1, 2, 3, 4 }.Select((n, i) => Path.Combine(_dir, "t-scene-" + n + ".jpg") + "|" + i * 25), converter.Scenes);
      Assert.All(converter.Scenes, s => Assert.True(File.Exists(s.Split('|')[0])));
    }

    [Theory]
    [InlineData("blue", 30)]
    [InlineData("0xC00000", 5)]
    public void SceneChangeDetectionFindsTheCut(string second, int threshold)
    {
      // Two 1 s single-colour clips joined into one cut; dark red 0xC00000 differs less from red
      // than blue does, so it is paired with the lower threshold 5.
      var converter = new VideoConverter
      {
        VideoFile = Video("s.mkv", "-f lavfi -i color=red:size=320x240:rate=25:duration=1 -f lavfi -i color=" + second + ":size=320x240:rate=25:duration=1 -filter_complex concat=n=2")
      };
      converter.SceneChangeDetectionSilent(threshold);
      Assert.Equal(new[] { Path.Combine(_dir, "s-scd00001.jpg") + "|1" }, converter.Scenes);
      Assert.True(File.Exists(Path.Combine(_dir, "s-scd00001.jpg")));
    }
  }
}
