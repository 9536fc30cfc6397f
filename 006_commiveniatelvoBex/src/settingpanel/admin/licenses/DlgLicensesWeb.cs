using System;
using System.Windows.Forms;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.core;
using com.mivenia.core.permission;

namespace com.mivenia.telvoBex.settingpanel.admin.licenses
{
    public class DlgLicensesWeb : DlgLicensesBase
    {
        private static DlgLicensesWeb _instance;
        /// <summary>
        /// The panel is created on demand through the config manager, whose constructor sets
        /// _instance; if preloading fails this still returns null, which the static properties turn
        /// into empty strings.
        /// </summary>
        public static DlgLicensesWeb Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgLicensesWeb).Name));
                }

                return _instance;
            }
        }

        public DlgLicensesWeb()
            : base("mivenia-WEB", "Licenses_miveniaWeb")
        {
            // Each new instance replaces the static one, so the static properties always read the
            // most recently built panel.
            _instance = this;
        }

        public static string Edition
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtEdition;
                }

                return "";
            }
        }

        public static string Kundennummer
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtKundenummer;
                }

                return "";
            }
            set
            {
                if (Instanz != null)
                {
                    Instanz.TxtKundenummer = value;
                }
            }
        }

        public static string LizenznehmerName
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtName;
                }

                return "";
            }
            set
            {
                if (Instanz != null)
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

                return "";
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
            TryLicense();
        }

        public override string ToString()
        {
            return "Lizenz Web";
        }
    }

    public class DlgLicensesAudit : DlgLicensesBase
    {
        private static DlgLicensesAudit _instance;
        public static DlgLicensesAudit Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgLicensesAudit).Name));
                }

                return _instance;
            }
        }

        public DlgLicensesAudit()
            : base("mivenia-Audit", "Licenses_miveniaAudit")
        {
            _instance = this;
            // Only the audit license shows the quota loading control.
            ShowLoadContingent(true);
        }

        public static string Edition
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtEdition;
                }

                return "";
            }
        }

        public static string Kundennummer
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtKundenummer;
                }

                return "";
            }
            set
            {
                if (Instanz != null)
                {
                    Instanz.TxtKundenummer = value;
                }
            }
        }

        public static string LizenznehmerName
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtName;
                }

                return "";
            }
            set
            {
                if (Instanz != null)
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

                return "";
            }
            set
            {
                if (Instanz != null)
                {
                    Instanz.TxtVorname = value;
                }
            }
        }

        public override void LoadContingent()
        {
            // Holding Ctrl and Shift opens the plain contingent browser and skips the edition
            // check and the file dialog.
            if ((ModifierKeys & Keys.Shift) != 0 && (ModifierKeys & Keys.Control) != 0)
            {
                DlgContingent.BrowseForContingentFile();
                return;
            }

            // An exact text match; any other edition text, including empty, goes on to quota
            // selection.
            if (Edition == "Enterprise Edition")
            {
                framework.common.ui.XMessageBox.XMessageBox.Show("Bei Verwendung der Enterprise Edition stehen keine Kontingente zur Verfügung", "mivenia Audit Kontingent");
                return;
            }

            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Title = "mivenia Audit Kontingent Datei (*.lic) auswählen",
                FileName = @"*.lic"
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ActivateContingentFile(fileDialog.FileName);
            }
        }

        public bool ActivateContingentFile(string path)
        {
            // A new quota file is accepted only when the current quota is used up, i.e. zero; any
            // remaining amount blocks activation.
            int contin = Core.AuditContingent;
            if (contin == 0)
            {
                if (DlgContingent.ActivateContingentFile(path, out int importCnt))
                {
                    // On success the quota label replaces the edition text; both failure paths
                    // show the edition text again.
                    _txtEdition.Visible = false;
                    _lblKontingent.Visible = true;
                    framework.common.ui.XMessageBox.XMessageBox.Show(string.Format("Es wurde ein Kontingent von {0} Audits aktiviert.", importCnt), "mivenia Audit Kontingent");
                    return true;
                }

                _txtEdition.Visible = true;
                _lblKontingent.Visible = false;
                // The message points out that a quota file can be activated only once, a likely
                // cause of failure.
                framework.common.ui.XMessageBox.XMessageBox.Show(string.Format("Die Kontingent-Datei {0} konnte nicht aktiviert werden.", path) +
                                Environment.NewLine + Environment.NewLine + "Bitte beachten Sie, dass eine Kontingent-Datei nur einmal aktiviert werden kann.", "mivenia Audit Kontingent");
            }
            else
            {
                _txtEdition.Visible = true;
                _lblKontingent.Visible = false;
                framework.common.ui.XMessageBox.XMessageBox.Show(string.Format("Es kann erst dann ein neues Kontingent aktiviert werden, wenn" + Environment.NewLine +
                                                                               "das aktuelle Kontingent aufgebraucht ist." + Environment.NewLine + Environment.NewLine + "Derzeit existiert noch ein Kontingent von {0} Audits.", contin), "mivenia Audit Kontingent");
            }

            return false;
        }

        public override void CheckLicense()
        {
            TryLicense();
        }

        public override string ToString()
        {
            return "Lizenz Audit";
        }
    }

    public class DlgLicensesApp : DlgLicensesBase
    {
        private static DlgLicensesApp _instance;
        public static DlgLicensesApp Instanz
        {
            get
            {
                if (_instance == null)
                {
                    DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(typeof(DlgLicensesApp).Name));
                }

                return _instance;
            }
        }

        public static string Edition
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtEdition;
                }
                return "";
            }
        }

        public static string Kundennummer
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtKundenummer;
                }
                return "";
            }
            set
            {
                if (Instanz != null)
                {
                    Instanz.TxtKundenummer = value;
                }
            }
        }

        public static string LizenznehmerName
        {
            get
            {
                if (Instanz != null)
                {
                    return Instanz.TxtName;
                }
                return "";
            }
            set
            {
                if (Instanz != null)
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
                return "";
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
            TryLicense();
        }

        public DlgLicensesApp()
            : base("mivenia-APP", "Licenses_miveniaAPP")
        {
            // The handler runs before _instance is set, so edition changes during construction
            // already update the permission.
            _txtEdition.TextChanged += OnTxtEditionTextChanged;

            _instance = this;
        }

        private void OnTxtEditionTextChanged(object sender, System.EventArgs e)
        {
            string editionText = _txtEdition.Text;
            // Only these three exact texts update the permission; any other text leaves the
            // previous value in place.
            if (editionText == "Community Edition") { Permission.AppLicense = "Community Edition"; return; }
            if (editionText == "Professional Edition") { Permission.AppLicense = "Professional Edition"; return; }
            if (editionText == "Enterprise Edition") { Permission.AppLicense = "Enterprise Edition"; return; }
        }
        public override string ToString()
        {
            return "Lizenz APP";
        }
    }
}
