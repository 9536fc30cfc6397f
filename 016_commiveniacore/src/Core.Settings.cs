/*
 * Reads and writes per-user settings through native engine calls, which signal success by
 * returning 0. Each call runs inside a tracer and a try/catch that logs the exception and turns it
 * into false or the caller's default. The typed getters read the text through CfgGetString or
 * CfgGetStrings with a null default and parse it, so missing and malformed values both end in
 * defaultValue. Every write, update and delete first passes IsSettingUserGiven, so a call without
 * a user is refused before native code is reached.
 */
using System;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Die Registratur der Settings des Cockpits (telvoBex setzt sie beim Start).
        /// </summary>
        public static ISettingRegistry SettingRegistry { get; set; }

        /// <summary>
        /// Setting als Wahrheitswert; gespeichert ist der Text von Convert.ToString(bool) ("True"/"False",
        /// Groß-/Kleinschreibung egal). defaultValue, wenn es nicht gelesen werden kann oder kein solcher Text ist.
        /// </summary>
        public static bool CfgGetBool(string user, string app, string component, string name, bool defaultValue = false)
        {
            bool value;
            // bool.TryParse fails on null, so an unreadable setting yields defaultValue; for
            // example "TRUE" gives true, while "1" or "yes" give defaultValue.
            return bool.TryParse(CfgGetString(user, app, component, name, null), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Setting als Zahl; defaultValue, wenn es nicht gelesen werden kann oder keine Zahl ist.
        /// </summary>
        public static int CfgGetInt(string user, string app, string component, string name, int defaultValue = 0)
        {
            int value;
            // For example, "42" gives 42, while "12a", an empty text or a value beyond the int
            // range gives defaultValue.
            return int.TryParse(CfgGetString(user, app, component, name, null), out value) ? value : defaultValue;
        }

        public static string CfgGetStrings(string user, string app, string component, string name, int index, ref string selector)
        {
            // With an empty string as the default, a failed read returns "" rather than null.
            return CfgGetStrings(user, app, component, name, index, string.Empty, ref selector);
        }

        /// <summary>
        /// Liest den Eintrag index eines mehrfachen Settings; selector erhält dessen Selektor.
        /// defaultValue, wenn er nicht gelesen werden kann (selector bleibt dann unverändert).
        /// </summary>
        public static string CfgGetStrings(string user, string app, string component, string name, int index, string defaultValue, ref string selector)
        {
            using (LogManager.GetTracer(Logger))
            {
                string data = string.Empty;
                // The native call works on a copy, so selector is overwritten only when the read
                // succeeds; a failed call or an exception leaves the caller's value unchanged.
                string sel = selector;
                try
                {
                    if (_getSettings(user, app, component, name, index, ref data, ref sel) == 0)
                    {
                        selector = sel;
                        // A successful call that leaves data null still returns defaultValue.
                        return data ?? defaultValue;
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgGetStrings {0} {1} {2}[{3}]: {4}", app, component, name, index, ex.Message);
                }
                // This is reached both on a non-zero return code and after a caught exception.
                return defaultValue;
            }
        }

        public static bool CfgGetBools(string user, string app, string component, string name, int index, bool defaultValue, ref string selector)
        {
            bool value;
            // Because the default is null, an unreadable entry falls through to defaultValue;
            // selector is still updated when the read succeeds, even if the text is not a boolean.
            return bool.TryParse(CfgGetStrings(user, app, component, name, index, null, ref selector), out value) ? value : defaultValue;
        }

        public static bool CfgWriteSetting(string user, string app, string component, string name, bool isProtected, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Without a user nothing is written; IsSettingUserGiven has already logged the
                // reason.
                if (!IsSettingUserGiven(user, name))
                    return false;
                try
                {
                    // The protection flag goes to native code as 1 or 0.
                    return _writeSetting(user, app, component, name, isProtected ? 1 : 0, value) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgWriteSetting {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return false;
            }
        }

        public static bool CfgWriteSettings(string user, string app, string component, string selector, string name, int index, bool isProtected, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsSettingUserGiven(user, name))
                    return false;
                try
                {
                    // This works like CfgWriteSetting but addresses one entry of a multiple
                    // setting by index and selector.
                    return _writeSettings(user, app, component, selector, name, index, isProtected ? 1 : 0, value) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgWriteSettings {0} {1} {2}[{3}]: {4}", app, component, name, index, ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Ändert nur den Wert, nicht den Schutz (für Benutzer ohne Superuser-Recht).
        /// </summary>
        public static bool CfgUpdateSetting(string user, string app, string component, string name, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsSettingUserGiven(user, name))
                    return false;
                try
                {
                    // No protection argument is passed, so the stored protection is left as it is.
                    return _updateSetting(user, app, component, name, value) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgUpdateSetting {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return false;
            }
        }

        public static bool CfgDeleteSetting(string user, string app, string component, string name, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!IsSettingUserGiven(user, name))
                    return false;
                try
                {
                    // index selects the entry of a multiple setting; ClearLexikon always passes 0
                    // for its one-entry-per-name settings.
                    return _deleteSetting(user, app, component, name, index) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgDeleteSetting {0} {1} {2}[{3}]: {4}", app, component, name, index, ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Ist das Setting für den Benutzer geschützt? false, wenn es nicht gelesen werden kann.
        /// </summary>
        public static bool CfgIsSettingProtectedForUser(string app, string component, string name, string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // This stays 0 unless the native call sets it.
                int isProtected = 0;
                try
                {
                    // The native call takes user first, unlike this method's parameter order; a
                    // failed read counts as unprotected, because both the return code and the flag
                    // must agree.
                    return _isSettingProtected(user, app, component, name, ref isProtected) == 0 && isProtected != 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgIsSettingProtectedForUser {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return false;
            }
        }

        public static bool CfgIsWebSettingProtectedForUser(string app, string component, string name, string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                int isProtected = 0;
                try
                {
                    // The rule is the same as in CfgIsSettingProtectedForUser, but the native
                    // web-setting check is asked, with user again passed first.
                    return _isWebSettingProtected(user, app, component, name, ref isProtected) == 0 && isProtected != 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("CfgIsWebSettingProtectedForUser {0} {1} {2}: {3}", app, component, name, ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Überträgt die Settings der Datenbank in die Registry des Rechners.
        /// </summary>
        public static bool SynchSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Any non-zero result from the engine is reported as false, just like an
                    // exception.
                    return _synchSettings() == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("SynchSettings: {0}", ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Ein Setting gehört immer einem Benutzer: ohne Benutzer wird nicht geschrieben.
        /// </summary>
        private static bool IsSettingUserGiven(string user, string name)
        {
            // Both null and the empty string count as a missing user.
            if (!string.IsNullOrEmpty(user))
                return true;
            Logger.ErrorFormat("Setting {0} wird nicht geschrieben: kein Benutzer angegeben.", name);
            return false;
        }
    }
}
