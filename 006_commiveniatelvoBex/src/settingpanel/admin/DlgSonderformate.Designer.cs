using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using com.mivenia.core;
    using com.mivenia.telvoBex.settingpanel.@base;
    using com.mivenia.telvoBex.settingpanel.options;
    using com.mivenia.settinginterface;

    public partial class DlgSonderformate : SettingPanelBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgSonderformate));
        private string _currentUser;
        private readonly Dictionary<string, Core.SpecialFormatDetail> _sonderformate = new Dictionary<string, Core.SpecialFormatDetail>();

        public DlgSonderformate()
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();

                Load += OnLoad;
                Shown += OnShown;

                Init("mivenia_Sonderformate", "mivenia", "Sonderformate", DlgCfgManager.Instanz.CurrentUser);
                HelpTopic = "einstSonderformate.htm";

                UpdateTooltips();
                UpdateCbVorhandeneFormate();
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateTooltips();
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _cbVorhandeneFormate.SelectedIndexChanged += CbVorhandeneFormateSelectedIndexChanged;
            }
        }

        public override void ActivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.ActivatePanel();
                UpdateTooltips();
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
                XMessageBox.LinkClicked += OnMessageBoxLinkClicked;
            }
        }

        public override void PassivatePanel()
        {
            using (LogManager.GetTracer(Logger))
            {
                base.PassivatePanel();
                XMessageBox.LinkClicked -= OnMessageBoxLinkClicked;
            }
        }

        private static void OnMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            if (address == "Diagnose und Protokollierung")
            {
                eventArgs.Result = DialogResult.No;
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_mivenia_CFG_Manager));
            }
        }

        public override void LoadSettingsFromDatabase(string user)
        {
            using (LogManager.GetTracer(Logger))
            {
                _currentUser = user;
                this._cbVorhandeneFormate.Items.Clear();

                _sonderformate.Clear();
                foreach (var sf in Core.Sonderformate)
                {
                    _sonderformate[sf.Extension] = sf;
                    _cbVorhandeneFormate.Items.Add(sf.Extension);
                }
                if (_cbVorhandeneFormate.Items.Count > 0)
                {
                    _cbVorhandeneFormate.Text = _cbVorhandeneFormate.Items[0].ToString();
                }

            }
        }

        public override string ToString()
        {
            return "Admin Sonderformate";
        }

        public override IEnumerable<ISetting> Settings
        {
            get
            {
                yield break;
            }
        }


        private void BtnCreateNewFormatClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this._cbVorhandeneFormate.SelectedIndexChanged -= CbVorhandeneFormateSelectedIndexChanged;
                if (!this._cbVorhandeneFormate.Items.Contains(string.Empty))
                {
                    _cbVorhandeneFormate.Items.Add(string.Empty);
                }
                this._cbVorhandeneFormate.Text = string.Empty;
                this._cbVorhandeneFormate.SelectedIndexChanged += CbVorhandeneFormateSelectedIndexChanged;
                this._btnCancel.Visible = true;

                _txtFormatBeschreibung.Text = string.Empty;
                _txtDateiErweiterung.Text = string.Empty;
                this._chkSonderformatIstAktiv.Checked = true;
                _rdSonstige.Checked = true;

                _groupSonderformatTyp.Enabled = true;
                _txtDateiErweiterung.Enabled = true;
                EnableGlobalButtons();
            }
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                this._btnCancel.Visible = false;
                if (_cbVorhandeneFormate.Items.Count > 0)
                {
                    _cbVorhandeneFormate.Text = _cbVorhandeneFormate.Items[0].ToString();
                }
            }
        }


        private void BtnSaveFormatClick(object sender, EventArgs args)
        {
            using (LogManager.GetTracer(Logger))
            {
                int styp = 1;
                if (_rdSonstige.Checked)
                {
                    styp = 1;
                }
                if (_rdAudio.Checked)
                {
                    styp = 2;
                }
                if (_rdVideo.Checked)
                {
                    styp = 3;
                }
                if (_rdDokument.Checked)
                {
                    styp = 4;
                }
                if (_rdGrafik.Checked)
                {
                    styp = 5;
                }
                var sonderformat = new Core.SpecialFormatDetail(_txtFormatBeschreibung.Text, _txtDateiErweiterung.Text, styp, _chkSonderformatIstAktiv.Checked);


                if (Core.StoreSonderformat(sonderformat.Extension, sonderformat.Beschreibung, sonderformat.STyp, sonderformat.IsActive))
                {
                    if (!_cbVorhandeneFormate.Items.Contains(sonderformat.Extension))
                    {
                        _cbVorhandeneFormate.Items.Add(sonderformat.Extension);
                        _sonderformate[sonderformat.Extension] = sonderformat;
                        UpdateTooltips();
                    }
                    else
                    {
                        _sonderformate[sonderformat.Extension].IsActive = sonderformat.IsActive;
                    }
                    _cbVorhandeneFormate.Text = sonderformat.Extension;
                    if (_cbVorhandeneFormate.Items.Contains(string.Empty))
                    {
                        _cbVorhandeneFormate.Items.Remove(string.Empty);
                    }
                    DlgOptionClassicSonderformate.Instanz.AddFormat(sonderformat.Extension, sonderformat.Beschreibung, sonderformat.STyp, sonderformat.IsActive);
                    _btnCancel.Visible = false;
                    _btnSaveFormat.Enabled = false;
                }
                else
                {
                    XMessageBox.Show("Das Sonderformat konnte nicht gespeichert werden." + Environment.NewLine + Environment.NewLine + "Bitte prüfen Sie mit " + XMessageBox.UserLink("Diagnose und Protokollierung") + " die aufgetretenen Probleme " + Environment.NewLine + "und versuchen es erneut.", "Sonderformat nicht gespeichert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
        }

        private void BtnDeleteFormatClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var extension = _cbVorhandeneFormate.Text;
                if (!DlgCfgManager.IsSuperuser)
                {
                    XMessageBox.Show("Das Sonderformat kann nicht gelöscht werden" + Environment.NewLine + "Es wurde vergeblich versucht das Sonderformat " + extension + " zu löschen." + Environment.NewLine + Environment.NewLine + "Zum Löschen von Sonderformaten sind Administratoren berechtigt, dieüber das Recht CLASSIC_ADM_Berechtigen verfügen.", "Sonderformat nicht gelöscht", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (XMessageBox.Show("Möchten Sie das Sonderformat " + extension + " wirklich löschen?" + Environment.NewLine + Environment.NewLine + "Bitte beachten Sie, dass Sonderformate nur mit Administrator-Rechten gelöscht" + Environment.NewLine + "werden können, wenn zu dem Format kein Bild, Video, Dokument oder sonstige Datei mehr " + Environment.NewLine + "in der Datenbank gespeichert ist.", "Sonderformat löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") != DialogResult.No)
                    {
                        if (Core.DeleteSonderformat(extension))
                        {
                            _cbVorhandeneFormate.Items.Remove(extension);
                            DlgOptionClassicSonderformate.Instanz.RemoveFormat(extension);
                            if (_cbVorhandeneFormate.Items.Count > 0)
                            {
                                _cbVorhandeneFormate.Text = _cbVorhandeneFormate.Items[0].ToString();
                            }
                        }
                        else
                        {
                            XMessageBox.Show("Das Sonderformat wurde nicht gelöscht" + Environment.NewLine + "Es wurde vergeblich versucht das Sonderformat " + extension + " zu löschen." + Environment.NewLine + Environment.NewLine + "Ein Sonderformat kann erst gelöscht werden, wenn es keine Objekte dazu mehr" + "in der Datenbank gibt." + Environment.NewLine + Environment.NewLine + "Bitte entfernen Sie zunächste alle Objekte mit dem Format und versuchen es anschließend erneut.", "Sonderformat nicht gelöscht", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }

                    }
                }
            }
        }

        private void UpdateCbVorhandeneFormate()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_sonderformate.ContainsKey(_cbVorhandeneFormate.Text))
                {
                    var sf = _sonderformate[_cbVorhandeneFormate.Text];
                    _txtFormatBeschreibung.Text = sf.Beschreibung;
                    _txtDateiErweiterung.Text = sf.Extension;
                    this._chkSonderformatIstAktiv.Checked = sf.IsActive;
                    switch (sf.Typ)
                    {
                        default:
                            _rdSonstige.Checked = true;
                            break;
                        case Core.SpecialFormatDetail.SpecialformatType.Audio:
                            _rdAudio.Checked = true;
                            break;
                        case Core.SpecialFormatDetail.SpecialformatType.Video:
                            _rdVideo.Checked = true;
                            break;
                        case Core.SpecialFormatDetail.SpecialformatType.Dokument:
                            _rdDokument.Checked = true;
                            break;
                        case Core.SpecialFormatDetail.SpecialformatType.Grafik:
                            _rdGrafik.Checked = true;
                            break;
                    }
                    EnableGlobalButtons();
                    _groupSonderformatTyp.Enabled = false;
                }
            }
        }

        private void CbVorhandeneFormateSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                UpdateCbVorhandeneFormate();
            }
        }

        private void TxtFormatNameTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableGlobalButtons();
            }
        }

        private void TxtDateiErweiterungTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableGlobalButtons();
            }
        }

        private void ChkSonderformatIstAktivCheckedChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                EnableGlobalButtons();
            }
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                LoadSettingsFromDatabase(_currentUser);
            }
        }

        private void UpdateTooltips()
        {
            using (LogManager.GetTracer(Logger))
            {
                ClearToolTips();
                AdditionalToolTip(_btnCreateNewFormat, "Bereitet das Anlegen eines neuen Sonderformats vor");
                AdditionalToolTip(_btnDeleteFormat, "Löscht das aktuelle Sonderformat");
                AdditionalToolTip(_btnSaveFormat, "Speichert das neue Format oder die Änderungen des Sonderformats");
                AdditionalToolTip(_btnCancel, "Bricht die Neuanlage eines Sonderformats ab");
                AdditionalToolTip(_btnRefresh, "Aktualisieren und eventuelle Datenbankänderungen abfragen");

                MainDialog.UpdateTooltips();
            }
        }

        private void EnableGlobalButtons()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!DlgCfgManager.IsSuperuser)
                {
                    _txtDateiErweiterung.Enabled = false;
                    _btnDeleteFormat.Enabled = false;
                    _btnSaveFormat.Enabled = false;
                }
                else
                {
                    var sonderformat = !string.IsNullOrEmpty(_cbVorhandeneFormate.Text) ? _sonderformate[_cbVorhandeneFormate.Text] : null;
                    var neuesFormat = sonderformat == null;
                    var anyChanges = sonderformat != null
                                     && !string.IsNullOrEmpty(_cbVorhandeneFormate.Text)
                                     && !string.IsNullOrEmpty(_txtFormatBeschreibung.Text)
                                     && !string.IsNullOrEmpty(_txtDateiErweiterung.Text)
                                     && (_chkSonderformatIstAktiv.Checked != sonderformat.IsActive || _txtFormatBeschreibung.Text != sonderformat.Beschreibung);

                    _txtDateiErweiterung.Enabled = _txtFormatBeschreibung.Enabled = neuesFormat;
                    _btnDeleteFormat.Enabled = !neuesFormat;
                    _btnCreateNewFormat.Enabled = !neuesFormat;

                    _btnSaveFormat.Enabled = neuesFormat && !string.IsNullOrEmpty(_txtDateiErweiterung.Text) || anyChanges;
                    if (anyChanges)
                    {
                        _txtDateiErweiterung.Enabled = false;
                    }

                    _cbVorhandeneFormate.Enabled = !neuesFormat;
                }

            }
        }

        private void LblJumpToFilemanagerLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Sonderformate));
            }
        }
    }
}
