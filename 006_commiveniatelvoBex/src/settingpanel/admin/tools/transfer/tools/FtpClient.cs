/*
 * Wraps a System.Net.FtpClient connection for listing, uploading, deleting and creating remote
 * files and directories relative to a tracked remote working directory. Host, credentials, timeout
 * and port are held in fields set by the constructors, InitializeConnection or the properties, and
 * Login copies them into the single library client just before connecting. Each remote operation
 * connects lazily through Login, so a failed connection throws to the caller. A failure of the
 * operation itself is only logged and becomes an empty, zero or no-op result. Changing server,
 * username or password while connected closes the connection first, and Close raises
 * ConnectionReset after a successful disconnect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.FtpClient;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    /// <summary>
    /// Eine FTP-Klasse
    /// </summary>
    public class FtpClient: IDisposable
    {
        /// <summary>
        /// One logger shared by all instances; every public member wraps its work in a tracer from
        /// it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (FtpClient));
        #region events
        /// <summary>
        /// Backing delegate for ConnectionReset; it is null until the first handler is added.
        /// </summary>
        private RemoteFileSystemConnectionResetEvent _remoteFileSystemConnectionReset;

        /// <summary>
        /// Custom accessors keep each handler registered at most once.
        /// </summary>
        public event RemoteFileSystemConnectionResetEvent ConnectionReset{
            add {
                // Removing the handler before adding it again means a second subscription of the
                // same handler replaces the first instead of stacking. Subscribing twice therefore
                // still gives one call per reset.
                if(_remoteFileSystemConnectionReset != null) {
                    _remoteFileSystemConnectionReset -= value;
                }

                _remoteFileSystemConnectionReset += value;
            }
            // The null check skips the removal when no handler was ever added.
            remove {
                if(_remoteFileSystemConnectionReset != null) {
                    _remoteFileSystemConnectionReset -= value;
                }
            }
        }

        /// <summary>
        /// Called only from Close, after Disconnect returns without throwing.
        /// </summary>
        private void OnConnectionReset() {
            _remoteFileSystemConnectionReset?.Invoke();
        }
        #endregion

        #region initialize data

        /// <summary>
        /// A single library client for the whole lifetime of this object. Settings reach it at
        /// construction and again at every Login, so field changes made between connections take
        /// effect on the next Login.
        /// </summary>
        readonly System.Net.FtpClient.FtpClient _ftpClient;
        private string _server = "localhost";
        private string _remotePath = ".";
        private string _username = "anonymous";
        private string _password = "anonymous@anonymous.net";
        /// <summary>
        /// Kept in seconds here and multiplied by 1000 wherever it is handed to the library, which
        /// expects milliseconds; for example 15 becomes 15000.
        /// </summary>
        private int _timeoutSeconds = 15; //timeout in seconds
        /// <summary>
        /// Starts at 0 but is overwritten by InitializeConnection in both constructors.
        /// </summary>
        private int _port;

        /// <summary>
        /// InitializeConnection runs first so that the fields, including the default timeout of 15
        /// and port 0, are set before the library client is built from them.
        /// </summary>
        public FtpClient(string server, string username, string password) {
            using (LogManager.GetTracer(Logger)) {
                #region setting properties
                //call initialize
                InitializeConnection(server, username, password);
                //setting new object of framework
                //setting credentials
                _ftpClient = new System.Net.FtpClient.FtpClient {
                    Credentials = new NetworkCredential(_username, _password),
                    Host = _server,
                    ConnectTimeout = _timeoutSeconds * 1000,
                    Port =  _port
                };
                #endregion
            }
        }

        /// <summary>
        /// InitializeConnection is called without arguments, so server, username and password
        /// become the "?" defaults, replacing the field initializers. No credentials are set on the
        /// library client here; Login sets them from the fields later.
        /// </summary>
        public FtpClient() {
            using (LogManager.GetTracer(Logger)) {
                #region setting properties
                //call initialize
                InitializeConnection();
                //setting new object of framework
                //setting this timeout, framework setting is in milliseconds!
                _ftpClient = new System.Net.FtpClient.FtpClient {
                    Host = _server,
                    ConnectTimeout = _timeoutSeconds * 1000,
                    Port = _port
                };
                #endregion
            }
        }

        /// <summary>
        /// Shared setter behind both constructors and the public overloads. It only stores values
        /// and never closes an open connection, so new settings apply from the next Login.
        /// </summary>
        private void InitializeConnection(string server = "?", string username = "?", string password = "?",
            int timeoutSeconds = 15, int port = 0) {
            #region check for null
            // The ranges are checked before any field is touched, so an out-of-range call leaves
            // the previous settings unchanged.
            if(timeoutSeconds < 0) {
                throw new ArgumentOutOfRangeException("timeoutSeconds");
            }
            if(port < 0) {
                throw new ArgumentOutOfRangeException("port");
            }
            #endregion
            using (LogManager.GetTracer(Logger))
            {
                //setting properties
                this._server = server;
                this._username = username;
                this._password = password;
                this._timeoutSeconds = timeoutSeconds;
                this._port = port;
                // Only the password length is logged, not the password. The password must be
                // non-null here, since its Length is read for this message.
                Logger.Info("FTP Client Initialisierung: " + _server + " user: " + _username + " passwordlänge: " +
                            _password.Length
                            + " timeout: " + _timeoutSeconds + " port: " + _port);
            }
        }

        /// <summary>
        /// Public overload that always resets the port to 0.
        /// </summary>
        public void InitializeConnection(string server, string username, string password, int timeoutSeconds) {
            InitializeConnection(server, username, password, timeoutSeconds, 0);
        }

        /// <summary>
        /// Public overload that always resets the timeout to 15 seconds and the port to 0.
        /// </summary>
        public void InitializeConnection(string server, string username, string password)
        {
            InitializeConnection(server, username, password, 15, 0);
        }
        #endregion

        #region Connect/Disconnect
        /// <summary>
        /// Does nothing but log when already connected. Otherwise it pushes the current fields into
        /// the library client and connects.
        /// </summary>
        public void Login() {
            using (LogManager.GetTracer(Logger)) {
                if(!IsConnected) {
                    try {
                        //setting properties
                        _ftpClient.Host = _server;
                        // The timeout is converted from seconds to milliseconds here.
                        _ftpClient.ConnectTimeout = _timeoutSeconds * 1000;
                        _ftpClient.Port = _port;
                        _ftpClient.Credentials = new NetworkCredential(_username, _password);
                        _ftpClient.Connect();
                        // Set only after Connect returns. Once Login returns normally IsConnected
                        // is true, which is why callers can test it right after calling Login.
                        IsConnected = true;
                    } catch(Exception ex) {
                        Logger.Error("FTP Verbindungsfehler: " + ex.Message);
                        // The exception is rethrown after logging, so connection failures reach
                        // whoever called the operation that triggered Login.
                        throw; //has to be resend, begginer was in this method!
                    }
                } else {
                    Logger.Debug("FTP Login nicht erforderlich, da bereits verbunden mit " + _server);
                }
            }
        }

        /// <summary>
        /// A no-op apart from logging when not connected.
        /// </summary>
        public void Close() {
            using (LogManager.GetTracer(Logger)) {
                if(IsConnected) {
                    try {
                        // If Disconnect throws, the error is logged and ConnectionReset is not
                        // raised.
                        _ftpClient.Disconnect();
                        OnConnectionReset();
                    } catch(Exception ex) {
                        Logger.Error("FTP Close connection nicht möglich: " + ex.Message);
                    }
                    // Reset in both branches, so the client counts as disconnected even when
                    // Disconnect failed.
                    IsConnected = false;
                } else {
                    Logger.Debug("FTP Close nicht erforderlich, da nicht verbunden.");
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Username to use during login
        /// </summary>
        public string Username {
            get {
                return _username;
            }
            // Closes any open connection first, so the next operation logs in again with the new
            // name.
            set {
                using (LogManager.GetTracer(Logger)) {
                    if(IsConnected) {
                        Close(); //Disconnect from server
                    }
                    _username = value;
                    // Null or empty becomes "anonymous"; for example, assigning "" makes the
                    // getter return "anonymous".
                    if(string.IsNullOrEmpty(_username)) {
                        Logger.Debug("FTP setting username to empty string, using anonymous instead");
                        _username = "anonymous";
                    } else {
                        Logger.Info("Setze FTP Username " + _username);
                    }
                }
            }
        }

        /// <summary>
        /// Password to use during login
        /// </summary>
        public string Password {
            get {
                return _password;
            }
            // Like Username it closes an open connection first, but an empty or null password is
            // stored as given with no substitute.
            set {
                using (LogManager.GetTracer(Logger)) {
                    if(IsConnected) {
                        Close(); //Disconnect from server
                    }
                    _password = value;
                    if(string.IsNullOrEmpty(_password)) {
                        Logger.Debug("FTP setting password to empty string");
                    } else {
                        Logger.Debug("Setze FTP passwort mit Länge " + _password.Length);
                    }
                }
            }
        }

        /// <summary>
        /// FTP server to connect to
        /// </summary>
        public string Server {
            get {
                return _server;
            }
            // Closes an open connection first; null or empty becomes "localhost".
            set {
                using (LogManager.GetTracer(Logger))
                {
                    if(IsConnected) {
                        Close(); //Disconnect from  server
                    }
                    _server = value;
                    if(string.IsNullOrEmpty(_server)) {
                        Logger.Debug("Setting FTP hostname to localhost");
                        _server = "localhost";
                    } else {
                        Logger.Info("Setze FTP hostname " + _server);
                    }
                }
            }
        }

        /// <summary>
        /// Connection Timeout in Seconds (Framework is in MS)
        /// </summary>
        public int Timeout {
            get {
                return _timeoutSeconds;
            }
            // Unlike the other setters this does not close the connection. It writes the
            // millisecond value straight into the library client, and Login writes it again on the
            // next connect.
            set {
                using (LogManager.GetTracer(Logger)) {
                    _timeoutSeconds = value;
                    // For example, 30 seconds becomes 30000 milliseconds.
                    _ftpClient.ConnectTimeout = _timeoutSeconds * 1000; //Framework is in MS
                    Logger.Info("Setze FTP timeout " + _timeoutSeconds + " sek.");
                }
            }
        }

        /// <summary>
        /// FTP Connection-Port, mostly 21, 22 or 2121.
        /// We recommend to setup custom Port (by changing FTP server configuration) like 2121 rather to 21 because
        /// port 21/22 uses by others service/programs on local/dstination platform.
        /// </summary>
        public int Port {
            get {
                return _port;
            }
            // The library client is updated before the field. If that assignment throws, _port
            // keeps its old value and the error is only logged, not rethrown.
            set {
                using (LogManager.GetTracer(Logger)) {
                    try {
                        _ftpClient.Port = value;
                        _port = value;
                        Logger.Debug("Setting FTP port to " + _port);
                    } catch(Exception ex) {
                        Logger.Error("FTP setting port to " + value + " failed: " + ex.Message);
                    }
                }
            }
        }
        #endregion

        #region retrive data

        /// <summary>
        /// Set only by Login and Close. It tracks this wrapper's view of the connection, not a live
        /// check of the socket.
        /// </summary>
        public bool IsConnected {get;private set;}

        /// <summary>
        /// Get a List of File-Names in the current working directory.
        /// </summary>
        /// <returns></returns>
        public string[] GetFileList() {
            using (LogManager.GetTracer(Logger))
            {
                // Stays empty when the listing fails, so callers get an empty array rather than an
                // exception for listing errors.
                var lstFileNames = new List<string>();
                if(!IsConnected) {
                    // Login throws if connecting fails, so connection errors propagate while
                    // listing errors below are swallowed.
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        // Lists _remotePath, which is "." until ChangeDir records an absolute
                        // server path. Only entries the library reports as plain files are kept.
                        foreach(FtpListItem itemFile in _ftpClient.GetListing(_remotePath)) {
                            if(itemFile.Type == FtpFileSystemObjectType.File) {
                                lstFileNames.Add(itemFile.Name);
                            }
                        }
                    } catch(Exception ex) {
                        Logger.WarnFormat("FTP getting file list in working directory " + _remotePath
                                          + " not possible: " + ex.Message);
                    }
                    Logger.Info("FTP GetFileList lieferte " + lstFileNames.Count + " dateinamen");
                }
                // The list is sorted with the default string comparer, so the order does not
                // depend on the server's listing order.
                lstFileNames.Sort(); //sorting by name
                return lstFileNames.ToArray();
            }
        }

        /// <summary>
        /// Get a List of Directory in the current working directory.
        /// </summary>
        /// <returns></returns>
        public string[] GetDirectories()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same flow as GetFileList, but keeps only entries whose type is Directory.
                var lstDirNames = new List<string>();
                if(!IsConnected) {
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        //directory list object to get actual directory list
                        foreach(FtpListItem itemDir in _ftpClient.GetListing(_remotePath)) {
                            if(itemDir.Type == FtpFileSystemObjectType.Directory) {
                                lstDirNames.Add(itemDir.Name);
                            }
                        }
                    } catch(Exception ex) {
                        Logger.WarnFormat("FTP getting directory list in working directory " + _remotePath
                                          + " not possible: " + ex.Message);
                    }
                    Logger.Info("FTP GetDirectories lieferte " + lstDirNames.Count + " dateinamen.");
                }
                lstDirNames.Sort(); //sorting alphabethic
                return lstDirNames.ToArray();
            }
        }

        /// <summary>
        /// Get a File Size for given File in the current working directory.
        /// </summary>
        /// <returns></returns>
        public long GetFileSize(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if(!IsConnected) {
                    Login(); //create connection
                }

                // 0 is returned both for a real zero-byte file and when the size query throws, so
                // callers cannot tell the two apart from the value alone.
                var fileSize = 0L;
                if(IsConnected) {
                    try {
                        fileSize = _ftpClient.GetFileSize(string.Format("{0}/{1}", _remotePath, fileName));
                    } catch(Exception ex) {
                        Logger.Error("FTP problem with GetFileSize for file " + fileName + " in directory " +
                                     _remotePath + " error: " + ex.Message);
                    }
                    // Logs a warning whenever the result is 0, whether the file is empty or the
                    // query failed.
                    if(fileSize == 0) {
                        Logger.Warn("FTP GetFileSize for " + fileName + " in directory " + _remotePath +
                                    " returns 0 bytes.");
                    }
                    Logger.Info("FTP GetFileSize for " + fileName + "in directory " + _remotePath + " returns " + fileSize +
                                " bytes.");
                }
                return fileSize;
            } //tracer
        }
        #endregion

        #region actions

        /// <summary>
        /// Change the remote work directory
        /// </summary>
        /// <param name="dirName">name of direcory that should be change into </param>
        public void ChangeDir(string dirName) {
            using (LogManager.GetTracer(Logger)) {
                // Null, empty or "." return before any connection is made, so these inputs never
                // trigger a Login.
                if(dirName == null || dirName.Equals(".") || dirName.Length == 0) {
                    return; //nothing to do
                }
                if(!IsConnected) {
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        // If SetWorkingDirectory throws, the error is logged and _remotePath keeps
                        // its previous value.
                        _ftpClient.SetWorkingDirectory(dirName);
                        // The path is read back from the server rather than taken from dirName, so
                        // relative names such as "sub" are recorded as the server's resolved path.
                        // Later operations prefix that path.
                        _remotePath = _ftpClient.GetWorkingDirectory();
                        Logger.Info("FTP ChangeDir to " + dirName + " was successful.");
                    } catch(Exception ex) {
                        Logger.Error("FTP ChangeDir to " + dirName + " failed: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a local file path. Empty names and files that do not exist locally are rejected
        /// before any connection is made.
        /// </summary>
        public void Upload(string fileName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if(string.IsNullOrEmpty(fileName)) {
                    Logger.Warn("FTP Upload of empty file was cancelled.");
                    return; //nothing to do
                }
                if(!File.Exists(fileName)) {
                    Logger.Warn("FTP Upload of non existing file " + fileName + " was cancelled.");
                    return; //nothing to do
                }
                if(!IsConnected) {
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        using(var fileStreamLocal = File.OpenRead(fileName)) {
                            // Only the file-name part of the local path is used remotely; for
                            // example "C:\out\a.txt" is written as "<remote path>/a.txt".
                            using(var fileStreamRemote = _ftpClient.OpenWrite(string.Format("{0}/{1}", _remotePath, Path.GetFileName(fileName)))) {
                                // The file is copied in 8192-byte chunks; a file of 20000 bytes
                                // takes reads of 8192, 8192 and 3616 bytes, then a read of 0 ends
                                // the loop.
                                var buffer = new byte[8192];
                                int bytesRead;
                                while((bytesRead = fileStreamLocal.Read(buffer, 0, buffer.Length)) > 0) {
                                    // Only bytesRead bytes are written, so the shorter final chunk
                                    // does not send stale bytes from the earlier read.
                                    fileStreamRemote.Write(buffer, 0, bytesRead);
                                }
                            }
                        }
                        Logger.Info("FTP Upload of file " + fileName + " was successful.");
                    } catch(Exception ex) {
                        Logger.Error("FTP Upload of file " + fileName + " failed: " + ex.Message);
                    }
                }
            }
        }

        public void DeleteFile(string fileName) {
            using (LogManager.GetTracer(Logger)) {
                if(string.IsNullOrEmpty(fileName)) {
                    Logger.Warn("FTP DeleteFile of empty file was cancelled.");
                    return; //nothing to do
                }
                if(!IsConnected) {
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        _ftpClient.DeleteFile(string.Format("{0}/{1}", _remotePath, fileName));
                        Logger.Info("FTP DeleteFile of file " + fileName + " was successful.");
                    } catch(Exception ex) {
                        Logger.Error("FTP DeleteFile of file " + fileName + " in directory " + _remotePath + " failed: " +
                                     ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the directory under the current remote path; an empty name returns without
        /// connecting.
        /// </summary>
        public void CreateDirectory(string dirName) {
            using (LogManager.GetTracer(Logger)) {
                if(string.IsNullOrEmpty(dirName)) {
                    Logger.Warn("FTP CreateDirectory of empty directory was cancelled.");
                    return; //nothing to do
                }
                if(!IsConnected) {
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        // Only the single name is appended to _remotePath; for example "/in" and
                        // "new" give "/in/new".
                        _ftpClient.CreateDirectory(string.Format("{0}/{1}", _remotePath, dirName));
                        Logger.Info("FTP CreateDirectory of directory " + dirName + " was successful.");
                    } catch(Exception ex) {
                        Logger.Error("FTP CreateDirectory of directory " + dirName + " in directory " + _remotePath +
                                     " failed: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the directory named relative to the current remote path; an empty name returns
        /// without connecting.
        /// </summary>
        public void RemoveDir(string dirName) {
            using (LogManager.GetTracer(Logger)) {
                if(string.IsNullOrEmpty(dirName)) {
                    Logger.Warn("FTP RemoveDir of empty directory was cancelled.");
                    return; //nothing to do
                }
                if(!IsConnected) {
                    Login(); //create connection
                }
                if(IsConnected) {
                    try {
                        // Server-side errors are logged and swallowed, so callers see no failure
                        // from this call.
                        _ftpClient.DeleteDirectory(string.Format("{0}/{1}", _remotePath, dirName));
                        Logger.Info("FTP RemoveDir of directory " + dirName + " was successful.");
                    } catch(Exception ex) {
                        Logger.Error("FTP RemoveDir of directory " + dirName + " in directory " + _remotePath + " failed: " +
                                     ex.Message);
                    }
                }
            }
        }

        #endregion

        //Dispose the underlying FTP client
        public void Dispose() {
            // Disposes the library client directly without going through Close. IsConnected is
            // left as it was and ConnectionReset is not raised.
            _ftpClient.Dispose();
        }
    }
}
