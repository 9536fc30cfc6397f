/*
 * Implements ISetting as a plain data holder with no registry access or dialog controls. Most
 * properties are ordinary auto-properties, the UI and registry members return null or false, and
 * the action methods do nothing. Selection is the only state beyond a single instance: it lives in
 * a static map keyed by FullQualifiedName, so IsSelected on any instance and the static
 * CountSelected read and write the same data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.mivenia.settinginterface;


namespace com.mivenia.telvoBex.details
{
    public class ClipboardSetting : ISetting
    {
        /// <summary>
        /// Shared by every instance and keyed by FullQualifiedName, so two instances with the same
        /// name share one selection flag. Entries are never removed; deselecting stores false.
        /// </summary>
        private static readonly Dictionary<string, bool> _mapSelection = new Dictionary<string, bool>();

        public static int CountSelected
        {
            get
            {
                // Counts only entries that are true, across all names ever selected; for example,
                // {A: true, B: false, C: true} gives 2.
                int count = 0;
                foreach (var selected in _mapSelection.Values)
                {
                    if (selected)
                        count++;
                }
                return count;
            }
        }

        public string Caption { get; set; }
        public string RegisteredByUser
        {
            get { return null; }
        }

        public string Name { get; set; }

        public string FullQualifiedName { get; set; }

        public string AppName { get; set; }
        public string ComponentName { get; set; }

        public string Dialogname { get; set; }

        public string RawDescription { get; set; }

        public string Description { get; set; }

        public string ToolTip { get; set; }

        public string DefaultValue { get; set; }

        public bool IsProtected { get; set; }

        public bool IsSelected
        {
            // A name that was never set reads as false. A null FullQualifiedName makes both the
            // getter and the setter throw ArgumentNullException, because Dictionary rejects null
            // keys.
            get { return _mapSelection.ContainsKey(FullQualifiedName) && _mapSelection[FullQualifiedName]; }
            set { _mapSelection[FullQualifiedName] = value; }
        }

        public com.mivenia.settinginterface.SettingType Type { get; set; }

        public System.Drawing.Color DialogControlColor { get; set; }

        public System.Drawing.Color DialogControlLabelColor { get; set; }

        public bool HighlightChanges { get; set; }

        public bool HighlightProtection { get; set; }

        public int SpotlightDuration { get; set; }

        /// <summary>
        /// No panel or dialog control exists for this setting, so these UI accessors all return
        /// null.
        /// </summary>
        public com.mivenia.settinginterface.ISettingPanelBase SettingPanel
        {
            get { return null; }
        }

        public System.Windows.Forms.Control DialogControl
        {
            get { return null; }
        }

        public string DialogControlLabelText
        {
            get { return null; }
        }

        public System.Windows.Forms.Control DialogControlLabel
        {
            get { return null; }
        }

        /// <summary>
        /// Retrieve or set with type safety the initial value as string
        /// </summary>
        public string InitialValueAsString { get; set; }

        /// <summary>
        /// Retrieve or set with type safety the current value as string
        /// </summary>
        public string CurrentValueAsString { get; set; }

        /// <summary>
        /// retrieve if this Setting is changed by the user.
        /// </summary>
        public bool IsChanged { get { return false; } }

        /// <summary>
        /// Nothing converts between InitialValue or Value and the string forms InitialValueAsString
        /// or CurrentValueAsString, so each must be set on its own.
        /// </summary>
        public object InitialValue { get; set; }

        public object Value { get; set; }

        public string DialogKey { get; set; }


        /// <summary>
        /// Nothing here reads the registry; the key and its content are null, and the crypted flag
        /// is false.
        /// </summary>
        public string RegistryKey
        {
            get { return null; }
        }

        public string RegistryKeyContent
        {
            get { return null; }
        }

        public bool RegistryKeyIsCrypted
        {
            get { return false;  }
        }

        /// <summary>
        /// Spotlight, Focus, the update, default, undo and accept methods have empty bodies, so
        /// calling them leaves every property unchanged.
        /// </summary>
        public void Spotlight(int milliSeconds)
        {
            
        }

        public void SpotlightShort()
        {
            
        }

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

        /// <summary>
        /// The map passed in is neither read nor modified.
        /// </summary>
        public void CopyChangesTo(Dictionary<string, object> map)
        {
        }

        public void CopyTo(Dictionary<string, object> map)
        {
        }

        public void RestoreFrom(Dictionary<string, object> map)
        {
        }

        /// <summary>
        /// Both overloads return false without saving anything.
        /// </summary>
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
}
