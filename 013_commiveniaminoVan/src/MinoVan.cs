/*
 * Wraps an NHunspell spell checker and a MyThes thesaurus, both loaded from files in a "dict"
 * folder beside the assembly, together with a per-user word list. Setting CurrentWord does all the
 * work: it trims the term and strips its brackets, splits it on spaces, and spell-checks it. A
 * correct term gets its stems and thesaurus results; a wrong one gets suggestions and a search for
 * a case-only correction, and the counters are updated. The other properties and GetSynonyms
 * report on the last term set. Add puts words into the engine and into a list that Dispose writes
 * back to the user file.
 */
namespace com.mivenia.minoVan
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using NHunspell;
    using com.mivenia.framework.common;

    #endregion

    public class MinoVan : IDisposable
    {
        /// <summary>
        /// Pairs a user word with an optional affix. A list of these is written as "word,affix"
        /// lines on Dispose and read back by the constructor.
        /// </summary>
        private class Addition
        {
            private void Init(string word, string affix)
            {
                this._word = word;
                this._affix = affix;
                // HasAffix decides whether Add(Addition) uses AddWithAffix or plain Add; a null or
                // empty affix both count as no affix.
                this._hasAffix = !String.IsNullOrEmpty(this._affix);
            }

            private string _word = "";
            private string _affix = "";
            private bool _hasAffix;

            public Addition(string word)
            {
                Init(word, "");
            }

            /// <summary>
            /// Built from one comma-split line of the user file. "Haus" gives no affix and
            /// "Haus,Auto" gives affix "Auto"; any fields after the second are ignored, and an
            /// empty line gives an empty word.
            /// </summary>
            public Addition(string[] parts)
            {
                Init(parts[0], (parts.Length > 1) ? parts[1] : "");
            }

            public Addition(string word, string affix)
            {
                Init(word, affix);
            }

            #region Properties

            public bool HasAffix { get { return this._hasAffix; } }

            public string Word { get { return this._word; } }

            public string Affix { get { return this._affix; } }

            #endregion
        }

        #region Public properties

        private readonly string _fileNameAff;
        private readonly string _fileNameDic;
        private readonly string _fileNameThes;
        private Hunspell _spellingEngine;
        /// <summary>
        /// Holds every word the engine accepted in this session, including those loaded at startup.
        /// It is the only source Dispose uses to write the user file.
        /// </summary>
        private readonly List<Addition> _lstSpellingEngineAdditions = new List<Addition>();
        private MyThes _thesaurusEngine;
        private string _currentWord;
        private string _correctWord;
        private string _currentAnnotation;
        private List<String> _correctionSuggestions;
        private List<String> _wordStems;
        private ThesResult _synonyms;
        private bool _isEmpty;
        private bool _isMultiPart;
        /// <summary>
        /// Parts of the last multi-word term, reused by Add(). The list is cleared only when a new
        /// term containing a space arrives.
        /// </summary>
        private readonly List<String> _lstMultipartWords = new List<String>();

        /// <summary>
        /// can be single word "Haus" or multiple words "Wohnzimmer Tisch"
        /// </summary>
        public string CurrentWord
        {
            get { return _currentWord; }
            set
            {
                // Resets the per-term results. _correctionSuggestions and _synonyms keep their old
                // values, but the getters guard them with IsCorrect and _isMultiPart.
                this._correctWord = "";
                this._wordStems = new List<string>();
                this.HasCorrectWord = false;
                this._isMultiPart = false;
                this._isEmpty = false;
                // A null value throws here, after the resets above.
                this._currentWord = value.Trim();
                if (String.IsNullOrEmpty(this._currentWord))
                {
                    // An empty term counts as correct, so the statistics count it as correct,
                    // Add() refuses it, and it still goes through stemming and lookup below.
                    IsCorrect = this._isEmpty = true;
                }
                if (!this._isEmpty)
                {
                    string klammerfrei = "";
                    // Brackets are stripped once for the whole term: "(Wohnzimmer Tisch)" becomes
                    // "Wohnzimmer Tisch" before splitting.
                    if (BegriffIstGeklammert(this._currentWord, ref klammerfrei))
                    {
                        this._currentWord = klammerfrei;
                    }
                }
                if (this._currentWord.Contains(" "))
                {
                    this._isMultiPart = true;
                    this._lstMultipartWords.Clear();
                    // Splits on single spaces, so "A  B" yields an empty middle part that is kept
                    // in the list.
                    string[] lstWords = this._currentWord.Split(' ');
                    foreach (string strWord in lstWords)
                    {
                        this._lstMultipartWords.Add(strWord.Trim());
                    }
                }
                if (!this._isEmpty)
                {
                    if (this._isMultiPart)
                    {
                        string klammerfrei = "";
                        foreach (string strWord in this._lstMultipartWords)
                        {
                            // Each part is checked after removing its own brackets, and the loop
                            // stops at the first misspelled part. For "Wohnzimmer [Tisch]" it
                            // checks "Wohnzimmer", then "Tisch". The helper always overwrites
                            // klammerfrei, so reusing it is harmless, but it must be non-null.
                            IsCorrect = _spellingEngine.Spell((BegriffIstGeklammert(strWord, ref klammerfrei) ? klammerfrei : strWord));
                            if (!IsCorrect) break;
                        }
                    }
                    else
                    {
                        IsCorrect = _spellingEngine.Spell(this._currentWord);
                    }
                }
                if (IsCorrect)
                {
                    CountCorrect++;
                    // Stemming and lookup use the whole term, even a multi-part one; WordStems
                    // hides the stems of multi-part terms.
                    _wordStems = _spellingEngine.Stem(this._currentWord);
                    _synonyms = _thesaurusEngine.Lookup(this._currentWord, _spellingEngine);
                    //
                    // wenn das geschriebene Wort falsch aufgestellt ist, zum Beispiel "thermesch" ist die Wurzel "therm",
                    // oder "Thermhose" ist die Wurzel "Therm"
                    //
                    if (_synonyms == null && _wordStems.Count > 0)
                    {
                        _synonyms = _thesaurusEngine.Lookup(_wordStems[0], _spellingEngine);
                    }
                }
                else
                {
                    if (!this._isMultiPart)
                    {
                        // Suggestions are fetched only for single words. The loop looks for a
                        // suggestion that equals the input ignoring case: for "haus" with the
                        // suggestion "Haus", CorrectWord becomes "Haus" and the term is counted as
                        // wrong case.
                        this._correctionSuggestions = this._spellingEngine.Suggest(this._currentWord);
                        foreach (var correction in this._correctionSuggestions)
                        {
                            if (!correction.Equals(this._currentWord, StringComparison.CurrentCultureIgnoreCase)) continue;
                            this._correctWord = correction;
                            this.HasCorrectWord = true;
                            break;
                        }
                    }
                    // HasCorrectWord stays false for a multi-part term from the reset, so a wrong
                    // multi-part term always counts in CountWrong.
                    if (this.HasCorrectWord)
                    {
                        CountWrongCase++;
                    }
                    else
                    {
                        CountWrong++;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the term starts with ":" (the colon is dropped) or is wrapped in a
        /// matching pair of (), [], {} or &lt;&gt;, and gives the trimmed inner text: "[ Tisch ]"
        /// becomes "Tisch", and "()" becomes "". Otherwise it copies the input and returns false.
        /// The ref argument must be non-null on entry.
        /// </summary>
        private static bool BegriffIstGeklammert(string begriff, ref string klammerfrei)
        {
            if (klammerfrei == null) throw new ArgumentNullException("klammerfrei");
            if (begriff.StartsWith(":"))
            {
                klammerfrei = begriff.Substring(1);
                klammerfrei = klammerfrei.Trim();
                return true;
            }
            if (begriff.StartsWith("(") && begriff.EndsWith(")") || begriff.StartsWith("[") && begriff.EndsWith("]") || begriff.StartsWith("{") && begriff.EndsWith("}") || begriff.StartsWith("<") && begriff.EndsWith(">"))
            {
                klammerfrei = begriff.Substring(1, begriff.Length - 2);
                klammerfrei = klammerfrei.Trim();
                return true;
            }
            klammerfrei = begriff;
            return false;
        }

        /// <summary>
        /// eigenes Lexikon mit Benutzerwörtern
        /// </summary>
        public IEnumerable<string> UserDictionaryEntries
        {
            get
            {
                // Affixes are left out. The words are sorted with the default string comparer when
                // enumeration starts, so callers see the list as it is at that moment.
                var lstTxt = new List<string>();
                foreach (var addition in this._lstSpellingEngineAdditions)
                {
                    lstTxt.Add(addition.Word);
                }
                lstTxt.Sort();
                foreach (string strWord in lstTxt)
                {
                    yield return strWord;
                }
            }
        }

        public string FileNameUserDictionary { get; }

        public bool HasCorrectWord { get; private set; }

        public string CorrectWord
        {
            get
            {
                // A correct term returns itself, already trimmed and stripped of brackets. A wrong
                // multi-part term returns a fixed message; a wrong single word returns the
                // case-corrected suggestion or "".
                if (IsCorrect) return this._currentWord;
                return this._isMultiPart ? "kein Vorschlag zur Korrektur von '" + this._currentWord + "'" : this._correctWord;
            }
        }

        /// <summary>
        /// hat der zuletzt aktuelle Begriff eine Zusatz in Klammern, wird er hier zurückgeliefert
        /// </summary>
        public string CurrentAnnotation { get { return this._currentAnnotation; } }

        /// <summary>
        /// Bedeutung
        /// </summary>
        public string CurrentMeaning { get; private set; }

        public bool IsCorrect { get; private set; }

        /// <summary>
        /// Before CurrentWord has ever been set this returns null, because IsCorrect is false and
        /// no suggestions exist yet.
        /// </summary>
        public List<string> Corrections { get { return !IsCorrect && !this._isMultiPart ? _correctionSuggestions : new List<string>(); } }

        /// <summary>
        /// Also null until CurrentWord is first set, since _wordStems is only created in the
        /// setter.
        /// </summary>
        public List<string> WordStems { get { return this._isMultiPart ? new List<string>() : this._wordStems; } }

        public IEnumerable<string> Meanings
        {
            get
            {
                // The trailing "" is always yielded, so callers get at least one item even when
                // there are no meanings.
                if (IsCorrect && !this._isMultiPart && _synonyms != null && _synonyms.Meanings != null)
                {
                    foreach (ThesMeaning meaning in this._synonyms.Meanings)
                    {
                        yield return meaning.Description;
                    }
                }
                yield return "";
            }
        }

        public IEnumerable<string> AllSynonyms
        {
            get
            {
                if (IsCorrect && _synonyms != null && _synonyms.Meanings != null)
                {
                    foreach (ThesMeaning meaning in this._synonyms.Meanings)
                    {
                        // Sets CurrentMeaning and CurrentAnnotation during enumeration, so reading
                        // them between items gives the values for the synonym just yielded. Unlike
                        // Meanings, this is not limited to single words.
                        this.CurrentMeaning = meaning.Description;
                        foreach (string strSynonym in meaning.Synonyms)
                        {
                            yield return ConvertAnnotation(strSynonym, out this._currentAnnotation);
                        }
                    }
                }
                yield return "";
            }
        }

        public int CountCorrect { get; private set; }

        public int CountWrong { get; private set; }

        public int CountWrongCase { get; private set; }

        #endregion

        #region Construction and Destruction

        public MinoVan(String file)
        {
            CountCorrect = 0;
            CountWrong = 0;
            CountWrongCase = 0;
            string dictFile = file;
            // CodeBase is a URI (the assembly's original place, also under shadow copying); its local path gives the folder.
            string dictFolder = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "dict") + Path.DirectorySeparatorChar;
            // With file "de", the engine files are dict\de.a, dict\de.d and dict\de.t beside the
            // assembly.
            this._fileNameAff = dictFolder + dictFile + ".a";
            this._fileNameDic = dictFolder + dictFile + ".d";
            this._fileNameThes = dictFolder + dictFile + ".t";
            this.FileNameUserDictionary = Io.GetFileNameInAppDocuments(dictFile + ".u", "thesaurus");
            // The files are checked before the engines are built, so a missing file fails with a
            // message naming its path.
            if (!File.Exists(this._fileNameAff)) throw new ApplicationException("Die vom Thesaurus benötigte Datei '" + this._fileNameAff + "' konnte nicht gefunden werden.");
            if (!File.Exists(this._fileNameDic)) throw new ApplicationException("Die vom Thesaurus benötigte Datei '" + this._fileNameDic + "' konnte nicht gefunden werden.");
            if (!File.Exists(this._fileNameThes)) throw new ApplicationException("Die vom Thesaurus benötigte Datei '" + this._fileNameThes + "' konnte nicht gefunden werden.");
            this._spellingEngine = new Hunspell(this._fileNameAff, this._fileNameDic);
            this._thesaurusEngine = new MyThes(this._fileNameThes);
            if (File.Exists(FileNameUserDictionary))
            {
                using (var fileStream = new FileStream(FileNameUserDictionary, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Uses the same Encoding.Default as Dispose, so the file round-trips.
                    using (var reader = new StreamReader(fileStream, Encoding.Default))
                    {
                        string txtLine;
                        while ((txtLine = reader.ReadLine()) != null)
                        {
                            // Lines the engine rejects are dropped here and so are not written
                            // back on Dispose.
                            Add(new Addition(txtLine.Split(',')));
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // With no additions, the existing user file is left untouched; otherwise
            // FileMode.Create truncates it so it holds exactly the list.
            if (this._lstSpellingEngineAdditions.Count > 0)
            {
                using (var fileStream = new FileStream(FileNameUserDictionary, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (var writer = new StreamWriter(fileStream, Encoding.Default))
                    {
                        foreach (var addition in this._lstSpellingEngineAdditions)
                        {
                            writer.WriteLine(addition.Word + "," + addition.Affix);
                        }
                    }
                }
            }
            // After this both engines are null, so setting CurrentWord or calling Add throws.
            this._spellingEngine.Dispose();
            this._spellingEngine = null;
            this._thesaurusEngine = null;
        }

        #endregion

        public bool Add()
        {
            // Adds the current term to the user dictionary and refuses correct or empty terms.
            if (IsCorrect || this._isEmpty) return false;
            //
            // nur der Form halber, wird im Parser wohl nicht vorkommen
            //
            if (this._isMultiPart)
            {
                // Adds each part that fails the spell check. It stops with false at the first part
                // the engine refuses, and parts already added stay. If no part fails, it returns
                // false.
                bool bRet = false;
                foreach (string strPart in this._lstMultipartWords)
                {
                    if (_spellingEngine.Spell(strPart) == false)
                    {
                        if (_spellingEngine.Add(strPart))
                        {
                            bRet = true;
                            this._lstSpellingEngineAdditions.Add(new Addition(strPart));
                        }
                        else
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
                // Setting CurrentWord again re-runs the check, so IsCorrect, stems and synonyms
                // reflect the new words; this also increments CountCorrect.
                if (bRet) CurrentWord = this._currentWord;
                return bRet;
            }
            if (!_spellingEngine.Add(this._currentWord)) return false;
            this._lstSpellingEngineAdditions.Add(new Addition(this._currentWord));
            // The single-word path only sets IsCorrect. Stemming and lookup are not re-run and the
            // statistics are unchanged.
            IsCorrect = true;
            return true;
        }

        public bool Add(string affix)
        {
            // Unlike Add(), this does not check IsCorrect or multi-part state, and it leaves
            // IsCorrect as it is.
            if (this._isEmpty || String.IsNullOrEmpty(affix)) return false;
            if (!_spellingEngine.AddWithAffix(this._currentWord, affix)) return false;
            this._lstSpellingEngineAdditions.Add(new Addition(this._currentWord, affix));
            return true;
        }

        public IEnumerable<string> GetSynonyms(string meaningIn)
        {
            if (IsCorrect && _synonyms != null && _synonyms.Meanings != null)
            {
                foreach (ThesMeaning meaning in this._synonyms.Meanings)
                {
                    // String.Equals(string) is an ordinal, case-sensitive match, so meaningIn
                    // should be taken straight from Meanings. The result ends with "" just like
                    // AllSynonyms.
                    if (!meaning.Description.Equals(meaningIn)) continue;
                    this.CurrentMeaning = meaning.Description;
                    foreach (string strSynonym in meaning.Synonyms)
                    {
                        yield return ConvertAnnotation(strSynonym, out this._currentAnnotation);
                    }
                }
            }
            yield return "";
        }

        public void SaveUserDictionary(List<string> words)
        {
            // Rebuilds both engines from their files, which drops every in-memory addition. The
            // given words are then added without affixes, and any the engine rejects are dropped.
            // Nothing is written to disk until Dispose.
            this._spellingEngine.Dispose();
            this._thesaurusEngine = null;
            this._spellingEngine = new Hunspell(this._fileNameAff, this._fileNameDic);
            this._thesaurusEngine = new MyThes(this._fileNameThes);
            this._lstSpellingEngineAdditions.Clear();
            foreach (string word in words)
            {
                Add(new Addition(word));
            }
        }

        public void ClearStatistics()
        {
            // Resets only the counters; the current term and its results are kept.
            CountCorrect = 0;
            CountWrong = 0;
            CountWrongCase = 0;
        }

        private static string ConvertAnnotation(string strWithAnnotation, out string annotation)
        {
            annotation = "";
            // Uses the first "(" and the first ")": "Bank (Möbel)" gives "Bank" with annotation
            // "Möbel", and "a (b) c" gives "a". A "(" with no ")" makes the length negative, and
            // Substring throws.
            if (strWithAnnotation.Contains("("))
            {
                int idxBracket = strWithAnnotation.IndexOf('(');
                int idxEndBracket = strWithAnnotation.IndexOf(')');
                annotation = strWithAnnotation.Substring(idxBracket + 1, idxEndBracket - idxBracket - 1);
                strWithAnnotation = strWithAnnotation.Substring(0, idxBracket).Trim();
            }
            return strWithAnnotation.Trim();
        }

        private void Add(Addition addition)
        {
            // Used when loading the file and by SaveUserDictionary; an addition is recorded only
            // if the engine accepted it.
            if (addition.HasAffix)
            {
                if (this._spellingEngine.AddWithAffix(addition.Word, addition.Affix))
                {
                    this._lstSpellingEngineAdditions.Add(addition);
                }
            }
            else
            {
                if (this._spellingEngine.Add(addition.Word))
                {
                    this._lstSpellingEngineAdditions.Add(addition);
                }
            }
        }
    }
}
