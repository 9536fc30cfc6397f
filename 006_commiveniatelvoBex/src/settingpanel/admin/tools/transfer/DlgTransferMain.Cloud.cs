/*
 * Handles the cloud-storage side of the transfer dialog: connecting to a provider, browsing,
 * deleting and creating remote files and folders, and starting cloud uploads. Connecting first
 * checks the installed .NET Framework release, which decides whether `_cloudClient` runs against
 * the real service or a mock. It then picks the client credentials for the selected provider and
 * either logs in with cached data or runs an authentication-code step. Shared state is
 * `_cloudClient`, `_cloudWorkingDirectory`, `_authCode` and the tree and list controls. Most
 * operations catch any exception, show it, and call `ResetCloudConnection`, which puts the UI back
 * into its disconnected state.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
	/// <summary>
	/// Load Dialog for Transfer (Upload and Download) to and from Desktop
	/// </summary>
	public partial class DlgTransferMain : SettingPanelBase
	{
		/// <summary>
		/// Right-click asks for confirmation and then clears the cached connection data, so
		/// credentials must be entered again on the next login. Left-click only closes the
		/// connection. Other mouse buttons do nothing.
		/// </summary>
		private void BtnCancelConnectionCloudMouseDown(object sender, MouseEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.Button == MouseButtons.Right)
				{
					if (XMessageBox.Show(@"Zurücksetzen der Verbindungsdaten" + Environment.NewLine + Environment.NewLine +
						@"Durch den Rechtsklick auf die Schaltfläche setzen Sie Ihre Verbindungsdaten komplett zurück." + Environment.NewLine +
						@"Diese´müssen dann beim nächsten Anmelden am Cloudserver erneut eingegeben werden." + Environment.NewLine + Environment.NewLine +
						@"Möchten Sie fortfahren?", @"Verbindungsdaten zurücksetzen",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question, true, @"miveniaTransfer.htm#SchaltflaechenCloud") != DialogResult.Yes)
						return;
					DisconnectCloudServer(true);
				}

				if (e.Button == MouseButtons.Left)
				{
					DisconnectCloudServer(false);
				}
			}
		}

		/// <summary>
		/// `resetCache` chooses between `ClearConnectionCache` and `Close`; one of them is called,
		/// never both. The `finally` block runs `ResetCloudConnection` even when the disconnect
		/// throws, so the UI always ends up disconnected.
		/// </summary>
		private void DisconnectCloudServer(bool resetCache)
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					_cloudWorkingDirectory = "/";
					if (resetCache)
					{
						_cloudClient.ClearConnectionCache();
					}
					else
					{
						_cloudClient.Close();
					}
				}
				catch (Exception ex)
				{
					XMessageBox.Show(@"Problem beim Abmelden vom Cloud Server" + Environment.NewLine + @"Fehler: " + ex.Message);
				}
				finally
				{
					ResetCloudConnection();
				}
			}
		}

		/// <summary>
		/// Changes only UI and local fields and never calls the client. Clearing `_authCode` makes
		/// the next `ConnectCloudServer` request a fresh authentication code if login fails.
		/// </summary>
		private void ResetCloudConnection()
		{
			using (LogManager.GetTracer(Logger))
			{
				StatusMessage = "Keine Verbindung zur Cloud";
				_cloudWorkingDirectory = "/";
				StatusMessage2 = @"";
				_authCode = "";
				_treeCloud.Nodes.Clear();
				listFilesCloud.Items.Clear();
				_btnConnectCloud.Visible = true;
				_btnConnectCloud.Enabled = true;
				btnCancelConnectionCloud.Visible = false;
				_btnUploadCloud.Enabled = false;
				_btnUploadCloudPAI.Enabled = false;
				_btnCreateDirectoryCloud.Enabled = false;
				EnableCloudDeleteButton(false);
			}
		}

		/// <summary>
		/// Resets the UI only while the client still reports itself connected; otherwise it does
		/// nothing.
		/// </summary>
		private void CloudClientConnectionReset()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_cloudClient.IsConnected)
				{
					ResetCloudConnection();
				}
			}
		}

		/// <summary>
		/// Login flow: choose credentials for the provider, then try `Login`. If that fails, either
		/// request a new authentication code or reuse the one already accepted, and hand it to the
		/// client. Finally switch to the root folder and show its contents. Any exception along the
		/// way shows a message and resets the UI.
		/// </summary>
		private void ConnectCloudServer()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Becomes true only when the settings hold both values for the selected provider.
				var credsDefined = false;

				using (Suspender.Suspend(this))
				{
					try
					{
						_cloudBaseDirectory = "/";
						_cloudWorkingDirectory = "/";
						// The provider names below are compared exactly and case-sensitively. For
						// any other provider text, `Username` and `Password` keep whatever they
						// held before.
						_cloudClient.Server = cbCloudProvider.Text.Trim();
						_cloudClient.UserId = _lblCurrentUserIdCloud.Text;

						if (_cloudClient.Server == @"GoogleDrive")
						{
							if (!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.CloudGooglClientId) &&
								!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.CloudGooglClientSecret))
							{
								_cloudClient.Username = MiveniaTransferSettings.Instance.CloudGooglClientId;
								_cloudClient.Password = MiveniaTransferSettings.Instance.CloudGooglClientSecret;
								credsDefined = true;
							}
						}
						else if (_cloudClient.Server == @"DropBox")
						{
							if (!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.CloudDropBoxAppId) &&
								!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.CloudDropBoxSecret))
							{
								_cloudClient.Username = MiveniaTransferSettings.Instance.CloudDropBoxAppId;
								_cloudClient.Password = MiveniaTransferSettings.Instance.CloudDropBoxSecret;
								credsDefined = true;
							}
						}

						// Falls back to the fixed values written below when the settings for the
						// chosen provider are incomplete.
						if (!credsDefined)
						{
							//Take hardcoded values
							if (_cloudClient.Server == @"GoogleDrive")
							{
								_cloudClient.Username = @"YOUR_GOOGLE_CLIENT_ID";
								_cloudClient.Password = @"YOUR_GOOGLE_CLIENT_SECRET";
							}
							else if (_cloudClient.Server == @"DropBox")
							{
								_cloudClient.Username = @"YOUR_DROPBOX_APP_KEY";
								_cloudClient.Password = @"YOUR_DROPBOX_APP_SECRET";
							}
						}

						// When `_authCode` is already set, for example by `AcceptAuthCode`, no new
						// code is requested and that value goes straight to the client. Whether or
						// not `Login` succeeded, execution then continues to `ChangeDir`.
						if (!_cloudClient.Login())
						{
							// Could notlogin with cached access token
							// Needs Authenticationcode?
							if (string.IsNullOrEmpty(_authCode))
							{
								// No Authenticationcode till now
								_btnConnectCloud.Enabled = false;

								// Uploads stay disabled during authentication; nothing in this
								// method turns them back on.
								_btnUploadCloud.Enabled = false;
								_btnUploadCloudPAI.Enabled = false;

								// Try to get a new one
								if (_cloudClient.RequestAuthenticationCode(out var loginUrl))
								{
									// A code request succeeded, so the user-id controls are
									// swapped for the code-entry controls. `_authCode` is cleared
									// so only a value from this round is used.
									btnAuthenticateUserCloud.Visible = false;
									_lblCurrentUserIdCloud.Visible = false;
									txtEnterAuthCodeCloud.Text = "";
									txtEnterAuthCodeCloud.Visible = true;
									_lblAuthenticodeCloud.Visible = true;
									btnAcceptAuthCodeCloud.Visible = true;
									_authCode = "";
									// The provider returns the code through the embedded browser
									// dialog. Cancel restores the user-id controls and resets the
									// connection. If the dialog closes without a token, the method
									// returns with the code-entry controls still shown and the
									// connect button still disabled. In that state only
									// `AcceptAuthCode` re-enables connecting.
									if (_cloudClient.ProvidesAuthenticationCode)
									{
										// Login via User Auth and go back to authcode
										var browser = new DlgBrowser(loginUrl);
										var res = browser.ShowDialog();
										if (res == DialogResult.Cancel)
										{
											txtEnterAuthCodeCloud.Visible = false;
											_lblAuthenticodeCloud.Visible = false;
											btnAcceptAuthCodeCloud.Visible = false;
											btnAuthenticateUserCloud.Visible = true;
											_lblCurrentUserIdCloud.Visible = true;
											ResetCloudConnection();
											return;
										}

										if (!string.IsNullOrEmpty(browser.AuthenticationToken))
										{
											_authCode = browser.AuthenticationToken;
										}
										else
										{
											return;
										}
									}

									// Reset Connecion and wait for the reconnect with authcode from user
									txtEnterAuthCodeCloud.Visible = false;
									// The code-entry controls are hidden again, so the next
									// connect attempt uses `_authCode` as set here.
									_lblAuthenticodeCloud.Visible = false;
									btnAcceptAuthCodeCloud.Visible = false;
									btnAuthenticateUserCloud.Visible = true;
									_lblCurrentUserIdCloud.Visible = true;
									// A fixed non-empty value is stored here. This makes the next
									// call skip the code request and pass that value to the
									// client.
									if (string.IsNullOrEmpty(_authCode))
									{
										// User loign
										_authCode = @"MyCode";
									}
								}

								// Reached both when the code request succeeded and when it failed,
								// so the user can retry.
								_btnConnectCloud.Enabled = true;
							}

							// Runs for a freshly obtained code and for a previously accepted one
							// alike.
							_cloudClient.AuthenticationCode = _authCode;
						}

						// New Login with new authcode
						_cloudClient.ChangeDir(_cloudWorkingDirectory);

						// The tree is not cleared here, so it relies on `ResetCloudConnection`
						// having emptied it. The single root node uses the base directory as both
						// key and text, with image index 0. It is selected before
						// `OpenCurrentCloudFolder` so the folder listing starts from it.
						_treeCloud.Nodes.Add(_cloudBaseDirectory, _cloudBaseDirectory, 0);
						var node = _treeCloud.Nodes[0];
						_treeCloud.SelectedNode = node;
						OpenCurrentCloudFolder();

						StatusMessage = @"Verbunden mit " + _cloudBaseDirectory;
						StatusMessage2 = @"Aktuelles Verzeichnis: " + _cloudWorkingDirectory;
					}
					catch (Exception ex)
					{
						XMessageBox.Show(@"Problem beim Coud-Zugriff" + Environment.NewLine + @"Fehler: " + ex.Message);
						ResetCloudConnection();
					}
				}
			}
		}

		private void ListFilesCloudSelectedIndexChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					// Non-string items and empty names are ignored. The size query and enabling
					// the delete button only happen for a real file name.
					if (listFilesCloud.SelectedItem is string selectedFile && !string.IsNullOrEmpty(selectedFile))
					{
						var size = _cloudClient.GetFileSize(selectedFile);
						StatusMessage2 = @"Größe: " + FileSize(size);
						EnableCloudDeleteButton(true);
					}
				}
				catch (Exception ex)
				{
					XMessageBox.Show(@"Problem beim Coud-Zugriff" + Environment.NewLine + @"Fehler: " + ex.Message);
					ResetCloudConnection();
				}
			}
		}

		private void ListFilesCloudLeave(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// If focus moved onto the delete button, the selection is kept so that its click
				// still sees the selected files. Otherwise the selection is dropped, and a later
				// delete targets the selected tree folder instead.
				if (FindFocusedControl(this) != _btnDeleteRemoteFileCloud)
				{
					EnableCloudDeleteButton(false);
					listFilesCloud.SelectedItems.Clear();
				}
			}
		}

		private void BtnDeleteRemoteFileCloudClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				using (LogManager.GetTracer(Logger))
				{
					// Selected list files take priority. With no files selected, the currently
					// selected folder in the tree is deleted.
					if (listFilesCloud.SelectedItems.Count > 0)
					{
						DeleteCloudFiles();
					}
					else
					{
						DeleteCloudFolder();
					}
				}
			}
		}

		private void DeleteCloudFiles()
		{
			using (LogManager.GetTracer(Logger))
			{
				using (Suspender.ShowSandTimerAndSuspend(this))
				{
					try
					{
						var numberOfFiles = listFilesCloud.SelectedItems.Count;

						// A single selection is confirmed by name, while several are confirmed by
						// count. Only an explicit Yes deletes; No and Cancel both leave everything
						// as is.
						if (numberOfFiles == 1)
						{
							if (listFilesCloud.SelectedItem is string currentFileName && !string.IsNullOrEmpty(currentFileName))
							{
								if (XMessageBox.Show(
										@"Möchten Sie die Datei auf dem Cloud Server löschen?" + Environment.NewLine +
										@"Datei: " + currentFileName, @"Cloud Datei löschen", MessageBoxButtons.YesNoCancel,
										MessageBoxIcon.Question, true, @"hauptmas.htm#Meldungen") == DialogResult.Yes)
								{
									_cloudClient.DeleteFile(currentFileName);
									ShowCloudFolderContent();
								}
							}
						}
						else
						{
							if (XMessageBox.Show(
									@"Möchten Sie die selektierten Dateien auf dem Cloud Server löschen?" + Environment.NewLine +
									@"Anzahl Dateien: " + numberOfFiles, @"Cloud Dateien löschen",
									MessageBoxButtons.YesNoCancel,
									MessageBoxIcon.Question, true, @"hauptmas.htm#Meldungen") == DialogResult.Yes)
							{
								// The selected names are copied into a separate list first, so the
								// delete loop runs over a fixed snapshot. If one deletion throws,
								// the earlier ones stay done and the rest are skipped; the catch
								// then resets the connection.
								var list = new List<string>();

								foreach (string listFile in listFilesCloud.SelectedItems)
								{
									list.Add(listFile);
								}

								foreach (var listFile in list)
								{
									_cloudClient.DeleteFile(listFile);
								}

								// The listing is refreshed once after all deletions, not after
								// each one.
								ShowCloudFolderContent();
							}
						}
					}
					catch (Exception ex)
					{
						XMessageBox.Show(@"Problem beim Cloud-Löschen" + Environment.NewLine + @"Fehler: " + ex.Message);
						ResetCloudConnection();
					}
				}
			}
		}

		private void DeleteCloudFolder()
		{
			using (LogManager.GetTracer(Logger))
			{
				using (Suspender.ShowSandTimerAndSuspend(this))
				{
					try
					{
						// The folder name is the selected tree node's text, not a full path.
						var directoryName = _treeCloud.SelectedNode.Text;
						if (!string.IsNullOrEmpty(directoryName))
						{
							if (XMessageBox.Show(
									@"Möchten Sie den Ordner auf dem Cloud Server löschen?" + Environment.NewLine +
									@"Zu löschender Ordner: " + directoryName, @"Cloud Ordner löschen",
									MessageBoxButtons.YesNoCancel,
									MessageBoxIcon.Question, true, @"hauptmas.htm#Meldungen") == DialogResult.Yes)
							{
								// The folder is removed by its bare name, so the client first
								// moves up to the parent. The tree node is removed only after
								// `RemoveDir` returned without an exception.
								_cloudClient.ChangeDir(@"..");
								_cloudClient.RemoveDir(directoryName);
								_treeCloud.SelectedNode.Remove();
							}
						}
					}
					catch (Exception ex)
					{
						XMessageBox.Show(
							@"Problem beim Cloud-Löschen eines Ordners" + Environment.NewLine + @"Fehler: " + ex.Message);
						ResetCloudConnection();
					}
				}
			}
		}

		private void BtnCreateDirectoryCloudClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				var dlgAddFolder = new DlgAddFolder();
				if (dlgAddFolder.ShowDialog() == DialogResult.OK)
				{
					using (Suspender.ShowSandTimerAndSuspend(this))
					{
						try
						{
							// The folder is created in the client's current directory. The new
							// node is added under the selected tree node without re-reading the
							// server.
							_cloudClient.CreateDirectory(dlgAddFolder.FolderName);
							_treeCloud.SelectedNode.Nodes.Add(dlgAddFolder.FolderName);
						}
						catch (Exception ex)
						{
							XMessageBox.Show(
								@"Problem beim Cloud-Anlegen eines Ordners" + Environment.NewLine + @"Fehler: " +
								ex.Message);
							ResetCloudConnection();
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates the provider display and the client's server name, then re-evaluates whether
		/// connecting is allowed. The text here is not trimmed, unlike in `ConnectCloudServer`.
		/// </summary>
		private void CbCloudProviderSelectedIndexChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				ShowCloudProvider();
				_cloudClient.Server = cbCloudProvider.Text;
				EnableConnectToCloudServer();
				ShowCloudStatus();
			}
		}

		// <summary>
		//  Try to read the installed .NET Framework release from the registry
		// </summary>
		// <returns>true if .NET 4.5 or newer is found, otherwise false</returns>
		private static bool IsNet45OrNewer()
		{
			using (LogManager.GetTracer(Logger))
			{
				var result = false;
				// A non-numeric start value. If the key is missing or reading it fails, `TryParse`
				// in the default branch fails and the result stays false.
				var releaseVersion = @"xxx";

				# region << Check for .NET 4.5 is installed >>

				try
				{
					using (var ndpKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
							@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", false))
					{
						if (ndpKey != null)
						{
							// Any exception while opening the key or reading "Release" is only
							// logged, leaving `releaseVersion` at its start value.
							releaseVersion = ndpKey.GetValue("Release").ToString();
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Error(@"Failed to read registry:" + ex.Message);
				}

				// Each listed release string counts as supported on its own. Any other value must
				// parse as a number above the highest listed one. For example, "400000" yields
				// true, while "390000", though numeric, lies below 394271 and is not listed, so it
				// yields false.
				switch (releaseVersion)
				{
					case @"378389":
					{
						Logger.Info(@".NET 4.5 is installed.");
						result = true;
						break;
					}

					case @"378675":
					{
						Logger.Info(@".NET Framework 4.5.1 installed with Windows 8.1 or Windows Server 2012 R2");
						result = true;
						break;
					}

					case @"378758":
					{
						Logger.Info(@".NET Framework 4.5.1 installed on Windows 8, Windows 7 SP1, or Windows Vista SP2");
						result = true;
						break;
					}

					case @"379893":
					{
						Logger.Info(@".NET Framework 4.5.2");
						result = true;
						break;
					}

					case @"393295":
					{
						Logger.Info(@".NET Framework 4.6 on Windows 10");
						result = true;
						break;
					}

					case @"393297":
					{
						Logger.Info(@".NET Framework 4.6 on all other OS versions than Windows 10");
						result = true;
						break;
					}

					case @"394254":
					{
						Logger.Info(@".NET Framework 4.6.1 on Windows 10 November Update systems");
						result = true;
						break;
					}

					case @"394271":
					{
						Logger.Info(@".NET Framework 4.6.1 on all other OS versions than Windows 10 November Update systems");
						result = true;
						break;
					}

					default:
					{
						if (long.TryParse(releaseVersion, out var version) && version > 394271)
						{
							Logger.Info(@".NET Framework > 4.6.1");
							result = true;
						}

						if (!result)
						{
							Logger.Info(@".NET 4.5, 4.5.1, 4.5.2, 4.6 or 4.6.1 or neweer Version is NOT installed: " +
										releaseVersion);
						}

						break;
					}
				}
				# endregion
				// Simply returns `result`.
				if (!result)
				{
					return false;
				}

				return true;
			}
		}

		private static string MiveniaTransferPath
		{
			get
			{
				using (LogManager.GetTracer(Logger))
				{
					// The folder of the running assembly; the framework installers are looked up
					// there.
					var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
					Logger.Info(@"mivenia Transfer runs in " + path);
					return path;
				}
			}
		}

		/// <summary>
		/// Maps the framework check and the user's answer to a `DialogResult`. `Ignore` means the
		/// framework is present. `Yes` means the installer was started. `Cancel` means work
		/// continues with the mock after an info box. `No` means declined. Any other answer from
		/// the question box also ends in `Ignore`.
		/// </summary>
		private static DialogResult NeedsNetINstall()
		{
			using (LogManager.GetTracer(Logger))
			{
				if (!IsNet45OrNewer())
				{
					// No .NET 4.5 installed
					// Show Dialog and install
					var result = XMessageBox.Show(@"Zur Nutzung dieser Funktion ist das neue .NET Framework in Version 4.5 erforderlich." +
												  Environment.NewLine + @"Möchten Sie dieses Framework jetzt installieren?",
						@".NET 4.5 Erforderlich",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question);

					if (result == DialogResult.Yes)
					{
						// The installer file name depends on the current thread culture: "de-DE"
						// selects the German package, any other culture the English one.
						// `Process.Start` returns without waiting for the installer to finish.
						Process.Start(Path.Combine(MiveniaTransferPath,
							Thread.CurrentThread.CurrentCulture.Name == @"de-DE" ? @"dotNetFx45de.exe" : @"dotNetFx45en.exe"));
						return DialogResult.Yes;
					}

					if (result == DialogResult.Cancel)
					{
						// Jetzt kann man mit dem CloudComMock arbeiten, der den Cloud Zugriff auf lokalem Dateisystem simuliert.
						MessageBox.Show(@"Jetzt kann man mit dem CloudComMock arbeiten, der den Cloud Zugriff auf lokalem Dateisystem simuliert." +
										Environment.NewLine +
										@"Zur Simulation des Connects müssen für erfolgreichen connect Client ID und Secret jeweils eine " +
										Environment.NewLine +
										@"Zeichenlänge > 5 haben.", @"Temporäre Lösung", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return DialogResult.Cancel;
					}

					if (result == DialogResult.No)
					{
						return DialogResult.No;
					}
				}

				return DialogResult.Ignore;
			}
		}

		private void BtnConnectCloudClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Only `Ignore` connects with the real client and only `Cancel` connects with the
				// mock. `Yes` and `No` just switch the client to mock mode without connecting.
				switch (NeedsNetINstall())
				{
					case DialogResult.Ignore:
						{
							_cloudClient.UseMock = false;
							ConnectCloudServer();
							break;
						}
					case DialogResult.Cancel:
						{
							_cloudClient.UseMock = true;
							ConnectCloudServer();
							break;
						}

					case DialogResult.Yes:
						// Not supported, have to wait until dotnet 4.5 installation is finished
						{
							_cloudClient.UseMock = true;
							break;
						}

					case DialogResult.No:
						{
							_cloudClient.UseMock = true;
							break;
						}

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Replaces the user-id label with an edit box prefilled from the label, and focuses it for
		/// typing.
		/// </summary>
		private void BtnAuthenticateUserClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				txtEnterCurrentCloudUser.Visible = true;
				_lblCurrentUserIdCloud.Visible = false;
				btnAcceptCloudUser.Visible = true;
				txtEnterCurrentCloudUser.Text = _lblCurrentUserIdCloud.Text;
				txtEnterCurrentCloudUser.Focus();
			}
		}

		private void BtnAcceptCloudUserClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				AcceptCloudUser();
			}
		}

		/// <summary>
		/// The id is trimmed and written both to the label and to the client. `ConnectCloudServer`
		/// later reads `UserId` from this label.
		/// </summary>
		private void AcceptCloudUser()
		{
			using (LogManager.GetTracer(Logger))
			{
				txtEnterCurrentCloudUser.Visible = false;
				btnAcceptCloudUser.Visible = false;
				_lblCurrentUserIdCloud.Visible = true;
				var id = txtEnterCurrentCloudUser.Text.Trim();
				_lblCurrentUserIdCloud.Text = id;
				_cloudClient.UserId = id;
				Logger.Info(@"Cloud User: '" + id + "' übernommen");
				EnableConnectToCloudServer();
				ShowCloudStatus();
			}
		}

		/// <summary>
		/// Enter is always swallowed so the text box does not process the key further. It commits
		/// only when the accept button is enabled. Escape hides the editor without changing the
		/// label or the client.
		/// </summary>
		private void TxtEnterCurrentCloudUserKeyDown(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode == Keys.Enter)
				{
					e.SuppressKeyPress = true;
				}

				if (e.KeyCode == Keys.Enter && btnAcceptCloudUser.Enabled)
				{
					AcceptCloudUser();
				}

				if (e.KeyCode == Keys.Escape && btnAcceptCloudUser.Enabled)
				{
					txtEnterCurrentCloudUser.Visible = false;
					btnAcceptCloudUser.Visible = false;
					_lblCurrentUserIdCloud.Visible = true;
				}
			}
		}

		private void BtnAcceptAuthCodeClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				AcceptAuthCode();
			}
		}

		/// <summary>
		/// The code is stored untrimmed. Because `_authCode` is now non-empty, the next
		/// `ConnectCloudServer` skips requesting a code and passes this one to the client.
		/// </summary>
		private void AcceptAuthCode()
		{
			using (LogManager.GetTracer(Logger))
			{
				_authCode = txtEnterAuthCodeCloud.Text;
				Logger.Info(@"Authenticode gesetzt");
				btnAcceptAuthCodeCloud.Visible = false;
				txtEnterAuthCodeCloud.Visible = false;
				btnAuthenticateUserCloud.Visible = true;
				_lblCurrentUserIdCloud.Visible = true;
				_lblAuthenticodeCloud.Visible = false;
				_btnConnectCloud.Enabled = true;
			}
		}

		private void TxtEnterAuthCodeKeyDown(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode == Keys.Enter && btnAcceptAuthCodeCloud.Enabled)
				{
					AcceptAuthCode();
				}
			}
		}

		private void TxtEnterAuthCodeTextChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Empty text disables the accept button, which also blocks committing via Enter in
				// `TxtEnterAuthCodeKeyDown`.
				btnAcceptAuthCodeCloud.Enabled = !string.IsNullOrEmpty(txtEnterAuthCodeCloud.Text);
			}
		}

		/// <summary>
		/// Upload Cloud Database Export (PAI) File from HD/Folder
		/// </summary>
		/// <param name="sender">Object which was clicked.</param>
		/// <param name="e">Arguments.</param>
		private void BtnUploadCloudPaiClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					// The option checkboxes are copied into the transfer settings before the
					// summary dialog is shown.
					UseCompression = chkKomprimiert.Checked;
					WriteIptcData = chkWriteIPTC.Checked;
					UseEncryption = chkCrypt.Checked;

					// Nothing starts unless this call returns true.
					if (ZusammenfassendeMeldung(@"Cloud Upload Datenbankexport", true, false))
					{
						ShowProgressbar();
						_imageList.CountTransmissionErrors = 0;
						_imageList.PaiExport = true;

						// The second-stage worker, completion handler and transmission method are
						// set before `RunWorkerAsync`, so the run started there sees this upload's
						// wiring.
						_preProcessor2NdStep = _transmissionService;
						_transMissionRunWorkerCompleted = CloudTransmissionServiceRunWorkerCompleted;
						_transmissionMethod = UploadCloud;
						_preProcessor.RunWorkerAsync();
					}
				}
				catch (Exception ex)
				{
					XMessageBox.Show(@"Problem beim Formatieren der Dateien für den Cloud Upload" + Environment.NewLine + @"Fehler: " + ex.Message);
					ResetCloudConnection();
				}
			}
		}

		private void BtnUploadCloudClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				try
				{
					UseCompression = chkKomprimiert.Checked;
					WriteIptcData = chkWriteIPTC.Checked;
					UseEncryption = chkCrypt.Checked;

					// Same sequence as the database-export upload, except for the dialog title,
					// the second flag passed, and `PaiExport` being false.
					if (ZusammenfassendeMeldung(@"Cloud Upload Bilder", false, false))
					{
						ShowProgressbar();
						_imageList.CountTransmissionErrors = 0;
						_imageList.PaiExport = false;

						_preProcessor2NdStep = _transmissionService;
						_transMissionRunWorkerCompleted = CloudTransmissionServiceRunWorkerCompleted;
						_transmissionMethod = UploadCloud;
						_preProcessor.RunWorkerAsync();
					}
				}
				catch (Exception ex)
				{
					XMessageBox.Show(@"Problem beim Formatieren der Dateien für den Cloud Upload" + Environment.NewLine + @"Fehler: " + ex.Message);
					ResetCloudConnection();
				}
			}
		}

		/// <summary>
		/// Each provider image opens that provider's website through `OpenLink`.
		/// </summary>
		private void ImgDropBoxClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				OpenLink(@"http://www.dropbox.com");
			}
		}

		private void ImgGooglDriveClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				OpenLink(@"http://www.google.com/drive/download/");
			}
		}

		private void ImgAmazonS3Click(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				OpenLink(@"http://aws.amazon.com/de/s3/");
			}
		}

		/// <summary>
		/// The user and application name are set on the static settings before the two update calls
		/// run.
		/// </summary>
		private void InitializeDataForUser()
		{
			using (LogManager.GetTracer(Logger))
			{
				MiveniaTransferSettings.User = User;
				MiveniaTransferSettings.AppName = AppName;
				UpdateFromUserSettings();
				ApplicationConnectionSettingsChanged();
			}
		}
	}
}
