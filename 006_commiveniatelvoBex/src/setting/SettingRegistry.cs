/*
 * Keeps one shared registry of settings tied to Windows Forms controls, each filed under a key
 * built from the setting or control name, the app name and the component name. Default values can
 * be stored first with RegisterDefault, and Register then uses them as the starting value of a new
 * Setting. Later calls look settings up by their parts or by the finished key, test a candidate
 * value against the setting's panel, or list settings by app and component. Both maps use the same
 * key format, so a default only applies when it was stored before the setting's first Register.
 */
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using com.mivenia.telvoBex.settingpanel.@base;
using System.Collections.Generic;

namespace com.mivenia.telvoBex.setting
{

    public class SettingRegistry : ISettingRegistry
    {
        /// <summary>
        /// Shared by every method; each method opens a tracer on it for the span of its body.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SettingRegistry));
        private static SettingRegistry _singletonInstance = null;
        /// <summary>
        /// Registered settings, keyed by the string Concatenate returns.
        /// </summary>
        readonly Dictionary<string, Setting> _mapSettings = new Dictionary<string, Setting>();
        /// <summary>
        /// Default values waiting for Register, under the same keys as _mapSettings.
        /// </summary>
        readonly Dictionary<string, string> _mapDefaultValues = new Dictionary<string, string>();

        /// <summary>
        /// Protected rather than private, so subclasses can still be created.
        /// </summary>
        protected SettingRegistry()
        {
        }

        /// <summary>
        /// Creates the instance on first access and returns that same instance afterwards.
        /// </summary>
        public static SettingRegistry Instanz
        {
            get { return _singletonInstance ?? (_singletonInstance = new SettingRegistry()); }
        }

        /// <summary>
        /// Builds the registry key as name + ":" + app + component, each trimmed, with no separator
        /// between app and component; e.g. (" Width ", "App", "Main") gives "Width:AppMain". If any
        /// part is null or empty, it logs an error and returns an empty string.
        /// </summary>
        static string Concatenate(string settingName, string appName, string componentName)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(settingName))
                {
                    Logger.ErrorFormat("Add Setting nicht möglich, SettingName fehlt");
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(appName))
                {
                    Logger.ErrorFormat("Add Setting nicht möglich, AppName fehlt");
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(componentName))
                {
                    Logger.ErrorFormat("Add Setting nicht möglich, CompName fehlt");
                    return string.Empty;
                }

