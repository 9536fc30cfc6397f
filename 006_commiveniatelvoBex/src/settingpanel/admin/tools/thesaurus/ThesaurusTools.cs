/*
 * Static helpers for the thesaurus panel. One maps a structure name, accepted in several
 * singular/plural and spaced spellings, to its StructureType value. The other recursively enables
 * or disables a control and all its descendants, and shows or hides picture boxes and grids with
 * the same flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.thesaurusservice;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus
{
    public static class ThesaurusTools
    {

        [SuppressMessage("ReSharper", "StringLiteralTypo")]
        public static StructureType ConvertFromString(string input)
        {
            // Matching is exact and case-sensitive. "Schlagwortbaum" and "SchlagwortBaum" are both
            // listed, but "schlagwortbaum" or a null input falls to default.
            switch (input)
            {
                case "SchlagwortBaum":
                case "Schlagwortbaum":
                    return  StructureType.SchlagwortBaum;
                case "OrtBaum":
                case "Ortbaum":
                    return StructureType.OrtBaum;
                case "KategorieBaum":
                case "Kategoriebaum":
                    return StructureType.KategorieBaum;
                case "Synonymkette Schlagworte":
                case "SynonymketteSchlagwort":
                case "Synonymkette Schlagwort":
                case "SynonymketteSchlagworte":
                    return StructureType.SynonymketteSchlagwort;
                case "Synonymkette Orte":
                case "SynonymketteOrt":
                case "Synonymkette Ort":
                case "SynonymketteOrte":
                    return StructureType.SynonymketteOrt;
                case "Synonymkette Kategorie":
                case "SynonymketteKategorien":
                case "Synonymkette Kategorien":
                case "SynonymketteKategorie":
                    return StructureType.SynonymketteKategorie;
                default:
                    // Any unlisted text ends here, including text with extra spaces, so callers
                    // must pass known names or catch the exception.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Works depth-first through Controls and applies the same flag to every descendant.
        /// Enabling therefore also makes every nested PictureBox and DataGridView visible,
        /// including any that were hidden for other reasons.
        /// </summary>
        public static void EnableControltree(Control c, bool b)
        {
            c.Enabled = b;
            if (c is PictureBox)
            {
                c.Visible = b;
            }
            if (c is DataGridView)
            {
                ((DataGridView)c).Visible = b;
            }
            foreach (var o in c.Controls)
            {
                EnableControltree((Control)o, b);
            }
        }
    }
}
