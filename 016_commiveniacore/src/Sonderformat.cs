/*
 * Holds one file format entry with a description, an upper-cased extension, a type and an active
 * flag. Typ is the enum, while STyp exposes the same type under a second numbering that is shifted
 * by one and is also what the constructor takes.
 */
namespace com.mivenia.core
{
    public class Sonderformat
    {
        #region Properties

        public enum SonderformatTyp
        {
            Sonstige = 0,
            Audio = 1,
            Video = 2,
            Dokument = 3,
            Grafik = 4
        }

        public string Beschreibung { get; set; }

        private string _extension;
        public string Extension
        {
            get { return _extension; }
            // Stores " mp3 " as "MP3". A null value throws NullReferenceException from Trim.
            set { _extension = value.Trim().ToUpper(); }
        }
        
        public SonderformatTyp Typ { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Reads Audio through Grafik as numbers one higher than their enum values, so Video (2)
        /// reads as 3. Sonstige reads as 1.
        /// </summary>
        public int STyp
        {
            get
            {
                switch (Typ)
                {
                    case SonderformatTyp.Audio: return 2;
                    case SonderformatTyp.Video: return 3;
                    case SonderformatTyp.Dokument: return 4;
                    case SonderformatTyp.Grafik: return 5;
                    default: return 1;
                }
            }
            // Any number other than 2 to 5, including 0 and 1, sets Sonstige, so writing 9 and
            // reading back gives 1.
            set
            {
                switch (value)
                {
                    case 2: Typ = SonderformatTyp.Audio; break;
                    case 3: Typ = SonderformatTyp.Video; break;
                    case 4: Typ = SonderformatTyp.Dokument; break;
                    case 5: Typ = SonderformatTyp.Grafik; break;
                    default: Typ = SonderformatTyp.Sonstige; break;
                }
            }
        }

        #endregion

        #region Constructores

        public Sonderformat() { }
        /// <summary>
        /// typ uses the STyp numbering, not the enum values, so passing 1 gives Sonstige rather
        /// than Audio. The extension is trimmed and upper-cased here and again by its setter.
        /// </summary>
        public Sonderformat(string beschreibung, string extension, int typ, bool isActive)
        {
            Beschreibung = beschreibung;
            Extension = extension.Trim().ToUpper();

            switch (typ)
            {
                case 2: Typ = SonderformatTyp.Audio; break;
                case 3: Typ = SonderformatTyp.Video; break;
                case 4: Typ = SonderformatTyp.Dokument; break;
                case 5: Typ = SonderformatTyp.Grafik; break;
                default: Typ = SonderformatTyp.Sonstige; break;
            }

            IsActive = isActive;
        }

        #endregion
    }
}
