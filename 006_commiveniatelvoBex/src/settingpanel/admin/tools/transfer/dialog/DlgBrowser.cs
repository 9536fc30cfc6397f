/*
 * Hosts a web browser that opens a sign-in URL and takes an authentication code from the pages
 * that follow. After every Navigated and DocumentCompleted event, GetAndClose asks ContainsTokem,
 * which tests several page patterns in a fixed order and stores the first match in
 * AuthenticationToken. A match closes the dialog with OK. When nothing matches, a text box and
 * button appear so the user can paste a code; that button also dumps the page's elements to a temp
 * file. Closing with an empty token always ends with Cancel.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	public partial class DlgBrowser : Form
	{
		#region fields

		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgBrowser));

		/// <summary>
		/// Sign-in address, navigated to once in Load.
		/// </summary>
		private readonly string _url;

		#endregion

		public DlgBrowser(string url)
		{
			using (LogManager.GetTracer(Logger))
			{
				_url = url;
				KeyPreview = true;
				KeyDown += DlgBrowserKeyDown;
				Load += DlgBrowserLoad;
				Closing += DlgBrowserClosing;

				InitializeComponent();

				// Starts empty so that Closing reports Cancel until some code is found.
				AuthenticationToken = "";

				Logger.Info("Opened Browser with URL: " + _url);
			}
		}

		private void DlgBrowserKeyDown(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode != Keys.F1)
				{
					return;
				}

				// Only F1 reveals the diagnose button; every other key is ignored.
				btnDiagnose.Visible = true;
			}
		}

		private void WriteHtmlPage()
		{
			using (LogManager.GetTracer(Logger))
			{
				HtmlDocument document = _browser.Document;

				if (document == null)
				{
					return;
				}

				// A new GUID-named file in the temp folder on each call; it is not removed here.
				string filepath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".html";

				using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
				{
					using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
					{
						// One block per element with name, tag, id and inner text, to show where a
						// code sits on the page.
						foreach (HtmlElement htmlElement in document.All)
						{
							sw.WriteLine("-----------------------");
							sw.WriteLine("Elementname: '" + htmlElement.Name + "'");
							sw.WriteLine("ElementTagname: '" + htmlElement.TagName + "'");
							sw.WriteLine("ElementId: '" + htmlElement.Id + "'");
							sw.WriteLine("ElementInnerText: '" + htmlElement.InnerText + "'");
							sw.WriteLine("-----------------------");
						}
					}
				}

				Logger.Info("Wrote HTML File with missing Auth Code to file: " + filepath);
			}
		}

		private void DlgBrowserClosing(object sender, CancelEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Applies on every close path, including the window's close box, so callers see OK
				// only when a token exists.
				if (string.IsNullOrEmpty(AuthenticationToken))
				{
					DialogResult = DialogResult.Cancel;
				}
			}
		}

		private void GetAndClose()
		{
			using (LogManager.GetTracer(Logger))
			{
				// ContainsTokem both tests for a code and stores it in AuthenticationToken as a
				// side effect.
				if (ContainsTokem)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		private void BrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				GetAndClose();
			}
		}

		public string AuthenticationToken { get; private set; }

		private void DlgBrowserLoad(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_browser.Navigate(_url);

				_browser.Navigated += BrowserNavigated;
				_browser.DocumentCompleted += BrowserDocumentCompleted;
			}
		}

		private void BrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				GetAndClose();
			}
		}

		/// <summary>
		/// Checks run in order (URL, page title, auth-code DIV, Main DIV, warning B element), and
		/// the first hit wins. A miss reveals the manual entry controls.
		/// </summary>
		private bool ContainsTokem
		{
			get
			{
				using (LogManager.GetTracer(Logger))
				{
					HtmlDocument document = _browser.Document;

					if (document != null)
					{
						// For this case the whole URL becomes the token, not just the verifier
						// value.
						if (_browser.Url.ToString().ToLower().Contains(@"tumblr") && _browser.Url.ToString().ToLower().Contains(@"oauth_verifier="))
						{
							AuthenticationToken = _browser.Url.ToString();

							Logger.Info("Found Tumblr Auth Code");

							return true;
						}

						HtmlElementCollection collection = document.GetElementsByTagName(@"TITLE");

						if (collection.Count > 0)
						{
							string title = collection[0].InnerText;

							int pos = title.IndexOf("code=", StringComparison.Ordinal);
							if (pos >= 0)
							{
								// Example: title "Success code=4/abc" gives "4/abc", everything
								// after the five characters of "code="; an empty remainder falls
								// through to the next check.
								AuthenticationToken = title.Substring(pos + 5);

								if (!string.IsNullOrEmpty(AuthenticationToken))
								{
									Logger.Info("Found Google Drive Auth Code");

									return true;
								}
							}
						}

						foreach (HtmlElement htmlElement in document.All)
						{
							if (htmlElement.TagName != @"DIV" || htmlElement.Id != @"auth-code" || string.IsNullOrEmpty(htmlElement.InnerText))
							{
								continue;
							}

							AuthenticationToken = htmlElement.InnerText;

							Logger.Info("Found Drop Box Auth Code");

							return true;
						}

						foreach (HtmlElement htmlElement in document.All)
						{
							if (htmlElement.TagName != @"DIV" || htmlElement.Id != @"Main" || string.IsNullOrEmpty(htmlElement.InnerText))
							{
								continue;
							}

							// Example: "Code: 123-456" splits into two parts and yields "123-456";
							// text with no colon or with several colons is skipped.
							string[] split = htmlElement.InnerText.Split(new[] { ':' });

							if (split.Length == 2)
							{
								AuthenticationToken = split[1].Trim();

								Logger.Info("Found Flickr Auth Code");

								return true;
							}
						}

						foreach (HtmlElement htmlElement in document.All)
						{
							// Matches only a B element with id warning whose text begins with that
							// exact phrase; the code itself is then read from the URL.
							if (htmlElement.TagName != @"B" || htmlElement.Id != @"warning" || string.IsNullOrEmpty(htmlElement.InnerText) ||
								!htmlElement.InnerText.StartsWith("SICHERHEITSWARNUNG: Bitte behandle die obige URL wie ein Passwort"))
							{
								continue;
							}

							string navgigationUrl = _browser.Url.ToString();
							int pos = navgigationUrl.IndexOf("code=", StringComparison.Ordinal);
							// Example: URL ending "?code=XYZ#_=_" gives "XYZ#_=_", everything
							// after "code=" trimmed.
							AuthenticationToken = navgigationUrl.Substring(pos + 5).Trim();

							Logger.Info("Found Facebook Auth Code");

							return true;
						}
					}

					Logger.Warn("Found no Auth Code");

					btnDiagnose.Visible = true;
					txtCodeEnter.Visible = true;
					// Repaints at once so the newly shown controls appear while the page is still
					// loading.
					Refresh();

					return false;
				}
			}
		}

		private void BtnDiagnoseClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Manual entry; the page dump is written whether or not a code was typed.
				AuthenticationToken = txtCodeEnter.Text;

				WriteHtmlPage();
				if (!string.IsNullOrEmpty(AuthenticationToken))
				{
					DialogResult = DialogResult.OK;

					Close();
					return;
				}

				txtCodeEnter.Text = @"Bitte den Code hier einfügen und mit OK bestätigen.";
			}
		}
	}
}
