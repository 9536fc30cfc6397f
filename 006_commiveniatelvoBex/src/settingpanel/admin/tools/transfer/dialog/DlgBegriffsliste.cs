/*
 * Shows a modal list of keywords, location names or categories taken from Core, chosen by the
 * ItemType passed to the constructor, and lets the user pick one entry. The picked text is exposed
 * through SelectedValue, and an OK DialogResult signals that the caller should read it. Window
 * position and size are restored from user settings on Load and written back on Closing. Escape
 * and the cancel button close with Cancel, and F1 opens the online help.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.mivenia.core;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	public partial class DlgBegriffsliste : Form
	{
		#region fields

		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgBegriffsliste));

		/// <summary>
		/// Decides both the window caption and which Core collection fills the list; Load handles
		/// KEYWORD, LOCATION and CATEGORY.
		/// </summary>
		private readonly Core.ItemType _function;

		#endregion

		public DlgBegriffsliste(Core.ItemType function)
		{
			using (LogManager.GetTracer(Logger))
			{
				InitializeComponent();
				// KeyPreview lets the form receive Escape and F1 before the focused list box does.
				KeyPreview = true;
				KeyDown += DlgAboutBoxKeyDown;
				Load += DlgBegriffslisteLoad;
				Closing += DlgBegriffslisteClosing;

				_function = function;

				lstBegriffe.DoubleClick += LstBegriffeDoubleClick;
			}
		}

		void DlgBegriffslisteClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				Properties.Settings.Default.BegriffslisteLocation = Location;
				// While maximized or minimized, Size is not the normal window size, so
				// RestoreBounds.Size is stored instead; the next Load then reopens at the normal
				// size.
				Properties.Settings.Default.BegriffslisteSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;

				Properties.Settings.Default.Save();
			}
		}

		private void LstBegriffeDoubleClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Accepts whatever SelectedValue the last SelectedIndexChanged stored.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Written only in LstBegriffeSelectedIndexChanged; callers read it after the dialog
		/// returns OK.
		/// </summary>
		public string SelectedValue { get; private set; }

		private void DlgBegriffslisteLoad(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Stays disabled until a selection with non-empty text arrives.
				btnAuswaehlen.Enabled = false;

				Location = Properties.Settings.Default.BegriffslisteLocation;
				Size = Properties.Settings.Default.BegriffslisteSize;

				switch (_function)
				{
					case Core.ItemType.KEYWORD:
						Text = @"Schlagwort";

						foreach (var keyword in Core.Keywords)
						{
							lstBegriffe.Items.Add(keyword);
						}

						break;

					case Core.ItemType.LOCATION:
						Text = @"Ort";

						foreach (var locationName in Core.LocationNames)
						{
							lstBegriffe.Items.Add(locationName);
						}

						break;

					case Core.ItemType.CATEGORY:
						Text = @"Kategorie";

						foreach (var category in Core.Categories)
						{
							lstBegriffe.Items.Add(category);
						}

						break;

					default:
						// Any other ItemType makes Load throw.
						throw new ArgumentOutOfRangeException("sender");
				}
			}
		}

		private void DlgAboutBoxKeyDown(object sender, KeyEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (e.KeyCode == Keys.Escape)
				{
					DialogResult = DialogResult.Cancel;
					Close();
				}

				if (e.KeyCode == Keys.F1)
				{
					DlgTransferMain.ShowOnlineHelp("miveniaTransfer.htm");
				}
			}
		}

		private void BtnCancelClick(object sender, System.EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void LstBegriffeSelectedIndexChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				SelectedValue = lstBegriffe.SelectedItem.ToString();
				// An entry whose text is empty keeps the select button disabled.
				btnAuswaehlen.Enabled = !string.IsNullOrEmpty(SelectedValue);
			}
		}

		private void BtnAuswaehlenClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
