/*
 * Shows a modal checklist of strings and lets the user tick the ones to remove. SelectToRemove
 * splits a TextBox's text on a separator and builds the dialog from the parts. On OK it writes
 * back only the unticked parts, joined by the same separator. The OK and Cancel links, and the
 * Return and Escape keys, set DialogResult and close the form. CheckedItems and UncheckedItems
 * read the check states only when they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common.ui
{
    /// <summary>
    /// Zeigt die übergebenen Elemente an und ermöglicht das Selektieren von Elementen, die
    /// entfernt werden sollen.
    /// </summary>
    public class DlgSelectToRemove : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSelectToRemove));

        private IContainer components;
        private CheckedListBox _lstElements;
        private Label _lblInfo;
        private LinkLabel _llOk;
        private LinkLabel _llCancel;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="elements">Alle bereits gesetzten Elemente.</param>
        /// <param name="elementName">Name des Elementes, das entfernt werden soll.</param>
        protected DlgSelectToRemove(IEnumerable<string> elements, string elementName)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                // The form sees keys typed inside the list only because InitializeComponent sets
                // KeyPreview to true.
                KeyDown += OnKeyDown;

                // Without integral height, the list is not rounded down to whole rows, so its
                // anchored size fills the space between the label and the links.
                _lstElements.IntegralHeight = false;

                // elementName goes into both the hint label and the window title, replacing the
                // designer's fixed texts.
                _lblInfo.Text = string.Format(
                    "Wählen Sie die {0} aus, die Sie entfernen möchten",
                    elementName);
                Text = string.Format("{0} entfernen...", elementName);

                // Items are added in the order the caller gives them, and duplicates stay as
                // separate rows.
                foreach (var item in elements)
                {
                    _lstElements.Items.Add(item);
                }
            }
        }

        #region Event

        /// <summary>
        /// Wenn Escape gedrückt wurde, die Aktion wird abgebrochen.
        /// Wenn Return gedrückt wurde, die Aktion wird draufhin ausgeführt.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // The event arguments are passed as null; neither link handler reads its
                    // arguments.
                    OnCancelLinkClicked(this, null);
                }

                if (e.KeyCode == Keys.Return)
                {
                    OnOkLinkClicked(this, null);
                }
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Alle ausgewählten Elemente in der Liste.
        /// </summary>
        public IEnumerable<string> CheckedItems
        {
            get
            {
                for (int i = 0; i < _lstElements.Items.Count; i++)
                {
                    // An item in the Indeterminate state matches neither this test nor the one in
                    // UncheckedItems, so it is returned by neither property.
                    if (_lstElements.GetItemCheckState(i) == CheckState.Checked)
                    {
                        // GetItemText gives the item's display text, which for these string items
                        // is the string itself.
                        yield return _lstElements.GetItemText(_lstElements.Items[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Alle nicht ausgewählten Elemente in der Liste.
        /// </summary>
        public IEnumerable<string> UncheckedItems
        {
            get
            {
                for (int i = 0; i < _lstElements.Items.Count; i++)
                {
                    if (_lstElements.GetItemCheckState(i) == CheckState.Unchecked)
                    {
                        yield return _lstElements.GetItemText(_lstElements.Items[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Titel des Dialoges wird gesetzt.
        /// </summary>
        public sealed override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        /// <summary>
        /// Nimmt einen String an, teilt diesen an den separator auf und zeigt alle Elemente an in
        /// einer Liste an. Der benutzer kann dann die Elemente auswählen, die nicht in dem String
        /// enthalten sein sollen.
        /// </summary>
        /// <param name="textBox">Die Textbox.</param>
        /// <param name="separator">Der Separator.</param>
        /// <param name="elementName">Der Name für die Elemente.</param>
        public static bool SelectToRemove(TextBox textBox, char separator, string elementName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Split keeps empty segments. With separator ';', the text "a;;b" becomes three
                // rows: "a", an empty row, and "b".
                var delg = new DlgSelectToRemove(textBox.Text.Split(separator), elementName);
                if (delg.ShowDialog() == DialogResult.OK)
                {
                    var elements = delg.UncheckedItems.ToArray();
                    // The interpolation turns the char separator into the string that Join
                    // expects.
                    textBox.Text = string.Join($"{separator}", elements);
                    return true;
                }

                // Any result other than OK leaves the TextBox text unchanged.
                return false;
            }
        }

        #endregion

        #region Private

        private void OnCancelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnOkLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Von Hand Disposed.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen;
        /// andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSelectToRemove));
            _lstElements = new CheckedListBox();
            _lblInfo = new Label();
            _llOk = new LinkLabel();
            _llCancel = new LinkLabel();
            SuspendLayout();

            //
            // _lstElements
            //
            _lstElements.Anchor =
                AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lstElements.BorderStyle = BorderStyle.None;
            _lstElements.CheckOnClick = true;
            _lstElements.FormattingEnabled = true;
            _lstElements.IntegralHeight = false;
            _lstElements.Location = new Point(10, 47);
            _lstElements.Name = "_lstElements";
            _lstElements.Size = new Size(212, 126);
            _lstElements.TabIndex = 0;

            //
            // _lblInfo
            //
            _lblInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _lblInfo.BackColor = SystemColors.Info;
            _lblInfo.Font =
                new Font(
                    "Microsoft Sans Serif",
                    8.25F,
                    FontStyle.Italic,
                    GraphicsUnit.Point,
                    ((byte)(0)));
            _lblInfo.Location = new Point(3, 4);
            _lblInfo.Name = "_lblInfo";
            _lblInfo.Size = new Size(228, 32);
            _lblInfo.TabIndex = 1;
            _lblInfo.Text = "Wählen Sie die Begriffe aus, die Sie entfernen möchten";

            //
            // _llOk
            //
            _llOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _llOk.AutoSize = true;
            _llOk.Location = new Point(117, 176);
            _llOk.Name = "_llOk";
            _llOk.Size = new Size(105, 13);
            _llOk.TabIndex = 2;
            _llOk.TabStop = true;
            _llOk.Text = "Selektierte entfernen";
            _llOk.LinkClicked += OnOkLinkClicked;

            //
            // _llCancel
            //
            _llCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _llCancel.AutoSize = true;
            _llCancel.Location = new Point(10, 176);
            _llCancel.Name = "_llCancel";
            _llCancel.Size = new Size(59, 13);
            _llCancel.TabIndex = 3;
            _llCancel.TabStop = true;
            _llCancel.Text = "Abbrechen";
            _llCancel.LinkClicked += OnCancelLinkClicked;

            //
            // DlgSelectToRemove
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(233, 198);
            ControlBox = false;
            Controls.Add(_llCancel);
            Controls.Add(_llOk);
            Controls.Add(_lblInfo);
            Controls.Add(_lstElements);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DlgSelectToRemove";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Begriffe entfernen...";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
