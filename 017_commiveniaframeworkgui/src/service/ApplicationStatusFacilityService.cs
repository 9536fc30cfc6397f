/*
 * Keeps per-dialog counts of errors, warnings and infos, sums them into application-wide totals
 * and raises a change event whenever a total moves. Dialogs report through NoticeAdviceStatus,
 * which files the count under the dialog itself or its complex parent, replaces any earlier count
 * for that dialog and drops dialogs whose count falls to zero. For each severity, a list keeps the
 * reporting dialogs in order of first report and a dictionary keeps the latest count per dialog.
 * The tooltip properties, the NextXxxDialog walkers and GetMaximalSeverity only read that state.
 * Label text for the tooltips comes from the static ResourceManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.validation;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.gui.dialog;
using com.mivenia.framework.gui.dialog.bausteine;
using com.mivenia.framework.gui.service.interfaces;

namespace com.mivenia.framework.gui.service
{
	/// <summary>
	/// Zentrale Anzeige von Statusmeldungen
	/// </summary>
	public class ApplicationStatusFacilityService : IApplicationStatusFacilityService
    {

        #region singleton logger

        private static readonly ILog Logger
            = LogManager.GetLogger(typeof(ApplicationStatusFacilityService));

        #endregion


        //contains true when we are running in the designer
        protected static readonly bool IsRunningInDesigner
            = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);

        /// <summary>
        /// Static, so every instance shares it, and each constructor call made outside the designer
        /// overwrites it. The three tooltip getters read it whenever they build their text.
        /// </summary>
        protected static IResourceManager ResourceManager;

        /// <summary>
        /// In designer mode the root service lookup is skipped and ResourceManager keeps whatever
        /// value it already had.
        /// </summary>
        public ApplicationStatusFacilityService()
        {
            if (!IsRunningInDesigner)
            {
                ResourceManager = common.Application.Instanz.GetRootService<IResourceManager>();
            }
        }

        #region events errors, warnigns and infos

        public event CountErrorsChangedEvent CountErrorsChanged;
        public event CountWarningsChangedEvent CountWarningsChanged;
        public event CountInfosChangedEvent CountInfosChanged;

        /// <summary>
        /// Raises CountErrorsChanged with the resolved dialog and the new total. The null check
        /// skips the call when nothing has subscribed.
        /// </summary>
        public void OnCountErrorsChanged(DialogBase dialogSource, int nErrors)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CountErrorsChanged != null)
                {
                    CountErrorsChanged(dialogSource, nErrors);
                }
            }
        }

        /// <summary>
        /// Same pattern as OnCountErrorsChanged, for the warning total.
        /// </summary>
        public void OnCountWarningsChanged(DialogBase dialogSource, int nWarnings)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CountWarningsChanged != null)
                {
                    CountWarningsChanged(dialogSource, nWarnings);
                }
            }
        }

        /// <summary>
        /// Same pattern as OnCountErrorsChanged, for the info total.
        /// </summary>
        public void OnCountInfosChanged(DialogBase dialogSource, int nInfos)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (CountInfosChanged != null)
                {
                    CountInfosChanged(dialogSource, nInfos);
                }
            }
        }

        #endregion

        #region error/warning/info status


        /// <summary>
        /// Running sum of the counts in _mapDialog2CountErrors. NoticeAdviceStatus keeps it in step
        /// by subtracting a dialog's old count before adding its new one.
        /// </summary>
        private int _nErrors;

        public int CountErrors
        { get { return _nErrors; } }

        private int _nWarnings;

        public int CountInfos
        { get { return _nInfos; } }

        private int _nInfos;

        public int CountWarnings
        { get { return _nWarnings; } }

        /// <summary>
        /// Empty when there are no errors. Otherwise it combines a singular or plural count label
        /// with a singular or plural dialog label. For example, 3 errors spread over 2 dialogs give
        /// "3 " + label "fehler_auf" + " 2 " + label "dialogen".
        /// </summary>
        public string ErrorToolTip
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    var errorString = "";
                    if (_nErrors > 0)
                    {
                        if (_nErrors > 1)
                        {
                            errorString = _nErrors + " " + ResourceManager.GetLabel("fehler_auf");
                        }
                        else
                        {
                            errorString = ResourceManager.GetLabel("ein_fehler_auf");
                        }

                        // The dialog count is the number of entries in _lstErrorDialogs, not the
                        // error total.
                        if (_lstErrorDialogs.Count > 1)
                        {
                            errorString += " " + _lstErrorDialogs.Count + " " + ResourceManager.GetLabel("dialogen");
                        }
                        else
                        {
                            errorString += " " + ResourceManager.GetLabel("einem_dialog");
                        }
                    }

                    return errorString;
                }
            }
        }

        /// <summary>
        /// Built like ErrorToolTip from the warning total and _lstWarningDialogs.
        /// </summary>
        public string WarningToolTip
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    var warningString = "";
                    if (_nWarnings > 0)
                    {
                        if (_nWarnings > 1)
                        {
                            warningString = _nWarnings + " " + ResourceManager.GetLabel("warnungen_auf");
                        }
                        else
                        {
                            warningString = ResourceManager.GetLabel("eine_warnung_auf");
                        }

                        if (_lstWarningDialogs.Count > 1)
                        {
                            warningString += " " + _lstWarningDialogs.Count + " " + ResourceManager.GetLabel("dialogen");
                        }
                        else
                        {
                            warningString += " " + ResourceManager.GetLabel("einem_dialog");
                        }
                    }

                    return warningString;
                }
            }
        }

        /// <summary>
        /// Built like ErrorToolTip from the info total and _lstInfoDialogs.
        /// </summary>
        public string InfoToolTip
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    var infoString = "";
                    if (_nInfos > 0)
                    {
                        if (_nInfos > 1)
                        {
                            infoString = _nInfos + " " + ResourceManager.GetLabel("informationen_auf");
                        }
                        else
                        {
                            infoString = ResourceManager.GetLabel("eine_information_auf");
                        }

                        if (_lstInfoDialogs.Count > 1)
                        {
                            infoString += " " + _lstInfoDialogs.Count + " " + ResourceManager.GetLabel("dialogen");
                        }
                        else
                        {
                            infoString += " " + ResourceManager.GetLabel("einem_dialog");
                        }
                    }

                    return infoString;
                }
            }
        }

        /// <summary>
        /// Dialogs that currently have errors, in order of first report. NextErrorDialog cycles
        /// through this list, and ErrorToolTip counts its entries.
        /// </summary>
        private readonly List<DialogBase> _lstErrorDialogs
            = new List<DialogBase>();

        /// <summary>
        /// Latest error count per dialog. An entry is present only while its count is non-zero,
        /// which GetMaximalSeverity relies on.
        /// </summary>
        private readonly Dictionary<DialogBase, int> _mapDialog2CountErrors
            = new Dictionary<DialogBase, int>();

        private readonly List<DialogBase> _lstWarningDialogs
            = new List<DialogBase>();

        private readonly Dictionary<DialogBase, int> _mapDialog2CountWarnings
            = new Dictionary<DialogBase, int>();

        private readonly List<DialogBase> _lstInfoDialogs
            = new List<DialogBase>();

        private readonly Dictionary<DialogBase, int> _mapDialog2CountInfos
            = new Dictionary<DialogBase, int>();

        /// <summary>
        /// Replaces the count that a dialog last reported for one severity. It does not add to it,
        /// so a dialog should send its full current count each time.
        /// </summary>
        public void NoticeAdviceStatus(DialogBase dlgInput, Severity severity, int count)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogBase dlg;
                // Wizard and info-panel dialogs are tracked as themselves. Any other dialog is
                // filed under its ComplexParent, so counts from its sub-dialogs collapse into one
                // entry.
                if (dlgInput is WizardDialog || dlgInput is InfoPanelDialog)
                {
                    dlg = dlgInput;
                }
                else
                {
                    dlg = dlgInput.ComplexParent;
                }
                switch (severity)
                {
                    case Severity.Error:
                        {
                            // Trace: the total is 5 and dialog D last reported 2. D now reports 0,
                            // so the total becomes 5 - 2 + 0 = 3, D is dropped, and the event
                            // fires with 3.
                            var old_nErrors = _nErrors;
                            if (_mapDialog2CountErrors.ContainsKey(dlg))
                            {
                                _nErrors -= _mapDialog2CountErrors[dlg];
                            }
                            else
                            {
                                // On a first report the dialog is appended. If that first count is
                                // 0, the block below removes it again in the same call.
                                _lstErrorDialogs.Add(dlg);
                            }
                            _mapDialog2CountErrors[dlg] = count;
                            _nErrors += count;
                            // Zero-count dialogs leave both collections, so the lists and maps
                            // only hold dialogs that still have something to show.
                            if (count == 0)
                            {
                                _lstErrorDialogs.Remove(dlg);
                                _mapDialog2CountErrors.Remove(dlg);
                            }
                            // The event and log fire only when the total actually changes. A
                            // dialog that reports 3 again, after reporting 3 before, causes no
                            // event.
                            if (old_nErrors != _nErrors)
                            {
                                if (_nErrors > 0)
                                {
                                    // Only positive totals are logged. The message carries the
                                    // application total, not the dialog's own count.
                                    Logger.Info("Auf Dialog " + dlg.Name + " gibt es " + _nErrors + " Fehler.");
                                }
                                OnCountErrorsChanged(dlg, _nErrors);
                            }
                        }
                        break;
                    // Mirrors the error case, using the info total, list and map.
                    case Severity.Info:
                        {
                            var old_nInfos = _nInfos;
                            if (_mapDialog2CountInfos.ContainsKey(dlg))
                            {
                                _nInfos -= _mapDialog2CountInfos[dlg];
                            }
                            else
                            {
                                _lstInfoDialogs.Add(dlg);
                            }
                            _mapDialog2CountInfos[dlg] = count;
                            _nInfos += count;
                            if (count == 0)
                            {
                                _lstInfoDialogs.Remove(dlg);
                                _mapDialog2CountInfos.Remove(dlg);
                            }
                            if (old_nInfos != _nInfos)
                            {
                                if (_nInfos > 0)
                                {
                                    Logger.Info("Auf Dialog " + dlg.Name + " gibt es " + _nInfos + " Informationen.");
                                }
                                OnCountInfosChanged(dlg, _nInfos);
                            }
                        }
                        break;
                    // Mirrors the error case, using the warning total, list and map.
                    case Severity.Warning:
                        {
                            var old_nWarnings = _nWarnings;
                            if (_mapDialog2CountWarnings.ContainsKey(dlg))
                            {
                                _nWarnings -= _mapDialog2CountWarnings[dlg];
                            }
                            else
                            {
                                _lstWarningDialogs.Add(dlg);
                            }
                            _mapDialog2CountWarnings[dlg] = count;
                            _nWarnings += count;
                            if (count == 0)
                            {
                                _lstWarningDialogs.Remove(dlg);
                                _mapDialog2CountWarnings.Remove(dlg);
                            }
                            if (old_nWarnings != _nWarnings)
                            {
                                if (_nWarnings > 0)
                                {
                                    Logger.Info("Auf Dialog " + dlg.Name + " gibt es " + _nWarnings + " Warnungen.");
                                }
                                OnCountWarningsChanged(dlg, _nWarnings);
                            }
                        }
                        break;
                    // Any other severity, such as Ok, changes no state and is only logged.
                    default:
                        Logger.Error("Wrong Severity in call to ApplicationStatusFacility: " + severity);
                        break;
                }
            }
        }


        /// <summary>
        /// Steps to the error dialog after dlg, wrapping around to the first one. Pass null to
        /// start at the first; the result is null when there are no errors.
        /// </summary>
        public DialogBase NextErrorDialog(DialogBase dlg)
        {
            using (LogManager.GetTracer(Logger))
            {
                return NextItem(_lstErrorDialogs, dlg);
            }
        }

        public DialogBase NextWarningDialog(DialogBase dlg)
        {
            using (LogManager.GetTracer(Logger))
            {
                return NextItem(_lstWarningDialogs, dlg);
            }
        }

        public DialogBase NextInfoDialog(DialogBase dlg)
        {
            using (LogManager.GetTracer(Logger))
            {
                return NextItem(_lstInfoDialogs, dlg);
            }
        }

        /// <summary>
        /// Trace with list [A, B, C]: B gives C; C ends the loop and falls through to A; a dialog
        /// not in the list also gives A; null gives A. An empty list gives null before any of this.
        /// </summary>
        private static DialogBase NextItem(List<DialogBase> lstItems, DialogBase dlg)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (lstItems.Count == 0)
                {
                    return null;
                }
                if (dlg == null)
                {
                    return lstItems[0];
                }
                var found = false;
                foreach (var dialog in lstItems)
                {
                    if (found)
                    {
                        return dialog;
                    }
                    // Matching uses Equals, so it follows whatever equality DialogBase defines.
                    if (dialog.Equals(dlg))
                    {
                        found = true;
                    }
                }

                //falls nicht gefunden ist found-flag immer noch false, wenn also the flag
                //nicht gesetzt ist, einfach erstes element zurückgeben
                return lstItems[0];
            }
        }

        /// <summary>
        /// Checks the three maps from most to least severe and returns the first one that holds
        /// dlg. A dialog with errors and warnings yields Error; a dialog in none yields Ok. Only
        /// the dialog the counts were filed under matches, not a sub-dialog resolved through
        /// ComplexParent.
        /// </summary>
        public Severity GetMaximalSeverity(DialogBase dlg)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_mapDialog2CountErrors.ContainsKey(dlg))
                {
                    return Severity.Error;
                }
                if (_mapDialog2CountWarnings.ContainsKey(dlg))
                {
                    return Severity.Warning;
                }
                if (_mapDialog2CountInfos.ContainsKey(dlg))
                {
                    return Severity.Info;
                }
                return Severity.Ok;
            }
        }

        #endregion

    }
}
