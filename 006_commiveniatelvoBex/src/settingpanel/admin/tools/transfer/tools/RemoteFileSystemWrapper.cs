/*
 * Implements IRemoteFilesystem by running an external command-line executable, found next to the
 * executing assembly, once per operation and reading its text output. Public members mostly
 * forward to private Do* methods. Each of these builds a switch string from Server, ClientId,
 * ClientSecret and the user id, passes it to ReadToolResults, and treats output starting with
 * ERROR as failure. Failures, and every change to the user id, credentials, server, blog or port,
 * go through OnConnectionReset, which raises ConnectionReset and clears IsConnected. ChangeDir
 * keeps the current remote directory in two fields, which RemotePath and RemoteDirectory turn into
 * quoted arguments.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools
{
    public class RemoteFileSystemWrapper : IRemoteFilesystem
    {
		#region Logger

		private static readonly ILog Logger = LogManager.GetLogger(typeof(RemoteFileSystemWrapper));

		#endregion
		/// <summary>
		/// Executable names that ToolPath looks up in the assembly's directory; UseMock selects the
		/// second one.
		/// </summary>
		private const string ToolName = "CloudCom.exe";
		private const string ToolMockName = "CloudComMock.exe";

		#region switches
		// allgemeine switches
		private const string ArgProvider = "-Provider";
		/// <summary>
		/// Every Do* method except DoClearConnectionCache sends provider, client id and client
		/// secret. All of them send -User, except a post to the Twitter provider, which sends the
		/// access token pair instead.
		/// </summary>
		private const string ArgClientId = "-ClientId";
		private const string ArgClientSecret = "-ClientSecret";
		private const string ArgUser = "-User";
		private const string ArgUrl = "-Url";
		private const string ArgIsAuthorized = "-IsAuthorized";
		private const string ArgRequestAuthenticationCode = "-RequestAuthenticationCode";
		private const string ArgSetAuthenticationCode = "-SetAuthenticationCode";
		/// <summary>
		/// ProvidesAuthenticationCode sends the name of -SetAuthenticationCode, without its dash,
		/// as this switch's value.
		/// </summary>
		private const string ArgProvides = "-Provides";

		// filesystem switches
		private const string ArgList = "-List";
		/// <summary>
		/// -Folders is appended to -List to list only subdirectories, or to -Delete to remove a
		/// directory.
		/// </summary>
		private const string ArgDelete = "-Delete";
		private const string ArgFolders = "-Folders";
		private const string ArgUpload = "-Upload";
		private const string ArgTarget = "-Target";
		private const string ArgMakeDir = "-MakeDir";
		private const string ArgFileSize = "-FileSize";

		// post switches
		private const string ArgPost = "-Post";
		private const string ArgMessage = "-Message";
		private const string ArgAccessToken = "-AccessToken";
		private const string ArgAccessTokenSecret = "-AccessSecret";
		/// <summary>
		/// Sent only when posting to the Tumblr provider.
		/// </summary>
		private const string ArgBlog = "-Blog";

		/// <summary>
		/// Sent by DoClearConnectionCache, which omits client id and secret.
		/// </summary>
		private const string ArgResetConnection = "-ResetConnection";
		#endregion
		/// <summary>
		/// Written by the reader threads that ReadToolResults starts, and read only after both
		/// threads are joined.
		/// </summary>
		private string _stdOut;
		private string _stdErr;
		/// <summary>
		/// Overwritten by each tool run; the reader threads reach the process through
		/// _activeProcess.
		/// </summary>
		private ProcessStartInfo _processStartInfo;
		private Process _activeProcess;

		private string ClientId { get; set; }
		private string ClientSecret { get; set; }
		public string AccessToken { get; set; }
		public string AccessTokenSecret { get; set; }
		/// <summary>
		/// Selects the mock executable and switches ChangeDir to backslash paths, with no special
		/// handling of "..".
		/// </summary>
		public bool UseMock { get; set; }

        #region Special Actions for Remote Filesystem
        private string _blog;
        private string _server;
        private int _port;
        /// <summary>
        /// Set only by ChangeDir. Both start null, and RemotePath and RemoteDirectory then use an
        /// empty directory. Outside mock mode _currentDirectory is stored wrapped in quotes, while
        /// the slash-terminated form only ever gets an opening quote; the log lines add the closing
        /// quote themselves.
        /// </summary>
        private string _currentDirectory;
        private string _currentDirectoryWithSlashTerminated;

        /// <summary>
        /// Runs the tool with -FileSize for the name resolved against the current directory, and
        /// parses the trimmed output as a long. ToolPath is read before the name check, so a
        /// missing executable throws even for an empty name.
        /// </summary>
        private long DoGetFileSize(string fileName)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			if (string.IsNullOrEmpty(fileName)) {
				Logger.Error( "GetFileSize File name empty");
				return 0;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgFileSize + " " + RemotePath(fileName);

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem GetFileSize file " + _currentDirectoryWithSlashTerminated +fileName + "\" Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem GetFileSize file " + _currentDirectoryWithSlashTerminated + fileName + "\" OK: " + answer);
			}

			// An ERROR answer cannot parse as a number either, so failures and unreadable output
			// both return 0. For example, output "1024" returns 1024, and "ERROR x" returns 0.
			if (!long.TryParse(answer, out long length))
			{
				Logger.Error( "could not parse  " + answer + " as long value");
				length = 0;
			}

			return length;
            }
		}

		/// <summary>
		/// The local file must exist. Only the current directory is sent as -Target; no remote file
		/// name is passed.
		/// </summary>
		private void DoUploadFile(string fileName)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			if (string.IsNullOrEmpty(fileName)) {
				Logger.Error( "Upload File name empty");
				return;
			}

			if (!File.Exists(fileName)) {
				Logger.Error( "Upload File: " + fileName + " does not exist");
				return;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgUpload + " " + QuoteArgument(fileName) + " ";
			args += ArgTarget + " " + RemoteDirectory();

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem Upload file " + fileName + " Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem Upload file " + fileName + " OK: " + answer);
				
			}
            }
		}

		/// <summary>
		/// An empty comment only logs a warning and is sent as an empty quoted argument. For the
		/// Twitter provider the access token and its secret replace -User; Login requires both of
		/// these for that provider.
		/// </summary>
		private void DoPostFile(string fileName, string comment)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			if (string.IsNullOrEmpty(fileName)) {
				Logger.Error( "Post File name empty");
				return;
			}

			if (string.IsNullOrEmpty(comment)) {
				Logger.Warn( "Post with Comment empty");
			}

			if (!File.Exists(fileName)) {
				Logger.Error( "Post File: " + fileName + " does not exist");
				return;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			if (Server == "Twitter") {
				args += ArgAccessToken + " " + QuoteArgument(AccessToken) + " ";
				args += ArgAccessTokenSecret + " " + QuoteArgument(AccessTokenSecret) + " ";
			} else {
				args += ArgUser + " " + QuoteArgument(_userId) + " ";
			}

			args += ArgPost + " " + QuoteArgument(fileName) + " ";
			args += ArgMessage + " " + QuoteArgument(comment) + " ";
			if (Server == "Tumblr") {
				args += ArgBlog + " " + QuoteArgument(Blog) + " ";
			}

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem Post file " + fileName + " with comment: " + comment + " Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem Post file " + fileName + " with comment: " + comment + " OK: " + answer);
			}
            }
		}

		/// <summary>
		/// Returns true only when the trimmed output is exactly YES; any other text, including
		/// ERROR, gives false. An ERROR also discards the stored authentication code, so
		/// DoSetAuthenticationCode refuses to run until a new code is set.
		/// </summary>
		private bool DoGetIsAuthorized()
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;
			if (string.IsNullOrEmpty(_userId)) {
				Logger.Warn( "Remote Filesystem IsAuthorized failed, no user id given ");
				return false;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgIsAuthorized;

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem IsAuthorized " + _userId + " Error: " + answer);
				_authentictaionCode = "";
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem IsAuthorized " + _userId + "  Returns: " + answer);
			}
			return (answer == "YES" ? true : false);
            }
		}

		/// <summary>
		/// Asks the tool whether the provider supports the given option. Unlike the other requests,
		/// an ERROR answer here is only logged and does not reset the connection.
		/// </summary>
		private bool DoGetProvides(string commandOption)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;
			if (string.IsNullOrEmpty(_userId)) {
				Logger.Warn( "Remote Filesystem Provides failed, no user id given ");
				return false;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgProvides + " " + QuoteArgument(commandOption);

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem Provides " + _userId + " Error: " + answer);
			}
			else
			{
				Logger.Info( "Remote Filesystem Provides " + _userId + "  Returns: " + answer);
			}
			return (answer == "YES" ? true : false);
            }
		}

		/// <summary>
		/// Reading ProvidesAuthenticationCode starts an extra tool run before this request, and
		/// -Url is added when that run answers YES. The stored code is cleared whatever the
		/// outcome. On success the whole trimmed output is returned as url.
		/// </summary>
		private bool DoRequestAuthenticationCode(out string url)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;
			url = "";
			if (string.IsNullOrEmpty(_userId)) {
				Logger.Warn( "Remote Filesystem DoRequestAuthenticationCode failed, no user id given ");
				return false;
			}

			if (string.IsNullOrEmpty(ClientId)) {
				Logger.Warn( "Remote Filesystem DoRequestAuthenticationCode failed, no ClientID given ");
				return false;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgRequestAuthenticationCode + " ";

			if (ProvidesAuthenticationCode) {
				args += ArgUrl;
			}

			var answer = ReadToolResults(cmd, args);
			var success = false;
			_authentictaionCode = "";
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem RequestAuthenticationCode " + _userId + " Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem RequestAuthenticationCode " + _userId + "  Returns: " + answer);
				url = answer;
				success = true;
			}

			return success;
            }
		}

		/// <summary>
		/// All four values must be non-empty. The code itself comes from the AuthenticationCode
		/// setter. Unlike the other requests, answers here pass through MaskSecrets before they are
		/// logged.
		/// </summary>
		private bool DoSetAuthenticationCode()
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;
			if (string.IsNullOrEmpty(_userId)) {
				Logger.Warn( "Remote Filesystem DoSetAuthenticationCode failed, no user id given ");
				return false;
			}

			if (string.IsNullOrEmpty(ClientId)) {
				Logger.Warn( "Remote Filesystem DoSetAuthenticationCode failed, no ClientID given ");
				return false;
			}

			if (string.IsNullOrEmpty(ClientSecret)) {
				Logger.Warn( "Remote Filesystem DoSetAuthenticationCode failed, no ClientSecret given ");
				return false;
			}

			if (string.IsNullOrEmpty(_authentictaionCode)) {
				Logger.Warn( "Remote Filesystem DoSetAuthenticationCode failed, no authentictaionCode given ");
				return false;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgSetAuthenticationCode + " " + QuoteArgument(_authentictaionCode);

			var answer = ReadToolResults(cmd, args);
			var success = false;
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem DoSetAuthenticationCode Error: " + MaskSecrets(answer));
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem DoSetAuthenticationCode  Returns: " + MaskSecrets(answer));
				success = true;
			}

			return success;
            }
		}

		
		/// <summary>
		/// Output is split on newline, since ReadToolResults has already turned CRLF into LF. Empty
		/// lines are dropped, and the rest is sorted with the default string comparer, so
		/// "b.jpg\na.jpg" gives [a.jpg, b.jpg]. An ERROR answer yields an empty array rather than
		/// an exception.
		/// </summary>
		private string[] DoGetDirectoryList(bool subDirectoriesOnly)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgList + " " + RemoteDirectory() + " ";
			if (subDirectoriesOnly) {
				args += ArgFolders;
			}

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem List " + _currentDirectory + " Error: " + answer);
				OnConnectionReset();
				return new string[0];
			}
			else
			{
				Logger.Info( "Remote Filesystem List " + _currentDirectory + " Returns: " + answer);
			}


			var lines = answer.Split('\n');
			var sortedList = new List<string>();
            foreach (var l in lines)
			{
				if (!string.IsNullOrEmpty(l)) {
					sortedList.Add(l);
				}
			}
			sortedList.Sort();
            return sortedList.ToArray();
            }
		}

		
		/// <summary>
		/// subDirectoriesOnly adds -Folders: DeleteFile passes false and RemoveDir passes true. The
		/// target is named relative to the current directory.
		/// </summary>
		private void DoDelete(string fileName, bool subDirectoriesOnly)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			if (string.IsNullOrEmpty(fileName)) {
				Logger.Error( "Delete File name empty");
				return;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgDelete + " " + RemotePath(fileName) + " ";
			if (subDirectoriesOnly) {
				args += ArgFolders;
			}

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem Delete " + _currentDirectoryWithSlashTerminated + fileName + "\" Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem Delete " + _currentDirectoryWithSlashTerminated + fileName + "\" Returns: " + answer);
			}
            }
		}

		
		/// <summary>
		/// The new directory is named relative to the current directory through RemotePath.
		/// </summary>
		private void DoCreateDir(string dirName)
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			if (string.IsNullOrEmpty(dirName)) {
				Logger.Error( "Create Directory name empty");
				return;
			}

			var args = "";
			args += ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgClientId + " " + QuoteArgument(ClientId) + " ";
			args += ArgClientSecret + " " + QuoteArgument(ClientSecret) + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";
			args += ArgMakeDir + " " + RemotePath(dirName);

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem CreateDir " + _currentDirectoryWithSlashTerminated + dirName +"\" Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem CreateDir " + _currentDirectoryWithSlashTerminated + dirName + "\" Returns: " + answer);
			}
            }
		}

		/// <summary>
		/// Sends only the provider, the reset switch and the user. ClearConnectionCache calls
		/// OnConnectionReset again afterwards, so on ERROR the ConnectionReset event is raised
		/// twice.
		/// </summary>
		private void DoClearConnectionCache()
		{
            using (LogManager.GetTracer(Logger))
            {
			var cmd = ToolPath;

			var args = ArgProvider + " " + QuoteArgument(Server) + " ";
			args += ArgResetConnection + " ";
			args += ArgUser + " " + QuoteArgument(_userId) + " ";

			var answer = ReadToolResults(cmd, args);
			if (answer.StartsWith("ERROR"))
			{
				Logger.Error( "Remote Filesystem ClearConnectionCache  Error: " + answer);
				OnConnectionReset();
			}
			else
			{
				Logger.Info( "Remote Filesystem ClearConnectionCache returns: " + answer);
			}
            }
		}

	    #endregion

	    #region Helpers

		/// <summary>
		/// Evaluated on every tool run, so UseMock can change between calls. A missing executable
		/// throws a plain Exception, which the Do* methods let propagate to their callers.
		/// </summary>
		private string ToolPath
		{
			get
			{
                using (LogManager.GetTracer(Logger))
                {
				var path = EmbeddedToolPath;
				path = Path.Combine(path, UseMock ? ToolMockName : ToolName);
				if (!File.Exists(path))
				{
					throw new Exception("Embedded tool nicht gefunden: " + path);
				}
				return path;
                }
			}
		}

	/// <summary>
	/// The directory of the assembly containing this class, taken from Assembly.Location.
	/// </summary>
	private static string EmbeddedToolPath
		{
			get
			{
                using (LogManager.GetTracer(Logger))
                {
				var myLocation = Assembly.GetExecutingAssembly().Location;
				var path = Path.GetDirectoryName(myLocation);
				Logger.Info( "Embedded Tool in " + path);
				return path;
                }
			}
		}

		/// <summary>
		/// Wraps a value in double quotes following the usual Windows command-line parsing rules.
		/// Backslashes are doubled only before a quote or the closing quote, and each quote gets an
		/// escaping backslash. Backslashes are counted rather than copied, so the count is known
		/// when the next character arrives. Example: a, backslash, quote, b becomes "a\\\"b"; null
		/// or empty becomes "".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			if (string.IsNullOrEmpty(value)) {
				return "\"\"";
			}

			var quoted = new StringBuilder("\"");
			var backslashes = 0;
			foreach (var ch in value)
			{
				if (ch == '\\') {
					backslashes++;
					continue;
				}

				if (ch == '"') {
					quoted.Append('\\', backslashes * 2 + 1);
				} else {
					quoted.Append('\\', backslashes);
				}
				quoted.Append(ch);
				backslashes = 0;
			}
			// Trailing backslashes are doubled so the closing quote is not read as escaped;
			// C:\dir\ becomes "C:\dir\\".
			quoted.Append('\\', backslashes * 2);
			quoted.Append('"');
			return quoted.ToString();
		}

		/// <summary>
		/// Strips the opening quote that ChangeDir stores, appends the name and quotes the result.
		/// For example, a stored prefix of quote-photos/ with a.jpg gives "photos/a.jpg".
		/// </summary>
		private string RemotePath(string name)
		{
			var directory = (_currentDirectoryWithSlashTerminated ?? "").Replace("\"", "");
			return QuoteArgument(directory + name);
		}

		/// <summary>
		/// Quotes the current directory itself, for list and upload. Before any ChangeDir this is
		/// the empty quoted argument.
		/// </summary>
		private string RemoteDirectory()
		{
			return QuoteArgument((_currentDirectory ?? "").Replace("\"", ""));
		}

		/// <summary>
		/// Replaces each non-empty client secret, access token, token secret and stored
		/// authentication code with ***. ClientId and the user id stay visible.
		/// </summary>
		private string MaskSecrets(string text)
		{
			if (string.IsNullOrEmpty(text)) {
				return text;
			}

			foreach (var secret in new[] { ClientSecret, AccessToken, AccessTokenSecret, _authentictaionCode })
			{
				if (!string.IsNullOrEmpty(secret)) {
					text = text.Replace(secret, "***");
				}
			}
			return text;
		}

		/// <summary>
		/// Each reader blocks until the process closes its stream. Running both on separate threads
		/// stops one full pipe from stalling the other while the tool runs.
		/// </summary>
		private void CheckErrorsOfToolThread()
		{
            using (LogManager.GetTracer(Logger))
            {
			if (_activeProcess != null) {
				_stdErr = _activeProcess.StandardError.ReadToEnd();
			}
            }
		}
		

		private void CheckOutputOfToolThread()
		{
            using (LogManager.GetTracer(Logger))
            {
			if (_activeProcess != null) {
				_stdOut = _activeProcess.StandardOutput.ReadToEnd();
			}
            }
		}

		/// <summary>
		/// Starts the tool without a window, with both streams redirected and decoded using code
		/// page 437. It reads the streams on two threads and waits for exit. It then returns stdout
		/// followed by stderr, with CRLF turned into LF and surrounding whitespace trimmed.
		/// </summary>
		private string ReadToolResults(string cmd, string args)
		{
            using (LogManager.GetTracer(Logger))
            {
				Logger.Info( "Starte Tool: " + cmd);
				Logger.Info( "Argumente  : " + MaskSecrets(args));
				_processStartInfo = new ProcessStartInfo(cmd, args)
				{
					CreateNoWindow = true,
					UseShellExecute = false,
					RedirectStandardOutput = true,
					RedirectStandardError = true,
					StandardOutputEncoding = Encoding.GetEncoding(437),
					StandardErrorEncoding = Encoding.GetEncoding(437)
				};
				// The threads are created before the process but started only after _activeProcess
				// is assigned, because their methods read that field.
				var errorReader = new Thread(CheckErrorsOfToolThread);
				var outputReader = new Thread(CheckOutputOfToolThread);
				_activeProcess = Process.Start(_processStartInfo);
				if (_processStartInfo.RedirectStandardError) {
					errorReader.Start();
				}

				if (_processStartInfo.RedirectStandardOutput) {
					outputReader.Start();
				}

				_activeProcess?.WaitForExit();

				errorReader.Join();
				outputReader.Join();

				// Because stderr is appended after stdout, an ERROR written to stderr reaches the
				// callers' prefix check only when stdout is empty or whitespace.
				var stdOut = _stdOut + _stdErr;
				stdOut = stdOut.Replace("\r\n", "\n").Trim();

				return stdOut;
            }
		}
		#endregion

		#region IRemote Filesystem implementation
		public event RemoteFileSystemConnectionResetEvent ConnectionReset;

		#region Loginprocess

		/// <summary>
		/// Handlers run while IsConnected still holds its previous value.
		/// </summary>
		private void OnConnectionReset()
        {
            using (LogManager.GetTracer(Logger))
            {
			ConnectionReset?.Invoke();
			IsConnected = false;
            }
		}
		/// <summary>
		/// Throws RemoteFilesystemException when ClientId or ClientSecret is empty, and for the
		/// Twitter provider also when either access token value is empty. That provider counts as
		/// connected without running the tool. Every other provider runs one IsAuthorized request
		/// and is connected only on YES.
		/// </summary>
		public bool Login()
		{
            using (LogManager.GetTracer(Logger))
            {
			if (string.IsNullOrEmpty(ClientId)) {
				throw new RemoteFilesystemException("ClientID empty");
			}

			if (string.IsNullOrEmpty(ClientSecret)) {
				throw new RemoteFilesystemException("ClientSecret empty");
			}

			if (Server == "Twitter") {
				if (string.IsNullOrEmpty(AccessToken)) {
					throw new RemoteFilesystemException("Access Token empty");
				}
				if (string.IsNullOrEmpty(AccessTokenSecret)) {
					throw new RemoteFilesystemException("AccessToken Secret empty");
				}
			}
			IsConnected = false;
			if (Server == "Twitter") {
				IsConnected = true;
			} else if (IsAuthorized) {
				IsConnected = true;
			}

			return IsConnected;
            }
		}

		/// <summary>
		/// Runs no tool; it only raises ConnectionReset and clears IsConnected.
		/// </summary>
		public void Close()
    {
        using (LogManager.GetTracer(Logger))
        {
			OnConnectionReset();
        }
		}

		public void ClearConnectionCache()
    {
        using (LogManager.GetTracer(Logger))
        {
			DoClearConnectionCache();
			OnConnectionReset();
        }
		}

		private string _userId;
		/// <summary>
		/// Setting the user id goes through OnConnectionReset, as do Username, Password, Server,
		/// Blog and Port, even when the new value equals the old one.
		/// </summary>
		public string UserId
		{
			get=>_userId; set
			{
				_userId = value;
				OnConnectionReset();

			}
		}


        private string _authentictaionCode;
		/// <summary>
		/// Write-only. It first runs the Provides query, and if the provider does not support
		/// setting a code, the value is silently dropped. Otherwise the code is stored and sent. A
		/// failure throws RemoteFilesystemException, while success marks the instance connected
		/// without a Login call.
		/// </summary>
		public string AuthenticationCode {
			set
            {
                using (LogManager.GetTracer(Logger))
                {
                if (ProvidesAuthenticationCode == false)
					return;

				_authentictaionCode = value;
				var success = SetAuthenticationCode();
				if (!success) {
					throw new RemoteFilesystemException("Setzen des Authentcationcodes fehlgeschlagen.");
				}
			
				IsConnected = true;
                }
			}
		}
		#endregion
		/// <summary>
		/// Username and Password are the values sent as -ClientId and -ClientSecret, not the user
		/// id sent as -User.
		/// </summary>
		public string Username { get=>ClientId; set
			{
				ClientId = value;
				OnConnectionReset();
			}
		}

		public string Password{ get=> ClientSecret; set
			{
				ClientSecret = value;
				OnConnectionReset();
			}
		}

		public string Server{ get=>_server; set
			{
				_server = value;
				OnConnectionReset();
			}
		}

		public string Blog { get => _blog; set
			{
				_blog = value;
				OnConnectionReset();
			} }

		
		public int Timeout { get; set; }

		public int Port { get => _port; set
			{
				_port = value;
				OnConnectionReset();
			} }

		public bool BinaryMode { get; set; }

		public bool IsConnected { get; private set; }

		/// <summary>
		/// Not cached; each read runs the tool.
		/// </summary>
		public bool IsAuthorized { get
            {
                using (LogManager.GetTracer(Logger))
                {
                return DoGetIsAuthorized();
                }
			} }

		/// <summary>
		/// Not cached; each read runs the tool with -Provides SetAuthenticationCode.
		/// </summary>
		public bool ProvidesAuthenticationCode { get
            {
                using (LogManager.GetTracer(Logger))
                {
                return DoGetProvides(ArgSetAuthenticationCode.Substring(1));
                }
			} }


		public bool RequestAuthenticationCode(out string url)
    {
        using (LogManager.GetTracer(Logger))
        {
			return DoRequestAuthenticationCode(out url);
        }
		}

		public bool SetAuthenticationCode()
    {
        using (LogManager.GetTracer(Logger))
        {
			return DoSetAuthenticationCode();
        }
		}

		public string[] GetFileList()
    {
        using (LogManager.GetTracer(Logger))
        {
			return DoGetDirectoryList(false);
        }
		}

		public string[] GetDirectories()
    {
        using (LogManager.GetTracer(Logger))
        {
			return DoGetDirectoryList(true); 
        }
		}

		public long GetFileSize(string fileName)
    {
        using (LogManager.GetTracer(Logger))
        {
			return DoGetFileSize(fileName);
        }
		}

		/// <summary>
		/// Non-mock example: /photos/album/ loses its leading and trailing slash and is stored as
		/// "photos/album", with a slash-terminated form of quote-photos/album/. A following ".."
		/// cuts at the last slash, giving "photos" and quote-photos/. From a directory without a
		/// slash it goes to the root, where both values are empty before quoting.
		/// </summary>
		public void ChangeDir(string newDirName)
		{
            using (LogManager.GetTracer(Logger))
            {
			// first cut " to avoid double " in path
			var newDir = newDirName.Replace("\"", "");

			// Quotes added by a previous call are stripped before the path is edited.
			_currentDirectory = (!string.IsNullOrEmpty(_currentDirectory) ? _currentDirectory.Replace("\"", "") : "");


			// In mock mode ".." takes the else branch and is stored as a literal directory name.
			if (!UseMock && newDir == "..") {
				// up one folder for OwnCloud (or Mivenia )
				if (_currentDirectory.Contains("/")) {
					var lastIndex = _currentDirectory.LastIndexOf('/');
					_currentDirectory = _currentDirectory.Substring(0, lastIndex);
					if (_currentDirectory == "/") {
						_currentDirectoryWithSlashTerminated = _currentDirectory = "";
                    } else
                    {
                        _currentDirectoryWithSlashTerminated = _currentDirectory + "/";

                    }
				} else {
					_currentDirectoryWithSlashTerminated = _currentDirectory = "";
				}
			} else {
				// The slash-terminated form is taken before double backslashes are collapsed. In
				// mock mode it keeps backslash separators, so dir/sub gives dir\sub\.
				_currentDirectory = newDir.Replace('/', '\\');
				_currentDirectoryWithSlashTerminated = _currentDirectory + "\\";
				_currentDirectory = _currentDirectory.Replace("\\\\", "\\");
				// Outside mock mode, backslashes become slashes and a single leading and trailing
				// slash are removed.
				if (!UseMock) {
					_currentDirectory = _currentDirectory.Replace("\\", "/");
					if (_currentDirectory == "/") {
						_currentDirectory = "";
					} else if (_currentDirectory.StartsWith("/")) {
						_currentDirectory = _currentDirectory.Substring(1);
					}

                    if (_currentDirectory.EndsWith("/"))
                    {
                        _currentDirectory = _currentDirectory.Substring(0, _currentDirectory.Length - 1);
                    }

					// The root gets an empty prefix rather than "/", so RemotePath then yields the
					// bare name.
					_currentDirectoryWithSlashTerminated = _currentDirectory;
					if (!string.IsNullOrEmpty(_currentDirectoryWithSlashTerminated)) {
						_currentDirectoryWithSlashTerminated += "/";
					}
				}
			}

			// Only the non-mock directory is fully quoted. The slash-terminated form gets just an
			// opening quote, which RemotePath strips before use.
			if (!UseMock) {
				_currentDirectory = "\"" + _currentDirectory + "\"";
				_currentDirectoryWithSlashTerminated = "\"" + _currentDirectoryWithSlashTerminated;
			} else {
				_currentDirectoryWithSlashTerminated = "\"" + _currentDirectoryWithSlashTerminated;
			}
		Logger.Info( "Wechsel in das Cloudverzeichnis: "+ _currentDirectory + " mit / abgeschlossen: " + _currentDirectoryWithSlashTerminated);
            }
		}

		/// <summary>
		/// Uploads into the current directory set by ChangeDir.
		/// </summary>
		public void Upload(string fileName)
    {
        using (LogManager.GetTracer(Logger))
        {
			DoUploadFile(fileName);
        }
		}

		/// <summary>
		/// Posts to the provider given by Server. The Blog value is used only for the Tumblr
		/// provider.
		/// </summary>
		public void Post(string fileName, string comment)
    {
        using (LogManager.GetTracer(Logger))
        {
			DoPostFile(fileName, comment);
        }
		}

		public void DeleteFile(string fileName)
    {
        using (LogManager.GetTracer(Logger))
        {
			DoDelete(fileName, false);
        }
		}

		public void CreateDirectory(string dirName)
    {
        using (LogManager.GetTracer(Logger))
        {
			DoCreateDir(dirName);
        }
		}

		/// <summary>
		/// Uses the same -Delete request as DeleteFile, with -Folders added.
		/// </summary>
		public void RemoveDir(string dirName)
    {
        using (LogManager.GetTracer(Logger))
        {
			DoDelete(dirName, true);
        }
		}
		#endregion
	}
}
