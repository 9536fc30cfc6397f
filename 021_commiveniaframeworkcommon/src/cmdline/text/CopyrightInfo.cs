using System.Globalization;

namespace com.mivenia.cmdline.text
{
    /// <summary>
    /// Copyright line of the help text, e.g. "Copyright (C) 2000 - 2016 mivenia GbR".
    /// </summary>
    public class CopyrightInfo
    {
        private readonly string _author;
        private readonly int _fromYear;
        private readonly int _toYear;

        public CopyrightInfo(string author, int fromYear, int toYear)
        {
            _author = author;
            _fromYear = fromYear;
            _toYear = toYear;
        }

        public override string ToString()
        {
            // Equal years print once, so 2016 to 2016 gives "2016"; otherwise the output is "2000
            // - 2016". The invariant culture fixes the digits whatever the current culture is.
            string years = _fromYear == _toYear
                ? _fromYear.ToString(CultureInfo.InvariantCulture)
                : string.Format(CultureInfo.InvariantCulture, "{0} - {1}", _fromYear, _toYear);
            return "Copyright (C) " + years + " " + _author;
        }
    }
}
