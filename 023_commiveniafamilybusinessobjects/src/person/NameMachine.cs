/*
 * Loads a dictionary of first names from a compressed data file and answers questions about
 * gender, frequency and spelling suggestions. The first read of Instance unpacks the archive into
 * the temp folder, parses its fixed-width lines into NameInfo entries keyed by a normalized
 * spelling, links short forms to their long forms, and then merges the names users added from a
 * separate text file. User names are kept both in a user map and in the global map, and AddName
 * and RemoveName rewrite the user file after each change. The country and frequency filters are
 * shared state, read by the filtered name lists and by the spelling suggestions of QueryGender.
 * Names keep their special letters for display, while every lookup goes through an uppercase key
 * built by NameInfo.Normalize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.family.businessobjects.person
{
    // remove ReSharper warning for non cultured string comparison
// ReSharper disable StringCompareToIsCultureSpecific

    #region class NameMachine
    public class NameMachine
    {
        #region fields
        private static readonly ILog Logger = LogManager.GetLogger(typeof(NameMachine));

        /// <summary>
        /// Created and filled on the first read of Instance; every later read returns the same
        /// object with its loaded maps.
        /// </summary>
        private static NameMachine _singleInstance;
        /// <summary>
        /// Set by Configure; when it is null or empty, the user names file lives in the temp folder
        /// instead.
        /// </summary>
        private static string      _dataFolder;

        /// <summary>
        /// The position of each value is its column in the names file: country c is read from
        /// character 31 + (int)c, so Germany, value 12, comes from character 43. There are 55
        /// values, matching the 55 slots of NameInfo's frequency array, so inserting or reordering
        /// values shifts every column after it.
        /// </summary>
        public enum Country
        {
// ReSharper disable once InconsistentNaming
            Greatbritain, Ireland, Usa, Italy, Malta, Portugal, Spain, France, Belgium, Luxembourg, Netherlands, EastFrisia, Germany, Austria, Swiss, Iceland, Denmark, Norway, Sweden, Finland, Estonia, Latvia, Lithunia, Poland, CzechRepublic, Slovakia, Hungary, Romania, Bulgaria, Bosnia, Croacia, Kosovo, Macedonia, Montenegro, Serbia, Slovenia, Albania, Greece, Russia, Belarus, Moldova, Ukraine, Armenia, Azerbaijan, Georgia, Kazakhstan_Uzbekistan, Turkey, Arabia_Persia, Israel, China, India_Srilanka, Japan, Korea, Vietnam, Others
        }

        [TypeConverter(typeof(GenderTypeConverter))]
        public enum Gender
        {
            Male,               // male name always in first part
            MaleIfFirstPart,    // name belongs only to first part
            MostlyMale,         // name is mostly male and rare for females
            Female,
            FemaleIfFirstPart,  // name belongs only to first part
            MostlyFemale,
            UniSex,
            Unknown,            // only longname is in database
            /// <summary>
            /// Lines whose gender code converts to NotSet are skipped while the names file is read,
            /// and Combine treats NotSet like Unknown.
            /// </summary>
            NotSet
        } ;

        /// <summary>
        /// Holds only the file name until ReadNamesFromFiles unpacks the archive; from then on it
        /// is the full path in the temp folder, and that file is deleted after loading.
        /// </summary>
        private string _nameDatabase = "nam_dict.txt";
        /// <summary>
        /// Plain text with one 'Name|gender code' line per user entry, kept in the configured data
        /// folder or in the temp folder.
        /// </summary>
        private const string NameDatabaseUser       = "nam_dict.usr";
        /// <summary>
        /// Looked up first in the current working directory, then next to the entry assembly.
        /// </summary>
        private const string NameDatabaseCompressed = "names.glb";

        /// <summary>
        /// Keyed by NameInfo.Normalize of a name; one key can hold several entries, such as the
        /// same spelling with different genders, and methods that need a single entry use the first
        /// one in the list. User-added names are stored here as well.
        /// </summary>
        private readonly Dictionary<string, List<NameInfo>> _hashGlobalNames =
            new Dictionary<string, List<NameInfo>>();
        
        /// <summary>
        /// Holds only names added through AddName or read from the user file; this map alone is
        /// written back by StoreUserNames.
        /// </summary>
        private readonly Dictionary<string, List<NameInfo>> _hashUserNames   =
            new Dictionary<string, List<NameInfo>>();
        
        /// <summary>
        /// Minimum frequency on the 0 to 13 scale that Hex2Int produces; 0 means no frequency
        /// filter.
        /// </summary>
        private int           _filterFrequency = 0;
        /// <summary>
        /// Null means no country filter. Read by NamesFiltered, NamesOfFilteredCountry and the
        /// suggestions of QueryGender(name, out corrected).
        /// </summary>
        private Country?      _filterCountry   = null;
        #endregion

        #region static methods

        /// <summary>
        /// Creates the instance lazily and loads all files on first access, so the first read can
        /// throw ArgumentException when names.glb is not found. The user file path is taken from
        /// the folder set by Configure at that moment, so Configure must be called beforehand for
        /// user names to be read from that folder.
        /// </summary>
        public static NameMachine Instance
        {
            get
                {
                if (_singleInstance == null)
                    {
                    _singleInstance = new NameMachine();
                    _singleInstance.ReadNamesFromFiles();
                    }
                return _singleInstance;
                }
        }

        /// <summary>
        /// Only stores the folder. FilePathUserDatabase reads it on every access, so later saves
        /// follow a changed folder, while names that are already loaded stay as they are.
        /// </summary>
        public static void Configure(string dataFolder)
        {
            _dataFolder = dataFolder;
        }
        #endregion

        #region properties

        /// <summary>
        /// Splits compound values at '_' so that each part is its own entry, for example
        /// Kazakhstan_Uzbekistan yields Kazakhstan and Uzbekistan. The 55 values include three
        /// compound ones, which gives 58 sorted strings, and GetCountry maps any of these parts
        /// back to its value.
        /// </summary>
        public IEnumerable<string> Countries
        {
            get
                {
                var lstCountries = new List<string>();
                foreach (var c in Enum.GetValues(typeof(Country)))
                    {
                    var s = c.ToString();
                    if (s.Contains("_"))
                        {
                        var strings = s.Split(new[] { '_' });
                        foreach (var c1 in strings)
                            {
                            lstCountries.Add(c1.Replace("_", ""));
                            }
                        }
                    else
                        {
                        lstCountries.Add(s);
                        }
                    }

                lstCountries.Sort();
                return lstCountries;
                }
        }

        /// <summary>
        /// Counts distinct normalized keys, not entries, so a spelling with several entries counts
        /// once.
        /// </summary>
        public int CountNames
        {
            get { return _hashGlobalNames.Count; }
        }

        /// <summary>
        /// Values outside 0 to 13, the range Hex2Int can produce, are silently ignored and the
        /// previous value stays.
        /// </summary>
        public int FilterFrequency
        {
            get
            {
                return _filterFrequency;
            }
            set
            {
                if (value >= 0 && value <= 13)
                    {
                    _filterFrequency = value;
                    }
            }
        }

        public Country? FilterCountry
        {
            get { return _filterCountry; }
            set { _filterCountry = value; }
        }

        /// <summary>
        /// Yields the display name of the first entry under each key, in dictionary enumeration
        /// order, so the result is not sorted.
        /// </summary>
        public IEnumerable<string> AllNames
        {
            get
                {
                foreach (var lstNameInfos in _hashGlobalNames.Values)
                    {
                    yield return lstNameInfos[0].Name;
                    }
                }
        }

        /// <summary>
        /// Works like AllNames, but over the user map only.
        /// </summary>
        public IEnumerable<string> UserExtendedNames
        {
            get
            {
                foreach (var lstNameInfos in _hashUserNames.Values)
                {
                    yield return lstNameInfos[0].Name;
                }
            }
        }

        /// <summary>
        /// Lists only entries whose spelling held a '&lt;' tag when it was read, each as 'Name:
        /// global frequency'; user names typed with the special letters themselves do not qualify.
        /// </summary>
        public IEnumerable<string> AllUniCodeNames
        {
            get
            {
                foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                    if (lstNameInfos[0].HasSpecialChars)
                        yield return lstNameInfos[0].Name + ": " + lstNameInfos[0].GlobalFrequency;
                }
            }
        }

        public IEnumerable<string> NamesWithFilteredFrequency
        {
            get
            {
                return Names(_filterFrequency);
            }
        }

        /// <summary>
        /// With a country filter, lists the names whose first entry has a frequency above 0 in that
        /// country; without one, lists all names.
        /// </summary>
        public IEnumerable<string> NamesOfFilteredCountry
        {
            get
            {
                if (!_filterCountry.HasValue)
                    return AllNames;
                return Names(_filterCountry.Value);
            }
        }

        /// <summary>
        /// Picks the narrowest list the current filters allow: country and frequency together,
        /// country only, frequency only, or every name when neither is set. Only the first entry
        /// under each key is tested.
        /// </summary>
        public IEnumerable<string> NamesFiltered
        {
            get
                {
                if (_filterCountry.HasValue && _filterFrequency > 0)
                    return Names(_filterCountry.Value, _filterFrequency);

                if (_filterCountry.HasValue)
                    return NamesOfFilteredCountry;

                return _filterFrequency <= 0 ? AllNames : NamesWithFilteredFrequency;
                }
        }

        /// <summary>
        /// Logs a warning on each access while no folder is configured, and StoreUserNames reads
        /// this property more than once per save.
        /// </summary>
        private static string FilePathUserDatabase
        {
            get
            {
                if (string.IsNullOrEmpty(_dataFolder))
                {
                    var path = Path.Combine(Path.GetTempPath(), NameDatabaseUser);
                    Logger.Warn("Verwende temp Verzeichnis für benutzerspezifische Namen: " + path);

                    return path;
                }

                return Path.Combine(_dataFolder, NameDatabaseUser);
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Builds the stored spelling: each part gets an uppercase first letter and a lowercase
        /// rest, and two parts are joined by '+', the marker NameInfo treats as a double name. For
        /// example, 'anna maria' becomes 'Anna+Maria', which NameInfo shows as 'Annamaria' with the
        /// long names 'Anna Maria' and 'Anna-Maria'. A name that is already present gets one more
        /// entry rather than being replaced, and the user file is rewritten at once.
        /// </summary>
        public void AddName(string name, Gender gender)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = "";
                if (!name.Contains(" "))
                    {
                    s = UpCaseName(name);
                    }
                else
                    {
                    var names = name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (names.Length > 2)
                        {
                        // Three or more parts are rejected before anything is stored.
                        throw new Exception("Namen dürfen maximal aus 2 Teilen bestehen.");
                        }
                    foreach (var t in names)
                        {
                        s = s + " " + UpCaseName(t);
                        }
                    }


                // The loop above leaves a leading space, so the trim has to come before spaces
                // become '+'; otherwise the stored spelling would start with '+'.
                s = s.Trim();
                s = s.Replace(" ", "+");

                AddNameInternal(s, gender, true);
                }
        }

        private static string UpCaseName(string name)
        {
            // An empty string makes Substring(1) throw; AddName drops the empty parts that two
            // adjacent spaces leave.
            var s = name.Substring(1).ToLower();
            // Only the first character is uppercased, so 'aNNA' becomes 'Anna'.
            return name.Substring(0, 1).ToUpper() + s;
        }

        /// <summary>
        /// Only names present in the user map can be removed. The whole key is dropped from both
        /// maps, so database entries sharing the same normalized spelling also vanish from lookups
        /// until the next load.
        /// </summary>
        public void RemoveName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                if (!_hashUserNames.ContainsKey(s)) return;

                _hashUserNames.Remove(s);
                _hashGlobalNames.Remove(s);
                // StoreUserNames rewrites an existing file even when no user names are left, so
                // removing the last user name is not read back on the next start.
                StoreUserNames();
                }
        }

        /// <summary>
        /// UniSex counts as male here and as female in IsFemale, so both methods can be true for
        /// one value; Unknown and NotSet are neither.
        /// </summary>
        public static bool IsMale(Gender gender)
        {
            using (LogManager.GetTracer(Logger))
                {
                switch (gender)
                    {
                    case Gender.Male:
                    case Gender.MaleIfFirstPart:
                    case Gender.MostlyMale:
                    case Gender.UniSex:
                        return true;
                    default:
                        return false;
                    }
                }
        }

        public static bool IsFemale(Gender gender)
        {
            using (LogManager.GetTracer(Logger))
                {
                switch (gender)
                    {
                    case Gender.Female:
                    case Gender.FemaleIfFirstPart:
                    case Gender.MostlyFemale:
                    case Gender.UniSex:
                        return true;
                    default:
                        return false;
                    }
                }
        }

        /// <summary>
        /// Unlike IsMale and IsFemale, this returns false for UniSex: only a value that leans to
        /// one side counts. QueryGender(name, out corrected) uses it to decide when user entries
        /// take over.
        /// </summary>
        public static bool IsMaleOrFemale(Gender gender)
        {
            using (LogManager.GetTracer(Logger))
                {
                switch (gender)
                    {
                    case Gender.Female:
                    case Gender.FemaleIfFirstPart:
                    case Gender.MostlyFemale:
                    case Gender.Male:
                    case Gender.MaleIfFirstPart:
                    case Gender.MostlyMale:
                        return true;
                    default:
                        return false;
                    }
                }
        }

        /// <summary>
        /// Clears both filters, after which NamesFiltered returns AllNames.
        /// </summary>
        public void ResetFilter()
        {
            using (LogManager.GetTracer(Logger))
                {
                _filterCountry   = null;
                _filterFrequency = 0;
                }
        }


        /// <summary>
        /// Returns the first value, in declaration order, whose name contains the trimmed text when
        /// both are uppercased, so partial text matches: 'land' gives Ireland, the second value,
        /// and an empty string gives Greatbritain. The counter can stand for the value because the
        /// enum has no explicit numbers. countryName must not be null.
        /// </summary>
        public static Country? GetCountry(string countryName)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = countryName.Trim().ToUpper();
                var values = Enum.GetValues(typeof(Country));
                var i = 0;
                foreach (var value in values)
                    {
                    if (value.ToString().Trim().ToUpper().Contains(s))
                        {
                        return (Country) i;
                        }
                    i++;
                    }
                return null;
                }
        }

        /// <summary>
        /// Turns any exception from the converter into null, so callers can test an unknown code
        /// without a try block.
        /// </summary>
        public static Gender? GetGender(string gender)
        {
            using (LogManager.GetTracer(Logger))
                {
                try
                    {
                    return String2Gender(gender);
                    }
                catch (Exception)
                    {
                    return null;
                    }
                }
        }

        /// <summary>
        /// Counts the long names of the first entry only, while GetLongNamesForName merges the long
        /// names of all entries under the key.
        /// </summary>
        public int CountLongNamesForName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                return _hashGlobalNames.ContainsKey(s) ? GetNameInfo(s).CountLongNames : 0;
                }
        }

        /// <summary>
        /// Merges the long names of every entry under the key, drops duplicates and sorts them; an
        /// unknown name gives an empty list.
        /// </summary>
        public IEnumerable<string> GetLongNamesForName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                if (!_hashGlobalNames.ContainsKey(s)) return new List<string>();

                var lstStrings = new List<string>();
                var lstNameInfos = _hashGlobalNames[s];
                foreach (var nameInfo in lstNameInfos)
                    {
                    foreach (var longName in nameInfo.LongNames)
                        {
                        if (!lstStrings.Contains(longName))
                            {
                            lstStrings.Add(longName);
                            }
                        }
                    }
                lstStrings.Sort();
                
                return lstStrings;
                }
        }

        /// <summary>
        /// Short names are filled in by BuildUpLongAndShortNames on the long-form entry that a
        /// short form links to.
        /// </summary>
        public IEnumerable<string> GetShortNamesForName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                if (!_hashGlobalNames.ContainsKey(s)) return new List<string>();

                var lstStrings = new List<string>();
                var lstNameInfos = _hashGlobalNames[s];
                foreach (var nameInfo in lstNameInfos)
                    {
                    foreach (var shortName in nameInfo.ShortNames)
                        {
                        if (!lstStrings.Contains(shortName))
                            {
                            lstStrings.Add(shortName);
                            }
                        }
                    }

                lstStrings.Sort();
               
                return lstStrings;
                }

        }

        /// <summary>
        /// Uses the first entry only, as CountLongNamesForName does.
        /// </summary>
        public int CountShortNamesForName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                return _hashGlobalNames.ContainsKey(s) ? GetNameInfo(s).CountShortNames : 0;
                }
        }

        /// <summary>
        /// Exact match on the normalized key, with no tolerance for spelling.
        /// </summary>
        public bool IsKnownName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                return _hashGlobalNames.ContainsKey(s);
                }
        }

        /// <summary>
        /// Folds the genders of all entries under the key with Combine, starting from Unknown. For
        /// entries Male and Female, Combine(Unknown, Male) gives Male and then Combine(Male,
        /// Female) gives UniSex. An unknown name returns Unknown.
        /// </summary>
        public Gender QueryGender(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                if (!_hashGlobalNames.ContainsKey(s)) return Gender.Unknown;

                var lstNameInfos = _hashGlobalNames[s];
                var gender = Gender.Unknown;
                foreach (var nameInfo in lstNameInfos)
                    {
                    gender = Combine(gender, nameInfo.GenderOfName);
                    }
                return gender;
                }
        }

        /// <summary>
        /// Entries with frequency 0 in the country are left out of the fold, so a known name that
        /// is not used there returns Unknown, the same as an unknown name.
        /// </summary>
        public Gender QueryGender(string name, Country? country)
        {
            using (LogManager.GetTracer(Logger))
                {
                if (!country.HasValue) return QueryGender(name);

                var s = NameInfo.Normalize(name);
                if (!_hashGlobalNames.ContainsKey(s)) return Gender.Unknown;

                var lstNameInfos = _hashGlobalNames[s];
                var gender = Gender.Unknown;
                foreach (var nameInfo in lstNameInfos)
                    {
                    if (nameInfo.GetFrequency(country.Value) <= 0) continue;

                    gender = Combine(gender, nameInfo.GenderOfName);
                    }
                return gender;
                }
        }

        /// <summary>
        /// For a known name, returns the fold over the entries that reach the frequency in that
        /// country and leaves corrected empty. For an unknown name, returns Unknown and fills
        /// corrected with spellings that reach the frequency in the country, each paired with its
        /// global frequency and not sorted.
        /// </summary>
        public Gender QueryGender(string name, Country? country, int frequency, out List<KeyValuePair<string, int>> corrected)
        {
            using (LogManager.GetTracer(Logger))
                {
                if (!country.HasValue) 
                    return QueryGender(name, frequency, out corrected);
                            
                corrected = new List<KeyValuePair<string, int>>();
                var s = NameInfo.Normalize(name);
                if (_hashGlobalNames.ContainsKey(s))
                    {
                    var lstNameInfos = _hashGlobalNames[s];
                    var gender = Gender.Unknown;
                    foreach (var nameInfo in lstNameInfos)
                        {
                            if (nameInfo.GetFrequency(country.Value) < frequency) continue;

                            gender = Combine(gender, nameInfo.GenderOfName);
                        }
                    return gender;
                    }

                    
                foreach (var lstNameInfos in _hashGlobalNames.Values)
                    {
                    foreach (var nameInfo in lstNameInfos)
                        {
                        // Distance below 2 means exactly one edit here, because an exact key would
                        // have been found above. A key with several entries can add the same name
                        // more than once.
                        if (Distance(s, nameInfo.NameNormalized) >= 2) continue;
                        if (nameInfo.GetFrequency(country.Value) < frequency) continue;

                        corrected.Add(new KeyValuePair<string, int>(nameInfo.Name, nameInfo.GlobalFrequency));
                        }
                    }
                }
            return Gender.Unknown;
        }


        /// <summary>
        /// Works like the country overload but compares against the global frequency. Every entry
        /// has a global frequency of at least 1, so a frequency of 1 or less keeps all entries.
        /// </summary>
        public Gender QueryGender(string name, int frequency, out List<KeyValuePair<string, int>> corrected)
        {

            using (LogManager.GetTracer(Logger))
                {
                corrected = new List<KeyValuePair<string, int>>();
                var s = NameInfo.Normalize(name);
                if (_hashGlobalNames.ContainsKey(s))
                    {
                    var lstNameInfos = _hashGlobalNames[s];
                    var gender = Gender.Unknown;
                    foreach (var nameInfo in lstNameInfos)
                        {
                        if (nameInfo.GlobalFrequency < frequency) continue;

                        gender = Combine(gender, nameInfo.GenderOfName);
                        }
                    return gender;
                    }


                foreach (var lstNameInfos in _hashGlobalNames.Values)
                    {
                    foreach (var nameInfo in lstNameInfos)
                        {
                        if (Distance(s, nameInfo.NameNormalized) >= 2) continue;
                        if (nameInfo.GlobalFrequency < frequency) continue;

                        corrected.Add(new KeyValuePair<string, int>(nameInfo.Name, nameInfo.GlobalFrequency));
                        }
                    }
                }
            return Gender.Unknown;
        }

        /// <summary>
        /// Compares b with a, so List.Sort with this comparison orders names descending by ordinal
        /// value: 'Mara' comes before 'Maja'.
        /// </summary>
        private static int CompareKeys(KeyValuePair<string, int> a, KeyValuePair<string, int> b)
        {
            return string.CompareOrdinal(b.Key, a.Key);
        }

        /// <summary>
        /// For a known name, all entries in the global map, user entries included, are folded with
        /// Combine. An unknown name returns Unknown with suggestions one edit away, filtered by the
        /// current FilterCountry and FilterFrequency and ordered by CompareKeys.
        /// </summary>
        public Gender QueryGender(string name , out List<KeyValuePair<string, int>> corrected)
        {
            using (LogManager.GetTracer(Logger))
            {
                corrected = new List<KeyValuePair<string, int>>();
                var s = NameInfo.Normalize(name);
                if (_hashGlobalNames.ContainsKey(s))
                {
                    var lstNameInfos = _hashGlobalNames[s];
                    var gender = Gender.Unknown;
                    foreach (var nameInfo in lstNameInfos)
                        {
                            gender = Combine(gender, nameInfo.GenderOfName);
                        }
                    
                    // When the database result is undecided (UniSex, Unknown or NotSet) and the
                    // name was also added by the user, the fold is redone over the user entries
                    // alone, so a gender the user gave replaces the mixed result.
                    if (!IsMaleOrFemale(gender) && _hashUserNames.ContainsKey(s))
                        {
                            gender = Gender.Unknown;
                            lstNameInfos = _hashUserNames[s];
                            foreach (var nameInfo in lstNameInfos)
                            {
                                gender = Combine(gender, nameInfo.GenderOfName);
                            }
                        }
                    return gender;
                }


                /* no name found due to wrong spelling, correct suggestions are returned */
                foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                    foreach (var nameInfo in lstNameInfos)
                    {
                        // The frequency filter applies only together with a country filter, and
                        // with FilterFrequency 0 every entry passes, even one whose frequency in
                        // that country is 0.
                        if (_filterCountry.HasValue && !(nameInfo.GetFrequency(_filterCountry.Value) >= _filterFrequency)) continue;
                        if (Distance(s, nameInfo.NameNormalized) >= 2) continue;

                        corrected.Add(new KeyValuePair<string, int>(nameInfo.Name, nameInfo.GlobalFrequency));
                    }
                    // Runs after each key's entries are added, so the list is fully sorted in
                    // descending order once the last key is done.
                    corrected.Sort(CompareKeys);
                }
            }
            return Gender.Unknown;
        }

        /// <summary>
        /// Takes the first token of a text split at spaces and commas as the first name. The text
        /// must hold at least one token, otherwise First throws.
        /// </summary>
        public Gender QueryGender(string name, out List<string> corrected)
        {
            using (LogManager.GetTracer(Logger))
                {
                corrected = new List<string>();
                var names = name.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<KeyValuePair<string, int>> corrections;
                var gender = QueryGender(names.First(), out corrections);

                // Unknown covers both a missing name and a known name whose entries give no
                // gender; in the second case corrections is empty, so corrected stays empty too.
                if (gender != Gender.Unknown) return gender;

                foreach (var item in corrections)
                    {
                    // Each suggestion replaces the first token and the remaining tokens follow, so
                    // 'Mxria, Anna' with the suggestion 'Maria' becomes 'Maria Anna'.
                    var tuple = new List<string>() { item.Key };
                    for (var i = 1; i < names.Length; i++)
                        {
                        tuple.Add(names[i]);
                        }

                    corrected.Add(string.Join(" ", tuple.ToArray()));
                    }
                return gender;
                }
        }

        /// <summary>
        /// Lists 'Country: f' for every country with a nonzero frequency in any entry, plus one
        /// 'Global: g' line for each distinct global frequency. All lines are sorted as plain
        /// strings, so the global line sits alphabetically among the country names. Country lines
        /// of different entries are not merged and can repeat.
        /// </summary>
        public IEnumerable<string> FrequenciesOfName(string name)
        {
            using (LogManager.GetTracer(Logger))
                {
                var lstStrings = new List<string>();
                var s = NameInfo.Normalize(name);
                if (_hashGlobalNames.ContainsKey(s))
                    {
                    var lstNameInfos = _hashGlobalNames[s];
                    
                    foreach (var nameInfo in lstNameInfos)
                        {
                        foreach (Country c in Enum.GetValues(typeof(Country)))
                            {
                            var f = nameInfo.GetFrequency(c);
                            if ( f <= 0) continue;

                            lstStrings.Add(c + ": " + f);
                            }
                        var g = "Global: " + nameInfo.GlobalFrequency;
                         if (!lstStrings.Contains(g))
                             lstStrings.Add(g);
                        }
                    lstStrings.Sort();
                    }
            return lstStrings;
            }
        }

        /// <summary>
        /// Uses the first entry only. A null country asks for the global frequency, which is at
        /// least 1 for every known name; an unknown name gives 0.
        /// </summary>
        public int FrequencyOfNameInCountry(string name, Country? country)
        {
            using (LogManager.GetTracer(Logger))
                {
                var s = NameInfo.Normalize(name);
                if (_hashGlobalNames.ContainsKey(s))
                    {
                    var nameInfo = GetNameInfo(s);

                    return country.HasValue
                        ? nameInfo.GetFrequency(country.Value)
                        : nameInfo.GlobalFrequency;
                    }
                return 0;
                }
        }

        /// <summary>
        /// Tests only the first entry per key. Without a country, the test GlobalFrequency &gt; 0
        /// holds for every entry, because the constructor raises 0 to 1, so all names are listed.
        /// </summary>
        public IEnumerable<string> Names(Country? country)
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];

                if (country.HasValue)
                    {
                    if (nameInfo.GetFrequency(country.Value) <= 0) continue;

                    yield return nameInfo.Name;
                    }
                else
                    {
                    if (nameInfo.GlobalFrequency <= 0) continue;
                    yield return nameInfo.Name;
                    }
                }
        }

        /// <summary>
        /// Lines have the form 'frequency&lt;tab&gt;(lokal)  : Name' for a country or
        /// 'frequency&lt;tab&gt;(global) : Name' without one; the global branch lists every name
        /// with no test.
        /// </summary>
        public IEnumerable<string> NamesAndFrequency(Country? country)
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];
                if (country.HasValue)
                    {
                    if (nameInfo.GetFrequency(country.Value) <= 0) continue;

                    yield return nameInfo.GetFrequency(country.Value) + "\t(lokal)  : " + nameInfo.Name;
                    }
                else
                    {
                    yield return nameInfo.GlobalFrequency + "\t(global) : " + nameInfo.Name;
                    }
                }
        }

        /// <summary>
        /// Unlike Names(country), a frequency of 0 here also keeps names that are never used in the
        /// country, because the test is less-than rather than at-most-zero.
        /// </summary>
        public IEnumerable<string> Names(Country? country, int frequency)
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];
                if (country.HasValue)
                    {
                    if (nameInfo.GetFrequency(country.Value) < frequency) continue;
                    yield return nameInfo.Name;
                    }
                else
                    {
                    if (nameInfo.GlobalFrequency < frequency) continue;
                    yield return nameInfo.Name;
                    }
                }
        }

        /// <summary>
        /// Applies the global frequency only; 1 or less lists every name.
        /// </summary>
        public IEnumerable<string> Names(int frequency)
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];
                if (nameInfo.GlobalFrequency < frequency) continue;
                yield return nameInfo.Name;
                }
        }

        /// <summary>
        /// Combines the line format of NamesAndFrequency(country) with the less-than test of
        /// Names(country, frequency).
        /// </summary>
        public IEnumerable<string> NamesAndFrequency(Country? country, int frequency)
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];
                if (country.HasValue)
                    {
                    if (nameInfo.GetFrequency(country.Value) < frequency) continue;
                    yield return nameInfo.GetFrequency(country.Value) + "\t(lokal)  : " + nameInfo.Name;
                    }
                else
                    {
                    if (nameInfo.GlobalFrequency < frequency) continue;
                    yield return nameInfo.GlobalFrequency + "\t(global) : " + nameInfo.Name;
                    }
                }
        }

        /// <summary>
        /// Same global line format, skipping entries below the frequency.
        /// </summary>
        public IEnumerable<string> NamesAndFrequency(int frequency)
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];
                if (nameInfo.GlobalFrequency < frequency) continue;

                yield return nameInfo.GlobalFrequency + "\t(global) : " + nameInfo.Name;
                }
        }

        /// <summary>
        /// Lists every name with its global frequency and no filter at all.
        /// </summary>
        public IEnumerable<string> NamesAndFrequency()
        {
            foreach (var lstNameInfos in _hashGlobalNames.Values)
                {
                var nameInfo = lstNameInfos[0];
                yield return nameInfo.GlobalFrequency + "\t(global) : " + nameInfo.Name;
                }
        }
        #endregion

        #region private methods

        /// <summary>
        /// The same NameInfo object goes into both maps, so user entries appear in all global
        /// lookups. storeIt is false while the user file is being read, so loading never rewrites
        /// it.
        /// </summary>
        private void AddNameInternal(string name, Gender gender, bool storeIt)
        {
            var nameInfo = new NameInfo(gender, name, ' ');
            AddUserNameInfo(nameInfo.NameNormalized, nameInfo);
            AddNameInfo(nameInfo.NameNormalized, nameInfo);

            if (storeIt)
                {
                StoreUserNames();
                }
        }

        /// <summary>
        /// Appends rather than replaces, so repeated spellings keep all their entries in the order
        /// they were added; the first entry becomes the representative that GetNameInfo returns.
        /// </summary>
        private void AddNameInfo(string name, NameInfo nameInfo)
        {
            if (_hashGlobalNames.ContainsKey(name))
                {
                _hashGlobalNames[name].Add(nameInfo);
                }
            else
                {
                var lWList = new List<NameInfo> { nameInfo };

                _hashGlobalNames[name] = lWList;
                }
        }

        private void AddUserNameInfo(string name, NameInfo nameInfo)
        {
            if (_hashUserNames.ContainsKey(name))
            {
                _hashUserNames[name].Add(nameInfo);
            }
            else
            {
                var lWList = new List<NameInfo> { nameInfo };

                _hashUserNames[name] = lWList; 
            }
        }

        /// <summary>
        /// Overwrites the file with one 'Name|gender code' line per user entry. Name is the display
        /// form, so a double name added as 'Anna+Maria' is written as 'Annamaria'. StreamWriter
        /// writes UTF-8 by default, matching the encoding ReadUserExtensions reads with. When there
        /// are no user names and no file, nothing is created.
        /// </summary>
        private void StoreUserNames()
        {
            if(_hashUserNames.Count == 0 && !File.Exists(FilePathUserDatabase)) 
                return;

            using (TextWriter tw = new StreamWriter(FilePathUserDatabase))
                {
                    int iCounter = 0;
                    foreach (var lstNameInfos in _hashUserNames.Values)
                    {
                        foreach (var nameInfo in lstNameInfos)
                            {
                                iCounter++;
                                tw.WriteLine(nameInfo.Name + "|" + Gender2String(nameInfo.GenderOfName) );
                            }
                    }
                    Logger.Info("Number of user names stored: " + iCounter);
                }
        }

        /// <summary>
        /// Callers check ContainsKey first, and every list holds at least one entry, because lists
        /// are only created with one entry and RemoveName drops whole keys.
        /// </summary>
        private NameInfo GetNameInfo(string name)
        {
            var list = _hashGlobalNames[name];

            return list[0];
        }

        /// <summary>
        /// Merges two genders: equal values stay, UniSex wins over anything, and Unknown or NotSet
        /// yield the other value. A clear male value with a female-leaning one, or the reverse,
        /// gives UniSex; Female with MostlyFemale or FemaleIfFirstPart gives MostlyFemale;
        /// MostlyMale with Male or MaleIfFirstPart gives MostlyMale. Any other pair logs a warning
        /// and returns a, so argument order matters: Combine(MostlyMale, MostlyFemale) is
        /// MostlyMale, but the swapped call gives MostlyFemale.
        /// </summary>
        private		static Gender Combine(Gender a, Gender b)
            {
            if (a == b)
                {
                return a;
                }
            if (a == Gender.UniSex || b == Gender.UniSex)
                {
                return Gender.UniSex;
                }
            if (a == Gender.Unknown || a == Gender.NotSet)
                {
                return b;
                }
            if (b == Gender.Unknown || b == Gender.NotSet)
                {
                return a;
                }
            if (a == Gender.Male && ( (b == Gender.Female) || (b == Gender.MostlyFemale) || (b == Gender.FemaleIfFirstPart)) ||
                    (b == Gender.Male && ( (a == Gender.Female) || (a == Gender.MostlyFemale) || (a == Gender.FemaleIfFirstPart))))
                {
                return Gender.UniSex;
                }
            if (a == Gender.Female && ( (b == Gender.Male) || (b == Gender.MostlyMale) || (b == Gender.MaleIfFirstPart)) ||
                    (b == Gender.Female && ( (a == Gender.Male) || (a == Gender.MostlyMale) || (a == Gender.MaleIfFirstPart))))
                {
                return Gender.UniSex;
                }
            if ((a == Gender.MostlyFemale && b == Gender.Female) || (a == Gender.FemaleIfFirstPart && b == Gender.Female) ||
                    (b == Gender.MostlyFemale && a == Gender.Female) || (b == Gender.FemaleIfFirstPart && a == Gender.Female))
                {
                return Gender.MostlyFemale;
                }
            if ((a == Gender.MostlyMale && b == Gender.Male) || (a == Gender.MostlyMale && b == Gender.MaleIfFirstPart) ||
                     (b == Gender.MostlyMale && a == Gender.Male) || (b == Gender.MostlyMale && a == Gender.MaleIfFirstPart))
                {
                return Gender.MostlyMale;
                }
            Logger.Warn("combination of gender " + a + " and " + b + " is " + a);
            return a;
        }

        /// <summary>
        /// The order of steps matters: the archive is located and unpacked, the global file is
        /// parsed, short forms are linked to long forms, and only then are user names merged, so
        /// user names take no part in the linking. The unpacked text file is deleted at the end.
        /// </summary>
        private void ReadNamesFromFiles()
        {
            // extract
            var compressedFilePath = NameDatabaseCompressed;
            // The name is relative, so this check looks in the current working directory.
            if (!File.Exists(NameDatabaseCompressed))
            {
                var mainAssemblyLocation = Assembly.GetEntryAssembly();
                if (mainAssemblyLocation != null && !String.IsNullOrEmpty(mainAssemblyLocation.Location))
                {
                    var dir = Path.GetDirectoryName(mainAssemblyLocation.Location);
                    if (!String.IsNullOrEmpty(dir))
                    {
                        var fileAtEntryLocation = Path.Combine(dir, NameDatabaseCompressed);
                        if (!File.Exists(fileAtEntryLocation))
                        {
                            // Thrown when the entry assembly's folder is known but holds no
                            // archive.
                            throw new ArgumentException("Names data file is missing at: " + fileAtEntryLocation );
                        }
                        {
                            compressedFilePath = fileAtEntryLocation;
                        }
                    }
                }
                // Covers the case where no entry assembly folder could be found, so
                // compressedFilePath is still the bare name that was not found.
                if (!File.Exists(compressedFilePath))
                {
                    throw new ArgumentException("Names data file is missing: names.glb");
                }
            }

            var dataFolderBase = Path.GetTempPath();
            // ReadGlobalNamesFile then opens nam_dict.txt directly inside the folder passed here.
            Compressor.DecompressFile(compressedFilePath, dataFolderBase);
            _nameDatabase = Path.Combine(dataFolderBase, _nameDatabase);

            // Collects the short-form entries, those with gender Unknown, whose long forms can
            // only be resolved once every line is loaded.
            var lstLongNamesFound = new List<NameInfo>();

            // read and determin genders
            ReadGlobalNamesFile(lstLongNamesFound);

            // determin short and logn names of every gender
            BuildUpLongAndShortNames(lstLongNamesFound);

            // read user extensions to the names data base and determin genders
            ReadUserExtensions();

            File.Delete(_nameDatabase);
        }

        /// <summary>
        /// Each line must contain a '|' followed by the gender code. The name part goes into
        /// AddNameInternal without the capitalization AddName applies.
        /// </summary>
        private void ReadUserExtensions()
        {
            if (!File.Exists(FilePathUserDatabase))
                return;
            
            using (TextReader lTextReader = new StreamReader(FilePathUserDatabase, Encoding.UTF8))
                {
                    while (true)
                    {
                        var s = lTextReader.ReadLine();
                        if (s == null)
                        {
                            break;
                        }

                        var strings = s.Split('|');
                        var gender  = String2Gender(strings[1].Trim());

                        AddNameInternal(strings[0], gender, false);
                    }
                }
        }

        /// <summary>
        /// Fixed-width layout per line: characters 0 to 2 hold the gender code, 3 to 28 the name,
        /// 30 the global frequency as one hex digit, and 31 onward one digit per Country value.
        /// Lines starting with '#' are skipped, and so are lines whose code converts to NotSet.
        /// Lines must not be empty and must be at least 86 characters long, since the last country
        /// is read from character 85. The file is read with Encoding.Default, unlike the UTF-8 used
        /// for the user file.
        /// </summary>
        private void ReadGlobalNamesFile(ICollection<NameInfo> lstLongNamesFound)
        {
            using (TextReader lTextReader = new StreamReader(_nameDatabase, Encoding.Default))
                {
                    while (true)
                    {
                        var s = lTextReader.ReadLine();
                        if (s == null)
                        {
                            break;
                        }

                        if (s[0] == '#') continue;

                        var gender = String2Gender(s.Substring(0, 3).Trim());
                        if (gender == Gender.NotSet) continue;

                        // For gender Unknown, the name field holds two words, short form and then
                        // long form, which the constructor splits.
                        var nameInfo = new NameInfo(gender, s.Substring(3, 26).Trim(), s[30]);
                        foreach (Country country in Enum.GetValues(typeof(Country)))
                            {
                            nameInfo.SetRegionalFrequency(s[31 + (int)country], country);
                            }

                        AddNameInfo(nameInfo.NameNormalized, nameInfo);

                        if (nameInfo.LongNameFound)
                            {
                            lstLongNamesFound.Add(nameInfo);
                            }
                        }
                }
        }

        /// <summary>
        /// For each short-form entry, every entry that shares its key receives the first listed
        /// long form that exists in the map and is not itself a short form: its gender if the
        /// receiver has none, plus its name and long names, and the short form is recorded on the
        /// long entry. For a line 'Tom Thomas' with gender Unknown, all entries under TOM get the
        /// long name Thomas and, if unset, its gender, and Thomas gets the short name Tom.
        /// </summary>
        private void BuildUpLongAndShortNames(IEnumerable<NameInfo> lstLongNamesFound)
        {
            foreach (var nameInfo in lstLongNamesFound)
                {
                foreach (var info in _hashGlobalNames[nameInfo.NameNormalized])
                    {
                    foreach (var sLongName in nameInfo.LongNames)
                        {
                        var nameInfo1 = sLongName;
                        var key = NameInfo.Normalize(nameInfo1);
                        if (!_hashGlobalNames.ContainsKey(key)) continue;

                        var info1 = GetNameInfo(key);
                        // A long form that is itself a short-form placeholder carries no gender,
                        // so the next listed long form is tried.
                        if (info1.LongNameFound) continue;

                        info.UpdateFromLongName(info1);
                        // Ends the enumeration right after the update. This matters when info is
                        // nameInfo itself: UpdateFromLongName can add to the list being
                        // enumerated, and continuing would make the List enumerator throw.
                        break;
                        }
                    }
                }
        }

        /// <summary>
        /// Exceptions from the converter are not caught here, so they end the load in
        /// ReadGlobalNamesFile and ReadUserExtensions; GetGender turns them into null.
        /// </summary>
        private static Gender String2Gender(string genderString)
        {
            return Converter.ConvertFrom<Gender>(genderString) ;
        }

        private static string Gender2String(Gender gender)
        {
            return Converter.ConvertToString<Gender>(gender);
        }


        /// <summary>
        /// Levenshtein-Distance zwischen 2 Zeichenfolgen (Wörtern)
        /// </summary>
        /// <param name="s">Zeichenfolge 1 (dein Wort)</param>
        /// <param name="t">Zeichenfolge 2 (Wort in WB-Tabelle)</param>
        /// <returns>Levenshtein-Entfernung der angegebenen Zeichenfolgen.</returns>
        private static int Distance(string s, string t)
        {
            var n = s.Length;
            var m = t.Length;
            // Cell [i, j] holds the edit distance between the first i characters of s and the
            // first j characters of t; the answer is the bottom-right cell.
            var d = new int[n + 1, m + 1];

            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // Row and column zero count pure deletions and insertions; the post-increment in the
            // loop header stores i and then advances it.
            for (var i = 0; i <= n; d[i, 0] = i++)
            {
            }

            for (var j = 0; j <= m; d[0, j] = j++)
            {
            }

            for (var i = 1; i <= n; i++)
            {
                var sI = s[i - 1];
                for (var j = 1; j <= m; j++)
                {
                    var tJm1 = t[j - 1];
                    var cost = (tJm1 == sI) ? 0 : 1;

                    // Takes the cheapest of deletion, insertion, and substitution or match. For
                    // 'MARA' against 'MARIA' the result is 1, one insertion, which QueryGender
                    // accepts as a suggestion. The comparison is case-sensitive, so both sides are
                    // passed as normalized uppercase keys.
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }
            return d[n, m];
        }
#endregion

        #region class NameInfo

        /// <summary>
        /// One line of the names data or one user-added name: display name, normalized key, gender,
        /// global and per-country frequencies, and the long and short forms linked to it.
        /// </summary>
        public class NameInfo
        {
            #region static fields
            /// <summary>
            /// Pairs of a decimal Unicode code point and a text tag; one code point can appear with
            /// several tags. Normalize turns code points into tags, where the first tag listed for
            /// a code point wins, while ExchangeAsciiWithUniCode turns any listed tag into its
            /// character.
            /// </summary>
            private static readonly string[] UmlautMap2Unicode = new[]
                {
                "256", "<A/>",
                "257", "<a/>",
                "258", "<A^>",
                "258", "<Â>",
                "259", "<a^>",
                "259", "<â>",
                "260", "<A,>",
                "261", "<a,>",
                "262", "<C´>",
                "263", "<c´>",
                "268", "<C^>",
                "268", "<CH>",
                "269", "<c^>",
                "269", "<ch>",
                "271", "<d´>",
                "272", "<Ð>",
                "272", "<DJ>",
                "273", "<ð>",
                "273", "<dj>",
                "274", "<E/>",
                "275", "<e/>",
                "278", "<E°>",
                "279", "<e°>",
                "280", "<E,>",
                "281", "<e,>",
                "282", "<E^>",
                "282", "<Ê>",
                "283", "<e^>",
                "283", "<ê>",
                "286", "<G^>",
                "287", "<g^>",
                "290", "<G,>",
                "291", "<g´>",
                "298", "<I/>",
                "299", "<i/>",
                "304", "<I°>",
                "305", "<i>",
                "306", "<IJ>",
                "307", "<ij>",
                "310", "<K,>",
                "311", "<k,>",
                "315", "<L,>",
                "316", "<l,>",
                "317", "<L´>",
                "318", "<l´>",
                "321", "<L/>",
                "322", "<l/>",
                "325", "<N,>",
                "326", "<n,>",
                "327", "<N^>",
                "328", "<n^>",
                "336", "<Ö>",
                "337", "<ö>",
                "338", "<OE>",
                "338", "Œ",
                "339", "<oe>",
                "339", "œ",
                "344", "<R^>",
                "345", "<r^>",
                "350", "<S,>",
                "351", "<s,>",
                "352", "<S^>",
                "352", "Š",
                "352", "<SCH>",
                "352", "<SH>",
                "353", "<s^>",
                "353", "š",
                "353", "<sch>",
                "353", "<sh>",
                "354", "<T,>",
                "355", "<t,>",
                "357", "<t´>",
                "362", "<U/>",
                "363", "<u/>",
                "366", "<U°>",
                "367", "<u°>",
                "370", "<U,>",
                "371", "<u,>",
                "379", "<Z°>",
                "380", "<z°>",
                "381", "<Z^>",
                "382", "<z^>",
                "7838", "<ß>"
            };
            #endregion

            #region new static methods
            /// <summary>
            /// Builds the key used by every map: code points from the table become tags, and if a
            /// '&lt;' is then present every character except an ASCII letter is removed, so
            /// 'Ab&lt;e/&gt;c' becomes 'ABEC'. The text is then uppercased, and Ä, Ö, Ü and ß are
            /// spelled out as AE, OE, UE and SS. Stored names and queried names both pass through
            /// here, so a name typed with a mapped letter and the tagged spelling from the file
            /// give the same key.
            /// </summary>
            public static string Normalize(string s)
            {
                for (int i = 1; i < UmlautMap2Unicode.Length; i += 2)
                {
                    var replaceValue = UmlautMap2Unicode[i];
                    var toBeRemoved  = Char.ConvertFromUtf32(Int32.Parse(UmlautMap2Unicode[i - 1]));

                    if (s.Contains(toBeRemoved))
                    {
                        s = s.Replace(toBeRemoved, replaceValue);
                    }
                }
                if (s.Contains("<"))
                {
                    // This also removes spaces and hyphens, but only in names that contained a
                    // tag.
                    s = Regex.Replace(s, "[^a-zA-Z]", string.Empty);
                }
                s = s.ToUpper();
                s = s.Replace("Ä", "AE");
                s = s.Replace("Ö", "OE");
                s = s.Replace("Ü", "UE");
                s = s.Replace("ß", "SS");

                return s;
            }


            #endregion

            #region fields
            private string _name;

            /// <summary>
            /// Created by the first AddLongName call; while it is null, LongNames yields nothing
            /// and CountLongNames is 0.
            /// </summary>
            private List<string> _lstLongNames;

            /// <summary>
            /// Created by the first AddShortName call, which only UpdateFromLongName makes on a
            /// long-form entry.
            /// </summary>
            private List<string> _lstShortNames;

            /// <summary>
            /// One slot per Country value, indexed by (int)country; 0 stands both for 'not used'
            /// and for a blank column.
            /// </summary>
            private readonly int[] _regionalFrequency = new int[55];
            #endregion

            #region constructor

            /// <summary>
            /// globalFrequency is one hex digit; 0 or any character Hex2Int does not know, such as
            /// the blank passed for user names, becomes 1, so every entry counts as used globally.
            /// For gender Unknown, the name must hold two words separated by a space: the first
            /// becomes the name and the second its first long name.
            /// </summary>
            public NameInfo(NameMachine.Gender gender, string name, char globalFrequency)
            {
                Assert.AssertTrue(55 <= _regionalFrequency.Length,
                    "countries are added and _regionalFrequency was not adapted");

                var i = Hex2Int(globalFrequency);
                GlobalFrequency   = i == 0 ? 1 : i;
                GenderOfName      = gender;

                if (GenderOfName == Gender.Unknown)
                    {
                    LongNameFound = true;
                // ReSharper disable RedundantAssignment
                    var strings = name.Split(new[] { ' ' });
                    // ReSharper restore RedundantAssignment
                    _name = strings[0];
                    AddLongName(strings[1]);
                    }
                else
                    {
                    _name = name;
                    }
                Normalize();
            }
            #endregion

            #region properties
            /// <summary>
            /// Display form, with tags replaced by their characters and a '+' double name merged
            /// into one word.
            /// </summary>
            public string Name
            {
                get { return _name; }
            }

            public IEnumerable<string> ShortNames
            {
                get
                    {
                    if (_lstShortNames != null)
                        {
                        foreach (var name in _lstShortNames)
                            {
                            yield return name;
                            }
                        }
                    }
            }

            public IEnumerable<string> LongNames
            {
                get
                    {
                    if (_lstLongNames != null)
                        {
                        foreach (var name in _lstLongNames)
                            {
                            yield return name;
                            }
                        }
                    }
            }

            public int CountLongNames
            {
                get { return _lstLongNames != null ? _lstLongNames.Count : 0; }
            }

            public int CountShortNames
            {
                get { return _lstShortNames != null ? _lstShortNames.Count : 0; }
            }

            /// <summary>
            /// The key under which this entry is stored in NameMachine's maps, built by
            /// Normalize(string).
            /// </summary>
            public string NameNormalized { get; private set; }

            public Gender GenderOfName { get; private set; }

            /// <summary>
            /// True only for entries built with gender Unknown, the short forms that
            /// BuildUpLongAndShortNames links to long forms.
            /// </summary>
            public bool LongNameFound { get; private set; }

            public int GlobalFrequency { get; private set; }

            /// <summary>
            /// Set by Normalize() when the name held a '&lt;' tag; AllUniCodeNames lists these
            /// entries.
            /// </summary>
            public bool HasSpecialChars { get; set; }

            #endregion

            #region new public methods
            /// <summary>
            /// A blank column keeps the default 0; any other character goes through Hex2Int.
            /// </summary>
            public void SetRegionalFrequency(char frequency, Country country)
            {
                if (frequency != ' ')
                    {
                    _regionalFrequency[(int)country] = Hex2Int(frequency);
                    }
                return;
            }

            public int GetFrequency(Country country)
            {
                using (LogManager.GetTracer(Logger))
                    {
                    return _regionalFrequency[(int)country];
                    }
            }

            /// <summary>
            /// Called on each entry of a short form, with the long-form entry as argument. An
            /// undecided gender is taken over, the long form and all of its long names are added
            /// here, and this name is recorded as a short name of the long form; AddLongName and
            /// AddShortName skip duplicates.
            /// </summary>
            public void UpdateFromLongName(NameInfo info)
            {
                if (GenderOfName == Gender.NotSet || GenderOfName == Gender.Unknown)
                    {
                    GenderOfName = info.GenderOfName;
                    }

                AddLongName(info.Name);
                foreach (var sLongName in info.LongNames)
                    {
                    AddLongName(sLongName);
                    }
                info.AddShortName(Name);
                }
            #endregion

            #region private methods
            /// <summary>
            /// Maps '0' to '9' and 'a' to 'd' in either case onto 0 to 13; every other character, a
            /// blank included, gives 0. FilterFrequency accepts the same 0 to 13 range.
            /// </summary>
            private static int Hex2Int(char hex)
            {
                switch (hex)
                    {
// ReSharper disable once RedundantCaseLabel
                    case '0':
                        return 0;
                    case '1':
                        return 1;
                    case '2':
                        return 2;
                    case '3':
                        return 3;
                    case '4':
                        return 4;
                    case '5':
                        return 5;
                    case '6':
                        return 6;
                    case '7':
                        return 7;
                    case '8':
                        return 8;
                    case '9':
                        return 9;
                    case 'a':
                        return 10;
                    case 'A':
                        return 10;
                    case 'b':
                        return 11;
                    case 'B':
                        return 11;
                    case 'c':
                        return 12;
                    case 'C':
                        return 12;
                    case 'd':
                        return 13;
                    case 'D':
                        return 13;
                    // ReSharper restore RedundantCaseLabel
                    default:
                        return 0;
                    }
                }

            private void AddLongName(string name)
            {
				if(_lstLongNames == null)
					_lstLongNames = new List<string>();
				// Duplicates are detected by exact, case-sensitive comparison.
				if (!_lstLongNames.Contains(name))
                {
					_lstLongNames.Add(name);
                }
            }

            private void AddShortName(string name)
            {
				if(_lstShortNames == null)
					_lstShortNames = new List<string>();
				if (!_lstShortNames.Contains(name))
                {
                    _lstShortNames.Add(name);
                }
			}

            /// <summary>
            /// The key is derived before the tags are replaced, so NameNormalized starts from the
            /// tagged spelling while Name receives the Unicode characters. A '+' double name turns
            /// key and display name into one word, so 'Anna+Maria' gives the key 'ANNAMARIA' and
            /// the name 'Annamaria', and adds 'Anna Maria' and 'Anna-Maria' as long names.
            /// </summary>
            private void Normalize()
                {
                if (_name.Contains("+"))
                    {
                    var strings = _name.Split(new[] { '+' });
                    NameNormalized = strings[0] + strings[1].ToLower();
                    }
                else
                    {
                    NameNormalized = _name;
                    }

                HasSpecialChars = NameMachine.NameInfo.ExchangeAsciiWithUniCode(ref _name);
                if (_name.Contains("+"))
                    {
                    var strings = _name.Split(new[] { '+' });

                    _name = strings[0] + strings[1].ToLower();

                    AddLongName(strings[0] + " " + strings[1]);
                    AddLongName(strings[0] + "-" + strings[1]);
                    }

                // The static overload runs last, on the merged but still tagged spelling, to
                // produce the final uppercase key.
                NameNormalized = Normalize(NameNormalized);
                }

            /// <summary>
            /// Replaces every tag in the map with its Unicode character and reports whether any
            /// "&lt;" was present. The loop repeats while a "&lt;" remains and a pass still replaces
            /// something; a "&lt;" not matched by any tag in the map is left in place.
            /// </summary>
            private static bool ExchangeAsciiWithUniCode(ref string s)
                {
                var isContainingSpecialChars = s.Contains("<");

                if (isContainingSpecialChars)
                    {
                    while (s.Contains("<"))
                        {
                        var before = s;
                        for (var i = 1; i < UmlautMap2Unicode.Length; i += 2)
                            {
                            var toBeReplaced = UmlautMap2Unicode[i];
                            if (s.Contains(toBeReplaced))
                                {
                                s = s.Replace(toBeReplaced, Char.ConvertFromUtf32(Int32.Parse(UmlautMap2Unicode[i - 1])));
                                }
                            }
                        if (s == before) break;
                        }
                    }

                // Runs whether or not any tag was found, so every display name is trimmed.
                s = s.Trim();
                return isContainingSpecialChars;
                }

            /// <summary>
            /// Debugging form, for example 'Tom[TOM] 1 Longnames 0 Shortnames' for a short-form
            /// entry before linking.
            /// </summary>
            public override string ToString()
            {
                return _name + "[" + NameNormalized + "] " + CountLongNames + " Longnames " + CountShortNames + " Shortnames";
            }

            #endregion
        }

        #endregion
    }
    #endregion
}
