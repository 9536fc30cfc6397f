/*
 * Provides the data-protection dialog's license panel as a lazily preloaded single instance.
 * Static properties expose its edition and licensee fields, and CheckLicense runs the base class's
 * TryLicense.
 */
using System.Windows.Forms;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public class DlgLicensesDsgvo : DlgLicensesBase
    {
        private static DlgLicensesDsgvo _instance;
        public static DlgLicensesDsgvo Instanz
        {
            get
            {
                // The getter never constructs the panel itself. It asks DlgCfgManager to preload
                // it and relies on the constructor setting _instance, so it can still return null.
                if (_instance == null)
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof (DlgLicensesDsgvo).Name));
                return _instance;
            }
        }

        public DlgLicensesDsgvo()
            : base("mivenia-Datenschutzdialog", "Licenses_miveniaDSGVO")
        {
            // Each construction replaces the stored instance, so the most recently built panel is
            // the one the static properties use.
            _instance = this;
        }

        public static string Edition
        {
            get
            {
                if (Instanz != null)
                    return Instanz.TxtEdition;
                // Returns empty text rather than null when no instance exists. The setters below
                // silently do nothing in that case.
                return "";
            }
        }

        public static string Kundennummer
        {
            get
            {
                if (Instanz != null)
                    return Instanz.TxtKundenummer;
                return "";
            }
            set
            {
                if (Instanz != null)
                    Instanz.TxtKundenummer = value;
            }
        }

        public static string LizenznehmerName
        {
            get
            {
                if (Instanz != null)
                    return Instanz.TxtName;
                return "";
            }
            set
            {
                if (Instanz != null)
                    Instanz.TxtName = value;
            }
        }

        public static string LizenznehmerVorname
        {
            get
            {
                if (Instanz != null)
                    return Instanz.TxtVorname;
                return "";
            }
            set
            {
                if (Instanz != null)
                    Instanz.TxtVorname = value;
            }
        }

        public override void CheckLicense()
        {
            // Makes the transfer link from the base class re-evaluate this panel with the licensee
            // data just copied in.
            TryLicense();
        }

        public override string ToString()
        {
            return "Lizenz Datenschutzdialog";
        }

    }

}
