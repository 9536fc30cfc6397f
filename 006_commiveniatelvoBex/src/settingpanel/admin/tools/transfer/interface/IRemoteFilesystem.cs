using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface
{
    /// <summary>
    /// One connection to a remote server for FTP upload, posting or blogging. Members for one kind
    /// of server need not apply to the others. Operations after Login act on the current remote
    /// directory.
    /// </summary>
    public interface IRemoteFilesystem
    {
        /// <summary>
        /// Raised when the connection is reset; handlers get no arguments, so they must read any
        /// state from this object.
        /// </summary>
        event RemoteFileSystemConnectionResetEvent ConnectionReset;

        bool Login();

        /// <summary>
        /// Asks for an authentication code and returns in url where the user can get it. Only
        /// meaningful when ProvidesAuthenticationCode is true.
        /// </summary>
        bool RequestAuthenticationCode(out string url);

        bool ProvidesAuthenticationCode { get; }

        void Close();

        void ClearConnectionCache();

        /// <summary>
        /// Write-only: the code obtained by the user is set here, after RequestAuthenticationCode,
        /// and cannot be read back.
        /// </summary>
        string AuthenticationCode { set; }


        /// <summary>
        /// Separate from Username; set both where the server needs them.
        /// </summary>
        string UserId { get; set; }

        /// <summary>
        /// Der Benutzername, der zum Einloggen auf dem Server verwendet werden soll.
        /// </summary>
        string Username { get; set; }

        /// <summary>
        /// Das Kennwort zum Einloggen auf dem FTP-Server.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Das Access Token zum Einloggen auf dem Twitter-Server.
        /// </summary>
        string AccessToken { get; set; }

        /// <summary>
        /// Das Access Token Secret zum Einloggen auf dem Twitter-Server.
        /// </summary>
        string AccessTokenSecret { get; set; }

        /// <summary>
        /// Der Rechnername, auf den sich hinterher alle Operationen beziehen.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Blog to post to, used alongside Server.
        /// </summary>
        string Blog { get; set; }

        /// <summary>
        /// Der Timeout-Wert (in Millisekunden) zur Kommunikation mit dem FTP-Server.
        /// </summary>
        int Timeout { get; set; }

        /// <summary>
        /// Die TCP-Portnummer, die vom FTP-Server für die Anfragen verwendet werden soll.
        /// </summary>
        int Port { get; set; }

        /// <summary>
        /// Gibt an ob die Binary-Übertragung aktiviert ist.
        /// </summary>
        bool BinaryMode { get; set; }

        /// <summary>
        /// Tells whether a connection is currently open, for example before calling GetFileList.
        /// </summary>
        bool IsConnected { get; }


        /// <summary>
        /// Gibt an ob der Korrespondent zum Test stattdessen gemockt werden soll. 
        /// </summary>
        bool UseMock { get; set; }


        /// <summary>
        /// Liefert die im aktuellen Verzeichnis des Servers enthaltenen Verzeichnisse und Dateien.
        /// </summary>
        string[] GetFileList();

        /// <summary>
        /// Nachdem eine Verbindung mit <see cref="Login" /> hergestellt wurde, wird mit dieser Funktion
        /// eine Liste der im aktuellen Verzeichnis des FTP-Servers enthaltenen Verzeichnisse angefordert.
        /// </summary>
        string[] GetDirectories();

        /// <summary>
        /// Size of a file on the server, as a long so that files over 2 GB fit.
        /// </summary>
        long GetFileSize(string fileName);

        /// <summary>
        /// Nachdem eine Verbindung mit
        /// <see cref="Login" />
        /// hergestellt wurde, wird in der angegebenen remoteDir gewechselt. Wird das ChangeDir-Kommando
        /// verwendet, so liefert
        /// <see cref="GetFileList" />
        /// die im aktuellen Verzeichnis des FTP-Servers enthaltenen Verzeichnisse und Dateien.
        /// </summary>
        /// <param name="dirName">Das anzuwählende Verzeichnis</param>
        void ChangeDir(string dirName);

        /// <summary>
        /// Die im lokalen Dateisystem angegebene Datei wird auf den FTP-Server übertragen.
        /// </summary>
        /// <param name="fileName">Der vollständige Pfadname der hochzuladenden Datei (z.B. <c>C:\Temp\test.txt</c>)</param>
        void Upload(string fileName);

        /// <summary>
        /// Die im lokalen Dateisystem angegebene Datei wird auf den Twitter-Server übertragen.
        /// </summary>
        /// <param name="fileName">Der vollständige Pfadname der hochzuladenden Datei (z.B. <c>C:\Temp\test.jpg</c>)</param>
        void Post(string fileName, string comment);

        /// <summary>
        /// Die angegebene Datei im aktuellen Verzeichnis wird vom FTP-Server gelöscht.
        /// </summary>
        /// <param name="fileName">Name der zu löschenden Datei (z.B. test.txt)</param>
        void DeleteFile(string fileName);

        /// <summary>
        /// Das im aktuellen Verzeichnis angegebene Unterverzeichnis wird auf dem FTP-Server angelegt.
        /// </summary>
        /// <param name="dirName">Name des zu erstellenenden Verzeichnisses</param>
        void CreateDirectory(string dirName);

        /// <summary>
        /// Das angegebene Unterverzeichnis im aktuellen Verzeichnis wird vom FTP-Server entfernt.
        /// </summary>
        /// <param name="dirName">Name des zu entfernenden Verzeichnisses</param>
        void RemoveDir(string dirName);
    }
}
