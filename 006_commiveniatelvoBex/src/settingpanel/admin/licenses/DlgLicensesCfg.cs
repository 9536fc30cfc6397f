/*
 * Exposes the licensing text fields of a single dialog instance (edition, customer number,
 * licensee name and first name) through static properties. The constructor records each new
 * instance as the current one. Instanz asks DlgCfgManager to preload this panel while none is
 * recorded, then returns whatever is stored, which can still be null. While no instance exists,
 * getters return an empty string and setters do nothing.
 */
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public class DlgLicensesCfg : DlgLicensesBase
    {
        /// <summary>
        /// Overwritten by every construction, so the most recently created dialog wins.
        /// </summary>
        private static DlgLicensesCfg _instance;

        public static DlgLicensesCfg Instanz
        {
            get
            {
                if (_instance == null)
                {
                    // If preloading constructs the panel, its constructor fills _instance before
                    // the return below; otherwise null is returned.
                    DlgCfgManager.Instanz.PreloadPanel(SettingPanelBase.ConstantForClass(typeof(DlgLicensesCfg).Name));
                }
                return _instance;
            }
        }

        public DlgLicensesCfg() : base("mivenia-CFG-Manager", "Licenses_miveniaCockpit")
        {
            _instance = this;
        }

        public static string Edition
        {
            get
            {
                // Each static accessor goes through Instanz, so the first access may trigger
                // preloading.
                if (Instanz != null)
                {
                    return Instanz.TxtEdition;
                }
                else return "";
            }
        }

        public static string Kundennummer
        {
            get
            {
                if(Instanz!= null)
                {
                    return Instanz.TxtKundenummer;
                }
                else return "";
            }
            // The value is silently dropped when no instance could be obtained.
            set
            {
                if(Instanz != null)
                {
                    Instanz.TxtKundenummer = value;
                }
            }
        }
        

        public static string LizenznehmerName
        {
            get
            {
                if(Instanz != null)
                {
                    return Instanz.TxtName;
                }
                else return "";
            }
            set
            {
                if(Instanz != null)
                {
                    Instanz.TxtName = value;
                }
            }
        }

        public static string LizenznehmerVorname
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtVorname;
                }
                else return "";
            }
            set
            {
                if (Instanz != null)
                {
                    Instanz.TxtVorname = value;
                }
            }
        }

        public override void CheckLicense()
        {
            base.TryLicense();
        }

        public override string ToString()
        {
            return "Lizenz Cockpit";
        }

    }
}
