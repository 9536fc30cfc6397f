/*
 * Wraps ffprobe and ffmpeg through NReco to load a video, step through its frames as images, and
 * run trim, split, rotate, snapshot-series and scene-change jobs that write new files next to the
 * input or into ExplodeDesPath. Setting VideoFile probes the file and fills the stream counts, the
 * duration in microseconds, the frame rate and the frame count, which navigation and conversion
 * then read. The public operation methods store their parameters in fields, and DoConvert starts
 * one of four BackgroundWorkers whose DoWork reloads the input and runs ffmpeg on the shared
 * FFMpegConverter. Failures inside a running job are recorded in ErrorOccured, ErrorMessage and
 * WasCancelled. The On... methods read those flags to raise either a completion event or
 * AbortedEvent and to delete partial output. All workers share the converter, the step counters
 * and the output-name fields, so one job at a time is assumed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using NReco.VideoConverter;
using NReco.VideoInfo;

namespace com.mivenia.video
{
    public class VideoConverter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(VideoConverter));

        /// <summary>
        /// Path the operations run on; InputFile and VideoFile both set it, and each worker's
        /// DoWork loads VideoFile from it again so the probe data matches before ffmpeg runs.
        /// </summary>
        private string _pathInputFile;

        /// <summary>
        /// _videoInfo probes streams and duration, while _videoConverter is the one ffmpeg runner
        /// used by every conversion and every frame grab, so its ConvertProgress and LogReceived
        /// subscriptions and the Abort calls affect whichever job is running.
        /// </summary>
        private readonly FFProbe _videoInfo = new FFProbe();
        private readonly FFMpegConverter _videoConverter = new FFMpegConverter();
        private MediaAttributes _mediaInfo; //Hilsfunktionen des FFploe-MediaInfos
        /// <summary>
        /// Output images of the last Explode or scene-change run in creation order; on error or
        /// cancel the reporting methods delete every file listed here.
        /// </summary>
        private readonly List<string> _explodedFiles = new List<string>();
        /// <summary>
        /// Next number for a scene-change image; it starts at 1 to match the %05d numbering ffmpeg
        /// gives an image sequence, so the recorded names point at the files ffmpeg actually
        /// writes.
        /// </summary>
        private int _sceneChangeNumber = 1;
        /// <summary>
        /// ffmpeg transpose filter text from CreateRotateFilterParam; Rotate or RotateGrepMode must
        /// set it before RotateWithoutAuto reads it.
        /// </summary>
        string _rotateFilter;
        /// <summary>
        /// Maps each output image path to a number: the pts_time in seconds for scene detection,
        /// or, for Explode without ExplodeDesPath, the percentage of the duration where the image
        /// was taken. Scenes enumerates it.
        /// </summary>
        private readonly Dictionary<string, double> _mapExplodedTimeStamps = new Dictionary<string, double>();

        // Hilfsvariablen für den Thread
        private readonly BackgroundWorker _threadWorkerRotate = new BackgroundWorker();
        private readonly BackgroundWorker _threadWorkerSplit = new BackgroundWorker();
        private readonly BackgroundWorker _threadWorkerExplode = new BackgroundWorker();
        private readonly BackgroundWorker _threadWorkerSceneChangeDetection = new BackgroundWorker();

        // Zeit-Timebase in Mikrosekunden
        public readonly int VideoTimeBase = 1000000;
        /// <summary>
        /// Marker in ffmpeg showinfo log lines; lines without it are ignored, and FindPtsTime
        /// parses the number that follows it.
        /// </summary>
        const string PtsTime = "pts_time:";

        /// <summary>
        /// Prefix for scene-change images, built as directory plus input name plus "-scd"; ffmpeg
        /// appends the five-digit number and ".jpg".
        /// </summary>
        private string _filePathSceneChange;
        /// <summary>
        /// True only while Explode runs; it routes progress to the int overload of
        /// OnConversionStepProcessed and silences ffmpeg's own progress for each short thumbnail
        /// run.
        /// </summary>
        private bool _explodeEventsOnly;

        public delegate void VideoSplitted(string filenamePart1, string filenamePart2);

        public delegate void VideoExploded(string filename, List<string> explodedFiles);
        public delegate void VideoSceneChangeDetected(string filename, List<string> explodedFiles);

        public delegate void VideoConverted(string filmConverted);
        public delegate void ConversionStepProcessed(int total, int current);
        public delegate void Aborted(string errorMessage);

        /// <summary>
        /// Kept in _currentVideoConversionOperation. StopConversion maps Rotate, Split and Trim to
        /// their final events and throws for the other two, which report through their workers'
        /// completion handlers instead.
        /// </summary>
        private enum VideoConversionOperation
        {
            Rotate = 0,
            Split = 1,
            Trim = 2,
            Explode = 3,
            SceneChangeDetection = 4
        }

        /// <summary>
        /// Rotate, Explode and scene detection raise their events from the RunWorkerCompleted
        /// handlers; Split and Trim raise theirs from inside DoWork through StopConversion, so
        /// their handlers may run on the worker thread.
        /// </summary>
        public event VideoSplitted FilmSplittedEvent;
        public event VideoConverted FilmConvertedEvent;
        public event VideoExploded FilmExplodedEvent;
        public event VideoSceneChangeDetected FilmSceneChangeDetectedEvent;
        public event ConversionStepProcessed ConversionStepEvent;
        public event Aborted AbortedEvent;

        /// <summary>
        /// All four workers accept cancellation but report no progress themselves; progress comes
        /// from ffmpeg's ConvertProgress, which OnConversionStepProcessed forwards.
        /// </summary>
        public VideoConverter()
        {
            using (LogManager.GetTracer(Logger))
            {
                ErrorOccured = false;
                ErrorMessage = string.Empty;
                _currentVideoFileName = string.Empty;
                _currentVideoFileNameForReOpen = string.Empty;

                _threadWorkerRotate.DoWork += ThreadWorkerRotateDoWork;
                _threadWorkerRotate.WorkerSupportsCancellation = true;
                _threadWorkerRotate.WorkerReportsProgress = false;
                _threadWorkerRotate.RunWorkerCompleted += ThreadWorkerRotateRunWorkerCompleted;

                _threadWorkerSplit.DoWork += ThreadWorkerSplitDoWork;
                _threadWorkerSplit.WorkerSupportsCancellation = true;
                _threadWorkerSplit.WorkerReportsProgress = false;
                _threadWorkerSplit.RunWorkerCompleted += ThreadWorkerSplitRunWorkerCompleted;

                _threadWorkerExplode.DoWork += ThreadWorkerExplodeDoWork;
                _threadWorkerExplode.WorkerSupportsCancellation = true;
                _threadWorkerExplode.WorkerReportsProgress = false;
                _threadWorkerExplode.RunWorkerCompleted += ThreadWorkerExplodeRunWorkerCompleted;

                _threadWorkerSceneChangeDetection.DoWork += ThreadWorkerSceneChangeDetectionDoWork;
                _threadWorkerSceneChangeDetection.WorkerSupportsCancellation = true;
                _threadWorkerSceneChangeDetection.WorkerReportsProgress = false;
                _threadWorkerSceneChangeDetection.RunWorkerCompleted += ThreadWorkerSceneChangeDetectionRunWorkerCompleted;

                _videoConverter.ConvertProgress += OnConversionStepProcessed;
                _durationInMicroSeconds = 0;
            }
        }

        private void OnAborted(string errorMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (AbortedEvent != null)
                    AbortedEvent.Invoke(errorMessage);
            }
        }

        /// <summary>
        /// Ends an Explode run. On error or cancel it deletes the images already written and raises
        /// AbortedEvent. Otherwise it asserts the source file and passes the image list on. With no
        /// FilmExplodedEvent subscriber, success does nothing at all.
        /// </summary>
        private void OnVideoExploded(string filename, List<string> explodedFiles)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ErrorOccured || WasCancelled)
                {
                    //Gesplittete Dateien löschen
                    for (int i = 0; i < _explodedFiles.Count; i++)
                    {
                        if (File.Exists(_explodedFiles[i]))
                            File.Delete(_explodedFiles[i]);
                    }
                    OnAborted(ErrorMessage);
                }
                else
                {
                    if (FilmExplodedEvent != null)
                    {
                        Assert.AssertFileExists(filename);
                        FilmExplodedEvent.Invoke(filename, explodedFiles);
                    }
                }
            }
        }

        /// <summary>
        /// Same outcome handling as OnVideoExploded, applied to scene detection; on error or cancel
        /// the numbered -scd images are deleted.
        /// </summary>
        private void OnVideoSceneChangeDetected(string filename, List<string> explodedFiles)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ErrorOccured || WasCancelled)
                {
                    //Gesplittete Dateien löschen
                    for (int i = 0; i < _explodedFiles.Count; i++)
                    {
                        if (File.Exists(_explodedFiles[i]))
                            File.Delete(_explodedFiles[i]);
                    }
                    OnAborted(ErrorMessage);
                }
                else
                {
                    if (FilmSceneChangeDetectedEvent != null)
                    {
                        Assert.AssertFileExists(filename);
                        FilmSceneChangeDetectedEvent.Invoke(filename, explodedFiles);
                    }
                }
            }
        }

        /// <summary>
        /// AbortedEvent is raised before the partial output is deleted, so an abort handler can
        /// still see the file. On success the converted file is asserted before FilmConvertedEvent
        /// fires.
        /// </summary>
        private void OnVideoConverted(string filename)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ErrorOccured || WasCancelled)
                {
                    OnAborted(ErrorMessage);
                    if (File.Exists(_convertOutputFileName))
                        File.Delete(_convertOutputFileName);
                }
                else
                {
                    if (FilmConvertedEvent != null)
                    {
                        Assert.AssertNotNullOrEmpty(filename, "filename");
                        Assert.AssertFileExists(filename);
                        FilmConvertedEvent.Invoke(filename);
                    }
                }
            }
        }

        /// <summary>
        /// On failure both part files are deleted, including a first part that finished before the
        /// second pass failed or was cancelled.
        /// </summary>
        private void OnVideoSplitted(string filenamePart1, string filenamePart2)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ErrorOccured || WasCancelled)
                {
                    OnAborted(ErrorMessage);
                    if (File.Exists(filenamePart1))
                        File.Delete(filenamePart1);
                    if (File.Exists(filenamePart2))
                        File.Delete(filenamePart2);
                }
                else
                {
                    if (FilmSplittedEvent != null)
                    {
                        Assert.AssertNotNullOrEmpty(filenamePart1, "filenamePart1");
                        Assert.AssertFileExists(filenamePart1);
                        Assert.AssertNotNullOrEmpty(filenamePart2, "filenamePart2");
                        Assert.AssertFileExists(filenamePart2);
                        FilmSplittedEvent.Invoke(filenamePart1, filenamePart2);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards ffmpeg progress as whole seconds, total first. For example, 95.6 s done of
        /// 120.2 s gives (120, 96), because Convert.ToInt32 rounds. It is skipped during Explode.
        /// </summary>
        private void OnConversionStepProcessed(object sender, ConvertProgressEventArgs args)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ConversionStepEvent != null && !_explodeEventsOnly)
                    ConversionStepEvent(Convert.ToInt32(args.TotalDuration.TotalSeconds),Convert.ToInt32(args.Processed.TotalSeconds));
            }
        }
        /// <summary>
        /// Explode's own progress, counting saved images out of NumParts; it only passes while
        /// _explodeEventsOnly is set.
        /// </summary>
        private void OnConversionStepProcessed(int total, int current)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (ConversionStepEvent != null && _explodeEventsOnly)
                    ConversionStepEvent(total,current);
            }
        }

        /// <summary>
        /// Called for every ffmpeg log line during scene detection. Each line carrying pts_time is
        /// paired with the next file number and its parsed time. For example, prefix C:\v\clip-scd
        /// and counter 3 give C:\v\clip-scd00003.jpg.
        /// </summary>
        private void OnSceneChangeDetectionLogReceived(object sender, FFMpegLogEventArgs args)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!args.Data.Contains(PtsTime))
                    return;

                //chronologische Reihenfolge ist wegen dem vsync 0 gewährleistet
                string scenedata = _filePathSceneChange + _sceneChangeNumber.ToString("00000") + ".jpg";
                _explodedFiles.Add(scenedata);
                _mapExplodedTimeStamps[scenedata] = FindPtsTime(args.Data);
                _sceneChangeNumber++;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It reloads the input so the bit rate and stream data are
        /// current, then rotates. ThreadWorkerRotateRunWorkerCompleted reports the result
        /// afterwards.
        /// </summary>
        private void ThreadWorkerRotateDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ErrorOccured = false;
                VideoFile = _pathInputFile;
                _maxStepConversion = 1;
                _currentStepConversion = 0;
                RotateWithoutAuto(VideoBitRate);
            }
        }

        /// <summary>
        /// Reloads the input and takes the snapshot series on the worker thread; Explode sets its
        /// own step counters.
        /// </summary>
        private void ThreadWorkerExplodeDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ErrorOccured = false;
                VideoFile = _pathInputFile;
                Explode();
            }
        }

        /// <summary>
        /// Reloads only when the open file differs from the input path, which saves a second probe
        /// when they already match.
        /// </summary>
        private void ThreadWorkerSceneChangeDetectionDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ErrorOccured = false;
                if (!VideoFile.Equals(_pathInputFile))
                {
                    VideoFile = _pathInputFile;
                }
                SceneChangeDetection();
            }
        }

        /// <summary>
        /// Each DoWork runs a single ffmpeg pass chosen by _currentStepSplit: -1 is the trim, 0 the
        /// first split part and 1 the second. The field does not change inside DoWork, so only one
        /// branch runs. The step counters are reset to 0 of 1 on each pass so that
        /// StartConversion's assert passes for both split parts.
        /// </summary>
        private void ThreadWorkerSplitDoWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (WasCancelled || _threadWorkerSplit.CancellationPending)
                    return;
                ErrorOccured = false;
                VideoFile = _pathInputFile;
                _maxStepConversion = 1;
                _currentStepConversion = 0;
                if (_currentStepSplit == -1)
                    SplitVideo(_usTrimStart, _usTrimLength, _currentVideoFileName, _convertOutputFileName);
                if (WasCancelled || _threadWorkerSplit.CancellationPending)
                    return;
                if (_currentStepSplit == 0)
                    SplitVideo(0, _usSplitLengthPart1, _currentVideoFileName, _splitOutputFileName1);
                if (WasCancelled || _threadWorkerSplit.CancellationPending)
                    return;
                if (_currentStepSplit == 1)
                    SplitVideo(_usSplitStartPart2, _usSplitLengthPart2, _currentVideoFileName, _splitOutputFileName2);
            }
        }

        private void ThreadWorkerExplodeRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnVideoExploded(_currentVideoFileName, _explodedFiles);
            }
        }

        private void ThreadWorkerSceneChangeDetectionRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnVideoSceneChangeDetected(_currentVideoFileName, _explodedFiles);
            }
        }

        private void ThreadWorkerRotateRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnVideoConverted(_convertOutputFileName);
            }
        }

        /// <summary>
        /// Chains the two split passes. After part one (step 0) finishes without error, it switches
        /// to step 1 and restarts the same worker for part two. Trim (-1) and part two (1) end here
        /// without action, because SplitVideo already reported them.
        /// </summary>
        private void ThreadWorkerSplitRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_currentStepSplit != 0 || ErrorOccured)
                    return;
                _currentStepSplit = 1;
                SplitVideo();
            }
        }

        /// <summary>
        /// Raw start_pts of the first video stream as read by SetStartFrame. It is 0 until that
        /// call, or -1 if the attribute is missing or not an integer. DecodeFrame uses it as its
        /// lower clamp.
        /// </summary>
        public long FirstFrame { get; private set; }
        /// <summary>
        /// When set, frame grabs from files with a rotate tag use -noautorotate, so the stored
        /// orientation is shown; being static, it applies to every instance.
        /// </summary>
        public static bool IgnoreAutorotate { get; set; }
        private string _currentVideoFileName;
        /// <summary>
        /// Name kept by Close so that ReOpen can probe the same file again.
        /// </summary>
        private string _currentVideoFileNameForReOpen;
        /// <summary>
        /// _maxStepConversion and _currentStepConversion count the ffmpeg passes of one operation.
        /// StartConversion raises the current step, and StopConversion starts another pass while it
        /// is still below the maximum.
        /// </summary>
        private int _maxStepConversion;
        private int _currentStepConversion;
        /// <summary>
        /// -1 for trim, 0 for the first split part, 1 for the second; it picks the branch in
        /// ThreadWorkerSplitDoWork and decides whether SplitVideo ends the operation.
        /// </summary>
        private int _currentStepSplit;
        private VideoConversionOperation _currentVideoConversionOperation;

        //Parameter Scene Change
        public int Threshold;

        // Parameter Convert
        private string _splitOutputFileName2;
        /// <summary>
        /// Split outputs are &lt;name&gt;-1 and &lt;name&gt;-2 beside the input, and Rotate and
        /// Trim write to &lt;name&gt;-1 as well, so a trim or rotate output and the first split
        /// part share one name.
        /// </summary>
        private string _splitOutputFileName1;
        private string _convertOutputFileName;

        /// <summary>
        /// Trim and split bounds in microseconds (VideoTimeBase units); SplitVideo turns them into
        /// seconds for -ss and -t.
        /// </summary>
        private long _usTrimStart;
        private long _usTrimLength;
        private long _usSplitStartPart2;
        private long _usSplitLengthPart1;
        private long _usSplitLengthPart2;
        /// <summary>
        /// Duration from ffprobe in microseconds, for example 12.5 s becomes 12,500,000; it is 0
        /// until a file is loaded.
        /// </summary>
        private double _durationInMicroSeconds;

        // Parameter Explode
        public int NumParts;

        /// <summary>
        /// Set by CancelRunningThread or when ffmpeg ends with error code -1; cleared when
        /// DoConvert or ExplodeSilent starts an operation.
        /// </summary>
        public bool WasCancelled { get; private set; }
        /// <summary>
        /// Extension list for IsValidVideoFile; it spans two literals, and "*." + "3gp" joins into
        /// *.3gp.
        /// </summary>
        const string VideoExtensions =
              "*.avi;*.mov;*.rm10;*.m1v;*.mp2;*.svcd;*.flv;*.mp4;*.rm20;*.m2v;*.m4v;*.mp3;*.dvd;*.ipod;*.ogg;*.swf;*.aac;*.wav;*."
            + "3gp;*.mkv;*.psp;*.wmv;*.ac3;*.wma;*.mpg;*.mts";

        /// <summary>
        /// Sets the path without probing and derives the rotate/trim output name, for example
        /// C:\v\clip.mp4 gives C:\v\clip-1.mp4. The workers probe it later through VideoFile.
        /// </summary>
        public string InputFile
        {
            get { return _pathInputFile; }
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    _currentVideoFileName = value;
                    _pathInputFile = value;
                    string directory = Path.GetDirectoryName(_currentVideoFileName) ?? ".\\\\";
                    _convertOutputFileName = Path.Combine(directory, Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-1" + Path.GetExtension(_currentVideoFileName));
                }
            }
        }
        /// <summary>
        /// Bit rate text of the first video stream, passed as -b:v by the rotate worker and by
        /// short splits; it is "0" when no video stream was found.
        /// </summary>
        public string VideoBitRate
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");

                    return VideoStreamCount <= 0 ? "0" : _mediaInfo.GetAttributeValueFromFirstVideoStream("bit_rate");
                }
            }
        }

        //Rotate ohne Autodetection der Metadaten
        const string RotateCustomOutputArgs = " -preset ultrafast -c:a copy ";

        //Anzahl Streams
        public int VideoStreamCount;
        /// <summary>
        /// VideoStreamCount and AudioStreamCount are recounted by GetStreamsInfo on each probe.
        /// </summary>
        public int AudioStreamCount;

        //Framerate des Videos
        public float FrameRate;

        /// <summary>
        /// Current frame time formatted as hh:mm:ss:mmm by PositionToString.
        /// </summary>
        public string CurrentPosition
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");

                    return PositionToString(CurrentPositionInMicroSeconds);
                }
            }
        }

        public double DurationInMicroSeconds
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                    return _durationInMicroSeconds;
                }
            }
        }

        /// <summary>
        /// A missing or empty path clears the open name and throws FileNotFoundException. A probe
        /// failure is rethrown as ArgumentException carrying the message, and in that case the name
        /// stays set to the new path. On success _mediaInfo and all stream figures are refreshed
        /// through GetStreamsInfo.
        /// </summary>
        public string VideoFile
        {
            get { return _currentVideoFileName; }
            set
            {
                using (LogManager.GetTracer(Logger))
                {
                    Logger.Info("Lade Video: " + value);
                    _currentVideoFileName = string.Empty;
                    if (String.IsNullOrEmpty(value) || !File.Exists(value))
                    {
                        Logger.Error("Videodatei exsitiert nicht: " + value);
                        throw new FileNotFoundException("Videodatei exsitiert nicht: " + value);
                    }

                    try
                    {
                        _currentVideoFileName = value;
                        _pathInputFile = value;
                        MediaInfo videoInfo = _videoInfo.GetMediaInfo(value);

                        _mediaInfo = new MediaAttributes(value);

                        GetStreamsInfo(videoInfo);
                    }
                    catch (Exception exception)
                    {
                        string msg = "Problem mit Videodatei " + value + ": " + exception.Message;
                        Logger.Error(msg);
                        throw new ArgumentException(msg);
                    }
                }
            }
        }

        public bool ErrorOccured { get; private set; }
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// CountFrames is estimated from duration and frame rate in CalculateFrames;
        /// TrackingEnabled is true only when the file has a positive duration and a video stream.
        /// </summary>
        public int CountFrames { get; private set; }
        public bool TrackingEnabled { get; private set; }
        /// <summary>
        /// Last decoded frame; each successful GetVideoThumbmailAt replaces it, and the path-less
        /// SaveCurrentImageToFile disposes it.
        /// </summary>
        public Image CurrentVideoScreenshot;

        /// <summary>
        /// FastPlayFactor is the number of frame periods DecodeNext moves per call, CurrentPts is
        /// the shown frame time in seconds, and ExplodeDesPath, when set, receives Explode and
        /// scene-change images instead of the video's folder.
        /// </summary>
        public int FastPlayFactor = 1;
        public float CurrentPts;
        public string ExplodeDesPath;
        /// <summary>
        /// Position der aktuellen Aufzeichneung in Mikrosekunden
        /// </summary>
        public long CurrentPositionInMicroSeconds
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                    // Seconds as float times 1,000,000, for example 2.5 s gives 2,500,000 µs;
                    // float precision limits how exact long positions are.
                    return (long)(CurrentPts * VideoTimeBase);
                }
            }
        }

        /// <summary>
        /// Begins one ffmpeg pass. The assert stops a pass beyond _maxStepConversion, and the error
        /// state is cleared so the pass reports only its own failure.
        /// </summary>
        private void StartConversion()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                Assert.AssertTrue(_currentStepConversion < _maxStepConversion, "Der aktuelle Verarbeitungsschritt ist bereits groesser oder gleich des maximalen Schrittes");
                _currentStepConversion++;
                ErrorOccured = false;
                ErrorMessage = string.Empty;
            }
        }

        /// <summary>
        /// Ends a pass. Without cancel and with steps left, it starts the next pass of the same
        /// operation. Otherwise it raises the final event of the stored operation, and that event
        /// turns into AbortedEvent when the flags show an error or cancel. Reached from EndError
        /// before any DoConvert, the stored operation is that of the previous run, or Rotate on a
        /// new instance.
        /// </summary>
        private void StopConversion(bool cancel)
        {
            using (LogManager.GetTracer(Logger))
            {
                if ((_currentStepConversion < _maxStepConversion) && !cancel)
                {
                    DoConvert(_currentVideoConversionOperation);
                    return;
                }
                switch (_currentVideoConversionOperation)
                {
                    case VideoConversionOperation.Rotate:
                        OnVideoConverted(_convertOutputFileName);
                        break;
                    case VideoConversionOperation.Split:
                        OnVideoSplitted(_splitOutputFileName1, _splitOutputFileName2);
                        break;
                    case VideoConversionOperation.Trim:
                        OnVideoConverted(_convertOutputFileName);
                        break;
                    default:
                        Logger.Error("Unbekannte Operation: " + _currentVideoConversionOperation);
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Parses the seconds after pts_time in a showinfo line, for example "n:3 pts_time:12.345
        /// pos:4096" gives 12.345. It cuts at the first space and parses with en-US, so the decimal
        /// point is read the same under any machine culture. Text that cannot be parsed yields 0.
        /// </summary>
        private static double FindPtsTime(string text)
        {
            using (LogManager.GetTracer(Logger))
            {
                string result = text.Substring(text.IndexOf(PtsTime, StringComparison.Ordinal) + PtsTime.Length).Trim();
                double time;

                double.TryParse(result.IndexOf(" ", StringComparison.Ordinal) > 0 ? result.Substring(0, result.IndexOf(" ", StringComparison.Ordinal)) : result,
                       NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out time);

                return time;
            }
        }

        /// <summary>
        /// Frames are the duration in seconds times whole frames per second, for example 10 s at
        /// 29.97 fps gives 10 × 29 = 290. With video but no positive duration the previous
        /// CountFrames is kept; without a video stream or frame rate it becomes 0.
        /// </summary>
        private void CalculateFrames(IList<MediaInfo.StreamInfo> videoStreams)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                if (VideoStreamCount > 0 && videoStreams[0].FrameRate > 0)
                {
                    if (DurationInMicroSeconds > 0)
                    {
                        CountFrames = (int)(DurationInMicroSeconds / VideoTimeBase * Math.Floor(videoStreams[0].FrameRate));
                    }
                }
                else
                {
                    CountFrames = 0;
                }
                Logger.Info("Anzahl Frames: " + CountFrames);
            }
        }

        /// <summary>
        /// Integer division splits microseconds into fields. For example, 3,723,456,789 µs is 3,723
        /// s and prints as 01:02:03:456.
        /// </summary>
        private string PositionToString(long position)
        {
            using (LogManager.GetTracer(Logger))
            {
                return String.Format("{0:D2}:{1:D2}:{2:D2}:{3:D3}",
                  position / VideoTimeBase / 60 / 60,
                  (position / VideoTimeBase / 60) % 60,
                  (position / VideoTimeBase) % 60,
                  ((position % VideoTimeBase) * 1000) / VideoTimeBase);
            }
        }

        /// <summary>
        /// Maps a trackbar value linearly onto the duration; the double cast avoids integer
        /// division. For example, 50 of 200 on 10 s gives 2,500,000 µs, shown as 00:00:02:500.
        /// </summary>
        public string GetVideoPositionForTrackbarValue(int value, int maxvalue)
        {
            long positionInMicroSeconds = (long) Math.Round(((double) value/maxvalue)*DurationInMicroSeconds);
            return PositionToString(positionInMicroSeconds);
        }

        /// <summary>
        /// Records a failure and ends the operation as cancelled, so its final event becomes
        /// AbortedEvent with this message.
        /// </summary>
        private void EndError(string errorMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.Error(errorMessage);
                ErrorOccured = true;
                ErrorMessage = errorMessage;
                StopConversion(true);
            }
        }

        /// <summary>
        /// Common start for all operations: it clears WasCancelled, stores the operation for
        /// StopConversion and starts the matching worker. Trim uses split step -1. Split copies the
        /// current conversion step, which Split has set to 0, so the first part runs first.
        /// </summary>
        private void DoConvert(VideoConversionOperation operation)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                WasCancelled = false;
                _currentVideoConversionOperation = operation;
                int currentStepForSplit = _currentStepConversion;
                Logger.Info("Operation: " + operation);
                switch (operation)
                {
                    case VideoConversionOperation.Trim:
                        _currentStepSplit = -1;
                        SplitVideo();
                        break;
                    case VideoConversionOperation.Rotate:
                        RotateVideo();
                        break;
                    case VideoConversionOperation.Split:
                        _currentStepSplit = currentStepForSplit;
                        SplitVideo();
                        break;
                    case VideoConversionOperation.Explode:
                        ExplodeVideo();
                        break;
                    case VideoConversionOperation.SceneChangeDetection:
                        VideoSceneChangeDetection();
                        break;
                    default:
                        Logger.Error("Unbekannte Operation: " + operation);
                        throw new ArgumentOutOfRangeException("Unbekannte Operation: " + operation);
                }
            }
        }

        /// <summary>
        /// Signals every busy worker: it sets WasCancelled, requests cancellation and aborts the
        /// running ffmpeg, and the catch blocks treat ErrorCode -1 as that cancellation. The
        /// explode worker is not aborted; its loop checks WasCancelled after each grab.
        /// </summary>
        public void CancelRunningThread()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_threadWorkerRotate.IsBusy)
                {
                    WasCancelled = true;
                    _threadWorkerRotate.CancelAsync();
                    _videoConverter.Abort();
                }
                if (_threadWorkerExplode.IsBusy)
                {
                    WasCancelled = true;
                    _threadWorkerExplode.CancelAsync();
                }
                if (_threadWorkerSplit.IsBusy)
                {
                    WasCancelled = true;
                    _threadWorkerSplit.CancelAsync();
                    _videoConverter.Abort();
                }
                if (_threadWorkerSceneChangeDetection.IsBusy)
                {
                    WasCancelled = true;
                    _threadWorkerSceneChangeDetection.CancelAsync();
                    _videoConverter.Abort();
                }
            }
        }

        #region Hilfsmethoden für den thread
        /// <summary>
        /// Cuts one segment with ffmpeg. Microseconds become en-US seconds, so start 4,000,000 and
        /// length 6,000,000 give -ss 4 -t 6. Input autorotation is off, so the stored orientation
        /// is kept. Only the trim and the second split part end the operation here; part one leaves
        /// that to the completion handler.
        /// </summary>
        private void SplitVideo(long start, long length, string inputFileName, string outputFileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    string duration = (length / (float)VideoTimeBase).ToString(CultureInfo.GetCultureInfo("en-US"));
                    string myStart = (start / (float)VideoTimeBase).ToString(CultureInfo.GetCultureInfo("en-US"));
                    Logger.Info("Split Video Start:" + myStart + ", Laenge:" + duration + ", Quelldatei:" + inputFileName + ", Zieldatei" + outputFileName);
                    StartConversion();

                    ConvertSettings settings = new ConvertSettings();
                    // Segments longer than 600 s (10 minutes) use the ultrafast preset; shorter
                    // ones keep the source bit rate through -b:v.
                    if (length > 600 * VideoTimeBase)
                    {
                        settings.CustomOutputArgs = " -ss " + myStart + " -t " + duration + "  -preset ultrafast";
                    }
                    else
                    {
                        settings.CustomOutputArgs = " -ss " + myStart + " -t " + duration + "  -b:v " + VideoBitRate;
                    }
                    settings.CustomInputArgs = " -noautorotate";
                    _videoConverter.ConvertMedia(inputFileName, null, outputFileName, null, settings);
                    if ((_currentStepSplit == -1) || (_currentStepSplit == 1))
                        StopConversion(false);
                }
                catch (FFMpegException exception)
                {
                    // Error code -1 is handled as a cancel. OnVideoSplitted then deletes the part
                    // files, or OnVideoConverted deletes the trim output.
                    if (exception.ErrorCode == -1)
                    {
                        WasCancelled = true;
                        StopConversion(true);
                    }
                    else
                    {
                        ErrorOccured = true;
                        string tmp = "SplitVideo " + _currentVideoFileName + " schlug fehl: " + exception.Message;
                        ErrorMessage = tmp;
                        Logger.Error(tmp);
                        StopConversion(true);
                    }
                }
                catch (Exception ex)
                {

                    // An exception thrown after a cancel is reported as a cancel, not as an error.
                    if (WasCancelled)
                    {
                        StopConversion(true);
                        return;
                    }
                    Logger.Error("SplitVideo Fehler: " + ex.Message);
                    EndError(ex.Message);
                }
            }
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is still busy, so the
        /// same operation cannot be started twice at once.
        /// </summary>
        private void RotateVideo()
        {
            using (LogManager.GetTracer(Logger))
            {
                _threadWorkerRotate.RunWorkerAsync();
            }
        }

        private void ExplodeVideo()
        {
            using (LogManager.GetTracer(Logger))
            {
                _threadWorkerExplode.RunWorkerAsync();
            }
        }

        private void VideoSceneChangeDetection()
        {
            using (LogManager.GetTracer(Logger))
            {
                _threadWorkerSceneChangeDetection.RunWorkerAsync();
            }
        }

        private void SplitVideo()
        {
            using (LogManager.GetTracer(Logger))
            {
                _threadWorkerSplit.RunWorkerAsync();
            }
        }

        #endregion

        /// <summary>
        /// Grabs the frame at frameTime seconds into CurrentVideoScreenshot. If ffmpeg returns no
        /// data, it steps back one frame period and retries, for example 0.04 s per try at 25 fps,
        /// while CurrentPts keeps the requested time. Any exception returns false and is logged
        /// unless a cancel is running.
        /// </summary>
        public bool GetVideoThumbmailAt(float frameTime)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");

                if (VideoStreamCount <= 0)
                {
                    return false;
                }
                // The stream stays undisposed because Image.FromStream needs its stream for as
                // long as the image lives.
                var ms = new MemoryStream();
                try
                {
                    TryGetVideoThumnail(frameTime, ms);

                    CurrentPts = frameTime;

                    while (ms.Length == 0)
                    {
                        Logger.Info("Kann den Frame bei " + frameTime + " nicht holen. Versuche anstattdessen den vorherigen zu holen.");
                        frameTime = frameTime - (1 / FrameRate);
                        TryGetVideoThumnail(frameTime, ms);
                    }

                    CurrentVideoScreenshot = Image.FromStream(ms);
                    return true;
                }
                catch (Exception ex)
                {
                    if (!WasCancelled)
                    {
                        Logger.Warn("Fehler bei GetVideoThumbnail: " + ex.Message);
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Advances by FastPlayFactor frame periods, for example 25 fps and factor 2 move 0.08 s.
        /// Past the end it returns false, but CurrentPts keeps the advanced value.
        /// </summary>
        public bool DecodeNext()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (VideoStreamCount > 0)
                {
                    CurrentPts += 1.0f/FrameRate*FastPlayFactor;
                    if (CurrentPts > (DurationInMicroSeconds/VideoTimeBase))
                    {
                        return false;
                    }
                    return GetVideoThumbmailAt(CurrentPts);
                }
                Logger.Warn("Fehler bei DecodeNext");
                return false;
            }
        }

        public bool DecodeFirst()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                if (GetVideoThumbmailAt(0))
                {
                    return true;
                }
                Logger.Warn("Fehler bei DecodeFirst");
                return false;
            }
        }

        /// <summary>
        /// Asks for the frame at the full duration; if nothing comes back there,
        /// GetVideoThumbmailAt steps back until a frame does.
        /// </summary>
        public bool DecodeLast()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                float frameTime = (float)(DurationInMicroSeconds / VideoTimeBase);
                if (GetVideoThumbmailAt(frameTime))
                {
                    return true;
                }
                Logger.Warn("Fehler bei DecodeLast");
                return false;
            }
        }

        public void ResetErrors()
        {
            using (LogManager.GetTracer(Logger))
            {
                ErrorOccured = false;
                ErrorMessage = string.Empty;
            }
        }

        /// <summary>
        /// Steps back one frame, and going below 0 shows the first frame instead. It returns false
        /// while the new time is still inside the last frame period, for example on 10 s at 25 fps
        /// for any time above 9.96 s.
        /// </summary>
        public bool DecodePrevious()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");

                if (VideoStreamCount > 0)
                {
                    CurrentPts -= 1.0f / FrameRate;
                    if (CurrentPositionInMicroSeconds < 0)
                    {
                        return DecodeFirst();
                    }
                    if (CurrentPts > (DurationInMicroSeconds / VideoTimeBase) - (1.0f / FrameRate))
                    {
                        return false;
                    }
                    return GetVideoThumbmailAt(CurrentPts);
                }
                Logger.Warn("Fehler bei DecodePrevious");
                return false;
            }
        }

        /// <summary>
        /// Holt die interne Position in der Videodatei ("Menschlich" Mikrosekunden) zu einer vorgegebenen Zeit.
        /// </summary>
        public bool DecodeFrame(long desirePts)
        {
            using(LogManager.GetTracer(Logger))
            {
                Assert.AssertTrue(desirePts >= 0, "ungueltige Position (<0)");
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");

                Logger.Info("Navigiere zu Position: " + desirePts);
                Logger.Debug("Aktuelle Position : " + CurrentPositionInMicroSeconds);
                Logger.Debug("Max Position : " + DurationInMicroSeconds);

                // Clamps the target to the range FirstFrame to duration before comparing and
                // decoding.
                if (desirePts <= FirstFrame)
                {
                    desirePts = FirstFrame;
                }
                if (desirePts > DurationInMicroSeconds)
                {
                    desirePts = (long)DurationInMicroSeconds;
                }

                // An unchanged position returns false without running ffmpeg; otherwise the
                // microseconds become seconds, for example 2,500,000 becomes 2.5.
                if (desirePts == CurrentPositionInMicroSeconds)
                {
                    return false;
                }

                return GetVideoThumbmailAt((float)desirePts / VideoTimeBase);
            }
        }

        /// <summary>
        /// Metadata text from MediaAttributes for the open file.
        /// </summary>
        public string GetMetaDataInfo()
        {
            using(LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                return _mediaInfo.GetMetadata();
            }
        }

        /// <summary>
        /// Gibt die Metadaten des Videos als Key-/Value-Pair in die Liste zurück. (als Property gelten nur Untereigenschaften von "format_tags.")
        /// </summary>
        /// <param name="lst"></param>
        public void GetMetaDataInfo(List<ImageProperty> lst)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                _mediaInfo.GetMetadata(lst);
            }
        }

        /// <summary>
        /// Prepares a two-pass split at splitPosition microseconds, and a position at 0 or at or
        /// after the end goes to EndError. For example, on 10 s the value 4,000,000 writes the
        /// first 4 s to &lt;name&gt;-1 and the remaining 6 s, starting at 4 s, to &lt;name&gt;-2.
        /// </summary>
        public void Split(long splitPosition)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                if (splitPosition >= _durationInMicroSeconds || splitPosition <= 0)
                {
                    EndError(string.Format("Position zum Zerteilen {0} passt nicht zum Aufteilen des Films mit der Länge {1}", splitPosition, _durationInMicroSeconds));
                    return;
                }
                string directory = Path.GetDirectoryName(_currentVideoFileName) ?? ".\\\\";
                _splitOutputFileName2 = Path.Combine(directory, Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-2" + Path.GetExtension(_currentVideoFileName));
                _splitOutputFileName1 = Path.Combine(directory, Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-1" + Path.GetExtension(_currentVideoFileName));

                _usSplitStartPart2 = splitPosition;
                _usSplitLengthPart1 = _usSplitStartPart2;
                _usSplitLengthPart2 = (long)DurationInMicroSeconds - _usSplitStartPart2;

                _maxStepConversion = 2;
                _currentStepConversion = 0;

                DoConvert(VideoConversionOperation.Split);
            }
        }

        /// <summary>
        /// Keeps one range and writes it to &lt;name&gt;-1. With trimEnd &gt; 0 that is
        /// trimPosition to trimEnd, with trimLeft it is trimPosition to the end, and otherwise 0 to
        /// trimPosition. On 10 s with trimPosition 3 s, trimLeft keeps 3–10 s (length 7 s), the
        /// default keeps 0–3 s, and trimEnd 8 s keeps 3–8 s.
        /// </summary>
        public void Trim(long trimPosition, bool trimLeft, long trimEnd = 0)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                if (trimPosition >= _durationInMicroSeconds || trimPosition <= 0)
                {
                    EndError(string.Format("Position {0} passt nicht zum Trimmen des Films mit der Länge {1}", trimPosition, _durationInMicroSeconds));
                    return;
                }
                string directory = Path.GetDirectoryName(_currentVideoFileName) ?? ".\\\\";
                _convertOutputFileName = Path.Combine(directory, Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-1" + Path.GetExtension(_currentVideoFileName));
                if (trimEnd > 0)
                {
                    _usTrimStart = trimPosition;
                    _usTrimLength = trimEnd - trimPosition;
                }
                else if (trimLeft)
                {
                    _usTrimStart = trimPosition;
                    _usTrimLength = (long)DurationInMicroSeconds - trimPosition;
                }
                else
                {
                    _usTrimStart = 0;
                    _usTrimLength = trimPosition;
                }
                _maxStepConversion = 1;
                _currentStepConversion = 0;

                DoConvert(VideoConversionOperation.Trim);
            }
        }

        /// <summary>
        /// The range check lets -359 to 359 through. CreateRotateFilterParam, however, accepts only
        /// -90, 90 and 180 and throws NotSupportedException for the rest, before any worker starts.
        /// </summary>
        public void Rotate(int angle)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (angle >= 360 || angle <= -360)
                {
                    EndError(string.Format("Rotationswinkel {0} ist ungueltig.", angle));
                    return;
                }

                _rotateFilter = CreateRotateFilterParam(angle);
                DoConvert(VideoConversionOperation.Rotate);
            }
        }

        public void Explode(int numParts)
        {
            using (LogManager.GetTracer(Logger))
            {
                NumParts = numParts;
                DoConvert(VideoConversionOperation.Explode);
            }
        }

        public void SceneChangeDetection(int threshold)
        {
            using (LogManager.GetTracer(Logger))
            {
                Threshold = threshold;
                DoConvert(VideoConversionOperation.SceneChangeDetection);
            }
        }

        /// <summary>
        /// Yields "path|value" for each stored image, for example C:\v\clip-scd00001.jpg|12.345;
        /// the value is seconds for scene detection and a percentage for Explode.
        /// </summary>
        public IEnumerable<string> Scenes
        {
            get
            {
                foreach (string key in _mapExplodedTimeStamps.Keys)
                {
                    yield return key + "|" + _mapExplodedTimeStamps[key];
                }
            }
        }

        /// <summary>
        /// Runs Explode on the caller's thread and then reports through OnVideoExploded, with no
        /// worker involved.
        /// </summary>
        public void ExplodeSilent(int numParts)
        {
            using (LogManager.GetTracer(Logger))
            {
                NumParts = numParts;
                WasCancelled = false;
                Explode();
                OnVideoExploded(_currentVideoFileName, _explodedFiles);
            }
        }

        /// <summary>
        /// Scene detection on the caller's thread, reported through OnVideoSceneChangeDetected once
        /// ffmpeg returns.
        /// </summary>
        public void SceneChangeDetectionSilent(int threshold)
        {
            using (LogManager.GetTracer(Logger))
            {
                Threshold = threshold;
                SceneChangeDetection();
                OnVideoSceneChangeDetected(_currentVideoFileName, _explodedFiles);
            }
        }

        /// <summary>
        /// Rotates on the caller's thread: it probes _pathInputFile itself, takes the first video
        /// stream's bit rate and runs RotateWithoutAuto, then closes the file before reporting. The
        /// angle is not range-checked here, so values other than -90, 90 and 180 throw from
        /// CreateRotateFilterParam.
        /// </summary>
        public void RotateGrepMode(int angle)
        {
            using (LogManager.GetTracer(Logger))
            {
                ErrorOccured = false;

                _rotateFilter = CreateRotateFilterParam(angle);

                MediaInfo videoInfo = _videoInfo.GetMediaInfo(_pathInputFile);

                _mediaInfo = new MediaAttributes(_pathInputFile);

                GetStreamsInfo(videoInfo);

                string bitRate = _mediaInfo.GetAttributeValueFromFirstVideoStream("bit_rate");

                RotateWithoutAuto(bitRate);
                //wenn keine Datei geöffnet ist, kommt hier das event nicht
                Close();
                OnVideoConverted(_convertOutputFileName);

            }
        }

        /// <summary>
        /// Accepts an existing file whose lower-cased extension appears in VideoExtensions.
        /// Removing ';' and splitting on '*' gives "", ".avi", ".mov" and so on, so Clip.MP4 gives
        /// .mp4 and matches. The empty first entry never matches, because an empty extension has
        /// already returned false.
        /// </summary>
        public static bool IsValidVideoFile(string filename)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (String.IsNullOrEmpty(filename))
                    return false;
                if (!File.Exists(filename))
                    return false;
                string extension = Path.GetExtension(filename);
                if (string.IsNullOrEmpty(extension))
                    return false;
                extension = extension.ToLower();
                string[] extension2 = VideoExtensions.Replace(";", String.Empty).Split('*');
                for (int i = 0; i < extension2.Length; i++)
                {
                    if (extension == extension2[i])
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Empties the open name, so methods that assert a non-empty name fail until ReOpen or
        /// VideoFile loads a file again; the stream figures and _mediaInfo keep their values.
        /// </summary>
        public void Close()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                _currentVideoFileNameForReOpen = _currentVideoFileName;
                _currentVideoFileName = string.Empty;
            }
        }

        /// <summary>
        /// Reads start_pts of the first video stream; ParseInt gives -1 when it is missing or not
        /// an integer.
        /// </summary>
        public void SetStartFrame()
        {
            using (LogManager.GetTracer(Logger))
            {
                FirstFrame = ParseInt(_mediaInfo.GetAttributeValueFromFirstVideoStream("start_pts"));
            }
        }

        /// <summary>
        /// Probes the closed file again through VideoFile, and does nothing if no file was closed.
        /// </summary>
        public void ReOpen()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!String.IsNullOrEmpty(_currentVideoFileNameForReOpen))
                {
                    VideoFile = _currentVideoFileNameForReOpen;
                }
            }
        }

        /// <summary>
        /// Writes the frame to the video path with .jpg, for example C:\v\clip.mp4 becomes
        /// C:\v\clip.jpg, replacing an existing file. It returns null when the old file cannot be
        /// deleted or no frame exists. The using block disposes CurrentVideoScreenshot after
        /// saving, so a new frame must be decoded before it is saved or shown again.
        /// </summary>
        public string SaveCurrentImageToFile()
        {
            using (LogManager.GetTracer(Logger))
            {
                string thumbnail = Path.ChangeExtension(_currentVideoFileName, ".jpg");
                if (File.Exists(thumbnail))
                {
                    try
                    {
                        File.Delete(thumbnail);
                    }
                    catch (Exception)
                    {
                        var msg = "Konnte den existierenden Thumbnail " + thumbnail +
                                  " nicht überschreiben.";
                        Logger.Error(msg);
                        return null;
                    }
                }
                if (CurrentVideoScreenshot != null)
                {
                    using (var file = CurrentVideoScreenshot)
                    {
                        file.Save(thumbnail);
                    }
                    return thumbnail;
                }
                return null;
            }
        }
        
        /// <summary>
        /// Saves under destinationPath as &lt;name&gt;-N.jpg with the first free N counting from 1,
        /// for example clip-1.jpg, or clip-2.jpg if that exists. The screenshot is not disposed
        /// here.
        /// </summary>
        public string SaveCurrentImageToFile(string destinationPath)
        {
            using (LogManager.GetTracer(Logger))
            {
                var i = 1;
                var filename = Path.Combine(destinationPath,
                    Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-" + i + ".jpg");

                while (File.Exists(filename))
                {
                    i = i + 1;
                    filename = Path.Combine(destinationPath,
                        Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-" + i + ".jpg");
                }
                CurrentVideoScreenshot.Save(filename);
                return filename;
            }
        }

        /// <summary>
        /// Makes three MP4 files beside inputFile: &lt;name&gt;_ori.mp4, then &lt;name&gt;_640.mp4
        /// and &lt;name&gt;_320.mp4, each scaled from the one before. It returns an empty string on
        /// success and the exception message on failure instead of throwing.
        /// </summary>
        public string Convert2Mp4ForWeb(string inputFile, string presetOption, bool appleCompatibility = false)
        {
            Assert.AssertNotNull(inputFile, "inputFile kann nicht null sein");
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    var directory = Path.GetDirectoryName(inputFile) ?? ".\\\\";
                    var settings = new ConvertSettings {CustomInputArgs = "-noautorotate "};
                    var outputOrigMp4 = Path.Combine(directory,
                        Path.GetFileNameWithoutExtension(inputFile) + "_ori.mp4");
                    // MP4 input keeps its video stream and re-encodes the audio to AAC; faststart
                    // moves the index to the front of the file so playback can begin before the
                    // download ends.
                    if (Path.GetExtension(inputFile)?.ToLower() == ".mp4")
                    {
                        settings.CustomOutputArgs = "-codec copy -c:a aac -movflags faststart";
                    }
                    else
                    {
                        // The preset goes straight into the ffmpeg argument string, so only
                        // letters, digits and underscores are let through.
                        if (presetOption != null && !Regex.IsMatch(presetOption, "^[A-Za-z0-9_]*$"))
                        {
                            throw new ArgumentException("Ungueltige Preset-Option: " + presetOption);
                        }
                        settings.CustomOutputArgs = "-preset " + presetOption + " -movflags faststart";
                        if (appleCompatibility)
                        {
                            // yuv420p is 4:2:0 chroma, the pixel format most hardware and Apple
                            // players decode.
                            settings.CustomOutputArgs += " -pix_fmt yuv420p ";
                        }
                    }
                    _videoConverter.ConvertMedia(inputFile, null, outputOrigMp4, "mp4", settings);
                    var outputSmallMp4 = Path.Combine(directory,
                        Path.GetFileNameWithoutExtension(inputFile) + "_640.mp4");
                    // Fits the picture inside 640×480 without changing its aspect ratio, for
                    // example 1920×1080 becomes 640×360. The settings object is reused, so
                    // -noautorotate stays on the input side.
                    settings.CustomOutputArgs = "-vf scale=w=640:h=480:force_original_aspect_ratio=decrease ";
                    try
                    {
                        _videoConverter.ConvertMedia(outputOrigMp4, "mp4", outputSmallMp4, "mp4", settings);
                    }
                    catch (Exception)
                    {
                        // If scaling fails, the original is copied under the _640 name and stays
                        // the source for the 320 step.
                        File.Copy(outputOrigMp4, outputSmallMp4, true);
                        outputSmallMp4 = outputOrigMp4;
                    }
                    var outputSmallerMp4 = Path.Combine(directory,
                        Path.GetFileNameWithoutExtension(inputFile) + "_320.mp4");
                    settings.CustomOutputArgs = "-vf scale=w=320:h=240:force_original_aspect_ratio=decrease";
                    try
                    {
                        _videoConverter.ConvertMedia(outputSmallMp4, "mp4", outputSmallerMp4, "mp4", settings);
                    }
                    catch (Exception)
                    {
                        File.Copy(outputSmallMp4, outputSmallerMp4, true);
                    }
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
        }

        #region Action-Handling

        /// <summary>
        /// Writes one JPEG for each frame whose scene score passes Threshold, and records every
        /// file with its time through the log handler. The handler is removed before it is added,
        /// so repeated runs never attach it twice. Failures and cancel only set the flags; the
        /// reporting method that runs afterwards reads them.
        /// </summary>
        private void SceneChangeDetection()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                Assert.AssertTrue(Threshold > 0 && Threshold < 100, "Threshold muss zwischen 1 und 99 sein");
                _currentStepConversion = 0;
                _sceneChangeNumber = 1;
                _explodedFiles.Clear();
                try
                {
                    // Images go to ExplodeDesPath, or next to the video when that is empty;
                    // without any directory the bare name is used, relative to the working
                    // directory.
                    var destination = String.IsNullOrEmpty(ExplodeDesPath)
                        ? Path.GetDirectoryName(_currentVideoFileName)
                        : ExplodeDesPath;
                    _videoConverter.LogReceived -= OnSceneChangeDetectionLogReceived;
                    _videoConverter.LogReceived += OnSceneChangeDetectionLogReceived;
                    var videoFileName = Path.GetFileNameWithoutExtension(_currentVideoFileName);
                    var videoFilePath = destination != null
                        ? Path.Combine(destination, videoFileName ?? throw new InvalidOperationException("_currentVideoFileName ist null"))
                        : videoFileName;
                    _filePathSceneChange = videoFilePath + "-scd";
                    // The threshold is spliced in after "0." as two digits, so it is divided by 100.
                    // Threshold 30 gives scene>0.30 and Threshold 5 gives scene>0.05. "-vsync 0"
                    // writes one image per selected frame, and showinfo logs the pts_time that
                    // OnSceneChangeDetectionLogReceived reads.
                    var detectionFilter = " -filter:v \"select='gt(scene,0." + Threshold.ToString("00") + ")',showinfo\" -vsync 0 ";
                    _videoConverter.ConvertMedia(_currentVideoFileName, null, _filePathSceneChange + "%05d.jpg",
                        null, new ConvertSettings {CustomOutputArgs = detectionFilter });
                }
                catch (FFMpegException exception)
                {
                    if (exception.ErrorCode == -1)
                    {
                        WasCancelled = true;
                    }
                    else
                    {
                        ErrorOccured = true;
                        string tmp = "SceneChangeDetection " + _currentVideoFileName + " schlug fehl: " + exception.Message;
                        ErrorMessage = tmp;
                        Logger.Error(tmp);
                    }
                }
                catch (Exception ex)
                {
                    ErrorOccured = true;
                    string tmp = "SceneChangeDetection " + _currentVideoFileName + " schlug fehl: " + ex.Message;
                    ErrorMessage = tmp;
                    Logger.Error(tmp);
                }
            }
        }

        /// <summary>
        /// Takes NumParts evenly spaced snapshots, starting at 0. For 10 s and NumParts 4 the step
        /// is 2.5 s, and i = 4, 3, 2, 1 gives 0, 2.5, 5 and 7.5 s. These are saved as scene-1 to
        /// scene-4 with 0, 25, 50 and 75 percent.
        /// </summary>
        private void Explode()
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(_currentVideoFileName, "Keine Datei geoeffnet");
                Assert.AssertTrue(NumParts > 0, "NumParts kann nicht <= 0 sein");
                _maxStepConversion = NumParts;
                _currentStepConversion = 0;
                _explodeEventsOnly = true;
                _explodedFiles.Clear();
                // SaveExplodeThumnail swaps _currentVideoFileName for each image, so the real name
                // is kept here and restored in finally, also after a cancel or an exception.
                var oldFilename = _currentVideoFileName;
                try
                {
                    double stepInMicroSeconds = DurationInMicroSeconds / NumParts;
                    for (int i = NumParts; i > 0; i--)
                    {
                        double time = DurationInMicroSeconds - (stepInMicroSeconds * i);
                        double percentageValue = Math.Round(Convert.ToDouble(NumParts - i) / NumParts, 6) * 100;
                        // A cancel set during the grab ends the loop before the image is saved,
                        // and the finally block still restores the name.
                        GetVideoThumbmailAt((float)(time / VideoTimeBase));
                        if (WasCancelled)
                        {
                            return;
                        }
                        SaveExplodeThumnail(i, percentageValue, oldFilename);
                        _currentStepConversion++;
                        OnConversionStepProcessed(NumParts, _currentStepConversion);
                    }
                }
                catch (Exception ex)
                {
                    ErrorOccured = true;
                    string tmp = "Explode " + _currentVideoFileName + " schlug fehl: " + ex.Message;
                    ErrorMessage = tmp;
                    Logger.Error(tmp);
                }
                finally
                {
                    _currentVideoFileName = oldFilename;
                    _explodeEventsOnly = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Points _currentVideoFileName at the image name so the path-less SaveCurrentImageToFile
        /// writes there, since changing .jpg to .jpg keeps the path. For example, C:\v\clip.mp4
        /// with NumParts 4 and index 4 gives C:\v\clip-scene-1.jpg. With ExplodeDesPath set, the
        /// image is saved there as clip-scene-1-1.jpg or the next free number, and no percentage is
        /// stored.
        /// </summary>
        private void SaveExplodeThumnail(int index, double percentageValue, string fileName)
        {
            string directory = Path.GetDirectoryName(_currentVideoFileName) ?? ".\\\\";
            _currentVideoFileName = Path.Combine(directory, Path.GetFileNameWithoutExtension(_currentVideoFileName) + "-scene-" + (NumParts - index + 1) + ".jpg");

            if (string.IsNullOrEmpty(ExplodeDesPath))
            {
                _mapExplodedTimeStamps[_currentVideoFileName] = percentageValue;
                SaveCurrentImageToFile();
                _explodedFiles.Add(_currentVideoFileName);
            }
            else
            {
                String exportFilename = SaveCurrentImageToFile(ExplodeDesPath);
                _explodedFiles.Add(exportFilename);
            }
            _currentVideoFileName = fileName;
        }

        /// <summary>
        /// Builds the rotate command from the transpose filter, the ultrafast preset, copied audio
        /// and video at bitRate. When the file carries a rotate tag, input autorotation is turned
        /// off so ffmpeg does not also turn the picture by the tag. Failures set the flags rather
        /// than throwing.
        /// </summary>
        private void RotateWithoutAuto(string bitRate)
        {
            using (LogManager.GetTracer(Logger))
            {
                int? rotate = GetRotateMetadata(_pathInputFile);
                string customOutputArgs = " -vf \"" + _rotateFilter + "\" " + RotateCustomOutputArgs + " -b:v " + bitRate;
                var settings = new ConvertSettings { CustomOutputArgs = customOutputArgs };
                if (rotate != null)
                {
                    settings.CustomInputArgs = " -noautorotate ";
                }
                try
                {
                    _videoConverter.ConvertMedia(_pathInputFile, null, _convertOutputFileName, null,  settings);
                }
                catch (FFMpegException exception)
                {
                    if (exception.ErrorCode == -1)
                    {
                        WasCancelled = true;
                    }
                    else
                    {
                        ErrorOccured = true;
                        string tmp = "RotateWithoutAuto " + _currentVideoFileName + " schlug fehl: " + exception.Message;
                        ErrorMessage = tmp;
                        Logger.Error(tmp);
                    }
                }
                catch (Exception ex)
                {
                    ErrorOccured = true;
                    string tmp = "RotateWithoutAuto " + _currentVideoFileName + " schlug fehl: " + ex.Message;
                    ErrorMessage = tmp;
                    Logger.Error(tmp);
                }
            }
        }

        /// <summary>
        /// Maps an angle to ffmpeg transpose: 1 turns 90° clockwise, 2 turns 90° counter-clockwise,
        /// and 180° is two counter-clockwise turns; any other angle throws NotSupportedException.
        /// </summary>
        private static string CreateRotateFilterParam(int angle)
        {
            using (LogManager.GetTracer(Logger))
            {
                string rotateFilter = "transpose=";

                switch (angle)
                {
                    case -90:
                        rotateFilter += "2";
                        break;
                    case 90:
                        rotateFilter += "1";
                        break;
                    case 180:
                        rotateFilter += "2,transpose=2";
                        break;
                    default:
                        throw new NotSupportedException();
                }

                return rotateFilter;
            }
        }

        /// <summary>
        /// Runs a separate ffmpeg to standard output ("-") as mjpeg and scans only its log, for
        /// lines such as "    rotate          : 90". The last match wins, and null means no line
        /// matched. Only digits are captured, so a signed value does not match.
        /// </summary>
        private static int? GetRotateMetadata(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                var converter = new FFMpegConverter();
                var rotateMetadataRegex = new Regex(@"^\s+rotate\s+[:]\s+(?<rotate>[0-9]+)\s*$"
                    , RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                int? rotateRes = null;
                converter.LogReceived += (sender, args) => {
                    Match match = rotateMetadataRegex.Match(args.Data);
                    if (!match.Success)
                        return;
                    string val = match.Groups["rotate"].Value;
                    rotateRes = Convert.ToInt32(val);
                };
                converter.ConvertMedia(fileName, null, "-", "mjpeg", new ConvertSettings() { VideoFrameRate = 1, MaxDuration = 0 });
                return rotateRes;
            }
         }

        /// <summary>
        /// With IgnoreAutorotate set and a rotate tag present, it extracts one mjpeg frame at
        /// frameTime with -noautorotate; otherwise it uses the library's thumbnail call. The tag
        /// check itself costs one more ffmpeg run per grab.
        /// </summary>
        private void TryGetVideoThumnail(float frameTime, MemoryStream outStream)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (IgnoreAutorotate)
                {
                    int? rotate = GetRotateMetadata(_currentVideoFileName);
                    if (rotate != null)
                    {
                        var settings = new ConvertSettings
                        {
                            VideoFrameRate = 1,
                            VideoFrameCount = 1,
                            Seek = frameTime,
                            CustomInputArgs = " -noautorotate "
                        };
                        _videoConverter.ConvertMedia(_currentVideoFileName, null, outStream, "mjpeg", settings);
                        return;
                    }
                }
                _videoConverter.GetVideoThumbnail(_currentVideoFileName, outStream, frameTime);
            }
        }

        /// <summary>
        /// Sorts the probed streams into video and audio, and records the first index of each kind
        /// only while it is still -1. It then derives the counts, the duration in microseconds, the
        /// frame count and TrackingEnabled. FrameRate is replaced only when a video stream exists.
        /// </summary>
        private void GetStreamsInfo(MediaInfo videoInfo)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<MediaInfo.StreamInfo> videoStreams = new List<MediaInfo.StreamInfo>();
                List<MediaInfo.StreamInfo> audioStreams = new List<MediaInfo.StreamInfo>();
                foreach (var stream in videoInfo.Streams)
                {
                    switch (stream.CodecType)
                    {
                        case "video":
                            if (_mediaInfo.FirstVideoIndex == -1)
                                _mediaInfo.FirstVideoIndex = Convert.ToInt32(stream.Index);
                            videoStreams.Add(stream);
                            break;
                        case "audio":
                            if (_mediaInfo.FirstAudioIndex == -1)
                                _mediaInfo.FirstAudioIndex = Convert.ToInt32(stream.Index);
                            audioStreams.Add(stream);
                            break;
                    }
                }

                VideoStreamCount = videoStreams.Count;
                AudioStreamCount = audioStreams.Count;
                // The duration must be stored before CalculateFrames, which reads it through
                // DurationInMicroSeconds.
                _durationInMicroSeconds = videoInfo.Duration.TotalSeconds * VideoTimeBase;
                CalculateFrames(videoStreams);
                TrackingEnabled = _durationInMicroSeconds > 0 && VideoStreamCount > 0;

                if (videoStreams.Count > 0)
                {
                    Logger.Info("Videoformat: " + videoStreams[0].CodecName);
                    Logger.Info("Videoformat (lang): " + videoStreams[0].CodecLongName);
                    FrameRate = videoStreams[0].FrameRate;
                }
            }
        }

        /// <summary>
        /// Returns -1 for null or non-integer text, for example "abc" gives -1 and "512" gives 512.
        /// </summary>
        private static int ParseInt(string s)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (s != null)
                {
                    int value;
                    if (int.TryParse(s, out value))
                    {
                        return value;
                    }
                }
                return -1;
            }
        }
    }
}
