/*
 * Builds the hover help of the audit settings panel. A single method first calls ClearToolTips and
 * then calls AdditionalToolTip once per control, pairing a checkbox, link label, count label,
 * button or state icon with a German text, grouped by the tabs the panel shows. Multi-line texts
 * are built by joining literals with Environment.NewLine, and a doubled NewLine produces an empty
 * separator line. The whole sequence runs inside a using block holding a tracer from LogManager
 * for the panel's Logger. MainDialog.UpdateTooltips is always the last call, so clearing comes
 * first, the panel's own texts follow, and the dialog-level update closes the pass.
 */
using System;
using System.Windows.Forms;

using com.mivenia.framework.common.logging;

using com.mivenia.framework.common;
using com.mivenia.telvoBex.settingpanel.@base;


namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public partial class DlgAudit : SettingPanelBase
    {
        #region Tooltips

        /// <summary>
        /// Rebuilds every tooltip text of the audit panel in one fixed sequence of calls. It takes
        /// no input and returns nothing, and all texts are string literals, so two calls issue
        /// exactly the same calls with the same arguments. A control only gets help text if it is
        /// named in one of the calls below, so a control added to the panel needs its own
        /// AdditionalToolTip line here.
        /// </summary>
        private void UpdateTooltips()
        {
            // The using block guarantees the tracer is disposed when the method leaves, whether it
            // finishes normally or an AdditionalToolTip or UpdateTooltips call throws. Every other
            // statement in the method sits inside this block, so the tracer's lifetime spans the
            // whole rebuild.
            using (var tracer = LogManager.GetTracer(Logger))
            {
                // Called before any AdditionalToolTip so that whatever it resets cannot touch the
                // texts registered below. Moving it after the registrations would apply it to the
                // freshly added entries as well.
                ClearToolTips();
                
                // Buttons des Tab Parameter.

                AdditionalToolTip(_btnCheckNoneParams, "Alle abwählen");
                // Select-all partner of the deselect-all button just above; both belong to the
                // parameter tab and get one-line texts without Environment.NewLine. The extension
                // category tab further down has its own pair, _btnCheckNone and _btnCheckAll, with
                // longer texts, so the two pairs must not be confused when renaming controls.
                AdditionalToolTip(_btnCheckAllParams, "Alle auswählen");

                // Tab 1: Parameter

                AdditionalToolTip(_chkAuditParamAllgemeinDuplikate,
                    "Beim Audit wird analysiert, ob versehentlich Bilder und Videos mehrfach importiert wurden." + Environment.NewLine +
                    "Diese können anschließend bei der Optimierung aus der Datenbank exportiert werden." + Environment.NewLine +
                    Environment.NewLine +
                    "Mehrfach importierte Assets erhöhen den Aufwand der Archivierung / Beschriftung " + Environment.NewLine +
                    "und verbrauchen unnötig Speicherplatz");

                // Parameter checkbox texts share one layout: what the audit analyses, how the
                // findings can be reached afterwards, an empty line from the doubled
                // Environment.NewLine, then why the finding matters. Traced for this text: s1 + NL
                // + s2 + NL + NL + s3 + NL + s4 gives the lines s1, s2, an empty line, s3 and s4,
                // so five lines with the third one blank.
                AdditionalToolTip(_chkAuditParamAllgemeinUnbeschriftet,
                    "Beim Audit wird analysiert, welche Bilder und Videos noch gar nicht beschriftet wurden." + Environment.NewLine +
                    "Auf diese kann anschließend in mivenia Classic über eine neue Erweiterungs-Kategorie zugegriffen werden." + Environment.NewLine +
                    Environment.NewLine +
                    "Unbeschriftete Assets wurden vermutlich einfach vergessen, sie werden so kaum gefunden und " + Environment.NewLine +
                    "nicht genutzt");

                // The final sentence is split over two literals joined by Environment.NewLine, so
                // the visible break falls mid-sentence. Breaks in these texts are manual and set
                // only by where the literals are cut; rewording a sentence means placing the
                // NewLine again by hand, because the text is not wrapped here.
                AdditionalToolTip(_chkAuditParamAllgemeinOhneKategorie,
                    "Beim Audit wird analysiert, welchen Bildern und Videos keine Kategorie zugeordnet wurde." + Environment.NewLine +
                    "Auf diese kann anschließend in mivenia Classic über eine neue Erweiterungs-Kategorie zugegriffen werden." + Environment.NewLine +
                    Environment.NewLine +
                    "Kategorien sind das wichtigste Ordnungskriterium und sehr hilfreich bei Drilldown Suchen (Baumsuche)" + Environment.NewLine +
                    "und sollten darum bei jedem Asset genutzt werden.");

                // Unlike its neighbours this text has no blank separator line: three lines, the
                // second and third forming one sentence. The literal ending in
                // "Erweiterungs-Kategorie " keeps its trailing space before the NewLine, so the
                // second line ends with a space in the resulting string.
                AdditionalToolTip(_chkAuditParamAllgemeinOhneAutor,
                    "Analyse aller Bilder und Videos bei denen kein Autor (Fotograf) angegeben wurde." + Environment.NewLine +
                    "Auf diese kann anschließend in mivenia Classic über eine neue Erweiterungs-Kategorie " +  Environment.NewLine +
                    "zugegriffen werden, um die Beschriftung gezielt zu ergänzen.");

                // The second sentence, linking a missing capture date to an import without EXIF
                // evaluation, appears word for word again in the EXIF checkbox text below. Both
                // suggest reading the EXIF data again as a remedy, so a change to that wording
                // should be made in both places to keep the two texts consistent.
                AdditionalToolTip(_chkAuditParamAllgemeinOhneDatum,
                    "Analyse aller Bilder und Videos ohne Angabe eines Aufnahmedatums" + Environment.NewLine +
                    "Diese Assets wurden eventuell mit falschen Parametern importiert (ohne Auswertung der EXIF-Daten)" + Environment.NewLine +
                    Environment.NewLine +
                    "Über eine neue Erweiterungs-Kategorie kann darauf schnell zugegriffen werden,  " + Environment.NewLine +
                    "um das Bild-Datum zu ergänzen oder um die EXIF Daten erneut einzulesen.");

                // Same five-line pattern as the date text: analysis, likely cause, empty line,
                // then the two-line note that a new extension category gives quick access for
                // adding a location. The literal before the break ends in two spaces, which remain
                // in the string ahead of the NewLine.
                AdditionalToolTip(_chkAuditParamAllgemeinOhneOrt,
                    "Analyse aller Bilder und Videos ohne jegliche Ortsangabe" + Environment.NewLine +
                    "Eventuell wurde der Archivar bei der Beschriftung unterbrochen und es ist in Vergessenheit geraten" + Environment.NewLine +
                    Environment.NewLine +
                    "Über eine neue Erweiterungs-Kategorie kann darauf schnell zugegriffen werden,  " + Environment.NewLine +
                    "um eine Ortsangabe zu ergänzen.");

                // The longest parameter text. s1 + NL + s2 + NL + s3 + NL + NL + s4 + NL + s5
                // yields six lines: three explaining lines, an empty line, and two lines naming
                // the remedies of deleting the images or reading the EXIF data again.
                AdditionalToolTip(_chkAuditParamAllgemeinOhneExif,
                    "Analyse aller Bilder und ohne jegliche EXIF Daten" + Environment.NewLine +
                    "Diese Assets wurden eventuell mit falschen Parametern importiert (ohne Auswertung der EXIF-Daten)" + Environment.NewLine +
                    "oder es handelt sich um Bilder ggf. von schlechter Qualität, die versehentlich importiert wurden." + Environment.NewLine +
                    Environment.NewLine +
                    "Über eine neue Erweiterungs-Kategorie kann darauf schnell zugegriffen werden,  " + Environment.NewLine +
                    "um die Bilder zu löschen oder um die EXIF Daten erneut einzulesen.");

                // This text introduces approval ("Genehmigung") as the way to exclude single
                // assets from the audit check. The same idea returns in the roadmap and extension
                // category texts further down, which offer reviewing and approving, and resetting
                // approvals, so the wording across those groups refers to one shared concept.
                AdditionalToolTip(_chkAuditParamAllgemeinGeringeAufloesung,
                    "Analyse aller Bilder in geringer Auflösung oder Dimension" + Environment.NewLine +
                    "Diese Assets wurden entweder versehentlich importiert da sie kaum veröffentlicht werden können. " + Environment.NewLine +
                    Environment.NewLine +
                    "Über eine neue Erweiterungs-Kategorie kann darauf schnell zugegriffen werden,  " + Environment.NewLine +
                    "um die Bild zu löschen oder um sie aus der Auditprüfung durch Genehmigung auszuschließen");

                // Personenbeschriftung

                AdditionalToolTip(_chkAuditParamPersonenDsgvo,
                    "Beim Audit wird analysiert, ob die Regeln der Datenschutz Grundverordnung eingehalten wurden." + Environment.NewLine +
                    "Also ob Bilder mit abgebildeten Personen mit gültigen Einverständniserklärungen verknüpft wurden." + Environment.NewLine +
                    Environment.NewLine +
                    "Schalten Sie diese Option aus, wenn für Sie die DSGVO nicht relevant ist, z.B. weil Ihre Bilder " + Environment.NewLine +
                    "nicht öffentlich verwendet, oder weil keine Personenbilder archiviert werden.");

                // Personal-data checks start with the DSGVO checkbox just above; DSGVO is the
                // German name of the EU General Data Protection Regulation. That text tells the
                // user to turn the option off when the regulation does not apply. This text and
                // the author text below both justify removal with the legal duty to delete data,
                // and end after a blank line.
                AdditionalToolTip(_chkAuditParamPersonenNichtReferenziert,
                    "Beim Audit wird analysiert, ob in der Datenbank Personen gibt, die nicht referenziert werden." + Environment.NewLine +
                    "Hierbei kann es sich um ehemalige Mitarbeiter handeln, zu denen keine Bilder mehr existieren." + Environment.NewLine +
                    Environment.NewLine +
                    "Diese Personen können einfach entfernt werden, um der gesetzlichen Löschpflicht nachzukommen.");

                // Parallel to the unreferenced-persons text above, with the same four-line
                // structure: two explaining lines, an empty line, and the closing sentence about
                // the legal deletion duty. Only the subject changes, from persons without
                // references to authors who no longer have any image assigned.
                AdditionalToolTip(_chkAuditParamPersonenAutorOhneAsset,
                    "Beim Audit wird analysiert, ob es Autoren gibt, denen kein Bild mehr zugeordnet ist." + Environment.NewLine +
                    "Das kann vorkommen, wenn die Bilder eines Autoren gelöscht wurden." + Environment.NewLine +
                    Environment.NewLine +
                    "Diese Autoren können einfach entfernt werden, um der gesetzlichen Löschpflicht nachzukommen.");

                // A single literal with no Environment.NewLine, so this tooltip is one line. It is
                // the person counterpart of the typography texts for categories, locations and
                // keywords, which additionally mention the lexicon and are therefore longer.
                AdditionalToolTip(_chkAuditParamPersonenTypografie,
                    "Beim Audit wird analysiert, ob es Vornamen mit Rechtschreibfehlern gibt.");

                // Kategoriebeschriftung

                AdditionalToolTip(_txtMinSelectivity,
                    "Die Mindest-Selektivität von Kategoprien bestimmt wie viele Bilder einer Kategorie" + Environment.NewLine +
                    "zugeordnet sein sollten, um die Qualitätsmetrik zu erfüllen." + Environment.NewLine +
                    "Je höher der Promillewert ist, umso mehr Bilder müssen zugeordnet sein - das reduziert " + Environment.NewLine +
                    "die Anzahl der Kategorien und sorgt für besseren Drilldown bei der Baumsuche.");

                // The selectivity text on _txtMinSelectivity just above describes the value as per
                // mille and states that a higher value requires more images per category, which
                // reduces the number of categories. This unreferenced-categories text then uses
                // the usual analysis, cause, blank line, consequence layout and points to the
                // usage concept document by name.
                AdditionalToolTip(_chkAuditParamKategorienNichtReferenziert,
                    "Beim Audit wird analysiert, ob es Kategorien gibt, denen kein Asset zugeordnet ist." + Environment.NewLine +
                    "Das kann in der Anfangsphase passieren, wenn Kategorien erfasst, aber noch keine Bilder importiert wurden" + Environment.NewLine +
                    Environment.NewLine +
                    "Später erschweren unnötige Kategorien die Archivierung, da diese beim Import berücksichtigt werden sollten" + Environment.NewLine +
                    "wenn die empfohlenen Archivierungsregeln beachtet werden (siehe Nutzungskonzept)");

                // This temporary-node text exists three times, for categories here and for
                // locations and keywords below, and differs only in the noun: Kategorien, Orte,
                // Begriffe. All three name the import option 'Neue Begriffe gruppieren' in quotes,
                // so renaming that option in the interface calls for updating all three literals.
                AdditionalToolTip(_chkAuditParamKategorienTemporaereKnoten,
                    "Beim Audit wird analysiert, ob es Kategorien unterhalb von temporären Datumsknoten gibt." + Environment.NewLine +
                    "Diese werden beim Import automatisch erzeugt, wenn die Option 'Neue Begriffe gruppieren' gewählt wurde" + Environment.NewLine +
                    Environment.NewLine +
                    "Es gehört zu den regelmäßigen Aufgaben des Arhivars, diese Kategorien an die passende Stelle im Baum" + Environment.NewLine +
                    "zu verschieben, sie ggf. umzubenennen oder sie zu löschen (siehe Nutzungskonzept)");

                // "Siehe Tooltip dort" refers the user to the selectivity field's tooltip above,
                // so the two texts depend on each other: if the meaning or unit of the minimum
                // selectivity changes, both strings need to change together or this one will point
                // to outdated help.
                AdditionalToolTip(_chkAuditParamKategorienSelektivitaet,
                    "Beim Audit wird analysiert, ob es Kategorien mit zu geringer Selektivität gibt." + Environment.NewLine +
                    "Die gewünschte Selektivität können Sie oben vorgeben, siehe Tooltip dort" + Environment.NewLine +
                    Environment.NewLine +
                    "Kategorien mit zu geringer Selektivität erhöhen den Archivierungsaufwand und verringern die " + Environment.NewLine +
                    "Recherche-Performance bei Drilldown Suchen (Baumsuche)");

                // The typography texts for categories, locations and keywords are the same apart
                // from the noun and offer renaming or adding the spelling to the lexicon. The
                // lexicon itself is reached through _btnShowLexikon near the end of this method,
                // whose text describes showing and editing the user lexicon.
                AdditionalToolTip(_chkAuditParamKategorienTypografie,
                    "Beim Audit wird analysiert, ob es Kategorien mit Schreibfehlern gibt." + Environment.NewLine +
                    "Sie können die Kategorien dann gleich umbenennen oder die spezielle Schreibweise in  " + Environment.NewLine +
                    "das Lexikon mit aufnehmen");

                // Ortsbeschriftung

                AdditionalToolTip(_chkAuditParamOrteTemporaereKnoten,
                    "Beim Audit wird analysiert, ob es Orte unterhalb von temporären Datumsknoten gibt." + Environment.NewLine +
                    "Diese werden beim Import automatisch erzeugt, wenn die Option 'Neue Begriffe gruppieren' gewählt wurde" + Environment.NewLine +
                    Environment.NewLine +
                    "Es gehört zu den regelmäßigen Aufgaben des Arhivars, diese Orte an die passende Stelle im Baum" + Environment.NewLine +
                    "zu verschieben, sie ggf. umzubenennen oder sie zu löschen (siehe Nutzungskonzept)");

                // Four lines: analysis, cause in the early phase, empty line, and the later
                // meaning of unused locations. The first literal ends with two full stops, which
                // stay in the string as written.
                AdditionalToolTip(_chkAuditParamOrteNichtReferenziert,
                    "Beim Audit wird analysiert, ob es Orte gibt, denen kein Bild zugeordnet wurde.." + Environment.NewLine +
                    "Das kann in der Anfangsphase passieren, wenn Orte erfasst, aber noch keine Bilder importiert wurden" + Environment.NewLine +
                    Environment.NewLine +
                    "Später deuten ungenutzte Ortsangaben auf einen Baum mit Optimierungspotenzial hin (siehe Nutzungskonzept)");

                // Same wording as the category typography text, with Orte instead of Kategorien.
                // The last two literals form one sentence broken after "in", and the first of them
                // keeps two trailing spaces before the NewLine.
                AdditionalToolTip(_chkAuditParamOrteTypografie,
                    "Beim Audit wird analysiert, ob es Orte mit Schreibfehlern gibt." + Environment.NewLine +
                    "Sie können die Orte dann gleich umbenennen oder die spezielle Schreibweise in  " + Environment.NewLine +
                    "das Lexikon mit aufnehmen");

                // Schlagwörter

                AdditionalToolTip(_chkAuditParamSchlagworteTemporaereKnoten,
                    "Beim Audit wird analysiert, ob es Schlagworte unterhalb von temporären Datumsknoten gibt." + Environment.NewLine +
                    "Diese werden beim Import automatisch erzeugt, wenn die Option 'Neue Begriffe gruppieren' gewählt wurde" + Environment.NewLine +
                    Environment.NewLine +
                    "Es gehört zu den regelmäßigen Aufgaben des Arhivars, diese Begriffe an die passende Stelle im Baum" + Environment.NewLine +
                    "zu verschieben, sie ggf. umzubenennen oder sie zu löschen (siehe Nutzungskonzept)");

                // Seven lines including one empty line: the unnecessary-keyword check covers
                // keywords also kept as locations, categories or persons. The text leaves the
                // handling to the author of the usage concept. The three trees it lists match the
                // roadmap keyword labels below that compare keywords with categories, locations,
                // names and surnames.
                AdditionalToolTip(_chkAuditParamSchlagworteNichtNoetig,
                    "Beim Audit wird analysiert, ob es unnötige Schlagworte  gibt." + Environment.NewLine +
                    "Das kann beispielsweise sein, wenn Orte, Kategorien oder Personen sowohl im jeweiligen Bereich" + Environment.NewLine +
                    "(Ortbaum, Kategoriebaum, Personenverzeichnis) erfasst und zudem als Schlagworte gepflegt wurden." + Environment.NewLine +
                    Environment.NewLine +
                    "Unnötige Schlagworte haben kaum Nachteile und es liegt in der Verantwortung des" + Environment.NewLine +
                    "Autors des Nutzungskonzepts, wie damit umgegangen werden soll");

                // Shorter than its parallel texts: the blank line follows straight after the first
                // sentence, because there is no cause sentence. s1 + NL + NL + s2 + NL + s3 gives
                // s1, an empty line, s2 and s3.
                AdditionalToolTip(_chkAuditParamSchlagworteNichtReferenziert,
                    "Beim Audit wird analysiert, ob es Schlagworte  gibt, denen kein Asset zugeordnet wurde." + Environment.NewLine +
                    Environment.NewLine +
                    "Nicht referenzierte Schlagworte haben kaum Nachteile und es liegt in der Verantwortung des" + Environment.NewLine +
                    "Autors des Nutzungskonzepts, wie damit umgegangen werden soll");

                // The keyword member of the three matching typography texts. Keeping the three
                // together matters because the roadmap labels further down have a matching set of
                // typo texts that describe showing and correcting potential spelling mistakes for
                // the same three areas.
                AdditionalToolTip(_chkAuditParamSchlagworteTypografie,
                    "Beim Audit wird analysiert, ob es Schlagworte mit Schreibfehlern gibt." + Environment.NewLine +
                    "Sie können die Schlagworte dann gleich umbenennen oder die spezielle Schreibweise in  " + Environment.NewLine +
                    "das Lexikon mit aufnehmen");

                // Link-Labels im Slider

                AdditionalToolTip(_llAdjustParams,
                    "Wechsel zur Anpassung der Audit-Parameter");
                // One of three slider link labels with one-line texts. This one mentions
                // re-running the audit after a change of parameters or asset approvals, the two
                // inputs the other texts in this method describe as changing the audit result.
                AdditionalToolTip(_llReDoAudit,
                    "Audit nach geänderten Parametern oder Asset-Genehmigungen erneut ausführen");
                // Switches to the data quality trend. The chart tab's refresh button further down
                // has its own text about reading the data again from the database.
                AdditionalToolTip(_llShowTrend,
                    "Wechsel zur Anzeige des Trends der Datenqualität");

                // Übersicht

                AdditionalToolTip(_overviewStateOptimalIcon,
                    "Der Gesamtzustand Ihrer Datenqualität ist optimal" + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // State icons come in sets of four levels: optimal, could improve, should improve,
                // must improve. There are six sets, for the overview and for the general, person,
                // category, location and keyword tabs, which makes 24 icon texts. Every one ends
                // with an empty line and the same click-for-details sentence.
                AdditionalToolTip(_overviewCouldImproveIcon,
                    "Der Gesamtzustand Ihrer Datenqualität ist sehr gut, es wurden" + Environment.NewLine +
                    "nur wenige Findings ermittelt, die man bei Gelegenheit verbessern könnte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // The middle levels differ only in the second line: "nur wenige Findings" with
                // "bei Gelegenheit" for could-improve, "einige Findings" for should-improve. The
                // first line names the level, so a new wording of the levels has to be repeated
                // across all six sets.
                AdditionalToolTip(_overviewShouldImproveIcon,
                    "Der Gesamtzustand Ihrer Datenqualität ist in Ordnnung, es wurden" + Environment.NewLine +
                    "allerdings einige Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // The must-improve level is the only one that also names wrongly chosen parameters
                // as a possible cause besides many findings. Its first line is the longest in each
                // set because it carries that extra clause.
                AdditionalToolTip(_overviewMustImproveIcon,
                    "Der Gesamtzustand Ihrer Datenqualität deutet auf falsch gewählte Parameter hin oder" + Environment.NewLine +
                    "es wurden sehr viele Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");

                // Tab Assets (General)

                AdditionalToolTip(_generalStateOptimalIcon,
                    "Der Gesamtzustand der allgemeinen Daten ist optimal" + Environment.NewLine +
                     Environment.NewLine +
                     "Klicken Sie hier für weitere Details.");
                // General-data set, same four texts as the overview set with "der allgemeinen
                // Daten" in place of "Ihrer Datenqualität". The optimal text just above has only
                // three lines: s1, an empty line, and the click sentence.
                AdditionalToolTip(_generalCouldImproveIcon,
                    "Der Gesamtzustand der allgemeinen Daten ist sehr gut, es wurden" + Environment.NewLine +
                    "nur wenige Findings ermittelt, die man bei Gelegenheit verbessern könnte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Should-improve text of the general set. Apart from the subject it is identical
                // to the overview version, including its spelling, so any search-and-replace
                // across these sets touches six copies.
                AdditionalToolTip(_generalShouldImproveIcon,
                    "Der Gesamtzustand der allgemeinen Daten ist in Ordnnung, es wurden" + Environment.NewLine +
                    "allerdings einige Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Must-improve text of the general set: two content lines, an empty line and the
                // click sentence, making four lines in the string.
                AdditionalToolTip(_generalMustImproveIcon,
                    "Der Gesamtzustand der allgemeinen Daten deutet auf falsch gewählte Parameter hin oder" + Environment.NewLine +
                    "es wurden sehr viele Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");

                // Tab Personen

                AdditionalToolTip(_personStateOptimalIcon,
                    "Der Gesamtzustand der Personendaten und deren Verwendung ist optimal" + Environment.NewLine +
                     Environment.NewLine +
                     "Klicken Sie hier für weitere Details.");
                // Person set: the subject becomes the person data and its use. The text otherwise
                // matches the could-improve texts of the other sets line for line.
                AdditionalToolTip(_personCouldImproveIcon,
                    "Der Gesamtzustand der Personendaten und deren Verwendung ist sehr gut, es wurden" + Environment.NewLine +
                    "nur wenige Findings ermittelt, die man bei Gelegenheit verbessern könnte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Should-improve text for persons; same layout as the other should-improve texts:
                // two lines, a blank line, and the click hint.
                AdditionalToolTip(_personShouldImproveIcon,
                    "Der Gesamtzustand der Personendaten und deren Verwendung ist in Ordnnung, es wurden" + Environment.NewLine +
                    "allerdings einige Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Must-improve text for persons. The first line here is noticeably longer than in
                // other sets because the subject phrase is longer and no manual break was added
                // inside it.
                AdditionalToolTip(_personMustImproveIcon,
                    "Der Gesamtzustand der Personendaten und deren Verwendung deutet auf falsch gewählte Parameter hin oder" + Environment.NewLine +
                    "es wurden sehr viele Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");

                // Tab Kategorien

                AdditionalToolTip(_categoryStateOptimalIcon,
                    "Der Gesamtzustand der Kategorien und deren Verwendung ist optimal" + Environment.NewLine +
                     Environment.NewLine +
                     "Klicken Sie hier für weitere Details.");
                // Category set, could-improve level. The matching optimal text just above is
                // registered first, as in every set, so each set is filled in level order from
                // optimal to must-improve.
                AdditionalToolTip(_categoryCouldImproveIcon,
                    "Der Gesamtzustand der Kategorien und deren Verwendung ist sehr gut, es wurden" + Environment.NewLine +
                    "nur wenige Findings ermittelt, die man bei Gelegenheit verbessern könnte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Should-improve text for categories; only the subject phrase differs from the
                // other sets.
                AdditionalToolTip(_categoryShouldImproveIcon,
                    "Der Gesamtzustand der Kategorien und deren Verwendung ist in Ordnnung, es wurden" + Environment.NewLine +
                    "allerdings einige Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Must-improve text for categories, closing the category icon set.
                AdditionalToolTip(_categoryMustImproveIcon,
                    "Der Gesamtzustand der Kategorien und deren Verwendung deutet auf falsch gewählte Parameter hin oder" + Environment.NewLine +
                    "es wurden sehr viele Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");

                // Tab Orte

                AdditionalToolTip(_locationStateOptimalIcon,
                    "Der Gesamtzustand der Ortsangaben und deren Verwendung ist optimal" + Environment.NewLine +
                     Environment.NewLine +
                     "Klicken Sie hier für weitere Details.");
                // Location set, could-improve level, with "Ortsangaben" as the subject.
                AdditionalToolTip(_locationCouldImproveIcon,
                    "Der Gesamtzustand der Ortsangaben und deren Verwendung ist sehr gut, es wurden" + Environment.NewLine +
                    "nur wenige Findings ermittelt, die man bei Gelegenheit verbessern könnte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Should-improve text for locations, same layout as the other five sets.
                AdditionalToolTip(_locationShouldImproveIcon,
                    "Der Gesamtzustand der Ortsangaben und deren Verwendung ist in Ordnnung, es wurden" + Environment.NewLine +
                    "allerdings einige Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Must-improve text for locations.
                AdditionalToolTip(_locationMustImproveIcon,
                    "Der Gesamtzustand der Ortsangaben und deren Verwendung deutet auf falsch gewählte Parameter hin oder" + Environment.NewLine +
                    "es wurden sehr viele Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");

                // Tab Schlagworte

                AdditionalToolTip(_keywordStateOptimalIcon,
                    "Der Gesamtzustand der Schlagworte und deren Verwendung ist optimal" + Environment.NewLine +
                     Environment.NewLine +
                     "Klicken Sie hier für weitere Details.");
                // Keyword set, could-improve level; this is the sixth and last icon set.
                AdditionalToolTip(_keywordCouldImproveIcon,
                    "Der Gesamtzustand der Schlagworte und deren Verwendung ist sehr gut, es wurden" + Environment.NewLine +
                    "nur wenige Findings ermittelt, die man bei Gelegenheit verbessern könnte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Should-improve text for keywords.
                AdditionalToolTip(_keywordShouldImproveIcon,
                    "Der Gesamtzustand der Schlagworte und deren Verwendung ist in Ordnnung, es wurden" + Environment.NewLine +
                    "allerdings einige Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");
                // Must-improve text for keywords, completing the 24 state icon texts.
                AdditionalToolTip(_keywordMustImproveIcon,
                    "Der Gesamtzustand der Schlagworte und deren Verwendung deutet auf falsch gewählte Parameter hin oder" + Environment.NewLine +
                    "es wurden sehr viele Findings ermittelt, die man verbessern sollte." + Environment.NewLine +
                    Environment.NewLine +
                    "Klicken Sie hier für weitere Details.");

                // Roadmap mit den Ergebnissen des Audits
                // Roadmap Personen Labels

                AdditionalToolTip(_lblCountPersonsDsgvoMissing,
                    "Überprüfen der Assets mit Personen zu denen es keine DSGVO gibt " + Environment.NewLine +
                    "die bei den Auditprüfungen ignoriert werden" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Roadmap count labels in this block all end with the same two lines: a left click
                // shows the first 100 elements and a right click loads all of them. These texts
                // only describe that behaviour. If the click handling or the limit of 100 changes,
                // each of these literals has to change as well, because the number is written into
                // every string.
                AdditionalToolTip(_lblCountAssetsDsgvoExpired,
                    "Überprüfen der Assets mit Personen deren DSGVO abgelaufen sind " + Environment.NewLine +
                    "die bei den Auditprüfungen ignoriert werden" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // The approved-assets link is worded like the count labels around it but uses an
                // ll prefix. Its text is about reviewing and resetting approvals, which the text
                // says are ignored by the audit checks, the same exclusion the low-resolution
                // parameter text introduces.
                AdditionalToolTip(_llAuditApprovedAssets,
                    "Überprüfen und Zurücksetzen der genehmigten Assets " + Environment.NewLine +
                    "die bei den Auditprüfungen ignoriert werden" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Unlike the three DSGVO and approval texts above, this and the following asset
                // labels have a single description line before the two mouse lines, so each string
                // has three lines.
                AdditionalToolTip(_lblCountDuplicates,
                    "Überprüfen der Assets zu denen Duplikate erkannt wurden" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Asset count label for completely untagged assets; it corresponds to the untagged
                // parameter checkbox in the first tab and to _llCountOhneAlles among the extension
                // categories.
                AdditionalToolTip(_lblCountAssetsNotTagged,
                    "Überprüfen der komplett unbeschrifteten Assets" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Count label for assets without a category; paired with the no-category parameter
                // checkbox.
                AdditionalToolTip(_lblCountAssetsNoCategory,
                    "Überprüfen der Assets ohne Angabe einer Kategorie." + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Count label for assets without an author; the author is glossed as photographer,
                // as in the parameter text.
                AdditionalToolTip(_lblCountAssetsNoAutor,
                    "Überprüfen der Assets ohne Angabe eines Autors (Fotograf)." + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Count label for assets without a date; the invalid-date case has its own
                // extension category text further down.
                AdditionalToolTip(_lblCountAssetsNoDate,
                    "Überprüfen der Assets ohne Datumsangabe." + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Count label for assets without a location.
                AdditionalToolTip(_lblCountAssetsNoLocation,
                    "Überprüfen der Assets ohne Ortsangabe." + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Count label for assets without EXIF data; its description says Assets while the
                // control name says Images.
                AdditionalToolTip(_lblCountImagesNoExif,
                    "Überprüfen der Assets ohne EXIF-Daten." + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Last asset count label with the mouse hint; the category roadmap labels that
                // follow carry no mouse hint.
                AdditionalToolTip(_lblCountImagesLowRes,
                    "Überprüfen der Assets in geringer Auflösung" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Roadmap Kategorien Labels

                AdditionalToolTip(_llDetailsAssets,
                    "Wechsel zur Übersicht zum Datenbankstatus");

                // Category roadmap texts are one-liners without Environment.NewLine, and they
                // speak of showing and approving, or showing and correcting, instead of the left
                // and right click behaviour.
                AdditionalToolTip(_lblCountCategoriesNotAssigned,
                    "Anzeige und Genehmigung der Kategorien, die keinem Asset zugeordnet sind");

                // Count label for categories below the minimum selectivity set in
                // _txtMinSelectivity, whose tooltip explains that value.
                AdditionalToolTip(_lblCountCategoriesToLowSelectivity,
                    "Anzeige und Genehmigung der Kategorien mit zu geringer Selektivität");

                // Link to the distribution of categories over images; locations, persons and
                // keywords have matching Verteilung links.
                AdditionalToolTip(_llKategorienVerteilung,
                    "Anzeige der Kategorie-Verteilung auf Bilder");

                // Typo label for categories; it offers correction, while the approval-based labels
                // above offer approval.
                AdditionalToolTip(_lblCountCategoriesTypo,
                    "Anzeige und Korrektur der Kategorien mit potenziellen Schreibfehlern");

                // Approved categories, two lines; the same two-line text exists for locations and
                // keywords with only the noun changed.
                AdditionalToolTip(_lblCountCategoriesApproved,
                    "Überprüfen und Zurücksetzen der genehmigten Kategorien " + Environment.NewLine +
                    "die bei den Auditprüfungen ignoriert werden");

                // Roadmap Personen Labels

                AdditionalToolTip(_lblCountPersonsAuthorsWithoutImages,
                    "Anzeige der Autoren, die bei keinem Asset als Autor geführt werden");

                // The person block has its own roadmap comment heading for the second time; the
                // texts here are one-line displays with no approval wording.
                AdditionalToolTip(_lblCountPersonsNotReferenced,
                    "Anzeige der Personen, die keinem Asset zugeordnet sind");

                // Person distribution link, parallel to the category distribution link above.
                AdditionalToolTip(_llPersonenVerteilung,
                    "Anzeige der Personen-Verteilung auf Bilder");

                // Shows the IDs of expired DSGVO declarations of consent, whereas the asset-based
                // expired DSGVO label above is about the assets themselves.
                AdditionalToolTip(_lblCountPersonsDsgvoOutdated,
                    "Anzeige der IDs der abgelaufenen DSGVO Einverständniserklärungen");

                // Typo label for first names, matching the person typography checkbox in the
                // parameter tab.
                AdditionalToolTip(_lblCountNamesTypo,
                    "Anzeige der Personen-Vornamen mit potenziellen Schreibfehlern");

                // Roadmap Orte Labels

                AdditionalToolTip(_lblCountLocationsNotAssigned,
                    "Anzeige und Genehmigung der Orte, die keinem Asset zugeordnet sind");

                // Location distribution link; the line after this call holds only whitespace,
                // which has no effect.
                AdditionalToolTip(_llOrteVerteilung,
                    "Anzeige der Ort-Verteilung auf Bilder");
 
                // Typo label for locations.
                AdditionalToolTip(_lblCountLocationsTypo,
                    "Anzeige und Korrektur der Orte mit potenziellen Schreibfehlern");

                // Approved locations, two lines, same wording as the category and keyword
                // versions.
                AdditionalToolTip(_lblCountLocationsApproved,
                    "Überprüfen und Zurücksetzen der genehmigten Orte " + Environment.NewLine +
                    "die bei den Auditprüfungen ignoriert werden");

                // Schaltflächen für Tab Schlagworte

                AdditionalToolTip(_lblCountKeywordsSameCategories,
                    "Anzeige und Genehmigung der Schlagworte, die es genauso als Kategorien gibt");

                // The keyword labels check keywords against the other trees one by one:
                // categories, locations, first names, surnames, and dates. Each text offers
                // showing and approving.
                AdditionalToolTip(_lblCountKeywordsSameLocations,
                    "Anzeige und Genehmigung der Schlagworte, die es genauso als Orte gibt");

                // Keywords that also exist as person names.
                AdditionalToolTip(_lblCountKeywordsSameNames,
                    "Anzeige und Genehmigung der Schlagworte, die es genauso als Personen Namen gibt");

                // Keywords that also exist as person surnames; with the label above, the two name
                // parts are checked separately.
                AdditionalToolTip(_lblCountKeywordsSameSurnames,
                    "Anzeige und Genehmigung der Schlagworte, die es genauso als Personen Nachnamen gibt");

                // Keywords that are dates and, as the text says, would fit better as the image
                // date; the options tab has a removal option for these that asks the user to check
                // the image dates first.
                AdditionalToolTip(_lblCountKeywordsDates,
                    "Anzeige und Genehmigung der Schlagworte, die Datumsangaben sind und besser als Bilddatum erfasst sein könnten");

                // Keywords not assigned to any asset, matching the unreferenced keyword checkbox
                // of the parameter tab.
                AdditionalToolTip(_lblCountKeywordsNotAssigned,
                    "Anzeige und Genehmigung der Schlagworte, die keinem Asset zugeordnet sind");

                // Keyword distribution link.
                AdditionalToolTip(_llKeywordVerteilung,
                    "Anzeige der Schlagwort-Verteilung auf Bilder");
 
                // Typo label for keywords.
                AdditionalToolTip(_lblCountKeywordsTypo,
                    "Anzeige und Korrektur der Schlagworte mit potenziellen Schreibfehlern");

                // Approved keywords, the third of the matching two-line approval texts.
                AdditionalToolTip(_lblCountKeywordsApproved,
                    "Überprüfen und Zurücksetzen der genehmigten Schlagworte " + Environment.NewLine +
                    "die bei den Auditprüfungen ignoriert werden");

                // Tab Erweiterungs-Kategorien

                AdditionalToolTip(_btnCheckNone,
                    "Alle abwählen, um ggf. einzelne zur Erzeugung auszuwählen");
                // Second select-all button, this one for the extension category tab. Its text says
                // it selects all possible extension categories so they are created, while the
                // deselect text above frames deselecting as a step toward picking single ones.
                AdditionalToolTip(_btnCheckAll,
                    "Alle auswählen, um alle möglichen Erweiterungskategorien anzulegen");
                // The only text here in which a single literal after the blank line is long enough
                // to need wrapping; it has no manual NewLine, so the line length depends on how
                // the tooltip wraps, if at all.
                AdditionalToolTip(_llDestinationCategories,
                    "Legen Sie fest, wie die neu zu erzeugenden Kategorien heißen sollen" + Environment.NewLine +
                    Environment.NewLine +
                    "Sie können auch die zu den gewählten Erweiterungs-Kategorien verknüpften Assets mit Ihren bereits existierenden Kategorien verknüpfen, um diese zu aktualisieren.");
                
                // Two lines, the first broken after "und" inside one sentence.
                AdditionalToolTip(_btnCheckCreateCategories,
                    "Überprüfen Sie hiermit die zur gezielten Recherche und" + Environment.NewLine +
                    "zur Verbesserung der Datenqualität ausgewählten Erweiterungskategorien");

                // Size buckets are registered from largest to smallest: 200-300 kB, 100-200 kB, up
                // to 100 kB. The texts share endpoints, so on their own they do not settle whether
                // exactly 100 kB or 200 kB falls in the lower or upper bucket; any change to the
                // limits must be mirrored in these strings.
                AdditionalToolTip(_llCountSize200_300,
                    "Überprüfen und genehmigen der Assets mit einer Dateigröße von 200-300kB " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Middle file size bucket, 100 to 200 kB. An asset of 150 kB fits only this text's
                // range.
                AdditionalToolTip(_llCountSize100_200,
                    "Überprüfen und genehmigen der Assets mit einer Dateigröße von 100-200kB " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Smallest file size bucket, up to 100 kB.
                AdditionalToolTip(_llCountSize0_100,
                    "Überprüfen und genehmigen der Assets mit einer Dateigröße bis zu 100kB " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Width buckets, also from largest to smallest: 600-800, 400-600, up to 400
                // pixels. For example a 500-pixel-wide image fits only the 400-600 text, while 400
                // or 600 pixels sit on a shared endpoint.
                AdditionalToolTip(_llCountWidth600_800,
                    "Überprüfen und genehmigen der Assets mit einer Breite von 600-800 Pixeln " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Middle width bucket, 400 to 600 pixels.
                AdditionalToolTip(_llCountWidth400_600,
                    "Überprüfen und genehmigen der Assets mit einer Breite von 400-600 Pixeln " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Smallest width bucket, up to 400 pixels; nothing in these texts covers widths
                // above 800.
                AdditionalToolTip(_llCountWidth0_400,
                    "Überprüfen und genehmigen der Assets mit einer Breite bis zu 400 Pixeln " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Height buckets use other limits than the widths: 480-600, 300-480, up to 300
                // pixels. Editing them by copy from the width texts would therefore put wrong
                // numbers into the strings.
                AdditionalToolTip(_llCountHeight480_600,
                    "Überprüfen und genehmigen der Assets mit einer Höhe von 480-600 Pixeln " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Middle height bucket, 300 to 480 pixels.
                AdditionalToolTip(_llCountHeight300_480,
                    "Überprüfen und genehmigen der Assets mit einer Höhe von 300-480 Pixeln " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Smallest height bucket, up to 300 pixels.
                AdditionalToolTip(_llCountHeight0_300,
                    "Überprüfen und genehmigen der Assets mit einer Höhe von bis zu 300 Pixeln " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Video length buckets run upward in one-second steps: up to 1 s, then 1-2, 2-3,
                // 3-4 and 4-5 s. A 2.5-second video fits only the 2-3 text; longer videos than 5 s
                // have no bucket text here.
                AdditionalToolTip(_llCountVideoUnter1,
                    "Überprüfen und genehmigen der Videos mit einer Länge von bis zu 1 Sekunde " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Second video bucket, 1 to 2 seconds.
                AdditionalToolTip(_llCountVideo1bis2,
                    "Überprüfen und genehmigen der Videos mit einer Länge von 1 bis zu 2 Sekunden " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Third video bucket, 2 to 3 seconds.
                AdditionalToolTip(_llCountVideo2bis3,
                    "Überprüfen und genehmigen der Videos mit einer Länge von 2 bis zu 3 Sekunden " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Fourth video bucket, 3 to 4 seconds.
                AdditionalToolTip(_llCountVideo3bis4,
                    "Überprüfen und genehmigen der Videos mit einer Länge von 3 bis zu 4 Sekunden " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Last video bucket, 4 to 5 seconds.
                AdditionalToolTip(_llCountVideo4bis5,
                    "Überprüfen und genehmigen der Videos mit einer Länge von 4 bis zu 5 Sekunden " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Extension category texts for missing labelling follow, one per missing field:
                // everything, category, location, author, date, EXIF, keyword, visibility group.
                AdditionalToolTip(_llCountOhneAlles,
                    "Überprüfen und genehmigen der Assets ohne Beschriftung " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without a category.
                AdditionalToolTip(_llCountOhneKategorie,
                    "Überprüfen und genehmigen der Assets ohne Kategorie " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without a location.
                AdditionalToolTip(_llCountOhneOrt,
                    "Überprüfen und genehmigen der Assets ohne Ortsangabe " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without an author.
                AdditionalToolTip(_llCountOhneAutor,
                    "Überprüfen und genehmigen der Assets ohne Autor " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without a date; separate from the invalid-date bucket below.
                AdditionalToolTip(_llCountOhneDatum,
                    "Überprüfen und genehmigen der Assets ohne Datum " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // The only extension text with a validity rule: a date in the future or older than
                // 200 years counts as invalid. For example a date 250 years back is out of range
                // by the text. Four lines in total, including the two mouse lines.
                AdditionalToolTip(_llCountUngueltigesDatum,
                    "Überprüfen und genehmigen der Assets mit ungültigem Bild-Datum: " + Environment.NewLine +
                    "in der Zukunft oder älter als 200 Jahre" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without EXIF data.
                AdditionalToolTip(_llCountOhneExif,
                    "Überprüfen und genehmigen der Assets ohne EXIF Daten " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without keywords.
                AdditionalToolTip(_llCountOhneSchlagwort,
                    "Überprüfen und genehmigen der Assets ohne Schlagworte " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets without a visibility group.
                AdditionalToolTip(_llCountOhneSichtbarkeitsgruppe,
                    "Überprüfen und genehmigen der Assets ohne Sichtbarkeitsgruppe " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets showing persons without a DSGVO declaration of consent.
                AdditionalToolTip(_llCountOhneDsgvo,
                    "Überprüfen und genehmigen der Assets mit Personen ohne DSGVO EInverständniserklärung " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Assets with an expired DSGVO declaration of consent.
                AdditionalToolTip(_llCountExpiredDsgvo,
                    "Überprüfen und genehmigen der Assets abgelaufener DSGVO EInverständniserklärung " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Orientation and colour texts (portrait, landscape, square, monochrome) each add
                // an empty line and a two-line recommendation to keep the category permanently and
                // refresh it through the audit, making six lines before the mouse hint ends the
                // string.
                AdditionalToolTip(_llCountHochformat,
                    "Überprüfen und genehmigen der Bilder im Hochformat " + Environment.NewLine +
                    Environment.NewLine +
                    "Es wird empfohlen, diese Kategorie als eigene Kategorie zu führen und sie regelmäßig" + Environment.NewLine +
                    "über das Audit zu aktualisieren" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Landscape images, same six-line layout as the portrait text.
                AdditionalToolTip(_llCountQuerformat,
                    "Überprüfen und genehmigen der Bilder im Querformat " + Environment.NewLine +
                    Environment.NewLine +
                    "Es wird empfohlen, diese Kategorie als eigene Kategorie zu führen und sie regelmäßig" + Environment.NewLine +
                    "über das Audit zu aktualisieren" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Square images; the first line has no trailing space before the NewLine, unlike
                // the two texts above.
                AdditionalToolTip(_llCountQuadratformat,
                    "Überprüfen und genehmigen der quadratischen Bilder" + Environment.NewLine +
                    Environment.NewLine +
                    "Es wird empfohlen, diese Kategorie als eigene Kategorie zu führen und sie regelmäßig" + Environment.NewLine +
                    "über das Audit zu aktualisieren" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Monochrome images, the last of the four texts with the recommendation block.
                AdditionalToolTip(_llCountBlackWhite,
                    "Überprüfen und genehmigen der monochromen Bilder" + Environment.NewLine +
                    Environment.NewLine +
                    "Es wird empfohlen, diese Kategorie als eigene Kategorie zu führen und sie regelmäßig" + Environment.NewLine +
                    "über das Audit zu aktualisieren" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Person count buckets: none, 1, 2-3, 4-5, 6-8, more than 8. They are contiguous
                // in whole numbers, so each count matches exactly one text; for example 7 persons
                // falls in 6-8 and 9 in the last bucket.
                AdditionalToolTip(_llCountOhnePerson,
                    "Überprüfen und genehmigen der Assets ohne abgebildete Personen " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Exactly one person shown.
                AdditionalToolTip(_llCountPersons1,
                    "Überprüfen und genehmigen der Assets mit einer abgebildeten Person " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Two to three persons.
                AdditionalToolTip(_llCountPersons2_3,
                    "Überprüfen und genehmigen der Assets mit 2-3 abgebildeten Personen " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Four to five persons.
                AdditionalToolTip(_llCountPersons4_5,
                    "Überprüfen und genehmigen der Assets mit 4-5 abgebildeten Personen " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Six to eight persons.
                AdditionalToolTip(_llCountPersons6_8,
                    "Überprüfen und genehmigen der Assets mit 6-8 abgebildeten Personen " + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Large groups of more than eight persons; the control name says 9_plus for the
                // same limit.
                AdditionalToolTip(_llCountPersons9_plus,
                    "Überprüfen und genehmigen der Assets mit großen Personengruppen (mehr als 8)" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Portraits; separate from the person count buckets above.
                AdditionalToolTip(_llCountPortrait,
                    "Überprüfen und genehmigen der Assets mit Portraits" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Self-portraits, the last extension category text.
                AdditionalToolTip(_llCountSelbstPortrait,
                    "Überprüfen und genehmigen der Assets mit Selbst-Portraits" + Environment.NewLine +
                    "- linker Mausbutton zeigt die ersten 100 Elemente" + Environment.NewLine +
                    "- rechter Mausbutton lädt alle Elemente");

                // Tab Chart

                AdditionalToolTip(_btnRefreshChart,
                    "Daten erneut aus der Datenbank lesen und anzeigen");

                // Tab Reports

                AdditionalToolTip(_chkOptDatenbankOptimierung,
                    "Optimieren der Datenbankzugriffe (runstats/rebind)");

                // The options texts describe actions; this one asks the user to check first that
                // the images tagged with these keywords have matching image dates, three lines in
                // total.
                AdditionalToolTip(_chkOptRemoveRedundantKeywordsDates,
                    "Entfernt die Schlagworte, die redundant zum Bilddatum erfasst wurden" + Environment.NewLine +
                    "Bitte prüfen Sie vorher, ob die mit den Schlagworten beschrifteten Bilder über " + Environment.NewLine +
                    "passende Bilddatums-Angaben verfügen.");

                // Keywords identical to first or last names of persons.
                AdditionalToolTip(_chkOptRemoveRedundantKeywordsInPersons,
                    "Entfernt die Schlagworte, die identisch als Vor- oder Nachnamen bei Personen verwendet werden");

                // Keywords identical to locations.
                AdditionalToolTip(_chkOptRemoveRedundantKeywordsInLocations,
                    "Entfernt die Schlagworte, die identisch als Ortsangaben verwendet werden");

                // Keywords identical to categories.
                AdditionalToolTip(_chkOptRemoveRedundantKeywordsInCategories,
                    "Entfernt die Schlagworte, die identisch als Kategorien verwendet werden");

                // Empty structure nodes; categories, keywords and locations each get their own
                // option.
                AdditionalToolTip(_chkOptRemoveEmptyStructureCategories,
                    "Entfernt leere Strukturknoten in den Kategorien");

                // Empty structure nodes in keywords.
                AdditionalToolTip(_chkOptRemoveEmptyStructureWords,
                    "Entfernt leere Strukturknoten in den Schlagworten");

                // Empty structure nodes in locations.
                AdditionalToolTip(_chkOptRemoveEmptyStructureLocations,
                    "Entfernt leere Strukturknoten in den Orten");

                // Date structure nodes, again one option per tree.
                AdditionalToolTip(_chkOptRemoveDateStructureCategories,
                    "Entfernt Datums Strukturknoten in den Kategorien");

                // Date structure nodes in keywords.
                AdditionalToolTip(_chkOptRemoveDateStructureWords,
                    "Entfernt Datums Strukturknoten in den Schlagworten");

                // Date structure nodes in locations.
                AdditionalToolTip(_chkOptRemoveDateStructureLocations,
                    "Entfernt Datums Strukturknoten in den Orten");

                // Approving marked assets asks the user first and then refreshes the audit
                // results, according to the text.
                AdditionalToolTip(_llApproveMarkedAssets,
                    "Genehmigt die markierten Assets nach Rückfrage und aktualisiert die Audit-Ergebnisse");

                // Removal of the audit-created nodes, one option per tree, each with the same
                // second line about faster access via app and web.
                AdditionalToolTip(_chkOptRemoveAuditCategories,
                    "Entfernt die vom Audit erzeugten Auditknoten in Kategorien " + Environment.NewLine +
                    "Somit wird insbesondere der Zugriff via App und Web schneller und übersichtlicher");

                // Audit nodes in keywords.
                AdditionalToolTip(_chkOptRemoveAuditKeywords,
                    "Entfernt die vom Audit erzeugten Auditknoten in Schlagworten " + Environment.NewLine +
                    "Somit wird insbesondere der Zugriff via App und Web schneller und übersichtlicher");

                // Audit nodes in locations.
                AdditionalToolTip(_chkOptRemoveAuditLocations,
                    "Entfernt die vom Audit erzeugten Auditknoten in Orten " + Environment.NewLine +
                    "Somit wird insbesondere der Zugriff via App und Web schneller und übersichtlicher");

                // Unreferenced persons; the parameter tab's text ties their removal to the legal
                // deletion duty.
                AdditionalToolTip(_chkOptRemoveNotReferencedPersons,
                    "Entfernt die Personen, die nicht referenziert werden");

                // Unreferenced locations.
                AdditionalToolTip(_chkOptRemoveNotReferencedLocations,
                    "Entfernt die Orte, die nicht referenziert werden");

                // Unreferenced categories.
                AdditionalToolTip(_chkOptRemoveNotReferencedCategories,
                    "Entfernt die Kategorien, die nicht referenziert werden");

                // Unreferenced keywords.
                AdditionalToolTip(_chkOptRemoveNotReferencedKeywords,
                    "Entfernt die Schlagworte, die nicht referenziert werden");

                // Authors with no remaining assets.
                AdditionalToolTip(_chkOptRemoveNotUsedAutoren,
                    "Entfernt die Autoren, zu denen keine Assets mehr existieren");

                // DSGVO declarations that have no assets.
                AdditionalToolTip(_chkOptRemoveNotUsedDSGVO,
                    "Entfernt die DSGVO Einverständniserklärungen, zu denen es keine Assets gibt");

                // Duplicate removal text promises that the removed assets are exported with their
                // complete labelling as PAI and can be imported again.
                AdditionalToolTip(_chkOptDuplikatEntfernung,
                    "Entfernt mehrfach importierte Assets aus der Datenbank. Diese werden mit samt" + Environment.NewLine +
                    "der kompletten Beschriftung als PAI exportiert und können wieder importiert werden");

                // Categories below the minimum selectivity are converted into keywords instead of
                // being deleted, per the text.
                AdditionalToolTip(_chkOptMigrateCategoriesWithMinimalSelectivity,
                    "Konvertiert die Kategorien mit zu geringer Selektivität in Schlagworte");

                // Creates the extension categories selected on their tab.
                AdditionalToolTip(_chkOptCreateExtensionCategories,
                    "Erzeugt die ausgewählten Erweiterungskategorien, um damit die verknüpften Bilder überarbeiten zu können");

                // Report: Label Button Start Status

                AdditionalToolTip(_tsTipp,
                    "Zum Ermitteln des aktuellen Datenbank-Status - Hier klicken!");
                // _tsTipp above invites a click to get the database status; this link and
                // _llRunAudit carry the short form of that wording.
                AdditionalToolTip(_llKennzahlenErmitteln,
                    "Aktuellen Datenbank-Status ermitteln");
                // _llRunAudit gets the same text as the status link, so both controls show
                // identical help.
                AdditionalToolTip(_llRunAudit,
                    "Aktuellen Datenbank-Status ermitteln");
                AdditionalToolTip(_llKennzahlenErmitteln,
                    "Aktuellen Datenbank-Status ermitteln");

                // Marks all originals together with their duplicates for manual checking, as
                // described by the text.
                AdditionalToolTip(_llMarkDupl,
                    "Alle Originale mit ihren Duplikaten markieren, diese können dann manuell validiert werden");

                // Log - Rechter Bereich mit Button und Eingabefenster 

                AdditionalToolTip(_btnExportResult,
                    "Exportieren des Verarbeitungsprorokolls in eine Textdatei");

                // Clears the processing log; the export button above writes it to a text file.
                AdditionalToolTip(_btnClearLog,
                    "Verarbeitungsprorokoll löschen");

                // Shows and edits the user lexicon that the typography texts refer to.
                AdditionalToolTip(_btnShowLexikon,
                    "Benutzer-Lexikon anzeigen / bearbeiten");
                
                // The dialog-level update runs last, after all of this panel's texts are
                // registered and still inside the tracer scope, so it happens after every
                // AdditionalToolTip call of this pass.
                MainDialog.UpdateTooltips();
            }
        }

        #endregion
    }
}
