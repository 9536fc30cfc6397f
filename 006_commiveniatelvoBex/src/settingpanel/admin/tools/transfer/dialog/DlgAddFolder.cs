/*
 * Asks for the name of one new folder in a fixed-size dialog that opens centred over its owner. OK
 * starts disabled, and the TextChanged handler re-enables it only while the trimmed text is a
 * usable name. After the dialog closes with OK, the caller reads FolderName; Enter and Escape map
 * to OK and Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	/// <summary>
	/// Fragt den Namen eines neuen Ordners auf dem FTP Server oder in der Cloud ab; OK liefert ihn in FolderName.
	/// </summary>
	public class DlgAddFolder : Form
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgAddFolder));

		private readonly TextBox _txtFolderName = new TextBox { Dock = DockStyle.Top };
		/// <summary>
		/// Starts disabled because the box starts empty, which the name check rejects.
		/// </summary>
		private readonly Button _btnOk = new Button { Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
		private readonly Button _btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };

		public DlgAddFolder()
		{
			using (LogManager.GetTracer(Logger))
			{
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
				buttons.Controls.Add(_btnCancel);
				buttons.Controls.Add(_btnOk);
				// Docked controls are laid out from the last added backwards, so the buttons take
				// the bottom edge, the label the top edge, and the text box sits just below the
				// label.
				Controls.Add(_txtFolderName);
				Controls.Add(new Label { Text = "Name des neuen Ordners", Dock = DockStyle.Top });
				Controls.Add(buttons);
				_txtFolderName.TextChanged += TxtFolderNameTextChanged;
				AcceptButton = _btnOk;
				CancelButton = _btnCancel;
				Text = "Ordner anlegen";
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MaximizeBox = MinimizeBox = false;
				StartPosition = FormStartPosition.CenterParent;
				ClientSize = new Size(320, 90);
			}
		}

		public string FolderName
		{
			// Trimmed, so " Urlaub " yields "Urlaub", and text of only spaces counts as empty in
			// the check below.
			get { return _txtFolderName.Text.Trim(); }
		}

		/// <summary>
		/// Runs on every edit, so OK follows the text at once: "Bilder" enables it, while "a/b" and
		/// "   " disable it.
		/// </summary>
		private void TxtFolderNameTextChanged(object sender, EventArgs e)
		{
			// Ein Ordnername darf weder leer sein noch Pfadtrenner oder ungültige Zeichen enthalten.
			_btnOk.Enabled = FolderName.Length > 0 && FolderName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 &&
			                 FolderName.IndexOfAny(new[] { '/', '\\' }) < 0;
		}
	}
}