                return settingName.Trim() + ":" + appName.Trim() + componentName.Trim();
            }
        }

        public void RegisterDefault(string appName, string componentName,
                                       string controlName, string defaultValue)
        {
            using (LogManager.GetTracer(Logger))
            {
                string key = Concatenate(controlName, appName, componentName);
                // A later default for the same key replaces the earlier one.
                _mapDefaultValues[key] = defaultValue;
            }
        }

        public void Unregister(Control control, string appName, string componentName)
        {
            using (LogManager.GetTracer(Logger))
            {
                string key = Concatenate(control.Name, appName, componentName);
                // An empty key means a part was missing and the error has already been logged.
                if (string.IsNullOrEmpty(key)) return;
                if (!_mapSettings.ContainsKey(key)) return;
                // Changes are undone before the entry is dropped, so the setting's UndoChanges
                // runs while it is still reachable.
                _mapSettings[key].UndoChanges();
                _mapSettings.Remove(key);
            }
        }

        public ISetting Register(Control control, string registryKey, SettingType type, string description, string user, string dialogKey, string appName, string componentName)
        {
            using (LogManager.GetTracer(Logger))
            {
                Setting result;
                string key = Concatenate(control.Name, appName, componentName);
                // Returns null, not a setting, when the key cannot be built.
                if (string.IsNullOrEmpty(key)) return null;
                if (!_mapSettings.ContainsKey(key))
                {
                    // The default is read only here, when the setting is first created; if none
                    // was registered, the start value is "".
                    string initialValue = _mapDefaultValues.ContainsKey(key) ? _mapDefaultValues[key] : "";
                    result = new Setting(control, type, user, control.Name, dialogKey, appName, componentName, description, initialValue, registryKey);
                   
                    _mapSettings[key] = result;
                    Logger.DebugFormat("Setting {0} unter Namen {1} in der Registry abgelegt.", control.Name, key);
                }
                else
                {
                    // A second Register for the same key reuses the existing Setting and does not
                    // apply a default again.
                    result = _mapSettings[key];
                    result.GetData();                                                  // Lese aktuelle Werte aus dem Control
                    Logger.DebugFormat("Setting {0} unter Namen {1} aus Control neu gelesen.", control.Name, key);
                }

                return result;
            }
        }

        public ISetting GetSetting(string appName, string componentName, string settingName)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Builds the key from its parts, so the same rules apply as in Register.
                string settingToFind = Concatenate(settingName, appName, componentName);

                ISetting result = null;
                if (!_mapSettings.ContainsKey(settingToFind))
                {
                    Logger.ErrorFormat("Setting App:'{0}', Component:'{1}', SettingName:'{2}' nicht gefunden.",
                                       appName, componentName, settingName);
                    // A missing setting logs an error and fails an assertion; if execution goes
                    // on, null is returned.
                    Assert.AssertTrue(false, "_mapSettings.ContainsKey(settingToFind)");
                }
                else
                {
                    result = _mapSettings[settingToFind];
                }

                return result;
            }
        }

        /// <summary>
        /// Expects the finished key, for example from SettingName; a miss is only logged and gives
        /// null.
        /// </summary>
        public ISetting GetSetting(string fullQualifiedSettingName)
        {
            using (LogManager.GetTracer(Logger))
            {
                ISetting result = null;
                if (!_mapSettings.ContainsKey(fullQualifiedSettingName))
                {
                    Logger.ErrorFormat("Setting FQSN:'{0}' nicht gefunden.",
                                        fullQualifiedSettingName);
                }
                else
                {
                    result = _mapSettings[fullQualifiedSettingName];
                }

                return result;
            }
        }

        /// <summary>
        /// Looks up the finished key without logging anything when it is absent.
        /// </summary>
        public bool TryGetSetting(string fullQualifiedSettingName, out ISetting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_mapSettings.ContainsKey(fullQualifiedSettingName))
                {
                    setting = _mapSettings[fullQualifiedSettingName];
                    return true;
                }
                setting = null;
                return false;
            }
        }
        /// <summary>
        /// Like GetSetting with parts, but a miss is logged only at debug level and reported
        /// through the return value.
        /// </summary>
        public bool TryGetSetting(string appName, string componentName, string settingName, out ISetting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                string settingToFind = Concatenate(settingName, appName, componentName);
                if (_mapSettings.ContainsKey(settingToFind))
                {
                    setting = _mapSettings[settingToFind];
                    return true;
                }
                Logger.DebugFormat("Setting App:'{0}', Component:'{1}', SettingName:'{2}' nicht gefunden.",
                                   appName, componentName, settingName);
                setting = null;
                return false;
            }

        }

        public bool WouldBeValid(string appName, string componentName, string settingName, object testValue, out string validationMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                validationMessage = string.Empty;
              
                string settingToFind = Concatenate(settingName, appName, componentName);
                Setting setting = _mapSettings.ContainsKey(settingToFind) ? _mapSettings[settingToFind] : null;

                // An unknown setting is reported as valid and the message stays empty.
                if (setting == null)
                {
                    return true;
                }

                // The test value is written into the live setting only inside this using block;
                // the context is disposed on every return below.
                using (SettingConstContext context = SettingConstContext.KeepState(setting))
                {
                    setting.Value = testValue;
                    // Pushes the test value from the setting to its control, so the panel checks
                    // the control as it would look.
                    setting.UpdateFromSetting();

                    var settingPanel = setting.SettingPanel;
                    // A setting with no panel has nothing to validate against and counts as valid.
                    if (settingPanel == null) return true;
                    bool isValid = settingPanel.ValidateControl(settingPanel, setting.DialogControl);

                    if (isValid == false)
                    {
                        // The context collects the panel's error text, so it is read before
                        // disposal.
                        validationMessage = context.ValidationErrorMessage;
                    }
                    return isValid;
                }
            }
        }

        /// <summary>
        /// Gives the finished key that the single-argument GetSetting and TryGetSetting expect.
        /// </summary>
        public string SettingName(string appName, string componentName, string settingName)
        {
            return Concatenate(settingName, appName, componentName);
        }
        /// <summary>
        /// Lazy filter with exact, case-sensitive matching on the stored names; changing the
        /// registry while this is being enumerated makes the enumeration throw.
        /// </summary>
        public IEnumerable<ISetting> GetSettings(string appName, string componentName)
        {
            foreach (var setting in _mapSettings.Values)
            {
                if (setting.AppName != appName || setting.ComponentName != componentName) continue;
                yield return setting;
            }
        }
        /// <summary>
        /// Same lazy enumeration, filtered by app name only.
        /// </summary>
        public IEnumerable<ISetting> GetSettings(string appName)
        {
            foreach (var setting in _mapSettings.Values)
            {
                if (setting.AppName != appName) continue;
                yield return setting;
            }
        }
        /// <summary>
        /// Yields every registered setting in dictionary order, with no filter.
        /// </summary>
        public IEnumerable<ISetting> GetSettings()
        {
            foreach (var setting in _mapSettings.Values)
            {
                yield return setting;
            }
        }

    }
}
