/*
 * Binds one WinForms dialog control to a typed configuration setting (bool, string, int or float)
 * with a current value, an initial value for change detection and a protection flag. Values move
 * from the control into Value through GetData, and back into the control through
 * UpdateFromSetting, SetDefault and UndoChanges. The control's change event re-colours it through
 * Refresh and raises SettingChanged. Values can be loaded from a fixed HKCU registry subkey, from
 * lines of the form App;Component;Name|Value|Protected, or from dictionaries keyed by the full
 * qualified name, and are persisted through the Core.Cfg* calls. Static lists record every
 * constructed setting and which ones came from the registry or fell back to defaults, and a static
 * counter tracks running spotlights.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.core.util;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.date;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using SettingType = com.mivenia.settinginterface.SettingType;

namespace com.mivenia.telvoBex.setting
{
    /// <summary>
    /// An instance is identified by AppName, ComponentName and Name, and its DialogControl must be
    /// a non-null control for the whole of its life, because most members read from it or write to
    /// it without a null check.
    /// </summary>
    public class Setting : ISetting
    {
        #region CTor
        
        /// <summary>
        /// The handler receives the setting itself, so one listener can serve many settings and
        /// query the one that changed.
        /// </summary>
        public delegate void SettingChangedEvent(ISetting setting);
        public event SettingChangedEvent SettingChanged;

        /// <summary>
        /// Raises SettingChanged only when at least one handler is attached.
        /// </summary>
        private void OnSettingChanged()
        {
            SettingChanged?.Invoke(this);
        }
        /// <summary>
        /// Attached to the control's change event by the DialogControl setter, and also called
        /// directly with a null sender and args after protection or value updates. It re-colours
        /// before notifying, so listeners already see the new highlight.
        /// </summary>
        private void OnControlChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                Refresh();
                OnSettingChanged();
            }
        }

        /// <summary>
        /// The order of assignments matters: Type, the identity fields and RegisteredByUser must be
        /// set before DialogControl and GetData, because GetData switches on Type and the first
        /// Value assignment uses the identity fields for the protection lookup.
        /// </summary>
        public Setting(Control control, SettingType type, string user, string name, string dialogKey, string appName, string componentName, string description, string defaultValue, string registryKey)
        {
            using (LogManager.GetTracer(Logger))
            {
                RegisteredByUser = user;
                Type = type;
                Name = name;
                AppName = appName;
                ComponentName = componentName;
                DialogKey = dialogKey;
                RegistryKey = registryKey;
                RawDescription = description;
                DefaultValue = defaultValue;
                // The setter subscribes to the control's change event and captures the control's
                // original back colours before any highlight is applied.
                DialogControl = control;
                // _value is still null at this point, so this first Value assignment also fixes
                // InitialValue and loads the stored protection flag for RegisteredByUser.
                GetData();
                // Every instance is added to the shared static list, and nothing in this class
                // removes entries from it.
                _allSettings.Add(this);
            }
        }
      

        /// <summary>
        /// Resets only the number. The migrated list keeps the entries it already holds.
        /// </summary>
        public static void InitRegistryCounter()
        {
            using (LogManager.GetTracer(Logger))
            {
                RegistryCounter = 0;
            }
        }

        /// <summary>
        /// Called once for each registry read. A setting that is read twice appears twice in the
        /// list and is counted twice, because duplicates are not filtered.
        /// </summary>
        public static void IncreaseRegistryCounter(Setting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                _migratedSettings.Add(setting);
                RegistryCounter++;
            }
        }

        public static int RegistryCounter { get; private set; }

        #endregion

        #region Frontend

        #region Eigenschaften Addieren

        /// <summary>
        /// Builds a readable caption from Name. For example, "_chkGroesseAnpassen" loses its
        /// four-character prefix, becomes "GrößeAnpassen" after the umlaut step, and is split into
        /// "Größe Anpassen".
        /// </summary>
        public string Caption
        {
            get
            {
                string caption;
                // "_chk" and "_txt" are four characters long, while "_rd" and "_cb" are three, so
                // the prefixes are cut with different Substring offsets.
                if (Name.StartsWith("_chk") || Name.StartsWith("_txt")) caption = Name.Substring(4);
                else if (Name.StartsWith("_rd") || Name.StartsWith("_cb")) caption = Name.Substring(3);
                else caption = Name;
                // Umlauts are restored before the camel-case split, so a capital "Oe", "Ae" or
                // "Ue" still becomes a capital umlaut that the split regex treats as the start of
                // a word.
                caption = caption.Replace("oe", "ö");
                caption = caption.Replace("ae", "ä");
                caption = caption.Replace("ue", "ü");
                caption = caption.Replace("Oe", "Ö");
                caption = caption.Replace("Ae", "Ä");
                caption = caption.Replace("Ue", "Ü");
                // The parts are joined with single spaces. The final Trim removes the trailing
                // space added after the last part.
                IEnumerable<string> splittedString = SplitCamelCase(caption);
                caption = string.Empty;
                foreach (string s in splittedString)
                {
                    caption = caption + s + " ";
                }

                caption = caption.Trim();

                // When an XTextBox label exists, its text wins if IsSimilar judges it equal.
                // Otherwise the result is the label followed directly by the caption in
                // parentheses, with no space, e.g. "Größe(Größe Anpassen)".
                if (DialogControlLabel != null)
                {
                    if (IsSimilar(caption, DialogControlLabelText)) return DialogControlLabelText;
                    return DialogControlLabelText + "(" + caption + ")";
                }
                // Applies the same rule to a CheckBox's own text, but only when no XTextBox label
                // matched and the text is not empty.
                if (DialogControl is CheckBox && !String.IsNullOrEmpty(DialogControl.Text))
                {
                    if (IsSimilar(caption, DialogControl.Text)) return DialogControl.Text;
                    return DialogControl.Text + "(" + caption + ")";
                }
                return caption;
            }
        }

        public string RegisteredByUser { get; }

        public string Name { get; set; }

        /// <summary>
        /// For example, AppName "A", ComponentName "B" and Name "_chkX" give "A~B~A B~_chkX". The
        /// third part is Dialogname, which contains a space.
        /// </summary>
        public string FullQualifiedName => AppName + FullQualifiedNameSeparator + ComponentName + FullQualifiedNameSeparator + Dialogname + FullQualifiedNameSeparator + Name;

        public string AppName { get; set; }

        public string ComponentName { get; set; }

        public string Dialogname
        {
            get
            {
                return AppName + " " + ComponentName;
            }
        }

        public string RawDescription { get; set; }

        /// <summary>
        /// Single-line form of RawDescription. Only '\n' characters are removed, and the lines are
        /// joined without a separator.
        /// </summary>
        public string Description
        {
            get
            {
                return RawDescription.Replace("\n", "");
            }
        }

        /// <summary>
        /// Trims each line of RawDescription and re-joins the lines with platform newlines. An
        /// XTextBox's ToolTipAddition is appended after a blank line, and the final Trim drops the
        /// leading and trailing newlines.
        /// </summary>
        public string ToolTip
        {
            get
            {
                string[] lines = RawDescription.Split('\n');
                string tooltip = string.Empty;
                foreach (string line in lines)
                {
                    tooltip = tooltip + line.Trim() + Environment.NewLine;
                }

                if (DialogControl is XTextBox dialogControl)
                {
                    if (string.IsNullOrEmpty(tooltip))
                        tooltip = dialogControl.ToolTipAddition;
                    else tooltip = tooltip + Environment.NewLine + dialogControl.ToolTipAddition;
                }

                return tooltip.Trim();
            }
        }

        public string DefaultValue { get; set; }

        /// <summary>
        /// The flag is mirrored into DialogControl.Tag, because AcceptChanges reads the protection
        /// state back from the Tag. Setting it re-colours the control and raises SettingChanged.
        /// </summary>
        public bool IsProtected
        {
            get
            { return _isProtected; }
            set
            {
                _isProtected = value;
                DialogControl.Tag = value;
                OnControlChanged(this, null);
            }
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Sets the same state as IsProtected but without Refresh or events. RestoreFrom uses it so
        /// that only its later UpdateFromSetting call notifies.
        /// </summary>
        public bool InternIsProtected
        {
            set
            {
                _isProtected = value;
                DialogControl.Tag = value;
            }
        }

        public SettingType Type { get; set; }

        /// <summary>
        /// Holds the control's back colour as captured when the control was assigned. Refresh
        /// restores it whenever no highlight applies.
        /// </summary>
        public Color DialogControlColor { get; set; }

        public Color DialogControlLabelColor { get; set; }

        private bool _highlightChanges;
        /// <summary>
        /// Setting this re-colours the control immediately, with changed values shown in
        /// LightSteelBlue.
        /// </summary>
        public bool HighlightChanges
        {
            get { return _highlightChanges; }
            set
            {
                _highlightChanges = value;
                Refresh();
            }
        }

        private bool _highlightProtection;
        /// <summary>
        /// Only superusers can turn this on. For other users the set is ignored and the flag stays
        /// at its previous value.
        /// </summary>
        public bool HighlightProtection
        {
            get { return _highlightProtection; }
            set
            {
                if (!DlgCfgManager.IsSuperuser) return;
                _highlightProtection = value;
                Refresh();
            }
        }

        /// <summary>
        /// A negative value is logged and ignored. Otherwise any running timer is torn down first,
        /// a positive value starts a new one-shot timer with that many milliseconds, and zero only
        /// clears the spotlight. Refresh then applies or removes the pink highlight.
        /// </summary>
        public int SpotlightDuration
        {
            set
            {
                if (value < 0)
                {
                    Logger.ErrorFormat("Ungültige Zeitangabe für Spotlight: {0}", value);
                    return;
                }
                if (_tSpotlight != null)
                {
                    // A still-running timer had already been counted by its caller, so the count
                    // is lowered here to keep CountSpotlights in step when a spotlight is
                    // restarted.
                    if (_tSpotlight.Enabled) CountSpotlights--;
                    _tSpotlight.Stop();
                    _tSpotlight.Tick -= AutoUndoSpotlight;
                    _tSpotlight.Dispose();
                    _tSpotlight = null;
                }
                _spotlight = value > 0;
                if (_spotlight)
                {
                    _tSpotlight = new Timer();
                    _tSpotlight.Tick += AutoUndoSpotlight;
                    _tSpotlight.Interval = value;
                    _tSpotlight.Enabled = true;
                    _tSpotlight.Start();
                }
                Refresh();
            }
        }

        /// <summary>
        /// Durations in milliseconds used by the parameterless spotlight methods.
        /// </summary>
        const int MilliSecondsSpotlight = 3000;
        const int MilliSecondsShortSpotlight = 500;

        bool _spotlight;
        Timer _tSpotlight;

        /// <summary>
        /// Unlike the other two overloads, this one does not bring the control into view. The count
        /// is raised only after the setter, which may have lowered it for a replaced timer.
        /// </summary>
        public void Spotlight(int milliSeconds)
        {
            using (LogManager.GetTracer(Logger))
            {
                SpotlightDuration = milliSeconds;
                CountSpotlights++;
            }
        }

        public void SpotlightShort()
        {
            using (LogManager.GetTracer(Logger))
            {
                Focus();
                SpotlightDuration = MilliSecondsShortSpotlight;
                CountSpotlights++;
            }
        }

        public void Spotlight()
        {
            using (LogManager.GetTracer(Logger))
            {
                Focus();
                SpotlightDuration = MilliSecondsSpotlight;
                CountSpotlights++;
            }
        }

        /// <summary>
        /// Shared by all settings. It rises by one when a spotlight starts and falls by one when
        /// AutoUndoSpotlight ends it, so IsSpotlightInProgress reports whether any spotlight is
        /// still pending.
        /// </summary>
        public static int CountSpotlights;

        public static bool IsSpotlightInProgress => CountSpotlights > 0;

        /// <summary>
        /// Walks up the parent chain and selects every enclosing TabPage in its parent tab control,
        /// so that nested tabs all open on the path to the control, and then focuses the control
        /// itself.
        /// </summary>
        public void Focus()
        {
            using (LogManager.GetTracer(Logger))
            {
                for (Control c = DialogControl.Parent; c != null; c = c.Parent)
                {
                    if (c is TabPage tabPage)
                    {
                        ((TabControl) c.Parent).SelectedTab = tabPage;
                    }

                    // The walk stops at the top-level control or just below the form, so the form
                    // itself is never examined.
                    if (c.Parent == null || c.Parent is Form) break;
                }
                DialogControl.Focus();
            }
        }

        /// <summary>
        /// With an empty password, values marked as encrypted are read but not decrypted.
        /// </summary>
        public void UpdateFromRegistry()
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateFromRegistry(string.Empty);
            }
        }

        /// <summary>
        /// Loads Value from the registry using the key syntax of RegistryKey. A setting with no key
        /// falls back to its default instead. The dialog control is not updated here;
        /// UpdateFromSetting pushes Value into it.
        /// </summary>
        public void UpdateFromRegistry(string password)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A setting without a key is written to its control from DefaultValue and recorded
                // as unmigrated rather than migrated.
                if (string.IsNullOrEmpty(RegistryKey))
                {
                    Logger.InfoFormat("Setting: {0};{1};{2};{3};{4}", Name, AppName, ComponentName, "Kein Eintrag", "keine Daten");
                    SetDefault();
                    _unmigratedSettings.Add(this);
                    return;
                }
                string rawKey = RegistryKey;
                string trueValue = string.Empty;
                // A '#' separates the value name from the text that counts as true. For example,
                // "*Anzeige#J" gives trueValue "j" and rawKey "*Anzeige".
                if (RegistryKey.Contains("#"))
                {
                    string[] expectedValues = RegistryKey.Split('#');
                    if (expectedValues.Length > 0) trueValue = expectedValues[1].Trim().ToLower();
                    rawKey = expectedValues[0];
                }
                // A leading '*' marks the stored value as encrypted and is removed before the
                // value name is used.
                bool isCrypted = rawKey.StartsWith("*");
                if (isCrypted)
                {
                    rawKey = rawKey.Substring(1);
                    Logger.DebugFormat("Reg-Key '{0}' enthält verschlüsselte Daten", rawKey);
                }
                // All settings read value names from the same fixed subkey under
                // HKEY_CURRENT_USER.
                var value = RegistryAccessor.HKCUReadString(@"Software\VB and VBA Program Settings\PictureDB\picdb", rawKey);
                // Decryption happens only when the key is marked encrypted and a password was
                // supplied.
                if (isCrypted && !string.IsNullOrEmpty(password))
                {
                    Logger.DebugFormat("Entschlüssele Registry Key {0} ...", rawKey);
                    value = Encrypter.DecryptString(value, password);
                    Logger.DebugFormat("Entschlüsselt: {0}", rawKey);
                }
                // Bool settings are normalised to "true" or "false" text. With trueValue "j", a
                // stored " J " becomes "true" and anything else "false". Without a trueValue, only
                // "ja" or "true", in any letter case, give "true".
                if (Type == SettingType.Bool)
                {
                    if (!string.IsNullOrEmpty(trueValue))
                    {
                        value = value.Trim().ToLower().Equals(trueValue) ? "true" : "false";
                    }
                    else
                    {
                        value = value.ToLower().Equals("ja") || value.ToLower().Equals("true") ? "true" : "false";
                    }
                }
                // Encrypted values are masked as "***" in the log so that the plain value is never
                // written there.
                Logger.InfoFormat("Setting: {0};{1};{2};{3};{4}", Name, AppName, ComponentName, rawKey, isCrypted ? "***" : value);
                IncreaseRegistryCounter(this);
                // The Value setter parses the string for the setting's Type. A string that does
                // not parse leaves the previous value in place.
                Value = value;
            }
        }

        #endregion

        /// <summary>
        /// Timer tick handler. The timer is disabled before SpotlightDuration = 0, so the setter
        /// does not lower the count itself; the single decrement here balances the increment made
        /// when the spotlight started.
        /// </summary>
        void AutoUndoSpotlight(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _tSpotlight.Enabled = false;
                _tSpotlight.Stop();
                SpotlightDuration = 0;
                CountSpotlights--;
            }
        }

        /// <summary>
        /// Returns the nearest ancestor that is a SettingPanelBase, or null. The outer loop body
        /// runs at most once; the inner loop does the actual walk up the parents.
        /// </summary>
        public ISettingPanelBase SettingPanel
        {
            get
            {
                var control = DialogControl;
                while (control != null)
                {
                    while (control.Parent != null)
                    {
                        if (control.Parent is SettingPanelBase p) return p;
                        control = control.Parent;
                    }
                    break;
                }

                // After a failed search, control is the topmost ancestor. If that ancestor is
                // tagged "not in use", only a debug message is logged instead of a warning.
                if (control?.Tag is string tagSting && tagSting.Equals("not in use"))
                    Logger.DebugFormat("SettingPanel zu Setting {0} nicht verfügbar, control not in use.", Name);
                else 
                    Logger.WarnFormat("SettingPanel zu Setting {0} nicht verfügbar.", Name);
                return null;
            }
        }

        /// <summary>
        /// The setter is private and runs once, from the constructor.
        /// </summary>
        public Control DialogControl
        {
            get
            { return _dialogControl; }
            private set
            {
                _dialogControl = value;
                // The colour is captured before any highlight is applied, so it is the baseline
                // that Refresh restores.
                DialogControlColor = _dialogControl.BackColor;
                // Each known control type is subscribed to the event that reports a user edit. An
                // unknown control is logged and gets no subscription, so its edits do not trigger
                // Refresh or SettingChanged.
                switch (_dialogControl)
                {
                    case CheckBox box:
                        box.CheckedChanged += OnControlChanged;
                        break;
                    case RadioButton button:
                        button.CheckedChanged += OnControlChanged;
                        break;
                    case TextBox textBox:
                        textBox.TextChanged += OnControlChanged;
                        break;
                    case TrackBar trackBar:
                        trackBar.ValueChanged += OnControlChanged;
                        break;
                    case ComboBox comboBox:
                        comboBox.TextChanged += OnControlChanged;
                        break;
                    case DateTimePicker dateTimePicker:
                        dateTimePicker.TextChanged += OnControlChanged;
                        break;
                    case DateControl dateControl:
                        dateControl.ContentChanged += OnControlChanged;
                        break;
                    default:
                        Logger.ErrorFormat("Unbekanntes Control!");
                        break;
                }
                // The label colour is captured as well, so that Refresh can restore the label
                // along with the control.
                if (DialogControlLabel != null) DialogControlLabelColor = DialogControlLabel.BackColor;
            }
        }

        /// <summary>
        /// Returns null unless the control is an XTextBox that has a label.
        /// </summary>
        public string DialogControlLabelText => (DialogControl as XTextBox)?.Label?.Text;

        public Control DialogControlLabel => (DialogControl as XTextBox)?.Label;

        /// <summary>
        /// A null InitialValue yields an empty string here.
        /// </summary>
        public string InitialValueAsString => Convert.ToString(InitialValue);

        /// <summary>
        /// Re-reads the control first, so the result reflects what is currently shown. Inside a
        /// SettingSynchContext, the text is also converted into the form used for synchronisation.
        /// </summary>
        public string CurrentValueAsString
        {
            get
            {
                // GetData assigns Value but leaves InitialValue untouched once a value exists, so
                // reading this property never resets the change baseline.
                GetData();
                var valueStr = Convert.ToString(Value);
                // Outside the sync context, the raw text is returned and nothing is logged.
                if (!SettingSynchContext.IsInContext(this)) return valueStr;
                string convertedValueStr = valueStr;
                // Values from a DateControl are converted with DatabaseTypeConverter.MiveniaDate.
                if (DialogControl is DateControl) convertedValueStr = DatabaseTypeConverter.MiveniaDate(valueStr);
                else if (AppName == "mivenia-Classic" && ComponentName == "Video" && Name == "_tbQualitaetDerVideosImWeb")
                {
                    // Maps trackbar positions 0 to 8 to preset names, e.g. "3" becomes "faster".
                    // Any other text passes through unchanged.
                    switch (valueStr)
                    {
                        case "0": convertedValueStr = "ultrafast"; break;
                        case "1": convertedValueStr = "superfast"; break;
                        case "2": convertedValueStr = "veryfast"; break;
                        case "3": convertedValueStr = "faster"; break;
                        case "4": convertedValueStr = "fast"; break;
                        case "5": convertedValueStr = "medium"; break;
                        case "6": convertedValueStr = "slow"; break;
                        case "7": convertedValueStr = "slower"; break;
                        case "8": convertedValueStr = "veryslow"; break;
                    }
                }
                else convertedValueStr = EnvironmentExtension.ExpandEnvironmentVariables(valueStr);
                // All other values have their environment variables expanded. Every conversion in
                // the sync context is logged, including those that change nothing.
                Logger.InfoFormat("Anpassung des Settings: {0} von '{1}' --> '{2}'", FullQualifiedName, valueStr, convertedValueStr);
                return convertedValueStr;
            }
        }

        /// <summary>
        /// Either a differing value text or a changed protection flag counts as a change. Each read
        /// also calls GetData through CurrentValueAsString.
        /// </summary>
        public bool IsChanged
        {
            // ACHTUNG : Date Control kennt nur Dates keine Zeiten, kann daher zu unterschieden führen
            get { return !CurrentValueAsString.Equals(InitialValueAsString) || !_wasProtected.Equals(_isProtected); }
        }

        /// <summary>
        /// The baseline for IsChanged and UndoChanges. It is set by the first Value assignment and
        /// moved by AcceptChanges.
        /// </summary>
        public object InitialValue { get; set; }

        /// <summary>
        /// Stores the value in the CLR type matching Type. A value of the matching type is taken as
        /// is; anything else goes through its string form, with DefaultValue standing in when that
        /// string is empty.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                string currentDefault = DefaultValue;
                var currentValueAsString = Convert.ToString(value);
                // For example, with Type Int and DefaultValue "5", assigning "" parses "5" and
                // assigning "42" parses 42.
                if (!String.IsNullOrEmpty(currentValueAsString)) currentDefault = currentValueAsString;
                // The protection flag is fetched only on the first assignment, and both the
                // current and the baseline copies start from it.
                if (_value == null)
                {
                    _wasProtected = _isProtected = Core.CfgIsSettingProtectedForUser(AppName, ComponentName, Name, RegisteredByUser);
                }

                switch (Type)
                {
                    // For Bool, "true" or "True" parse, but "ja" does not; UpdateFromRegistry
                    // converts such text first. When nothing parses, _value keeps its previous
                    // value, and on the first assignment InitialValue stays unset.
                    case SettingType.Bool:
                        if (value is bool)
                        {
                            if (_value == null) InitialValue = value;
                            _value = value;
                        }
                        else if (Boolean.TryParse(currentDefault, out bool b))
                        {
                            if (_value == null) InitialValue = b;
                            _value = b;
                        }
                        break;
                    case SettingType.String:
                        if (value is string)
                        {
                            if (_value == null) InitialValue = value;
                            _value = value;
                        }
                        else
                        {
                            if (_value == null) InitialValue = currentDefault;
                            _value = currentDefault;
                        }
                        break;
                    case SettingType.Int:
                        if (value is int)
                        {
                            if (_value == null) InitialValue = value;
                            _value = value;
                        }
                        else if (Int32.TryParse(currentDefault, out int i))
                        {
                            if (_value == null) InitialValue = i;
                            _value = i;
                        }
                        break;
                    case SettingType.Float:
                        if (value is float)
                        {
                            if (_value == null) InitialValue = value;
                            _value = value;
                        }
                        else if (float.TryParse(currentDefault, out float f))
                        {
                            if (_value == null) InitialValue = f;
                            _value = f;
                        }
                        break;
                    default:
                        // Any Type other than the four handled ones throws, even from the
                        // constructor's first GetData.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        #endregion

        #region Keys

        public string DialogKey { get; }

        public string RegistryKey { get; }

        /// <summary>
        /// Only the '*' marker is removed; a '#' suffix stays in the returned text.
        /// </summary>
        public string RegistryKeyContent => RegistryKeyIsCrypted ? RegistryKey.Substring(1) : RegistryKey;

        public bool RegistryKeyIsCrypted => RegistryKey.StartsWith("*");
        #endregion

        #region Fabrik + Iterating

        /// <summary>
        /// Iterators over the static lists, so callers can read but not modify them. Constructing a
        /// setting or reading the registry during an enumeration changes a list, and List then
        /// throws on the next step.
        /// </summary>
        public static IEnumerable<Setting> MigratedSettings
        {
            get
            {
                foreach (Setting migratedSettings in _migratedSettings)
                {
                    yield return migratedSettings;
                }
            }
        }

        public static IEnumerable<Setting> UnMigratedSettings
        {
            get
            {
                foreach (Setting unmigratedSetting in _unmigratedSettings)
                {
                    yield return unmigratedSetting;
                }
            }
        }

        public static IEnumerable<Setting> AllSettings
        {
            get
            {
                foreach (Setting allSetting in _allSettings)
                {
                    yield return allSetting;
                }
            }
        }
        #endregion

        #region Privat stuff

        /// <summary>
        /// Copies the control's state into Value, choosing the property by Type and control kind. A
        /// mismatch is only logged and leaves Value unchanged.
        /// </summary>
        public void GetData()
        {
            switch (Type)
            {
                case SettingType.Bool:
                    switch (DialogControl)
                    {
                        case CheckBox checkBox: Value = checkBox.Checked; break;
                        case RadioButton radioButton: Value = radioButton.Checked; break;
                        default:
                            Logger.WarnFormat("GetData: zugrundeliegendes Control {0} ist keine CheckBox / Radiobox bei Typ Bool, sondern {1}", Name, DialogControl.GetType());
                            break;
                    }
                    break;
                case SettingType.String:
                    switch (DialogControl)
                    {
                        case TextBox textBox: Value = textBox.Text; break;
                        case ComboBox comboBox: Value = comboBox.Text; break;
                        // The date is stored as a short date string in the current culture.
                        case DateTimePicker dateTimePicker: Value = dateTimePicker.Value.ToShortDateString(); break;
                        case DateControl miveniaDateTimePicker: Value = miveniaDateTimePicker.Description; break;
                        default:
                            Logger.WarnFormat("GetData: zugrundeliegendes Control {0} ist keine TextBox/DateTimePicker/DateControl, sondern {1}", Name, DialogControl.GetType());
                            break;
                    }
                    break;
                case SettingType.Int:
                    switch (DialogControl)
                    {
                        // Text is assigned as a string and parsed by the Value setter; non-numeric
                        // text leaves the previous number in place.
                        case TextBox textBox: Value = textBox.Text; break;
                        case TrackBar trackBar: Value = trackBar.Value; break;
                        default:
                            Logger.WarnFormat("GetData: zugrundeliegendes Control {0} ist keine TextBox und keine Trackbar bei Typ Integer, sondern {1}", Name, DialogControl.GetType());
                            break;
                    }
                    break;
                case SettingType.Float:
                    if (DialogControl is TextBox t) Value = t.Text;
                    else
                        Logger.WarnFormat("GetData: zugrundeliegendes Control {0} ist keine TextBox bei Typ Float, sondern {1}", Name, DialogControl.GetType());
                    break;
                default:
                    Logger.ErrorFormat("GetData: Ungpltiger Zugriff auf das Control im Setting");
                    break;
            }
        }

        /// <summary>
        /// Writes DefaultValue into the control, which in turn fires the control's change event and
        /// so triggers Refresh and SettingChanged. Value itself is updated only through that event
        /// path.
        /// </summary>
        public void SetDefault()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.DebugFormat("Setze Default Daten von Setting {0} ...", Name);
                // An empty or null default leaves the control unchanged.
                if (string.IsNullOrEmpty(DefaultValue)) return;
                switch (Type)
                {
                    case SettingType.Bool:
                        switch (DialogControl)
                        {
                            // Convert.ToBoolean throws a FormatException if the default is not
                            // "True" or "False" text.
                            case CheckBox checkBox: checkBox.Checked = Convert.ToBoolean(DefaultValue); break;
                            case RadioButton radioButton: radioButton.Checked = Convert.ToBoolean(DefaultValue); break;
                            default:
                                Logger.WarnFormat("SetDefault: zugrundeliegendes Control {0} ist keine CheckBox / Radiobox bei Typ Bool, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.String:
                        switch (DialogControl)
                        {
                            case TextBox textBox: textBox.Text = DefaultValue; break;
                            case ComboBox comboBox: comboBox.Text = DefaultValue; break;
                            case DateTimePicker dateTimePicker: 
                                DateTime dt;
                                if (DateTime.TryParse(DefaultValue, out dt)) dateTimePicker.Value = dt;
                                else Logger.WarnFormat("SetDefault: kann {0} nicht in ein Datum konvertieren", DefaultValue);
                                break;
                            case DateControl miveniaDateTimePicker: miveniaDateTimePicker.Description = DefaultValue; break;
                            default:
                                Logger.WarnFormat("SetDefault: zugrundeliegendes Control {0} ist keine TextBox/DateTimePicker/DateControl bei Typ String, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.Int:
                        switch (DialogControl)
                        {
                            case TextBox textBox: textBox.Text = DefaultValue; break;
                            case TrackBar trackBar: 
                                int i;
                                // A trackbar default that does not parse as an integer is logged
                                // and skipped.
                                if (int.TryParse(Convert.ToString(DefaultValue), out i)) trackBar.Value = i;
                                else Logger.WarnFormat("SetDefault: {0} lässt sich nicht in den Value der Trackbar umwandeln", DefaultValue);
                                break;
                            default:
                                Logger.WarnFormat("SetDefault: zugrundeliegendes Control {0} ist keine TextBox und keine Trackbar bei Typ Integer, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.Float:
                        if (DialogControl is TextBox t) t.Text = DefaultValue;
                        else
                            Logger.WarnFormat("SetDefault: zugrundeliegendes Control {0} ist keine TextBox bei Typ Float, sondern {1}", Name, DialogControl.GetType());
                        break;
                    default:
                        Logger.ErrorFormat("SetDefault: Ungpltiger Zugriff auf das Control im Setting");
                        break;
                }
            }
        }

        /// <summary>
        /// Writes InitialValue back into the control, whose change event then refreshes the
        /// control. Afterwards the protection flag and Tag are returned to their baseline, with a
        /// single extra notification when they differ.
        /// </summary>
        public void UndoChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (Type)
                {
                    case SettingType.Bool:
                        switch (DialogControl)
                        {
                            case CheckBox checkBox: checkBox.Checked = Convert.ToBoolean(InitialValue); break;
                            case RadioButton radioButton: radioButton.Checked = Convert.ToBoolean(InitialValue); break;
                            default:
                                Logger.WarnFormat("UndoChanges: zugrundeliegendes Control {0} ist keine CheckBox / Radiobox bei Typ Bool, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.String:
                        switch (DialogControl)
                        {
                            case TextBox textBox: textBox.Text = Convert.ToString(InitialValue); break;
                            case ComboBox comboBox: comboBox.Text = Convert.ToString(InitialValue); break;
                            case DateTimePicker dateTimePicker:
                                DateTime dt;
                                // The date text is re-parsed with DateTime.TryParse in the current
                                // culture, which matches the short date form stored by GetData.
                                if (DateTime.TryParse(InitialValue.ToString(), out dt)) dateTimePicker.Value = dt;
                                else Logger.WarnFormat("UndoChanges: kann {0} nicht in ein Datum konvertieren", InitialValue);
                                break;
                            case DateControl miveniaDateTimePicker: miveniaDateTimePicker.Description = InitialValue.ToString(); break;
                            default:
                                Logger.WarnFormat("UndoChanges: zugrundeliegendes Control {0} ist keine TextBox/DateTimePicker/DateControl bei Typ String, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.Int:
                        switch (DialogControl)
                        {
                            case TextBox textBox: textBox.Text = Convert.ToString(InitialValue); break;
                            case TrackBar trackBar:
                                int i;
                                if (int.TryParse(Convert.ToString(InitialValue), out i)) trackBar.Value = i;
                                else Logger.WarnFormat("UndoChanges: {0} lässt sich nicht in den Value der Trackbar umwandeln", InitialValue);
                                break;
                            default: Logger.WarnFormat("UndoChanges: zugrundeliegendes Control {0} ist keine TextBox und keine Trackbar bei Typ Integer, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.Float:
                        if (DialogControl is TextBox t) t.Text = Convert.ToString(InitialValue);
                        else Logger.WarnFormat("UndoChanges: zugrundeliegendes Control {0} ist keine TextBox bei Typ Float, sondern {1}", Name, DialogControl.GetType());
                        break;
                    default:
                        Logger.ErrorFormat("UndoChanges: Ungpltiger Zugriff auf das Control im Setting");
                        break;
                }
                // Protection is restored after the value, and only when it actually changed, so an
                // unchanged flag causes no extra event.
                if (!_isProtected.Equals(_wasProtected))
                {
                    DialogControl.Tag = _wasProtected;
                    _isProtected = _wasProtected;
                    OnControlChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Pushes Value into the control by Type and control kind, then rewrites Tag from the
        /// protection flag and notifies.
        /// </summary>
        public void UpdateFromSetting()
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.DebugFormat("Aktualisiere Daten von Setting {0} ...", Name);
                if (Value == null)
                {
                    Logger.Warn("Value ist null");
                    return;
                }
                string value = Convert.ToString(Value);
                // An empty value returns before the control, the Tag or any event is touched.
                if (String.IsNullOrEmpty(value)) return;
                switch (Type)
                {
                    case SettingType.Bool:
                        switch (DialogControl)
                        {
                            case CheckBox checkBox: checkBox.Checked = Convert.ToBoolean(value); break;
                            case RadioButton radioButton: radioButton.Checked = Convert.ToBoolean(value); break;
                            default:
                                Logger.WarnFormat("UpdateFromSetting: zugrundeliegendes Control {0} ist keine CheckBox / Radiobox bei Typ Bool, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.String:
                        switch (DialogControl)
                        {
                            case TextBox textBox: textBox.Text = value; break;
                            case ComboBox comboBox: comboBox.Text = value; break;
                            case DateTimePicker dateTimePicker:
                                DateTime dt;
                                if (DateTime.TryParse(value, out dt)) dateTimePicker.Value = dt;
                                else Logger.WarnFormat("UpdateFromSetting: kann {0} nicht in ein Datum konvertieren", value);
                                break;
                            case DateControl miveniaDateTimePicker: miveniaDateTimePicker.Description = value; break;
                            default:
                                Logger.WarnFormat("UpdateFromSetting: zugrundeliegendes Control {0} ist keine TextBox/DateTimePicker/DateControl bei Typ String, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.Int:
                        switch (DialogControl)
                        {
                            case TextBox textBox: textBox.Text = value; break;
                            case TrackBar trackBar: 
                                int i;
                                if (int.TryParse(value, out i)) trackBar.Value = i;
                                else Logger.WarnFormat("UpdateFromSetting: {0} lässt sich nicht in den Value der Trackbar umwandeln", value);
                                break;
                            default:
                                Logger.WarnFormat("UpdateFromSetting: zugrundeliegendes Control {0} ist keine TextBox bei Typ Integer, sondern {1}", Name, DialogControl.GetType());
                                break;
                        }
                        break;
                    case SettingType.Float:
                        if (DialogControl is TextBox t) t.Text = value;
                        else
                            Logger.WarnFormat("UpdateFromSetting: zugrundeliegendes Control {0} ist keine TextBox bei Typ Float, sondern {1}", Name, DialogControl.GetType());
                        break;
                    default:
                        Logger.ErrorFormat("UpdateFromSetting: Ungpltiger Zugriff auf das Control im Setting");
                        break;
                }
                // Tag is rewritten so that it matches _isProtected, which may have been set
                // through InternIsProtected.
                DialogControl.Tag = _isProtected;
                OnControlChanged(this, null);
            }
        }

        /// <summary>
        /// Separator of the parts of FullQualifiedName.
        /// </summary>
        const char FullQualifiedNameSeparator = '~';

        /// <summary>
        /// Writes one line in the same layout that ReadConfiguration parses, e.g.
        /// "A;B;_chkX|True|False".
        /// </summary>
        public void SaveAs(StreamWriter file)
        {
            using (LogManager.GetTracer(Logger))
            {
                file.WriteLine("{0}{1}{2}{3}{4}{5}{6}{7}{8}", AppName, CsvSeparator, ComponentName, CsvSeparator, Name, ValueSeparator, Value, ValueSeparator, IsProtected);
            }
        }
        

        /// <summary>
        /// Appended to FullQualifiedName to form the dictionary key that holds the protection flag.
        /// </summary>
        public const string ProtectedPropertySuffix = "Protection";

        /// <summary>
        /// Adds the value and protection entries only when IsChanged is true. Existing entries for
        /// this setting are overwritten.
        /// </summary>
        public void CopyChangesTo(Dictionary<string, object> map)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (IsChanged)
                {
                    map[FullQualifiedName] = Value;
                    map[FullQualifiedName + ProtectedPropertySuffix] = IsProtected;
                }
            }
        }

        /// <summary>
        /// Always writes both entries, overwriting any existing ones.
        /// </summary>
        public void CopyTo(Dictionary<string, object> map)
        {
            using (LogManager.GetTracer(Logger))
            {
                Logger.DebugFormat(map.ContainsKey(FullQualifiedName) ? "update map" : "add to map");
                map[FullQualifiedName] = Value;
                map[FullQualifiedName + ProtectedPropertySuffix] = IsProtected;
            }
        }

        /// <summary>
        /// Does nothing when the value entry is missing. Otherwise it restores the value, sets
        /// protection silently and then pushes everything into the control with a single
        /// notification.
        /// </summary>
        public void RestoreFrom(Dictionary<string, object> map)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!map.ContainsKey(FullQualifiedName)) return;
                Value = map[FullQualifiedName];
                // The protection entry is read with the indexer, so it must be present whenever
                // the value entry is, as CopyTo and CopyChangesTo ensure. A non-bool entry is
                // ignored.
                var isProtectedObject = map[FullQualifiedName + ProtectedPropertySuffix];
                if (isProtectedObject is Boolean b)
                {
                    InternIsProtected = b;
                }
                UpdateFromSetting();
            }
        }

        /// <summary>
        /// Saves without a selector and with index -1, which leads to the single-setting write.
        /// </summary>
        public bool SaveDataForUser(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                return SaveDataForUser(user, string.Empty, -1);
            }
        }

        /// <summary>
        /// Returns the result of the Core write. Only superusers store the protection flag. A
        /// non-negative index selects the indexed write that also takes a selector.
        /// </summary>
        public bool SaveDataForUser(string user, string selector, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Inside the clipboard-only save context, a setting that is not in the clipboard
                // is skipped and reported as saved.
                if (SimpleContext.InContextOf("SimpleContextSaveOnlyIfInClipboard") &&
                    !DlgCfgManager.Instanz.IsSettingInClipboard(FullQualifiedName))
                {
                    Logger.DebugFormat("Setting {0} wird nicht geschrieben, da nicht im Clipboard", Name);
                    return true;
                }
                // Non-superusers only update the value; the protection flag is not written.
                if (!DlgCfgManager.IsSuperuser) return Core.CfgUpdateSetting(user, AppName, ComponentName, Name, CurrentValueAsString);
                if (index < 0) return Core.CfgWriteSetting(user, AppName, ComponentName, Name, IsProtected, CurrentValueAsString);
                return Core.CfgWriteSettings(user, AppName, ComponentName, selector, Name, index, IsProtected, CurrentValueAsString);
            }
        }

        /// <summary>
        /// Makes the current state the new baseline: Value becomes InitialValue, and protection is
        /// taken from the control's Tag, or false when no Tag is set. The notification then clears
        /// any change highlight.
        /// </summary>
        public void AcceptChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitialValue = Value;
                if (DialogControl.Tag != null)
                    _wasProtected = _isProtected = (bool)DialogControl.Tag;
                else
                    _wasProtected = _isProtected = false;
                OnControlChanged(this, null);
            }
        }

        /// <summary>
        /// For non-superusers, a protected control is disabled so it cannot be edited. Superusers
        /// keep their controls enabled.
        /// </summary>
        public void Update()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!DlgCfgManager.IsSuperuser) DialogControl.Enabled = !IsProtected;
                OnSettingChanged();
            }
        }

        /// <summary>
        /// Same layout as SaveAs, so it can be parsed by ReadConfiguration.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", AppName, CsvSeparator, ComponentName, CsvSeparator, Name, ValueSeparator, Value, ValueSeparator, IsProtected);
        }

        /// <summary>
        /// Applies one configuration line. Returns true only when a known setting got a new value;
        /// wasChanged mirrors this result.
        /// </summary>
        public static bool ReadConfiguration(string line, out bool wasChanged)
        {
            using (LogManager.GetTracer(Logger))
            {
                wasChanged = false;
                // Empty lines and lines starting with '#' are skipped.
                if (string.IsNullOrEmpty(line) || line.StartsWith(@"#")) return false;
                var splitResult = line.Split(CsvSeparator);
                // A line must have exactly three ';' parts and a third part with exactly three '|'
                // parts, e.g. "A;B;_chkX|True|False". Any other shape is rejected.
                if (splitResult.Length != 3) return false;
                var metadata = splitResult[2].Split(ValueSeparator);
                if (metadata.Length != 3) return false;
                if (!SettingRegistry.Instanz.TryGetSetting(splitResult[0], splitResult[1], metadata[0], out ISetting setting)) return false;
                // A value equal to the current text is skipped, so protection given on such a line
                // is not applied either.
                if (setting.CurrentValueAsString == metadata[1]) return false;
                // Order matters: Value is stored, then pushed into the control, then protection is
                // set, and finally Update enables or disables the control from that protection.
                setting.Value = metadata[1];
                setting.UpdateFromSetting();
                // Convert.ToBoolean throws a FormatException if the last field is not "True" or
                // "False".
                setting.IsProtected = Convert.ToBoolean(metadata[2]);
                setting.Update();
                wasChanged = true;
                return true;
            }
        }

        /// <summary>
        /// Looks up a setting from a name in FullQualifiedName form. Parts 0, 1 and 3 are used,
        /// because part 2 is the derived Dialogname; for example, "A~B~A B~_chkX" looks up A, B and
        /// _chkX. An empty name gives null.
        /// </summary>
        public static ISetting FindByFullQualifiedName(string fqn)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(fqn)) return null;
                var id = fqn.Split(FullQualifiedNameSeparator);
                return SettingRegistry.Instanz.TryGetSetting(id[0], id[1], id[3], out var result) ? result : null;
            }
        }
        #endregion

        private static readonly ILog Logger = LogManager.GetLogger(typeof(Setting));

        /// <summary>
        /// Settings whose value was read from the registry, in read order and including repeats.
        /// </summary>
        private static readonly List<Setting> _migratedSettings = new List<Setting>();

        /// <summary>
        /// Settings that had no registry key and were set from their defaults.
        /// </summary>
        private static readonly List<Setting> _unmigratedSettings = new List<Setting>();

        private static readonly List<Setting> _allSettings = new List<Setting>();

        /// <summary>
        /// _isProtected is the current flag and _wasProtected its baseline. Both start from the
        /// stored protection on the first Value assignment and are compared by IsChanged.
        /// </summary>
        private bool _isProtected;
        private bool _wasProtected;
        private Control _dialogControl;
        /// <summary>
        /// Null only until the first Value assignment; that null state is what triggers the
        /// baseline and protection setup.
        /// </summary>
        private object _value;

        private const char CsvSeparator = ';';
        private const char ValueSeparator = '|';

        #region Helper
        /// <summary>
        /// Colours the control and its label by priority: pink for a spotlight, then LightSteelBlue
        /// for a change, then LightGray for protection, otherwise the captured originals. Each
        /// highlight applies only when its flag is on.
        /// </summary>
        public void Refresh()
        {
            using (LogManager.GetTracer(Logger))
            {
                Color currentColor = DialogControl.BackColor;
                bool somethingChanged = false;
                if (HighlightProtection)
                {
                    // somethingChanged records that a highlight colour is now showing, so later
                    // steps do not reset it to the original colour.
                    somethingChanged = IsProtected;
                    DialogControl.BackColor = somethingChanged ? Color.LightGray : DialogControlColor;
                    if (DialogControlLabel != null)
                        DialogControlLabel.BackColor = somethingChanged ? Color.LightGray : DialogControlLabelColor;
                }
                if (HighlightChanges)
                {
                    bool isChanged = IsChanged;
                    somethingChanged = somethingChanged || isChanged;
                    // A change overrides the protection grey. An unchanged but protected control
                    // keeps its grey, because somethingChanged is already true.
                    if (isChanged)
                        DialogControl.BackColor = Color.LightSteelBlue;
                    else if (!somethingChanged)
                        DialogControl.BackColor = DialogControlColor;
                    if (DialogControlLabel != null)
                    {
                        if (isChanged)
                            DialogControlLabel.BackColor = Color.LightSteelBlue;
                        else if (!somethingChanged)
                            DialogControlLabel.BackColor = DialogControlLabelColor;
                    }
                }

                // The spotlight is applied last, so it overrides every other colour while its
                // timer runs.
                if (_spotlight)
                {
                    somethingChanged = true;
                    DialogControl.BackColor = Color.LightPink;
                    if (DialogControlLabel != null)
                        DialogControlLabel.BackColor = Color.LightPink;
                }

                if (!somethingChanged)
                {
                    DialogControl.BackColor = DialogControlColor;
                    if (DialogControlLabel != null)
                        DialogControlLabel.BackColor = DialogControlLabelColor;
                }

                // The control and its label are repainted only when the control's colour actually
                // changed, which avoids redraws on every event.
                if (DialogControl.BackColor != currentColor)
                {
                    DialogControl.Refresh();
                    DialogControlLabel?.Refresh();
                }
            }
        }

        /// <summary>
        /// Splits before every capital letter, including Ä, Ö and Ü, except at the start of the
        /// string. For example, "GrößeAnpassen" gives "Größe" and "Anpassen".
        /// </summary>
        private static IEnumerable<string> SplitCamelCase(string source)
        {
            return Regex.Split(source, @"(?<!^)(?=[A-ZÄÖÜ])");
        }

        private static string RemoveBracketWithContent(string content)
        {
            // Removes each space-prefixed bracket group separately, because of the lazy match;
            // e.g. "Pfad [opt] x [y]" becomes "Pfad x".
            return Regex.Replace(content, @" \[(.*?)\]", string.Empty);
        }

        /// <summary>
        /// Only the log level in IsSimilar depends on this check.
        /// </summary>
        private static bool HasUiLabelExtension(string label)
        {
            foreach (string extensions in ApplicationConstants.UiLabelExtensions)
            {
                if (label.EndsWith(extensions)) return true;
            }
            return false;
        }
        
        /// <summary>
        /// Compares two texts after trimming, removing bracket groups, removing spaces and hyphens,
        /// lowercasing and spelling umlauts and ß out. For example, "Größe-Anpassen [px]" and
        /// "groesse anpassen" both become "groesseanpassen" and match.
        /// </summary>
        private static bool IsSimilar(String a, String b)
        {
            string a1 = a.Trim();
            a1 = RemoveBracketWithContent(a1);
            a1 = a1.Replace(" ", "").ToLower();
            a1 = a1.Replace("-", "");
            a1 = a1.Replace("ä", "ae");
            a1 = a1.Replace("ö", "oe");
            a1 = a1.Replace("ü", "ue");
            a1 = a1.Replace("ß", "ss");
            string b1 = b.Trim();
            b1 = RemoveBracketWithContent(b1);
            b1 = b1.Replace(" ", "").ToLower().Trim();
            b1 = b1.Replace("-", "");
            b1 = b1.Replace("ä", "ae");
            b1 = b1.Replace("ö", "oe");
            b1 = b1.Replace("ü", "ue");
            b1 = b1.Replace("ß", "ss");
            // Equal texts return true here without logging.
            if (a1.Equals(b1)) return a1.Equals(b1);
            // A mismatch is logged at debug level when the normalised first text ends with a known
            // UI label extension, and as a warning otherwise.
            if (HasUiLabelExtension(a1))
            {
                Logger.DebugFormat("Label Extension: a1:'{0}' ungleich b1:'{1}'", a1, b1);
            }
            else
            {
                Logger.WarnFormat("a1: '{0}' ungleich b1: '{1}'", a1, b1);
            }
            return a1.Equals(b1);
        }
        #endregion
    }
}
