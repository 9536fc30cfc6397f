// Stands in for the Windows shell's Shell coclass (shell32.dll COM automation), which this platform does not have:
// Shell.NameSpace(dir) gives a Folder over the file system; FolderItem.IsLink answers from the file's attributes
// (a symbolic link), Folder.GetDetailsOf reads a video's duration (column 27) and frame width/height (285/283)
// with ffprobe (Debian package ffmpeg). Only the members MiveniaShell calls.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Shell32
{
    public class Shell
    {
        /// <summary>
        /// Like the shell, null for a folder that does not exist.
        /// </summary>
        public Folder NameSpace(object vDir)
        {
            var dir = vDir as string;
            return Directory.Exists(dir) ? new ShellFolder(dir) : null;
        }
    }

    internal class ShellFolder : Folder
    {
        private readonly string _dir;

        public ShellFolder(string dir)
        {
            _dir = dir;
        }

        public string Title => Path.GetFileName(_dir.TrimEnd(Path.DirectorySeparatorChar));

        public FolderItem ParseName(string bName)
        {
            var path = Path.Combine(_dir, bName);
            return File.Exists(path) || Directory.Exists(path) ? new ShellFolderItem(path) : null;
        }

        public string GetDetailsOf(object vItem, int iColumn)
        {
            var item = (ShellFolderItem)vItem;
            switch (iColumn)
            {
                case 27:
                    return item.Probe("duration");
                case 285:
                    return item.Probe("width");
                case 283:
                    return item.Probe("height");
            }
            return string.Empty;
        }
    }

    internal class ShellFolderItem : FolderItem
    {
        private string _path;
        private string _duration, _width, _height;

        public ShellFolderItem(string path)
        {
            _path = path;
        }

        public string Name
        {
            get { return Path.GetFileName(_path); }
            set
            {
                var newPath = Path.Combine(Path.GetDirectoryName(_path), value);
                File.Move(_path, newPath);
                _path = newPath;
            }
        }

        public bool IsLink => (File.GetAttributes(_path) & FileAttributes.ReparsePoint) != 0;

        /// <summary>
        /// Runs ffprobe once per item. Files without a duration (still images, other files) get no video details,
        /// as in the shell; the duration is given as hh:mm:ss.
        /// </summary>
        public string Probe(string key)
        {
            if (_duration == null)
            {
                _duration = _width = _height = string.Empty;
                var startInfo = new ProcessStartInfo("ffprobe", "-v error -select_streams v:0 -show_entries format=duration:stream=width,height -of default=noprint_wrappers=1 \"" + _path + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true
                };
                string width = "", height = "";
                double seconds = 0;
                using (var process = Process.Start(startInfo))
                {
                    string line;
                    while ((line = process.StandardOutput.ReadLine()) != null)
                    {
                        if (line.StartsWith("width=")) width = line.Substring(6);
                        else if (line.StartsWith("height=")) height = line.Substring(7);
                        else if (line.StartsWith("duration=")) double.TryParse(line.Substring(9), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
                    }
                    process.WaitForExit();
                }
                if (seconds > 0)
                {
                    _duration = TimeSpan.FromSeconds(Math.Floor(seconds)).ToString(@"hh\:mm\:ss");
                    _width = width;
                    _height = height;
                }
            }
            return key == "duration" ? _duration : key == "width" ? _width : _height;
        }
    }
}
