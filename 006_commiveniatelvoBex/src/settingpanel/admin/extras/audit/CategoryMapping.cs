using com.mivenia.framework.common.serializing;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    /// <summary>
    /// Ziel-Kategorie-Mapping, sobald Audit-Ergebnisse erstellt werden
    /// </summary>
    public class CategoryMapping
    {
        /// <summary>
        /// konstruiert ein neues Kategorie-Mapping
        /// </summary>
        /// <param name="audit">Audit-Kategorie</param>
        /// <param name="destination">Richtige Kategorie</param>
        public CategoryMapping(string audit, string destination)
        {
            // Both names are stored as given and can be changed later through the properties.
            AuditCategory = audit;
            DestinationCategory = destination;
        }

        /// <summary>
        /// von Audit-Tools verwendete Kategoriebezeichnung
        /// </summary>
        public string AuditCategory { get; set; }

        /// <summary>
        /// gewünschte Kategoriebezeichnung
        /// </summary>
        public string DestinationCategory { get; set; }
    }
}
