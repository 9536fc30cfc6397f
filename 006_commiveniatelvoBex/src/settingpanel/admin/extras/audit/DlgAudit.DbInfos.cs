/*
 * Runs the database audit on a background worker and fills the audit dialog with its counts and
 * scores. ThreadGetDbInfosDoWork copies the checkbox choices into _auditResult and opens a nested
 * progress dialog. It then queries Core area by area: general assets, categories, persons,
 * locations and keywords. Each raw count goes onto a label; counts whose criterion is switched off
 * are then set to zero, and the rest become one percentage per area. The five area percentages are
 * summed into _bewertungsZahl and stored with the counts in _auditResult, while the tab handler,
 * TsTippClick and the link handler only steer the dialog's views.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.constants;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.states;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.overview;
using Image = System.Drawing.Image;

#endregion

#pragma warning disable 1591
#pragma warning disable 612

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
  /// <summary>
  /// Analyse der Datenbank und Erstellung von Optinimierungsvorschlägen
  /// </summary>
  public partial class DlgAudit : SettingPanelBase
  {
    #region ThreadGetDbInfos

    // Eigentliche Arbeit erledigt der BackgroundWorker
    private void ThreadGetDbInfosDoWork(object sender, DoWorkEventArgs e)
    {
      // The tracer scope spans the whole run, so it also closes when an early return follows a
      // cancelled progress step.
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.Instanz.StopHeartbeat();

        // Vorgaben für Analyse merken
        _auditResult.set_gen_duplicate = _chkAuditParamAllgemeinDuplikate.Checked;
        _auditResult.set_gen_no_tag = _chkAuditParamAllgemeinUnbeschriftet.Checked;
        _auditResult.set_gen_no_category = _chkAuditParamAllgemeinOhneKategorie.Checked;
        _auditResult.set_gen_no_author = _chkAuditParamAllgemeinOhneAutor.Checked;
        _auditResult.set_gen_no_date = _chkAuditParamAllgemeinOhneDatum.Checked;
        _auditResult.set_gen_no_location = _chkAuditParamAllgemeinOhneOrt.Checked;
        _auditResult.set_gen_no_exif = _chkAuditParamAllgemeinOhneExif.Checked;
        _auditResult.set_gen_low_res = _chkAuditParamAllgemeinGeringeAufloesung.Checked;
        _auditResult.set_per_dsgvo = _chkAuditParamPersonenDsgvo.Checked;
        _auditResult.set_per_not_assigned = _chkAuditParamPersonenNichtReferenziert.Checked;
        _auditResult.set_per_auth_no_asset = _chkAuditParamPersonenAutorOhneAsset.Checked;
        _auditResult.set_per_typo = _chkAuditParamPersonenTypografie.Checked;
        _auditResult.set_cat_low_select = _chkAuditParamKategorienSelektivitaet.Checked;
        _auditResult.set_cat_not_assigned = _chkAuditParamKategorienNichtReferenziert.Checked;
        _auditResult.set_cat_temp = _chkAuditParamKategorienTemporaereKnoten.Checked;
        // set_cat_selectivity takes the numeric value _minSelectivityUser rather than a checkbox
        // state; the same value later scales _minSelectivityCount. All set_* flags are copied
        // before the first query, so they are in _auditResult even if the run is cancelled.
        _auditResult.set_cat_selectivity = _minSelectivityUser;
        _auditResult.set_cat_typo = _chkAuditParamKategorienTypografie.Checked;
        _auditResult.set_loc_not_assigned = _chkAuditParamOrteNichtReferenziert.Checked;
        _auditResult.set_loc_temp = _chkAuditParamOrteTemporaereKnoten.Checked;
        _auditResult.set_loc_typo = _chkAuditParamOrteTypografie.Checked;
        _auditResult.set_kwd_not_needed = _chkAuditParamSchlagworteNichtNoetig.Checked;
        _auditResult.set_kwd_not_assigned = _chkAuditParamSchlagworteNichtReferenziert.Checked;
        _auditResult.set_kwd_temp = _chkAuditParamSchlagworteTemporaereKnoten.Checked;
        _auditResult.set_kwd_typo = _chkAuditParamSchlagworteTypografie.Checked;
         
        //
        // KATEGORIEN
        //
        // Typografie der Kategorien ermitteln, da dies zeitintensiv ist, vorher den Fortschrittsbalken entsprechend der
        // gewählten Prüfkriterien anlegen.
        //
        var prg = sender as DlgProgressInfo;

        // count adds one progress step per enabled typography check, matching the four conditional
        // updateProgress calls below. With _noTypografie true it stays 0. Example: category and
        // keyword typography checked gives count 2, so the progress total is StepsAnalyse + 2.
        var count = 0;

        if (_noTypografie == false)
        {
          if (_chkAuditParamKategorienTypografie.Checked)
            count++;

          if (_chkAuditParamPersonenTypografie.Checked)
            count++;

          if (_chkAuditParamOrteTypografie.Checked)
            count++;

          if (_chkAuditParamSchlagworteTypografie.Checked)
            count++;
        }

        // prg is the sender cast with as, so it is null whenever the sender is not a
        // DlgProgressInfo. The using disposes prg2 on every exit, including each early return
        // after a cancelled step.
        using (var prg2 = DlgProgressInfo.ShowProgress("Analyse", DlgCfgManager.ActiveWindow,
          "Bitte warten Sie, während die Datenbank analysiert wird ...", StepsAnalyse + count, prg))
        {
          // Each call advances prg2 by one step with the given text. A false result makes the
          // method return at once, so later labels, later area scores and _auditResult.rating stay
          // unset for that run.
          DlgProgressInfo.UpdateProgressDelegate updateProgress = prg2.UpdateMethod;

          ClearOverview();

          // First step of the run; cancelling here leaves even the general labels unfilled.
          if (updateProgress("Allgemeine Daten ermitteln ...") == false)
            return;

          // Allgemeine Datenbank-Kennzahlen ermitteln
          uint cntCategories = 0;
          uint cntAssets = 0;
          uint cntMedialetsImages = 0;
          uint cntMedialetsVideos = 0;
          uint cntPersons = 0;
          uint cntLocations = 0;
          uint cntCtySelektiv = 0;
          uint cntCtyTemp = 0;
          uint cntKeywords = 0;
          ulong filesize = 0;
          ulong filetime = 0;
          ulong filemd5 = 0;
          uint objectCount = 0;

          // GetDatenbankStatus fills all thirteen counters through ref parameters. Of these,
          // cntAssets, cntCategories, cntCtySelektiv and cntKeywords serve below as area totals
          // and as divisors for the area scores.
          Core.GetDatenbankStatus(ref cntCategories, ref cntAssets, ref cntMedialetsImages, ref cntMedialetsVideos,
            ref cntPersons, ref cntLocations, ref cntCtySelektiv, ref cntCtyTemp, ref cntKeywords, ref filesize,
            ref filetime, ref filemd5, ref objectCount);

          UpdateLabel(_lblCountAssets, cntAssets.ToString());

          UpdateLinkLabel(_llAuditApprovedAssets, Core.CountAssetsAuditApproved());


          _auditResult.assets = cntAssets;

          // Duplikate
          var dupsAssets = Core.CountDuplicated();
          // Two different duplicate figures are used. dupsAssets feeds the link label and the
          // score, while dupsAssets2 feeds the plain label and _auditResult. dupsSize is turned
          // into readable text by DiskInspector.GetFileSizeInfo.
          var dupsAssets2 = Core.CountDuplicatedAssets(out var dupsSize);

          UpdateLabel(_lblCountDuplicatedAssets, dupsAssets2.ToString());
          UpdateLabel(_lblCountDataRedundant, DiskInspector.GetFileSizeInfo(dupsSize));
          UpdateLinkLabel(_lblCountDuplicates, dupsAssets);

          // The general _auditResult.assets_* fields are stored from the raw counts, before the
          // checkbox gating further down, so they keep their values even for switched-off
          // criteria.
          _auditResult.assets_duplicate = dupsAssets2;

          // Assets mit DSGVO-Personen ohne gültigen DSGVO-Eintrag
          var assetsNoDsgvo = Core.CountPersonsOnAssetWithoutDsgvo();

          // Assets - zu ändernder DSGVO
          var ads = Core.CountAssetsWithExpiredDsgvo();

          // Assets ohne Taggings
          var notTagged = Core.CountAssetsNotTagged();
          UpdateLinkLabel(_lblCountAssetsNotTagged, notTagged);


          _auditResult.assets_not_tagged = notTagged;

          // Assets ohne Autor
          var noAuthor = Core.CountAssetsNoAuthor();
          UpdateLinkLabel(_lblCountAssetsNoAutor, noAuthor);


          _auditResult.assets_no_author = noAuthor;

          // Assets ohne EXIF-Daten
          var noExif = Core.CountImagesNoExif();
          UpdateLinkLabel(_lblCountImagesNoExif, noExif);


          _auditResult.assets_no_exif = noExif;

          // Assets ohne Datum
          var noDate = Core.CountAssetsNoDate();
          UpdateLinkLabel(_lblCountAssetsNoDate, noDate);


          _auditResult.assets_no_date = noDate;

          // Assets ohne Kategorie (Alle Assets, einfach mit der Gesamtzahl vergleichen)
          var noCategory = Core.CountAssetsNoCategory();
          UpdateLinkLabel(_lblCountAssetsNoCategory, noCategory);


          _auditResult.assets_no_category = noCategory;

          // Assets ohne Ort (Alle Assets, einfach mit der Gesamtzahl vergleichen)
          var noLocation = Core.CountAssetsNoLocation();
          UpdateLinkLabel(_lblCountAssetsNoLocation, noLocation);


          _auditResult.assets_no_location = noLocation;

          // Assets mit geringer Auflösung
          var lowRes = Core.CountImagesSizeRange(0, 100);
          // The low-resolution count uses CountImagesSizeRange(0, 100), the same range as the
          // _llCountSize0_100 link refreshed at the end.
          UpdateLinkLabel(_lblCountImagesLowRes, lowRes);


          _auditResult.assets_low_res = lowRes;

          // Assets mit Videos, die kürzer als 3 Sekunden sind
          var videosTooShort = Core.CountVideosDurationtRange(0, 3);
          // videosTooShort is queried with the range (0, 3). It can enter the general score but is
          // not stored in _auditResult.
          UpdateLinkLabel(_lblCountVideosTooShort, videosTooShort);


          // Personen DSGVO-Gültigkeit abgelaufen
          var dsgvoExpired = Core.CountAbgelaufeneAgreements;
          // The persons block later reads CountAbgelaufeneAgreements again and writes this same
          // label a second time.
          UpdateLinkLabel(_lblCountPersonsDsgvoOutdated, dsgvoExpired);

          UpdateLinkLabel(_lblCountPersonsDsgvoMissing, assetsNoDsgvo);

          UpdateLinkLabel(_lblCountAssetsDsgvoExpired, ads);

          // From here each count whose criterion is unchecked is set to 0. The labels above
          // already show the raw numbers, so switching a criterion off changes only the score,
          // never the displayed count.
          if (_chkAuditParamAllgemeinDuplikate.Checked == false)
            dupsAssets = 0;

          if (_chkAuditParamAllgemeinGeringeAufloesung.Checked == false)
            lowRes = 0;

          if (_chkAuditParamAllgemeinOhneAutor.Checked == false)
            noAuthor = 0;

          if (_chkAuditParamAllgemeinOhneDatum.Checked == false)
            noDate = 0;

          if (_chkAuditParamAllgemeinOhneKategorie.Checked == false)
            noCategory = 0;

          if (_chkAuditParamAllgemeinOhneOrt.Checked == false)
            noLocation = 0;

          if (_chkAuditParamAllgemeinOhneExif.Checked == false)
            noExif = 0;

          if (_chkAuditParamAllgemeinUnbeschriftet.Checked == false)
            notTagged = 0;

          // The single persons DSGVO checkbox gates both assetsNoDsgvo and ads. assetsNoDsgvo is
          // later stored as _auditResult.persons_no_dsgvo in this gated form.
          if (_chkAuditParamPersonenDsgvo.Checked == false)
            assetsNoDsgvo = 0;

          if (_chkAuditParamPersonenDsgvo.Checked == false)
            ads = 0;

          if (_chkAuditParamAllgemeinKurzeVideos.Checked == false)
            videosTooShort = 0;

          // Überlappungen von Orten und unbeschrifteten Assets berücksichtigen
          if (noLocation > notTagged)
            noLocation -= notTagged;

          // Überlappungen von Kategorien und unbeschrifteten Assets berücksichtigen
          if (noCategory > notTagged)
            noCategory -= notTagged;


          // Optimierungspotenzial berechnen (Allgemeine Daten)
          _bewertungsZahl = 0;


          // Just before this, noLocation and noCategory are reduced by notTagged when they are
          // larger. For example, 100 without location and 40 untagged leave 60, while 30 stays 30
          // because it is not larger. The divisor is the asset total clamped to 1, so an empty
          // database divides by 1 instead of 0.
          var assets = (int)((cntAssets > 0) ? cntAssets : 1);
          // The eleven gated counts are summed, divided by the asset total and rounded up to a
          // whole percent. For example, 250 hits over 2000 assets give 12.5, shown as 13 %. One
          // asset can be counted under several criteria, so the result can exceed 100.
          var generalOptPot =
            Math.Ceiling(
              (((dupsAssets + notTagged + noAuthor + assetsNoDsgvo + ads + noExif + noDate + noLocation + lowRes) +
                noCategory + videosTooShort) / (double)assets) * 100);

          // Above 100 the label shows the text "sehr hoch" instead of a number, but _generalOptPot
          // still keeps the full value.
          if (generalOptPot > 100)
            UpdateLabel(_lblCountGeneralOptimizePotential, "sehr hoch");
          else
            UpdateLabel(_lblCountGeneralOptimizePotential, generalOptPot + " %");

          _generalOptPot = (int)generalOptPot;

          // _bewertungsZahl was reset to 0 before the general score. Each of the five areas adds
          // its percentage here or below, and the sum becomes _auditResult.rating.
          _bewertungsZahl += _generalOptPot;

          UpdateLabel(_lblCountKeywordsAll, cntKeywords.ToString());
          UpdateLabel(_lblCountKeywordsStructure, Core.CountStructureKeywords().ToString());
          UpdateLabel(_lblCountKeywordsToplevel, Core.CountToplevelCategories().ToString());
          UpdateLabel(_lblCountKeywordsNodes, Core.CountNodeKeywords().ToString());

          // The location total shown here is cntCtySelektiv, the same counter used below as the
          // location divisor and stored as _auditResult.locations.
          UpdateLabel(_lblCountLocationsAll, cntCtySelektiv.ToString());
          UpdateLabel(_lblCountLocationsStructure, Core.CountStructureLocations().ToString());
          UpdateLabel(_lblCountLocationsToplevel, Core.CountToplevelLocations().ToString());
          UpdateLabel(_lblCountLocationsNodes, Core.CountNodeLocations().ToString());

          UpdateLabel(_lblCountCategoriesAll, cntCategories.ToString());
          UpdateLabel(_lblCountCategoriesStructure, Core.CountStructureCategories().ToString());
          UpdateLabel(_lblCountCategoriesToplevel, Core.CountToplevelCategories().ToString());
          UpdateLabel(_lblCountCategoriesNodes, Core.CountNodeCategories().ToString());


          _auditResult.rating_gen = _generalOptPot;

          //
          // KATEGORIEN
          //
          if (_chkAuditParamKategorienTypografie.Checked && _noTypografie == false)
          {
            // The typography step is announced only when the spelling check really runs, matching
            // the extra steps counted into the progress total.
            if (updateProgress("Typografie (Kategorien) analysieren ...") == false)
              return;
          }

          // When the check is off or _noTypografie is set, the spelling count is 0, so it adds
          // nothing to the score and the label shows 0.
          var ctyInvalidSpelling = (_chkAuditParamKategorienTypografie.Checked && _noTypografie == false)
            ? CheckCategorySpelling()
            : 0;

          UpdateLinkLabel(_lblCountCategoriesTypo, (uint)ctyInvalidSpelling);

          // Each area's regular step follows its optional typography step, so the step order is
          // the same in every run.
          if (updateProgress("Kategorien analysieren ...") == false)
            return;

          var cntCtyAssigned = Core.CountCategoriesAssigned();

          // The selectivity threshold grows with each started thousand assets. For example, 2500
          // assets give Math.Ceiling(2.5) = 3, and with a user value of 5 the threshold is 15;
          // with 0 assets it is 0.
          _minSelectivityCount = (uint)Math.Ceiling(cntAssets / 1000.0f) * _minSelectivityUser;

          UpdateLabel(_lblCountCategoriesAssigned, cntCtyAssigned.ToString());

          var ctyNotAssigned = Core.CountCategoriesNotAssigned();
          UpdateLinkLabel(_lblCountCategoriesNotAssigned, ctyNotAssigned);

          // geringe Selektivität
          var ctyLowSelectivity = Core.CountCategoriesTooLowSelectivity(_minSelectivityCount);
          UpdateLinkLabel(_lblCountCategoriesToLowSelectivity, ctyLowSelectivity);

          // freigegebene Kategorien
          var ctyApproved = Core.CountApprovedCategories();
          UpdateLinkLabel(_lblCountCategoriesApproved, ctyApproved);

          // temporäre Jahreszahlen
          var ctyDateNode = Core.CountCategoriesDateNodes();
          UpdateLabel(_lblCountCategoriesDateNodes, ctyDateNode.ToString());

          var ctyMultiSpaces = Core.CountCategoriesMultiSpaces();
          UpdateLinkLabel(_lblCountCategoriesMultiSpaces, ctyMultiSpaces);

          var ctyBadSequence = Core.CountCategoriesBadSequence();
          UpdateLinkLabel(_lblCountCategoriesBadSequence, ctyBadSequence);

          // Only the not-assigned, date-node and low-selectivity counts depend on checkboxes.
          // Multiple spaces and bad sequence always enter the category score.
          if (_chkAuditParamKategorienNichtReferenziert.Checked == false)
            ctyNotAssigned = 0;

          if (_chkAuditParamKategorienTemporaereKnoten.Checked == false)
            ctyDateNode = 0;

          if (_chkAuditParamKategorienSelektivitaet.Checked == false)
            ctyLowSelectivity = 0;

          // Optimierungspotenzial berechnen (Kategorien)
          assets = (int)((cntCategories > 0) ? cntCategories : 1);
          // The summed counts are cast to long before the spelling count is added, and the divisor
          // is cntCategories clamped to 1. For example, 12 hits over 400 categories give 3 %.
          // There is no "sehr hoch" text here, so values above 100 are shown as they are.
          var categoryOptPot =
            Math.Ceiling((((long)(ctyDateNode + ctyNotAssigned + ctyMultiSpaces + ctyBadSequence + ctyLowSelectivity) +
              ctyInvalidSpelling) / (double)assets) * 100);

          UpdateLabel(_lblCountCategoriesOptimizePotential, categoryOptPot + " %");

          _categoryOptPot = (int)categoryOptPot;

          _bewertungsZahl += _categoryOptPot;


          _auditResult.categories = cntCategories;
          _auditResult.categories_assigned = cntCtyAssigned;
          // Unlike the general asset fields, these category fields are stored after gating, so a
          // switched-off criterion is saved as 0.
          _auditResult.categories_not_assigned = (uint)ctyNotAssigned;
          _auditResult.categories_low_selectivity = (uint)ctyLowSelectivity;
          _auditResult.categories_temp = (uint)ctyDateNode;
          _auditResult.rating_cat = _categoryOptPot;


          //
          // PERSONEN
          //

          var cntPersAll = Core.CountPersons;

          // Personen, die für Assets gültige DSGVOs haben
          var cntPersAssigned = Core.CountPersonsShown;

          // Personen, die gültige, abgelaufene DSGVOs haben
          var cntPersDsgvoExpired = Core.CountAbgelaufeneAgreements;

          // DSGVOs, die ungültig sind
          var cntInvalidAgreements = Core.CountInValidAgreements;

          // Personen, die Assets haben
          int cntPersAssetAuth = Core.CountAuthorsOfAssets();

          // Personen, die als Urheber registert sind, aber keine Assets haben
          int cntAuthNoAssets = Core.CountAuthorsWithoutAssets();

          // Dubiose (aus alten Archivierungsgeschichten) Personenobjekte, die keinen der bekannten Umwege haben, 
          // um "nach unten" zu zeigen
          int cntRootPersons = Core.CountNotReferencedPersons();

          // Webuser
          // Ohne Mailadresse
          var countNoMail = Core.CountWebusersInvalidEmail;

          // Inaktiv
          var countNotActive = Core.CountInActiveWebusers(180);

          // Mehrfache Leerzeichen bei Personen
          var cntMulti = Core.CountPersonsMultiSpaces();

          //
          // PERSONEN
          //
          if (_chkAuditParamPersonenTypografie.Checked && _noTypografie == false)
          {
            // All person counts were read before this step, so the persons typography step and the
            // following step cover only the spelling check and the label updates.
            if (updateProgress("Typografie (Personen) analysieren ...") == false)
              return;
          }

          var numSpellError = (_chkAuditParamPersonenTypografie.Checked && _noTypografie == false)
            ? CheckPersonsSpelling()
            : 0;

          UpdateLinkLabel(_lblCountNamesTypo, (uint)numSpellError);

          if (updateProgress("Personen analysieren ...") == false)
            return;

          UpdateLabel(_lblCountPersonsAll, cntPersAll.ToString());
          UpdateLabel(_lblCountPersonsShown, cntPersAssigned.ToString());
          // This rewrites the label already set in the general block, using the same
          // CountAbgelaufeneAgreements property.
          UpdateLinkLabel(_lblCountPersonsDsgvoOutdated, cntPersDsgvoExpired);

          UpdateLabel(_lblCountPersonsAuthorsWithImages, cntPersAssetAuth.ToString());

          // The int counts are cast to uint for UpdateLinkLabel.
          UpdateLinkLabel(_lblCountPersonsAuthorsWithoutImages, (uint)cntAuthNoAssets);
          UpdateLinkLabel(_lblCountPersonsNotReferenced, (uint)cntRootPersons);

          UpdateLabel(_lblCountPersonsDsgvoInvalid, cntInvalidAgreements.ToString());

          UpdateLinkLabel(_lblCountWebuserNoMail, (uint)countNoMail);
          UpdateLinkLabel(_lblCountWebuserNotActive, (uint)countNotActive);


          UpdateLinkLabel(_lblCountPersonsMultiSpaces, cntMulti);


          // Personen, die keine Assets haben - dürfen nicht vorkommen und sind ggf. nicht referenzierte Personen
          if (_chkAuditParamPersonenAutorOhneAsset.Checked == false)
            cntAuthNoAssets = 0;

          // keine Bewertung des DSGVO-Status
          if (_chkAuditParamPersonenDsgvo.Checked == false)
          {
            // Switching off the persons DSGVO criterion zeroes both expired and invalid
            // agreements; the same checkbox already zeroed assetsNoDsgvo and ads earlier.
            cntPersDsgvoExpired = 0;
            cntInvalidAgreements = 0;
          }

          if (_chkAuditParamPersonenNichtReferenziert.Checked == false)
            cntRootPersons = 0;

          // Optimierungspotenzial für Personen berechnen
          var persons = (int)((cntPersAll > 0) ? cntPersAll : 1);
          // Spelling errors, webusers without mail, inactive webusers and multiple spaces enter
          // the score ungated, alongside the gated counts, and the int parts are cast to long. The
          // divisor is the person total clamped to 1. For example, 30 hits over 120 persons give
          // 25 %.
          var personOptPot =
            Math.Ceiling(
              (((cntPersDsgvoExpired + cntInvalidAgreements + numSpellError + countNoMail + countNotActive + +cntMulti +
                (long)(cntAuthNoAssets + cntRootPersons)) / (double)persons) * 100));

          _personOptPot = (int)personOptPot;

          _bewertungsZahl += _personOptPot;


          // This label is formatted with InvariantCulture, while the other area labels concatenate
          // the double directly.
          UpdateLabel(_lblCountPersonsOptimizePotential,
            personOptPot.ToString(CultureInfo.InvariantCulture) + " %");

          _auditResult.persons = cntPersAll;
          _auditResult.persons_assigned = cntPersAssigned;
          _auditResult.persons_authors = cntPersAssetAuth;
          // The DSGVO and person fields are stored after gating, so switched-off criteria are
          // saved as 0.
          _auditResult.persons_dsgvo_expired = cntPersDsgvoExpired;
          _auditResult.persons_no_dsgvo = assetsNoDsgvo;
          _auditResult.persons_dsgvo_invalid = cntInvalidAgreements;
          _auditResult.persons_authors_no_assets = cntAuthNoAssets;
          _auditResult.persons_not_assigned = cntRootPersons;
          _auditResult.rating_per = _personOptPot;

          //
          // ORTE
          //

          if (_chkAuditParamOrteTypografie.Checked && _noTypografie == false)
          {
            if (updateProgress("Typografie (Orte) analysieren ...") == false)
              return;
          }

          var ctyInvalidSpellingsLoc = (_chkAuditParamOrteTypografie.Checked && _noTypografie == false)
            ? CheckLocationsSpelling()
            : 0;

          UpdateLinkLabel(_lblCountLocationsTypo, (uint)ctyInvalidSpellingsLoc);

          if (updateProgress("Orte analysieren ...") == false)
            return;

          var ctyLocAssigned = Core.CountLocationsAssigned();
          UpdateLabel(_lblCountLocationsAssigned, ctyLocAssigned.ToString());

          var ctyLocNotAssigned = Core.CountLocationsNotAssigned();
          UpdateLinkLabel(_lblCountLocationsNotAssigned, ctyLocNotAssigned);

          // freigegebene Orte
          var ctyLocApproved = Core.CountApprovedLocations();
          UpdateLinkLabel(_lblCountLocationsApproved, ctyLocApproved);

          // temporäre Jahreszahlen
          var ctyLocDateNode = Core.CountLocationDateNodes();
          UpdateLabel(_lblLocationsDateNodes, ctyLocDateNode.ToString());

          var ctyLocMultiSpaces = Core.CountLocationsMultiSpaces();
          UpdateLinkLabel(_lblCountLocationsMultiSpaces, ctyLocMultiSpaces);

          var ctyLocBadSequence = Core.CountLocationsBadSequence();
          UpdateLinkLabel(_lblCountLocationsBadSequence, ctyLocBadSequence);

          // Only the not-assigned and date-node counts are gated. Multiple spaces, bad sequence
          // and the spelling count always enter the location score.
          if (_chkAuditParamOrteNichtReferenziert.Checked == false)
            ctyLocNotAssigned = 0;

          if (_chkAuditParamOrteTemporaereKnoten.Checked == false)
            ctyLocDateNode = 0;

          // Optimierungspotenzial für Orte berechnen
          assets = (int)((cntCtySelektiv > 0) ? cntCtySelektiv : 1);
          // The divisor is cntCtySelektiv clamped to 1. For example, 8 hits over 200 give 4 %.
          var locationOptPot =
            Math.Ceiling(((ctyLocNotAssigned + ctyLocMultiSpaces + ctyLocBadSequence + ctyLocDateNode +
              (long)ctyInvalidSpellingsLoc) / (double)assets) * 100);

          UpdateLabel(_lblCountLocationsOptimizePotential, locationOptPot + " %");

          _locationOptPot = (int)locationOptPot;

          _bewertungsZahl += _locationOptPot;

          _auditResult.locations = cntCtySelektiv;
          _auditResult.locations_assigned = (uint)ctyLocAssigned;
          _auditResult.locations_not_assigned = (uint)ctyLocNotAssigned;
          _auditResult.locations_temp = (uint)ctyLocDateNode;
          _auditResult.rating_loc = _locationOptPot;


          //
          // SCHLAGWÖRTER
          //
          if (_chkAuditParamSchlagworteTypografie.Checked && _noTypografie == false)
          {
            if (updateProgress("Typografie (Schlagworte) analysieren ...") == false)
              return;
          }

          var invalidSpellingsKeyword = (_chkAuditParamSchlagworteTypografie.Checked && _noTypografie == false)
            ? CheckKeywordsSpelling()
            : 0;

          UpdateLinkLabel(_lblCountKeywordsTypo, (uint)invalidSpellingsKeyword);

          if (updateProgress("Schlagworte analysieren ...") == false)
            return;

          var numKwdAssigned = Core.CountKeywordsAssigned();
          UpdateLabel(_lblCountKeywordsAssigned, numKwdAssigned.ToString());

          // Schlagworte ohne Assetbeziehung
          var numKwdNotAssigned = Core.CountKeywordsNotAssigned();
          UpdateLinkLabel(_lblCountKeywordsNotAssigned, numKwdNotAssigned);

          // Schlagworte, die nicht gebraucht werden (gleich Listen für Ortsname & Kategorie etc, Stammobjekte)
          var kwdNotNeeded = Core.CountKeywordsNotNeeded();
          // kwdNotNeeded appears on a plain label but enters the keyword score when
          // _chkAuditParamSchlagworteNichtNoetig is checked.
          UpdateLabel(_lblCountKeywordsNotNeeded, kwdNotNeeded.ToString());

          // The counts matching categories, locations, names and surnames, plus kwdLikeDates and
          // kwdApproved, are only displayed. The first four are also stored in _auditResult, but
          // none of these six enters the keyword score.
          var kwdInKategories = Core.CountKeywordsInKategories();
          UpdateLinkLabel(_lblCountKeywordsSameCategories, kwdInKategories);

          var kwdInLocations = Core.CountKeywordsInLocations();
          UpdateLinkLabel(_lblCountKeywordsSameLocations, kwdInLocations);

          var kwdInNames = Core.CountKeywordsInNames();
          UpdateLinkLabel(_lblCountKeywordsSameNames, kwdInNames);

          var kwdInSurnames = Core.CountKeywordsInSurNames();
          UpdateLinkLabel(_lblCountKeywordsSameSurnames, kwdInSurnames);

          var kwdLikeDates = Core.CountKeywordsLikeDates();
          UpdateLinkLabel(_lblCountKeywordsDates, kwdLikeDates);

          // freigegebene Schlagwörter
          var kwdApproved = Core.CountApprovedKeywords();
          UpdateLinkLabel(_lblCountKeywordsApproved, kwdApproved);

          // temporäre Jahreszahlen
          var kwdDateNode = Core.CountKeywordDateNodes();
          UpdateLabel(_lblKeywordsDateNodes, kwdDateNode.ToString());

          // Schlagwörter mit mehrfachen Leerzeichen
          var kwdMultiSpaces = Core.CountKeywordsMultiSpaces();
          UpdateLinkLabel(_lblCountKeywordsMultiSpaces, kwdMultiSpaces);

          // Schlagwörter mit falscher Reihenfolge
          var kwdBadSequence = Core.CountKeywordsBadSequence();
          UpdateLinkLabel(_lblCountKeywordsBadSequence, kwdBadSequence);

          // The not-assigned, date-node and not-needed counts are gated. Multiple spaces, bad
          // sequence and the spelling count always enter the keyword score.
          if (_chkAuditParamSchlagworteNichtReferenziert.Checked == false)
            numKwdNotAssigned = 0;

          if (_chkAuditParamSchlagworteTemporaereKnoten.Checked == false)
            kwdDateNode = 0;

          if (_chkAuditParamSchlagworteNichtNoetig.Checked == false)
            kwdNotNeeded = 0;

          // Optimierungspotenzial berechnen (Schlagwörter)
          assets = (int)((cntKeywords > 0) ? cntKeywords : 1);
          // The divisor is cntKeywords clamped to 1. For example, 50 hits over 1000 keywords give
          // 5 %.
          var keywordOptPot = Math.Ceiling(((kwdNotNeeded + numKwdNotAssigned + kwdMultiSpaces + kwdBadSequence +
            (long)kwdDateNode + invalidSpellingsKeyword) / (double)assets) * 100);

          UpdateLabel(_lblCountKeywordsOptimizePotential, keywordOptPot + " %");

          _keywordOptPot = (int)keywordOptPot;

          _bewertungsZahl += _keywordOptPot;

          _auditResult.keywords = cntKeywords;
          _auditResult.keywords_assigned = numKwdAssigned;
          _auditResult.keywords_not_assigned = (uint)numKwdNotAssigned;
          _auditResult.keywords_in_category = kwdInKategories;
          _auditResult.keywords_in_location = kwdInLocations;
          _auditResult.keywords_in_names = kwdInNames;
          _auditResult.keywords_in_surnames = kwdInSurnames;
          _auditResult.keywords_temp = (uint)kwdDateNode;
          _auditResult.rating_kw = _keywordOptPot;


          //
          // Gesamtbewertung
          //

          if (updateProgress("Bewertung berechnen ...") == false)
            return;

          // The total is the sum of the five area values, each of which may exceed 100. For
          // example, 13 + 3 + 25 + 4 + 5 gives 50.
          _auditResult.rating = _bewertungsZahl;

          // 
          // Einige Stati des DLG-Audit rerechnen/aktualisieren
          //

          UpdateLinkLabel(_llCountHochformat, Core.CountImagesHochformat());
          UpdateLinkLabel(_llCountQuerformat, Core.CountImagesQuerformat());
          UpdateLinkLabel(_llCountQuadratformat, Core.CountImagesQuadratformat());

          UpdateLinkLabel(_llCountBlackWhite, Core.CountImagesBlackWhite());

          // These distribution links are refreshed with fresh Core queries, with bounds passed as
          // written. They show raw counts regardless of any checkbox.
          UpdateLinkLabel(_llCountSize0_100, Core.CountImagesSizeRange(0, 100));
          UpdateLinkLabel(_llCountSize100_200, Core.CountImagesSizeRange(101, 200));
          UpdateLinkLabel(_llCountSize200_300, Core.CountImagesSizeRange(201, 300));

          UpdateLinkLabel(_llCountWidth0_400, Core.CountImagesWidthRange(0, 400));
          UpdateLinkLabel(_llCountWidth400_600, Core.CountImagesWidthRange(401, 600));
          UpdateLinkLabel(_llCountWidth600_800, Core.CountImagesWidthRange(601, 800));

          UpdateLinkLabel(_llCountHeight0_300, Core.CountImagesHeightRange(0, 300));
          UpdateLinkLabel(_llCountHeight300_480, Core.CountImagesHeightRange(301, 480));
          UpdateLinkLabel(_llCountHeight480_600, Core.CountImagesHeightRange(481, 600));

          // Neighbouring duration buckets share their boundary values 1 to 4; how a bound is
          // treated is up to CountVideosDurationtRange.
          UpdateLinkLabel(_llCountVideoUnter1, Core.CountVideosDurationtRange(0, 1));
          UpdateLinkLabel(_llCountVideo1bis2, Core.CountVideosDurationtRange(1, 2));
          UpdateLinkLabel(_llCountVideo2bis3, Core.CountVideosDurationtRange(2, 3));
          UpdateLinkLabel(_llCountVideo3bis4, Core.CountVideosDurationtRange(3, 4));
          UpdateLinkLabel(_llCountVideo4bis5, Core.CountVideosDurationtRange(4, 5));

          // The range (9, 999) serves as the top bucket for group photos, and (0, 0) below counts
          // images without any person.
          UpdateLinkLabel(_llCountPersons1, Core.CountImagesPersonGroupRange(1, 1));
          UpdateLinkLabel(_llCountPersons2_3, Core.CountImagesPersonGroupRange(2, 3));
          UpdateLinkLabel(_llCountPersons4_5, Core.CountImagesPersonGroupRange(4, 5));
          UpdateLinkLabel(_llCountPersons6_8, Core.CountImagesPersonGroupRange(6, 8));
          UpdateLinkLabel(_llCountPersons9_plus, Core.CountImagesPersonGroupRange(9, 999));

          // These repeat queries already made in the general block, now shown ungated and without
          // the overlap reduction.
          UpdateLinkLabel(_llCountOhneOrt, Core.CountAssetsNoLocation());
          UpdateLinkLabel(_llCountOhneSchlagwort, Core.CountAssetsNoKeyword());
          UpdateLinkLabel(_llCountOhneKategorie, Core.CountAssetsNoCategory());
          UpdateLinkLabel(_llCountOhnePerson, Core.CountImagesPersonGroupRange(0, 0));

          UpdateLinkLabel(_llCountOhneAutor, Core.CountAssetsNoAuthor());
          UpdateLinkLabel(_llCountOhneExif, Core.CountImagesNoExif());

          UpdateLinkLabel(_llCountUngueltigesDatum, Core.CountAssetsInvalidDate());
          UpdateLinkLabel(_llCountOhneDatum, Core.CountAssetsNoDate());

          UpdateLinkLabel(_llCountOhneAlles, Core.CountAssetsNotTagged());

          UpdateLinkLabel(_llCountPortrait, Core.CountImagesPortrait());
          UpdateLinkLabel(_llCountSelbstPortrait, Core.CountImagesSelfPortrait());

          UpdateLinkLabel(_llCountOhneSichtbarkeitsgruppe, Core.CountAssetsNoVisibilityGroup());

          // The DSGVO links are queried again and shown without the persons DSGVO gating applied
          // to the score.
          UpdateLinkLabel(_llCountOhneDsgvo, Core.CountPersonsOnAssetWithoutDsgvo());
          UpdateLinkLabel(_llCountExpiredDsgvo, Core.CountAssetsWithExpiredDsgvo());
        }
      }
    }

    #endregion ThreadGetDbInfos

    #region private Methods

    
    private void TabAuditStepsTabIndexChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // All three images are hidden and the link is shown first, so each case only turns on what
        // it needs. An index outside 0 to 4 leaves all images hidden, the link visible and
        // Description unchanged.
        _imgAnalyse.Visible = false;
        _imgExtension.Visible = false;
        _imgPerformance.Visible = false;
        _llKennzahlenErmitteln.Visible = true;

        switch (tabAuditSteps.SelectedIndex)
        {
          // Tabs 0 and 1 hide _llKennzahlenErmitteln, while tabs 2, 3 and 4 keep it visible.
          case 0:
            _imgAnalyse.Visible = true;
            _llKennzahlenErmitteln.Visible = false;
            Description =
              "Legen Sie hier fest, welche Modelloptimierungen für Sie relevant sind." + Environment.NewLine +
              "Diese werden bei der Analyse berücksichtigt und bestimmen dann das Potenzial für Erweiterungen und Optimierung.";
            break;

          case 1:
            _llKennzahlenErmitteln.Visible = false;
            _imgAnalyse.Visible = true;
            Description = "Die Datenbank wird auf inkonsistente Strukturen und Modelloptimierungen untersucht." +
                          Environment.NewLine +
                          "Nach deren Umsetzung erfolgt eine schnellere Recherche und einfachere Archivierung.";
            break;

          case 2:
            _imgExtension.Visible = true;
            Description =
              "Es werden neue Kategorien erzeugt, die mit den zugehörigen Assets verknüoft sind, um gezielte Suchen durchführen zu können." +
              Environment.NewLine +
              "Mit diesen Suchen kann die Datenbank optimiert werden (Aussortieren schlechter Bilder und Nachbeschriftung von Assets)";
            break;

          case 3:
            _imgPerformance.Visible = true;
            Description =
              "Bei der Optimierung werden unbenötigte Objekte entfernt und die Datenbank-Indizes aktualisiert," +
              Environment.NewLine + "um alle Abfragen und Suchen in Sekundenbruchteilen ausführen zu können.";
            break;

          case 4:
            _imgAnalyse.Visible = true;

            // When none of the six score-view radio buttons is selected, tab 4 selects the "all"
            // option and turns on the trend checkbox; an existing choice is left alone.
            if (!_rdShowOptPotPersons.Checked && !_rdShowOptPotLocations.Checked && !_rdShowOptPotCategories.Checked &&
                !_rdShowOptPotKeywords.Checked && !_rdShowOptPotGeneral.Checked && !_rdShowOptPotAll.Checked)
            {
              _chkShowTrend.Checked = true;
              _rdShowOptPotAll.Checked = true;
            }

            Description =
              "Überprüfen Sie den Trend Ihrer Optimierungen in den einzelnen Bereichen und versuchen Sie die Werte zu verbessern oder auf dem Niveua zu halten, das im Nutzungskonzept vereinbart wurde." +
              Environment.NewLine + "Überprüfen Sie die Daten regelmäßig und nach dem Import größerer Datenmengen";

            break;
        }
      }
    }

    
    /// <summary>
    /// Analyse der Datenbank starten oder Kennzahlen erfassen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TsTippClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Only Yes continues; No, Cancel or closing the box returns without any further call.
        if (XMessageBox.Show("Zur Ermittlung der aktuellen Kennzahlen klicken Sie bitte auf den Link 'Datenbank-Kennzahlen ermitteln'." +
                             Environment.NewLine + Environment.NewLine +
                             "Hierbei wird das Optimierungspotenzial errechnet." + Environment.NewLine +
                             "Die Optimierung erfolgt dann auf den Reitern Erweiterung und Optimierung" +
                             Environment.NewLine + Environment.NewLine +
                             "Möchten Sie die Kennzahlen jetzt ermitteln?", "Datenbank-Analyse starten",
          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
          return;

        // RefreshAnalyse runs before the tab switch, and tab 1 is the one whose description covers
        // the database examination.
        RefreshAnalyse();

        tabAuditSteps.SelectedIndex = 1;
      }
    }
    #endregion private Methods

    #region LinkHandlers (to corresponding dialogs)

    /// <summary>
    /// Wechsel zur Übersicht im Cockpit
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LlDetailsAssetsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The overview singleton's database status is updated before GotoDialog switches to the
        // cockpit overview panel.
        DlgOverview.Instanz.UpdateDbStatus();
        DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Cockpit_Overview), -1);
      }
    }

    #endregion LinkHandlers (to corresponding dialogs)
  }
}
