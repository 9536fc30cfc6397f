/*
 * Manages up to eight variant tab pages on this settings panel and the buttons that act on them.
 * InitVariantTabs empties _lastPageStack and takes every variant page out of _tabControlVariants.
 * The create button then adds pages one at a time in the fixed V1 to V8 order that NextPageOf
 * encodes, starting from the page on top of _lastPageStack, and the remove button hands off to
 * RemoveLastTabPage. RestoreSettingsOfPage resets one page's five stored settings to their
 * defaults, and IsDefault reports whether one page's controls still show neutral values. The
 * remaining handlers open category, keyword and folder pickers for their text boxes, or switch to
 * other setting panels through DlgCfgManager.
 */
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.settinginterface;
using System;
using System.Windows.Forms;

namespace com.mivenia.telvoBex.settingpanel.options
{
    public partial class DlgOptionClassicTransfer : SettingPanelBase, ISettingPanelTabBase
    {
        #region Methods

        /// <summary>
        /// Standard behavior of restoring settings of a tab page.
        /// Because one tab page can contain multiple setting panels.
        /// </summary>
        /// <param name="page">The page to be restored.</param>
        private void RestoreSettingsOfPage(IDisposable page)
        {
            // The tracer is created by the using statement and disposed when the block exits, so
            // the method is traced on every path, including an exception thrown inside.
            using (LogManager.GetTracer(Logger))
            {
                // Pages are matched by reference through object.Equals, so for one of the eight
                // variant pages exactly one block below runs, and for any other page none runs.
                // Each setting is looked up by its control's Name, so a control's Name must stay
                // equal to the key it is stored under in SettingRegistry.
                if (object.Equals(page, _tabPageV1))
                {
                    // SetDefault works on the registry entry, not on the control. The two text
                    // boxes are then emptied directly so the page shows a blank keyword and
                    // category.
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV1.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV1.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV1.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV1.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV1.Name).SetDefault();
                    _txtSchlagwortV1.Text = string.Empty;
                    _txtKategorieV1.Text = string.Empty;
                }

                // Same five registry entries and two text boxes as the V1 block, for the second
                // variant.
                if (object.Equals(page, _tabPageV2))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV2.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV2.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV2.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV2.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV2.Name).SetDefault();
                    _txtSchlagwortV2.Text = string.Empty;
                    _txtKategorieV2.Text = string.Empty;

                }

