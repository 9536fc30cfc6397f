/*
 * Holds the licensee's first name, last name and customer number plus a four-part unlock code,
 * loads them from stored settings, registers them for snapshots, and on save copies them into
 * DlgCfgManager's static license properties before refreshing the license. TryLicense is the
 * central check. It resets the edition label, asks DlgCfgManager.GetLicense for the edition, and
 * then branches on the concrete subclass: an Audit contingent, Web wording, or a Classic file
 * write. Subclasses hook in through virtual CheckLicense, ReadLicense and LoadContingent, whose
 * base versions do nothing or return false. The text-change handlers keep the check link enabled
 * only while all four fields have text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public partial class DlgLicensesBase : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgLicensesBase));

        /// <summary>
        /// One tooltip instance serves the check, transfer and load-file links; UpdateTooltips
        /// fills it.
        /// </summary>
        private readonly ToolTip _formToolTip = new ToolTip();

        #region Ctoren

        /// <summary>
        /// Only builds the controls. It does not call Init or set the tooltips, so AppName,
        /// CompName and DialogKey stay whatever SettingPanelBase defaults them to.
        /// </summary>
        public DlgLicensesBase()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
            }
        }

        /// <summary>
        /// Konstruktor mit Parametern
        /// </summary>
        /// <param name="applicationName"></param>
        /// <param name="key"></param>
        public DlgLicensesBase(string applicationName, string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                // Note the argument order: key comes before applicationName, and the component
                // name is fixed to "Lizenz" for every license panel.
                Init(key, applicationName, "Lizenz", DlgCfgManager.Instanz.CurrentUser);

                UpdateTooltips();
            }
        }

        #region überschriebene Methoden

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                // Both the load-file link and the transfer link start hidden on each activation.
                // Subclasses can show them again through ShowLoadData and
                // ShowLizenznehmerUebertragen.
                ShowLoadData(false);
                ShowLizenznehmerUebertragen(false);
            }
        }

        #endregion

        #endregion

        #region überschriebene Methoden

        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each of the four fields is filled from stored settings with an empty default.
                // TryLicense then runs so that the edition label matches the loaded values rather
                // than the designer text.
                SettingHelper.CfgUpdateControl(_txtVorname, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtName, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtKundenummer, "", user, AppName, CompName);
                SettingHelper.CfgUpdateControl(_txtCode, "", user, AppName, CompName);

                TryLicense();
            }
        }

        public override bool SavePanelAs(string fileName, bool append)
        {
            using (LogManager.GetTracer(Logger))
            {
                // If validation fails, nothing is saved and the caller gets false.
                if (!ValidateUserEntry())
                    return false;

                base.SavePanelAs(fileName, append);

                // The raw field texts go into DlgCfgManager's static license properties after the
                // base save. TryLicense refreshes the edition label (and for Classic, the file)
                // before the manager's UpdateLicense runs.
                DlgCfgManager.PropertiesLizenzUserVorname = _txtVorname.Text;
                DlgCfgManager.PropertiesLizenzUserName = _txtName.Text;
                DlgCfgManager.PropertiesLizenzUserKundenummer = _txtKundenummer.Text;
                DlgCfgManager.PropertiesLizenzUserLizenz = _txtCode.Text;

                TryLicense();
                DlgCfgManager.Instanz.UpdateLicense();

                return true;
            }
        }

        public override bool SaveDataForUser(string user, bool changesOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!ValidateUserEntry())
                    return false;

                // Same sequence as SavePanelAs: validate, save through the base class, copy the
                // four texts to DlgCfgManager, re-check, then update the manager's license.
                base.SaveDataForUser(user, changesOnly);

                DlgCfgManager.PropertiesLizenzUserVorname = _txtVorname.Text;
                DlgCfgManager.PropertiesLizenzUserName = _txtName.Text;
                DlgCfgManager.PropertiesLizenzUserKundenummer = _txtKundenummer.Text;
                DlgCfgManager.PropertiesLizenzUserLizenz = _txtCode.Text;

                TryLicense();
                DlgCfgManager.Instanz.UpdateLicense();

                return true;
            }
        }

        public override void CreateSnapShot(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                // All four fields are registered as user-type settings under this panel's
                // DialogKey. Each description includes AppName so that entries from different
                // license panels can be told apart.
                SettingRegistry.Instanz.Register(_txtVorname, "", SettingType.Benutzer, "Vorname des Lizenznehmers zur Freischaltung der erworbenen Funktionen in " + AppName, user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtName, "", SettingType.Benutzer, "Name des Lizenznehmers zur Freischaltung der erworbenen Funktionen in " + AppName, user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtKundenummer, "", SettingType.Benutzer, "Kundennummer des Lizenznehmers zur Freischaltung der erworbenen Funktionen in " + AppName, user, DialogKey, AppName, CompName);
                SettingRegistry.Instanz.Register(_txtCode, "", SettingType.Benutzer, "Der von mivenia erhaltene Lizenzcode zur Freischaltung der erworbenen Funktionen in " + AppName, user, DialogKey, AppName, CompName);
            }
        }

        #endregion

        #region eigene private Methoden

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                _formToolTip.ShowAlways = true;
                // Clearing first means a repeated call starts from an empty tooltip set instead of
                // adding to earlier entries.
                _formToolTip.RemoveAll();
                _formToolTip.SetToolTip(_llCheckLicense, "Prüft die Lizenzdaten und zeigt die Edition");
                _formToolTip.SetToolTip(_llUpdateAllComponents, "überträgt die Lizenznehmerdaten auf alle Komponenten" + Environment.NewLine + "Lizenzschlüssel sind jeweils unterschiedlich und werden nicht übertragen");
                _formToolTip.SetToolTip(_lblLoadData, "Lädt eine bereits existierende Lizenzdatei ein");
            }
        }

        private void EnableLicenseCheck()
        {
            using (LogManager.GetTracer(Logger))
            {
                // The check link is enabled only when code, first name, last name and customer
                // number are all non-empty. One empty field disables it.
                _llCheckLicense.Enabled = !string.IsNullOrEmpty(_txtCode.Text) && !string.IsNullOrEmpty(_txtVorname.Text) && !string.IsNullOrEmpty(_txtName.Text) && !string.IsNullOrEmpty(_txtKundenummer.Text);
            }
        }

        #endregion

        #region eigene virtuelle Methoden

        protected virtual void TryLicense()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Split on '-' with no limit. For example, "AB-CD-EF-GH" gives four parts, "AB-CD"
                // gives two, and an empty code gives one empty part.
                var split = _txtCode.Text.Split('-');
                // Reset before any early return, so a failed or skipped check always leaves
                // "Community Edition" showing.
                _txtEdition.Text = "Community Edition";

                // On an Audit panel with a positive audit contingent, the edition label is swapped
                // for the contingent label. The code is then not examined at all.
                if ((com.mivenia.core.Core.AuditContingent > 0) && (this is DlgLicensesAudit))
                {
                    _txtEdition.Visible = false;
                    _lblKontingent.Visible = true;
                    return;
                }
                
                // Anything other than exactly four parts keeps the reset edition text and writes
                // no file.
                if ((split.Length != 4))
                    return;

                _txtEdition.Text = DlgCfgManager.GetLicense(AppName, _txtVorname.Text, _txtName.Text, _txtKundenummer.Text, split[0], split[1], split[2], split[3]);

                // Web panels show "keine Lizenz" instead of an empty or "Community Edition"
                // result.
                if (this is DlgLicensesWeb)
                    if (string.IsNullOrEmpty(_txtEdition.Text) || (_txtEdition.Text == "Community Edition"))
                        _txtEdition.Text = "keine Lizenz";

                // Only the Classic panel goes on to write a license file, and only when the
                // edition is neither empty nor "Community Edition".
                if (!(this is DlgLicensesClassic))
                    return;

                if (string.IsNullOrEmpty(_txtEdition.Text) || (_txtEdition.Text == "Community Edition"))
                    return;

                //bei einer gültigen Edition wird die Lizenzdatei geschrieben
                string destinationFile = Path.Combine(com.mivenia.core.Core.ProgramPath, "mivenia.lic");
                // The file holds one semicolon-separated line of seven fields: first name, last
                // name, customer number, then the four code parts in order.
                string codeLine = $"{_txtVorname.Text};{_txtName.Text};{_txtKundenummer.Text};{split[0]};{split[1]};{split[2]};{split[3]}";
                
                // The outcome is logged at Info level whether the write succeeds or fails. No
                // exception or user message follows a failed write.
                if(Io.WriteToFile(destinationFile, codeLine,false,false))
                    Logger.InfoFormat("Lizenzdatei {0} wurde erfolgreich geschrieben",destinationFile);
                else Logger.InfoFormat("Lizenzdatei {0} konnte nicht aktualisiert werden (Zugriff verweigert) ", destinationFile);
            }
        }

        #endregion

        protected void ShowLoadData(bool val)
        {
            _lblLoadData.Visible = val;
        }

        protected void ShowLoadContingent(bool val)
        {
            _lblLoadContingent.Visible = val;
        }

        protected void ShowLizenznehmerUebertragen(bool val)
        {
            _llUpdateAllComponents.Visible = val;
        }


        /// <summary>
        /// gibt zum Kompletten reporting innerhalb der DlgLicenseXXX Formulare TextBox mit aktuellem Wert von "Edition" zurück
        /// zwischengeschaltet wird ein set für die Wertzuweisung wenn nötig
        /// </summary>
        protected string TxtEdition
        {
            get { return _txtEdition.Text;}
            set { _txtEdition.Text = value; }
        }

        /// <summary>
        /// Read-only, unlike the licensee fields. The code is never copied between panels through
        /// these properties.
        /// </summary>
        protected string TxtCode => _txtCode.Text;

        protected string TxtVorname
        {
            get { return _txtVorname.Text; }
            set { _txtVorname.Text = value; }
        }

        protected string TxtName
        {
            get { return _txtName.Text; }
            set { _txtName.Text = value; }
        }

        protected string TxtKundenummer
        {
            get { return _txtKundenummer.Text; }
            set { _txtKundenummer.Text = value; }
        }

        #region Events

        private void OnTxtVornameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                EnableLicenseCheck();
        }

        private void OnTxtNameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                EnableLicenseCheck();
        }

        private void OnTxtKundenummerTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                EnableLicenseCheck();
        }

        private void OntxtCodeTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
                EnableLicenseCheck();
        }

        private void OnLlCheckLicenseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Runs the same check that loading and saving perform, so the edition label updates
            // without saving.
            using (LogManager.GetTracer(Logger))
                TryLicense();
        }

        /// <summary>
        /// Does nothing here. The transfer link calls it on every target panel, and subclasses such
        /// as DlgLicensesDsgvo override it to run TryLicense.
        /// </summary>
        public virtual void CheckLicense()
        {

        }

        public virtual bool ReadLicense(out string vorname, out string name, out string kunde, out string code1,
            out string code2, out string code3, out string code4)
        {
            // The base version yields seven empty strings and false, so LblLoadDataLinkClicked
            // returns early unless a subclass overrides this.
            vorname = name = kunde = code1 = code2 = code3 = code4 = string.Empty;
            return false;
        }

        private void LblLoadDataLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string vorname;
                string name;
                string kunde;
                string code1;
                string code2;
                string code3;
                string code4;

                if (!ReadLicense(out vorname, out name, out kunde, out code1, out code2, out code3, out code4)) return;

                // Only non-empty values overwrite a field, so a partial read keeps whatever the
                // user already typed.
                if (!string.IsNullOrEmpty(vorname))
                    _txtVorname.Text = vorname;
                if (!string.IsNullOrEmpty(name))
                    _txtName.Text = name;
                if (!string.IsNullOrEmpty(kunde))
                    _txtKundenummer.Text = kunde;

                // With all four parts present, each is upper-cased and the parts are joined with
                // dashes: "ab","cd","ef","gh" becomes "AB-CD-EF-GH". If only code1 is set, it is
                // taken unchanged as the whole code, without upper-casing.
                if (!string.IsNullOrEmpty(code1) && !string.IsNullOrEmpty(code2) && !string.IsNullOrEmpty(code3) && !string.IsNullOrEmpty(code4))
                    _txtCode.Text = code1.ToUpper() + "-" + code2.ToUpper() + "-" + code3.ToUpper() + "-" + code4.ToUpper();
                else if(!string.IsNullOrEmpty(code1))
                    _txtCode.Text = code1;
            }
        }

        private void OnUpdateAllComponentsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The Classic panel's licensee data is the source for every target panel. Each
                // target's fields are set before its CheckLicense runs, so the re-check sees the
                // new values. Unlock codes stay per panel and are not copied.
                DlgLicensesAds.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesAds.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesAds.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesAds.Instanz.CheckLicense();

                DlgLicensesApp.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesApp.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesApp.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesApp.Instanz.CheckLicense();

                DlgLicensesAutotagging.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesAutotagging.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesAutotagging.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesAutotagging.Instanz.CheckLicense();

                DlgLicensesCfg.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesCfg.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesCfg.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesCfg.Instanz.CheckLicense();

                DlgLicensesDsgvo.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesDsgvo.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesDsgvo.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesDsgvo.Instanz.CheckLicense();

                DlgLicensesAudit.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesAudit.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesAudit.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesAudit.Instanz.CheckLicense();

                DlgLicensesWeb.Kundennummer = DlgLicensesClassic.Kundennummer;
                DlgLicensesWeb.LizenznehmerVorname = DlgLicensesClassic.LizenznehmerVorname;
                DlgLicensesWeb.LizenznehmerName = DlgLicensesClassic.LizenznehmerName;
                DlgLicensesWeb.Instanz.CheckLicense();
            }
        }

        public override string ToString()
        {
            return "Lizenzen Basis";
        }

        /// <summary>
        /// Does nothing here. The load-contingent link calls it, and its link starts hidden unless
        /// a subclass shows it through ShowLoadContingent.
        /// </summary>
        public virtual void LoadContingent()
        {

        }

        private void OnLblLoadContingentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                LoadContingent();
            }
        }
        #endregion

    }
}
