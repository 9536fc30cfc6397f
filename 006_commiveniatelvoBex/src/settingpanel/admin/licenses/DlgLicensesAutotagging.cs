/*
 * Manages the autotagging licence panel. A licence is requested only when the classic autotagging
 * tagging engine is switched on. The edition then comes from the core, and for editions other than
 * the light one the entered code is stored in excire.lic under the program path. ReadLicense reads
 * that same file back as a single code, and ActivatePanel passes the file's existence to
 * ShowLoadData. Changes to the edition text box feed Permission.TaggingLicense, and the static
 * accessors mirror the licence fields of the registered instance, returning empty strings when
 * none exists.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.core;
using com.mivenia.core.permission;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.options;
namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public class DlgLicensesAutotagging : DlgLicensesBase
    {
        #region Konstanten
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgLicensesAutotagging));
        #endregion

        #region IDialog Members

        private static DlgLicensesAutotagging _instance;

        public static DlgLicensesAutotagging Instanz
        {
            get
            {
                // If no instance exists yet, the panel is preloaded, which is expected to run the
                // constructor that assigns _instance; otherwise null is returned.
                if (_instance == null)
                    DlgCfgManager.Instanz
                        .PreloadPanel(SettingPanelBase.ConstantForClass(typeof (DlgLicensesAutotagging).Name));
                return _instance;
            }
        }

        public DlgLicensesAutotagging()
            : base("mivenia-Autotagging", "Licenses_miveniaTagging")
        {
            // Subscribing here means that edition changes made after construction update the
            // tagging permission.
            _txtEdition.TextChanged += OnTxtEditionTextChanged;
            _instance = this;
        }

        private void OnTxtEditionTextChanged(object sender, EventArgs e)
        {
            // Only these two exact edition strings set the permission, including the doubled
            // spaces in the second one; any other text leaves Permission.TaggingLicense as it was.
            switch(_txtEdition.Text)
            {
                case "0.5629 CT-Light":
                    Permission.TaggingLicense = "0.5629 CT-Light";
                    break;
                case "0.5629  CT  FA":
                    Permission.TaggingLicense = "0.5629  CT  FA";
                    break;
            }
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

        protected override void TryLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Without an active tagging engine no licence is requested. An empty code returns
                // silently; otherwise a notice is logged, as Info when the classic licence is the
                // Community Edition and as Warn for any other edition.
                if (!DlgOptionClassicAutotagging.Instanz.TaggingEngineActivated)
                {
                    if (string.IsNullOrEmpty(TxtCode))
                        return;

                    if (DlgLicensesClassic.Edition == "Community Edition")
                        Logger.Info(
                            "Die Tagging Engine ist im Dialog DlgOptionClassicAutotagging aktuell noch nicht aktiviert.");
                    else
                        Logger.Warn(
                            "Die Tagging Engine ist im Dialog DlgOptionClassicAutotagging aktuell noch nicht aktiviert.");

                    return;
                }

                using (Suspender.ShowSandTimerAndSuspend(this))
                {
                    // The three trailing code arguments are passed empty; ReadLicense likewise
                    // fills only code1 for this licence.
                    DlgCfgManager.GetLicense(AppName, TxtVorname, TxtName, TxtKundenummer, TxtCode, "", "", "");

                    // The edition shown is taken from the tagging engine version the core reports,
                    // not from the entered data.
                    TxtEdition = Core.TaggingEngineVersion;

                    // The licence file is written only when an edition was reported and it is not
                    // the light edition, so an empty version or the light edition leaves
                    // excire.lic untouched.
                    if (!string.IsNullOrEmpty(TxtEdition) && TxtEdition != "0.5629 CT-Light")
                    {
                        string lizenzfile = System.IO.Path.Combine(Core.ProgramPath, "excire.lic");

                        Io.WriteToFile(lizenzfile, TxtCode, false, true);

                        Logger.InfoFormat("Lizenzdatei {0} wurde erfolgreich geschrieben mit {1}", lizenzfile, TxtCode);
                    }
                }
            }
        }

        public override void ActivatePanel()
        {
            base.ActivatePanel();

            // Builds the same path that TryLicense writes and ReadLicense reads.
            string lizenzfile = System.IO.Path.Combine(Core.ProgramPath, "excire.lic");
            ShowLoadData(System.IO.File.Exists(lizenzfile));
        }

        public override void PassivatePanel()
        {
            base.PassivatePanel();

            ShowLoadData(false);
        }

        public override bool ReadLicense(out string vorname, out string name, out string kunde, out string code1,
                                         out string code2, out string code3,
                                         out string code4)
        {
            // All outputs are set to empty first, so callers get empty strings for the six unused
            // values, and for every value when the file is missing.
            vorname = name = kunde = code1 = code2 = code3 = code4 = String.Empty;

            string lizenzfile = System.IO.Path.Combine(Core.ProgramPath, "excire.lic");

            if (!System.IO.File.Exists(lizenzfile))
            {
                return false;
            }

            using (System.IO.StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(lizenzfile,
                                                                                                   System.IO.
                                                                                                       FileMode.Open,
                                                                                                   System.IO.FileAccess.
                                                                                                       Read,
                                                                                                   System.IO.FileShare.
                                                                                                       ReadWrite),
                                                                          System.Text.Encoding.Default))
            {
                // Only platform newline sequences are removed before trimming, so a file with
                // "AB12" on one line and "CD34" on the next yields code1 "AB12CD34".
                string l = sr.ReadToEnd().Replace(Environment.NewLine, "");

                code1 = l.Trim();
            }

            return true;
        }

        public override string ToString()
        {
            return "Lizenz Autotagging";
        }
        #endregion
    }
}
