/*
 * Runs a modal dialog for the DSGVO consent data, with three independent paths. A report is chosen
 * by radio button and turned into an SQL text plus header, column and footer lines, which go to
 * DlgReportResult. An image search builds a query that returns picture IDs; when hits exist and
 * can be shown, the dialog closes with DialogResult.Yes, which ShowReports turns into true for its
 * caller. A numeric ID opens or copies a stored historic PDF. The text boxes, date pickers and
 * picker dialogs feed the search values, and their change handlers tick the matching radio button,
 * so entering a value selects its search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.Properties;
using com.mivenia.telvoBex.settingpanel.admin;
using com.mivenia.telvoBex.settingpanel.@base;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog
{
    public partial class DlgReports : Form
    {
        /// <summary>
        /// Shared by every handler's tracer scope and by the hit-count and export-error log
        /// entries.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgReports));
        /// <summary>
        /// Holds creator names copied from Core.Urheber in the constructor. It is passed by ref to
        /// DlgUrheberliste.SelectUrheber and is the source of the creator box's autocomplete, which
        /// is built once at construction.
        /// </summary>
        private List<string> _lstUrheber = new List<string>();
        /// <summary>
        /// Holds person names copied from Core.BetroffenePersonen. It serves both picker buttons,
        /// the search one and the report one, through DlgPersonenliste.SelectPerson, but it only
        /// feeds the autocomplete of the search person box.
        /// </summary>
        private List<string> _lstBetroffenePersonen= new List<string>();


        /// <summary>
        /// Der Aufruf eines Reports
        /// </summary>
        /// <returns></returns>
        public static bool ShowReports()
        {
            using (LogManager.GetTracer(Logger))
            {

                // Each call builds a fresh dialog, so lists, texts and radio choices never carry
                // over from an earlier call.
                DlgReports dlg = new DlgReports();
                DialogResult result = dlg.ShowDialog();

                // Returns true only for results other than OK and Cancel. The image search sets
                // Yes when its hits can be shown. The close button gives OK, and Escape, the
                // title-bar close or the diagnosis link give Cancel, so all of those return false.
                return result != DialogResult.OK && result != DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Dialog zur Auswertung von DSGVO-Daten
        /// </summary>
        private DlgReports()
        {
            using (LogManager.GetTracer(Logger))
            {
                // XMessageBox.LinkClicked is static. Removing this instance's handler before
                // adding it keeps at most one subscription, and OnClosed removes it again so the
                // event stops reaching this form.
                XMessageBox.LinkClicked -= XMessageBoxLinkClicked;
                XMessageBox.LinkClicked += XMessageBoxLinkClicked;

                // The controls must exist before the handlers and autocomplete settings below
                // touch them.
                InitializeComponent();
                // The designer sets KeyPreview, so this form-level handler sees Escape and F1
                // before the focused control does.
                KeyDown += OnKeyDown;
                Closed += OnClosed;

                // Names are added to this dialog's own lists instead of keeping Core's
                // collections, so changes made through the picker dialogs land in these lists.
                foreach (var urheber in Core.Urheber)
                {
                    _lstUrheber.Add(urheber);
                }

                foreach (var person in Core.BetroffenePersonen)
                {
                    _lstBetroffenePersonen.Add(person);
                }

                // Suggest mode with a custom source shows a drop-down of matching names taken from
                // _lstUrheber without completing the text inline.
                _txtUrheber.AutoCompleteMode = AutoCompleteMode.Suggest;
                _txtUrheber.AutoCompleteSource = AutoCompleteSource.CustomSource;
                BindTxtUrheberAutoCompleteCustomSource();

                _txtBetroffenePerson.AutoCompleteMode = AutoCompleteMode.Suggest;
                _txtBetroffenePerson.AutoCompleteSource = AutoCompleteSource.CustomSource;
                BindTxtPersonAutoCompleteCustomSource();

            }
        }
        /// <summary>
        /// Closed fires however the dialog ends: the close button, Escape or the diagnosis link.
        /// Unsubscribing here stops the static XMessageBox event from calling into a closed form.
        /// </summary>
        private void OnClosed(object sender, EventArgs e)
        {
            XMessageBox.LinkClicked -= XMessageBoxLinkClicked;
        }

        /// <summary>
        /// Handles links created with XMessageBox.UserLink. Only the diagnosis link text used in
        /// the image-search message is acted on; any other address leaves eventArgs untouched.
        /// </summary>
        private void XMessageBoxLinkClicked(string address, XMessageBox.MessageBoxLinkClickedEventArgs eventArgs)
        {
            if (address == "Diagnose und Protokollierung")
            {
                // Answers the message box with No, opens the configuration manager panel and then
                // closes this dialog. No DialogResult is set first, so a modal close yields Cancel
                // and ShowReports returns false.
                eventArgs.Result = DialogResult.No;
                DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_mivenia_CFG_Manager), -1);
                Close();
            }

        }


        /// <summary>
        /// kontrolliert die Shortcuts die auf der Form wirken
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Escape sets Cancel explicitly before closing. F1 opens the same help anchor as
                // the help button. Other keys pass through unhandled.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;

                    case Keys.F1:
                        DlgCfgManager.OnHelp("dsgvo.htm#ReportsUndSuchen");
                        break;
                }
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Setting DialogResult on a modal form closes it. OK makes ShowReports return
                // false.
                DialogResult = DialogResult.OK;
            }
        }

        private void BtnSelectUrheberClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string urheber;
                // The chosen name is written only when the picker returns true; otherwise the box
                // keeps its text. Writing the box fires TxtUrheberChanged, which ticks the creator
                // search.
                if (DlgUrheberliste.SelectUrheber(ref _lstUrheber, out urheber))
                {
                    _txtUrheber.Text = urheber;
                }
            }
        }

        private void BtnDeleteUrheberClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
            // Clearing fires TxtUrheberChanged, which hides this button again and unchecks
            // _rdSuche1.
            _txtUrheber.Text = "";
        }
        }

        private void BtnDeleteBetroffenePersonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Clearing fires TxtBetroffenePersonChanged, which hides this button and unchecks
                // _rdSuche2.
                _txtBetroffenePerson.Text = "";
            }
        }

        private void BtnSelectBetroffenePersonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string person;
                // Shares _lstBetroffenePersonen with the report-side picker. Writing the box fires
                // TxtBetroffenePersonChanged, which ticks the person search.
                if (DlgPersonenliste.SelectPerson(ref _lstBetroffenePersonen, out person))
                {
                    _txtBetroffenePerson.Text = person;
                }
            }
        }

        /// <summary>
        /// Builds a new AutoCompleteStringCollection from an array snapshot of the list. It is
        /// called only from the constructor, so later list changes reach the suggestions only if it
        /// runs again.
        /// </summary>
        private void BindTxtPersonAutoCompleteCustomSource()
        {
            using (LogManager.GetTracer(Logger))
            {
                string[] arrPerson = _lstBetroffenePersonen.ToArray();

                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                col.AddRange(arrPerson);

                _txtBetroffenePerson.AutoCompleteCustomSource = col;
            }
        }

        /// <summary>
        /// Same snapshot approach for the creator box. It is called only from the constructor.
        /// </summary>
        private void BindTxtUrheberAutoCompleteCustomSource()
        {
            using (LogManager.GetTracer(Logger))
            {
                string[] arrUrheber = _lstUrheber.ToArray();

            AutoCompleteStringCollection col = new AutoCompleteStringCollection();
            col.AddRange(arrUrheber);

                _txtUrheber.AutoCompleteCustomSource = col;
            }
        }

        private void TxtUrheberChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
            // The clear button is shown only while the box has text. The radio state follows it,
            // so typing selects the creator search and emptying the box unchecks it, without
            // checking another search.
            _btnDeleteUrheber.Visible = !string.IsNullOrEmpty(_txtUrheber.Text);
            _rdSuche1.Checked = _btnDeleteUrheber.Visible;
        }
        }

        private void TxtBetroffenePersonChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same coupling as the creator box: a non-empty person text ticks _rdSuche2, and
                // an empty one unchecks it.
                _btnDeleteBetroffenePerson.Visible = !string.IsNullOrEmpty(_txtBetroffenePerson.Text);
                _rdSuche2.Checked = _btnDeleteBetroffenePerson.Visible;
            }
        }

        private void TxtIdChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
            // Any text ticks the ID search. Whether the text is a number is checked only when the
            // search runs.
            _rdSuche3.Checked = !string.IsNullOrEmpty(_txtID.Text);
        }
        }

        private void DateToChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
            // Only _dateTofrom and _dateFromFrom are wired to change handlers in the designer.
            // Moving the upper-bound pickers _dateToTo or _dateFromTo does not switch the radio.
            _rdSuche4.Checked = true;
        }
        }

        private void DateFromChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
            // Any change of the lower issue-date picker selects the issue-date range search.
            _rdSuche5.Checked = true;
        }
        }

        /// <summary>
        /// Each report radio fills the header, column lines, query and footer. The checks are
        /// separate ifs, but all report buttons sit in groupBox1, so radio exclusivity leaves at
        /// most one branch active. Only report 7 adds parameters.
        /// </summary>
        private void LlCreateReportClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Stays empty for every report except 7, so ToArray passes an empty array.
                List<Object> parameters = new List<object>();
                List<string> arrHeader = null;
                List<string> arrColumns = null;
                List<string> arrFooter = null;
                string query = string.Empty;

                // Stays false when no report radio is checked. This happens after the report
                // person box is cleared, because TxtBetroffenePersonReportChanged then unchecks
                // _rbReport7 without checking another report.
                bool found = false;

                if (_rbReport1.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report der Bildanzahl gedeckt durch die Einverständniserklärung ",
                        "der betroffenen Person mit Anzeige des nächstem Ablaufdatums (Ende der Gültigkeit)"
                    };
                    arrColumns = new List<string>
                    {
                        "BILDER   VORNAME                     NAME                                  ABLAUFDATUM",
                        "----------------------------------------------------------------------------------------------"
                    };
                    // count(*) counts the joined agreement-picture rows per name pair, and
                    // min(valid_to) gives the earliest expiry. The CASE pads day and month with a
                    // leading zero and joins the parts with dots: a day of 7 becomes '07' while 12
                    // stays '12', then month and year follow. Anything past the far-future cutoff
                    // prints 'unbegrenzt' instead. Rows are sorted by earliest expiry, then by
                    // picture count descending.
                    query = "select count(*) as bilder, p.vorname, p.name, case when min(da.valid_to) > date('9999-12-1') then 'unbegrenzt' else  case when day(min(da.valid_to)) < 10 then '0' || rtrim(char(day(min(da.valid_to)))) else rtrim(char(day(min(da.valid_to)))) end || '.' || case when month(min(da.valid_to)) < 10 then '0' || rtrim(char(month(min(da.valid_to)))) else rtrim(char(month(min(da.valid_to)))) end || '.' || rtrim(char(year(min(da.valid_to)))) end as Ablaufdatum from " +
                            "  person p, dsgvo_agreement da, bild b, dsgvo_bild_agreement ba " +
                            "where da.idperson = p.id and ba.idagreement = da.id and ba.idbild = b.id group by p.name, p.vorname order by min(da.valid_to), bilder desc, p.name, p.vorname;";
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "Bilder      : Anzahl der Bilder zu denen es von der Person Einverständniserklärungen gibt",
                        "Vorname     : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Name        : Nachname der betroffenen Person",
                        "Ablaufdatum : Nächstes Ablaufdatum für die Einverständniserklärungen der betroffenen Person"
                    };
                }

                if (_rbReport2.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report aller Einverständniserklärungen mit Gültigkeitsbereich, der betroffenen Personen und Urheber"
                    };
                    // The two UNION ALL halves split agreements by creator. The first half
                    // inner-joins dsgvo_urheber, so rows with a null idurheber would drop out
                    // there; the second half adds them with 'nicht angegeben'. Because pictures
                    // are joined but not grouped, an agreement appears once per linked picture.
                    query = "select da.id, p.name as name, p.vorname as vorname, da.valid_from as Erteilung, case when da.valid_to > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_to) < 10 then '0' || rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) end as Ablauf, u.name as urheber from " +
                            "person p, dsgvo_urheber u, dsgvo_agreement da, bild b, dsgvo_bild_agreement ba " +
                            "where da.idperson = p.id and ba.idagreement = da.id and ba.idbild = b.id and u.id = da.idurheber UNION ALL select da.id, p.name,p.vorname, da.valid_from as Erteilung, case when da.valid_to > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_to) < 10 then '0' || rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) end as Ablauf, 'nicht angegeben' as urheber from person p, dsgvo_agreement da, bild b, dsgvo_bild_agreement ba where da.idperson = p.id and ba.idagreement = da.id and ba.idbild = b.id and da.idurheber is null order by Ablauf, name, vorname;";
                    arrColumns = new List<string>
                    {
                        "ID      NAME                                  VORNAME                     ERTEILUNG    ABLAUF                                  URHEBER",
                        "--------------------------------------------------------------------------------------------------------------------------------------------------------------"
                    };
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "ID        : Identifikationsnummer der Einverständniserklärung",
                        "Vorname   : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Name      : Nachname der betroffenen Person",
                        "Erteilung : Erteilungsdatum = Beginn der Einwilligung",
                        "Ablauf    : Datum des Ablaufes der Einwilligung.",
                        "Urheber   : Der Urheber des Formulars für die Einverständniserklärung"
                    };
                }
                if (_rbReport3.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report der als nächstes ablaufenden Einverständniserklärungen "
                    };
                    arrColumns = new List<string>
                    {
                        "ID      NAME                                  VORNAME                     ABLAUFDATUM",
                        "--------------------------------------------------------------------------------------------------"
                    };
                    // Keeps only agreements expiring after today and before the far-future cutoff.
                    // Unlimited ones therefore never appear, and no 'unbegrenzt' branch is needed.
                    // With no picture join, each agreement appears once.
                    query = "select  da.id, p.name,p.vorname, case when day(da.valid_to) < 10 then '0' ||  rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end  || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else  rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) as Ablaufdatum from person p, dsgvo_agreement da where da.idperson = p.id and da.valid_to > date(current date) and da.valid_to < date('9999-12-1') order by da.valid_to;";
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "ID          : Identifikationsnummer der Einverständniserklärung",
                        "Name        : Nachname der betroffenen Person",
                        "Vorname     : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Ablaufdatum : Ablaufdatum für die Einverständniserklärungen der betroffenen Person"
                    };
                }
                if (_rbReport8.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report der bereits abgelaufenen Einverständniserklärungen "
                    };
                    arrColumns = new List<string>
                    {
                        "ID      NAME                                  VORNAME                     ABLAUFDATUM",
                        "--------------------------------------------------------------------------------------------------"
                    };
                    // Lists every agreement whose valid_to lies before today, one row each,
                    // whether or not the person holds a newer one.
                    query = "select  da.id, p.name,p.vorname, case when day(da.valid_to) < 10 then '0' ||  rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end  || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else  rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) as Ablaufdatum from person p, dsgvo_agreement da where da.idperson = p.id and da.valid_to < date(current date) order by da.valid_to;";
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "ID          : Identifikationsnummer der Einverständniserklärung",
                        "Name        : Nachname der betroffenen Person",
                        "Vorname     : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Ablaufdatum : Ablaufdatum für die Einverständniserklärungen der betroffenen Person"
                    };
                }
                if (_rbReport9.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report der abgelaufenen Einverständniserklärungen ohne Erneuerung "
                    };
                    arrColumns = new List<string>
                    {
                        "IDA     IDB     NAME                                  VORNAME                     ABLAUFDATUM",
                        "----------------------------------------------------------------------------------------------------------"
                    };
                    // Gives one row per expired agreement and linked picture (IDB). A row survives
                    // only when NOT EXISTS finds no other agreement of the same person, linked to
                    // the same picture, with valid_to after today. Example: expired A and valid B
                    // both on picture 5 drop the A/5 row, but if B covers only picture 6, A/5
                    // stays.
                    query = "select  da.id, ba.idbild, p.name, p.vorname, case when day(da.valid_to) < 10 then '0' ||  rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end  || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else  rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) as Ablaufdatum from person p, dsgvo_agreement da, dsgvo_bild_agreement ba where da.idperson = p.id and da.valid_to < date(current date) and da.id = ba.idagreement and not exists( select  da2.id from dsgvo_agreement da2, dsgvo_bild_agreement ba2 where da2.idperson = p.id and da2.valid_to > date(current date) and da2.id = ba2.idagreement  and ba2.idbild = ba.idbild )order by da.valid_to;";
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "IDA         : Identifikationsnummer der Einverständniserklärung",
                        "IDB         : Identifikationsnummer des Bildes",
                        "Name        : Nachname der betroffenen Person",
                        "Vorname     : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Ablaufdatum : Ablaufdatum für die Einverständniserklärungen der betroffenen Person"
                    };
                }
                if (_rbReport4.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report der Personen, die zwar abgebildet sind, von denen aber ",
                        "keine Einverständniserklärungen existieren."
                    };
                    arrColumns = new List<string>
                    {
                        "BILDER          NAME                                  VORNAME",
                        "--------------------------------------------------------------------------------"
                    };
                    // For each person, counts bild_person links whose picture is not among the
                    // pictures linked to any of that person's own agreements. Validity dates are
                    // not checked here, so an expired agreement still counts as coverage.
                    query = "select  count(bp.idpers) as anzahl_bilder,p.name, p.vorname from  person p,  bild_person bp where bp.idpers = p.id and bp.idbild not in (select idbild from dsgvo_bild_agreement ba, dsgvo_agreement da where ba.idagreement = da.id and da.idperson = p.id) group by bp.idpers, p.name, p.vorname order by anzahl_bilder desc, p.name, p.vorname;";
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "Bilder      : Anzahl der Bilder auf denen die angegebene Person - ohne Einwilligung abgbildet ist",
                        "Name        : Nachname der betroffenen Person",
                        "Vorname     : Vorname der betroffenen Person"
                    };
                }
                if (_rbReport6.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report aller Personen, die Einverständniserklärungen abgegeben haben"
                    };
                    // DISTINCT collapses a person holding several agreements into one name row.
                    query = "select distinct p.name, p.vorname from person p, dsgvo_agreement da " +
                            " where p.id = da.idperson order by p.name, p.vorname;";
                    arrColumns = new List<string>
                    {
                        "NAME                                  VORNAME",
                        "------------------------------------------------------------------------------"
                    };
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "Vorname   : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Name      : Nachname der betroffenen Person"
                    };
                }
                if (_rbReport5.Checked)
                {
                    found = true;
                    arrHeader = new List<string>
                    {
                        "Report aller historischen Einverständniserklärungen von gelöschten Personen"
                    };
                    // Reads dsgvo_agreement_history, whose rows carry name, first name and file
                    // name themselves, so no person join is needed. Both dates are formatted with
                    // the same padding CASE. As in report 2, a second UNION ALL half supplies the
                    // rows whose idurheber is null.
                    query = "select da.recentid, da.name as name, da.vorname as vorname, da.filename, case when da.valid_from > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_from) < 10 then '0' || rtrim(char(day(da.valid_from))) else rtrim(char(day(da.valid_from))) end || '.' || case when month(da.valid_from) < 10 then '0' || rtrim(char(month(da.valid_from))) else rtrim(char(month(da.valid_from))) end || '.' || rtrim(char(year(da.valid_from))) end as Erteilung, case when da.valid_to > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_to) < 10 then '0' || rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) end as Ablauf, case when u.id is null then 'nicht angegeben' else u.name end as urheber from " +
                            "dsgvo_urheber u, dsgvo_agreement_history da " +
                            " where u.id = da.idurheber UNION ALL select da.recentid, da.name as name, da.vorname as vorname, da.filename, case when da.valid_from > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_from) < 10 then '0' || rtrim(char(day(da.valid_from))) else rtrim(char(day(da.valid_from))) end || '.' || case when month(da.valid_from) < 10 then '0' || rtrim(char(month(da.valid_from))) else rtrim(char(month(da.valid_from))) end || '.' || rtrim(char(year(da.valid_from))) end as Erteilung, case when da.valid_to > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_to) < 10 then '0' || rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) end as Ablauf, 'nicht angegeben' as urheber from " +
                            "dsgvo_agreement_history da " +
                            " where da.idurheber is null order by name, vorname, Erteilung asc;";
                    arrColumns = new List<string>
                    {
                        "RECENTID   NAME                                  VORNAME                     FILENAME                                                                                                                                                                                                                                                               ERTEILUNG                               ABLAUF                                  URHEBER",
                        "---------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------"
                    };
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "RECENTID  : ID der ursprünglichen Einverständniserklärung",
                        "Vorname   : Vorname der betroffenen Person, die das Einverständnis gegeben hat",
                        "Name      : Nachname der betroffenen Person",
                        "Erteilung : Erteilungsdatum = Beginn der Einwilligung",
                        "Ablauf    : Datum des Ablaufes der Einwilligung.",
                        "Urheber   : Der Urheber des Formulars für die Einverständniserklärung"
                    };
                }

                if (_rbReport7.Checked)
                {
                    found = true;

                        // The text must contain a comma. Otherwise a message is shown and the
                        // handler returns before any query runs.
                        if (string.IsNullOrEmpty(_txtBetroffenePersonReport.Text) ||
                            !_txtBetroffenePersonReport.Text.Contains(","))
                    {
                            XMessageBox.Show("Es muss eine betroffene Person angegeben werden.",
                                "betroffene Person");
                            return;
                        }

                        // Split cuts at every comma, and only the first two parts are used. For
                        // example, "Last,First" yields "Last" at index 0 and "First" at index 1.
                        var arrName = _txtBetroffenePersonReport.Text.Split(',');

                        // When names are listed last name first, part 1 is the first name and is
                        // added first; otherwise part 0 is. Either way the list reads first name,
                        // then last name, matching the query's '$1' for p.vorname and '$2' for
                        // p.name. Quotes are doubled because both markers sit inside quoted
                        // literals.
                        if (Core.SortNamesByLastName)
                        {
                            parameters.Add(EscapeSqlLiteral(arrName[1]));
                            parameters.Add(EscapeSqlLiteral(arrName[0]));
                        }
                        else
                        {
                            parameters.Add(EscapeSqlLiteral(arrName[0]));
                            parameters.Add(EscapeSqlLiteral(arrName[1]));
                        }


                    arrHeader = new List<string>
                    {
                            "Report aller Einverständniserklärungen der betroffenen Person mit ",
                            "Gültigkeitsbereich und Urheber"
                    };
                    // Same two-half UNION ALL as report 2, restricted to one name pair. Rows
                    // repeat once per picture linked to each agreement.
                    query =
                        "select da.id, da.valid_from as Erteilung, case when da.valid_to > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_to) < 10 then '0' || rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) end as Ablauf, u.name as urheber from " +
                        "person p, dsgvo_urheber u, dsgvo_agreement da, bild b, dsgvo_bild_agreement ba " +
                        "where da.idperson = p.id and ba.idagreement = da.id and ba.idbild = b.id and u.id = da.idurheber and p.name = '$2' and p.vorname = '$1' UNION ALL select da.id, da.valid_from as Erteilung, case when da.valid_to > date('9999-12-1') then 'unbegrenzt' else  case when day(da.valid_to) < 10 then '0' || rtrim(char(day(da.valid_to))) else rtrim(char(day(da.valid_to))) end || '.' || case when month(da.valid_to) < 10 then '0' || rtrim(char(month(da.valid_to))) else rtrim(char(month(da.valid_to))) end || '.' || rtrim(char(year(da.valid_to))) end as Ablauf, 'nicht angegeben' as urheber from person p, dsgvo_agreement da, bild b, dsgvo_bild_agreement ba where da.idperson = p.id and ba.idagreement = da.id and ba.idbild = b.id and da.idurheber is null and p.name = '$2' and p.vorname = '$1' order by Ablauf;";
                    arrColumns = new List<string>
                    {
                        "ID      ERTEILUNG    ABLAUF                                  URHEBER",
                        "--------------------------------------------------------------------------------------------"
                    };
                    arrFooter = new List<string>
                    {
                        "Beschreibung der Spalten",
                        "------------------------",
                        "ID        : Identifikationsnummer der Einverständniserklärung",
                        "Erteilung : Erteilungsdatum = Beginn der Einwilligung",
                        "Ablauf    : Datum des Ablaufes der Einwilligung.",
                        "Urheber   : Der Urheber des Formulars für die Einverständniserklärung"
                    };
                }

                // Reached only when no report radio is checked.
                if (!found)
                {
                    XMessageBox.Show("Es muss ein Report ausgewählt werden.", "Kein Report gewählt");
                    return;
                }

                // The query and parameter array go to Core.ExecuteQueryReport, and its result goes
                // with the text lists to DlgReportResult.ShowReport. This dialog stays open
                // afterwards.
                DlgReportResult.ShowReport(arrHeader, arrColumns, Core.ExecuteQueryReport(query, parameters.ToArray()), arrFooter);
            }
        }

        /// <summary>
        /// Each checked search sets query and parameters. Every query selects BildID from bild
        /// where BildID &gt; 0 and BildID lies in a subquery's ID set. Input checks show a message
        /// and return early. Core.ExecuteQuery reports the hit count through anzahlTreffer, and the
        /// outcome decides between a message and closing with Yes.
        /// </summary>
        private void LlImageSearchClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string query = string.Empty;
                // Filled by Core.GetPersonId; it is used only by the person search.
                uint person = 0;
                List<Object> parameters = new List<object>();


                if (_rdSuche1.Checked)
                {
                    if (string.IsNullOrEmpty(_txtUrheber.Text))
                    {
                        XMessageBox.Show("Es muss ein Urheber angegeben werden.", "Urheber");
                        return;
                    }

                    // Compares u.name exactly with the box text, inside a quoted literal. That is
                    // why the value passes through EscapeSqlLiteral first.
                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select distinct ba.idbild from dsgvo_urheber u, dsgvo_bild_agreement ba, dsgvo_agreement da where ba.idagreement = da.id and da.idurheber = u.id and u.name = '$1');";
                    parameters.Add(EscapeSqlLiteral(_txtUrheber.Text));
                }
                if (_rdSuche2.Checked)
                {
                    if (string.IsNullOrEmpty(_txtBetroffenePerson.Text))
                    {
                        XMessageBox.Show("Es muss eine betroffene Person angegeben werden.", "betroffene Person");
                        return;
                    }

                    // A false return ends the search here without a message of its own.
                    if (!Core.GetPersonId(_txtBetroffenePerson.Text, ref person, false)) return;

                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select distinct ba.idbild from dsgvo_bild_agreement ba, dsgvo_agreement da where ba.idagreement = da.id and da.idperson = $1);";
                    // The person ID is formatted with the invariant culture and appears unquoted
                    // as $1, so no escaping is needed.
                    parameters.Add(person.ToString(CultureInfo.InvariantCulture));
                }
                if (_rdSuche3.Checked)
                {
                    if (string.IsNullOrEmpty(_txtID.Text))
                    {
                        XMessageBox.Show("Es muss eine ID angegeben werden.", "Einverständniserlklärungs ID");
                        return;
                    }

                    uint agreementId;
                    // The text is trimmed before parsing, so " 42 " is accepted. Letters, signs or
                    // values beyond uint range get the same message as an empty box.
                    if (!uint.TryParse(_txtID.Text.Trim(), out agreementId))
                    {
                        XMessageBox.Show("Es muss eine ID angegeben werden.", "Einverständniserlklärungs ID");
                        return;
                    }

                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select distinct ba.idbild from dsgvo_bild_agreement ba where ba.idagreement = $1);";
                    // The agreement ID is formatted with the invariant culture and placed
                    // unquoted, like the person ID.
                    parameters.Add(agreementId.ToString(CultureInfo.InvariantCulture));
                }
                if (_rdSuche4.Checked)
                {
                    // ToShortDateString uses the current culture's short format, and the string
                    // lands inside date('...') in the query. Only the date part of each picker is
                    // used, and both bounds are inclusive.
                    string datetofrom = _dateTofrom.Value.ToShortDateString();
                    string datetoto = _dateToTo.Value.ToShortDateString();

                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select distinct ba.idbild from dsgvo_bild_agreement ba, dsgvo_agreement da where ba.idagreement = da.id and da.valid_to >= date('$1') and da.valid_to <= date('$2'));";
                    parameters.Add(datetofrom);
                    parameters.Add(datetoto);

                }
                // Same range pattern as the expiry search, applied to valid_from with the two
                // issue-date pickers.
                if (_rdSuche5.Checked)
                {
                    string datefromfrom = _dateFromFrom.Value.ToShortDateString();
                    string datefromto = _dateFromTo.Value.ToShortDateString();

                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select distinct ba.idbild from dsgvo_bild_agreement ba, dsgvo_agreement da where ba.idagreement = da.id and da.valid_from >= date('$1') and da.valid_from <= date('$2'));";
                    parameters.Add(datefromfrom);
                    parameters.Add(datefromto);
                }
                if (_rdSuche6.Checked)
                {
                    // Finds pictures linked to any agreement but having no category whose kat
                    // starts with 'DS-'. It takes no parameters.
                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select id from bild where id in (select idbild from dsgvo_bild_agreement) and id not in " +
                        " (select idbild from bild_kategorie where idkat in " +
                        " (select id from kategorie where kat like 'DS-%')));";
                }
                if (_rdSuche7.Checked)
                {
                    // For each person link of a picture, the picture qualifies when that person
                    // has no agreement valid after today linked to that picture. It must also have
                    // no entry for that person and picture in dsgvo_bild_person_exclude.
                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select b.id from bild b, bild_person bp where bp.idbild = b.id and bp.idpers not in " +
                        " (select distinct da.idperson from dsgvo_agreement da, dsgvo_bild_agreement ba where ba.idagreement = da.id " +
                        " and da.valid_to > date(current date) and ba.idbild = b.id ) and b.id not in " +
                        " (select bpe.idbild from dsgvo_bild_person_exclude bpe where bpe.idpers = bp.idpers));";
                }
                if (_rdSuche8.Checked)
                {
                    // Picture-level counterpart of report 9: distinct pictures carrying an expired
                    // agreement with no newer valid agreement of the same person for the same
                    // picture.
                    query =
                        "select BildID from bild where BildID > 0 and BildID in (select distinct ba.idbild from person p, dsgvo_agreement da, dsgvo_bild_agreement ba where da.idperson = p.id and da.valid_to < date(current date) and da.id = ba.idagreement and not exists( select  da2.id from dsgvo_agreement da2, dsgvo_bild_agreement ba2 where da2.idperson = p.id and da2.valid_to > date(current date) and da2.id = ba2.idagreement  and ba2.idbild = ba.idbild ));";
                }
                uint anzahlTreffer;

                // A false return ends the handler here without a message from this method.
                if (!Core.ExecuteQuery(out anzahlTreffer, query, parameters.ToArray())) return;

                Logger.InfoFormat("Es wurden {0} Bilder gefunden", anzahlTreffer);

                // Zero hits only informs the user, and the dialog stays open for another search.
                if (anzahlTreffer == 0)
                {
                    XMessageBox.Show("Die Abfrage lieferte keine Ergebnisse", "DSGVO Suche", MessageBoxButtons.OK,
                        MessageBoxIcon.Information, false);
                    return;
                }

                // When Core can show the query result, Yes plus Close makes ShowReports return
                // true. Otherwise the message below offers the diagnosis link.
                if (Core.ShowQueryInClassic())
                {
                    DialogResult = DialogResult.Yes;
                    Close();
                }
                else
                {
                    // The link text built by UserLink must match the string tested in
                    // XMessageBoxLinkClicked exactly. If it does not, clicking it leads nowhere.
                    XMessageBox.Show(string.Format("Die Abfrage lieferte {0} Treffer.", anzahlTreffer) + Environment.NewLine + Environment.NewLine + "Die Ergebnisse können aber derzeit in mivenia Classic nicht angezeigt werden." + Environment.NewLine + "Bitte prüfen Sie die " + XMessageBox.UserLink("Diagnose und Protokollierung") + " nach aufgetretenen Problemen " + Environment.NewLine + "und versuchen es erneut.",
                        "DSGVO Suche", MessageBoxButtons.OK, MessageBoxIcon.Information, false);
                }
            }
        }

        /// <summary>
        /// Unlike the search ID, this text is parsed without trimming, so " 42" fails with the
        /// not-found message. The PDF path comes from DlgDatenschutzdialog.GetPathEve with a fixed
        /// file name, and it is opened only if that file exists.
        /// </summary>
        private void LlShowHistoryEveClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_txtHistoryID.Text))
                {
                    XMessageBox.Show("Es muss eine ID angegeben werden.", "ID");
                    return;
                }

                uint result;
                if (UInt32.TryParse(_txtHistoryID.Text, out result))
                {
                    string path = DlgDatenschutzdialog.GetPathEve(result, "HistorischeEinverständnis.pdf");

                    if (File.Exists(path))
                    {
                        // Process.Start with a document path lets the shell open it in the program
                        // associated with PDF files.
                        System.Diagnostics.Process.Start(path);
                    }
                    else
                    {
                        XMessageBox.Show("Es wurde keine Einverständniserklärung gefunden.", "Einverständniserklärung");
                    }
                }
                else
                {
                    XMessageBox.Show("Es wurde keine Einverständniserklärung gefunden.", "Einverständniserklärung");
                }
            }
        }

        private void TxtHistoryIdChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The designer starts both links disabled and the clear button hidden. All three
                // follow whether the ID box has any text.
                _llShowHistoryEve.Enabled = !string.IsNullOrEmpty(_txtHistoryID.Text);
                _llExport.Enabled = !string.IsNullOrEmpty(_txtHistoryID.Text);
                _btnClearHistoricID.Visible = _llExport.Enabled;
            }
        }

        private void BtnClearHistoricIdClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
            // Clearing fires TxtHistoryIdChanged, which disables both links again.
            _txtHistoryID.Text = "";
        }
        }

        /// <summary>
        /// Uses the same ID parsing and path lookup as LlShowHistoryEveClicked. Here, though, a bad
        /// ID or a missing file returns without any message.
        /// </summary>
        private void LlExportClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(_txtHistoryID.Text))
                {
                    XMessageBox.Show("Es muss eine ID angegeben werden.", "ID");
                    return;
                }

                uint result;
                if (!UInt32.TryParse(_txtHistoryID.Text, out result))
                {
                    return;
                }

                string path = DlgDatenschutzdialog.GetPathEve(result, "HistorischeEinverständnis.pdf");
                if (!File.Exists(path)) return;

                // The suggested file name uses the trimmed ID text: entering 42 proposes
                // "HistorischeEinverständnis_42.pdf".
                _saveFileDialog.FileName = "HistorischeEinverständnis_" + _txtHistoryID.Text.Trim() + ".pdf";
                _saveFileDialog.DefaultExt = ".pdf";
                _saveFileDialog.Title = "Zielverzeichnis auswählen";

                // Any result other than OK abandons the export.
                if (_saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    // The overwrite flag replaces an existing target file. Failures are only
                    // logged, with both paths and the exception message, and the user sees
                    // nothing.
                    File.Copy(path, _saveFileDialog.FileName, true);
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("Die Datei {0} konnte nicht unter {1} gespeichert werden, weil {2}.", path, _saveFileDialog.FileName, exception.Message);
                }
            }
        }

        /// <summary>
        /// Maskiert einfache Anführungszeichen für die Verwendung in einem SQL-Zeichenkettenliteral
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so a value can sit inside '...' in the query text: a'b
            // becomes a''b. A null value comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void BtnHelpClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Same help anchor as the F1 shortcut in OnKeyDown.
                DlgCfgManager.OnHelp("dsgvo.htm#ReportsUndSuchen");
            }
        }

        private void TxtBetroffenePersonReportChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnDeleteBetroffenePersonReport.Visible = !string.IsNullOrEmpty(_txtBetroffenePersonReport.Text);
                // Same coupling as the search boxes: text ticks report 7, and emptying the box
                // unchecks it without checking another report.
                _rbReport7.Checked = _btnDeleteBetroffenePersonReport.Visible;
            }
        }

        private void BtnDeleteBetroffenePersonReportClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _txtBetroffenePersonReport.Text = "";
            }
        }

        private void BtnSelectBetroffenePersonReportClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                string person;
                // Shares _lstBetroffenePersonen with the search picker. Writing the box fires
                // TxtBetroffenePersonReportChanged, which selects report 7.
                if (DlgPersonenliste.SelectPerson(ref _lstBetroffenePersonen, out person))
                {
                    _txtBetroffenePersonReport.Text = person;
                }
            }
        }
    }
}
