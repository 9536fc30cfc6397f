/*
 * Lists the stored FTP servers in a single-selection grid and hides each password behind
 * asterisks. "Verbinden" is enabled only while the current row has a server. OK first builds
 * SelectedFtpAddress from the current row, then renumbers and rewrites all stored entries. Window
 * position and size are restored and saved through application settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	/// <summary>
	/// FTP-Adressbuch: pflegt die FTP Server (Name, Server, Kennung, Passwort) und liefert den markierten in
	/// SelectedFtpAddress. Die Einträge liegen wie das E-Mail-Adressbuch als numerierte Registry-Werte
	/// "Name|Server|Kennung|Passwort"; OK speichert sie.
	/// </summary>
	public class DlgFtpAdressbuch : Form
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgFtpAdressbuch));

		/// <summary>
		/// Separates these entries from the e-mail contacts stored under the same registry key.
		/// </summary>
		private const string MiveniaTransferFtpPrefix = "miveniaTransfer_AdressbuchFtp";

		private readonly DataGridView _gridAddresses = new DataGridView
		{
			Dock = DockStyle.Fill,
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect,
			MultiSelect = false,
			RowHeadersVisible = false
		};
		/// <summary>
		/// Disabled until GridAddressesSelectionChanged finds a current row with a server.
		/// </summary>
		private readonly Button _btnOk = new Button { Text = "Verbinden", DialogResult = DialogResult.OK, Enabled = false };
		/// <summary>
		/// Number of values read in the constructor; BtnOkClick clears that many old numbers before
		/// rewriting.
		/// </summary>
		private int _countLoaded;

		public DlgFtpAdressbuch()
		{
			using (LogManager.GetTracer(Logger))
			{
				_gridAddresses.Columns.Add("Name", "Name");
				_gridAddresses.Columns.Add("Url", "Server");
				_gridAddresses.Columns.Add("Kennung", "Kennung");
				_gridAddresses.Columns.Add("Passwort", "Passwort");
				foreach (var entry in RegistryAccessor.HKCUReadNumberedValues(DlgTransferMain.MiveniaRegistryKey, MiveniaTransferFtpPrefix))
				{
					// The "|||" suffix guarantees at least four parts: "Name|host" becomes Name,
					// host, "", "", "", so indexes 0 to 3 always exist.
					var parts = (entry + "|||").Split('|');
					_gridAddresses.Rows.Add(parts[0], parts[1], parts[2], parts[3]);
					_countLoaded++;
				}
				_gridAddresses.CellFormatting += GridAddressesCellFormatting;
				_gridAddresses.SelectionChanged += GridAddressesSelectionChanged;

				var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
				_btnOk.Click += BtnOkClick;
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
				buttons.Controls.Add(btnCancel);
				buttons.Controls.Add(_btnOk);
				Controls.Add(_gridAddresses);
				Controls.Add(buttons);
				AcceptButton = _btnOk;
				CancelButton = btnCancel;
				Text = "FTP Adressbuch";
				Load += DlgFtpAdressbuchLoad;
				Closing += DlgFtpAdressbuchClosing;
			}
		}

		public IFtpAddress SelectedFtpAddress { get; private set; }

		private void GridAddressesSelectionChanged(object sender, EventArgs e)
		{
			var row = _gridAddresses.CurrentRow;
			// An empty server cell and the new-entry row both keep the button disabled.
			_btnOk.Enabled = row != null && !row.IsNewRow && Convert.ToString(row.Cells[1].Value).Trim().Length > 0;
		}

		/// <summary>
		/// Das Passwort wird in der Liste nur als Sternchen angezeigt.
		/// </summary>
		private void GridAddressesCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == 3 && e.Value != null)
			{
				// Only the displayed text is replaced, keeping the length ("geheim" shows
				// "******"); the cell value stays unchanged, so Cell still reads the real
				// password.
				e.Value = new string('*', e.Value.ToString().Length);
			}
		}

		private void BtnOkClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				var selected = _gridAddresses.CurrentRow;
				SelectedFtpAddress = new FtpAddress(Cell(selected, 0), Cell(selected, 1), Cell(selected, 2), Cell(selected, 3));

				// Zeilen ohne Server werden nicht gespeichert; ein Slot hinter der Liste wird mit gelöscht.
				RegistryAccessor.HKCUCreateKey(DlgTransferMain.MiveniaRegistryKey);
				RegistryAccessor.HKCUDeleteNumberedValues(DlgTransferMain.MiveniaRegistryKey, MiveniaTransferFtpPrefix, _countLoaded + 1);
				var number = 1;
				foreach (DataGridViewRow row in _gridAddresses.Rows)
				{
					// Rows without a server are skipped; numbers advance only for written rows, so
					// they stay contiguous.
					if (row.IsNewRow || Cell(row, 1).Length == 0) continue;
					// Fields are written in the same order the constructor splits them: Name,
					// Server, Kennung, Passwort.
					RegistryAccessor.HKCUWrite(DlgTransferMain.MiveniaRegistryKey, MiveniaTransferFtpPrefix + number++,
					                           string.Join("|", Cell(row, 0), Cell(row, 1), Cell(row, 2), Cell(row, 3)));
				}
			}
		}

		private static string Cell(DataGridViewRow row, int column)
		{
			// Convert.ToString turns a null cell into "", so callers can test Length without a
			// null check.
			return Convert.ToString(row.Cells[column].Value).Trim();
		}

		private void DlgFtpAdressbuchLoad(object sender, EventArgs e)
		{
			Location = Properties.Settings.Default.FTPAdressbuchLocation;
			Size = Properties.Settings.Default.FTPAdressbuchSize;
		}

		private void DlgFtpAdressbuchClosing(object sender, CancelEventArgs e)
		{
			Properties.Settings.Default.FTPAdressbuchLocation = Location;
			// While maximized or minimized, RestoreBounds gives the normal-state size, so that is
			// what gets stored.
			Properties.Settings.Default.FTPAdressbuchSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
			Properties.Settings.Default.Save();
		}
	}
}
