/*
 * Shows provider names as a checklist. The caller adds entries through AddProvider before showing
 * the dialog. After OK it reads CountSelected and SelectedProviders, which both reflect whatever
 * boxes are checked at that moment.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer.dialog
{
	/// <summary>
	/// Auswahl der verbundenen sozialen Netzwerke, an die die Bilder gleichzeitig übertragen werden.
	/// </summary>
	public class DlgSelectSocialMediaProviders : Form
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectSocialMediaProviders));

		/// <summary>
		/// CheckOnClick toggles a box with a single click instead of first selecting the row.
		/// </summary>
		private readonly CheckedListBox _lstProviders = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

		public DlgSelectSocialMediaProviders()
		{
			using (LogManager.GetTracer(Logger))
			{
				var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
				buttons.Controls.Add(btnCancel);
				buttons.Controls.Add(btnOk);
				// Docked controls are laid out from the last added backwards, so the list fills
				// the space between the label and the buttons.
				Controls.Add(_lstProviders);
				Controls.Add(new Label { Text = "Übertragen an:", Dock = DockStyle.Top });
				Controls.Add(buttons);
				AcceptButton = btnOk;
				CancelButton = btnCancel;
				Text = "Soziale Netzwerke auswählen";
				MaximizeBox = MinimizeBox = false;
				StartPosition = FormStartPosition.CenterParent;
				ClientSize = new Size(280, 200);
			}
		}

		/// <summary>
		/// Bietet einen Provider zur Auswahl an.
		/// </summary>
		public void AddProvider(string provider)
		{
			// Duplicates are not filtered, so the same name added twice appears twice.
			_lstProviders.Items.Add(provider);
		}

		public int CountSelected
		{
			get { return _lstProviders.CheckedItems.Count; }
		}

		public IEnumerable<string> SelectedProviders
		{
			// ToList takes a snapshot, so later check changes don't alter a list already returned;
			// the cast holds because AddProvider only adds strings.
			get { return _lstProviders.CheckedItems.Cast<string>().ToList(); }
		}
	}
}
