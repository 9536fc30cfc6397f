/*
 * Shows a modal dialog that asks for one term through a combo box. The combo is filled from a
 * given list minus one ignored entry, and that entry also becomes the window title. With
 * mustSelect, autocomplete is on and OK is enabled only while the text exactly matches a list
 * entry. Without it, the user may type any text. The chosen text is stored when a button is
 * clicked and is read back through Suchbegriff.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.individualquery.dialog
{
  public class DlgNew : Form
  {
    /// <summary>
    /// This is captured from the combo text only when a button is clicked.
    /// </summary>
    private string _suchbegriff;
    private readonly List<string> _lst;
    /// <summary>
    /// This entry is hidden from the combo (case is ignored in the comparison) and is also shown as
    /// the window title.
    /// </summary>
    private readonly string _ignore;
    private readonly bool _mustSelect;
    private IContainer components;
    private Button _btnOK;
    private Button _btnAbbrechen;
    private Label _lblEingabe;
    private ComboBox _comboList;
    /// <summary>
    /// The logger is keyed to the DlgNewNode type, not to DlgNew.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgNewNode));
    /// <summary>
    /// lst is only read when the form loads, so the combo items come from its contents at that
    /// time.
    /// </summary>
    public DlgNew(List<string> lst, string ignore, string txtEingabe, bool mustSelect)
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();
        _mustSelect = mustSelect;
        _comboList.Visible = true;
        _lst = lst;
        _ignore = ignore;
        _lblEingabe.Text = txtEingabe;
        Text = ignore;
        KeyDown += DlgNewKeyDown;
        Load += DlgNewLoad;
      }
    }

    /// <summary>
    /// Sealing the override means the constructor's Text assignment cannot reach a subclass
    /// override.
    /// </summary>
    public sealed override string Text
    {
      get { return base.Text; }
      set { base.Text = value; }
    }

    /// <summary>
    /// For example, with lst {"B","X","a"} and ignore "x", "X" is dropped and "B" and "a" are added
    /// to both the items and the autocomplete source.
    /// </summary>
    private void DlgNewLoad(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _comboList.SelectedIndexChanged += ComboListSelectedIndexChanged;
        _comboList.TextChanged += ComboListTextChanged;
        _comboList.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        var box = new AutoCompleteStringCollection();
        foreach (var nodeSet in _lst)
        {
          if (!nodeSet.Equals(_ignore, StringComparison.OrdinalIgnoreCase))
          {
            box.Add(nodeSet);
            _comboList.Items.Add(nodeSet);
          }
        }
        _comboList.AutoCompleteCustomSource = box;
        _comboList.Focus();
        if (!_mustSelect)
          _comboList.AutoCompleteMode = AutoCompleteMode.None;
      }
    }

    private void DlgNewKeyDown(object sender, KeyEventArgs e)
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
          DlgCfgManager.OnHelp("lorneRa.htm");
        }
      }
    }

    /// <summary>
    /// The getter returns the value stored at the last button click, not the live combo text, so a
    /// value passed to the setter comes back only after a click.
    /// </summary>
    public string Suchbegriff
    {
      get
      {
        using (LogManager.GetTracer(Logger))
        {
          return _suchbegriff;
        }
      }
      set
      {
        using (LogManager.GetTracer(Logger))
        {
          _comboList.Text = value;
        }
      }
    }
    /// <summary>
    /// The text is trimmed here, but EnableCombo checks the untrimmed text. For a form shown with
    /// ShowDialog, assigning DialogResult already ends the dialog, so the mismatch path returns
    /// Cancel without calling Close.
    /// </summary>
    private void BtnOkClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _suchbegriff = _comboList.Text.Trim();
        if (_mustSelect && !_lst.Contains(_suchbegriff))
        {
          DialogResult = DialogResult.Cancel;
          return;
        }
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    private void BtnAbbrechenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The text stored on cancel is not trimmed.
        _suchbegriff = _comboList.Text;
        DialogResult = DialogResult.Cancel;
        Close();
      }
    }

    private void ComboListSelectedIndexChanged(object sender, EventArgs e)
    {
      EnableCombo();
    }

    private void ComboListTextChanged(object sender, EventArgs e)
    {
      EnableCombo();
    }

    /// <summary>
    /// List.Contains is case-sensitive, so with lst {"Abc"}, typing "abc" disables OK.
    /// </summary>
    private void EnableCombo()
    {
      using (LogManager.GetTracer(Logger))
      {
        if (_mustSelect && !_lst.Contains(_comboList.Text))
          _btnOK.Enabled = false;
        else
          _btnOK.Enabled = true;
      }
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
      var resources = new ComponentResourceManager(typeof(DlgNew));
      _btnOK = new Button();
      _btnAbbrechen = new Button();
      _lblEingabe = new Label();
      _comboList = new ComboBox();
      SuspendLayout();
      // _btnOK
      _btnOK.Location = new Point(158, 72);
      _btnOK.Name = "_btnOK";
      _btnOK.Size = new Size(91, 23);
      _btnOK.TabIndex = 1;
      _btnOK.Text = "Übernehmen";
      _btnOK.UseVisualStyleBackColor = true;
      _btnOK.Click += BtnOkClick;
      // _btnAbbrechen
      _btnAbbrechen.DialogResult = DialogResult.Cancel;
      _btnAbbrechen.Location = new Point(255, 72);
      _btnAbbrechen.Name = "_btnAbbrechen";
      _btnAbbrechen.Size = new Size(91, 23);
      _btnAbbrechen.TabIndex = 2;
      _btnAbbrechen.Text = "Abbrechen";
      _btnAbbrechen.UseVisualStyleBackColor = true;
      _btnAbbrechen.Click += BtnAbbrechenClick;
      // _lblEingabe
      _lblEingabe.AutoSize = true;
      _lblEingabe.Location = new Point(12, 9);
      _lblEingabe.Name = "_lblEingabe";
      _lblEingabe.Size = new Size(16, 13);
      _lblEingabe.TabIndex = 3;
      _lblEingabe.Text = "...";
      // _comboList
      _comboList.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      _comboList.AutoCompleteSource = AutoCompleteSource.CustomSource;
      _comboList.FormattingEnabled = true;
      _comboList.Location = new Point(15, 34);
      _comboList.Name = "_comboList";
      _comboList.Size = new Size(331, 21);
      _comboList.Sorted = true;
      _comboList.TabIndex = 0;
      // DlgNew
      AcceptButton = _btnOK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = _btnAbbrechen;
      ClientSize = new Size(361, 107);
      Controls.Add(_lblEingabe);
      Controls.Add(_btnAbbrechen);
      Controls.Add(_btnOK);
      Controls.Add(_comboList);
      FormBorderStyle = FormBorderStyle.FixedSingle;
      Icon = (Icon)resources.GetObject("$this.Icon");
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "DlgNew";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Neuer Begriff";
      TopMost = true;
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
