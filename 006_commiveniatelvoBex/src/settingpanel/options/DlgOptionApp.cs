/*
 * Backs a settings panel that edits per-app-user upload defaults: two option checkboxes and seven
 * text fields, each with an input lock ("Eingabesperre"). Switching users in the combo box stores
 * the shown values for the previous user, loads the new user's values through Core, and then takes
 * an AppSettingSnapshot. Later edits are compared against that snapshot, which drives the dirty
 * state, the save and undo buttons, and the list of changed settings reported to DlgCfgManager.
 * Each editable control is mirrored by a PseudoSetting that carries its lock flag and its
 * highlight, and that forwards changes to the manager unless PauseSettingChanges is active. Saving
 * writes either to the selected user or, after a confirmation, to every web user, and then retakes
 * the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.details;
using com.mivenia.telvoBex.settingpanel.admin.licenses;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.Properties;
using com.mivenia.settinginterface;
using com.mivenia.user;

namespace com.mivenia.telvoBex.settingpanel.options
{
  public partial class DlgOptionApp : SettingPanelBase
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionApp));

    #region singleton instance

    /// <summary>
    /// Assigned by the constructor, so it holds whichever instance was constructed last.
    /// </summary>
    private static DlgOptionApp _instance;
    /// <summary>
    /// On first access it asks DlgCfgManager to preload this panel and then returns whatever
    /// _instance holds. Only the constructor sets the field, so the result depends on that preload
    /// constructing the panel.
    /// </summary>
    public static DlgOptionApp Instanz
    {
      get
      {
        if (_instance == null)
        {
          // bild die singleton Instanz, falls die Preload Option 'Add Dialogs at startup' gesetzt ist
          DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgOptionApp).Name));
        }
        return _instance;
      }
    }

    #endregion

    /// <summary>
    /// Serves as the link text inside the missing-rights message and as the address that
    /// XMessageBoxLinkClicked compares against, so both uses must stay identical.
    /// </summary>
    private const string AndererBenutzer = "anderer Benutzer";
    /// <summary>
    /// Passed as the component argument of every Core web-setting read and write and of the lock
    /// lookup.
    /// </summary>
    private const string AppComponent    = "APP";
    /// <summary>
    /// Passed as the app argument next to AppComponent; both hold the same text but fill separate
    /// parameters.
    /// </summary>
    private const string AppApp          = "APP";

    #region members

    /// <summary>
    /// When set, the next ActivatePanel rebuilds the user combo box even if the user count did not
    /// change, and then clears the flag.
    /// </summary>
    public bool NeedsUpdate { get; set; }

    /// <summary>
    /// Maps a control name to its web-setting key. LinkMap fills it during
    /// LoadCurrentUsersSettings, and TakeSnapshot indexes it by control name, so a load has to
    /// happen before the settings are built.
    /// </summary>
    private readonly Dictionary<string, string> _mapControl2AppSetting = new Dictionary<string, string>();
    /// <summary>
    /// Fixed list of the nine editable controls, filled in the constructor. TakeSnapshot creates
    /// one PseudoSetting per entry in this order.
    /// </summary>
    private readonly List<Control>              _lstSettingsItems      = new List<Control>();
    /// <summary>
    /// The PseudoSetting mirrors of the controls in _lstSettingsItems. It stays empty until the
    /// first TakeSnapshot and is rebuilt whenever TakeSnapshot is asked to reload locks.
    /// </summary>
    private readonly List<PseudoSetting>        _lstSettings           = new List<PseudoSetting>();
    /// <summary>
    /// Login of the app user whose values are currently displayed. SaveForAllUsers switches it
    /// temporarily, and while it is empty StoreCurrentUsersSettings writes nothing.
    /// </summary>
    private          string                     _currentUserLogin      = string.Empty;
    /// <summary>
    /// Becomes true after the first LoadCurrentUsersSettings; DoSave does nothing before that.
    /// </summary>
    private          bool                       _settingsLoaded;
    /// <summary>
    /// Set while LoadCurrentUsersSettings fills the controls, so the resulting change events do not
    /// mark the panel dirty.
    /// </summary>
    private          bool                       _dirtyCheckDisabled;
    /// <summary>
    /// Makes the missing-rights message appear only once; the link that switches to another user
    /// resets it.
    /// </summary>
    private          bool                       _messageShown;
    /// <summary>
    /// Previous combo index, used to jump back when validation fails on a user switch.
    /// </summary>
    private          int                        _lastSelectedIndexOfCurrentAppUser;
    /// <summary>
    /// Baseline of control values and lock flags against which dirty detection and undo work.
    /// </summary>
    private          AppSettingSnapshot         _snapShot;

    #endregion

    #region nested classes

    /// <summary>
    /// Value copy of the nine editable controls plus their lock flags at the time of the last
    /// snapshot. Equality compares only the values; the lock flags are checked per setting in
    /// IsChanged.
    /// </summary>
    private class AppSettingSnapshot
    {
      /// <summary>
      /// Static, so every call to Get overwrites it with the dialog passed in.
      /// UpdateProtectedSnapshotState reads the controls through this field.
      /// </summary>
      private static DlgOptionApp _dlg;

      private bool   _chkBeiUploadVerschieben;
      private bool   _chkAutoTagging;
      private string _txtAutor;
      private string _txtSichtbarkeitsgruppen;
      private string _txtKategorien;
      private string _txtSchlagworte;
      private string _txtOrte;
      private string _txtPersonen;
      private string _txtIptcCopyright;

      /// <summary>
      /// Control name to lock flag at snapshot time. It stays empty until
      /// UpdateProtectedSnapshotState runs, and IsChanged treats names missing from it as
      /// unchanged.
      /// </summary>
      private readonly Dictionary<string, bool>  _mapControlName2Protection = new Dictionary<string, bool>();

      /// <summary>
      /// Private, so instances only come from Get.
      /// </summary>
      private AppSettingSnapshot()
      {
      }

      /// <summary>
      /// Copies the current checkbox states and text field contents of the given dialog. The lock
      /// map starts empty.
      /// </summary>
      public static AppSettingSnapshot Get(DlgOptionApp dlg)
      {
        _dlg = dlg;
        var ret = new AppSettingSnapshot
        {
          _chkAutoTagging = dlg._chkAutoTagging.Checked,
          _chkBeiUploadVerschieben = dlg._chkBeiUploadVerschieben.Checked,
          _txtAutor = dlg._txtAutor.Text,
          _txtSichtbarkeitsgruppen = dlg._txtSichtbarkeitsgruppen.Text,
          _txtKategorien = dlg._txtKategorien.Text,
          _txtSchlagworte = dlg._txtSchlagworte.Text,
          _txtOrte = dlg._txtOrte.Text,
          _txtPersonen = dlg._txtPersonen.Text,
          _txtIptcCopyright = dlg._txtIptcCopyright.Text
        };
        return ret;
      }

      /// <summary>
      /// Writes the stored values back into the controls. A null snapshot leaves the controls as
      /// they are. The assignments raise the controls' change events like a user edit would.
      /// </summary>
      public static void RestoreFrom(DlgOptionApp dlg, AppSettingSnapshot snapshot)
      {
        if (snapshot == null)
        {
          return;
        }
        dlg._chkAutoTagging.Checked = snapshot._chkAutoTagging;
        dlg._chkBeiUploadVerschieben.Checked = snapshot._chkBeiUploadVerschieben;
        dlg._txtAutor.Text = snapshot._txtAutor;
        dlg._txtSichtbarkeitsgruppen.Text = snapshot._txtSichtbarkeitsgruppen;
        dlg._txtKategorien.Text = snapshot._txtKategorien;
        dlg._txtSchlagworte.Text = snapshot._txtSchlagworte;
        dlg._txtOrte.Text = snapshot._txtOrte;
        dlg._txtPersonen.Text = snapshot._txtPersonen;
        dlg._txtIptcCopyright.Text = snapshot._txtIptcCopyright;
      }

      /// <summary>
      /// A setting counts as changed if its lock flag differs from the snapshot, or if its control
      /// value differs from the stored value. Example: _txtOrte still shows "Berlin" as in the
      /// snapshot but has just been locked, so the result is true. Names not recorded by
      /// UpdateProtectedSnapshotState, and controls of an unexpected type, yield false.
      /// </summary>
      public bool IsChanged(ISetting setting)
      {
        if (!_mapControlName2Protection.ContainsKey(setting.Name))
        {
          return false;
        }
        // geänderte eingabesperre wird selbstverständlich wie eine änderung behandelt
        if (_mapControlName2Protection[setting.Name] != setting.IsProtected)
        {
          return true;
        }
        switch (setting.Name)
        {
          case "_chkBeiUploadVerschieben":
            if (setting.DialogControl is CheckBox cb)
            {
              return cb.Checked != _chkBeiUploadVerschieben;
            }
            break;
          case "_chkAutoTagging":
            if (setting.DialogControl is CheckBox cbAT)
            {
              return cbAT.Checked != _chkAutoTagging;
            }
            break;
          case "_txtAutor":
            if (setting.DialogControl is XTextBox txtAutor)
            {
              return txtAutor.Text != _txtAutor;
            }
            break;
          case "_txtSichtbarkeitsgruppen":
            if (setting.DialogControl is XTextBox txtSg)
            {
              return txtSg.Text != _txtSichtbarkeitsgruppen;
            }
            break;
          case "_txtKategorien":
            if (setting.DialogControl is XTextBox txtKat)
            {
              return txtKat.Text != _txtKategorien;
            }
            break;
          case "_txtSchlagworte":
            if (setting.DialogControl is XTextBox txtSl)
            {
              return txtSl.Text != _txtSchlagworte;
            }
            break;
          case "_txtOrte":
            if (setting.DialogControl is XTextBox txtOrt)
            {
              return txtOrt.Text != _txtOrte;
            }
            break;
          case "_txtPersonen":
            if (setting.DialogControl is XTextBox txtPers)
            {
              return txtPers.Text != _txtPersonen;
            }
            break;
          case "_txtIptcCopyright":
            if (setting.DialogControl is XTextBox txtIptc)
            {
              return txtIptc.Text != _txtIptcCopyright;
            }
            break;
        }
        return false;
      }

      /// <summary>
      /// Records the current lock flag of each of the nine controls, read through the dialog's
      /// IsProtected. This must run after the PseudoSettings exist; with an empty setting list
      /// every flag comes out false.
      /// </summary>
      public void UpdateProtectedSnapshotState()
      {
        _mapControlName2Protection[_dlg._chkAutoTagging.Name] = _dlg.IsProtected(_dlg._chkAutoTagging.Name);
        _mapControlName2Protection[_dlg._chkBeiUploadVerschieben.Name] = _dlg.IsProtected(_dlg._chkBeiUploadVerschieben.Name);
        _mapControlName2Protection[_dlg._txtAutor.Name]                = _dlg.IsProtected(_dlg._txtAutor.Name);
        _mapControlName2Protection[_dlg._txtSichtbarkeitsgruppen.Name] = _dlg.IsProtected(_dlg._txtSichtbarkeitsgruppen.Name);
        _mapControlName2Protection[_dlg._txtKategorien.Name]           = _dlg.IsProtected(_dlg._txtKategorien.Name);
        _mapControlName2Protection[_dlg._txtSchlagworte.Name]          = _dlg.IsProtected(_dlg._txtSchlagworte.Name);
        _mapControlName2Protection[_dlg._txtOrte.Name]                 = _dlg.IsProtected(_dlg._txtOrte.Name);
        _mapControlName2Protection[_dlg._txtPersonen.Name]             = _dlg.IsProtected(_dlg._txtPersonen.Name);
        _mapControlName2Protection[_dlg._txtIptcCopyright.Name]        = _dlg.IsProtected(_dlg._txtIptcCopyright.Name);
      }

      /// <summary>
      /// Unknown names count as unlocked.
      /// </summary>
      public bool IsProtected(string name)
      {
        return _mapControlName2Protection.ContainsKey(name) && _mapControlName2Protection[name];
      }

      /// <summary>
      /// Handles references first, so two nulls are equal and a single null is unequal, before
      /// falling back to the value comparison.
      /// </summary>
      public static bool operator ==(AppSettingSnapshot obj1, AppSettingSnapshot obj2)
      {
        if (ReferenceEquals(obj1, obj2))
        {
          return true;
        }
        if (obj1 is null)
        {
          return false;
        }
        if (obj2 is null)
        {
          return false;
        }
        return obj1.Equals(obj2);
      }

      public static bool operator !=(AppSettingSnapshot obj1, AppSettingSnapshot obj2)
      {
        return !(obj1 == obj2);
      }

      /// <summary>
      /// Requires the exact same runtime type before comparing the fields.
      /// </summary>
      public override bool Equals(object obj)
      {
        if (obj is null)
        {
          return false;
        }
        if (GetType() != obj.GetType())
        {
          return false;
        }

        var other = (AppSettingSnapshot)obj;
        return Equals(other);
      }

      /// <summary>
      /// Compares the two bools and the seven strings with ordinal string equality. Lock flags are
      /// not part of equality.
      /// </summary>
      private bool Equals(AppSettingSnapshot other)
      {
        return
          _chkAutoTagging == other._chkAutoTagging
          && _chkBeiUploadVerschieben == other._chkBeiUploadVerschieben
          && string.Equals(_txtAutor, other._txtAutor)
          && string.Equals(_txtSichtbarkeitsgruppen, other._txtSichtbarkeitsgruppen)
          && string.Equals(_txtKategorien, other._txtKategorien)
          && string.Equals(_txtSchlagworte, other._txtSchlagworte)
          && string.Equals(_txtOrte, other._txtOrte)
          && string.Equals(_txtPersonen, other._txtPersonen)
          && string.Equals(_txtIptcCopyright, other._txtIptcCopyright);
      }

      /// <summary>
      /// Combines the same nine fields that Equals compares, so equal snapshots give equal hashes.
      /// unchecked lets the multiply-by-397 steps wrap around instead of throwing on overflow.
      /// </summary>
      public override int GetHashCode()
      {
        unchecked
        {
          int hashCode = _chkAutoTagging.GetHashCode();
          hashCode = (hashCode * 397) ^ _chkBeiUploadVerschieben.GetHashCode();
          hashCode = (hashCode * 397) ^ (_txtAutor != null ? _txtAutor.GetHashCode() : 0);
          hashCode = (hashCode * 397) ^ (_txtSichtbarkeitsgruppen != null ? _txtSichtbarkeitsgruppen.GetHashCode() : 0);
          hashCode = (hashCode * 397) ^ (_txtKategorien != null ? _txtKategorien.GetHashCode() : 0);
          hashCode = (hashCode * 397) ^ (_txtSchlagworte != null ? _txtSchlagworte.GetHashCode() : 0);
          hashCode = (hashCode * 397) ^ (_txtOrte != null ? _txtOrte.GetHashCode() : 0);
          hashCode = (hashCode * 397) ^ (_txtPersonen != null ? _txtPersonen.GetHashCode() : 0);
          hashCode = (hashCode * 397) ^ (_txtIptcCopyright != null ? _txtIptcCopyright.GetHashCode() : 0);
          return hashCode;
        }
      }
    }

    /// <summary>
    /// logische Spiegelung des jeweiligen Controls mit Basisfunktionen der eingabesperre
    /// </summary>
    public class PseudoSetting : ISetting
    {
      private readonly DlgOptionApp _dlg;
      private bool _isProtected;

      /// <summary>
      /// Stores the control's value at construction as InitialValue and subscribes to the matching
      /// change event. Only CheckBox and XTextBox are handled; for any other control InitialValue
      /// stays null and InitialValueAsString stays unset.
      /// </summary>
      public PseudoSetting(Control control, DlgOptionApp dlg)
      {
        _dlg = dlg;
        DialogControl = control;
        switch (control)
        {
          case CheckBox cb:
            InitialValue = cb.Checked;
            cb.CheckedChanged += OnCbCheckedChanged;
            break;
          case XTextBox tb:
            InitialValue = tb.Text;
            tb.TextChanged += OnXTextChanged;
            break;
        }
        Dialogname = dlg.DialogCaption;
        DialogKey = dlg.DialogKey;
        Name = control.Name;
        if (InitialValue != null)
        {
          InitialValueAsString = InitialValue.ToString();
        }
      }

      /// <summary>
      /// Forwards text edits to the manager unless changes are currently paused, for example during
      /// a user switch.
      /// </summary>
      private void OnXTextChanged(object sender, EventArgs e)
      {
        if (PauseSettingChanges.IsIncontext)
        {
          return;
        }
        DlgCfgManager.Instanz.OnSettingChanged(this);
      }

      /// <summary>
      /// Same as OnXTextChanged, but for checkbox toggles.
      /// </summary>
      private void OnCbCheckedChanged(object sender, EventArgs e)
      {
        if (PauseSettingChanges.IsIncontext)
        {
          return;
        }
        DlgCfgManager.Instanz.OnSettingChanged(this);
      }

      /// <summary>
      /// With HighlightProtection on, a locked control is painted LightGray and an unlocked one
      /// gets DialogControlColor back. With it off, the stored colours are always used.
      /// </summary>
      public void Refresh()
      {
        if (HighlightProtection)
        {
          DialogControl.BackColor = IsProtected ? Color.LightGray : DialogControlColor;
          if (DialogControlLabel != null)
          {
            DialogControlLabel.BackColor = IsProtected ? Color.LightGray : DialogControlLabelColor;
          }
        }
        else
        {
          DialogControl.BackColor = DialogControlColor;
          if (DialogControlLabel != null)
          {
            DialogControlLabel.BackColor = DialogControlLabelColor;
          }
        }
      }

      /// <summary>
      /// The setter always repaints. It notifies the manager only when the value actually flips and
      /// changes are not paused, so setting the same value again is silent.
      /// </summary>
      public bool IsProtected
      {
        get { return _isProtected; }
        set
        {
          var hasChanged = _isProtected != value;
          _isProtected = value;
          Refresh();
          if (!hasChanged)
          {
            return;
          }

          if (!PauseSettingChanges.IsIncontext)
          {
            DlgCfgManager.Instanz.OnSettingChanged(this);
          }
        }
      }

      /// <summary>
      /// For an XTextBox this is the text of its attached label (the designer assigns one to each),
      /// for a checkbox its own text, and otherwise the control name.
      /// </summary>
      public string Caption
      {
        get
        {
          var ctl = DialogControl;
          switch (ctl)
          {
            case XTextBox txt:
              return txt.Label.Text;
            case CheckBox cb:
              return cb.Text;
            default:
              return DialogControl.Name;
          }
        }
      }


      /// <summary>
      /// zeigt, ob das Setting einen anderen Wert als beim Start bekommen hat
      /// </summary>
      public bool IsChanged
      {
        // Delegates to the dialog's current snapshot, so the answer changes whenever TakeSnapshot
        // replaces it.
        get { return _dlg.IsSettingChanged(this); }
      }

      public object InitialValue { get; set; }

      /// <summary>
      /// Reads the live control: a bool for checkboxes, text for XTextBox, and an empty string for
      /// anything else.
      /// </summary>
      public object Value
      {
        get
        {
          var ctl = DialogControl;
          switch (ctl)
          {
            case CheckBox cb:
              return cb.Checked;
            case XTextBox txt:
              return txt.Text;
            default:
              return "";
          }
        }
        set { return; }
      }

      public string InitialValueAsString { get; set; }

      /// <summary>
      /// Like Value, but as a string; a checkbox gives "True" or "False".
      /// </summary>
      public string CurrentValueAsString
      {
        get
        {
          var ctl = DialogControl;
          switch (ctl)
          {
            case CheckBox cb:
              return cb.Checked.ToString();
            case XTextBox txt:
              return txt.Text;
            default:
              return "";
          }
        }
      }

      public string Name { get; set; }

      public bool IsSelected { get; set; }

      /// <summary>
      /// Same as Name, which is the control name.
      /// </summary>
      public string FullQualifiedName { get { return Name; } }

      public string Dialogname { get; set; }

      public string DialogKey { get; set; }

      public string ToolTip { get; set; }

      public string RegisteredByUser { get; }

      public string AppName { get; set; }

      public string ComponentName { get; set; }

      public string RawDescription { get; set; }

      public string Description { get; }

      public string DefaultValue { get; set; }

      public SettingType Type { get; set; }

      public Color DialogControlColor { get; set; }

      public Color DialogControlLabelColor { get; set; }


      public bool HighlightChanges { get; set; }

      public bool HighlightProtection { get; set; }

      public int SpotlightDuration { get; set; }

      public ISettingPanelBase SettingPanel { get; }

      public Control DialogControl { get; set; }

      public void Spotlight(int milliSeconds)
      {
      }

      public void SpotlightShort()
      {
      }

      public string DialogControlLabelText { get; }

      public Control DialogControlLabel { get; }

      public string RegistryKey { get; }

      public string RegistryKeyContent { get; }

      public bool RegistryKeyIsCrypted { get; }


      public void Spotlight()
      {
      }

      public void Focus()
      {
      }

      public void UpdateFromRegistry()
      {
      }

      public void UpdateFromRegistry(string password)
      {
      }

      public void GetData()
      {
      }

      public void SetDefault()
      {
      }

      public void UndoChanges()
      {
      }

      public void UpdateFromSetting()
      {
      }

      public void SaveAs(StreamWriter file)
      {
      }

      public void CopyChangesTo(Dictionary<string, object> map)
      {
      }

      public void CopyTo(Dictionary<string, object> map)
      {
      }

      public void RestoreFrom(Dictionary<string, object> map)
      {
      }

      public bool SaveDataForUser(string user)
      {
        return false;
      }

      public bool SaveDataForUser(string user, string selector, int index)
      {
        return false;
      }

      public void AcceptChanges()
      {
      }

      public void Update()
      {
      }
    }

    #endregion

    /// <summary>
    /// Init registers the panel under its key, caption and group for the manager's current user.
    /// The nine controls are then listed in a fixed order, which becomes the order of the
    /// PseudoSettings.
    /// </summary>
    public DlgOptionApp()
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();
        Init("Settings_mivenia_APP", "mivenia-APP", "App", DlgCfgManager.Instanz.CurrentUser);
        Load += OnLoad;

        _lstSettingsItems.Add(_chkAutoTagging);
        _lstSettingsItems.Add(_chkBeiUploadVerschieben);
        _lstSettingsItems.Add(_txtAutor);
        _lstSettingsItems.Add(_txtSichtbarkeitsgruppen);
        _lstSettingsItems.Add(_txtKategorien);
        _lstSettingsItems.Add(_txtSchlagworte);
        _lstSettingsItems.Add(_txtOrte);
        _lstSettingsItems.Add(_txtPersonen);
        _lstSettingsItems.Add(_txtIptcCopyright);
        _instance = this;
      }
    }

    #region basic movement

    /// <summary>
    /// Wires the event handlers once the form loads. The user-scope handler is removed before being
    /// added, so reloading never attaches it twice. All nine editable controls feed IsDirtyCheck.
    /// The final call applies the edition rule to the autotagging box right away.
    /// </summary>
    private void OnLoad(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // events zuweisen
        _lblEditionApp.TextChanged += OnEditionChanged;
        _lblEditionCockpit.TextChanged += OnEditionChanged;
        _cbUserScope.SelectedIndexChanged -= OnCbUserScopeSelectedIndexChanged;
        _cbUserScope.SelectedIndexChanged += OnCbUserScopeSelectedIndexChanged;
        _txtSichtbarkeitsgruppen.ElementsCanBeRemovedChanged += OnElementsCanBeRemovedChanged;
        _txtSchlagworte.ElementsCanBeRemovedChanged          += OnElementsCanBeRemovedChanged;
        _txtOrte.ElementsCanBeRemovedChanged                 += OnElementsCanBeRemovedChanged;
        _txtPersonen.ElementsCanBeRemovedChanged             += OnElementsCanBeRemovedChanged;
        _txtKategorien.ElementsCanBeRemovedChanged           += OnElementsCanBeRemovedChanged;
        _txtAutor.TextChanged += IsDirtyCheck;
        _txtOrte.TextChanged += IsDirtyCheck;
        _txtSchlagworte.TextChanged += IsDirtyCheck;
        _txtKategorien.TextChanged += IsDirtyCheck;
        _txtPersonen.TextChanged += IsDirtyCheck;
        _txtIptcCopyright.TextChanged += IsDirtyCheck;
        _txtSichtbarkeitsgruppen.TextChanged += IsDirtyCheck;
        _chkBeiUploadVerschieben.CheckedChanged += IsDirtyCheck;
        _chkAutoTagging.CheckedChanged += IsDirtyCheck;

        _rdMultiUserPflege.CheckedChanged += OnMultiUserPflegeCheckedChanged;
        UpdateTooltips();
        OnEditionChanged(_lblEditionApp, null);

      }
    }

    /// <summary>
    /// An XTextBox changing whether its elements can be removed can alter its ToolTipAddition, so
    /// all tooltips are rebuilt.
    /// </summary>
    private void OnElementsCanBeRemovedChanged(object sender, EventArgs e)
    {
      UpdateTooltips();
    }

    /// <summary>
    /// If the app edition label does not read "Enterprise Edition", autotagging is cleared and
    /// disabled. Otherwise the box is enabled only when the autotagging license edition equals a
    /// fixed literal, and a disabled box is also unchecked.
    /// </summary>
    private void OnEditionChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (_lblEditionApp.Text != "Enterprise Edition")
        {
          _chkAutoTagging.Checked = false;
          _chkAutoTagging.Enabled = false;
          return;
        }
        // nur mit Lizenz für das Autotagging besteht die Möglichkeit, die Funktion zu aktivieren
        _chkAutoTagging.Enabled = DlgLicensesAutotagging.Edition == @"0.5629  CT  FA";
        if (!_chkAutoTagging.Enabled)
        {
          _chkAutoTagging.Checked = false;
        }
      }
    }

    /// <summary>
    /// Linear lookup by control name among the PseudoSettings. Unknown names, including any name
    /// while the list is still empty, count as unlocked.
    /// </summary>
    private bool IsProtected(string settingName)
    {
      using (LogManager.GetTracer(Logger))
      {
        foreach (var setting in _lstSettings)
        {
          if (setting.Name == settingName)
          {
            return setting.IsProtected;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Writes the ten values of _currentUserLogin, each with its lock flag, and stops at the first
    /// write that fails; earlier writes in the sequence stay written. With validateData set,
    /// validation runs without a message, so SaveForAllUsers can collect failing users quietly. The
    /// last write stores the edition label text; no PseudoSetting exists for that label, so its
    /// lock flag is always false.
    /// </summary>
    private bool StoreCurrentUsersSettings(bool validateData = false)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (string.IsNullOrEmpty(_currentUserLogin))
        {
          return false;
        }

        // überprüfen, ob eingaben valide sind, ansonsten für den betroffenen user die daten nicht speichern
        if (validateData && !ValidateData(false))
        {
          return false;
        }

        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "BeiUploadVerschieben", IsProtected(_chkBeiUploadVerschieben.Name), Convert.ToString(_chkBeiUploadVerschieben.Checked)))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "UploadAutotagging", IsProtected(_chkAutoTagging.Name), Convert.ToString(_chkAutoTagging.Checked)))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadAutor", IsProtected(_txtAutor.Name), _txtAutor.Text))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadSichtbarkeitsgruppen", IsProtected(_txtSichtbarkeitsgruppen.Name), _txtSichtbarkeitsgruppen.Text))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadKategorien", IsProtected(_txtKategorien.Name), _txtKategorien.Text))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadSchlagworte", IsProtected(_txtSchlagworte.Name), _txtSchlagworte.Text))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadOrte", IsProtected(_txtOrte.Name), _txtOrte.Text))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadPersonen", IsProtected(_txtPersonen.Name), _txtPersonen.Text))
        {
          return false;
        }
        if (!Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadIPTCCopyright", IsProtected(_txtIptcCopyright.Name), _txtIptcCopyright.Text))
        {
          return false;
        }
        return Core.CfgWriteWebSetting(_currentUserLogin, AppComponent, AppApp, "LizensierteEdition", IsProtected(_lblEditionApp.Name), _lblEditionApp.Text);
      }
    }

    /// <summary>
    /// Fills each control from Core and records its setting key through LinkMap. Each assignment
    /// still raises the PseudoSetting events, so callers wrap this call in PauseSettingChanges.
    /// </summary>
    private void LoadCurrentUsersSettings()
    {
      using (LogManager.GetTracer(Logger))
      {
        _dirtyCheckDisabled = true;
        _chkBeiUploadVerschieben.Checked = Core.CfgGetWebBool(_currentUserLogin, AppComponent,  AppApp, "BeiUploadVerschieben");
        LinkMap(_chkBeiUploadVerschieben, "BeiUploadVerschieben");
        _chkAutoTagging.Checked = Core.CfgGetWebBool(_currentUserLogin, AppComponent,  AppApp, "UploadAutotagging");
        LinkMap(_chkAutoTagging, "UploadAutotagging");
        _txtAutor.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadAutor");
        LinkMap(_txtAutor, "VorbelegungUploadAutor");
        _txtSichtbarkeitsgruppen.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadSichtbarkeitsgruppen");
        LinkMap(_txtSichtbarkeitsgruppen, "VorbelegungUploadSichtbarkeitsgruppen");
        _txtKategorien.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadKategorien");
        LinkMap(_txtKategorien, "VorbelegungUploadKategorien");
        _txtSchlagworte.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadSchlagworte");
        LinkMap(_txtSchlagworte, "VorbelegungUploadSchlagworte");
        _txtOrte.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadOrte");
        LinkMap(_txtOrte, "VorbelegungUploadOrte");
        _txtPersonen.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadPersonen");
        LinkMap(_txtPersonen, "VorbelegungUploadPersonen");
        _txtIptcCopyright.Text = Core.CfgGetWebString(_currentUserLogin, AppComponent, AppApp, "VorbelegungUploadIPTCCopyright");
        LinkMap(_txtIptcCopyright, "VorbelegungUploadIPTCCopyright");
        _dirtyCheckDisabled = false;
        _settingsLoaded = true;
      }
    }

    /// <summary>
    /// Overwrites any earlier entry, so loading repeatedly for different users keeps one key per
    /// control.
    /// </summary>
    private void LinkMap(Control control, string constant)
    {
      _mapControl2AppSetting[control.Name] = constant;
    }

    /// <summary>
    /// The author must resolve to a person id. Persons containing ';' are split and each part is
    /// checked. An empty visibility-group field, or a user allowed to see everything, passes.
    /// Otherwise at least one comma-separated group must exactly match a group permitted for the
    /// user; there is no trimming, so "A, B" matches "A" but not "B". Only a visibility-group
    /// failure produces a message, and only when showMessage is true.
    /// </summary>
    private bool ValidateData(bool showMessage = true)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (!string.IsNullOrEmpty(_txtAutor.Text))
        {
          UInt32 id = 0;
          if (!Core.GetPersonId(_txtAutor.Text, ref id, false))
          {
            return false;
          }
        }
        if (!string.IsNullOrEmpty(_txtPersonen.Text))
        {
          UInt32 id = 0;
          if (_txtPersonen.Text.Contains(';'))
          {
            foreach (var pers in _txtPersonen.Text.Split(';'))
            {
              if (!Core.GetPersonId(pers, ref id, false))
              {
                return false;
              }
            }
          }
          else
          {
            if (!Core.GetPersonId(_txtPersonen.Text, ref id, false))
            {
              return false;
            }
          }
        }
        // wenn keine Sichtbarkeitsgruppe hinterlegt wird, dann ist alles in ordnung
        if (string.IsNullOrEmpty(_txtSichtbarkeitsgruppen.Text))
        {
          return true;
        }
        //auf userebene - darf ein user alles
        if (Core.WebUserMaySeeAll(_currentUserLogin))
        {
          return true;
        }

        // user hat eingeschränkte berechtigung, dann müssen die hinterlegten Sichtbarkeitsgruppen geprüft werden, ob eine berechtigung aus der liste vorliegt
        var okay = false;
        // Example: text "Presse,Archiv" and permitted groups {"Archiv"} set okay on the second
        // entry.
        var sgs = _txtSichtbarkeitsgruppen.Text.Split(',');
        var validSgs = Core.GetVisibilityGroupsForWebUser(_currentUserLogin).ToArray();
        foreach (var sg in sgs)
        {
          foreach (var validSg in validSgs)
          {
            if (sg == validSg)
            {
              okay = true;
            }
          }
        }
        // alle ordnen, der user hat zumindest irgendwo eine berechtigung
        if (okay)
        {
          return true;
        }
        if (showMessage)
        {
          XMessageBox.Show("Es wurde keine Sichtbarkeitsgruppe vergeben, für die der User" + Environment.NewLine + _currentUserLogin +
                           " berechtigt ist." + Environment.NewLine + Environment.NewLine + "Das würde dazu führen, dass der User nach einem Upload seine Bilder nicht finden kann." +
                           Environment.NewLine + Environment.NewLine + "Bitte wählen Sie mindestens eine der folgenden Sichtbarkeitsgruppen aus:" + Environment.NewLine +
                           string.Join(", ", validSgs) + Environment.NewLine + Environment.NewLine + "und versuchen es bitte erneut.", "Problem mit gewählten Sichtbarkeitsgruppen");
        }
        return false;
      }
    }

    /// <summary>
    /// Runs with setting notifications paused. If validation fails, the selection jumps back to the
    /// previous user without re-entering this handler, and the rest of the method then runs for
    /// that user. Otherwise the old user's values are stored, the new user's values are loaded, the
    /// two checkboxes are gated by app permissions, the settings group is disabled when the user is
    /// locked, and a fresh snapshot with reloaded locks resets the dirty state.
    /// </summary>
    private void OnCbUserScopeSelectedIndexChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        using (PauseSettingChanges.PauseChanges())
        {
          if (!ValidateData())
          {
            // resetten auf ausgangsposition und zurück springen
            _cbUserScope.SelectedIndexChanged -= OnCbUserScopeSelectedIndexChanged;
            _cbUserScope.SelectedIndex = _lastSelectedIndexOfCurrentAppUser;
            _cbUserScope.SelectedIndexChanged += OnCbUserScopeSelectedIndexChanged;
          }
          // After a revert this is the previous index again, so the next failure goes back to the
          // same place.
          _lastSelectedIndexOfCurrentAppUser = _cbUserScope.SelectedIndex;

          // Speicherungen des user vorher zwischen sichern, falls gerade aktuelle einstellungen dirty offen sind // sonst überschreiben wir mit falschen daten
          StoreCurrentUsersSettings();

          // Switch the displayed user only after the store, because StoreCurrentUsersSettings
          // writes to _currentUserLogin.
          _currentUserLogin = _cbUserScope.Text;
          // Loads before TakeSnapshot, because TakeSnapshot looks up the setting keys that LinkMap
          // records.
          LoadCurrentUsersSettings();
          // This permission check enables autotagging independently of the edition check in
          // OnEditionChanged; whichever of the two runs last decides the Enabled state.
          if (!Core.HasAppuserPermission(_currentUserLogin, "APP_Autotagging"))
          {
            _chkAutoTagging.Checked = false;
            _chkAutoTagging.Enabled = false;
          }
          else
          {
            _chkAutoTagging.Enabled = true;
          }

          if (!Core.HasAppuserPermission(_currentUserLogin, "APP_MayUpload"))
          {
            _chkBeiUploadVerschieben.Checked = false;
            _chkBeiUploadVerschieben.Enabled = false;
          }
          else
          {
            _chkBeiUploadVerschieben.Enabled = true;
          }

          _groupSettings.Enabled = !Core.IsAppUserLocked(_currentUserLogin);
          _groupSettings.Text = _groupSettings.Enabled
            ? "Benutzerspezifische Voreinstellungen in der mivenia APP"
            : "App-User ist für die App gesperrt - aktivieren Sie " + "APP_MayUse" + " um das zu ändern.";
          _llUpdateRights.Visible = !_groupSettings.Enabled;

          // Reloads the locks from the database for the new user and sets Dirty to false, which
          // re-enables the combo box.
          TakeSnapshot(true);
        }

      }
    }

    /// <summary>
    /// Leaving the panel is refused while the inputs are invalid; the validation message is shown
    /// in that case.
    /// </summary>
    public override bool CanPassivatePanel()
    {
      using (LogManager.GetTracer(Logger))
      {
        return ValidateData();
      }
    }

    /// <summary>
    /// Shows the user-management groups only for the three listed cockpit editions. Setting the
    /// edition labels raises TextChanged, which re-runs OnEditionChanged. The user list is rebuilt
    /// when its count differs from Core.WebUsers or when NeedsUpdate is set. After that, the
    /// previously shown user is reselected, or the user-scope handler is run directly on first use.
    /// Finally the lock highlighting is refreshed and the enabled state is set from the superuser
    /// flag and the app-user lock.
    /// </summary>
    public override void ActivatePanel()
    {
      using (LogManager.GetTracer(Logger))
      {
        base.ActivatePanel();
        var hasPermission = DlgLicensesCfg.Edition.Equals("Enterprise Edition")
                         || DlgLicensesCfg.Edition.Equals("Professional Edition")
                         || DlgLicensesCfg.Edition.Equals("Webserver System");
        _groupMultiuser.Visible  = hasPermission;
        _groupSettings.Visible   = hasPermission;
        _lblHintCockpitLicense.Visible = !hasPermission;
        OnEditionChanged(_lblEditionApp, null);
        // Removing before adding keeps a single subscription across repeated activations.
        XMessageBox.LinkClicked -= XMessageBoxLinkClicked;
        XMessageBox.LinkClicked += XMessageBoxLinkClicked;
        _lblEditionApp.Text = DlgLicensesApp.Edition;
        _lblEditionCockpit.Text = DlgLicensesCfg.Edition;
        _lblLizenzAppAnzeigen.Enabled = User.IsSuperuser;
        _lblLizenzCockpitAnzeigen.Enabled = User.IsSuperuser;

        // änderungsabfrage scheint nicht zu reichen, dass muss wegen dem zugriffsschutz passieren, ich prüfe hier anzahl der elemente und bei nicht-gleichheit nachladen
        if (_cbUserScope.Items.Count != EnumeratorHelper.Count(Core.WebUsers) || NeedsUpdate)
        {
          NeedsUpdate = false;
          // The handler is detached so that filling the list and selecting index 0 do not trigger
          // a store and load cycle.
          _cbUserScope.SelectedIndexChanged -= OnCbUserScopeSelectedIndexChanged;
          _cbUserScope.Items.Clear();
          foreach (var user in Core.WebUsers)
          {
            _cbUserScope.Items.Add(user);
          }
          _cbUserScope.SelectedIndex = 0;
          _cbUserScope.SelectedIndexChanged += OnCbUserScopeSelectedIndexChanged;
        }

        // user scope setzen,falls gewünscht
        if (!string.IsNullOrEmpty(_currentUserLogin))
        {
          // Assigning SelectedItem with the handler attached runs
          // OnCbUserScopeSelectedIndexChanged when the index changes; the snapshot is retaken
          // afterwards.
          if (!_cbUserScope.SelectedItem.Equals(_currentUserLogin))
          {
            _cbUserScope.SelectedItem = _currentUserLogin;
            TakeSnapshot(true);
          }
        }
        else
        {
          // With no user shown yet, the handler is called directly so that the selected user is
          // loaded and snapshotted.
          OnCbUserScopeSelectedIndexChanged(this, null);
        }
        // refresh display of protection
        foreach (var set in _lstSettings)
        {
          set.HighlightProtection = DlgCfgManager.HighlightProtection;
          set.Refresh();
        }

        // Non-superusers get both groups disabled and see the missing-rights message once per
        // panel lifetime, until the "other user" link resets the flag.
        if (!User.IsSuperuser)
        {
          _groupMultiuser.Enabled = false;
          _groupSettings.Enabled = false;
          if (!_messageShown)
          {
            XMessageBox.Show("Sie verfügen nicht über das Recht, Benutzerdaten zu pflegen." + Environment.NewLine +
                             "Erforderliches Recht: CLASSIC_ADM_Berechtigen" + Environment.NewLine + Environment.NewLine +
                             "Bitte melden Sie sich als " + XMessageBox.UserLink(AndererBenutzer) + " an " + Environment.NewLine +
                             "oder wenden Sie sich an Ihren Administrator und versuchen es erneut.", "Fehlende Berechtigung");
            _messageShown = true;
          }
        }
        else
        {
          _groupMultiuser.Enabled = true;
          _groupSettings.Enabled = true;
        }

        // The settings group stays enabled only for a superuser and only while the app user is
        // not locked.
        var appUserLocked = Core.IsAppUserLocked(_currentUserLogin);
        _groupSettings.Enabled = User.IsSuperuser && !appUserLocked;
        _groupSettings.Text = !appUserLocked
          ? "Benutzerspezifische Voreinstellungen in der mivenia APP"
          : "App-User ist für die App gesperrt - aktivieren Sie " + "APP_MayUse" + " um das zu ändern.";
        // The rights link is shown only when the app user is locked and the cockpit edition allows
        // user management.
        _llUpdateRights.Visible = appUserLocked & hasPermission;

        // The all-users radio button and its save link depend on the manager's multi-user switch;
        // the link to change that switch is shown only while it is off.
        _rdMultiUserPflege.Enabled = DlgCfgManager.MultiUserUpdate;
        _llChangeMultiUser.Visible = !DlgCfgManager.MultiUserUpdate;
      }
    }

    /// <summary>
    /// For an XTextBox the control's own ToolTipAddition is appended below the given text, or used
    /// alone when the text is empty. Other controls get the text as is. The plain text is also
    /// copied onto the matching PseudoSetting's ToolTip.
    /// </summary>
    protected override void AdditionalToolTip(Control control, string tip)
    {
      using (LogManager.GetTracer(Logger))
      {
        // die tooltips der einzelnen controls können mehrfach belegt werden - damit aussenacht funktionen auch dem einzelnen control einen tooltip selbst zuweisen
        if (control is XTextBox txt)
        {
          if (string.IsNullOrEmpty(tip))
          {
            AdditionalToolTips[control] = txt.ToolTipAddition;
          }
          else
          {
            AdditionalToolTips[control] = tip + Environment.NewLine + txt.ToolTipAddition;
          }
        }
        else
        {
          AdditionalToolTips[control] = tip;
        }

        // die tooltips müssen erhalten bleiben, sonst kann ich die einstellungen nicht schützen bzw. im eingabemodus von settings einsammeln
        foreach (var setting in _lstSettings)
        {
          if (setting.DialogControl == control)
          {
            setting.ToolTip = tip;
          }
        }
      }
    }

    #endregion

    /// <summary>
    /// Captures the current values first. With reloadSettingsFromDb, or when no settings exist yet,
    /// it rebuilds one PseudoSetting per control with its lock read from the database for
    /// _currentUserLogin. It then records those locks into the snapshot, refreshes the
    /// highlighting, and clears the dirty state. Without a reload the existing lock flags are kept,
    /// so locks edited in the dialog become the new baseline.
    /// </summary>
    private void TakeSnapshot(bool reloadSettingsFromDb)
    {
      using (LogManager.GetTracer(Logger))
      {
        _snapShot = AppSettingSnapshot.Get(this);

        // die io klassen für die eingabesperre der einstellungen sind nur für den anzeigezeitpunkt erstellt - sobald der user eine änderung hat, muss geprüft werden ob es im multi user mode wechselt
        if (reloadSettingsFromDb)
        {
          _lstSettings.Clear();
        }

        if (_lstSettings.Count == 0)
        {
          foreach (var ctl in _lstSettingsItems)
          {
            // Setting IsProtected in the initializer runs after the constructor, so a lock of true
            // notifies the manager unless changes are paused.
            var set = new PseudoSetting(ctl, this) { IsProtected = Core.CfgIsWebSettingProtectedForUser(AppComponent, AppApp, _mapControl2AppSetting[ctl.Name], _currentUserLogin) };
            _lstSettings.Add(set);
          }
        }

        // Must follow the rebuild, because the lock flags are read from _lstSettings.
        _snapShot.UpdateProtectedSnapshotState();
        foreach (var set in _lstSettings)
        {
          set.HighlightProtection = DlgCfgManager.HighlightProtection;
          set.Refresh();
        }
        Dirty = false;
      }
    }

    /// <summary>
    /// Detaches the message-link handler and returns to single-user mode. The radio change raises
    /// CheckedChanged on the all-users button, which recomputes Dirty.
    /// </summary>
    public override void PassivatePanel()
    {
      using (LogManager.GetTracer(Logger))
      {
        base.PassivatePanel();
        XMessageBox.LinkClicked -= XMessageBoxLinkClicked;
        _rdSingleUserPflege.Checked = true;
      }
    }

    /// <summary>
    /// The "other user" link resets the one-time message flag, closes the box with OK, and restarts
    /// elevated. The diagnostics link closes the box with No and opens the configuration manager
    /// panel.
    /// </summary>
    private void XMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (address == AndererBenutzer)
        {
          _messageShown = false;
          eventArgs.Result = DialogResult.OK;
          Program.RunElevated();
        }

        if (address == "Diagnose und Protokollierung")
        {
          eventArgs.Result = DialogResult.No;
          DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
        }
      }
    }

    public override void LoadSettingsFromDatabase(string user)
    {
    }

    public override void CreateSnapShot(string user)
    {
    }

    public override string ToString()
    {
      using (LogManager.GetTracer(Logger))
      {
        return "Option App";
      }
    }

    private void LblLizenzAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaAPP), -1);
      }
    }

    private void BtnSelectKategorieClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        SelectCategories(_txtKategorien, true);
      }
    }

    private void BtnSelectSchlagworteClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        SelectKeywords(_txtSchlagworte, true);
      }
    }

    private void BtnSelectOrteClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        SelectLocations(_txtOrte, true);
      }
    }

    private void BtnSelectPersonenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        SelectPersons(_txtPersonen, true);
      }
    }

    private void BtnSelectAutorClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        SelectPerson(_txtAutor, false);
      }
    }

    private void BtnSelectSichtbarkeitsgruppeClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        SelectSichtbarkeitsgruppen(_txtSichtbarkeitsgruppen, true);
      }
    }

    private void BtnClearSettingsClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _txtAutor.Text = _txtIptcCopyright.Text = _txtKategorien.Text = _txtOrte.Text = _txtPersonen.Text = _txtSchlagworte.Text = _txtSichtbarkeitsgruppen.Text = string.Empty;
      }
    }

    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        ClearToolTips();
        AdditionalToolTip(_txtAutor, "Autor, der beim Import neuer Bilder zur Beschriftung vergeben werden soll");
        AdditionalToolTip(_txtSichtbarkeitsgruppen, "Sichtbarkeitsgruppen für importierte Bilder");
        AdditionalToolTip(_txtSchlagworte, "Schlagworte für importierte Bilder");
        AdditionalToolTip(_txtOrte, "Orte für importierte Bilder");
        AdditionalToolTip(_txtKategorien, "Kategorien für importierte Bilder");
        AdditionalToolTip(_txtPersonen, "Abgebildete Personen für importierte Bilder");
        AdditionalToolTip(_txtIptcCopyright, "Copyright in den IPTC Daten importierte Bilder");
        AdditionalToolTip(_cbUserScope, "App-User auswählen, für den Einstellungen gespeichert werden sollen");
        AdditionalToolTip(_rdMultiUserPflege, "Wählen Sie diese Option, um die aktuellen" + Environment.NewLine + "Einstellungen für ALLE User der mivenia App zu speichern");
        AdditionalToolTip(_btnSaveNow, "aktuell angezeigte Einstellungen speichern");
        AdditionalToolTip(_btnClearSettings, "Eingabedaten leeren");
        AdditionalToolTip(_btnSelectAutor, "Namen des zu verwendenden Autors auswählen");
        AdditionalToolTip(_btnSelectKategorie, "Kategorien auswählen, mit denen die importierten Bilder beschriftet werden");
        AdditionalToolTip(_btnSelectSichtbarkeitsgruppe, "Sichtbarkietsgruppen auswählen, denen die importierten Bilder zugreordnet werden");
        AdditionalToolTip(_btnSelectOrte, "Orte auswählen, mit denen die importierten Bilder beschriftet werden");
        AdditionalToolTip(_btnSelectPersonen, "Namen von abgebildeten Personen auf den importierten Bildern auswählen");
        AdditionalToolTip(_btnSelectSchlagworte, "Schlagworte auswählen, mit denen die importierten Bilder beschriftet werden");

        AdditionalToolTip(_btnCheckAll, "alle möglichen Optionen einschalten");
        AdditionalToolTip(_btnUncheckAll, "alle Optionen ausschalten");
        AdditionalToolTip(_lblLizenzAppAnzeigen, "Wechsel zur Eingabe der Lizenzdaten");
        AdditionalToolTip(_llUserSettings, "Wechsel zur Benutzerverwaltung um Sichtbarkeitsgruppen und Rechte anzupassen");

        AdditionalToolTip(_chkBeiUploadVerschieben, "Entfernt Bilder aus der Galerie des mobilen Endgerätes" + Environment.NewLine + "nachdem die Bilder erfolgreich in die Datenbank geladen wurden");
        AdditionalToolTip(_chkAutoTagging, "Beschriftet importierte Bilder automatisch mittels künstlicher Intellogenz (mivenia Autotagging)" + Environment.NewLine + "Erfordert Professional Edition und eine Lizenz der Tagging Engine.");
        AdditionalToolTip(_llEditProtection, "Öffnet einen Dialog zur Pflege der Eingabesperre der Optionen für die User der App");
        MainDialog.UpdateTooltips();
      }
    }

    private void LlUserSettingsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_UserManagement), -1);
      }
    }

    /// <summary>
    /// Writes the shown values to every web user, validating quietly per user, because visibility
    /// groups are checked against each user's own permissions. Failing users are collected. The
    /// displayed user is then restored and the snapshot is retaken without reloading locks. The
    /// success message reports the total web-user count, not the number of writes.
    /// </summary>
    private void SaveForAllUsers(bool showMessage = false)
    {
      using (LogManager.GetTracer(Logger))
      {
        // prüfen, ob für alle user berechtigungsfehler auftreten - deren liste nachher anzeigen
        var errUser = new List<string>();
        var previousUserLogin = _currentUserLogin;
        foreach (var user in Core.WebUsers)
        {
          _currentUserLogin = user;
          if (!StoreCurrentUsersSettings(true))
          {
            errUser.Add(_currentUserLogin);
          }
        }

        // _currentUserLogin is set back to the user shown in the selection. The snapshot is
        // retaken without reloading the locks.
        _currentUserLogin = previousUserLogin;
        TakeSnapshot(false);
        _rdSingleUserPflege.Checked = true;
        if (!showMessage)
        {
          return;
        }

        if (errUser.Count == 0)
        {
          XMessageBox.Show("Die angezeigten Voreinstellungen wurden " + Environment.NewLine + "für " + EnumeratorHelper.Count(Core.WebUsers).ToString() + " User-Profile der mivenia APP gespeichert.", "Einstellungen erfolgreich gespeichert");
        }
        else
        {
          XMessageBox.Show(
            "Die angezeigten Voreinstellungen konnten nicht für alle User-Profile gespeichert werden." + Environment.NewLine +
            Environment.NewLine + "Bei folgenden App-Usern gab es Validierungsprobleme mit den Eingabedaten:" +
            Environment.NewLine + string.Join(",", errUser.ToArray()) + Environment.NewLine + Environment.NewLine +
            "Bitte prüfen Sie die Einstellungen bei den gezeigten User-Profilen manuell oder " + Environment.NewLine +
            "prüfen Sie die " + XMessageBox.UserLink("Diagnose und Protokollierung") + " nach aufgetretenen Problemen " + Environment.NewLine + "und versuchen es erneut.",
            "Einstellungen nicht gespeichert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
        }
      }
    }

    /// <summary>
    /// Entry point for outside callers; saves only while the save button is enabled.
    /// </summary>
    public void Save()
    {
      using (LogManager.GetTracer(Logger))
      {
        if (_btnSaveNow.Enabled)
        {
          DoSave();
        }
      }
    }

    /// <summary>
    /// Entry point for outside callers; undoes only while the undo button is enabled.
    /// </summary>
    public void Undo()
    {
      using (LogManager.GetTracer(Logger))
      {
        if (_btnUndo.Enabled)
        {
          DoUndo();
        }
      }
    }

    /// <summary>
    /// In all-users mode it asks for confirmation first, and No leaves everything unchanged. A
    /// failed single-user store returns before the snapshot, so the panel stays dirty. After a
    /// successful path the snapshot is retaken without reloading locks, and the manager is told
    /// with a null setting unless changes are paused.
    /// </summary>
    private void DoSave()
    {
      using (LogManager.GetTracer(Logger))
      {
        if (!_settingsLoaded)
        {
          return;
        }
        // abfragen, ob user überhaupt berechtigt ist, die änderungen zu speichern falls mehr als einer ausgewählt ist.
        if (_rdMultiUserPflege.Checked)
        {
          if (XMessageBox.Show("Möchten Sie die gewählten Voreinstellungen für ALLE APP-User speichern?", "Einstellungen für ALLE App User speichern", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          {
            return;
          }
          // selbstverständlich ist damit auch die grundeinstellung geändert.
          SaveForAllUsers(_rdMultiUserPflege.Checked);
        }
        else
        {
          if (!StoreCurrentUsersSettings())
          {
            return;
          }
        }

        TakeSnapshot(false);
        if (!PauseSettingChanges.IsIncontext)
        {
          DlgCfgManager.Instanz.OnSettingChanged(null);
        }
      }
    }

    /// <summary>
    /// Validates with a message before saving; a failed validation leaves the panel dirty.
    /// </summary>
    private void BtnSaveNowClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (!ValidateData())
        {
          return;
        }
        DoSave();
      }
    }

    /// <summary>
    /// Skips the up-front validation; in all-users mode SaveForAllUsers validates each user itself.
    /// </summary>
    private void LlSaveAllNowLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DoSave();
      }
    }

    /// <summary>
    /// Choosing all-users mode marks the panel dirty so the save button appears even without edits.
    /// The save-all link is usable only in that mode and only while the manager allows multi-user
    /// updates.
    /// </summary>
    private void OnMultiUserPflegeCheckedChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        Dirty = _rdMultiUserPflege.Checked || IsDirty;
        _llSaveAllNow.Enabled = _rdMultiUserPflege.Checked && DlgCfgManager.MultiUserUpdate;
      }
    }

    /// <summary>
    /// Autotagging is only checked when its box is enabled, which keeps the edition, license and
    /// permission gating intact.
    /// </summary>
    private void BtnCeckAllClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (_chkAutoTagging.Enabled)
        {
          _chkAutoTagging.Checked = true;
        }

        _chkBeiUploadVerschieben.Checked = true;
      }
    }

    private void BtnUncheckAllClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _chkBeiUploadVerschieben.Checked = false;
        _chkAutoTagging.Checked = false;
      }
    }

    /// <summary>
    /// True when any PseudoSetting differs from the snapshot (lock or value), or when a fresh value
    /// copy is unequal to the snapshot. Before the first TakeSnapshot the list is empty and
    /// _snapShot is null, so any new snapshot compares as unequal.
    /// </summary>
    private bool IsDirty
    {
      get
      {
        // spezialfall, der einzelne setting dirty markiert ist - das muss peob einzeln überschrieben werden
        foreach (var control in _lstSettings)
        {
          if (IsSettingChanged(control))
          {
            return true;
          }
        }
        return _snapShot != AppSettingSnapshot.Get(this);
      }
    }

    /// <summary>
    /// Recomputes the dirty state on every edit except those made while LoadCurrentUsersSettings
    /// fills the controls.
    /// </summary>
    private void IsDirtyCheck(object sender, EventArgs e)
    {
      if (_dirtyCheckDisabled)
      {
        return;
      }
      Dirty = IsDirty;
    }

    private void BtnUndoClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DoUndo();
      }
    }

    /// <summary>
    /// Restores the snapshot values and then each setting's lock flag from the snapshot. Lock
    /// changes notify the manager through the IsProtected setter unless paused. The restores raise
    /// change events that recompute Dirty, so the explicit false afterwards is what leaves the
    /// panel clean.
    /// </summary>
    private void DoUndo()
    {
      using (LogManager.GetTracer(Logger))
      {
        // Restore snapshot linked with current DB content
        AppSettingSnapshot.RestoreFrom(this, _snapShot);
        // update protections from loaded snapshot
        foreach (var setting in _lstSettings)
        {
          setting.IsProtected = _snapShot.IsProtected(setting.Name);
        }
        Dirty = false;
        if (!PauseSettingChanges.IsIncontext)
        {
          DlgCfgManager.Instanz.OnSettingChanged(null);
        }
      }
    }

    /// <summary>
    /// While dirty, the save and undo buttons are shown and the user combo box is locked, so
    /// switching users requires saving or undoing first.
    /// </summary>
    private bool Dirty
    {
      set
      {
        _btnUndo.Visible = _btnSaveNow.Visible = value;
        _cbUserScope.Enabled = !value;
      }
    }

    /// <summary>
    /// Lazy iteration over the live list, so the caller sees the state at enumeration time.
    /// Rebuilding the list during an enumeration makes the List enumerator throw.
    /// </summary>
    public override IEnumerable<ISetting> Settings
    {
      get
      {
        foreach (var setting in _lstSettings)
        {
          yield return setting;
        }
      }
    }

    /// <summary>
    /// Yields only the settings whose IsChanged is true against the current snapshot.
    /// </summary>
    public override IEnumerable<ISetting> ChangedSettings
    {
      get
      {
        foreach (var setting in _lstSettings)
        {
          if (setting.IsChanged)
          {
            yield return setting;
          }
        }
      }
    }

    /// <summary>
    /// Yields only the settings currently marked as locked.
    /// </summary>
    public override IEnumerable<ISetting> ProtectedSettings
    {
      get
      {
        foreach (var setting in _lstSettings)
        {
          if (setting.IsProtected)
          {
            yield return setting;
          }
        }
      }
    }

    /// <summary>
    /// pürft, ob die aktuell gesetzten optionen entsprechend dem snapshot geändert wurden
    /// </summary>
    public bool IsSettingChanged(PseudoSetting setting)
    {
      // Requires a snapshot to exist; _snapShot is null until the first TakeSnapshot.
      return _snapShot.IsChanged(setting);
    }

    /// <summary>
    /// Lock edits made in the details dialog change IsProtected, which IsDirty detects as a change,
    /// so the dirty state is recomputed afterwards.
    /// </summary>
    private void LlEditProtectionLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgPanelDetails.EditSettingDetails(this, true, true);
        // dirty markierung muss irgendwie hier erfolgen
        Dirty = _rdMultiUserPflege.Checked || IsDirty;
      }
    }

    private void LlChangeMultiUserLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager), -1);
      }
    }

    private void LlCockpitLicenseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Licenses_miveniaCockpit), -1);
      }
    }

  }
}
