/*
 * Runs the spelling workflows of the audit panel for categories, locations, keywords and first
 * names. It also withdraws approvals from tags and corrects keywords that contain runs of spaces.
 * Each typo link handler shows the suspected words held in its matching WithTypo list, checks the
 * license, and lets the user pick words to add to the shared _thesaurus, removing those words from
 * the list. It then saves the user dictionary and hands the remaining words to the matching
 * TypoCorrect method. That method walks the list word by word through DlgSpellEngine and renames
 * items through Core; its result decides whether the handler saves the dictionary again and calls
 * UpdateInfosAfterTypoChange.
 */
namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit
{
    using com.mivenia.core;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.extensions;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.ui.XMessageBox;
    using com.mivenia.telvoBex.settingpanel.@base;
    using com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class DlgAudit : SettingPanelBase
    {
        #region Typografie

        /// <summary>
        /// Walks _categoriesWithTypo in order and offers each entry to the spell dialog. It returns
        /// true once any entry was accepted unchanged or renamed through Core, which tells the
        /// caller to save the user dictionary and refresh. The list is only read here, so renamed
        /// categories stay in it. A Cancel on the rename question, or a No on either continue
        /// question, ends the walk early, but corrections already made are kept and still reported.
        /// </summary>
        private bool TypoCorrectCategories()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Stays false when the list is empty or when every entry was skipped, declined or
                // failed to rename.
                var hasCorrectionApplied = false;
                foreach (var category in _categoriesWithTypo)
                {
                    // A new dialog is created for each entry, starting on the suspected word in
                    // spell-check mode and backed by the shared _thesaurus.
                    var dlgSpell = new DlgSpellEngine(this, category, DlgSpellEngine.Modus.Rechtschreibpruefung, _thesaurus);
                    // Any result other than OK falls through to the question below about going on
                    // with the remaining categories.
                    if (dlgSpell.ShowDialog() == DialogResult.OK)
                    {
                        // An OK with the word left as it was still counts as applied, so a
                        // category the user merely confirms in the dialog makes the caller save
                        // the dictionary. No rename is attempted because the name would not
                        // change.
                        if (dlgSpell.ChoosenWord == category)
                        {
                            hasCorrectionApplied = true;
                            continue;
                        }

                        var question = string.Format("Möchten Sie die Kategorie {0} in {1} umbenennen?", category, dlgSpell.ChoosenWord);
                        var answer = XMessageBox.Show(question, "Kategorie umbenennen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Cancel stops the whole walk, unlike No.
                        if (answer == DialogResult.Cancel)
                        {
                            // Benutzer meint eine Rücknahme zu machen 
                            break;
                        }

                        // No skips only this category and moves on without the continue question
                        // that a closed spell dialog gets.
                        if (answer != DialogResult.Yes)
                        {
                            continue;
                        }

                        // Renames the stored category from the old name to the chosen one. A false
                        // result leaves the flag untouched for this entry and leads to the
                        // continue question.
                        if (!Core.Rename(Core.ItemType.Category, category, dlgSpell.ChoosenWord))
                        {
                            var question2 = "Das Umbenennen der Kategorie hat nicht funktioniert." + Environment.NewLine +
                                            "Details finden Sie in der Diagnosedatei." + Environment.NewLine + Environment.NewLine +
                                            "Möchten Sie dennoch mit der Korrektur anderer Kategorien fortfahren?";
                            // The answer variable is reused here, and only Yes keeps the loop
                            // running.
                            answer = XMessageBox.Show(question2, "Kategorie umbenennen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (answer != DialogResult.Yes)
                            {
                                // Benutzer möchte gar keine Korrektur mehr machen 
                                break;
                            }

                            // Bei diesem Konzept hier wird es den Benutzer sehr viel nerven, wenn die Umbenennung
                            // nicht funktioniert. Als ersten Schritt versuchen wir alles korrekt zu machen und
                            // wenn es dann wegen einer Beschränkung in der Technik nicht funktioniert, dann
                            // geben wir ihm die Chance die anderen kaputtzumachen oder abzubrechen.
                            // 
                            // Es ist aber anders als beim Tag 'Thema'. Hier riskiert man eine Inkonsistenz in der Datenbank.
                            continue;
                        }

                        // Reached only after a successful rename, for example a category with two
                        // swapped letters renamed to the spelling picked in the dialog.
                        hasCorrectionApplied = true;

                        continue;
                    }

                    // Reached when the spell dialog was closed without OK, so the category keeps
                    // its name.
                    var question3 = string.Format("Sie haben die Kategorie {0} nicht korrigiert.", category) + Environment.NewLine + Environment.NewLine +
                                    "Möchten Sie dennoch mit der Korrektur anderer Kategorien fortfahren?";
                    if (XMessageBox.Show(question3, "Schreibfehler korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Benutzer möchte gar keine Korrektur mehr machen 
                        break;
                    }
                }

                // Also returned after an early break, so a walk stopped after two successful
                // renames still reports true.
                return hasCorrectionApplied;
            }
        }
        /// <summary>
        /// Same walk as for categories, applied to _locationsWithTypo with Core.ItemType.Location
        /// and location wording in the prompts. The return value means the same to the caller.
        /// </summary>
        private bool TypoCorrectLocations()
        {
            using (LogManager.GetTracer(Logger))
            {
                var hasCorrectionApplied = false;
                foreach (var location in _locationsWithTypo)
                {
                    var dlgSpell = new DlgSpellEngine(this, location, DlgSpellEngine.Modus.Rechtschreibpruefung, _thesaurus);
                    if (dlgSpell.ShowDialog() == DialogResult.OK)
                    {
                        // An unchanged word from an OK dialog counts as applied without calling
                        // Core.Rename.
                        if (dlgSpell.ChoosenWord == location)
                        {
                            hasCorrectionApplied = true;
                            continue;
                        }

                        var question = string.Format("Möchten Sie den Ort {0} in {1} umbenennen?", location, dlgSpell.ChoosenWord);
                        var answer = XMessageBox.Show(question, "Ort umbenennen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Cancel ends the walk over all remaining locations.
                        if (answer == DialogResult.Cancel)
                        {
                            // Benutzer meint eine Rücknahme zu machen 
                            break;
                        }

                        // No leaves this location as it is and goes straight to the next one.
                        if (answer != DialogResult.Yes)
                        {
                            continue;
                        }

                        // A rename failure keeps hasCorrectionApplied as it was and leads to the
                        // continue question.
                        if (!Core.Rename(Core.ItemType.Location, location, dlgSpell.ChoosenWord))
                        {
                            var question2 = "Das Umbenennen des Ortes hat nicht funktioniert." + Environment.NewLine +
                                            "Details finden Sie in der Diagnosedatei." + Environment.NewLine + Environment.NewLine +
                                            "Möchten Sie dennoch mit der Korrektur anderer Orte fortfahren?";
                            answer = XMessageBox.Show(question2, "Ort umbenennen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (answer != DialogResult.Yes)
                            {
                                // Benutzer möchte gar keine Korrektur mehr machen 
                                break;
                            }

                            // Bei diesem Konzept hier wird es den Benutzer sehr viel nerven, wenn die Umbenennung
                            // nicht funktioniert. Als ersten Schritt versuchen wir alles korrekt zu machen und
                            // wenn es dann wegen einer Beschränkung in der Technik nicht funktioniert, dann
                            // geben wir ihm die Chance die anderen kaputtzumachen oder abzubrechen.
                            // 
                            // Es ist aber anders als beim Tag 'Thema'. Hier riskiert man eine Inkonsistenz in der Datenbank.
                            continue;

                        }

                        hasCorrectionApplied = true;
                        continue;
                    }

                    // Only a spell dialog closed without OK gets here.
                    var question3 = string.Format("Sie haben den Ort {0} nicht korrigiert.", location) + Environment.NewLine + Environment.NewLine +
                                    "Möchten Sie dennoch mit der Korrektur anderer Orte fortfahren?";
                    if (XMessageBox.Show(question3, "Schreibfehler korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Benutzer möchte gar keine Korrektur mehr machen 
                        break;
                    }
                }

                // True if at least one location was accepted or renamed before the loop ended,
                // whether it ran out or was broken off.
                return hasCorrectionApplied;
            }
        }
        /// <summary>
        /// Keyword counterpart of the category and location walks, using Core.ItemType.Keyword on
        /// _keywordsWithTypo. The result and the early exits behave the same way.
        /// </summary>
        private bool TypoCorrectKeywords()
        {
            using (LogManager.GetTracer(Logger))
            {
                var hasCorrectionApplied = false;
                foreach (var keyword in _keywordsWithTypo)
                {
                    var dlgSpell = new DlgSpellEngine(this, keyword, DlgSpellEngine.Modus.Rechtschreibpruefung, _thesaurus);
                    if (dlgSpell.ShowDialog() == DialogResult.OK)
                    {
                        // Confirming the same spelling counts as applied and skips the rename
                        // question.
                        if (dlgSpell.ChoosenWord == keyword)
                        {
                            hasCorrectionApplied = true;
                            continue;
                        }

                        var question = string.Format("Möchten Sie das Schlagwort {0} in {1} umbenennen?", keyword, dlgSpell.ChoosenWord);
                        var answer = XMessageBox.Show(question, "Schlagwort umbenennen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Cancel ends the walk; earlier keyword renames stay in place.
                        if (answer == DialogResult.Cancel)
                        {
                            // Benutzer meint eine Rücknahme zu machen 
                            break;
                        }

                        if (answer != DialogResult.Yes)
                        {
                            continue;
                        }

                        // On false the keyword keeps its old name and the user decides whether the
                        // remaining keywords are still processed.
                        if (!Core.Rename(Core.ItemType.Keyword, keyword, dlgSpell.ChoosenWord))
                        {
                            var question2 = "Das Umbenennen des Schlagworts hat nicht funktioniert." + Environment.NewLine +
                                            "Details finden Sie in der Diagnosedatei." + Environment.NewLine + Environment.NewLine +
                                            "Möchten Sie dennoch mit der Korrektur anderer Schlagworte fortfahren?";
                            answer = XMessageBox.Show(question2, "Schlagwort umbenennen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (answer != DialogResult.Yes)
                            {
                                // Benutzer möchte gar keine Korrektur mehr machen 
                                break;
                            }

                            // Bei diesem Konzept hier wird es den Benutzer sehr viel nerven, wenn die Umbenennung
                            // nicht funktioniert. Als ersten Schritt versuchen wir alles korrekt zu machen und
                            // wenn es dann wegen einer Beschränkung in der Technik nicht funktioniert, dann
                            // geben wir ihm die Chance die anderen kaputtzumachen oder abzubrechen.
                            // 
                            // Es ist aber anders als beim Tag 'Thema'. Hier riskiert man eine Inkonsistenz in der Datenbank.
                            continue;

                        }

                        hasCorrectionApplied = true;
                        continue;
                    }

                    // Reached when the spell dialog for this keyword was not closed with OK.
                    var question3 = string.Format("Sie haben das Schlagwort {0} nicht korrigiert.", keyword) + Environment.NewLine + Environment.NewLine +
                                    "Möchten Sie dennoch mit der Korrektur anderer Schlagworte fortfahren?";
                    if (XMessageBox.Show(question3, "Schreibfehler korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Benutzer möchte gar keine Korrektur mehr machen 
                        break;
                    }
                }

                return hasCorrectionApplied;
            }
        }
        /// <summary>
        /// Unlike the other walks, a first name is not an item of its own. After confirmation the
        /// method scans every person in Core.Persons and renames each one whose first name matches,
        /// so one chosen spelling can touch many persons. True is returned only if the spelling was
        /// accepted unchanged or at least one person was renamed; a confirmed name that matches no
        /// person leaves the flag false.
        /// </summary>
        private bool TypoCorrectPreNames()
        {
            using (LogManager.GetTracer(Logger))
            {
                var hasCorrectionApplied = false;
                foreach (var preName in _preNamesWithTypo)
                {
                    var dlgSpell = new DlgSpellEngine(this, preName, DlgSpellEngine.Modus.Rechtschreibpruefung, _thesaurus);
                    if (dlgSpell.ShowDialog() == DialogResult.OK)
                    {
                        // Accepting the same spelling touches no person but still counts as
                        // applied.
                        if (dlgSpell.ChoosenWord == preName)
                        {
                            hasCorrectionApplied = true;
                            continue;
                        }

                        // The question covers all affected persons at once; there is no
                        // confirmation per person.
                        var question = string.Format("Möchten Sie bei allen betroffenen Personen den Vornamen {0} in {1} umbenennen?", preName, dlgSpell.ChoosenWord);
                        var answer = XMessageBox.Show(question, "Vornamen ändern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (answer == DialogResult.Cancel)
                        {
                            // Benutzer meint eine Rücknahme zu machen 
                            break;
                        }

                        // No skips this first name without touching any person.
                        if (answer != DialogResult.Yes)
                        {
                            continue;
                        }

                        // A full pass over all persons for each confirmed first name. The
                        // comparison below is an exact, case-sensitive string match.
                        foreach (var persons in Core.Persons)
                        {
                            // Splits the person entry into first and last name, so the first name
                            // can be compared and the new entry rebuilt.
                            var personName = new Core.PersonName(persons);
                            if (personName.PreName != preName)
                            {
                                continue;
                            }

                            // The old entry is addressed by its TechnicalRepresentation, and the
                            // new one is first name, comma, last name. For example, first name
                            // Anan with last name Berg and chosen Anna becomes Anna,Berg.
                            if (!Core.Rename(Core.ItemType.Person, personName.TechnicalRepresentation, dlgSpell.ChoosenWord + "," + personName.LastName))
                            {
                                // The message shows the old full name and the new name joined with
                                // a space, not the comma used for storage.
                                var question2 = string.Format("Das Umbenennen der Person {0} nach {1} hat nicht funktioniert.", personName.Name, dlgSpell.ChoosenWord + " " + personName.LastName) + Environment.NewLine +
                                                "Details finden Sie in der Diagnosedatei." + Environment.NewLine + Environment.NewLine +
                                                "Möchten Sie dennoch mit der Korrektur anderer Personen fortfahren?";
                                // A No here returns from the whole method at once, leaving both
                                // the person loop and the first-name loop, instead of the break
                                // used in the other walks.
                                if (XMessageBox.Show(question2, "Person umbenennen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    // Benutzer möchte gar keine Korrektur mehr machen 
                                    return hasCorrectionApplied;
                                }

                                // Bei diesem Konzept hier wird es den Benutzer sehr viel nerven, wenn die Umbenennung
                                // nicht funktioniert. Als ersten Schritt versuchen wir alles korrekt zu machen und
                                // wenn es dann wegen einer Beschränkung in der Technik nicht funktioniert, dann
                                // geben wir ihm die Chance die anderen kaputtzumachen oder abzubrechen.
                                // 
                                // Es ist aber anders als beim Tag 'Thema'. Hier riskiert man eine Inkonsistenz in der Datenbank.
                                continue;
                            }

                            // Set for each successful person; it stays false for this name if no
                            // person matched or every rename failed.
                            hasCorrectionApplied = true;
                        }

                        // After the person pass the method moves to the next first name without
                        // the not-corrected question.
                        continue;
                    }

                    // Reached only when the spell dialog for this first name was closed without
                    // OK.
                    var question3 = string.Format("Sie haben den Vornamen {0} nicht korrigiert.", preName) + Environment.NewLine + Environment.NewLine +
                                    "Möchten Sie dennoch mit der Korrektur anderer Vornamen fortfahren?";
                    if (XMessageBox.Show(question3, "Schreibfehler korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Benutzer möchte gar keine Korrektur mehr machen 
                        break;
                    }
                }

                return hasCorrectionApplied;
            }
        }
        #endregion Typografie

        #region Event Handler - Typografie

        /// <summary>
        /// Entry point for categories. The user first confirms the start over the current suspect
        /// list, then unlicensed editions stop. The lexicon selection shrinks _categoriesWithTypo
        /// before TypoCorrectCategories runs, so only words left unconfirmed are offered for
        /// renaming.
        /// </summary>
        private void OnLblCountCategoriesTypoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Lists every suspect category as formatted by Join with the arguments true and 4.
                var question = "Es wurden Kategorien mit potenziellen Schreibfehlern erkannt." + Environment.NewLine +
                               "Sie können diese jetzt korrigieren bzw. in das Lexikon aufnehmen." + Environment.NewLine + Environment.NewLine +
                               "Folgende sind aufgefallen" + Environment.NewLine + Environment.NewLine + _categoriesWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie die Prüfung starten?";
                if (XMessageBox.Show(question, "Typografie - Kategorien prüfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Wenn der User keine weiteren Korrekturen machen möchte, dann
                    // beenden wir hier den Workflow ohne weitere Nachfrage.
                    return;
                }

                // The license check comes after the start question, so an unlicensed user sees the
                // word list before the information message. Both flags must be false to stop here.
                if (!IsProfessionalLicensed && !IsEnterpriseLicensed)
                {
                    XMessageBox.Show("Die Typografie / Korrektur steht ausschließlich in der  " + Environment.NewLine +
                                     "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Counts the words the user confirmed as correct in the selection dialog.
                var countWordsAddedToDictionary = 0;
                // Each selected word becomes the thesaurus's current word, is added, then leaves
                // the typo list. For example, with five suspects and two selected, the count ends
                // at 2 and three remain.
                foreach (var word in DlgSelectItem.SelectItems("In das Lexikon aufnehmen...", "bitte korrekte auswählen", _categoriesWithTypo))
                {
                    _thesaurus.CurrentWord = word;
                    _thesaurus.Add();

                    // Das Wort kann zwar optisch noch bleiben, aber in der Liste löschen wir es
                    _categoriesWithTypo.Remove(word);

                    countWordsAddedToDictionary++;
                }

                // Treated as a cancel only when nothing was selected and the selection dialog did
                // not end with OK. An OK with no selection goes to the else branch and reports
                // zero added words.
                if ((countWordsAddedToDictionary <= 0) && (DlgSelectItem.LastResult != DialogResult.OK))
                {
                    // Der Benutzer hat es abgebrochen und von da aus brechen wir dann auch die
                    // Befragungsaktion ab.
                    Logger.Info("Der Benutzer hat auf 'cancel' geklickt.");

                    // A Yes here falls through to the correction walk even though nothing was
                    // added, and no dictionary save happens first.
                    if (XMessageBox.Show("Es wurde keine Kategorie in das Lexikon aufgenommen, aber in " + Environment.NewLine +
                                         $"{_categoriesWithTypo.Count} vermutlich Schreibfehler erkannt" + Environment.NewLine + Environment.NewLine +
                                         "Möchten Sie Ihre Kategorien jetzt korrigieren?", "Typografie - Kategorien korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.
                        return;
                    }
                }
                else
                {
                    // Persists the entries just added before the user can decline the correction,
                    // so they are kept either way.
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());

                    // When every suspect was confirmed there is nothing left to correct, so the
                    // panel is refreshed and the walk is skipped.
                    if (_categoriesWithTypo.Count == 0)
                    {
                        UpdateInfosAfterTypoChange();

                        return;
                    }

                    // With the example above, the message reports two added and three remaining,
                    // followed by the list of the three.
                    question = $"Es wurden {countWordsAddedToDictionary} Kategorien in das Lexikon aufgenommen und damit bestätigt. " + Environment.NewLine +
                               $"Die verbleibenden {_categoriesWithTypo.Count} haben vermutlich Schreibfehler: " + Environment.NewLine + Environment.NewLine +
                               _categoriesWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie diese Kategorien jetzt korrigieren?";
                    // Declining here still refreshes, because the dictionary was saved with new
                    // entries.
                    if (XMessageBox.Show(question, "Typografie - Kategorien korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.

                        UpdateInfosAfterTypoChange();

                        return;
                    }
                }

                // Saves the user dictionary again and refreshes only when the walk reports an
                // applied correction; a walk that changed nothing triggers neither.
                if (TypoCorrectCategories())
                {
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());
                    UpdateInfosAfterTypoChange();
                }
            }
        }
        /// <summary>
        /// Entry point for locations, with the same sequence as the category handler: start
        /// question, license check, lexicon selection that shrinks _locationsWithTypo, dictionary
        /// save, then the optional correction walk.
        /// </summary>
        private void OnLblCountLocationsTypoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var question = "Es wurden Orte mit potenziellen Schreibfehlern erkannt." + Environment.NewLine +
                               "Sie können diese jetzt korrigieren bzw. in das Lexikon aufnehmen." + Environment.NewLine + Environment.NewLine +
                               "Folgende sind aufgefallen" + Environment.NewLine + Environment.NewLine + _locationsWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie die Prüfung starten?";
                if (XMessageBox.Show(question, "Typografie - Orte prüfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Wenn der User keine weiteren Korrekturen machen möchte, dann
                    // beenden wir hier den Workflow ohne weitere Nachfrage.
                    return;
                }

                // As for categories, unlicensed editions are stopped only after the user agreed to
                // start.
                if (!IsProfessionalLicensed && !IsEnterpriseLicensed)
                {
                    XMessageBox.Show("Die Typografie / Korrektur steht ausschließlich in der  " + Environment.NewLine +
                                     "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var countWordsAddedToDictionary = 0;
                // Words picked here are added to the thesaurus and dropped from
                // _locationsWithTypo, one at a time.
                foreach (var word in DlgSelectItem.SelectItems("In das Lexikon aufnehmen...", "bitte korrekte auswählen", _locationsWithTypo))
                {
                    _thesaurus.CurrentWord = word;
                    _thesaurus.Add();

                    // Das Wort kann zwar optisch noch bleiben, aber in der Liste löschen wir es
                    _locationsWithTypo.Remove(word);

                    countWordsAddedToDictionary++;
                }

                // Nothing added and no OK from the selection dialog is treated as a cancel and
                // logged.
                if ((countWordsAddedToDictionary <= 0) && (DlgSelectItem.LastResult != DialogResult.OK))
                {
                    // Der Benutzer hat es abgebrochen und von da aus brechen wir dann auch die
                    // Befragungsaktion ab.
                    Logger.Info("Der Benutzer hat auf 'cancel' geklickt.");

                    if (XMessageBox.Show("Es wurde kein Ort in das Lexikon aufgenommen, aber in " + Environment.NewLine +
                                         $"{_locationsWithTypo.Count} vermutlich Schreibfehler erkannt" + Environment.NewLine + Environment.NewLine +
                                         "Möchten Sie Ihre Orte jetzt korrigieren?", "Typografie - Orte korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.
                        return;
                    }
                }
                else
                {
                    // Saved immediately, so the added locations survive a later No.
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());

                    // An empty list means all suspects were confirmed, so there is nothing left
                    // for TypoCorrectLocations.
                    if (_locationsWithTypo.Count == 0)
                    {
                        UpdateInfosAfterTypoChange();

                        return;
                    }

                    question = $"Es wurden {countWordsAddedToDictionary} Orte in das Lexikon aufgenommen und damit bestätigt. " + Environment.NewLine +
                               $"Die verbleibenden {_locationsWithTypo.Count} haben vermutlich Schreibfehler: " + Environment.NewLine + Environment.NewLine +
                               _locationsWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie diese Orte jetzt korrigieren?";
                    // A No still refreshes the panel because the dictionary changed.
                    if (XMessageBox.Show(question, "Typografie - Orte korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.

                        UpdateInfosAfterTypoChange();

                        return;
                    }
                }

                // Only a walk that applied something leads to the second save and the refresh.
                if (TypoCorrectLocations())
                {
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());
                    UpdateInfosAfterTypoChange();
                }
            }
        }
        /// <summary>
        /// Entry point for keywords, with the same sequence as the category and location handlers,
        /// ending in TypoCorrectKeywords on whatever remains in _keywordsWithTypo.
        /// </summary>
        private void OnLblCountKeywordsTypoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var question = "Es wurden Schlagworte mit potenziellen Schreibfehlern erkannt." + Environment.NewLine +
                               "Sie können diese jetzt korrigieren bzw. in das Lexikon aufnehmen." + Environment.NewLine + Environment.NewLine +
                               "Folgende sind aufgefallen" + Environment.NewLine + Environment.NewLine + _keywordsWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie die Prüfung starten?";
                if (XMessageBox.Show(question, "Typografie - Schlagworte prüfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Wenn der User keine weiteren Korrekturen machen möchte, dann
                    // beenden wir hier den Workflow ohne weitere Nachfrage.
                    return;
                }

                // Stops unlicensed editions after the start question, before any thesaurus change.
                if (!IsProfessionalLicensed && !IsEnterpriseLicensed)
                {
                    XMessageBox.Show("Die Typografie / Korrektur steht ausschließlich in der  " + Environment.NewLine +
                                     "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var countWordsAddedToDictionary = 0;
                // Each confirmed keyword is added to the thesaurus and removed from the suspect
                // list, and the count records how many.
                foreach (var word in DlgSelectItem.SelectItems("In das Lexikon aufnehmen...", "bitte korrekte auswählen", _keywordsWithTypo))
                {
                    _thesaurus.CurrentWord = word;
                    _thesaurus.Add();

                    // Das Wort kann zwar optisch noch bleiben, aber in der Liste löschen wir es
                    _keywordsWithTypo.Remove(word);

                    countWordsAddedToDictionary++;
                }

                // Only an empty selection together with a non-OK dialog result counts as a cancel.
                if ((countWordsAddedToDictionary <= 0) && (DlgSelectItem.LastResult != DialogResult.OK))
                {
                    // Der Benutzer hat es abgebrochen und von da aus brechen wir dann auch die
                    // Befragungsaktion ab.
                    Logger.Info("Der Benutzer hat auf 'cancel' geklickt.");

                    if (XMessageBox.Show("Es wurde kein Schlagwort in das Lexikon aufgenommen, aber in " + Environment.NewLine +
                                         $"{_keywordsWithTypo.Count} vermutlich Schreibfehler erkannt" + Environment.NewLine + Environment.NewLine +
                                         "Möchten Sie Ihre Schlagworte jetzt korrigieren?", "Typografie - Schlagworte korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.
                        return;
                    }
                }
                else
                {
                    // Persists the newly added keywords before asking about the correction.
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());

                    // When every suspect keyword was confirmed, the walk is skipped and only the
                    // refresh runs.
                    if (_keywordsWithTypo.Count == 0)
                    {
                        UpdateInfosAfterTypoChange();

                        return;
                    }

                    question = $"Es wurden {countWordsAddedToDictionary} Schlagworte in das Lexikon aufgenommen und damit bestätigt. " + Environment.NewLine +
                               $"Die verbleibenden {_keywordsWithTypo.Count} haben vermutlich Schreibfehler: " + Environment.NewLine + Environment.NewLine +
                               _keywordsWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie diese Schlagworte jetzt korrigieren?";
                    // Declining the correction still refreshes, since entries were added.
                    if (XMessageBox.Show(question, "Typografie - Schlagworte korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.

                        UpdateInfosAfterTypoChange();

                        return;
                    }
                }

                // Saves and refreshes only when at least one keyword was accepted or renamed.
                if (TypoCorrectKeywords())
                {
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());
                    UpdateInfosAfterTypoChange();
                }
            }
        }
        /// <summary>
        /// Lets the user pick among the currently approved keywords and withdraws approval from
        /// each pick through Core.ApproveKeyword with false. The panel is refreshed only if at
        /// least one call reported a change, so an empty selection, or calls that all return false,
        /// leads to nothing further.
        /// </summary>
        private void OnLblCountKeywordsApprovedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var changedSomethingInDb = false;
                // The choice list is fetched from Core each time the link is clicked.
                var selectedApprovedKeywords = DlgSelectItem.SelectItems("Schlagwort-Genehmigung aufheben", "dazu Schlagworte bitte auswählen", Core.GetApprovedKeywords().List());
                foreach (var approvedKeyword in selectedApprovedKeywords)
                {
                    // Each call's result is checked on its own; a false for one keyword does not
                    // stop the others.
                    if (Core.ApproveKeyword(approvedKeyword, false))
                    {
                        changedSomethingInDb = true;

                        Logger.InfoFormat("Entferne Genehmigung von Schlagwort {0}", approvedKeyword);
                    }
                }

                if (changedSomethingInDb)
                {
                    UpdateInfosAfterApproval();
                }
            }
        }
        /// <summary>
        /// Category counterpart of the keyword approval handler, calling Core.ApproveCategory with
        /// false for each selected category.
        /// </summary>
        private void OnLblCountCategoriesApprovedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var changedSomethingInDb = false;
                var selectedApprovedCategories = DlgSelectItem.SelectItems("Kategorie-Genehmigung aufheben", "dazu Kategorien bitte auswählen",
                                                                           Core.GetApprovedCategories().List());
                foreach (var approvedCategory in selectedApprovedCategories)
                {
                    // Only a true result marks a change and writes the log entry.
                    if (Core.ApproveCategory(approvedCategory, false))
                    {
                        changedSomethingInDb = true;

                        Logger.InfoFormat("Entferne Genehmigung von Kategorie {0}", approvedCategory);
                    }
                }

                // The refresh is skipped when no category approval was actually withdrawn.
                if (changedSomethingInDb)
                {
                    UpdateInfosAfterApproval();
                }
            }
        }
        /// <summary>
        /// Location counterpart of the approval handlers, calling Core.ApproveLocation with false
        /// for each selected location.
        /// </summary>
        private void OnLblCountLocationsApprovedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var changedSomethingInDb = false;
                var selectedApprovedLocations = DlgSelectItem.SelectItems("Ort-Genehmigung aufheben", "dazu Orte bitte auswählen",
                                                                          Core.GetApprovedLocations().List());
                foreach (var approvedLocation in selectedApprovedLocations)
                {
                    // A false result for one location is ignored, and the loop goes on.
                    if (Core.ApproveLocation(approvedLocation, false))
                    {
                        changedSomethingInDb = true;

                        Logger.InfoFormat("Entferne Genehmigung von Ort {0}", approvedLocation);
                    }
                }

                // Refreshes only if at least one location lost its approval.
                if (changedSomethingInDb)
                {
                    UpdateInfosAfterApproval();
                }
            }
        }
        /// <summary>
        /// Entry point for first names. It follows the category flow but calls Core.Commit before
        /// saving the dictionary, and it hands the remaining names to TypoCorrectPreNames, which
        /// renames persons rather than tags.
        /// </summary>
        private void OnLblCountNamesTypoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The opening list uses Join with 6 as the second argument, while the later
                // reminder list uses 4.
                var question = "Es wurden Vornamen mit potenziellen Schreibfehlern erkannt." + Environment.NewLine +
                               "Sie können diese jetzt in das Lexikon aufnehmen." + Environment.NewLine + Environment.NewLine +
                               "Folgende sind aufgefallen" + Environment.NewLine + Environment.NewLine + _preNamesWithTypo.Join(true, 6) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie die Prüfung starten?";
                if (XMessageBox.Show(question, "Typografie - Vornamen prüfen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Wenn der User keine weiteren Korrekturen machen möchte, dann
                    // beenden wir hier den Workflow ohne weitere Nachfrage.
                    return;
                }

                // Unlicensed editions are stopped here, after the start question.
                if (!IsProfessionalLicensed && !IsEnterpriseLicensed)
                {
                    XMessageBox.Show("Die Typografie / Korrektur steht ausschließlich in der  " + Environment.NewLine +
                                     "Professional Edition von mivenia Audit zur Verfügung.", Edition, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var countWordsAddedToDictionary = 0;
                // Selected first names go into the thesaurus and leave _preNamesWithTypo.
                foreach (var word in DlgSelectItem.SelectItems("In das Lexikon aufnehmen...", "bitte korrekte auswählen", _preNamesWithTypo))
                {
                    _thesaurus.CurrentWord = word;
                    _thesaurus.Add();

                    // Das Wort kann zwar optisch noch bleiben, aber in der Liste löschen wir es
                    _preNamesWithTypo.Remove(word);

                    countWordsAddedToDictionary++;
                }

                // Nothing selected and a non-OK dialog result is treated as a cancel.
                if ((countWordsAddedToDictionary <= 0) && (DlgSelectItem.LastResult != DialogResult.OK))
                {
                    // Der Benutzer hat es abgebrochen und von da aus brechen wir dann auch die
                    // Befragungsaktion ab.
                    Logger.Info("Der Benutzer hat auf 'cancel' geklickt.");

                    // A Yes here goes straight to the person walk without Core.Commit or a
                    // dictionary save.
                    if (XMessageBox.Show("Es wurde kein Vorname in das Lexikon aufgenommen, aber in " + Environment.NewLine +
                                         $"{_preNamesWithTypo.Count} vermutlich Schreibfehler erkannt" + Environment.NewLine + Environment.NewLine +
                                         "Möchten Sie die Vornamen jetzt korrigieren?", "Typografie - Vornamen korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.
                        return;
                    }
                }
                else
                {
                    // Da der Vorname sich in einem Tag change mit Personenbezug versteckt, müssen wir den Core.commit
                    // ausführen, damit auch penNames die aktuelle Liste den Thesaurus übergeben wird (so wie es das bisher
                    // nur gab und ich im Vorfeld nicht bedacht hatte)
                    Core.Commit();
                    // Runs after Core.Commit, in the order the comment above requires.
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());

                    // No suspect first names remain, so only the refresh runs.
                    if (_preNamesWithTypo.Count == 0)
                    {
                        UpdateInfosAfterTypoChange();
                        return;
                    }

                    question = $"Es wurden {countWordsAddedToDictionary} Vornamen in das Lexikon aufgenommen und damit bestätigt. " + Environment.NewLine +
                               $"Die verbleibenden {_preNamesWithTypo.Count} haben vermutlich Schreibfehler: " + Environment.NewLine + Environment.NewLine +
                               _preNamesWithTypo.Join(true, 4) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie diese Vornamen jetzt korrigieren?";
                    // Declining the correction still refreshes because names were added to the
                    // lexicon.
                    if (XMessageBox.Show(question, "Typografie - Vornamen korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Wenn der User keine weiteren Korrekturen machen möchte, dann
                        // beenden wir hier den Workflow ohne weitere Nachfrage.

                        UpdateInfosAfterTypoChange();

                        return;
                    }
                }

                // A save and refresh follow the person walk only when it returns true.
                if (TypoCorrectPreNames())
                {
                    _thesaurus.SaveUserDictionary(_thesaurus.UserDictionaryEntries.ToList());
                    UpdateInfosAfterTypoChange();
                }
            }
        }
        #endregion Event Handler - Typografie

        /// <summary>
        /// Opens the lexicon dialog on the shared _thesaurus. The audit figures are refreshed only
        /// when it closes with OK, so a cancel triggers no refresh.
        /// </summary>
        private void BtnShowLexikonClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                var dlgLexikon = new DlgLexikon(_thesaurus);
                if (dlgLexikon.ShowDialog() == DialogResult.OK)
                {

                    UpdateInfosAfterTypoChange();
                }
            }
        }

        #region Event Handler - Statistik

        /// <summary>
        /// Shows how many keywords contain runs of spaces and which ones, and on confirmation lets
        /// Core correct them all at once. The link label is reset to 0 only when Core reports
        /// success.
        /// </summary>
        private void LblCountKeywordsMultiSpacesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The count and the list come from two separate Core calls, so the number and the
                // listed keywords are read independently.
                var countErrors = Core.CountKeywordsMultiSpaces();

                var question = "Es wurden Schlagworte mit mehreren aufeinander folgenden Leerzeichen gefunden. " + Environment.NewLine +
                               $"{countErrors} Probleme erkannt" + Environment.NewLine + Environment.NewLine +
                               "Dabei handelt es sich um folgende Schlagworte:" + Environment.NewLine +
                               Core.GetKeywordsMultiSpaces().Join(true, 6) + Environment.NewLine + Environment.NewLine +
                               "Möchten Sie die Schlagworte jetzt korrigieren?";
                // Declining leaves the keywords and the label as they are.
                if (XMessageBox.Show(question, "Multi Spaces - Schlagworte korrigieren", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // On success the label is set to 0 directly, without counting again.
                if (Core.FixKeywordMultiSpaces())
                {
                    UpdateLinkLabel(_lblCountKeywordsMultiSpaces, 0);
                    return;
                }

                // On failure the label keeps its old count and the user is pointed to the
                // diagnostic file. This message uses the two-argument Show overload.
                XMessageBox.Show("Die Bereinigung konnte nicht vollständig durchgeführt werden." + Environment.NewLine +
                                 "Bitte überprüfen Sie die Diagnosedatei und versuchen es erneut.", "Bereinigung nicht erfolgreich.");
            }
        }
        #endregion Event Handler - Statistik
    }
}
