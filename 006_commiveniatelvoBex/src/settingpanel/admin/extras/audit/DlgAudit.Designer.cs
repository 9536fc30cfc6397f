using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.Properties;

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    public partial class DlgAudit
    {
        /// <summary>
        /// Legt die Bedienelemente an, die der Dialog benutzt: Kopfzeile, die fünf Schritte als Reiter
        /// (Parameter, Analyse, Erweiterung, Optimierung, Trend) und darunter Protokoll und Fortschritt.
        /// Die Reiter ordnen ihre Gruppen fließend an, die Gruppen ihre Zeilen untereinander.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();

            // Kopfzeile
            lblHeader = new Label { Name = "lblHeader", AutoSize = true, Font = new Font(Font.FontFamily, 12F, FontStyle.Bold) };
            lblDescription = new Label { Name = "lblDescription", AutoSize = true, MaximumSize = new Size(700, 0) };
            _lblEdition = Element<Label>("_lblEdition");
            _tsTipp = Symbol("_tsTipp", Resources.Tipps_32, "Tipp");
            _imgAnalyse = new PictureBox { Name = "_imgAnalyse", Image = Resources.AnalyzeDatabase, SizeMode = PictureBoxSizeMode.AutoSize };
            _imgExtension = new PictureBox { Name = "_imgExtension", Image = Resources.Kategorie, SizeMode = PictureBoxSizeMode.AutoSize };
            _imgPerformance = new PictureBox { Name = "_imgPerformance", Image = Resources.OptimizeDB, SizeMode = PictureBoxSizeMode.AutoSize };
            _llKennzahlenErmitteln = Element<LinkLabel>("_llKennzahlenErmitteln", "Kennzahlen ermitteln");
            var kopf = Fluss(FlowDirection.LeftToRight, _imgAnalyse, _imgExtension, _imgPerformance,
                Fluss(FlowDirection.TopDown, lblHeader, lblDescription), _lblEdition, _llKennzahlenErmitteln, _tsTipp);
            kopf.Dock = DockStyle.Top;

            // Schritt 1: Parameter
            _chkAuditParamAllgemeinDuplikate = Element<CheckBox>("_chkAuditParamAllgemeinDuplikate", "doppelte Assets");
            _chkAuditParamAllgemeinUnbeschriftet = Element<CheckBox>("_chkAuditParamAllgemeinUnbeschriftet", "unbeschriftete Assets");
            _chkAuditParamAllgemeinOhneKategorie = Element<CheckBox>("_chkAuditParamAllgemeinOhneKategorie", "Assets ohne Kategorie");
            _chkAuditParamAllgemeinOhneAutor = Element<CheckBox>("_chkAuditParamAllgemeinOhneAutor", "Assets ohne Autor");
            _chkAuditParamAllgemeinOhneDatum = Element<CheckBox>("_chkAuditParamAllgemeinOhneDatum", "Assets ohne Aufnahmedatum");
            _chkAuditParamAllgemeinOhneOrt = Element<CheckBox>("_chkAuditParamAllgemeinOhneOrt", "Assets ohne Ort");
            _chkAuditParamAllgemeinOhneExif = Element<CheckBox>("_chkAuditParamAllgemeinOhneExif", "Assets ohne EXIF-Daten");
            _chkAuditParamAllgemeinGeringeAufloesung = Element<CheckBox>("_chkAuditParamAllgemeinGeringeAufloesung", "Bilder mit geringer Auflösung");
            _chkAuditParamAllgemeinKurzeVideos = Element<CheckBox>("_chkAuditParamAllgemeinKurzeVideos", "sehr kurze Videos");
            _chkAuditParamKategorienNichtReferenziert = Element<CheckBox>("_chkAuditParamKategorienNichtReferenziert", "nicht zugeordnete Kategorien");
            _chkAuditParamKategorienTemporaereKnoten = Element<CheckBox>("_chkAuditParamKategorienTemporaereKnoten", "Kategorien unter Datumsknoten");
            _chkAuditParamKategorienTypografie = Element<CheckBox>("_chkAuditParamKategorienTypografie", "Typografie der Kategorien");
            _chkAuditParamKategorienSelektivitaet = Element<CheckBox>("_chkAuditParamKategorienSelektivitaet", "Kategorien mit geringer Selektivität");
            _txtMinSelectivity = new TextBox { Name = "_txtMinSelectivity", Width = 40 };
            _lblMinSeletivity = Element<Label>("_lblMinSeletivity");
            _chkAuditParamPersonenDsgvo = Element<CheckBox>("_chkAuditParamPersonenDsgvo", "DSGVO-Status der Personen");
            _chkAuditParamPersonenNichtReferenziert = Element<CheckBox>("_chkAuditParamPersonenNichtReferenziert", "nicht referenzierte Personen");
            _chkAuditParamPersonenAutorOhneAsset = Element<CheckBox>("_chkAuditParamPersonenAutorOhneAsset", "Autoren ohne Assets");
            _chkAuditParamPersonenTypografie = Element<CheckBox>("_chkAuditParamPersonenTypografie", "Typografie der Vornamen");
            _chkAuditParamOrteNichtReferenziert = Element<CheckBox>("_chkAuditParamOrteNichtReferenziert", "nicht zugeordnete Orte");
            _chkAuditParamOrteTemporaereKnoten = Element<CheckBox>("_chkAuditParamOrteTemporaereKnoten", "Orte unter Datumsknoten");
            _chkAuditParamOrteTypografie = Element<CheckBox>("_chkAuditParamOrteTypografie", "Typografie der Orte");
            _chkAuditParamSchlagworteNichtNoetig = Element<CheckBox>("_chkAuditParamSchlagworteNichtNoetig", "unnötige Schlagworte");
            _chkAuditParamSchlagworteNichtReferenziert = Element<CheckBox>("_chkAuditParamSchlagworteNichtReferenziert", "nicht zugeordnete Schlagworte");
            _chkAuditParamSchlagworteTemporaereKnoten = Element<CheckBox>("_chkAuditParamSchlagworteTemporaereKnoten", "Schlagworte unter Datumsknoten");
            _chkAuditParamSchlagworteTypografie = Element<CheckBox>("_chkAuditParamSchlagworteTypografie", "Typografie der Schlagworte");
            _btnCheckAllParams = Element<Button>("_btnCheckAllParams", "Alle auswählen");
            _btnCheckNoneParams = Element<Button>("_btnCheckNoneParams", "Alle abwählen");
            _btnShowLexikon = new PictureBox { Name = "_btnShowLexikon", Image = Resources.lexikon, SizeMode = PictureBoxSizeMode.AutoSize };
            _tabAuditParams = Seite("_tabAuditParams", "Parameter",
                Gruppe("Allgemein", _chkAuditParamAllgemeinDuplikate, _chkAuditParamAllgemeinUnbeschriftet, _chkAuditParamAllgemeinOhneKategorie,
                    _chkAuditParamAllgemeinOhneAutor, _chkAuditParamAllgemeinOhneDatum, _chkAuditParamAllgemeinOhneOrt, _chkAuditParamAllgemeinOhneExif,
                    _chkAuditParamAllgemeinGeringeAufloesung, _chkAuditParamAllgemeinKurzeVideos),
                Gruppe("Kategorien", _chkAuditParamKategorienNichtReferenziert, _chkAuditParamKategorienTemporaereKnoten, _chkAuditParamKategorienTypografie,
                    _chkAuditParamKategorienSelektivitaet, Zeile("Mindestselektivität:", _txtMinSelectivity, _lblMinSeletivity)),
                Gruppe("Personen", _chkAuditParamPersonenDsgvo, _chkAuditParamPersonenNichtReferenziert, _chkAuditParamPersonenAutorOhneAsset,
                    _chkAuditParamPersonenTypografie),
                Gruppe("Orte", _chkAuditParamOrteNichtReferenziert, _chkAuditParamOrteTemporaereKnoten, _chkAuditParamOrteTypografie),
                Gruppe("Schlagworte", _chkAuditParamSchlagworteNichtNoetig, _chkAuditParamSchlagworteNichtReferenziert,
                    _chkAuditParamSchlagworteTemporaereKnoten, _chkAuditParamSchlagworteTypografie),
                Fluss(FlowDirection.TopDown, _btnCheckAllParams, _btnCheckNoneParams, _btnShowLexikon));

            // Schritt 2: Analyse
            _lblCountAssets = Wert<Label>("_lblCountAssets");
            _llDetailsAssets = Element<LinkLabel>("_llDetailsAssets", "Details");
            _llAuditApprovedAssets = Wert<LinkLabel>("_llAuditApprovedAssets");
            _llApproveMarkedAssets = Element<LinkLabel>("_llApproveMarkedAssets", "Markierte Assets genehmigen");
            _lblCountDuplicates = Wert<LinkLabel>("_lblCountDuplicates");
            _lblCountDuplicatedAssets = Wert<Label>("_lblCountDuplicatedAssets");
            _lblCountDataRedundant = Wert<Label>("_lblCountDataRedundant");
            _lblCountAssetsNotTagged = Wert<LinkLabel>("_lblCountAssetsNotTagged");
            _lblCountAssetsNoAutor = Wert<LinkLabel>("_lblCountAssetsNoAutor");
            _lblCountImagesNoExif = Wert<LinkLabel>("_lblCountImagesNoExif");
            _lblCountAssetsNoDate = Wert<LinkLabel>("_lblCountAssetsNoDate");
            _lblCountAssetsNoCategory = Wert<LinkLabel>("_lblCountAssetsNoCategory");
            _lblCountAssetsNoLocation = Wert<LinkLabel>("_lblCountAssetsNoLocation");
            _lblCountImagesLowRes = Wert<LinkLabel>("_lblCountImagesLowRes");
            _lblCountVideosTooShort = Wert<LinkLabel>("_lblCountVideosTooShort");
            _lblCountPersonsDsgvoMissing = Wert<LinkLabel>("_lblCountPersonsDsgvoMissing");
            _lblCountAssetsDsgvoExpired = Wert<LinkLabel>("_lblCountAssetsDsgvoExpired");
            _lblCountGeneralOptimizePotential = Wert<Label>("_lblCountGeneralOptimizePotential");
            _generalStateOptimalIcon = Symbol("_generalStateOptimalIcon", Resources.StateOptimal_32, "optimal");
            _generalCouldImproveIcon = Symbol("_generalCouldImproveIcon", Resources.couldImprove, "kann verbessert werden");
            _generalShouldImproveIcon = Symbol("_generalShouldImproveIcon", Resources.shouldImprove, "sollte verbessert werden");
            _generalMustImproveIcon = Symbol("_generalMustImproveIcon", Resources.mustimprove, "muss verbessert werden");
            _lblCountCategoriesAll = Wert<Label>("_lblCountCategoriesAll");
            _lblCountCategoriesStructure = Wert<Label>("_lblCountCategoriesStructure");
            _lblCountCategoriesNodes = Wert<Label>("_lblCountCategoriesNodes");
            _lblCountCategoriesToplevel = Wert<Label>("_lblCountCategoriesToplevel");
            _lblCountCategoriesAssigned = Wert<Label>("_lblCountCategoriesAssigned");
            _lblCountCategoriesNotAssigned = Wert<LinkLabel>("_lblCountCategoriesNotAssigned");
            _lblCountCategoriesApproved = Wert<LinkLabel>("_lblCountCategoriesApproved");
            _lblCountCategoriesDateNodes = Wert<Label>("_lblCountCategoriesDateNodes");
            _lblUnderMinSelectitity = Element<Label>("_lblUnderMinSelectitity", "geringe Selektivität");
            _lblCountCategoriesToLowSelectivity = Wert<LinkLabel>("_lblCountCategoriesToLowSelectivity");
            _lblCountCategoriesTypo = Wert<LinkLabel>("_lblCountCategoriesTypo");
            _lblCountCategoriesMultiSpaces = Wert<LinkLabel>("_lblCountCategoriesMultiSpaces");
            _lblCountCategoriesBadSequence = Wert<LinkLabel>("_lblCountCategoriesBadSequence");
            _llKategorienVerteilung = Element<LinkLabel>("_llKategorienVerteilung", "Verteilung");
            _lblCountCategoriesOptimizePotential = Wert<Label>("_lblCountCategoriesOptimizePotential");
            _categoryStateOptimalIcon = Symbol("_categoryStateOptimalIcon", Resources.StateOptimal_32, "optimal");
            _categoryCouldImproveIcon = Symbol("_categoryCouldImproveIcon", Resources.couldImprove, "kann verbessert werden");
            _categoryShouldImproveIcon = Symbol("_categoryShouldImproveIcon", Resources.shouldImprove, "sollte verbessert werden");
            _categoryMustImproveIcon = Symbol("_categoryMustImproveIcon", Resources.mustimprove, "muss verbessert werden");
            _lblCountPersonsAll = Wert<Label>("_lblCountPersonsAll");
            _lblCountPersonsShown = Wert<Label>("_lblCountPersonsShown");
            _lblCountPersonsAuthorsWithImages = Wert<Label>("_lblCountPersonsAuthorsWithImages");
            _lblCountPersonsAuthorsWithoutImages = Wert<LinkLabel>("_lblCountPersonsAuthorsWithoutImages");
            _lblCountPersonsNotReferenced = Wert<LinkLabel>("_lblCountPersonsNotReferenced");
            _lblCountPersonsDsgvoOutdated = Wert<LinkLabel>("_lblCountPersonsDsgvoOutdated");
            _lblCountPersonsDsgvoInvalid = Wert<Label>("_lblCountPersonsDsgvoInvalid");
            _lblCountNamesTypo = Wert<LinkLabel>("_lblCountNamesTypo");
            _lblCountPersonsMultiSpaces = Wert<LinkLabel>("_lblCountPersonsMultiSpaces");
            _lblCountWebuserNoMail = Wert<LinkLabel>("_lblCountWebuserNoMail");
            _lblCountWebuserNotActive = Wert<LinkLabel>("_lblCountWebuserNotActive");
            _llPersonenVerteilung = Element<LinkLabel>("_llPersonenVerteilung", "Verteilung");
            _lblCountPersonsOptimizePotential = Wert<Label>("_lblCountPersonsOptimizePotential");
            _personStateOptimalIcon = Symbol("_personStateOptimalIcon", Resources.StateOptimal_32, "optimal");
            _personCouldImproveIcon = Symbol("_personCouldImproveIcon", Resources.couldImprove, "kann verbessert werden");
            _personShouldImproveIcon = Symbol("_personShouldImproveIcon", Resources.shouldImprove, "sollte verbessert werden");
            _personMustImproveIcon = Symbol("_personMustImproveIcon", Resources.mustimprove, "muss verbessert werden");
            _lblCountLocationsAll = Wert<Label>("_lblCountLocationsAll");
            _lblCountLocationsStructure = Wert<Label>("_lblCountLocationsStructure");
            _lblCountLocationsNodes = Wert<Label>("_lblCountLocationsNodes");
            _lblCountLocationsToplevel = Wert<Label>("_lblCountLocationsToplevel");
            _lblCountLocationsAssigned = Wert<Label>("_lblCountLocationsAssigned");
            _lblCountLocationsNotAssigned = Wert<LinkLabel>("_lblCountLocationsNotAssigned");
            _lblCountLocationsApproved = Wert<LinkLabel>("_lblCountLocationsApproved");
            _lblLocationsDateNodes = Wert<Label>("_lblLocationsDateNodes");
            _lblCountLocationsTypo = Wert<LinkLabel>("_lblCountLocationsTypo");
            _lblCountLocationsMultiSpaces = Wert<LinkLabel>("_lblCountLocationsMultiSpaces");
            _lblCountLocationsBadSequence = Wert<LinkLabel>("_lblCountLocationsBadSequence");
            _llOrteVerteilung = Element<LinkLabel>("_llOrteVerteilung", "Verteilung");
            _lblCountLocationsOptimizePotential = Wert<Label>("_lblCountLocationsOptimizePotential");
            _locationStateOptimalIcon = Symbol("_locationStateOptimalIcon", Resources.StateOptimal_32, "optimal");
            _locationCouldImproveIcon = Symbol("_locationCouldImproveIcon", Resources.couldImprove, "kann verbessert werden");
            _locationShouldImproveIcon = Symbol("_locationShouldImproveIcon", Resources.shouldImprove, "sollte verbessert werden");
            _locationMustImproveIcon = Symbol("_locationMustImproveIcon", Resources.mustimprove, "muss verbessert werden");
            _lblCountKeywordsAll = Wert<Label>("_lblCountKeywordsAll");
            _lblCountKeywordsStructure = Wert<Label>("_lblCountKeywordsStructure");
            _lblCountKeywordsNodes = Wert<Label>("_lblCountKeywordsNodes");
            _lblCountKeywordsToplevel = Wert<Label>("_lblCountKeywordsToplevel");
            _lblCountKeywordsAssigned = Wert<Label>("_lblCountKeywordsAssigned");
            _lblCountKeywordsNotAssigned = Wert<LinkLabel>("_lblCountKeywordsNotAssigned");
            _lblCountKeywordsApproved = Wert<LinkLabel>("_lblCountKeywordsApproved");
            _lblCountKeywordsNotNeeded = Wert<Label>("_lblCountKeywordsNotNeeded");
            _lblCountKeywordsSameCategories = Wert<LinkLabel>("_lblCountKeywordsSameCategories");
            _lblCountKeywordsSameLocations = Wert<LinkLabel>("_lblCountKeywordsSameLocations");
            _lblCountKeywordsSameNames = Wert<LinkLabel>("_lblCountKeywordsSameNames");
            _lblCountKeywordsSameSurnames = Wert<LinkLabel>("_lblCountKeywordsSameSurnames");
            _lblCountKeywordsDates = Wert<LinkLabel>("_lblCountKeywordsDates");
            _lblKeywordsDateNodes = Wert<Label>("_lblKeywordsDateNodes");
            _lblCountKeywordsTypo = Wert<LinkLabel>("_lblCountKeywordsTypo");
            _lblCountKeywordsMultiSpaces = Wert<LinkLabel>("_lblCountKeywordsMultiSpaces");
            _lblCountKeywordsBadSequence = Wert<LinkLabel>("_lblCountKeywordsBadSequence");
            _llKeywordVerteilung = Element<LinkLabel>("_llKeywordVerteilung", "Verteilung");
            _lblCountKeywordsOptimizePotential = Wert<Label>("_lblCountKeywordsOptimizePotential");
            _keywordStateOptimalIcon = Symbol("_keywordStateOptimalIcon", Resources.StateOptimal_32, "optimal");
            _keywordCouldImproveIcon = Symbol("_keywordCouldImproveIcon", Resources.couldImprove, "kann verbessert werden");
            _keywordShouldImproveIcon = Symbol("_keywordShouldImproveIcon", Resources.shouldImprove, "sollte verbessert werden");
            _keywordMustImproveIcon = Symbol("_keywordMustImproveIcon", Resources.mustimprove, "muss verbessert werden");
            _lblGesamtBewertung = Wert<Label>("_lblGesamtBewertung");
            _overviewStateOptimalIcon = Symbol("_overviewStateOptimalIcon", Resources.StateOptimal_32, "optimal");
            _overviewCouldImproveIcon = Symbol("_overviewCouldImproveIcon", Resources.couldImprove, "kann verbessert werden");
            _overviewShouldImproveIcon = Symbol("_overviewShouldImproveIcon", Resources.shouldImprove, "sollte verbessert werden");
            _overviewMustImproveIcon = Symbol("_overviewMustImproveIcon", Resources.mustimprove, "muss verbessert werden");
            _llAdjustParams = Element<LinkLabel>("_llAdjustParams", "Parameter anpassen");
            _llReDoAudit = Element<LinkLabel>("_llReDoAudit", "Audit wiederholen");
            _llRunAudit = Element<LinkLabel>("_llRunAudit", "Audit starten");
            _viewAuditResults = Element<LinkLabel>("_viewAuditResults", "Audit-Ergebnisse anzeigen");
            _llShowTrend = Element<LinkLabel>("_llShowTrend", "Trend anzeigen");
            _tabAuditAnalyse = Seite("_tabAuditAnalyse", "Analyse",
                Gruppe("Allgemein", Zeile("Assets:", _lblCountAssets, _llDetailsAssets), Zeile("im Audit genehmigt:", _llAuditApprovedAssets, _llApproveMarkedAssets),
                    Zeile("Bilder mit Duplikaten:", _lblCountDuplicates), Zeile("Duplikate:", _lblCountDuplicatedAssets), Zeile("redundante Daten:", _lblCountDataRedundant),
                    Zeile("unbeschriftet:", _lblCountAssetsNotTagged), Zeile("ohne Autor:", _lblCountAssetsNoAutor), Zeile("ohne EXIF-Daten:", _lblCountImagesNoExif),
                    Zeile("ohne Datum:", _lblCountAssetsNoDate), Zeile("ohne Kategorie:", _lblCountAssetsNoCategory), Zeile("ohne Ort:", _lblCountAssetsNoLocation),
                    Zeile("geringe Auflösung:", _lblCountImagesLowRes), Zeile("sehr kurze Videos:", _lblCountVideosTooShort),
                    Zeile("Personen ohne DSGVO:", _lblCountPersonsDsgvoMissing), Zeile("abgelaufene DSGVO:", _lblCountAssetsDsgvoExpired),
                    Zeile("Optimierungspotenzial:", _lblCountGeneralOptimizePotential, _generalStateOptimalIcon, _generalCouldImproveIcon, _generalShouldImproveIcon, _generalMustImproveIcon)),
                Gruppe("Kategorien", Zeile("Kategorien:", _lblCountCategoriesAll, _llKategorienVerteilung), Zeile("in Struktur:", _lblCountCategoriesStructure),
                    Zeile("Strukturknoten:", _lblCountCategoriesNodes), Zeile("oberste Ebene:", _lblCountCategoriesToplevel), Zeile("zugeordnet:", _lblCountCategoriesAssigned),
                    Zeile("nicht zugeordnet:", _lblCountCategoriesNotAssigned), Zeile("genehmigt:", _lblCountCategoriesApproved),
                    Zeile("unter Datumsknoten:", _lblCountCategoriesDateNodes), Zeile(_lblUnderMinSelectitity, _lblCountCategoriesToLowSelectivity),
                    Zeile("Typografie:", _lblCountCategoriesTypo), Zeile("mehrfache Leerzeichen:", _lblCountCategoriesMultiSpaces),
                    Zeile("falsche Reihenfolge:", _lblCountCategoriesBadSequence),
                    Zeile("Optimierungspotenzial:", _lblCountCategoriesOptimizePotential, _categoryStateOptimalIcon, _categoryCouldImproveIcon, _categoryShouldImproveIcon, _categoryMustImproveIcon)),
                Gruppe("Personen", Zeile("Personen:", _lblCountPersonsAll, _llPersonenVerteilung), Zeile("abgebildet:", _lblCountPersonsShown),
                    Zeile("Autoren mit Assets:", _lblCountPersonsAuthorsWithImages), Zeile("Autoren ohne Assets:", _lblCountPersonsAuthorsWithoutImages),
                    Zeile("nicht referenziert:", _lblCountPersonsNotReferenced), Zeile("DSGVO abgelaufen:", _lblCountPersonsDsgvoOutdated),
                    Zeile("DSGVO ungültig:", _lblCountPersonsDsgvoInvalid), Zeile("Typografie:", _lblCountNamesTypo),
                    Zeile("mehrfache Leerzeichen:", _lblCountPersonsMultiSpaces), Zeile("Webuser ohne E-Mail:", _lblCountWebuserNoMail),
                    Zeile("Webuser inaktiv:", _lblCountWebuserNotActive),
                    Zeile("Optimierungspotenzial:", _lblCountPersonsOptimizePotential, _personStateOptimalIcon, _personCouldImproveIcon, _personShouldImproveIcon, _personMustImproveIcon)),
                Gruppe("Orte", Zeile("Orte:", _lblCountLocationsAll, _llOrteVerteilung), Zeile("in Struktur:", _lblCountLocationsStructure),
                    Zeile("Strukturknoten:", _lblCountLocationsNodes), Zeile("oberste Ebene:", _lblCountLocationsToplevel), Zeile("zugeordnet:", _lblCountLocationsAssigned),
                    Zeile("nicht zugeordnet:", _lblCountLocationsNotAssigned), Zeile("genehmigt:", _lblCountLocationsApproved),
                    Zeile("unter Datumsknoten:", _lblLocationsDateNodes), Zeile("Typografie:", _lblCountLocationsTypo),
                    Zeile("mehrfache Leerzeichen:", _lblCountLocationsMultiSpaces), Zeile("falsche Reihenfolge:", _lblCountLocationsBadSequence),
                    Zeile("Optimierungspotenzial:", _lblCountLocationsOptimizePotential, _locationStateOptimalIcon, _locationCouldImproveIcon, _locationShouldImproveIcon, _locationMustImproveIcon)),
                Gruppe("Schlagworte", Zeile("Schlagworte:", _lblCountKeywordsAll, _llKeywordVerteilung), Zeile("in Struktur:", _lblCountKeywordsStructure),
                    Zeile("Strukturknoten:", _lblCountKeywordsNodes), Zeile("oberste Ebene:", _lblCountKeywordsToplevel), Zeile("zugeordnet:", _lblCountKeywordsAssigned),
                    Zeile("nicht zugeordnet:", _lblCountKeywordsNotAssigned), Zeile("genehmigt:", _lblCountKeywordsApproved), Zeile("unnötig:", _lblCountKeywordsNotNeeded),
                    Zeile("wie Kategorien:", _lblCountKeywordsSameCategories), Zeile("wie Orte:", _lblCountKeywordsSameLocations),
                    Zeile("wie Vornamen:", _lblCountKeywordsSameNames), Zeile("wie Nachnamen:", _lblCountKeywordsSameSurnames),
                    Zeile("Datumsangaben:", _lblCountKeywordsDates), Zeile("unter Datumsknoten:", _lblKeywordsDateNodes), Zeile("Typografie:", _lblCountKeywordsTypo),
                    Zeile("mehrfache Leerzeichen:", _lblCountKeywordsMultiSpaces), Zeile("falsche Reihenfolge:", _lblCountKeywordsBadSequence),
                    Zeile("Optimierungspotenzial:", _lblCountKeywordsOptimizePotential, _keywordStateOptimalIcon, _keywordCouldImproveIcon, _keywordShouldImproveIcon, _keywordMustImproveIcon)),
                Gruppe("Gesamtbewertung", Zeile("Bewertungszahl:", _lblGesamtBewertung, _overviewStateOptimalIcon, _overviewCouldImproveIcon, _overviewShouldImproveIcon, _overviewMustImproveIcon),
                    _llAdjustParams, _llReDoAudit, _llRunAudit, _viewAuditResults, _llShowTrend));

            // Schritt 3: Erweiterungskategorien; die Texte sind die Namen der Kategorien (siehe DlgKategorienMapping)
            _chkSize0_100 = Element<CheckBox>("_chkSize0_100", "Größe unter 100 kB");
            _chkSize101_200 = Element<CheckBox>("_chkSize101_200", "Größe 101 - 200 kB");
            _chkSize201_300 = Element<CheckBox>("_chkSize201_300", "Größe 201 - 300 kB");
            _chkWidth0_400 = Element<CheckBox>("_chkWidth0_400", "Breite unter 400 px");
            _chkWidth401_600 = Element<CheckBox>("_chkWidth401_600", "Breite 401 - 600 px");
            _chkWidth601_800 = Element<CheckBox>("_chkWidth601_800", "Breite 601 - 800 px");
            _chkHeight0_300 = Element<CheckBox>("_chkHeight0_300", "Höhe unter 300 px");
            _chkHeight301_480 = Element<CheckBox>("_chkHeight301_480", "Höhe 301 - 480 px");
            _chkHeight481_600 = Element<CheckBox>("_chkHeight481_600", "Höhe 481 - 600 px");
            _chkVideoUnter1 = Element<CheckBox>("_chkVideoUnter1", "Videos unter 1 Sekunde");
            _chkVideo1bis2 = Element<CheckBox>("_chkVideo1bis2", "Videos 1-2 Sekunden");
            _chkVideo2bis3 = Element<CheckBox>("_chkVideo2bis3", "Videos 2-3 Sekunden");
            _chkVideo3bis4 = Element<CheckBox>("_chkVideo3bis4", "Videos 3-4 Sekunden");
            _chkVideo4bis5 = Element<CheckBox>("_chkVideo4bis5", "Videos 4-5 Sekunden");
            _chkNotTagged = Element<CheckBox>("_chkNotTagged", "Qualität unbeschriftet");
            _chkNoCategorie = Element<CheckBox>("_chkNoCategorie", "Qualität ohne Kategorie");
            _chkNoAuthor = Element<CheckBox>("_chkNoAuthor", "Qualität ohne Autor");
            _chkNoDate = Element<CheckBox>("_chkNoDate", "Qualität ohne Datum");
            _chkInvalidDate = Element<CheckBox>("_chkInvalidDate", "Qualität ungültiges Datum");
            _chkNoExif = Element<CheckBox>("_chkNoExif", "Qualität ohne EXIF Daten");
            _chkNoKeyword = Element<CheckBox>("_chkNoKeyword", "Qualität ohne Schlagworte");
            _chkNoLocation = Element<CheckBox>("_chkNoLocation", "Qualität ohne Ortsangabe");
            _chkNoVisibilityGroup = Element<CheckBox>("_chkNoVisibilityGroup", "Qualität ohne Sichtbarkeitsgruppe");
            _chkNoDsgvo = Element<CheckBox>("_chkNoDsgvo", "Qualität ohne DSGVO");
            _chkExpiredDsgvo = Element<CheckBox>("_chkExpiredDsgvo", "Qualität abgelaufene DSGVO");
            _chkOhnePerson = Element<CheckBox>("_chkOhnePerson", "Personen ohne Personen");
            _chkPersons1 = Element<CheckBox>("_chkPersons1", "Personen eine Person");
            _chkPersons2_3 = Element<CheckBox>("_chkPersons2_3", "Personen 2-3 Personen");
            _chkPersons4_5 = Element<CheckBox>("_chkPersons4_5", "Personen 4-5 Personen");
            _chkPersons6_8 = Element<CheckBox>("_chkPersons6_8", "Personen 6-8 Personen");
            _chkPersons9_plus = Element<CheckBox>("_chkPersons9_plus", "Personen mehr als 9 Personen");
            _chkPortrait = Element<CheckBox>("_chkPortrait", "Personen Portraits");
            _chkSelbstPortrait = Element<CheckBox>("_chkSelbstPortrait", "Personen Selfies");
            _chkQuerformat = Element<CheckBox>("_chkQuerformat", "Format Bilder im Querformat");
            _chkHochformat = Element<CheckBox>("_chkHochformat", "Format Bilder im Hochformat");
            _chkQuadratformat = Element<CheckBox>("_chkQuadratformat", "Format Quadratische Bilder");
            _chkBlackWhite = Element<CheckBox>("_chkBlackWhite", "Format Schwarz-Weiß Bilder");
            _llCountSize0_100 = Wert<LinkLabel>("_llCountSize0_100");
            _llCountSize100_200 = Wert<LinkLabel>("_llCountSize100_200");
            _llCountSize200_300 = Wert<LinkLabel>("_llCountSize200_300");
            _llCountWidth0_400 = Wert<LinkLabel>("_llCountWidth0_400");
            _llCountWidth400_600 = Wert<LinkLabel>("_llCountWidth400_600");
            _llCountWidth600_800 = Wert<LinkLabel>("_llCountWidth600_800");
            _llCountHeight0_300 = Wert<LinkLabel>("_llCountHeight0_300");
            _llCountHeight300_480 = Wert<LinkLabel>("_llCountHeight300_480");
            _llCountHeight480_600 = Wert<LinkLabel>("_llCountHeight480_600");
            _llCountVideoUnter1 = Wert<LinkLabel>("_llCountVideoUnter1");
            _llCountVideo1bis2 = Wert<LinkLabel>("_llCountVideo1bis2");
            _llCountVideo2bis3 = Wert<LinkLabel>("_llCountVideo2bis3");
            _llCountVideo3bis4 = Wert<LinkLabel>("_llCountVideo3bis4");
            _llCountVideo4bis5 = Wert<LinkLabel>("_llCountVideo4bis5");
            _llCountOhneAlles = Wert<LinkLabel>("_llCountOhneAlles");
            _llCountOhneKategorie = Wert<LinkLabel>("_llCountOhneKategorie");
            _llCountOhneAutor = Wert<LinkLabel>("_llCountOhneAutor");
            _llCountOhneDatum = Wert<LinkLabel>("_llCountOhneDatum");
            _llCountUngueltigesDatum = Wert<LinkLabel>("_llCountUngueltigesDatum");
            _llCountOhneExif = Wert<LinkLabel>("_llCountOhneExif");
            _llCountOhneSchlagwort = Wert<LinkLabel>("_llCountOhneSchlagwort");
            _llCountOhneOrt = Wert<LinkLabel>("_llCountOhneOrt");
            _llCountOhneSichtbarkeitsgruppe = Wert<LinkLabel>("_llCountOhneSichtbarkeitsgruppe");
            _llCountOhneDsgvo = Wert<LinkLabel>("_llCountOhneDsgvo");
            _llCountExpiredDsgvo = Wert<LinkLabel>("_llCountExpiredDsgvo");
            _llCountOhnePerson = Wert<LinkLabel>("_llCountOhnePerson");
            _llCountPersons1 = Wert<LinkLabel>("_llCountPersons1");
            _llCountPersons2_3 = Wert<LinkLabel>("_llCountPersons2_3");
            _llCountPersons4_5 = Wert<LinkLabel>("_llCountPersons4_5");
            _llCountPersons6_8 = Wert<LinkLabel>("_llCountPersons6_8");
            _llCountPersons9_plus = Wert<LinkLabel>("_llCountPersons9_plus");
            _llCountPortrait = Wert<LinkLabel>("_llCountPortrait");
            _llCountSelbstPortrait = Wert<LinkLabel>("_llCountSelbstPortrait");
            _llCountQuerformat = Wert<LinkLabel>("_llCountQuerformat");
            _llCountHochformat = Wert<LinkLabel>("_llCountHochformat");
            _llCountQuadratformat = Wert<LinkLabel>("_llCountQuadratformat");
            _llCountBlackWhite = Wert<LinkLabel>("_llCountBlackWhite");
            _btnCheckAll = Element<Button>("_btnCheckAll", "Alle auswählen");
            _btnCheckNone = Element<Button>("_btnCheckNone", "Alle abwählen");
            _llDestinationCategories = Element<LinkLabel>("_llDestinationCategories", "Zielkategorien festlegen");
            _btnCheckCreateCategories = Element<LinkLabel>("_btnCheckCreateCategories", "Erweiterungskategorien erzeugen");
            _tabAuditErweiterung = Seite("_tabAuditErweiterung", "Erweiterung",
                Gruppe("Größe und Auflösung", Zeile(_chkSize0_100, _llCountSize0_100), Zeile(_chkSize101_200, _llCountSize100_200), Zeile(_chkSize201_300, _llCountSize200_300),
                    Zeile(_chkWidth0_400, _llCountWidth0_400), Zeile(_chkWidth401_600, _llCountWidth400_600), Zeile(_chkWidth601_800, _llCountWidth600_800),
                    Zeile(_chkHeight0_300, _llCountHeight0_300), Zeile(_chkHeight301_480, _llCountHeight300_480), Zeile(_chkHeight481_600, _llCountHeight480_600)),
                Gruppe("Videos", Zeile(_chkVideoUnter1, _llCountVideoUnter1), Zeile(_chkVideo1bis2, _llCountVideo1bis2), Zeile(_chkVideo2bis3, _llCountVideo2bis3),
                    Zeile(_chkVideo3bis4, _llCountVideo3bis4), Zeile(_chkVideo4bis5, _llCountVideo4bis5)),
                Gruppe("Qualität", Zeile(_chkNotTagged, _llCountOhneAlles), Zeile(_chkNoCategorie, _llCountOhneKategorie), Zeile(_chkNoAuthor, _llCountOhneAutor),
                    Zeile(_chkNoDate, _llCountOhneDatum), Zeile(_chkInvalidDate, _llCountUngueltigesDatum), Zeile(_chkNoExif, _llCountOhneExif),
                    Zeile(_chkNoKeyword, _llCountOhneSchlagwort), Zeile(_chkNoLocation, _llCountOhneOrt), Zeile(_chkNoVisibilityGroup, _llCountOhneSichtbarkeitsgruppe),
                    Zeile(_chkNoDsgvo, _llCountOhneDsgvo), Zeile(_chkExpiredDsgvo, _llCountExpiredDsgvo)),
                Gruppe("Personen", Zeile(_chkOhnePerson, _llCountOhnePerson), Zeile(_chkPersons1, _llCountPersons1), Zeile(_chkPersons2_3, _llCountPersons2_3),
                    Zeile(_chkPersons4_5, _llCountPersons4_5), Zeile(_chkPersons6_8, _llCountPersons6_8), Zeile(_chkPersons9_plus, _llCountPersons9_plus),
                    Zeile(_chkPortrait, _llCountPortrait), Zeile(_chkSelbstPortrait, _llCountSelbstPortrait)),
                Gruppe("Format", Zeile(_chkQuerformat, _llCountQuerformat), Zeile(_chkHochformat, _llCountHochformat), Zeile(_chkQuadratformat, _llCountQuadratformat),
                    Zeile(_chkBlackWhite, _llCountBlackWhite)),
                Fluss(FlowDirection.TopDown, _btnCheckAll, _btnCheckNone, _llDestinationCategories, _btnCheckCreateCategories));

            // Schritt 4: Optimierung
            _chkOptDuplikatEntfernung = Element<CheckBox>("_chkOptDuplikatEntfernung", "doppelte Assets exportieren und entfernen");
            _txtExportFolder = new XTextBox { Name = "_txtExportFolder", Width = 300 };
            _btnSelectExportverzeichnis = Symbol("_btnSelectExportverzeichnis", Resources.folder_Select, "Exportverzeichnis");
            _btnSelectExportverzeichnis.Visible = true;
            _llMarkDupl = Element<LinkLabel>("_llMarkDupl", "Duplikate markieren");
            _chkOptCreateExtensionCategories = Element<CheckBox>("_chkOptCreateExtensionCategories", "ausgewählte Erweiterungskategorien erzeugen");
            _chkOptRemoveRedundantKeywordsInCategories = Element<CheckBox>("_chkOptRemoveRedundantKeywordsInCategories", "Schlagworte gleich Kategorien entfernen");
            _chkOptRemoveRedundantKeywordsInLocations = Element<CheckBox>("_chkOptRemoveRedundantKeywordsInLocations", "Schlagworte gleich Orten entfernen");
            _chkOptRemoveRedundantKeywordsInPersons = Element<CheckBox>("_chkOptRemoveRedundantKeywordsInPersons", "Schlagworte gleich Vor- oder Nachnamen entfernen");
            _chkOptRemoveRedundantKeywordsDates = Element<CheckBox>("_chkOptRemoveRedundantKeywordsDates", "Datum-Schlagworte bereinigen");
            _chkOptRemoveNotReferencedKeywords = Element<CheckBox>("_chkOptRemoveNotReferencedKeywords", "nicht zugeordnete Schlagworte löschen");
            _chkOptRemoveNotReferencedCategories = Element<CheckBox>("_chkOptRemoveNotReferencedCategories", "nicht zugeordnete Kategorien löschen");
            _chkOptRemoveNotReferencedLocations = Element<CheckBox>("_chkOptRemoveNotReferencedLocations", "nicht zugeordnete Orte löschen");
            _chkOptRemoveNotReferencedPersons = Element<CheckBox>("_chkOptRemoveNotReferencedPersons", "nicht referenzierte Personen löschen");
            _chkOptRemoveNotUsedAutoren = Element<CheckBox>("_chkOptRemoveNotUsedAutoren", "nicht aktive Autoren löschen");
            _chkOptRemoveNotUsedDSGVO = Element<CheckBox>("_chkOptRemoveNotUsedDSGVO", "DSGVO-Erklärungen ohne Assets löschen");
            _chkOptMigrateCategoriesWithMinimalSelectivity = Element<CheckBox>("_chkOptMigrateCategoriesWithMinimalSelectivity", "Kategorien mit geringer Selektivität in Schlagworte umwandeln");
            _chkOptRemoveEmptyStructureCategories = Element<CheckBox>("_chkOptRemoveEmptyStructureCategories", "leere Strukturknoten der Kategorien");
            _chkOptRemoveEmptyStructureLocations = Element<CheckBox>("_chkOptRemoveEmptyStructureLocations", "leere Strukturknoten der Orte");
            _chkOptRemoveEmptyStructureWords = Element<CheckBox>("_chkOptRemoveEmptyStructureWords", "leere Strukturknoten der Schlagworte");
            _chkOptRemoveAuditCategories = Element<CheckBox>("_chkOptRemoveAuditCategories", "Auditknoten der Kategorien");
            _chkOptRemoveAuditLocations = Element<CheckBox>("_chkOptRemoveAuditLocations", "Auditknoten der Orte");
            _chkOptRemoveAuditKeywords = Element<CheckBox>("_chkOptRemoveAuditKeywords", "Auditknoten der Schlagworte");
            _chkOptRemoveDateStructureCategories = Element<CheckBox>("_chkOptRemoveDateStructureCategories", "Datumsknoten der Kategorien");
            _chkOptRemoveDateStructureLocations = Element<CheckBox>("_chkOptRemoveDateStructureLocations", "Datumsknoten der Orte");
            _chkOptRemoveDateStructureWords = Element<CheckBox>("_chkOptRemoveDateStructureWords", "Datumsknoten der Schlagworte");
            _chkOptDatenbankOptimierung = Element<CheckBox>("_chkOptDatenbankOptimierung", "Datenbank optimieren (Reorganisation)");
            _btnOptimize = Element<Button>("_btnOptimize", "Optimierung starten");
            _btnCheckAllOptimizer = Element<Button>("_btnCheckAllOptimizer", "Alle auswählen");
            _btnCheckNoneOptimizer = Element<Button>("_btnCheckNoneOptimizer", "Alle abwählen");
            _tabAuditOptimize = Seite("_tabAuditOptimize", "Optimierung",
                Gruppe("Duplikate und Erweiterung", _chkOptDuplikatEntfernung, Zeile("Exportverzeichnis:", _txtExportFolder, _btnSelectExportverzeichnis), _llMarkDupl,
                    _chkOptCreateExtensionCategories),
                Gruppe("Redundante Schlagworte", _chkOptRemoveRedundantKeywordsInCategories, _chkOptRemoveRedundantKeywordsInLocations,
                    _chkOptRemoveRedundantKeywordsInPersons, _chkOptRemoveRedundantKeywordsDates),
                Gruppe("Nicht referenzierte Objekte", _chkOptRemoveNotReferencedKeywords, _chkOptRemoveNotReferencedCategories, _chkOptRemoveNotReferencedLocations,
                    _chkOptRemoveNotReferencedPersons, _chkOptRemoveNotUsedAutoren, _chkOptRemoveNotUsedDSGVO),
                Gruppe("Kategorien", _chkOptMigrateCategoriesWithMinimalSelectivity),
                Gruppe("Strukturen entfernen", _chkOptRemoveEmptyStructureCategories, _chkOptRemoveEmptyStructureLocations, _chkOptRemoveEmptyStructureWords,
                    _chkOptRemoveAuditCategories, _chkOptRemoveAuditLocations, _chkOptRemoveAuditKeywords,
                    _chkOptRemoveDateStructureCategories, _chkOptRemoveDateStructureLocations, _chkOptRemoveDateStructureWords),
                Gruppe("Datenbank", _chkOptDatenbankOptimierung),
                Fluss(FlowDirection.TopDown, _btnCheckAllOptimizer, _btnCheckNoneOptimizer, _btnOptimize));

            // Schritt 5: Trend
            _chartOptimizingPotenzial = new Chart { Name = "_chartOptimizingPotenzial", Size = new Size(700, 400) };
            try
            {
                _chartOptimizingPotenzial.ChartAreas.Add(new ChartArea("ChartArea1"));
                _chartOptimizingPotenzial.Legends.Add(new Legend("Legend1"));
            }
            catch (System.NotImplementedException)
            {
                // Mono's System.Windows.Forms.DataVisualization holds no chart implementation.
                Logger.Warn("Das Trenddiagramm steht in dieser Laufzeitumgebung nicht zur Verfügung.");
            }
            _rdShowOptPotAll = Element<RadioButton>("_rdShowOptPotAll", "Gesamt");
            _rdShowOptPotGeneral = Element<RadioButton>("_rdShowOptPotGeneral", "Allgemein");
            _rdShowOptPotCategories = Element<RadioButton>("_rdShowOptPotCategories", "Kategorien");
            _rdShowOptPotPersons = Element<RadioButton>("_rdShowOptPotPersons", "Personen");
            _rdShowOptPotLocations = Element<RadioButton>("_rdShowOptPotLocations", "Orte");
            _rdShowOptPotKeywords = Element<RadioButton>("_rdShowOptPotKeywords", "Schlagworte");
            _rdDateAll = Element<RadioButton>("_rdDateAll", "alle");
            _rdDateYear = Element<RadioButton>("_rdDateYear", "Jahr");
            _rdDateMonth = Element<RadioButton>("_rdDateMonth", "Monat");
            _rdDateWeek = Element<RadioButton>("_rdDateWeek", "Woche");
            _rdDateDay = Element<RadioButton>("_rdDateDay", "Tag");
            _rdDateHour = Element<RadioButton>("_rdDateHour", "Stunde");
            _chkShowTrend = Element<CheckBox>("_chkShowTrend", "Trendlinie zeigen");
            _chkShowDatum = Element<CheckBox>("_chkShowDatum", "nach Audit-Datum");
            _btnRefreshChart = Element<Button>("_btnRefreshChart", "Aktualisieren");
            _tabAuditChart = Seite("_tabAuditChart", "Trend", _chartOptimizingPotenzial,
                Gruppe("Optimierungspotenzial", _rdShowOptPotAll, _rdShowOptPotGeneral, _rdShowOptPotCategories, _rdShowOptPotPersons, _rdShowOptPotLocations, _rdShowOptPotKeywords),
                Gruppe("Zeitraum", _rdDateAll, _rdDateYear, _rdDateMonth, _rdDateWeek, _rdDateDay, _rdDateHour),
                Fluss(FlowDirection.TopDown, _chkShowTrend, _chkShowDatum, _btnRefreshChart));

            tabAuditSteps = new TabControl { Name = "tabAuditSteps", Dock = DockStyle.Fill };
            tabAuditSteps.TabPages.AddRange(new[] { _tabAuditParams, _tabAuditAnalyse, _tabAuditErweiterung, _tabAuditOptimize, _tabAuditChart });

            // Protokoll und Fortschritt
            _txtLog = new XTextBox { Name = "_txtLog", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            _btnClearLog = Element<Button>("_btnClearLog", "Protokoll leeren");
            _btnExportResult = Element<Button>("_btnExportResult", "Protokoll exportieren");
            _lblProgressCaption = Element<Label>("_lblProgressCaption");
            _progressbar = new ProgressBar { Name = "_progressbar", Width = 200, Step = 1 };
            _lblProgressStepCaption = Element<Label>("_lblProgressStepCaption");
            _btnProgressCancel = Symbol("_btnProgressCancel", Resources.cancel24, "Abbrechen");
            _lblProgressCaption.Visible = _progressbar.Visible = _lblProgressStepCaption.Visible = false;
            var aktionen = Fluss(FlowDirection.LeftToRight, _btnClearLog, _btnExportResult, _lblProgressCaption, _progressbar, _lblProgressStepCaption, _btnProgressCancel);
            aktionen.Dock = DockStyle.Top;
            var protokoll = new Panel { Dock = DockStyle.Bottom, Height = 160 };
            protokoll.Controls.Add(_txtLog);
            protokoll.Controls.Add(aktionen);
            folderBrowserDialog = new FolderBrowserDialog();

            Controls.Add(tabAuditSteps);
            Controls.Add(protokoll);
            Controls.Add(kopf);

            // Ereignisse; Tipp, Audit-Links und Reiterwechsel verbindet der Konstruktor
            _llKennzahlenErmitteln.LinkClicked += LlKennzahlenErmittelnLinkClicked;
            _btnShowLexikon.Click += BtnShowLexikonClick;
            _btnCheckAllParams.Click += BtnCheckAllParamsClick;
            _btnCheckNoneParams.Click += BtnCheckNoneParamsClick;
            _txtMinSelectivity.TextChanged += TxtMinSelectivityTextChanged;
            _llDetailsAssets.LinkClicked += LlDetailsAssetsLinkClicked;
            _llAuditApprovedAssets.LinkClicked += _llAuditApprovedAssets_LinkClicked;
            _llApproveMarkedAssets.LinkClicked += OnLlApproveMarkedAssetsLinkClicked;
            _lblCountDuplicates.LinkClicked += _lblCountDuplicates_LinkClicked;
            _lblCountAssetsNotTagged.LinkClicked += _lblCountAssetsNotTagged_LinkClicked;
            _lblCountAssetsNoAutor.LinkClicked += _lblCountAssetsNoAutor_LinkClicked;
            _lblCountImagesNoExif.LinkClicked += _lblCountImagesNoExif_LinkClicked;
            _lblCountAssetsNoDate.LinkClicked += _lblCountAssetsNoDate_LinkClicked;
            _lblCountAssetsNoCategory.LinkClicked += _lblCountAssetsNoCategory_LinkClicked;
            _lblCountAssetsNoLocation.LinkClicked += _lblCountAssetsNoLocation_LinkClicked;
            _lblCountImagesLowRes.LinkClicked += _lblCountImagesLowRes_LinkClicked;
            _lblCountVideosTooShort.LinkClicked += _lblCountVideosTooShort_LinkClicked;
            _lblCountPersonsDsgvoMissing.LinkClicked += _lblCountPersonsDsgvoMissing_LinkClicked;
            _lblCountAssetsDsgvoExpired.LinkClicked += OnLblCountAssetsDsgvoExpiredLinkClicked;
            _llKategorienVerteilung.LinkClicked += LlKategorienVerteilungLinkClicked;
            _lblCountCategoriesNotAssigned.LinkClicked += OnLblCountCategoriesNotAssignedLinkClicked;
            _lblCountCategoriesApproved.LinkClicked += OnLblCountCategoriesApprovedLinkClicked;
            _lblCountCategoriesToLowSelectivity.LinkClicked += OnLblCountCategoriesToLowSelectivityLinkClicked;
            _lblCountCategoriesTypo.LinkClicked += OnLblCountCategoriesTypoLinkClicked;
            _lblCountCategoriesMultiSpaces.LinkClicked += LblCountCategoriesMultiSpacesLinkClicked;
            _lblCountCategoriesBadSequence.LinkClicked += LblCountCategoriesBadSequenceLinkClicked;
            _llPersonenVerteilung.LinkClicked += LlPersonenVerteilungLinkClicked;
            _lblCountPersonsAuthorsWithoutImages.LinkClicked += OnLblCountPersonsAuthorsWithoutImagesLinkClicked;
            _lblCountPersonsNotReferenced.LinkClicked += OnLblCountPersonsNotReferencedLinkClicked;
            _lblCountPersonsDsgvoOutdated.LinkClicked += OnLblCountPersonsDsgvoOutdatedLinkClicked;
            _lblCountNamesTypo.LinkClicked += OnLblCountNamesTypoLinkClicked;
            _lblCountPersonsMultiSpaces.LinkClicked += OnLblCountPersonsMultiSpacesLinkClicked;
            _lblCountWebuserNoMail.LinkClicked += OnLblCountWebuserNoMailLinkClicked;
            _lblCountWebuserNotActive.LinkClicked += OnLblCountWebuserNotActiveLinkClicked;
            _llOrteVerteilung.LinkClicked += LlOrteVerteilungLinkClicked;
            _lblCountLocationsNotAssigned.LinkClicked += OnLblCountLocationsNotAssignedLinkClicked;
            _lblCountLocationsApproved.LinkClicked += OnLblCountLocationsApprovedLinkClicked;
            _lblCountLocationsTypo.LinkClicked += OnLblCountLocationsTypoLinkClicked;
            _lblCountLocationsMultiSpaces.LinkClicked += LblCountLocationsMultiSpacesLinkClicked;
            _lblCountLocationsBadSequence.LinkClicked += LblCountLocationsBadSequenceLinkClicked;
            _llKeywordVerteilung.LinkClicked += LlKeywordVerteilungLinkClicked;
            _lblCountKeywordsNotAssigned.LinkClicked += OnLblCountKeywordsNotAssignedLinkClicked;
            _lblCountKeywordsApproved.LinkClicked += OnLblCountKeywordsApprovedLinkClicked;
            _lblCountKeywordsSameCategories.LinkClicked += OnLblCountKeywordsSameCategoriesLinkClicked;
            _lblCountKeywordsSameLocations.LinkClicked += OnLblCountKeywordsSameLocationsLinkClicked;
            _lblCountKeywordsSameNames.LinkClicked += OnLblCountKeywordsSameNamesLinkClicked;
            _lblCountKeywordsSameSurnames.LinkClicked += OnLblCountKeywordsSameSurnamesLinkClicked;
            _lblCountKeywordsDates.LinkClicked += OnLblCountKeywordsDatesLinkClicked;
            _lblCountKeywordsTypo.LinkClicked += OnLblCountKeywordsTypoLinkClicked;
            _lblCountKeywordsMultiSpaces.LinkClicked += LblCountKeywordsMultiSpacesLinkClicked;
            _lblCountKeywordsBadSequence.LinkClicked += LblCountKeywordsBadSequenceLinkClicked;
            _generalStateOptimalIcon.Click += GeneralStateOptimalIconClick;
            _generalCouldImproveIcon.Click += GeneralCouldImproveIconClick;
            _generalShouldImproveIcon.Click += GeneralShouldImproveIconClick;
            _generalMustImproveIcon.Click += GeneralMustImproveIconClick;
            _categoryStateOptimalIcon.Click += CategoryStateOptimalIconClick;
            _categoryCouldImproveIcon.Click += CategoryCouldImproveIconClick;
            _categoryShouldImproveIcon.Click += CategoryShouldImproveIconClick;
            _categoryMustImproveIcon.Click += CategoryMustImproveIconClick;
            _personStateOptimalIcon.Click += PersonStateOptimalIconClick;
            _personCouldImproveIcon.Click += PersonCouldImproveIconClick;
            _personShouldImproveIcon.Click += PersonShouldImproveIconClick;
            _personMustImproveIcon.Click += PersonMustImproveIconClick;
            _locationStateOptimalIcon.Click += LocationStateOptimalIconClick;
            _locationCouldImproveIcon.Click += LocationCouldImproveIconClick;
            _locationShouldImproveIcon.Click += LocationShouldImproveIconClick;
            _locationMustImproveIcon.Click += LocationMustImproveIconClick;
            _keywordStateOptimalIcon.Click += KeywordStateOptimalIconClick;
            _keywordCouldImproveIcon.Click += KeywordCouldImproveIconClick;
            _keywordShouldImproveIcon.Click += KeywordShouldImproveIconClick;
            _keywordMustImproveIcon.Click += KeywordMustImproveIconClick;
            _overviewStateOptimalIcon.Click += OverviewStateOptimalIconClick;
            _overviewCouldImproveIcon.Click += OverviewCouldImproveIconClick;
            _overviewShouldImproveIcon.Click += OverviewShouldImproveIconClick;
            _overviewMustImproveIcon.Click += OverviewMustImproveIconClick;
            _llAdjustParams.LinkClicked += OnLlAdjustParamsLinkClicked;
            _viewAuditResults.LinkClicked += OnViewAuditResultsLinkClicked;
            _llShowTrend.LinkClicked += OnLlShowTrendLinkClicked;
            _llCountSize0_100.LinkClicked += _llSize0_100_LinkClicked;
            _llCountSize100_200.LinkClicked += _llSize100_200_LinkClicked;
            _llCountSize200_300.LinkClicked += _llSize200_300_LinkClicked;
            _llCountWidth0_400.LinkClicked += _llWidth0_400_LinkClicked;
            _llCountWidth400_600.LinkClicked += _llWidth400_600_LinkClicked;
            _llCountWidth600_800.LinkClicked += _llWidth600_800_LinkClicked;
            _llCountHeight0_300.LinkClicked += _llHeight0_300_LinkClicked;
            _llCountHeight300_480.LinkClicked += _llHeight300_480_LinkClicked;
            _llCountHeight480_600.LinkClicked += _llHeight480_600_LinkClicked;
            _llCountVideoUnter1.LinkClicked += _LlCountVideoUnter1Clicked;
            _llCountVideo1bis2.LinkClicked += _llCountVideo1bis2_LinkClicked;
            _llCountVideo2bis3.LinkClicked += _llCountVideo2bis3_LinkClicked;
            _llCountVideo3bis4.LinkClicked += _llCountVideo3bis4_LinkClicked;
            _llCountVideo4bis5.LinkClicked += _llCountVideo4bis5_LinkClicked;
            _llCountOhneAlles.LinkClicked += _llOhneAlles_LinkClicked;
            _llCountOhneKategorie.LinkClicked += _llOhneKategorie_LinkClicked;
            _llCountOhneAutor.LinkClicked += _llOhneAutor_LinkClicked;
            _llCountOhneDatum.LinkClicked += _llOhneDatum_LinkClicked;
            _llCountUngueltigesDatum.LinkClicked += _llCountUngueltigesDatum_LinkClicked;
            _llCountOhneExif.LinkClicked += _llOhneExif_LinkClicked;
            _llCountOhneSchlagwort.LinkClicked += _llOhneSchlagwort_LinkClicked;
            _llCountOhneOrt.LinkClicked += _llOhneOrt_LinkClicked;
            _llCountOhneSichtbarkeitsgruppe.LinkClicked += _llOhneSichtbarkeitsgruppe_LinkClicked;
            _llCountOhneDsgvo.LinkClicked += _llCountOhneDsgvo_LinkClicked;
            _llCountExpiredDsgvo.LinkClicked += _llCountExpiredDsgvo_LinkClicked;
            _llCountOhnePerson.LinkClicked += _llOhnePerson_LinkClicked;
            _llCountPersons1.LinkClicked += _llPersons1_LinkClicked;
            _llCountPersons2_3.LinkClicked += _llPersons2_3_LinkClicked;
            _llCountPersons4_5.LinkClicked += _llPersons4_5_LinkClicked;
            _llCountPersons6_8.LinkClicked += _llPersons6_8_LinkClicked;
            _llCountPersons9_plus.LinkClicked += _llPersons9_plus_LinkClicked;
            _llCountPortrait.LinkClicked += _llPortrait_LinkClicked;
            _llCountSelbstPortrait.LinkClicked += _llSelbstPortrait_LinkClicked;
            _llCountQuerformat.LinkClicked += _llQuerformat_LinkClicked;
            _llCountHochformat.LinkClicked += _llHochformat_LinkClicked;
            _llCountQuadratformat.LinkClicked += _llquadrat_LinkClicked;
            _llCountBlackWhite.LinkClicked += _llBlackWhite_LinkClicked;
            _btnCheckAll.Click += BtnCheckAllClick;
            _btnCheckNone.Click += BtnCheckNoneClick;
            _llDestinationCategories.LinkClicked += LlDestinationCategoriesLinkClicked;
            _btnCheckCreateCategories.LinkClicked += BtnCheckCreateCategoriesClick;
            _chkOptDuplikatEntfernung.CheckedChanged += OnChkOptDuplikatEntfernungCheckedChanged;
            _btnSelectExportverzeichnis.Click += OnBtnSelectExportverzeichnisClick;
            _llMarkDupl.LinkClicked += OnLlMarkDuplicatesLinkClicked;
            _btnCheckAllOptimizer.Click += OnBtnCheckAllOptimizerClick;
            _btnCheckNoneOptimizer.Click += OnBtnCheckNoneOptimizerClick;
            _btnOptimize.Click += BtnOptimizeClick;
            foreach (var radioButton in new[] { _rdShowOptPotAll, _rdShowOptPotGeneral, _rdShowOptPotCategories, _rdShowOptPotPersons, _rdShowOptPotLocations, _rdShowOptPotKeywords })
                radioButton.CheckedChanged += OnOptionChanged;
            foreach (var radioButton in new[] { _rdDateAll, _rdDateYear, _rdDateMonth, _rdDateWeek, _rdDateDay, _rdDateHour })
                radioButton.CheckedChanged += OnDatePeriodsChanged;
            _chkShowTrend.CheckedChanged += OnOptionChanged;
            _chkShowDatum.CheckedChanged += OnOptionChanged;
            _btnRefreshChart.Click += BtnRefreshChartClick;
            _txtLog.TextChanged += OnTxtLogTextChanged;
            _btnClearLog.Click += OnBtnClearLogClick;
            _btnExportResult.Click += OnBtnExportResultClick;
            _btnProgressCancel.Click += BtnProgressCancelClick;

            Name = "DlgAudit";
            Text = "Audit";
            ResumeLayout(false);
            PerformLayout();
        }

        private static T Element<T>(string name, string text = "") where T : Control, new()
        {
            return new T { Name = name, Text = text, AutoSize = true };
        }

        /// <summary>
        /// Anzeige einer Kennzahl, die die Analyse füllt.
        /// </summary>
        private static T Wert<T>(string name) where T : Control, new()
        {
            return Element<T>(name, "0");
        }

        /// <summary>
        /// Bildschaltfläche; die Bewertungssymbole zeigt erst die Analyse an.
        /// </summary>
        private static FramelessImageButton Symbol(string name, Image image, string text)
        {
            return new FramelessImageButton { Name = name, Image = image, AccessibleName = text, Size = new Size(36, 36), Visible = false };
        }

        private static FlowLayoutPanel Fluss(FlowDirection direction, params Control[] controls)
        {
            var panel = new FlowLayoutPanel { FlowDirection = direction, AutoSize = true, WrapContents = false };
            panel.Controls.AddRange(controls);
            return panel;
        }

        private static FlowLayoutPanel Zeile(string caption, params Control[] controls)
        {
            var zeile = Zeile(controls);
            var label = new Label { Text = caption, AutoSize = true, MinimumSize = new Size(160, 0) };
            zeile.Controls.Add(label);
            zeile.Controls.SetChildIndex(label, 0);
            return zeile;
        }

        private static FlowLayoutPanel Zeile(params Control[] controls)
        {
            var zeile = Fluss(FlowDirection.LeftToRight, controls);
            zeile.Margin = Padding.Empty;
            return zeile;
        }

        private static GroupBox Gruppe(string text, params Control[] controls)
        {
            var inhalt = Fluss(FlowDirection.TopDown, controls);
            inhalt.Dock = DockStyle.Fill;
            var gruppe = new GroupBox { Text = text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            gruppe.Controls.Add(inhalt);
            return gruppe;
        }

        private static TabPage Seite(string name, string text, params Control[] controls)
        {
            var inhalt = Fluss(FlowDirection.LeftToRight, controls);
            inhalt.Dock = DockStyle.Fill;
            inhalt.WrapContents = true;
            inhalt.AutoSize = false;
            var seite = new TabPage(text) { Name = name };
            seite.Controls.Add(inhalt);
            return seite;
        }
    }
}
