// Stands in for NHunspell's Hunspell class (the .NET wrapper of the native hunspell library, not served here):
// the spelling work is handed to the managed hunspell port WeCantSpell.Hunspell (NuGet). Only the members MinoVan calls.
using System;
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
    public class Hunspell : IDisposable
    {
        private WordList _wordList;

        // Hunspell bounds its suggestion search by processor time, the port by the clock: on a busy machine its
        // quarter-second default ends the search before the usual suggestions are found, so the bounds are wider here.
        private static readonly QueryOptions SuggestOptions = new QueryOptions
        {
            TimeLimitSuggestGlobal = TimeSpan.FromSeconds(5),
            TimeLimitSuggestStep = TimeSpan.FromSeconds(1),
            TimeLimitCompoundSuggest = TimeSpan.FromSeconds(1),
        };

        public Hunspell(string affFile, string dictFile)
        {
            _wordList = WordList.CreateFromFiles(dictFile, affFile);
        }

        public bool Spell(string word)
        {
            return _wordList.Check(word);
        }

        public List<string> Suggest(string word)
        {
            return _wordList.Suggest(word, SuggestOptions).ToList();
        }

        /// <summary>
        /// The root the word was accepted from (the word itself when it stands in the dictionary as it is);
        /// empty for a word that is not correct.
        /// </summary>
        public List<string> Stem(string word)
        {
            var result = _wordList.CheckDetails(word);
            if (!result.Correct)
                return new List<string>();
            return new List<string> { string.IsNullOrEmpty(result.Root) ? word : result.Root };
        }

        public bool Add(string word)
        {
            return _wordList.Add(word);
        }

        /// <summary>
        /// Adds the word with the affix flags of the dictionary word <paramref name="example"/>, so it takes the
        /// same endings; false when the example is not in the dictionary.
        /// </summary>
        public bool AddWithAffix(string word, string example)
        {
            var details = _wordList[example];
            return details.Length > 0 && _wordList.Add(word, details[0]);
        }

        public void Dispose()
        {
            _wordList = null;
        }
    }
}
