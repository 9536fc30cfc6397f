using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;
using Microsoft.Win32;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// Static helpers over the Windows registry. Read failures never throw; they are logged and
    /// give "" or the caller's default. Write failures are logged and return false. Every string
    /// read and write goes through ReadString or WriteString, and these only open an existing
    /// section, never create one.
    /// </summary>
    public class RegistryAccessor
    {
        #region Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(RegistryAccessor));

        #endregion Fields

        #region Static Methods

        /// <summary>
        /// Checks whether a key has a given value in a sub key
        /// </summary>
        /// <param name="masterKey"></param>
        /// <param name="subKey"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool HasRegistryValue(RegistryKey masterKey, string subKey, string val)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The name given as subKey is used as a value name on masterKey itself, not opened
                // as a sub key. A missing value gives null here.
                var value = masterKey.GetValue(subKey);
                if (value == null)
                {
                    return false;
                }

                // Non-string values such as DWORDs become null under "as" and fall into the false
                // branch below, so they never match val.
                var valueString = value as string;
                if (string.IsNullOrEmpty(valueString))
                {
                    return false;
                }

                // Ordinal ignore-case comparison, so "Yes" matches "YES" whatever the current
                // culture.
                return valueString.Equals(val, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Checks if a section is there. We need that to register custom "open with..."
        /// </summary>
        /// <param name="section"></param>
        /// <returns>true/false</returns>
        public static bool HKLMCheckSection(string section)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Only tells whether the key can be opened for reading. A missing key and an
                // access failure both give false.
                return CheckSection(Registry.LocalMachine, section);
            }
        }

        /// <summary>
        /// Checks if a section is there. We need that to register custom "open with..."
        /// </summary>
        /// <param name="section"></param>
        /// <returns>true/false</returns>
        public static bool HKCRCheckSection(string section)
        {
            using (LogManager.GetTracer(Logger))
            {
                return CheckSection(Registry.ClassesRoot, section);
            }
        }

        /// <summary>
        /// Reads a string from the registry and returns it. If not present, an empty string is returned
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string HKLMReadString(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKLMReadString(section, key, "", false);
            }
        }

        /// <summary>
        /// Reads a string from the registry and returns it. If not present, an empty string is returned
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static string HKLMReadString(string section, string key, bool encrypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKLMReadString(section, key, "", encrypted);
            }
        }

        /// <summary>
        /// Reads a string from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static string HKLMReadString(string section, string key, string defaultvalue, bool encrypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.LocalMachine, section, key, encrypted);
                // The default applies both to a missing value and to a stored empty string, so an
                // explicit "" can never be read back from HKLM through this overload.
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue;
            }
        }

        /// <summary>
        /// Reads a string from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static string HKLMReadString(string section, string key, string defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.LocalMachine, section, key, false);
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue;
            }
        }

        /// <summary>
        /// Reads an int from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int HKLMReadInt(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKLMReadInt(section, key, 0);
            }
        }

        /// <summary>
        /// Reads a uint from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static uint HKLMReadUInt(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKLMReadUint(section, key, 0);
            }
        }

        /// <summary>
        /// Reads an int from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static int HKLMReadInt(string section, string key, int defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.LocalMachine, section, key, false);
                // Only a missing or empty value falls back to the default. Non-numeric text goes
                // to ConvertFrom<int>, and its behaviour on such text is not handled here.
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue.ConvertFrom<int>();
            }
        }

        /// <summary>
        /// Reads a uint from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static uint HKLMReadUint(string section, string key, uint defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.LocalMachine, section, key, false);
                // Same rule as HKLMReadInt. Text outside the uint range, such as "-1", goes to
                // ConvertFrom<uint> unchecked.
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue.ConvertFrom<uint>();
            }
        }

        /// <summary>
        /// Reads a bool from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool HKLMReadBool(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKLMReadBool(section, key, false);
            }
        }

        /// <summary>
        /// Reads a bool from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static bool HKLMReadBool(string section, string key, bool defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Bools are kept as text, not as DWORDs. A DWORD value reads as "" and therefore
                // yields the default.
                var returnValue = ReadString(Registry.LocalMachine, section, key, false);
                if (string.IsNullOrEmpty(returnValue))
                {
                    return defaultvalue;
                }

                // Accepted true spellings: ja, yes, true, ok, 1, case-insensitive. Any other
                // non-empty text, including "0" or "nein", is false rather than the default.
                if (returnValue.Equals("ja", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("yes", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("true", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("ok", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads a string from the registry and returns it. If not present, an empty string is returned
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string HKCRReadString(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Uses the three-argument ReadString, which casts with (string) instead of "as"
                // and does no decryption. A missing value under an existing section gives null
                // here, not "".
                return ReadString(Registry.ClassesRoot, section, key);
            }
        }

        /// <summary>
        /// Reads an int from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int HKCUReadInt(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKCUReadInt(section, key, 0);
            }
        }

        /// <summary>
        /// Reads an int from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static int HKCUReadInt(string section, string key, int defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.CurrentUser, section, key, false);
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue.ConvertFrom<int>();
            }
        }

        /// <summary>
        /// Reads a bool from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool HKCUReadBool(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKCUReadBool(section, key, false);
            }
        }

        /// <summary>
        /// Reads a bool from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static bool HKCUReadBool(string section, string key, bool defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.CurrentUser, section, key, false);
                if (string.IsNullOrEmpty(returnValue))
                {
                    return defaultvalue;
                }

                // Must accept the same spellings as HKLMReadBool so HKLM and HKCU settings read
                // alike.
                if (returnValue.Equals("ja", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("yes", StringComparison.InvariantCultureIgnoreCase)
                    || returnValue.Equals("true", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("ok", StringComparison.InvariantCultureIgnoreCase) ||
                    returnValue.Equals("1", StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads a string from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static string HKCUReadString(string section, string key, bool encrypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKCUReadString(section, key, "", encrypted);
            }
        }

        /// <summary>
        /// Reads a string from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static string HKCUReadString(string section, string key, string defaultvalue, bool encrypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.CurrentUser, section, key, encrypted);
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue;
            }
        }

        /// <summary>
        /// Reads a string from the registry and return it
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="defaultvalue"></param>
        /// <returns></returns>
        public static string HKCUReadString(string section, string key, string defaultvalue)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.CurrentUser, section, key, false);
                return string.IsNullOrEmpty(returnValue) ? defaultvalue : returnValue;
            }
        }

        /// <summary>
        /// Reads a string from the registry and returns it. If not present, an empty
        /// string is returned
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string HKCUReadString(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                var returnValue = ReadString(Registry.CurrentUser, section, key, false);
                // ReadString can give null for a missing value under an existing section, so this
                // turns it into "".
                return string.IsNullOrEmpty(returnValue) ? "" : returnValue;
            }
        }

        /// <summary>
        /// Reads all key-value pairs from the specified registry section
        /// </summary>
        /// <param name="section">Registry section path under HKEY_CURRENT_USER</param>
        /// <returns>Enumerable collection of key-value pairs</returns>
        public static IEnumerable<KeyValuePair<string, string>> HKCUReadValues(string section)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The key is opened lazily: nothing is read until the caller enumerates, and it is
                // disposed when enumeration ends or the enumerator is disposed.
                using (RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(section, false))
                {
                    if (masterKey == null)
                    {
                        yield break;
                    }

                    var allValueNames = masterKey.GetValueNames();
                    foreach (string keyEntry in allValueNames)
                    {
                        // Non-string values come back with a null Value rather than being skipped.
                        // The unnamed default value, if set, appears with an empty name.
                        yield return new KeyValuePair<string, string>(keyEntry, masterKey.GetValue(keyEntry) as string);
                    }
                }
            }
        }

        /// <summary>
        /// Liest numerierte Registry-Werte (frueheste zuerst). prefix: Präfix der Schlüssel (inkl. '_')
        /// z.B. „LastDirectory_“ liefert LastDirectory_1 und _2 ...
        /// </summary>
        /// <param name="section"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static IEnumerable<string> HKCUReadNumberedValues(string section, string prefix)
        {
            using (LogManager.GetTracer(Logger))
            {
                return HKCUReadNumberedValues(section, prefix, 0);
            }
        }

        /// <summary>
        /// Liest numerierte Registry-Werte (früheste zuerst). prefix: Präfix der Schlüssel (inkl. '_')
        /// z.B. „LastDirectory_“ liefert LastDirectory_1 und _2 ...
        /// maxCount: maximal gefüllter Buffer
        /// </summary>
        /// <param name="section"></param>
        /// <param name="prefix"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public static IEnumerable<string> HKCUReadNumberedValues(string section, string prefix, int maxCount)
        {
            // Two modes. With maxCount > 0, slots maxCount down to 1 are read and gaps are
            // skipped. Otherwise slots 1, 2, 3 ... are read until the first gap.
            using (LogManager.GetTracer(Logger))
            {
                var result = new List<string>();
                using (RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(section, false))
                {
                    if (masterKey == null)
                    {
                        return result;
                    }

                    if (maxCount > 0)
                    {
                        // Counts down, so with maxCount 3 and values _1="a", _3="c" the result is
                        // ["c", "a"]. This is the reverse of the open-ended mode below.
                        for (var entry = maxCount; entry > 0; entry--)
                        {
                            var nextKey = masterKey.GetValue(prefix + entry.ToString()) as string;
                            if (nextKey != null)
                            {
                                result.Add(nextKey);
                            }
                        }
                    }
                    else
                    {
                        var dynamicRun = 0;
                        while (true)
                        {
                            // Stops at the first missing number. With _1, _2 and _4 present, only
                            // _1 and _2 are returned.
                            dynamicRun++;
                            var nextKey = masterKey.GetValue(prefix + dynamicRun.ToString()) as string;
                            if (nextKey == null)
                            {
                                break;
                            }

                            result.Add(nextKey);
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Writes a bool in the HKLM area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKLMWrite(string section, string key, bool value)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Uses ConvertToString<string> while HKCUWrite(bool) uses ConvertToString<bool>,
                // so the stored text for the same bool may differ between hives. HKLMReadBool
                // accepts only the spellings it lists.
                string sValue = value.ConvertToString<string>();
                return WriteString(Registry.LocalMachine, section, key, sValue, false);
            }
        }

        /// <summary>
        /// Writes a int in the HKLM area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKLMWrite(string section, string key, int value)
        {
            using (LogManager.GetTracer(Logger))
            {
                string sValue = value.ConvertToString<string>();
                return WriteString(Registry.LocalMachine, section, key, sValue, false);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKLM area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static bool HKLMWrite(string section, string key, string value, bool encrypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                return WriteString(Registry.LocalMachine, section, key, value, encrypted);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKLM area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKLMWrite(string section, string key, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                return WriteString(Registry.LocalMachine, section, key, value, false);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKCR area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKCRWrite(string section, string key, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                return WriteString(Registry.ClassesRoot, section, key, value);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKCU area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKCUWrite(string section, string key, bool value)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The text written here must be one that HKCUReadBool recognises as true, or a
                // true flag reads back as false.
                string sValue = value.ConvertToString<bool>();
                return WriteString(Registry.CurrentUser, section, key, sValue, false);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKCU area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKCUWrite(string section, string key, int value)
        {
            using (LogManager.GetTracer(Logger))
            {
                string sValue = value.ConvertToString<string>();
                return WriteString(Registry.CurrentUser, section, key, sValue, false);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKCU area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public static bool HKCUWrite(string section, string key, string value, bool encrypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                return WriteString(Registry.CurrentUser, section, key, value, encrypted);
            }
        }

        /// <summary>
        /// Writes a key-value pair in the HKCU area of the registry
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HKCUWrite(string section, string key, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                return WriteString(Registry.CurrentUser, section, key, value, false);
            }
        }

        /// <summary>
        /// Deletes a key-value from the section in HKCU
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        public static void HKCUDeleteKey(string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    using (var masterKey = Registry.CurrentUser.OpenSubKey(section, true))
                    {
                        // A missing section is ignored. A missing value makes DeleteValue throw,
                        // which is caught and logged as a warning only.
                        masterKey?.DeleteValue(key);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat($"Failed to delete registry key {key} from {section}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Creates a section in HKCU root folder
        /// </summary>
        /// <param name="section"></param>
        public static void HKCUCreateKey(string section)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Creates intermediate keys as needed. The returned key is not kept, and this call
                // is not wrapped in try/catch, so failures reach the caller.
                Registry.CurrentUser.CreateSubKey(section);
            }
        }

        /// <summary>
        /// Deletes all numbered registry key-values of a certain section in HKCU
        /// </summary>
        /// <param name="section"></param>
        /// <param name="prefix"></param>
        /// <param name="maxCount"></param>
        public static void HKCUDeleteNumberedValues(string section, string prefix, int maxCount)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Opened writable; a missing section is a silent no-op.
                using (RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(section, true))
                {
                    if (masterKey == null)
                    {
                        return;
                    }

                    // Deletes slots 1..maxCount, and the false argument means missing slots do not
                    // throw. Slots above maxCount stay, and a later open-ended
                    // HKCUReadNumberedValues would still find them if they start at a gap-free 1.
                    for (var entry = 1; entry <= maxCount; entry++)
                    {
                        masterKey.DeleteValue(prefix + entry.ToString(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a string from any registry area
        /// </summary>
        /// <param name="machineOrUser"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="crypted"></param>
        /// <returns></returns>
        private static string ReadString(RegistryKey machineOrUser, string section, string key, bool crypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    using (var masterKey = machineOrUser.OpenSubKey(section, false))
                    {
                        if (masterKey != null)
                        {
                            // Non-string values become null. Decryption is skipped for null and
                            // "", so an empty stored value is returned as is.
                            string sValue = masterKey.GetValue(key) as string;
                            if (!string.IsNullOrEmpty(sValue) && crypted)
                            {
                                sValue = Encrypter.DecryptString(sValue);
                            }

                            // Can return null when the section exists but the value does not.
                            // Public callers map null and "" alike to their default.
                            return sValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Failed to read registry key {key} from {section}: {ex.Message}");
                }

                // Reached both when the section is missing and when opening, reading or decrypting
                // throws.
                return "";
            }
        }

        /// <summary>
        /// Writes a string in any registry area at the given section
        /// </summary>
        /// <param name="machineOrUser"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="crypted"></param>
        private static bool WriteString(RegistryKey machineOrUser, string section, string key, string value, bool crypted)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // Opening writable under HKLM usually needs elevated rights. The exception is
                    // caught below and reported as false.
                    using (var masterKey = machineOrUser.OpenSubKey(section, true))
                    {
                        if (masterKey != null)
                        {
                            string newValue = value;
                            if (crypted)
                            {
                                // Encryption happens before SetValue, so the stored text is
                                // ciphertext that the matching read must open with crypted set to
                                // true.
                                newValue = Encrypter.EncryptString(newValue);
                            }

                            // Always written as a string value (REG_SZ for a string), which is why
                            // ints and bools are converted to text first.
                            masterKey.SetValue(key, newValue);
                            return true;
                        }

                        Logger.Error($"Failed to write registry key {key} from {section}: masterKey = null");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Failed to write registry key {key} from {section}: {ex.Message}");
                }

                return false;
            }
        }

        /// <summary>
        /// Checks if a section is there. We need that to register custom "open with..."
        /// </summary>
        private static bool CheckSection(RegistryKey machineOrUser, string section)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // An existing key that cannot be opened for reading throws and is caught, so
                    // it also reports as absent.
                    using (var masterKey = machineOrUser.OpenSubKey(section, false))
                    {
                        if (masterKey != null)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("CheckSection lieferte false: " + ex.Message);
                }

                return false;
            }
        }

        /// <summary>
        /// Writes a string in any registry area at the given section
        /// </summary>
        /// <param name="machineOrUser"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool WriteString(RegistryKey machineOrUser, string section, string key, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    using (var masterKey = machineOrUser.OpenSubKey(section, true))
                    {
                        if (masterKey != null)
                        {
                            // Overload without encryption, used for HKCR. It follows the same rule
                            // as the five-argument WriteString: an existing section is required
                            // and errors are logged as false.
                            masterKey.SetValue(key, value);
                            return true;
                        }

                        Logger.Error($"Fehler beim Schreiben des Registry Schlüssels {key} in {section}: masterKey = null");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler beim Schreiben des Registry Schlüssels {key} in {section}: {ex.Message}");
                }

                return false;
            }
        }

        private static string ReadString(RegistryKey machineOrUser, string section, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    using (var masterKey = machineOrUser.OpenSubKey(section, false))
                    {
                        if (masterKey != null)
                        {
                            // The direct cast throws InvalidCastException for non-string values
                            // such as DWORDs. It is caught below and gives "".
                            return (string)masterKey.GetValue(key);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Fehler beim Lesen des Registry Schlüssels {key} in {section}: {ex.Message}");
                }

                return "";
            }
        }

        #endregion Static Methods
    }
}
