/*
 * Loads the contacts into a two-column grid, splitting each stored value at '|'. Three buttons
 * append the addresses of the marked rows to the An, Cc or Bcc box. Those boxes start with the
 * caller's values and are read back through the An, Cc and Bcc properties. OK renumbers and
 * rewrites all stored values from the grid. Window position and size are restored from application
 * settings on Load and saved again on Closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	/// <summary>
	/// E-Mail-Adressbuch: pflegt die Kontakte (Name, E-Mail) und übernimmt markierte Adressen in An, Cc und Bcc.
	/// Die Kontakte liegen als "Name|E-Mail" in den numerierten Registry-Werten, die DlgTransferMain beim
	/// Laden der Adressen liest; OK speichert sie.
	/// </summary>
	public class DlgAdressbuch : Form
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAdressbuch));

		private readonly DataGridView _gridContacts = new DataGridView
		{
			Dock = DockStyle.Fill,
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect,
			RowHeadersVisible = false
		};
		private readonly TextBox _txtAn = new TextBox { Dock = DockStyle.Fill };
		private readonly TextBox _txtCc = new TextBox { Dock = DockStyle.Fill };
		private readonly TextBox _txtBcc = new TextBox { Dock = DockStyle.Fill };
		/// <summary>
		/// Number of values read in the constructor; BtnOkClick uses it to clear the old numbered
		/// values before writing the new list.
		/// </summary>
		private int _countLoaded;

		public DlgAdressbuch(string an, string cc, string bcc)
		{
			using (LogManager.GetTracer(Logger))
			{
				_gridContacts.Columns.Add("Name", "Name");
				_gridContacts.Columns.Add("Email", "E-Mail");
				foreach (var entry in RegistryAccessor.HKCUReadNumberedValues(DlgTransferMain.MiveniaRegistryKey, DlgTransferMain.MiveniaTransferMailPrefix))
				{
					var parts = entry.Split('|');
					_gridContacts.Rows.Add(parts[0], parts.Length > 1 ? parts[1] : "");
					_countLoaded++;
				}
				_txtAn.Text = an;
				_txtCc.Text = cc;
				_txtBcc.Text = bcc;

				// A fixed 80-pixel button column beside a text box that takes the rest of the
				// width; each AddRecipientRow call fills one row.
				var recipients = new TableLayoutPanel { Dock = DockStyle.Bottom, ColumnCount = 2, RowCount = 3, Height = 96 };
				recipients.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
				recipients.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
				AddRecipientRow(recipients, "An ->", _txtAn);
				AddRecipientRow(recipients, "Cc ->", _txtCc);
				AddRecipientRow(recipients, "Bcc ->", _txtBcc);

				var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
				btnOk.Click += BtnOkClick;
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
				buttons.Controls.Add(btnCancel);
				buttons.Controls.Add(btnOk);

				// The grid is added first so that it is docked last and fills whatever the
				// recipient rows and buttons leave free.
				Controls.Add(_gridContacts);
				Controls.Add(recipients);
				Controls.Add(buttons);
				AcceptButton = btnOk;
				CancelButton = btnCancel;
				Text = "Adressbuch";
				Load += DlgAdressbuchLoad;
				Closing += DlgAdressbuchClosing;
			}
		}

		public string An { get { return _txtAn.Text; } }

		public string Cc { get { return _txtCc.Text; } }

		public string Bcc { get { return _txtBcc.Text; } }

		private void AddRecipientRow(TableLayoutPanel table, string text, TextBox target)
		{
			var button = new Button { Text = text, Dock = DockStyle.Fill };
			// The lambda captures its own target, so each button writes only to the box in its
			// row.
			button.Click += (sender, e) => AddSelectedAddresses(target);
			table.Controls.Add(button);
			table.Controls.Add(target);
		}

		/// <summary>
		/// Hängt die E-Mail der markierten Kontakte mit ';' an, jede Adresse höchstens einmal.
		/// </summary>
		private void AddSelectedAddresses(TextBox target)
		{
			using (LogManager.GetTracer(Logger))
			{
				foreach (DataGridViewRow row in _gridContacts.SelectedRows)
				{
					// Convert.ToString turns an empty cell into "", which the next check skips.
					var email = Convert.ToString(row.Cells[1].Value).Trim();
					// The new-entry row, rows without an address and addresses already in the box
					// are skipped; the duplicate test is a substring search on the box's text.
					if (row.IsNewRow || email.Length == 0 || target.Text.Contains(email)) continue;
					target.Text = target.Text.Trim().Length == 0 ? email : target.Text.TrimEnd(' ', ';') + "; " + email;
				}
			}
		}

		private void BtnOkClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Zeilen ohne E-Mail werden nicht gespeichert; ein Slot hinter der Liste wird mit gelöscht.
				RegistryAccessor.HKCUCreateKey(DlgTransferMain.MiveniaRegistryKey);
				// Clearing the old numbers first means no value from the old list stays behind
				// once the new list is shorter.
				RegistryAccessor.HKCUDeleteNumberedValues(DlgTransferMain.MiveniaRegistryKey, DlgTransferMain.MiveniaTransferMailPrefix, _countLoaded + 1);
				// Advanced only for written rows, so numbers stay contiguous: rows A, one without
				// an address, then C are stored as 1 and 2.
				var number = 1;
				foreach (DataGridViewRow row in _gridContacts.Rows)
				{
					var email = Convert.ToString(row.Cells[1].Value).Trim();
					if (row.IsNewRow || email.Length == 0) continue;
					RegistryAccessor.HKCUWrite(DlgTransferMain.MiveniaRegistryKey, DlgTransferMain.MiveniaTransferMailPrefix + number++,
					                           Convert.ToString(row.Cells[0].Value).Trim() + "|" + email);
				}
			}
		}

		private void DlgAdressbuchLoad(object sender, EventArgs e)
		{
			Location = Properties.Settings.Default.AdressbuchLocation;
			Size = Properties.Settings.Default.AdressbuchSize;
		}

		private void DlgAdressbuchClosing(object sender, CancelEventArgs e)
		{
			Properties.Settings.Default.AdressbuchLocation = Location;
			// While maximized or minimized, RestoreBounds gives the normal-state size, so that is
			// what gets stored.
			Properties.Settings.Default.AdressbuchSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
			Properties.Settings.Default.Save();
		}
	}
}
