using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr.dialog
{
    /// <summary>
    /// Edits a .config file (a service's exe.config or the web server's web.config) as text. A
    /// folder stands for the web.config in it. Saving writes the file only when the text is
    /// well-formed XML.
    /// </summary>
    public class ConfigEditor : Form
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConfigEditor));

        private readonly string _configFile;
        private TextBox _txtConfig;
        private Button _btnSave;
        private Button _btnCancel;

        public ConfigEditor(string configFilePath)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                _configFile = Directory.Exists(configFilePath) ? Path.Combine(configFilePath, "web.config") : configFilePath;
                Text = "Konfiguration bearbeiten - " + _configFile;
                Load += OnLoad;
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    _txtConfig.Text = File.ReadAllText(_configFile);
                    _txtConfig.Select(0, 0);
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Konfigurationsdatei {0} konnte nicht gelesen werden: {1}", _configFile, ex.Message);
                    XMessageBox.Show("Die Konfigurationsdatei " + _configFile + " konnte nicht gelesen werden." + Environment.NewLine + ex.Message,
                                     "Konfiguration bearbeiten");
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    XDocument.Parse(_txtConfig.Text);
                }
                catch (Exception ex)
                {
                    XMessageBox.Show("Die Konfiguration ist kein gültiges XML und wurde nicht gespeichert." + Environment.NewLine + ex.Message,
                                     "Konfiguration bearbeiten");
                    return;
                }
                try
                {
                    File.WriteAllText(_configFile, _txtConfig.Text);
                    Logger.InfoFormat("Konfigurationsdatei {0} gespeichert.", _configFile);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Konfigurationsdatei {0} konnte nicht gespeichert werden: {1}", _configFile, ex.Message);
                    XMessageBox.Show("Die Konfigurationsdatei " + _configFile + " konnte nicht gespeichert werden." + Environment.NewLine + ex.Message,
                                     "Konfiguration bearbeiten");
                }
            }
        }

        private void InitializeComponent()
        {
            _txtConfig = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                AcceptsTab = true,
                Font = new Font(FontFamily.GenericMonospace, 9F)
            };
            _btnSave = new Button { Text = "Speichern", AutoSize = true };
            _btnSave.Click += BtnSaveClick;
            _btnCancel = new Button { Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_btnCancel);
            buttons.Controls.Add(_btnSave);

            CancelButton = _btnCancel;
            ClientSize = new Size(800, 600);
            Controls.Add(_txtConfig);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
