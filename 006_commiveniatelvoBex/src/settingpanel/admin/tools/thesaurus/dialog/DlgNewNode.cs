/*
 * A dialog for entering a new thesaurus term that re-checks the text on every change. GetResults
 * fills the list with whatever the parent's FindNodes returns for the text and shows the count. It
 * passes the text to the thesaurus as CurrentWord and then reads IsCorrect. OK is enabled only
 * when the term is neither already listed nor flagged incorrect. The add icon stores the word
 * through the thesaurus, and the spell-check dialog can replace the text. Both then re-run the
 * check. The accepted text is left in NewNode, and OK, Cancel and Escape close the form with the
 * matching DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.minoVan;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;

public class DlgNewNode : Form
{
	private readonly MinoVan _thesaurus;
	private readonly DlgThesaurus _parent;
	/// <summary>
	/// Set when the typed text exactly matches an entry returned by FindNodes. Together with
	/// _begriffFalsch it decides the OK state, the reason link and the reason message.
	/// </summary>
	private bool _begriffExistiert;
	private bool _begriffFalsch;
	private IContainer components;
	protected TextBox textBox1;
	private Button _btnOK;
	private ListBox listBox1;
	private Label label1;
	private Label _lblCountFound;
	private Button _btnCancel;
	private PictureBox _btnSpellCheck;
	private PictureBox _btnShowLexikon;
	private PictureBox _btnAdd;
	private LinkLabel _llReason;

	public string NewNode { get; set; } = "";

	public DlgNewNode(DlgThesaurus parent, MinoVan thesaurus)
	{
		_thesaurus = thesaurus;
		// With KeyPreview the form receives Escape before the focused text box does, so Escape
		// cancels from anywhere in the dialog.
		KeyPreview = true;
		base.KeyDown += DlgNewNodeKeyDown;
		InitializeComponent();
		_parent = parent;
		ApplyToolTips();
	}

	private void DlgNewNodeKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			CloseDialog(DialogResult.Cancel);
		}
	}

	private void CloseDialog(DialogResult result)
	{
		base.DialogResult = result;
		Close();
	}

	private void BtnOkClick(object sender, EventArgs e)
	{
		CloseDialog(DialogResult.OK);
	}

	private void GetResults()
	{
		List<string> list = _parent.FindNodes(textBox1.Text, true, false);
		listBox1.Items.Clear();
		foreach (string item in list)
		{
			listBox1.Items.Add(item);
		}
		_lblCountFound.Text = $"{list.Count} gefunden";
		NewNode = textBox1.Text;
		_thesaurus.CurrentWord = textBox1.Text;
		// List.Contains uses ordinal, case-sensitive equality. A result "Haus" blocks OK for the
		// input "Haus" but not for "haus".
		_begriffExistiert = list.Contains(textBox1.Text);
		_begriffFalsch = !_thesaurus.IsCorrect;
		_btnOK.Enabled = !_begriffFalsch && !_begriffExistiert;
		// The add icon depends only on IsCorrect, so it also appears when the term already exists.
		_btnAdd.Visible = !_thesaurus.IsCorrect;
		_llReason.Visible = _begriffFalsch || _begriffExistiert;
	}

	private void TextBox1TextChanged(object sender, EventArgs e)
	{
		GetResults();
	}

	private void BtnCancelClick(object sender, EventArgs e)
	{
		CloseDialog(DialogResult.Cancel);
	}

	private void BtnAddClick(object sender, EventArgs e)
	{
		_thesaurus.CurrentWord = textBox1.Text;
		_thesaurus.Add();
		// Re-evaluating after Add reads IsCorrect again, so the OK button and both indicators
		// follow the updated state.
		GetResults();
	}

	private void BtnSpellCheckClick(object sender, EventArgs e)
	{
		DlgSpellEngine dlgSpellEngine = new DlgSpellEngine(this, textBox1.Text, DlgSpellEngine.Modus.Rechtschreibpruefung, _thesaurus);
		// An invalid spell dialog is never shown, and the text stays unchanged.
		if (dlgSpellEngine.IsValid && dlgSpellEngine.ShowDialog() == DialogResult.OK)
		{
			// Assigning Text raises TextChanged, which already runs GetResults; the explicit call
			// below runs it a second time.
			textBox1.Text = dlgSpellEngine.ChoosenWord;
			GetResults();
		}
	}

	private void BtnShowLexikonClick(object sender, EventArgs e)
	{
		DlgLexikon dlgLexikon = new DlgLexikon(_thesaurus);
		dlgLexikon.ShowDialog();
	}

	private void LlReasonLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		string text = "Der aktuell eingegebene Begriff kann nicht gespeichert werden, weil" + Environment.NewLine;
		// Each failing condition adds its own line, so both reasons can appear in one message.
		if (_begriffFalsch)
		{
			text = text + " die Rechtschreibkontrolle Fehler anzeigt " + Environment.NewLine;
		}
		if (_begriffExistiert)
		{
			text = text + " der Begriff im Baum bereits vergeben ist " + Environment.NewLine;
		}
		text = text + Environment.NewLine + "Korrigieren Sie den Begriff oder nehmen ihn in das Benutzerlexikon auf." + Environment.NewLine + "Bitte versuchen Sie es anschließend erneut.";
		XMessageBox.Show(this, text, "Begriff umbenennen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	private void ApplyToolTips()
	{
		ToolTip toolTip = new ToolTip
		{
			AutoPopDelay = 5000,
			InitialDelay = 800,
			ReshowDelay = 500,
			ShowAlways = true
		};
		toolTip.SetToolTip(_btnAdd, "Aktuelles Wort in das Benutzer-Lexikon aufnehmen");
		toolTip.SetToolTip(_btnShowLexikon, "Aktuelles Benutzer-Lexikon anzeigen");
		toolTip.SetToolTip(_btnSpellCheck, "Rechtschreibkontrolle");
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DlgNewNode));
		textBox1 = new TextBox();
		_btnOK = new Button();
		listBox1 = new ListBox();
		label1 = new Label();
		_lblCountFound = new Label();
		_btnCancel = new Button();
		_btnSpellCheck = new PictureBox();
		_btnShowLexikon = new PictureBox();
		_btnAdd = new PictureBox();
		_llReason = new LinkLabel();
		((ISupportInitialize)_btnSpellCheck).BeginInit();
		((ISupportInitialize)_btnShowLexikon).BeginInit();
		((ISupportInitialize)_btnAdd).BeginInit();
		base.SuspendLayout();
		textBox1.Location = new Point(87, 12);
		textBox1.Name = "textBox1";
		textBox1.Size = new Size(215, 20);
		textBox1.TabIndex = 0;
		textBox1.TextChanged += TextBox1TextChanged;
		_btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		_btnOK.Enabled = false;
		_btnOK.Location = new Point(212, 173);
		_btnOK.Name = "_btnOK";
		_btnOK.Size = new Size(75, 23);
		_btnOK.TabIndex = 2;
		_btnOK.Text = "OK";
		_btnOK.UseVisualStyleBackColor = true;
		_btnOK.Click += BtnOkClick;
		listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		listBox1.Enabled = false;
		listBox1.FormattingEnabled = true;
		listBox1.Location = new Point(12, 42);
		listBox1.Name = "listBox1";
		listBox1.Size = new Size(356, 121);
		listBox1.TabIndex = 1;
		label1.AutoSize = true;
		label1.Location = new Point(12, 16);
		label1.Name = "label1";
		label1.Size = new Size(69, 13);
		label1.TabIndex = 3;
		label1.Text = "Neuer Begriff";
		_lblCountFound.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		_lblCountFound.AutoSize = true;
		_lblCountFound.Location = new Point(12, 169);
		_lblCountFound.Name = "_lblCountFound";
		_lblCountFound.Size = new Size(100, 13);
		_lblCountFound.TabIndex = 4;
		_lblCountFound.Text = "0 Begriffe gefunden";
		_btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		_btnCancel.Location = new Point(293, 173);
		_btnCancel.Name = "_btnCancel";
		_btnCancel.Size = new Size(75, 23);
		_btnCancel.TabIndex = 3;
		_btnCancel.Text = "Abbrechen";
		_btnCancel.UseVisualStyleBackColor = true;
		_btnCancel.Click += BtnCancelClick;
		_btnSpellCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		_btnSpellCheck.Cursor = Cursors.Hand;
		_btnSpellCheck.Image = Properties.Resources.CheckSpell;
		_btnSpellCheck.Location = new Point(330, 13);
		_btnSpellCheck.Name = "_btnSpellCheck";
		_btnSpellCheck.Size = new Size(16, 16);
		_btnSpellCheck.SizeMode = PictureBoxSizeMode.AutoSize;
		_btnSpellCheck.TabIndex = 66;
		_btnSpellCheck.TabStop = false;
		_btnSpellCheck.Click += BtnSpellCheckClick;
		_btnShowLexikon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		_btnShowLexikon.Cursor = Cursors.Hand;
		_btnShowLexikon.Image = Properties.Resources.Ellipse;
		_btnShowLexikon.Location = new Point(352, 13);
		_btnShowLexikon.Name = "_btnShowLexikon";
		_btnShowLexikon.Size = new Size(16, 16);
		_btnShowLexikon.SizeMode = PictureBoxSizeMode.AutoSize;
		_btnShowLexikon.TabIndex = 65;
		_btnShowLexikon.TabStop = false;
		_btnShowLexikon.Click += BtnShowLexikonClick;
		_btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		_btnAdd.Cursor = Cursors.Hand;
		_btnAdd.Image = Properties.Resources.SaveWord;
		_btnAdd.Location = new Point(308, 13);
		_btnAdd.Name = "_btnAdd";
		_btnAdd.Size = new Size(16, 16);
		_btnAdd.SizeMode = PictureBoxSizeMode.AutoSize;
		_btnAdd.TabIndex = 64;
		_btnAdd.TabStop = false;
		_btnAdd.Visible = false;
		_btnAdd.Click += BtnAddClick;
		_llReason.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		_llReason.AutoSize = true;
		_llReason.Location = new Point(12, 182);
		_llReason.Name = "_llReason";
		_llReason.Size = new Size(163, 13);
		_llReason.TabIndex = 67;
		_llReason.TabStop = true;
		_llReason.Text = "warum kann ich nicht speichern?";
		_llReason.Visible = false;
		_llReason.LinkClicked += LlReasonLinkClicked;
		base.AcceptButton = _btnOK;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(382, 207);
		base.Controls.Add(_llReason);
		base.Controls.Add(_btnSpellCheck);
		base.Controls.Add(_btnShowLexikon);
		base.Controls.Add(_btnAdd);
		base.Controls.Add(_btnCancel);
		base.Controls.Add(_lblCountFound);
		base.Controls.Add(label1);
		base.Controls.Add(listBox1);
		base.Controls.Add(_btnOK);
		base.Controls.Add(textBox1);
		base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.MinimumSize = new Size(398, 245);
		base.Name = "DlgNewNode";
		base.StartPosition = FormStartPosition.CenterParent;
		Text = "Neuen Begriff anlegen";
		((ISupportInitialize)_btnSpellCheck).EndInit();
		((ISupportInitialize)_btnShowLexikon).EndInit();
		((ISupportInitialize)_btnAdd).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
