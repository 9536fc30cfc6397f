/*
 * Describes one consent declaration and builds it from raw strings. The constructor parses the two
 * validity dates once, so callers afterwards work with DateTime values.
 */
using System;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    public class TOEinverstaendniserklaerung
    {

        public TOEinverstaendniserklaerung(uint id, string filename,string person, string urheber, string validfrom, string validto,
            int countImages)
        {
            ID = id;
            OriginalFileName = filename;
            Person = person;
            Urheber = urheber;
            // If validfrom does not parse, or is null, the start falls back to the current local
            // time.
            ValidFrom = (DateTime.TryParse(validfrom, out var testdatetime)) ? testdatetime :  DateTime.Now;
            // If validto does not parse, the end becomes null, meaning no end date.
            ValidTo = (DateTime.TryParse(validto, out testdatetime)) ? testdatetime : (DateTime?) null;
            CountImages = countImages;
        }

        public string OriginalFileName { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public string Person { get; set; }
        public string Urheber { get; set; }
        public int CountImages { get; set; }

        public uint ID { get; set; }

    }
}
