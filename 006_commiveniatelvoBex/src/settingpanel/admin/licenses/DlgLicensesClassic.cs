/*
 * Manages the classic client licence panel, which other panels consult for the licensed edition,
 * customer number, licensee names and code through static accessors. Those accessors fall back to
 * empty strings when no instance is registered. Licence data can be loaded from mivenia.lic in the
 * program path, which must hold a single semicolon-separated record of exactly seven fields.
 * Activating the panel reports whether that file exists and enables the transfer-licensee option,
 * and passivating it turns both off. UpdateLicenseFile delegates to the base class TryLicense.
 */
using System;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.core;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public class DlgLicensesClassic : DlgLicensesBase
    {
        #region Konstanten

        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgLicensesClassic));

        #endregion

        #region IDialog Members

        private static DlgLicensesClassic _instance;

        public static DlgLicensesClassic Instanz
        {
            get
            {
                // The preload is expected to construct the panel, whose constructor fills
                // _instance; if it does not, callers receive null and the static accessors return
                // empty strings.
                if (_instance == null)
                    DlgCfgManager.Instanz
                        .PreloadPanel(SettingPanelBase.ConstantForClass(typeof (DlgLicensesClassic).Name));
                return _instance;
            }
        }

        public DlgLicensesClassic()
            : base("mivenia-Classic", "Licenses_miveniaClients")
        {
            // Constructing another panel replaces the registered instance, so the accessors always
            // follow the newest one.
            _instance = this;
        }

        public override string ToString()
        {
            return "Lizenz Classic";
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

        /// <summary>
        /// Unlike the name and customer accessors, this one has no setter, so the code cannot be
        /// changed through the static accessors.
        /// </summary>
        public static string LizenznehmerCode
        {
            get
            {
                if (Instanz != null)
                    return Instanz.TxtCode;
                return "";
            }
        }

        /// <summary>
        /// The load button appears only when mivenia.lic exists. The transfer-licensee option is
        /// shown only while this panel is active.
        /// </summary>
        public override void ActivatePanel()
        {
            base.ActivatePanel();

            string lizenzfile = System.IO.Path.Combine(Core.ProgramPath, "mivenia.lic");
            ShowLoadData(System.IO.File.Exists(lizenzfile));
            ShowLizenznehmerUebertragen(true);
        }

        public override void PassivatePanel()
        {
            base.PassivatePanel();

            ShowLoadData(false);
            // Mirrors ActivatePanel, so neither the load option nor the transfer option stays
            // visible after leaving the panel.
            ShowLizenznehmerUebertragen(false);
        }

        public override bool ReadLicense(out string vorname, out string name, out string kunde, out string code1,
                                         out string code2, out string code3,
                                         out string code4)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Outputs start empty, so every return path, including the missing-file and
                // bad-format cases, leaves them assigned.
                vorname = name = kunde = code1 = code2 = code3 = code4 = String.Empty;

                string lizenzfile = System.IO.Path.Combine(Core.ProgramPath, "mivenia.lic");

                // A missing file is not treated as an error: false is returned without any
                // message, unlike a malformed file.
                if (!System.IO.File.Exists(lizenzfile))
                {
                    return false;
                }

                using (
                    System.IO.StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(lizenzfile,
                                                                                                     System.IO.FileMode.
                                                                                                         Open,
                                                                                                     System.IO.FileAccess
                                                                                                         .Read,
                                                                                                     System.IO.FileShare
                                                                                                         .ReadWrite),
                        System.Text.Encoding.Default))
                {
                    // Newlines are dropped before splitting, so a record broken across lines still
                    // forms one record. For example, "V;N;K;c1;c2;c3;c4" gives seven fields in the
                    // order first name, last name, customer, then code1 to code4.
                    string[] l = sr.ReadToEnd().Replace(Environment.NewLine, "").Split(new char[] {';'});

                    // Any other field count is rejected with a message box. For example, a
                    // trailing semicolon produces an eighth empty field; the outputs then stay
                    // empty and false is returned.
                    if (l.Length != 7)
                    {
                        XMessageBox.Show("Es wurde eine Lizenzdatei gefunden, die aber leider nicht das erforderliche Format aufweist.", "Lizenzdatei fehlerhaft");
                        return false;
                    }


                    vorname = l[0];
                    name = l[1];
                    kunde = l[2];
                    code1 = l[3];
                    code2 = l[4];
                    code3 = l[5];
                    code4 = l[6];
                }

                return true;
            }
        }

        /// <summary>
        /// Runs the base class licence check. In DlgLicensesAutotagging the same method writes a
        /// licence file; whether this override writes mivenia.lic depends on DlgLicensesBase.
        /// </summary>
        public void UpdateLicenseFile()
        {
            using (LogManager.GetTracer(Logger))
            {
                TryLicense();
            }
        }

        #endregion
    }
}
