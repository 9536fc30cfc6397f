/*
 * Manages visibility groups: a combobox lists group names loaded from
 * Core.SichtbarkeitsgruppenDetails, and the selected name is looked up in a name-keyed dictionary
 * to fill the name box, the description box and four color checkboxes. Every selection change,
 * text edit and color choice ends in EnableGlobalButtons, which derives the new-entry and change
 * flags from the combobox text and the field contents and enables the buttons from them. Creating
 * a group switches the combobox to an empty placeholder entry. Saving writes through
 * Core.StoreVisibilityGroup or Core.UpdateVisibilityGroupDetails and updates the local cache.
 * Deleting calls Core.DeleteVisibilityGroup after a superuser check and a confirmation. Data is
 * loaded in the Load handler, which attaches the selection handler first so the initial selection
 * fills the fields.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.core;
using VisibilityGroupDetail = com.mivenia.core.Core.VisibilityGroupDetail;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using com.mivenia.user;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin
{
   /// <summary>
   /// Specialized dialog for the Options
   /// </summary>
   public partial class DlgVisibilityGroups : SettingPanelBase
   {
      #region Fields

      /// <summary>
      /// Each method below opens a tracer on this logger in a using block, so the tracer is
      /// disposed when the method leaves, early returns included.
      /// </summary>
      private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgVisibilityGroups));

      /// <summary>
      /// Cache of group details keyed by name; every non-empty combobox entry must be a key here,
      /// because the lookups use the indexer, which throws KeyNotFoundException for an unknown
      /// name.
      /// </summary>
      private readonly Dictionary<string, VisibilityGroupDetail> _sichtbarkeitsgruppen =
         new Dictionary<string, VisibilityGroupDetail>();

      #endregion Fields

      /// <summary>
      /// Die Sichtbarkeitsgruppen, welche einem Benutzer zugewiesen werden können
      /// </summary>
      public DlgVisibilityGroups()
      {
         using (LogManager.GetTracer(Logger))
         {
            InitializeComponent();
            Init("mivenia_Sichtbarkeitsgruppen", "mivenia", "VisibilityGroup", DlgCfgManager.Instanz.CurrentUser);

            // Database loading waits for the Load event; the constructor only wires events and
            // sets defaults.
            Load += OnLoad;
            Shown += OnShown;
            // The combobox is still empty here, so this takes the early branch: delete is
            // disabled, both text boxes are cleared, and the dictionary is not read.
            UpdateCbVorhandeneSichtbarkeitsgruppen();
            HelpTopic = "sichtbarkeitsgruppen.htm";

            UpdateTooltips();
         }
      }

      private void OnShown(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Rebuilds the tooltips once the panel is displayed; the constructor's call ran before
            // that.
            UpdateTooltips();
         }
      }

      private void OnLoad(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Attached before loading, so selecting the first item inside LoadDataFromDatabase
            // already fills the fields through UpdateCbVorhandeneSichtbarkeitsgruppen.
            _cbVorhandeneSichtbarkeitsgruppen.SelectedIndexChanged += CbVorhandeneFormateSelectedIndexChanged;
            LoadDataFromDatabase();
         }
      }

      public override void ActivatePanel()
      {
         using (LogManager.GetTracer(Logger))
         {
            base.ActivatePanel();
            // The app-settings link is enabled only when the current user is a superuser.
            _lblJumpToMiveniaAppSettings.Enabled = User.IsSuperuser;
         }
      }

      public override string ToString()
      {
         return "Sichtbarkeitsgruppen";
      }

      public override IEnumerable<ISetting> Settings
      {
         // The panel contributes no ISetting entries; its changes go straight through the Core
         // calls instead.
         get { yield break; }
      }

      private void BtnRefreshClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Rebuilds the list and the cache from Core, dropping any unsaved edits and any empty
            // placeholder entry.
            LoadDataFromDatabase();
         }
      }

      private void BtnCreateNewFormatClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Detached while the placeholder is added and selected, so the selection change does
            // not run the refresh handler.
            _cbVorhandeneSichtbarkeitsgruppen.SelectedIndexChanged -= CbVorhandeneFormateSelectedIndexChanged;
            // The empty string serves as the placeholder for a new group and is added only once,
            // however often the button is pressed.
            if (!_cbVorhandeneSichtbarkeitsgruppen.Items.Contains(string.Empty))
            {
               _cbVorhandeneSichtbarkeitsgruppen.Items.Add(string.Empty);
            }
            _cbVorhandeneSichtbarkeitsgruppen.Text = string.Empty;
            _cbVorhandeneSichtbarkeitsgruppen.SelectedIndexChanged += CbVorhandeneFormateSelectedIndexChanged;
            
            _btnCancel.Visible = true;
            _txtBezeichnung.Text = string.Empty;
            _txtBeschreibung.Text = string.Empty;
            _txtBezeichnung.Enabled = true;
            _txtBeschreibung.Enabled = true;
            _btnCancel.Visible = true;
            // A new group starts with the "ohne" color. EnableGlobalButtons then sees the empty
            // combobox text and switches to new-entry mode: the name box is enabled, while the
            // combobox, create and delete are disabled.
            OnOhneClick(this, null);
            EnableGlobalButtons();
         }
      }

      private void BtnCancelClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            _btnCancel.Visible = false;

            // Selecting the first item triggers the selection handler, which refills the fields
            // and leaves new-entry mode. The empty placeholder stays in the list; if it is the
            // only item, the text stays empty and new-entry mode remains.
            if (_cbVorhandeneSichtbarkeitsgruppen.Items.Count > 0)
            {
               _cbVorhandeneSichtbarkeitsgruppen.Text = _cbVorhandeneSichtbarkeitsgruppen.Items[0].ToString();
            }
         }
      }

      private void BtnSaveFormatClick(object sender, EventArgs args)
      {
         using (LogManager.GetTracer(Logger))
         {
            // The flags are copied first because selecting the saved name in the new-group branch
            // runs EnableGlobalButtons, which recomputes both properties before the check below.
            bool _ok = true;          
            bool _isAenderung = IsAenderung;
            bool _isNeuanlage = IsNeuanlage;

            // Change path: at most one of the two flags is true, since EnableGlobalButtons sets
            // them from the same lookup, where one needs a found entry and the other needs none.
            if (IsAenderung)
            {
               // In change mode the name box is disabled and filled from the cached entry, so its
               // text is a dictionary key.
               var _visibilityGroupDetail = _sichtbarkeitsgruppen[_txtBezeichnung.Text];
               _visibilityGroupDetail.Color = SelectedColor;
               _visibilityGroupDetail.Description = _txtBeschreibung.Text;

               if (!Core.UpdateVisibilityGroupDetails(
                                         _visibilityGroupDetail.Name,
                                         _visibilityGroupDetail.Description,
                                         _visibilityGroupDetail.Color))
               {
                  _ok = false;
               }
            }

            // New-group path: the detail is built from the fields and cached only after
            // Core.StoreVisibilityGroup reports success.
            if (IsNeuanlage)
            {
               var _visiblityGroupDetail = new VisibilityGroupDetail
                                         {
                                            Name = _txtBezeichnung.Text,
                                            Description = _txtBeschreibung.Text,
                                            Color = SelectedColor
                                         };

               if (Core.StoreVisibilityGroup(_visiblityGroupDetail.Name, _visiblityGroupDetail.Description, _visiblityGroupDetail.Color))
               {
                  // If the name already exists in the list, the existing cached entry takes the
                  // new color and description, and no second item is added.
                  if (!_cbVorhandeneSichtbarkeitsgruppen.Items.Contains(_visiblityGroupDetail.Name))
                  {
                     _cbVorhandeneSichtbarkeitsgruppen.Items.Add(_visiblityGroupDetail.Name);
                     _sichtbarkeitsgruppen[_visiblityGroupDetail.Name] = _visiblityGroupDetail;
                     UpdateTooltips();
                  }
                  else
                  {
                     var _visiblityGroupDetail1 = _sichtbarkeitsgruppen[_visiblityGroupDetail.Name];
                     _visiblityGroupDetail1.Color = _visiblityGroupDetail.Color;
                     _visiblityGroupDetail1.Description = _visiblityGroupDetail.Description;
                  }

                  // Selecting the saved name fires the selection handler, which refills the fields
                  // and leaves new-entry mode before the placeholder is removed.
                  _cbVorhandeneSichtbarkeitsgruppen.Text = _visiblityGroupDetail.Name;
                  if (_cbVorhandeneSichtbarkeitsgruppen.Items.Contains(string.Empty))
                  {
                     _cbVorhandeneSichtbarkeitsgruppen.Items.Remove(string.Empty);
                  }

                  // Lets the user-management panel pick up the new group.
                  DlgUserManagement.Instanz.RefreshSettings();
               }
               else
               {
                  _ok = false;
               }
            }

            // Reached when the save button was pressed while neither flag was set; this is only
            // logged, and no message is shown.
            if(!_isAenderung && !_isNeuanlage)
            {
               Logger.ErrorFormat("Weder Änderung noch Neuanlage!");
            }

            // On failure the cancel button stays visible, so a pending new entry can still be
            // abandoned.
            if (!_ok)
            {
               XMessageBox.Show("Die Sichtbarkeitsgruppe konnte nicht gespeichert werden" +
                                Environment.NewLine +
                                Environment.NewLine +
                                "Bitte überprüfen Sie die Diagnosedatei.",
                                "Sichtbarkeitsgruppe nicht gespeichert",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
               return;
            }
            _btnCancel.Visible = false;
         }
      }

      private void BtnDeleteSichtbarkeitsgruppeClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Nothing is selected, for example while a new group is being prepared.
            if (string.IsNullOrEmpty(_cbVorhandeneSichtbarkeitsgruppen.Text))
            {
               return;
            }
            var _toDelete = _cbVorhandeneSichtbarkeitsgruppen.Text;

            // Unlike the other checks, this one does not depend on the combobox state; any
            // non-superuser only gets the refusal message.
            if (!DlgCfgManager.IsSuperuser)
            {
               XMessageBox.Show("Die Sichtbarkeitsgruppe kann nicht gelöscht werden" + Environment.NewLine + "Es wurde vergeblich versucht die Sichtbarkeitsgruppe " + _toDelete +
                                " zu löschen." +
                                Environment.NewLine +
                                Environment.NewLine +
                                "Zum Löschen von Sichtbarkeitsgruppen sind Administratoren berechtigt, die" + "über das Recht CLASSIC_ADM_Berechtigen verfügen.",
                                "Sichtbarkeitsgruppe nicht gelöscht",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

               return;
            }
            // Answering No aborts before Core is called.
            if (XMessageBox.Show("Möchten Sie die Sichtbarkeitsgruppe " + _toDelete + " wirklich löschen?" +
                                 Environment.NewLine +
                                 Environment.NewLine +
                                 "Bitte beachten Sie, dass Sichtbarkeitsgruppen nur mit Administrator-Rechten gelöscht" +
                                 Environment.NewLine + "werden können, wenn zu der Gruppe kein Bild, Video, Dokument oder sonstige Datei mehr " +
                                 Environment.NewLine + "in der Datenbank gespeichert ist.",
                                 "Sichtbarkeitsgruppe löschen?",
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question,
                                 true,
                                 "hauptmas.htm#Meldungen") == DialogResult.No)
            {
               return;
            }
            // A false result from Core leaves the list and the cache unchanged.
            if (!Core.DeleteVisibilityGroup(_toDelete))
            {
               XMessageBox.Show("Die Sichtbarkeitsgruppe wurde nicht gelöscht" + Environment.NewLine + "Es wurde vergeblich versucht die Sichtbarkeitsgruppe " + _toDelete +
                                " zu löschen." +
                                Environment.NewLine +
                                Environment.NewLine +
                                "Eine Sichtbarkeitsgruppe kann erst gelöscht werden, wenn es keine Objekte dazu mehr" +
                                "in der Datenbank gibt." + Environment.NewLine + Environment.NewLine + "Bitte entfernen Sie zunächste alle Objekte mit der Sichtbarkeitsgruppe und versuchen es anschließend erneut.",
                                "Sichtbarkeitsgruppe nicht gelöscht",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
               return;
            }
            // Erfolgreich gelöscht - Combobox aktualisieren.
            _cbVorhandeneSichtbarkeitsgruppen.Items.Remove(_toDelete);
            // Selects the first remaining item, which fires the selection handler when the
            // selection changes.
            if (_cbVorhandeneSichtbarkeitsgruppen.Items.Count > 0)
            {
               _cbVorhandeneSichtbarkeitsgruppen.Text = _cbVorhandeneSichtbarkeitsgruppen.Items[0].ToString();
            }

            // Runs the refresh once more for whatever text the combobox now holds, so the fields
            // and buttons match it even if no selection change fired.
            UpdateCbVorhandeneSichtbarkeitsgruppen();
         }
      }

      private void UpdateCbVorhandeneSichtbarkeitsgruppen()
      {
         using (LogManager.GetTracer(Logger))
         {
            // An empty text means either no groups exist or the placeholder is selected; the
            // dictionary has no entry to read, so only the fields are cleared.
            if (string.IsNullOrEmpty(_cbVorhandeneSichtbarkeitsgruppen.Text))
            {
               _btnDeleteVisibilityGroup.Enabled = false;
               _txtBezeichnung.Text = string.Empty;
               _txtBeschreibung.Text = string.Empty;
               return;
            }
            // The combobox text must be a cached name; otherwise the indexer throws.
            var _visiblityGroupDetail = _sichtbarkeitsgruppen[_cbVorhandeneSichtbarkeitsgruppen.Text];
            _txtBeschreibung.Text = _visiblityGroupDetail.Description;
            _txtBezeichnung.Text = _visiblityGroupDetail.Name;
            // The matching color handler checks exactly one box. A color value matching none of
            // the four cases leaves the checkboxes as they were.
            switch (_visiblityGroupDetail.Color)
            {
               case (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupAusblenden:
                  OnOhneClick(this, null);
                  break;
               case (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupColorRed:
                  OnRotClick(this, null);
                  break;
               case (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupColorYellow:
                  OnGelbClick(this, null);
                  break;
               case (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupColorGreen:
                  OnGruenClick(this, null);
                  break;
            }
            EnableGlobalButtons();
         }
      }

      private void CbVorhandeneFormateSelectedIndexChanged(object sender,
                                                           EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Every selection, including one set in code through the Text property, refreshes the
            // fields and the button state.
            UpdateCbVorhandeneSichtbarkeitsgruppen();
         }
      }

      private void TxtBeschreibungTextChanged(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Recomputes the flags on every keystroke, so the save button follows the description
            // as it is typed.
            EnableGlobalButtons();
         }
      }

      private void TxtBezeichnungTextChanged(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Recomputes on every keystroke; the name's validity also decides whether the name
            // tooltip is shown.
            EnableGlobalButtons();
         }
      }

      private void LoadDataFromDatabase()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Both collections are cleared together so the cache and the list stay in step. The
            // rebuilt list has no empty placeholder.
            _cbVorhandeneSichtbarkeitsgruppen.Items.Clear();
            _sichtbarkeitsgruppen.Clear();
            foreach (var _visiblityGroupDetail in Core.SichtbarkeitsgruppenDetails)
            {
               // A repeated name overwrites the dictionary entry but still adds a second combobox
               // item.
               _sichtbarkeitsgruppen[_visiblityGroupDetail.Name] = _visiblityGroupDetail;
               _cbVorhandeneSichtbarkeitsgruppen.Items.Add(_visiblityGroupDetail.Name);
            }
            if (_cbVorhandeneSichtbarkeitsgruppen.Items.Count > 0)
            {
               // Selecting the first item fires the selection handler attached in OnLoad, which
               // fills the fields. With no groups the fields keep their previous content.
               _cbVorhandeneSichtbarkeitsgruppen.Text = _cbVorhandeneSichtbarkeitsgruppen.Items[0].ToString();
            }
         }
      }

      private void UpdateTooltips()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Clears the tooltips first, so the name hint below disappears once the name is valid
            // again.
            ClearToolTips();

            AdditionalToolTip(_btnCreateNewVisibilityGroup, "Bereitet das Anlegen einer neuen Sichtbarkeitsgruppe vor");
            AdditionalToolTip(_btnDeleteVisibilityGroup, "Löscht die aktuelle Sichtbarkeitsgruppe");
            AdditionalToolTip(_btnSaveVisibilityGroup,
                              "Speichert die neue oder die Änderungen der Sichtbarkeitsgruppe");
            AdditionalToolTip(_btnCancel, "Bricht die Neuanlage einer Sichtbarkeitsgruppe ab");
            AdditionalToolTip(_btnRefresh, "Aktualisieren und eventuelle Datenbankänderungen abfragen");
            // The hint is added only while the name contains a forbidden character.
            if (!IsBezeichnungCorrect)
            {
               AdditionalToolTip(_txtBezeichnung, "Die Bezeichnung darf dolgende Zeichen nicht enthalten:" +
                                                  Environment.NewLine +
                                                  ", ; - ( ) { } #");
            }

            // Passes the new tooltip set on to the main dialog.
            SettingPanelBase.MainDialog.UpdateTooltips();
         }
      }

      /// <summary>
      /// Paired with RemoveHandler. The color checkboxes and their labels get handlers only here,
      /// so they react to user clicks only after one color handler has run once in code, as in
      /// UpdateCbVorhandeneSichtbarkeitsgruppen or BtnCreateNewFormatClick.
      /// </summary>
      private void AddHandler()
      {
         using (LogManager.GetTracer(Logger))
         {
            _chkOhne.CheckedChanged += OnOhneCheckedChanged;
            _chkGruen.CheckedChanged += OnGruenCheckedChanged;
            _chkRot.CheckedChanged += OnRotCheckedChanged;
            _chkGelb.CheckedChanged += OnGelbCheckedChanged;
            _lblOhne.Click += OnOhneClick;
            _lblGruen.Click += OnGruenClick;
            _lblRot.Click += OnRotClick;
            _lblGelb.Click += OnGelbClick;
         }
      }

      private void RemoveHandler()
      {
         using (LogManager.GetTracer(Logger))
         {
            _chkOhne.CheckedChanged -= OnOhneCheckedChanged;
            _chkGruen.CheckedChanged -= OnGruenCheckedChanged;
            _chkRot.CheckedChanged -= OnRotCheckedChanged;
            _chkGelb.CheckedChanged -= OnGelbCheckedChanged;
            _lblOhne.Click -= OnOhneClick;
            _lblGruen.Click -= OnGruenClick;
            _lblRot.Click -= OnRotClick;
            _lblGelb.Click -= OnGelbClick;
         }
      }

      /// <summary>
      /// Toggle raises CheckedChanged, which runs the handler when it is attached; the explicit
      /// call makes sure the box ends up checked even when it is not attached or when Toggle
      /// unchecked it. The same holds for the three methods below.
      /// </summary>
      private void OnOhneClick(object sender, EventArgs e)
      {
         Toggle(_chkOhne);
         OnOhneCheckedChanged(sender, e);
      }

      private void OnGruenClick(object sender, EventArgs e)
      {
         Toggle(_chkGruen);
         OnGruenCheckedChanged(sender, e);
      }

      private void OnRotClick(object sender, EventArgs e)
      {
         Toggle(_chkRot);
         OnRotCheckedChanged(sender, e);
      }

      private void OnGelbClick(object sender, EventArgs e)
      {
         Toggle(_chkGelb);
         OnGelbCheckedChanged(sender, e);
      }

      /// <summary>
      /// Called only while the handlers are detached; otherwise each cleared box would fire its
      /// handler and check itself again.
      /// </summary>
      private void UncheckFarbe()
      {
         using (LogManager.GetTracer(Logger))
         {
            _chkOhne.Checked = false;
            _chkGruen.Checked = false;
            _chkRot.Checked = false;
            _chkGelb.Checked = false;
         }
      }

      private static void Toggle(CheckBox box)
      {
         box.Checked = !box.Checked;
      }

      /// <summary>
      /// Makes the four checkboxes act like radio buttons: detach, clear all, check one, reattach.
      /// Clicking an already checked box to clear it fires this and checks it again, so one color
      /// stays selected.
      /// </summary>
      private void OnOhneCheckedChanged(object sender, EventArgs e)
      {
         RemoveHandler();
         UncheckFarbe();

         _chkOhne.Checked = true;
         AddHandler();
         EnableGlobalButtons();
      }

      private void OnGruenCheckedChanged(object sender, EventArgs e)
      {
         RemoveHandler();
         UncheckFarbe();

         _chkGruen.Checked = true;
         AddHandler();
         EnableGlobalButtons();
      }

      private void OnRotCheckedChanged(object sender, EventArgs e)
      {
         RemoveHandler();
         UncheckFarbe();

         _chkRot.Checked = true;
         AddHandler();
         EnableGlobalButtons();
      }

      private void OnGelbCheckedChanged(object sender, EventArgs e)
      {
         RemoveHandler();
         UncheckFarbe();

         _chkGelb.Checked = true;
         AddHandler();
         EnableGlobalButtons();
      }

      private void EnableGlobalButtons()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Non-superusers get a read-only panel. The flags are not touched on this path, so
            // they keep their earlier values, false by default.
            if (!DlgCfgManager.IsSuperuser)
            {
               _txtBezeichnung.Enabled = false;
               _txtBeschreibung.Enabled = false;
               _btnDeleteVisibilityGroup.Enabled = false;
               _btnSaveVisibilityGroup.Enabled = false;
               return;
            }
            // An empty text, meaning no selection or the placeholder, yields null, which marks
            // new-entry mode.
            VisibilityGroupDetail _visiblityGroupDetail = !string.IsNullOrEmpty(_cbVorhandeneSichtbarkeitsgruppen.Text)
                                                             ? _sichtbarkeitsgruppen[
                                                                _cbVorhandeneSichtbarkeitsgruppen.Text]
                                                             : null;

            IsNeuanlage = _visiblityGroupDetail == null;
            // Example: the stored entry has description "A" and color red; choosing yellow while
            // keeping "A" and a valid name makes this true. Leaving both unchanged makes it false.
            IsAenderung = _visiblityGroupDetail != null &&
                          !string.IsNullOrEmpty(_txtBeschreibung.Text) &&
                          !string.IsNullOrEmpty(_txtBezeichnung.Text) && IsBezeichnungCorrect &&
                          (_txtBeschreibung.Text != _visiblityGroupDetail.Description ||
                           _visiblityGroupDetail.Color != SelectedColor);

            _btnDeleteVisibilityGroup.Enabled = !IsNeuanlage;

            // A new group needs a non-empty, valid name; an existing group needs a real change. An
            // empty description blocks a change, but not a new group.
            _btnSaveVisibilityGroup.Enabled = (IsNeuanlage && (!string.IsNullOrEmpty(_txtBezeichnung.Text)) &&
                                               IsBezeichnungCorrect) || IsAenderung;
            // The name serves as the key and cannot be edited for an existing group.
            _txtBezeichnung.Enabled = IsNeuanlage;
            _btnCreateNewVisibilityGroup.Enabled = !IsNeuanlage;
            // The selection is locked during a new entry, so the placeholder cannot be swapped out
            // before saving or cancelling.
            _cbVorhandeneSichtbarkeitsgruppen.Enabled = !IsNeuanlage;
            UpdateTooltips();
         }
      }

      /// <summary>
      /// Rejects a name containing any of nine characters: - , ; ~ # { } ( ). For example "Team-A"
      /// gives false. An empty name gives true; callers check emptiness separately.
      /// </summary>
      private bool IsBezeichnungCorrect
      {
         get
         {
            if (_txtBezeichnung.Text.Contains("-"))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains(","))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains(";"))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains("~"))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains("#"))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains("{"))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains("}"))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains("("))
            {
               return false;
            }
            if (_txtBezeichnung.Text.Contains(")"))
            {
               return false;
            }

            return true;
         }
      }

      /// <summary>
      /// Set only by EnableGlobalButtons on the superuser path.
      /// </summary>
      private bool IsAenderung { get; set; }

      private bool IsNeuanlage { get; set; }

      /// <summary>
      /// Checks the boxes in the order ohne, rot, gelb, grün, so with several boxes checked the
      /// first wins. With none checked it falls back to the same value as ohne.
      /// </summary>
      private int SelectedColor
      {
         get
         {
            if (_chkOhne.Checked)
            {
               return (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupAusblenden;
            }
            if (_chkRot.Checked)
            {
               return (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupColorRed;
            }
            if (_chkGelb.Checked)
            {
               return (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupColorYellow;
            }
            if (_chkGruen.Checked)
            {
               return (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupColorGreen;
            }
            return (int) VisibilityGroupDetail.VisibilityGroupColors.VisibilityGroupAusblenden;
         }
      }

      private void LblJumpToUserManagementLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Switches the configuration manager to the user-management panel.
            DlgCfgManager.GotoDialog(
                                     GetPanelName(
                                                  SettingPanel.mivenia_UserManagement), -1);
         }
      }

      private void LblJumpToMiveniaAppSettings(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Switches the configuration manager to the app-settings panel.
            DlgCfgManager.GotoDialog(
                                     GetPanelName(
                                                  SettingPanel.Settings_mivenia_APP), -1);
         }
      }
   }
}
