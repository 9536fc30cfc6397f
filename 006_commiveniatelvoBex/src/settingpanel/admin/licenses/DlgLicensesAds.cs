/*
 * Exposes the ADS-Manager licence panel as a lazily obtained singleton, so other code can read the
 * edition and read or write the customer number and licensee names without holding a panel
 * reference. Every static accessor goes through Instanz, so the first use may preload the panel
 * through DlgCfgManager. When no instance exists, the getters return an empty string and the
 * setters do nothing.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.core;
using com.mivenia.core.permission;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public class DlgLicensesAds : DlgLicensesBase
    {
        #region IDialog Members

        private static DlgLicensesAds _instance;

        /// <summary>
        /// Relies on PreloadPanel constructing this panel, whose constructor stores itself in
        /// _instance; if the preload creates nothing, null is returned.
        /// </summary>
        public static DlgLicensesAds Instanz
        {
            get
            {
                if (_instance == null)
                    DlgCfgManager.Instanz
                        .PreloadPanel(SettingPanelBase.ConstantForClass(typeof (DlgLicensesAds).Name));
                return _instance;
            }
        }

        public DlgLicensesAds()
            : base("mivenia-ADS-Manager", "Licenses_miveniaADS")
        {
            // Each construction replaces the stored instance, so the static accessors use the most
            // recently built panel.
            _instance = this;
        }

        public static string Edition
        {
            get
            {
                if (Instanz != null)
                    return Instanz.TxtEdition;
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
            TryLicense();
        }

        public override string ToString()
        {
            return "Lizenz ADS Manager";
        }
        #endregion
    }
}
