// Stands in for NHunspell's MyThes thesaurus (not served here): reads a MyThes data file (.dat: first line the encoding,
// then per word "word|n" followed by n meaning lines "part of speech|term|term|…"). Only the members MinoVan calls.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NHunspell
{
    public class MyThes
    {
        private readonly byte[] _data;
        private readonly Encoding _encoding;

        /// <summary>
        /// Word (lower case, as the file holds it) to the position of its first meaning line and the number of lines;
        /// a word listed twice keeps its first entry.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<int, int>> _index = new Dictionary<string, KeyValuePair<int, int>>();

        public MyThes(string datFile)
        {
            _data = File.ReadAllBytes(datFile);
            int pos = 0;
            _encoding = Encoding.GetEncoding(ReadLine(ref pos, Encoding.ASCII).Trim().Replace("ISO8859", "ISO-8859"));
            while (pos < _data.Length)
            {
                var entry = ReadLine(ref pos, _encoding);
                int bar = entry.LastIndexOf('|');
                int count;
                if (bar < 0 || !int.TryParse(entry.Substring(bar + 1), out count))
                    continue;
                if (!_index.ContainsKey(entry.Substring(0, bar)))
                    _index.Add(entry.Substring(0, bar), new KeyValuePair<int, int>(pos, count));
                for (int i = 0; i < count && pos < _data.Length; i++)
                    ReadLine(ref pos, null);
            }
        }

        /// <summary>
        /// The meanings of the word, null when the thesaurus does not know it.
        /// </summary>
        public ThesResult Lookup(string word)
        {
            KeyValuePair<int, int> entry;
            if (!_index.TryGetValue(word.ToLower(), out entry))
                return null;
            var meanings = new List<ThesMeaning>();
            int pos = entry.Key;
            for (int i = 0; i < entry.Value; i++)
            {
                var terms = new List<string>(ReadLine(ref pos, _encoding).Split('|'));
                terms.RemoveAt(0);
                if (terms.Count > 0)
                    meanings.Add(new ThesMeaning(terms[0], terms));
            }
            return new ThesResult(meanings);
        }

        /// <summary>
        /// Like <see cref="Lookup(string)"/>; a word the thesaurus does not know is looked up by its stems.
        /// </summary>
        public ThesResult Lookup(string word, Hunspell stemming)
        {
            var result = Lookup(word);
            if (result != null)
                return result;
            foreach (var stem in stemming.Stem(word))
            {
                result = Lookup(stem);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Reads the line at pos (without its line end) and moves pos past it; with no encoding the line is only skipped.
        /// </summary>
        private string ReadLine(ref int pos, Encoding encoding)
        {
            int start = pos;
            while (pos < _data.Length && _data[pos] != '\n')
                pos++;
            int end = pos > start && _data[pos - 1] == '\r' ? pos - 1 : pos;
            pos++;
            return encoding?.GetString(_data, start, end - start);
        }
    }

    public class ThesResult
    {
        public ThesResult(List<ThesMeaning> meanings)
        {
            Meanings = meanings;
        }

        public List<ThesMeaning> Meanings { get; }
    }

    /// <summary>
    /// One meaning line: its first term describes it, the synonyms are all its terms.
    /// </summary>
    public class ThesMeaning
    {
        public ThesMeaning(string description, List<string> synonyms)
        {
            Description = description;
            Synonyms = synonyms;
        }

        public string Description { get; }

        public List<string> Synonyms { get; }
    }
}
