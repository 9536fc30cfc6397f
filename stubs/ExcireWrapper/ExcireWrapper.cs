// Stand-in for Engine.ExcireWrapper, the wrapper of the tagging vendor's image analysis engine
// (commercial, not available). No licence can be activated with it: the licensed Initialize and
// Register always refuse. The demo engine (edition 0) reads the image with System.Drawing and
// reports keywords of the engine's vocabulary for the colour areas it finds (sky, meadow, snow,
// night_sky, fire), each with its share of the picture as confidence.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Engine
{
    /// <summary>
    /// Calls must run in order: only Initialize with edition 0 sets the flag that AnalyzeFile
    /// checks, and without it AnalyzeFile returns status 1. Each AnalyzeFile first clears the
    /// earlier results, then shrinks the image to 32×32 and counts pixels per keyword, so a
    /// confidence is pixels/1024 (256 sky pixels give 0.25), and pixels that match no rule leave
    /// the sum below 1. Results are read by index below CountAnnotations. Status records every code
    /// that is returned, and after Dispose a new Initialize is needed.
    /// </summary>
    public class ExcireWrapper : IDisposable
    {
        private const uint NotLicensed = 3;
        private const uint NotInitialized = 1;
        private const uint NoImage = 2;

        private readonly List<KeyValuePair<string, float>> _annotations = new List<KeyValuePair<string, float>>();
        private bool _initialized;

        public int Edition { get; private set; }

        public uint LastStatusCode { get; private set; }

        public string LastErrorDescription { get; private set; } = string.Empty;

        public int VersionNumberMajor
        {
            get { return 1; }
        }

        public int VersionNumberMinor
        {
            get { return 0; }
        }

        public string ActivatedModules
        {
            get { return _initialized ? "Demo (Farbanalyse)" : string.Empty; }
        }

        public int CountAnnotations
        {
            get { return _annotations.Count; }
        }

        public uint Initialize()
        {
            return Initialize(0, string.Empty, string.Empty, string.Empty, string.Empty);
        }

        public uint Initialize(int edition, string preName, string lastName, string customerNumber, string licenseKey)
        {
            if (edition != 0)
            {
                _initialized = false;
                return Status(NotLicensed, "Edition " + edition + " cannot be activated: no licence check is available.");
            }
            _initialized = true;
            Edition = 0;
            return Status(0, string.Empty);
        }

        public uint Register(int edition, string preName, string lastName, string customerNumber, string licenseKey)
        {
            return Status(NotLicensed, "Edition " + edition + " cannot be activated: no licence check is available.");
        }

        public uint AnalyzeFile(string fileName)
        {
            _annotations.Clear();
            if (!_initialized)
            {
                return Status(NotInitialized, "Engine not initialized.");
            }
            var counts = new Dictionary<string, int>();
            try
            {
                using (var image = Image.FromFile(fileName))
                using (var sample = new Bitmap(image, 32, 32))
                {
                    for (int y = 0; y < sample.Height; y++)
                    {
                        for (int x = 0; x < sample.Width; x++)
                        {
                            string keyword = Classify(sample.GetPixel(x, y));
                            if (keyword != null)
                            {
                                counts[keyword] = counts.TryGetValue(keyword, out int n) ? n + 1 : 1;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return Status(NoImage, "Cannot read image " + fileName + ": " + e.Message);
            }
            foreach (var count in counts)
            {
                _annotations.Add(new KeyValuePair<string, float>(count.Key, count.Value / (32f * 32f)));
            }
            return Status(0, string.Empty);
        }

        public float get_Confidence(int index)
        {
            return _annotations[index].Value;
        }

        public string get_Annotation(int index)
        {
            return _annotations[index].Key;
        }

        public void Dispose()
        {
            _annotations.Clear();
            _initialized = false;
        }

        private static string Classify(Color c)
        {
            float brightness = c.GetBrightness();
            float saturation = c.GetSaturation();
            float hue = c.GetHue();
            if (brightness < 0.15f)
                return "night_sky";
            if (saturation < 0.15f)
                return brightness > 0.85f ? "snow" : null;
            if (hue >= 190 && hue <= 250)
                return "sky";
            if (hue >= 75 && hue <= 165)
                return "meadow";
            if ((hue < 40 || hue > 340) && saturation > 0.5f)
                return "fire";
            return null;
        }

        private uint Status(uint code, string description)
        {
            LastStatusCode = code;
            LastErrorDescription = description;
            return code;
        }
    }
}
