/*
 * Loads the transfer dialog's saved settings into its controls and builds the per-image text
 * editor for the social media tab. UpdateFromUserSettings refreshes the transfer settings first,
 * then reads user ids from the registry and export, format, size and variant options from the
 * configuration store. InitSocialMedia fills a two-column table with an image viewer and a text
 * box for each thumbnail, and builds each text from the image's properties and the social media
 * settings. For the Twitter provider each box is checked against a length budget and colored, and
 * that color decides whether the image is excluded from transfer; a double-click shortens the text
 * one step at a time. The remaining handlers switch the user-id and auth-code editors and gate the
 * connect and upload buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Atalasoft.Imaging.WinControls;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.@interface;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    public partial class DlgTransferMain
    {
        /// <summary>
        /// Copies persisted settings into controls and scaling fields.
        /// MiveniaTransferSettings.Update runs first so that later reads of its instance see
        /// current values. Every configuration read passes a literal fallback for a missing entry,
        /// except the export path and the two original-text fields.
        /// </summary>
        private void UpdateFromUserSettings()
        {
            using (LogManager.GetTracer(Logger))
            {
                // -- vom neuesten Stand updaten ;
                MiveniaTransferSettings.Update();

                _lblCurrentUserIdCloud.Text =
                    framework.common.RegistryAccessor.HKCUReadString(
                        MiveniaRegistryKey, CurrentCloudUserKey, "");
                EnableConnectToCloudServer();

                // EnableConnectToSocialNetworkServer below reads this label. An empty id leaves
                // the connect button disabled and sets the problem text to "Kein Benutzer
                // angegeben.".
                _lblCurrentUserIdSocialMedia.Text =
                    framework.common.RegistryAccessor.HKCUReadString(
                        MiveniaRegistryKey, CurrentSocialNetworkUserKey, "");
                EnableConnectToSocialNetworkServer();

                _llEditSignature.Text = "Signatur: " + SignaturText;

                chkUseOriginalFileNames.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_chkOriginalDateinamen", false);
                chkWriteIPTC.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_chkIptcDaten", false);
                chkSignImages.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_chkSignatur", false);
                chkKomprimiert.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_chkKompression", false);
                chkCrypt.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_chkVerschluesselung", false);

                // Only the simple file export flag is stored. The database export radio button is
                // set to its opposite, so exactly one of the two is checked.
                rdEinfacherDateiExport.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_rdEinfacherDateiExport", false);
                rbDatenbankExport.Checked = !rdEinfacherDateiExport.Checked;
                // The stored path may hold environment variables, for example %USERPROFILE%, which
                // are expanded before display.
                txtExportDateisystemPfad.Text =
                    Environment.ExpandEnvironmentVariables(
                        core.Core.CfgGetString(
                            User, AppName,
                            "Transfer", "_txtExportverzeichnis"));
                chkOverwrite.Checked = core.Core.CfgGetBool(User,
                    AppName, "Transfer", "_chkDateienUeberschreiben", false);
                chkDeleteFolderBeforeExport.Checked = core.Core.CfgGetBool(
                    User, AppName,
                    "Transfer", "_chkVerzeichnisVorDemExportLeeren", false);

                // The stored value doubles as the combo text. Any unrecognized value falls back to
                // JPG.
                var dateiformat = core.Core.CfgGetString(User, AppName, "Transfer",
                    "_cbDateiformat", JPG);
                switch (dateiformat)
                {
                    case JPG:
                        comboDateiformat.Text = JPG;
                        break;
                    case TIF:
                        comboDateiformat.Text = TIF;
                        break;
                    case PNG:
                        comboDateiformat.Text = PNG;
                        break;
                    case Original:
                        comboDateiformat.Text = Original;
                        break;
                    default:
                        comboDateiformat.Text = JPG;
                        break;
                }
                // A missing entry defaults to Mittel, but a stored value that matches none of the
                // four cases becomes Klein.
                var dateiGroesse = core.Core.CfgGetString(User, AppName, "Transfer",
                    "_cbDateigroesse", Mittel);
                switch (dateiGroesse)
                {
                    case Klein:
                        comboDateigroesse.Text = Klein;
                        break;
                    case Mittel:
                        comboDateigroesse.Text = Mittel;
                        break;
                    case Gross:
                        comboDateigroesse.Text = Gross;
                        break;
                    case Original:
                        comboDateigroesse.Text = Original;
                        break;
                    default:
                        comboDateigroesse.Text = Klein;
                        break;
                }
                // Both a missing entry and an unrecognized value end up as Original.
                var farbraum = core.Core.CfgGetString(User, AppName, "Transfer",
                    "_cbFarbraum", Original);
                switch (farbraum)
                {
                    case RGB:
                        comboFarbraum.Text = RGB;
                        break;
                    case CMYK:
                        comboFarbraum.Text = CMYK;
                        break;
                    case Graustufen:
                        comboFarbraum.Text = Graustufen;
                        break;
                    case Original:
                        comboFarbraum.Text = Original;
                        break;
                    default:
                        comboFarbraum.Text = Original;
                        break;
                }
                // The stored text maps onto the enum as follows: Aufloesung becomes
                // DateiSkalierung.Dimension, DPI becomes DateiSkalierung.Aufloesung, and anything
                // else, including the Original default, becomes Prozentwert.
                var skalierung = core.Core.CfgGetString(User, AppName, "Transfer",
                    "_rdAufloesung", Original);
                switch (skalierung)
                {
                    case Aufloesung:
                        _dateiSkalierung = DateiSkalierung.Dimension;
                        break;
                    case DPI:
                        _dateiSkalierung = DateiSkalierung.Aufloesung;
                        break;
                    default:
                        _dateiSkalierung = DateiSkalierung.Prozentwert;
                        break;
                }
                // These are the per-size parameters for the three scaling modes. Defaults are DPI
                // 150/72/50, percent 80/50/30, and pixel sizes 1280x1024, 640x480 and 320x240 for
                // large, medium and small.
                _dateiGroesseGrossDpi = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtDpiGross", 150);
                _dateiGroesseMittelDpi = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtDpiMittel", 72);
                _dateiGroesseKleinDpi = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtDpiKlein", 50);
                _dateiGroesseGrossProzent = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtProzentGross", 80);
                _dateiGroesseMittelProzent = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtProzentMittel", 50);
                _dateiGroesseKleinProzent = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtProzentKlein", 30);
                _dateiGroesseGrossX = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtBreiteGross", 1280);
                _dateiGroesseGrossY = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtHoeheGross", 1024);
                _dateiGroesseMittelX = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtBreiteMittel", 640);
                _dateiGroesseMittelY = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtHoeheMittel", 480);
                _dateiGroesseKleinX = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtBreiteKlein", 320);
                _dateiGroesseKleinY = core.Core.CfgGetInt(User, AppName, "Transfer",
                    "_txtHoeheKlein", 240);

                // The stored flag is kept in the field and mirrored in the checkbox. It defaults
                // to true when nothing is stored.
                _variantenGruppieren = core.Core.CfgGetBool(User, AppName, "Transfer",
                                                            "_chkVariantenGruppieren", true);
                chkVariantenGruppieren.Checked = _variantenGruppieren;

                txtKategorieOriginal.Text = core.Core.CfgGetString(User, AppName, "Transfer",
                                                            "_txtKategorieOriginal");
                txtSchlagwortOriginal.Text = core.Core.CfgGetString(User, AppName, "Transfer",
                                                                    "_txtSchlagwortOriginal");


                // Runs last, after all other transfer values have been loaded.
                ReadVariantenSettings();
            }
        }

        /// <summary>
        /// Every entry of _socialMediaProviders must have an icon in the map, so
        /// InitSocialMediaProviders has to run before this.
        /// </summary>
        private void HideSocialNetworkProviderIcon()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (string provider in _socialMediaProviders)
                {
                    _mapSocialMediaProviderIcons[provider].Visible = false;
                }
            }
        }

        /// <summary>
        /// Hides every icon first, then shows the icon of the selected provider only while the
        /// social media tab is active. The combo text must be one of the map's keys.
        /// </summary>
        private void ShowSocialNetworkProvider()
        {
            using (LogManager.GetTracer(Logger))
            {
                HideSocialNetworkProviderIcon();
                if (tabModes.SelectedTab == tabSocialMedia)
                {
                    _mapSocialMediaProviderIcons[cbSocialMediaProvider.Text].Visible = true;
                }
            }
        }

        /// <summary>
        /// Pairs providers with icons by position: the first provider gets the first icon, and so
        /// on. The provider list may have at most four entries. The combo is cleared first, so
        /// repeated calls do not duplicate items.
        /// </summary>
        private void InitSocialMediaProviders()
        {
            using (LogManager.GetTracer(Logger))
            {
                var providers = new[] { imgFacebook, imgTwitter, imgFlickr, imgTumblr };
                cbSocialMediaProvider.Items.Clear();
                int i = 0;
                foreach (string provider in _socialMediaProviders)
                {
                    cbSocialMediaProvider.Items.Add(provider);
                    _mapSocialMediaProviderIcons[provider] = providers[i];
                    i++;
                }
            }
        }

        /// <summary>
        /// Updates the status bar only while the social media tab is selected. The "nicht
        /// verbunden" reason comes from _currentSocialMediaProblem, which
        /// EnableConnectToSocialNetworkServer sets.
        /// </summary>
        private void ShowSocialMediaStatus()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (tabModes.SelectedTab == tabSocialMedia)
                {
                    tsLabelInfo.Text = "Social Media " + _imageList.Count.ToString() + " Bilder";
                    StatusMessage2 = _socialMediaClient.IsConnected ?
                        "verbunden" :
                        "nicht verbunden: " + _currentSocialMediaProblem;
                }
            }
        }

        /// <summary>
        /// Turns one term into a hashtag. It trims the term, removes spaces, drops every character
        /// outside ASCII letters, digits, @, &amp;, German umlauts, ß and square brackets, then
        /// prefixes '#'. For example "New York" becomes "#NewYork" and "St. Gallen" becomes
        /// "#StGallen". Null or empty input comes back unchanged, without '#'.
        /// </summary>
        private static string ConvertToTwitterHashTag(string item)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(item))
                {
                    return item;
                }

                var retStr = item.Trim();
                retStr = retStr.Replace(" ", string.Empty);
                retStr = Regex.Replace(retStr, "[^a-zA-Z0-9@&äÄüÜöÖß\\[\\]]", string.Empty);
                return "#" + retStr.Trim();
            }
        }

        /// <summary>
        /// Converts a comma-separated list into space-separated hashtags, for example "Berlin, New
        /// York" becomes "#Berlin #NewYork". Text without a comma is treated as a single tag.
        /// </summary>
        private static string ConvertToTwitterHashTags(string lstStrings)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!lstStrings.Contains(","))
                {
                    return ConvertToTwitterHashTag(lstStrings);
                }

                var ret = "";
                foreach (var s in lstStrings.Split(','))
                {
                    ret = ret + " " + ConvertToTwitterHashTag(s);
                }
                return ret.Trim();
            }
        }

        private static int GetTwitterRemainingTweetLength(string item)
        {
            using (LogManager.GetTracer(Logger))
            {
                int length = item.Length;
                var links = Regex.Matches(item, @"http://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?",
                    RegexOptions.IgnoreCase);
                foreach (Match link in links)
                {
                    length = length - link.ToString().Length;
                    length = length + 23;
                }
                return 115 - length;
            }
        }

        /// <summary>
        /// Replaces every occurrence with a space, collapses double spaces in one pass and trims.
        /// An empty toRemove returns false before string.Replace is reached, because Replace
        /// rejects an empty search string. For example, removing "Footer" from "Hallo Footer Welt"
        /// gives "Hallo Welt".
        /// </summary>
        private static bool RemoveStringPart(ref string item, string toRemove)
        {
            if (toRemove.Length > 0 && item.Contains(toRemove))
            {
                item = item.Replace(toRemove, " ");
                item = item.Replace("  ", " ").Trim();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the entries in order and returns true if any of them occurred. This overload has
        /// no empty-string check, so every entry must be non-empty.
        /// </summary>
        private static bool RemoveStringPart(ref string item, IEnumerable<string> lstToRemove)
        {
            using (LogManager.GetTracer(Logger))
            {
                bool changed = false;
                foreach (string toRemove in lstToRemove)
                {
                    if (item.Contains(toRemove))
                    {
                        item = item.Replace(toRemove, " ");
                        item = item.Replace("  ", " ").Trim();
                        changed = true;
                    }
                }
                return changed;
            }
        }

        private static string ShortenTweet(string tweet)
        {
            using (LogManager.GetTracer(Logger))
            {
                string currentTweet = tweet;
                var remainingTweetLength = GetTwitterRemainingTweetLength(tweet);
                if (remainingTweetLength < 0)
                {
                    // The hashtag count is taken from the incoming text before any removal.
                    int hashtagCount = tweet.Split('#').Length - 1;
                    var footer = MiveniaTransferSettings.Instance.SocialMediaFooter.Trim();
                    var copyright = MiveniaTransferSettings.Instance.SocialMediaCopyrightNote.Trim();
                    if (MiveniaTransferSettings.Instance.SocialMediaShowFooter &&
                        RemoveStringPart(ref currentTweet, footer))
                    {
                        return currentTweet;
                    }
                    if (MiveniaTransferSettings.Instance.SocialMediaShowCopyright &&
                        RemoveStringPart(ref currentTweet, copyright))
                    {
                        return currentTweet;
                    }
                    // Line breaks are replaced by spaces. Three separators are checked so that
                    // CRLF, lone CR and lone LF are all caught.
                    if (RemoveStringPart(ref currentTweet, new[] { Environment.NewLine, "\r", "\n" }))
                    {
                        return currentTweet;
                    }
                    // Removes the label prefixes added by InitSocialMedia, keeping the values that
                    // follow them.
                    if (RemoveStringPart(ref currentTweet,
                        new[] { AbgebildetePersonen, Ortsangaben,
                            Schlagworte, Kategorien,
                            FotoVon }))
                    {
                        return currentTweet;
                    }
                    if (RemoveStringPart(ref currentTweet, new[] { ",", "/", ".", "\\", "!", "\"", ":"  }))
                    {
                        return currentTweet;
                    }
                    // All three words are abbreviated in one step: " und " becomes "+", " oder "
                    // becomes " o " and " mit " becomes " m ".
                    if (currentTweet.Contains(" und ") || currentTweet.Contains(" oder ") || currentTweet.Contains(" mit "))
                    {
                        currentTweet = currentTweet.Replace(" und ", "+");
                        currentTweet = currentTweet.Replace(" oder ", " o ");
                        currentTweet = currentTweet.Replace(" mit ", " m ");
                        currentTweet = currentTweet.Replace("  ", " ");
                        return currentTweet.Trim();
                    }
                    // With more than two '#', every '#' becomes a space, so the tags turn into
                    // plain words.
                    if (hashtagCount > 2)
                    {
                        currentTweet = currentTweet.Replace("#", " ");
                        currentTweet = currentTweet.Replace("  ", " ");
                        return currentTweet.Trim();
                    }
                    // Last resort: cut the text to fit. Example: 130 characters without links give
                    // a remaining length of -15, so the first 115 characters are kept.
                    currentTweet = currentTweet.Substring(0, currentTweet.Length + remainingTweetLength);
                }
                else if (RemoveStringPart(ref currentTweet,
                    new[] { Environment.NewLine, "\r", "\n" }))
                {
                    return currentTweet;
                }
                return currentTweet.Trim();
            }
        }

        /// <summary>
        /// Static so it can serve any text box; InitSocialMedia wires it only to boxes built for
        /// Twitter.
        /// </summary>
        private static void TbDoubleClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (sender is TextBox t)
                {
                    t.Text = ShortenTweet(t.Text);
                }
            }
        }

        /// <summary>
        /// Edits are ignored for other providers. For Twitter, the box is re-marked so its color
        /// and exclusion follow every change.
        /// </summary>
        private void TbTextChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (cbSocialMediaProvider.Text != Twitter)
                {
                    return;
                }

                if (sender is TextBox t)
                {
                    MarkTwitterBox(t);
                }
            }
        }

        /// <summary>
        /// The background color is the inclusion state: white includes the image, any other color
        /// excludes it. Callers must set the color before calling this. A box with no registered
        /// path is ignored.
        /// </summary>
        private void UpdateExcludedImages(TextBox tb)
        {
            using (LogManager.GetTracer(Logger))
            {
                var path = _imageList.PathForTextBox(tb);
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }
                if (tb.BackColor == Color.White)
                {
                    _imageList.UndoExcludeFileFromTransfer(path);
                }
                else
                {
                    _imageList.ExcludeFileFromTransfer(path);
                }
            }
        }

        /// <summary>
        /// There are three states. An empty text turns the box light pink, text over budget turns
        /// it yellow with the overflow count in the tooltip, and anything else turns it white with
        /// the tooltip removed. Every branch ends by updating the exclusion from that color.
        /// Example: a remaining length of -7 reports "7 Zeichen zu viel".
        /// </summary>
        private void MarkTwitterBox(TextBox tb)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (string.IsNullOrEmpty(tb.Text))
                {
                    tb.BackColor = Color.LightPink;
                    ToolTipHelper.SetTooltip(tb,
                        "Jeder Tweet muss einen Text enthalten" + Environment.NewLine +
                        "Ohne Text kann das Bild nicht geposted werden.");
                    UpdateExcludedImages(tb);
                    return;
                }
                int remainingTweetLength = GetTwitterRemainingTweetLength(tb.Text);
                if (remainingTweetLength < 0)
                {
                    tb.BackColor = Color.Yellow;
                    ToolTipHelper.SetTooltip(tb,
                        "Der Tweet ist zu lang und kann darum nicht geposted werden." + Environment.NewLine +
                        "Es wurden " + (remainingTweetLength * -1) + " Zeichen zu viel eingegeben." + Environment.NewLine +
                        "Bitte verkürzen Sie den Text z.B. mittels Doppelklick in diese Textbox");
                    UpdateExcludedImages(tb);
                    return;
                }
                //ganz gewöhnlicher Tweet 
                tb.BackColor = Color.White;
                ToolTipHelper.RemoveTooltip(tb);
                UpdateExcludedImages(tb);
            }
        }

        /// <summary>
        /// Rebuilds the editor table for the current provider, and does nothing while _crossPosting
        /// is set. Exclusions and text box registrations are cleared first, so state from a
        /// previous provider does not carry over. The panel stays hidden while it is being rebuilt.
        /// </summary>
        private void InitSocialMedia()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_crossPosting)
                {
                    return;
                }
                _imageList.ClearExcludedImages();
                _tableLayoutPanelSocialMedia.Hide();
                _imageList.UnregisterAllTextBoxes();
                _tableLayoutPanelSocialMedia.RowStyles.Clear();
                _tableLayoutPanelSocialMedia.Controls.Clear();
                // One row per thumbnail. The height starts at 100 and grows by 100 for each row
                // added.
                _tableLayoutPanelSocialMedia.RowCount = _imageList.Count;
                _tableLayoutPanelSocialMedia.Height = 100;
                var props = new List<IImageProperty>();
                {
                    // index also advances for skipped thumbnails, so grid rows and control names
                    // stay aligned with thumbnail positions; a skipped thumbnail leaves its row
                    // empty.
                    int index = 0;
                    foreach (var currentThumbnail in _imageList.Thumbnails)
                    {
                        var filename = _imageList.GetOriginalImageForThumbnail(currentThumbnail);
                        if (string.IsNullOrEmpty(filename))
                        {
                            index++;
                            continue;
                        }
                        var tb = new TextBox
                        {
                            Name = "TB_Bild_" + (index + 1),
                            Dock = DockStyle.Fill,
                            Multiline = true,
                            BorderStyle = BorderStyle.None
                        };

                        // Registering the box lets UpdateExcludedImages map it back to its file.
                        _imageList.RegisterTextBox(filename, tb);

                        // The list is reused, so it is cleared before each image's properties are
                        // read.
                        props.Clear();
                        GetImageProperties(filename, props);
                        // Sections are appended in a fixed order, each on a new line when text
                        // already exists. ShortenTweet relies on the same label prefixes to strip
                        // them again.
                        if (MiveniaTransferSettings.Instance.SocialMediaShowDescription)
                        {
                            var prop = GetImageProperty(props, "mivenia", "Bildbeschreibung");
                            if (!string.IsNullOrEmpty(prop))
                            {
                                tb.Text = prop;
                            }
                        }
                        if (MiveniaTransferSettings.Instance.SocialMediaShowPersons)
                        {
                            var prop = GetImageProperty(props, "mivenia", "Person");
                            if (!string.IsNullOrEmpty(prop))
                            {
                                if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                                tb.Text += AbgebildetePersonen + prop;
                            }
                        }
                        if (MiveniaTransferSettings.Instance.SocialMediaShowLocations)
                        {
                            var prop = GetImageProperty(props, "mivenia", "Ort");
                            if (!string.IsNullOrEmpty(prop))
                            {
                                if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                                // For Twitter with the hashtag setting, the value is written as
                                // hashtags after a space and without a label prefix. Otherwise the
                                // label prefix is used.
                                if (cbSocialMediaProvider.Text == Twitter && MiveniaTransferSettings.Instance.SocialMediaOrteAlsHashtag)
                                {
                                    tb.Text += " " + ConvertToTwitterHashTags(prop);
                                }
                                else
                                {
                                    tb.Text += Ortsangaben + prop;
                                }
                            }
                        }
                        if (MiveniaTransferSettings.Instance.SocialMediaShowKeywords)
                        {
                            var prop = GetImageProperty(props, "mivenia", "Schlagwort");
                            if (!string.IsNullOrEmpty(prop))
                            {
                                if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                                if (cbSocialMediaProvider.Text == Twitter && MiveniaTransferSettings.Instance.SocialMediaSchlagworteAlsHashtag)
                                {
                                    tb.Text += " " + ConvertToTwitterHashTags(prop);
                                }
                                else
                                {
                                    tb.Text += Schlagworte + prop;
                                }
                            }
                        }
                        if (MiveniaTransferSettings.Instance.SocialMediaShowCategories)
                        {
                            var prop = GetImageProperty(props, "mivenia", "Kategorie");
                            if (!string.IsNullOrEmpty(prop))
                            {
                                if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                                if (cbSocialMediaProvider.Text == Twitter && MiveniaTransferSettings.Instance.SocialMediaKategorienAlsHashtag)
                                {
                                    tb.Text += " " + ConvertToTwitterHashTags(prop);
                                }
                                else
                                {
                                    tb.Text += Kategorien + prop;
                                }
                            }
                        }
                        if (MiveniaTransferSettings.Instance.SocialMediaShowAutor)
                        {
                            var prop = GetImageProperty(props, "mivenia", "Autor");
                            if (!string.IsNullOrEmpty(prop))
                            {
                                if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                                tb.Text += FotoVon + prop;
                            }
                        }
                        if (!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaCopyrightNote) &&
                            MiveniaTransferSettings.Instance.SocialMediaShowCopyright)
                        {
                            if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                            tb.Text += MiveniaTransferSettings.Instance.SocialMediaCopyrightNote;
                        }
                        if (!string.IsNullOrEmpty(MiveniaTransferSettings.Instance.SocialMediaFooter) &&
                            MiveniaTransferSettings.Instance.SocialMediaShowFooter)
                        {
                            if (!string.IsNullOrEmpty(tb.Text)) { tb.Text += Environment.NewLine; }
                            tb.Text += MiveniaTransferSettings.Instance.SocialMediaFooter;
                        }

                        // Handlers are attached only after the text is assembled, so building the
                        // text does not fire TbTextChanged. Removing each handler before adding it
                        // keeps a single subscription. MarkTwitterBox then sets the initial color
                        // and exclusion.
                        if (cbSocialMediaProvider.Text == Twitter)
                        {
                            tb.TextChanged -= TbTextChanged;
                            tb.TextChanged += TbTextChanged;
                            tb.DoubleClick -= TbDoubleClick;
                            tb.DoubleClick += TbDoubleClick;
                            MarkTwitterBox(tb);
                        }
                        else
                        {
                            // Boxes for other providers are simply white. No exclusion update is
                            // needed because ClearExcludedImages already ran.
                            tb.BackColor = Color.White;
                        }

                        var img = new WorkspaceViewer
                        {
                            Name = "IM_Bild_" + (index + 1),
                            Tag = "no_suspension",
                            Dock = DockStyle.Fill,
                            Centered = true,
                            DisplayProfile = null,
                            OutputProfile = null,
                            Selection = null,
                            AutoZoom = Atalasoft.Imaging.WinControls.AutoZoomMode.BestFit
                        };
                        ReadImage(img, currentThumbnail);
                        // A percent row style is added, and its height is then set to 100. The
                        // image goes into column 0 and the text into column 1 of the same row.
                        int currentRow = _tableLayoutPanelSocialMedia.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                        _tableLayoutPanelSocialMedia.RowStyles[currentRow].Height = 100;
                        _tableLayoutPanelSocialMedia.Controls.Add(img, 0, index);
                        _tableLayoutPanelSocialMedia.Controls.Add(tb, 1, index);
                        _tableLayoutPanelSocialMedia.Height += 100;
                        index++;
                    }
                }
                // The panel is shown again only after all rows are in place.
                _tableLayoutPanelSocialMedia.Show();
            }
        }

        /// <summary>
        /// Switches to edit mode with the current id prefilled. AcceptSocialMediaUser or the Escape
        /// key leaves edit mode.
        /// </summary>
        private void BtnAuthenticateUserSocialMediaClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                txtEnterCurrentSocialMediaUser.Visible = true;
                _lblCurrentUserIdSocialMedia.Visible = false;
                btnAcceptSocialMediaUser.Visible = true;
                txtEnterCurrentSocialMediaUser.Text = _lblCurrentUserIdSocialMedia.Text;
                txtEnterCurrentSocialMediaUser.Focus();
            }
        }

        /// <summary>
        /// On a provider change, the icon is updated, the server is disconnected, the buttons are
        /// re-gated and the texts are rebuilt, because hashtag formatting and Twitter checks depend
        /// on the provider.
        /// </summary>
        private void CbSocialMediaProviderSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                ShowSocialNetworkProvider();
                DisconnectSocialNetworkServer(false);
                EnableConnectToSocialNetworkServer();
                InitSocialMedia();
            }
        }

        /// <summary>
        /// The trimmed id goes to both the label and the client. The label is set before
        /// EnableConnectToSocialNetworkServer runs, because that method reads it.
        /// </summary>
        private void AcceptSocialMediaUser()
        {
            using (LogManager.GetTracer(Logger))
            {
                txtEnterCurrentSocialMediaUser.Visible = false;
                btnAcceptSocialMediaUser.Visible = false;
                _lblCurrentUserIdSocialMedia.Visible = true;
                var userId = txtEnterCurrentSocialMediaUser.Text.Trim();
                _lblCurrentUserIdSocialMedia.Text = userId;
                _socialMediaClient.UserId = userId;
                Logger.Info("Social Media User: '" + userId + "' übernommen");
                EnableConnectToSocialNetworkServer();
                ShowSocialMediaStatus();
            }
        }

        /// <summary>
        /// If already connected, the buttons are left untouched. Otherwise connect and upload are
        /// both disabled, and connect is re-enabled only when a user id is present; upload stays
        /// disabled here.
        /// </summary>
        private void EnableConnectToSocialNetworkServer()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_socialMediaClient.IsConnected)
                {
                    return;
                }
                _btnConnectSocialMedia.Enabled = false;
                _btnUploadSocialMedia.Enabled = false;

                if (string.IsNullOrEmpty(_lblCurrentUserIdSocialMedia.Text))
                {
                    _currentSocialMediaProblem = "Kein Benutzer angegeben.";
                    return;
                }
                Logger.Info("Enabling connection social media");
                _currentSocialMediaProblem = "";
                _btnCancelConnectionSocialMedia.Visible = false;
                _btnConnectSocialMedia.Visible = true;
                _btnConnectSocialMedia.Enabled = true;
            }
        }

        private void BtnAcceptSocialMediaUserClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AcceptSocialMediaUser();
            }
        }

        private void ImgFacebookClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenLink("https://de-de.facebook.com/");
            }
        }

        private void ImgTumblrClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenLink("http://www.tumblr.com/about/");
            }
        }

        private void ImgTwitterClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenLink("http://www.twitter.com");
            }
        }

        private void ImgFlickrClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OpenLink("http://www.flickr.com");
            }
        }

        /// <summary>
        /// Handles Enter and Escape in the user id editor. Escape hides the editor and keeps the
        /// old label text. Both keys act only while the accept button is enabled.
        /// </summary>
        private void TxtEnterCurrentSocialMediaUserKeyDown(object sender, KeyEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                //verhindert, dass der PING beim Drücken der Enter-Taste 
                //im Textfeld ausgelöst wird
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                }
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        if (!btnAcceptSocialMediaUser.Enabled)
                        {
                            return;
                        }
                        AcceptSocialMediaUser();
                        break;
                    case Keys.Escape:
                        if (!btnAcceptSocialMediaUser.Enabled)
                        {
                            return;
                        }
                        txtEnterCurrentSocialMediaUser.Visible = false;
                        btnAcceptSocialMediaUser.Visible = false;
                        _lblCurrentUserIdSocialMedia.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The auth code is stored untrimmed, and connect is enabled without checking for a user
        /// id.
        /// </summary>
        private void AcceptAuthCodeSocialMedia()
        {
            using (LogManager.GetTracer(Logger))
            {
                _authCodeSocialMedia = _txtEnterAuthCodeSocialMedia.Text;
                Logger.Info("Authenticode gesetzt");
                _btnAcceptAuthCodeSocialMedia.Visible = false;
                _txtEnterAuthCodeSocialMedia.Visible = false;
                _btnAuthenticateUserSocialMedia.Visible = true;
                _lblCurrentUserIdSocialMedia.Visible = true;
                _lblAuthenticodeCloudSocialMedia.Visible = false;
                _btnConnectSocialMedia.Enabled = true;
            }
        }

        private void BtnAcceptAuthCodeSocialMediaClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                AcceptAuthCodeSocialMedia();
            }
        }

        /// <summary>
        /// Connects only when NeedsNetINstall returns DialogResult.Ignore; any other result does
        /// nothing. The mock is switched off before connecting.
        /// </summary>
        private void BtnConnectSocialMediaClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                switch (NeedsNetINstall())
                {
                    case DialogResult.Ignore:
                        _socialMediaClient.UseMock = false;
                        ConnectSocialMediaServer();
                        break;
                }
            }
        }

        /// <summary>
        /// Leaves the client set to this provider and the label's user id as a side effect. Returns
        /// false without logging in when GetSocialMediaKeys fails.
        /// </summary>
        private bool IsConnectedSocialMediaProvider(string provider)
        {
            _socialMediaClient.Server = provider;
            _socialMediaClient.UserId = _lblCurrentUserIdSocialMedia.Text;
            if (!GetSocialMediaKeys(true))
            {
                return false;
            }
            return _socialMediaClient.Login();
        }
    }
}
