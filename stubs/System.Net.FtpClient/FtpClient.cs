// Stands in for the library System.Net.FtpClient (not served on NuGet): the client members the code
// calls, each handed on to FluentFTP (the library's successor).
using System.IO;
using System.Linq;

namespace System.Net.FtpClient
{
    public enum FtpFileSystemObjectType
    {
        File,
        Directory,
        Link
    }

    /// <summary>
    /// Only Type and Name are carried here. The library's list item also gives further details,
    /// such as the full path, size and modification time.
    /// </summary>
    public class FtpListItem
    {
        public FtpFileSystemObjectType Type { get; set; }
        public string Name { get; set; }
    }

    public class FtpClient : IDisposable
    {
        private readonly FluentFTP.FtpClient _client = new FluentFTP.FtpClient();

        public string Host
        {
            get { return _client.Host; }
            set { _client.Host = value; }
        }

        /// <summary>0 takes the default port 21</summary>
        public int Port
        {
            get { return _client.Port; }
            set { _client.Port = value; }
        }

        public NetworkCredential Credentials
        {
            get { return _client.Credentials; }
            set { _client.Credentials = value; }
        }

        /// <summary>milliseconds</summary>
        public int ConnectTimeout
        {
            get { return _client.ConnectTimeout; }
            set { _client.ConnectTimeout = value; }
        }

        public void Connect()
        {
            _client.Connect();
        }

        public void Disconnect()
        {
            _client.Disconnect();
        }

        public FtpListItem[] GetListing(string path)
        {
            return _client.GetListing(path).Select(i => new FtpListItem
            {
                Type = i.Type == FluentFTP.FtpFileSystemObjectType.Directory ? FtpFileSystemObjectType.Directory
                    : i.Type == FluentFTP.FtpFileSystemObjectType.Link ? FtpFileSystemObjectType.Link : FtpFileSystemObjectType.File,
                Name = i.Name
            }).ToArray();
        }

        public long GetFileSize(string path)
        {
            return _client.GetFileSize(path);
        }

        public void SetWorkingDirectory(string path)
        {
            _client.SetWorkingDirectory(path);
        }

        public string GetWorkingDirectory()
        {
            return _client.GetWorkingDirectory();
        }

        public Stream OpenWrite(string path)
        {
            return _client.OpenWrite(path);
        }

        public void DeleteFile(string path)
        {
            _client.DeleteFile(path);
        }

        public void CreateDirectory(string path)
        {
            _client.CreateDirectory(path);
        }

        public void DeleteDirectory(string path)
        {
            _client.DeleteDirectory(path);
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
