/*
 * Declares the contracts of the settings layer. SettingType names what a setting holds, and
 * ISetting is one setting tied to a dialog control, a label and a registry key. ISettingRegistry
 * registers controls as settings and finds them again, and the two panel interfaces validate a
 * control and switch tabs. Only SettingType carries values; the rest are signatures left to
 * implementations.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace com.mivenia.settinginterface
{
    /// <summary>
    /// Art eines Settings. Setting kennt nur Bool, String, Int und Float; die übrigen Namen, mit denen die
    /// Dialoge registrieren, stehen für die Art des Controls, mit dem sie registriert werden.
    /// </summary>
    public enum SettingType
    {
        /// <summary>
        /// The four stored kinds take the values 0 to 3 in this order, and every later member is a
        /// second name for Bool, String or Int.
        /// </summary>
        Bool,
        String,
        Int,
        Float,

        // CheckBox / RadioButton
        Boolean = Bool,
        /// <summary>
        /// These names all equal Bool, so a switch over SettingType can have only one case label
        /// for the group, and Enum.Parse of "CheckBox" gives Bool.
        /// </summary>
        CheckBox = Bool,
        bool_type = Bool,
        stCheckbox = Bool,
        VALUE_BOOL = Bool,
        Visualisation = Bool,
        string_checkbox = Bool,
        UNSAVED = Bool,

        // TextBox / ComboBox / DateControl
        TextBox = String,
        /// <summary>
        /// Every name here equals String, so once a setting is registered, a directory, a file and
        /// a combo box value can no longer be told apart by their type.
        /// </summary>
        Directory = String,
        File = String,
        Path = String,
        Options = String,
        StringEnum = String,
        stFilePath = String,
        string_combo = String,
        VALUE_STRING = String,
        UNENCRYPTED = String,
        Data = String,
        Benutzer = String,
        AktuelleGruppe = String,

        // Zahl in TextBox / TrackBar
        int_type = Int,
        /// <summary>
        /// Number and stTrackbar equal Int; Float has no second name.
        /// </summary>
        Number = Int,
        stTrackbar = Int,
    }

    public interface ISettingPanelBase
    {
        bool ValidateControl(object model, Control scope);
    }

    public interface ISettingPanelTabBase
    {
        void SwitchToTabNumber(int tabNumber);
    }

    /// <summary>
    /// Each value appears twice: as an object (InitialValue, Value) and as text
    /// (InitialValueAsString, CurrentValueAsString). It sits next to the control and label that
    /// show it and the registry key that stores it.
    /// </summary>
    public interface ISetting
    {
        string Caption { get; }
        string RegisteredByUser { get; }
        string Name { get; set; }
        string FullQualifiedName { get; }
        string AppName { get; set; }
        string ComponentName { get; set; }
        string Dialogname { get; }
        string RawDescription { get; set; }
        string Description { get; }
        string ToolTip { get; }
        string DefaultValue { get; set; }
        bool IsProtected { get; set; }
        bool IsSelected { get; set; }
        SettingType Type { get; set; }
        Color DialogControlColor { get; set; }
        Color DialogControlLabelColor { get; set; }
        bool HighlightChanges { get; set; }
        bool HighlightProtection { get; set; }
        int SpotlightDuration { set; }
        ISettingPanelBase SettingPanel { get; }
        Control DialogControl { get; }
        string DialogControlLabelText { get; }
        Control DialogControlLabel { get; }
        string InitialValueAsString { get; }
        string CurrentValueAsString { get; }
        bool IsChanged { get; }
        object InitialValue { get; set; }
        object Value { get; set; }
        string DialogKey { get; }
        string RegistryKey { get; }
        string RegistryKeyContent { get; }
        bool RegistryKeyIsCrypted { get; }

        void Spotlight();
        void Spotlight(int milliSeconds);
        void SpotlightShort();
        void Focus();
        void UpdateFromRegistry();
        void UpdateFromRegistry(string password);
        void GetData();
        void SetDefault();
        void UndoChanges();
        void UpdateFromSetting();
        void SaveAs(StreamWriter file);
        /// <summary>
        /// All three take the same string-to-object map, so a map that CopyTo fills can be passed
        /// to RestoreFrom.
        /// </summary>
        void CopyChangesTo(Dictionary<string, object> map);
        void CopyTo(Dictionary<string, object> map);
        void RestoreFrom(Dictionary<string, object> map);
        bool SaveDataForUser(string user);
        bool SaveDataForUser(string user, string selector, int index);
        void AcceptChanges();
        void Update();
    }

    /// <summary>
    /// A setting is addressed either by app, component and setting name or by one full name.
    /// GetSetting and TryGetSetting each take both forms, and the Try forms answer with a bool and
    /// an out parameter.
    /// </summary>
    public interface ISettingRegistry
    {
        void RegisterDefault(string appName, string componentName, string controlName, string defaultValue);
        void Unregister(Control control, string appName, string componentName);
        /// <summary>
        /// Any alias of SettingType may be passed here; the registry receives only its underlying
        /// kind.
        /// </summary>
        ISetting Register(Control control, string registryKey, SettingType type, string description, string user, string dialogKey, string appName, string componentName);
        ISetting GetSetting(string appName, string componentName, string settingName);
        ISetting GetSetting(string fullQualifiedSettingName);
        bool TryGetSetting(string fullQualifiedSettingName, out ISetting setting);
        bool TryGetSetting(string appName, string componentName, string settingName, out ISetting setting);
        bool WouldBeValid(string appName, string componentName, string settingName, object testValue, out string validationMessage);
        string SettingName(string appName, string componentName, string settingName);
        IEnumerable<ISetting> GetSettings();
        IEnumerable<ISetting> GetSettings(string appName);
        IEnumerable<ISetting> GetSettings(string appName, string componentName);
    }
}