                // Same reset for the third variant; the blocks are independent, so editing one
                // does not affect the others.
                if (object.Equals(page, _tabPageV3))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV3.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV3.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV3.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV3.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV3.Name).SetDefault();
                    _txtSchlagwortV3.Text = string.Empty;
                    _txtKategorieV3.Text = string.Empty;

                }

                if (object.Equals(page, _tabPageV4))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV4.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV4.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV4.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV4.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV4.Name).SetDefault();
                    _txtSchlagwortV4.Text = string.Empty;
                    _txtKategorieV4.Text = string.Empty;

                }

                if (object.Equals(page, _tabPageV5))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV5.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV5.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV5.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV5.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV5.Name).SetDefault();
                    _txtSchlagwortV5.Text = string.Empty;
                    _txtKategorieV5.Text = string.Empty;

                }

                // Same reset for the sixth variant.
                if (object.Equals(page, _tabPageV6))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV6.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV6.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV6.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV6.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV6.Name).SetDefault();
                    _txtSchlagwortV6.Text = string.Empty;
                    _txtKategorieV6.Text = string.Empty;

                }

                if (object.Equals(page, _tabPageV7))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV7.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV7.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV7.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV7.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV7.Name).SetDefault();
                    _txtSchlagwortV7.Text = string.Empty;
                    _txtKategorieV7.Text = string.Empty;

                }

                // Last variant; a page not matched by any of the eight blocks leaves the registry
                // and the controls untouched.
                if (object.Equals(page, _tabPageV8))
                {
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiFormatV8.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbDateiGroesseV8.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _cbFarbraumV8.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtSchlagwortV8.Name).SetDefault();
                    SettingRegistry.Instanz.GetSetting(AppName, CompName, _txtKategorieV8.Name).SetDefault();
                    _txtSchlagwortV8.Text = string.Empty;
                    _txtKategorieV8.Text = string.Empty;

                }
            }
        }

        /// <summary>
        /// Puts the variant area into its empty starting state. Each of the eight pages is removed
        /// only if it is currently in the collection, so calling this again on an already emptied
        /// control removes nothing more.
        /// </summary>
        private void InitVariantTabs()
        {
            using (LogManager.GetTracer(Logger))
            {
                // _lastPageStack is the page history that the create button reads from its top, so
                // it is emptied together with the pages it refers to.
                _lastPageStack.Clear();

                // Contains is checked before Remove, so the method works whether or not a given
                // page was added earlier.
                if (_tabControlVariants.TabPages.Contains(_tabPageV1))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV1);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV2))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV2);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV3))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV3);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV4))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV4);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV5))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV5);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV6))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV6);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV7))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV7);
                }

                if (_tabControlVariants.TabPages.Contains(_tabPageV8))
                {
                    _tabControlVariants.TabPages.Remove(_tabPageV8);
                }
            }
        }

        /// <summary>
        /// Returns the page that follows in the fixed V1 to V8 order. The match uses the control's
        /// Name string, not a reference, so renaming a page in the designer would make it fall
        /// through to null. For example, _tabPageV3 yields _tabPageV4, while _tabPageV8 and any
        /// unknown name yield null. The create button relies on that null to know that no further
        /// variant exists.
        /// </summary>
        private TabPage NextPageOf(Control page)
        {
            using (LogManager.GetTracer(Logger))
            {
                // page must not be null, because its Name is read before any case is tried.
                switch (page.Name)
                {
                    case "_tabPageV1":
                        return _tabPageV2;
                    case "_tabPageV2":
                        return _tabPageV3;
                    case "_tabPageV3":
                        return _tabPageV4;
                    case "_tabPageV4":
                        return _tabPageV5;
                    case "_tabPageV5":
                        return _tabPageV6;
                    case "_tabPageV6":
                        return _tabPageV7;
                    case "_tabPageV7":
                        return _tabPageV8;
                    case "_tabPageV8":
                        return null;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// A page counts as default only when its size, format and colour-space combo boxes all
        /// show the exact text "Original" and its category and keyword boxes are empty. The string
        /// comparisons are ordinal and case-sensitive, so "original" or "Original " with a trailing
        /// blank makes the page non-default. page must not be null, because its Name is read first.
        /// </summary>
        public bool IsDefault(TabPage page)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (page.Name)
                {
                    case "_tabPageV1":
                        // Example: V1 with all three combos on "Original", an empty category and
                        // keyword "x" fails the last test, reaches break, and the method returns
                        // false.
                        if (_cbDateiGroesseV1.Text == "Original" &&
                            _cbDateiFormatV1.Text == "Original" &&
                            _cbFarbraumV1.Text == "Original" &&
                            _txtKategorieV1.Text == string.Empty &&
                            _txtSchlagwortV1.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV2":
                        if (_cbDateiGroesseV2.Text == "Original" &&
                            _cbDateiFormatV2.Text == "Original" &&
                            _cbFarbraumV2.Text == "Original" &&
                            _txtKategorieV2.Text == string.Empty &&
                            _txtSchlagwortV2.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV3":
                        if (_cbDateiGroesseV3.Text == "Original" &&
                            _cbDateiFormatV3.Text == "Original" &&
                            _cbFarbraumV3.Text == "Original" &&
                            _txtKategorieV3.Text == string.Empty &&
                            _txtSchlagwortV3.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV4":
                        if (_cbDateiGroesseV4.Text == "Original" &&
                            _cbDateiFormatV4.Text == "Original" &&
                            _cbFarbraumV4.Text == "Original" &&
                            _txtKategorieV4.Text == string.Empty &&
                            _txtSchlagwortV4.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV5":
                        if (_cbDateiGroesseV5.Text == "Original" &&
                            _cbDateiFormatV5.Text == "Original" &&
                            _cbFarbraumV5.Text == "Original" &&
                            _txtKategorieV5.Text == string.Empty &&
                            _txtSchlagwortV5.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV6":
                        if (_cbDateiGroesseV6.Text == "Original" &&
                            _cbDateiFormatV6.Text == "Original" &&
                            _cbFarbraumV6.Text == "Original" &&
                            _txtKategorieV6.Text == string.Empty &&
                            _txtSchlagwortV6.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV7":
                        if (_cbDateiGroesseV7.Text == "Original" &&
                            _cbDateiFormatV7.Text == "Original" &&
                            _cbFarbraumV7.Text == "Original" &&
                            _txtKategorieV7.Text == string.Empty &&
                            _txtSchlagwortV7.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    case "_tabPageV8":
                        if (_cbDateiGroesseV8.Text == "Original" &&
                            _cbDateiFormatV8.Text == "Original" &&
                            _cbFarbraumV8.Text == "Original" &&
                            _txtKategorieV8.Text == string.Empty &&
                            _txtSchlagwortV8.Text == string.Empty)
                        {
                            return true;
                        }

                        break;
                    // A page whose Name is not one of the eight variant names is never treated as
                    // default.
                    default:
                        break;
                }

                // Reached both by unknown pages and by any variant page with at least one
                // non-default value.
                return false;
            }
        }

        #endregion

        #region Event handling methods

        /// <summary>
        /// Adds the variant that follows the last one shown.
        /// </summary>
        private void BtnCreateVarianteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Peek reads the top of _lastPageStack without removing it, and NextPageOf maps
                // that page to its successor. When _tabPageV8 is on top the result is null, so the
                // click does nothing and at most eight variants can exist.
                var tpi = NextPageOf(_lastPageStack.Peek());
                if (tpi != null)
                {
                    AddTabPage(tpi);
                }
            }
        }

        /// <summary>
        /// Removal is delegated entirely to RemoveLastTabPage, which also decides which page counts
        /// as last.
        /// </summary>
        private void BtnRemoveVarianteClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                RemoveLastTabPage();
            }
        }

        /// <summary>
        /// The eight category handlers differ only in the text box they pass, so the picked value
        /// lands in the text box of the variant whose button was clicked.
        /// </summary>
        private void BtnSelectKategorieV1Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV1, false);
        }

        private void BtnSelectKategorieV2Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV2, false);
        }

        private void BtnSelectKategorieV3Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV3, false);
        }

        private void BtnSelectKategorieV4Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV4, false);
        }

        private void BtnSelectKategorieV5Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV5, false);
        }

        private void BtnSelectKategorieV6Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV6, false);
        }

        private void BtnSelectKategorieV7Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV7, false);
        }

        private void BtnSelectKategorieV8Click(object sender, EventArgs e)
        {
            SelectCategory(_txtKategorieV8, false);
        }

        /// <summary>
        /// The keyword handlers follow the same pattern: each writes only to the keyword box of its
        /// own variant.
        /// </summary>
        private void BtnSelectKeyWordV1Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV1, false);
        }

        private void BtnSelectKeyWordV2Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV2, false);
        }

        private void BtnSelectKeyWordV3Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV3, false);
        }

        private void BtnSelectKeyWordV4Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV4, false);
        }

        private void BtnSelectKeyWordV5Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV5, false);
        }

        private void BtnSelectKeyWordV6Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV6, false);
        }

        private void BtnSelectKeyWordV7Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV7, false);
        }

        private void BtnSelectKeyWordV8Click(object sender, EventArgs e)
        {
            SelectKeyword(_txtSchlagwortV8, false);
        }
        /// <summary>
        /// Switches the configuration dialog to the signature panel, with the panel name resolved
        /// through GetPanelName.
        /// </summary>
        private void LblSignaturBearbeitenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.Settings_miveniaClassic_Signatur), -1);
            }
        }

        /// <summary>
        /// Same category picker as the variants use, but it fills the text box for the original
        /// rather than for a variant.
        /// </summary>
        private void BtnSelectKategorieOrigClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectCategory(_txtKategorieOriginal, false);
            }
        }

        /// <summary>
        /// Keyword picker that fills the text box for the original.
        /// </summary>
        private void BtnSelectKeywordOrigClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                SelectKeyword(_txtSchlagwortOriginal, false);
            }
        }

        private void BtnSelectExportverzeichnisClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // _txtExportverzeichnis is passed by ref, so SelectFolder is able to replace the
                // field itself and not only its text.
                this.SelectFolder(ref _txtExportverzeichnis, "Exportverzeichnis", string.Empty, false, false, false);
            }
        }

        /// <summary>
        /// Before leaving for the transfer panel, offers to save pending changes.
        /// </summary>
        private void LblToolAnzeigenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The && short-circuits, so with CountChanges at zero no message box appears.
                // Answering No skips saving, but the navigation below runs in both cases, so
                // changes left unsaved here are not written by this handler.
                if (CountChanges > 0 &&
                    XMessageBox.Show($"Einstellungen wurden geändert.{Environment.NewLine}{Environment.NewLine}" +
                                     @"Möchten Sie die Einstellungen jetzt sichern?",
                                     @"Einstellungen",
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question,
                                     true,
                                     string.Empty) == DialogResult.Yes)
                {
                    // Saving happens before the switch, so the target panel starts after the
                    // database write has been made.
                    DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
                }

                // Runs unconditionally, whether or not the user saved.
                DlgCfgManager.GotoDialog(GetPanelName(SettingPanel.mivenia_transfer), -1);
            }
        }

        #endregion

        #region Generated code

        /// <summary>
        /// Disposes the designer's components container only when disposing is true, which in the
        /// standard pattern means a call from Dispose rather than from a finalizer, and only if the
        /// container exists. It then always calls the base implementation so the base class can do
        /// its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
