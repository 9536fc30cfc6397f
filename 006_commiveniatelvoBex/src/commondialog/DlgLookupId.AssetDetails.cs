/*
 * Fills and drives the asset detail side of the lookup dialog. ShowImageDetails and
 * ShowVideoDetails rebuild their property grids from the loaded image or video info, then call the
 * tab-change handler so the action buttons match the selected tab and asset. That handler first
 * hides the file-related buttons, then shows them again based on the tab, the special-format flag,
 * sidecar settings, the consent flag and whether a resolved editor path exists on disk. The
 * navigation link handlers hide this dialog, open another panel through the config manager, pass
 * it the current asset id and close. The select handlers pick an entry from a tree, resolve its id
 * and refresh the entity result.
 */
using System;

using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.options;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.settingpanel.admin.tools;
using com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo;
using com.mivenia.telvoBex.settingpanel.admin.tools.video;
using com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch;
using System.Linq;
using com.mivenia.video;
using System.IO;
using com.mivenia.metadata;

namespace com.mivenia.telvoBex.commondialog
{
    public partial class DlgLookupId : Form
    {
        /// <summary>
        /// Recomputes button visibility for the selected tab from _info and _infoVideo. The detail
        /// methods also call it directly with a null EventArgs, which it never reads.
        /// </summary>
        private void OnTabAssetsSelectedIndexChanged(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            // Stays empty unless a tab branch resolves an editor. File.Exists returns false for an
            // empty string, so in that case the editor button stays hidden.
            string editorPath = "";

            // Resets the per-asset file buttons first, so buttons shown for a previous tab or
            // asset do not carry over; only the branches below turn them back on.
            _btnShowVideo.Visible = false;
            _btnShowInEditor.Visible = false;
            _btnViewSideCar1.Visible = false;
            _btnViewSideCar2.Visible = false;
            _btnShowDsgvo.Visible = false;


            // The item tab hides marking, delete and duplicate controls. It leaves _chkIsApproved
            // and _llShowInClassic as they were.
            if (_tabAssets.SelectedTab == _tabItem)
            {
                _chkIsMarked.Visible = false;
                _btnDeleteImage.Visible = false;
                _btnDuplicateImage.Visible = false;
            }

            if (_tabAssets.SelectedTab == _tabBild)
            {
                // With no image info loaded there is nothing to enable. Returning here also skips
                // the final editor check, so the editor button stays hidden.
                if (_info == null)
                {
                    return;
                }

                _chkIsApproved.Visible = true;
                _chkIsMarked.Visible = true;
                _btnDeleteImage.Visible = true;
                // Depends on a core capability flag, so the classic link can stay hidden even when
                // the other image actions are shown.
                _llShowInClassic.Visible = Core.CanShowDBImageInClassic;
                _btnDuplicateImage.Visible = true;

                // Special formats use the viewer configured for their extension and never get
                // sidecar buttons. Regular images use the editor path and may show sidecar
                // buttons.
                if (_info.IsSpecial)
                {
                    editorPath = DlgOptionClassicSonderformate.Instanz.GetPathOfViewerForSonderformatExtension(_info.FileExtension);
                }
                else
                {
                    editorPath = DlgOptionClassicPfade.Instanz.GetPathOfEditorForExtension(_info.FileExtension);

                    // Each sidecar button needs two things: a sidecar file name on the asset and
                    // an editor configured for the shared sidecar extension. For example, an image
                    // with only Sidecar1 set shows just the first button.
                    _btnViewSideCar1.Visible = !string.IsNullOrEmpty(_info.Sidecar1) && !string.IsNullOrEmpty(DlgOptionClassicPfade.Instanz.GetPathOfEditorForSidecarExtension(_info.SidecarExtension));
                    _btnViewSideCar2.Visible = !string.IsNullOrEmpty(_info.Sidecar2) && !string.IsNullOrEmpty(DlgOptionClassicPfade.Instanz.GetPathOfEditorForSidecarExtension(_info.SidecarExtension));
                }

                if (_info.HasDsgvo)
                {
                    _btnShowDsgvo.Visible = true;
                }

                // Handlers are unbound while the duplicates combo is cleared and refilled, so
                // these programmatic changes fire no selection events. They are bound again right
                // after.
                BindEventHandlersToComboboxes(false);
                ComboboxHelper.Clear(_cbDuplicates);

                if (_info != null && _info.CountDuplicateImages > 0)
                {


                    // Duplicates are matched using the date, time and camera-model options. This
                    // call passes 0 as the last argument, while the detail views pass 10 and
                    // shorten their lists with ", ...".
                    foreach (uint duplicateId in _info.GetDuplicatesOf(_info.ImageId, DlgOptionClassicDuplicates.Instanz.CheckForDate, DlgOptionClassicDuplicates.Instanz.CheckForTime, DlgOptionClassicDuplicates.Instanz.CheckForModel, 0))
                    {
                        _cbDuplicates.Items.Add(duplicateId);
                    }
                }
                BindEventHandlersToComboboxes(true);

            }
            
            if (_tabAssets.SelectedTab == _tabVideo)
            {
                // For videos the editor is looked up through Core from the current video file
                // name, not through the options dialog.
                editorPath = Core.GetPathOfEditorForExtension(_currentVideoFileName);

                BindEventHandlersToComboboxes(false);
                ComboboxHelper.Clear(_cbDuplicates);

                // On the video tab, the marking, delete, classic and duplicate controls are
                // switched on only when the video has duplicates. Otherwise this branch leaves
                // them as they were.
                if (_infoVideo != null && _infoVideo.CountDuplicateImages > 0)
                {
                    _chkIsMarked.Visible = true;
                    _btnDeleteImage.Visible = true;
                    _llShowInClassic.Visible = Core.CanShowDBImageInClassic;
                    _btnDuplicateImage.Visible = true;

                    foreach (uint duplicateId in _infoVideo.GetDuplicatesOf(_infoVideo.ImageId, DlgOptionClassicDuplicates.Instanz.CheckForDate, DlgOptionClassicDuplicates.Instanz.CheckForTime, DlgOptionClassicDuplicates.Instanz.CheckForModel, 0))
                    {
                        _cbDuplicates.Items.Add(duplicateId);
                    }
                }
                BindEventHandlersToComboboxes(true);
                // Shown on the video tab even when no video info is loaded; the click handler
                // checks _infoVideo itself.
                _btnShowVideo.Visible = true;
            }

            // The editor button appears only when the resolved editor file exists on disk. This
            // hides it both when no path is configured and when the path does not exist.
            if (File.Exists(editorPath))
            {
                _btnShowInEditor.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the video property list from _infoVideo, which must be non-null here. It then
        /// binds the list to the video grid and syncs the buttons through the tab handler.
        /// </summary>
        private void ShowVideoDetails()
        {
            using var tracer = LogManager.GetTracer(Logger);

            // Clears earlier rows so the previous video's properties do not remain in the list.
            ResetVideoProperties();

            _btnDeleteImage.Visible = true;
            _llShowInClassic.Visible = Core.CanShowDBImageInClassic;
            _btnDuplicateImage.Visible = true;
            _chkIsMarked.Visible = true;

            _lblHinweisVideoId.Visible = true;

            // The handler is detached while Checked is set from the stored value; otherwise
            // loading the details would fire it as if the user had toggled the mark. Approval
            // below uses the same pattern.
            _chkIsMarked.CheckedChanged -= ChkIsMarkedCheckedChanged;
            _chkIsMarked.Checked = _infoVideo.IsMarked;
            _chkIsMarked.CheckedChanged += ChkIsMarkedCheckedChanged;

            _chkIsApproved.CheckedChanged -= ChkIsApprovedCheckedChanged;
            _chkIsApproved.Checked = _infoVideo.IsApproved;
            _chkIsApproved.CheckedChanged += ChkIsApprovedCheckedChanged;

            AddVideoProperty("Objekt", "ID", $"{_infoVideo.ImageId}");
            AddVideoProperty("Objekt", "Typ", _infoVideo.AssetTypeInfo);

            // A missing creation date produces no date row. The image view instead falls back to
            // an approximate date.
            if (_infoVideo.CreationDate.HasValue)
            {
                AddVideoProperty("Objekt", "Datum", _infoVideo.CreationDate.Value.ToShortDateString());
            }
            AddVideoProperty("Objekt", "Uhrzeit", _infoVideo.CreationTime);

            // The viewer row appears only for special formats and shows the full configured path.
            if (_infoVideo.IsSpecial)
            {
                string pfad = DlgOptionClassicSonderformate.Instanz.GetPathOfViewerForSonderformatExtension(_infoVideo.FileExtension);

                AddVideoProperty("Objekt", "Viewer", pfad);
            }

            // Group rows appear only for grouped videos, with all member ids joined into one
            // value.
            if (_infoVideo.ImageIsInGroup)
            {
                AddVideoProperty("Objekt", "Gruppen Video", $"{_infoVideo.ImageGroupId}");
                AddVideoProperty("Objekt", "Gruppen-Elemente", EnumeratorHelper.Join(_infoVideo.GroupedIds));
            }

            if (_infoVideo.CountDuplicateImages > 0)
            {
                // GetDuplicatesOf is capped at 10 ids, so ", ..." is appended when the count
                // exceeds 10. For example, 12 duplicates shows the count 12 and ten ids followed
                // by ", ...".
                var more = _infoVideo.CountDuplicateImages > 10 ? ", ..." : string.Empty;

                AddVideoProperty("Objekt", "Duplikate", $"{_infoVideo.CountDuplicateImages}");
                AddVideoProperty("Objekt", "Duplikat IDs", EnumeratorHelper.Join(_infoVideo.GetDuplicatesOf(_infoVideo.ImageId, DlgOptionClassicDuplicates.Instanz.CheckForDate, DlgOptionClassicDuplicates.Instanz.CheckForTime, DlgOptionClassicDuplicates.Instanz.CheckForModel, 10)) + more);
            }


            AddVideoProperty("Datei", "Dateiname", _infoVideo.FileName);
            AddVideoProperty("Datei", "Datei Erweiterung", _infoVideo.FileExtension);
            AddVideoProperty("Datei", "Dateigröße", _infoVideo.FileSizeInfo);

            AddVideoProperty("Beschriftung", "Autor", _infoVideo.Author.Name);

            AddVideoProperty("Beschriftung", "Bewertung", _infoVideo.RankingInfo);
            AddVideoProperty("Beschriftung", "Beschreibung", _infoVideo.Description);


            // Each multi-valued field adds one row per value under the same property name.
            foreach (string category in _infoVideo.Categories)
            {
                AddVideoProperty("Beschriftung", Kategorie, category);
            }
            foreach (Core.PersonName personName in _infoVideo.PicturedPersonNames)
            {
                AddVideoProperty("Beschriftung", "abgebildete Person", personName.Name);
            }
            foreach (string location in _infoVideo.LocationNames)
            {
                AddVideoProperty("Beschriftung", "Ortsangabe", location);
            }
            foreach (string keyword in _infoVideo.Keywords)
            {
                AddVideoProperty("Beschriftung", Schlagwort, keyword);
            }
            foreach (string visibilityGroup in _infoVideo.VisibilityGroups)
            {
                AddVideoProperty("Sicherheit", Sichtbarkeitsgruppe, visibilityGroup);
            }

            // Receives the property list before it is bound, so any rows it adds appear in the
            // grid between the labelling and history rows.
            _videoConverter.GetMetaDataInfo(_lstVideoProperties);

            AddVideoProperty("Historie", "eingefügt von", _infoVideo.ImportedBy);
            AddVideoProperty("Historie", "eingefügt am", _infoVideo.InsertedDate.ToShortDateString());
            AddVideoProperty("Historie", "eingefügt um", _infoVideo.InsertedDate.ToShortTimeString());

            AddVideoProperty("Historie", "Version", _infoVideo.Version.ToString());

            foreach (string change in _infoVideo.ChangeLog)
            {
                AddVideoProperty("Historie", "geändert", change);
            }

            // Setting DataSource to null first makes the grid drop its old binding, so the rebuilt
            // list is picked up.
            _gridVideoDetails.DataSource = null;
            _gridVideoDetails.DataSource = SortableBindingList<ImageProperty>.GetList(_lstVideoProperties);

            // notwendig beim ersten Anzeigen eines Bildes
            OnTabAssetsSelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Rebuilds the image property grid for _currentImageId from _info. Actions are hidden
        /// first, so an id of 0 or an id with no stored asset returns with them hidden and the grid
        /// untouched.
        /// </summary>
        private void ShowImageDetails()
        {
            using var tracer = LogManager.GetTracer(Logger);

            _tsBildID.Visible = true;
            _tsBildID.Enabled = true;
            _btnDeleteImage.Visible = false;
            _llShowInClassic.Visible = false;
            _btnDuplicateImage.Visible = false;
            _chkIsMarked.Visible = false;

            _lblHinweisBildId.Visible = false;

            // Id 0 means no image is selected, so nothing is loaded and the tab handler is not
            // called.
            if (_currentImageId == 0)
            {
                return;
            }

            // An id with no stored asset also returns early with the actions hidden.
            if (!Core.CheckAssetExists(_currentImageId))
            {
                return;
            }

            _lblHinweisBildId.Visible = true;

            _btnDeleteImage.Visible = true;
            _llShowInClassic.Visible = Core.CanShowDBImageInClassic;
            _chkIsMarked.Visible = true;
            // The button is visible but disabled when the current user lacks delete rights.
            _btnDeleteImage.Enabled = Core.CurrentUserMayDeleteAssets; ;
            _btnDuplicateImage.Visible = true;

            ResetImageProperties();

            _chkIsMarked.CheckedChanged -= ChkIsMarkedCheckedChanged;
            _chkIsMarked.Checked = _info.IsMarked;
            _chkIsMarked.CheckedChanged += ChkIsMarkedCheckedChanged;

            _chkIsApproved.CheckedChanged -= ChkIsApprovedCheckedChanged;
            _chkIsApproved.Checked = _info.IsApproved;
            _chkIsApproved.CheckedChanged += ChkIsApprovedCheckedChanged;

            AddImageProperty("Objekt", "ID", $"{_info.ImageId}");
            AddImageProperty("Objekt", "Typ", _info.AssetTypeInfo);

            if (_info.CreationDate.HasValue)
            {
                AddImageProperty("Objekt", "Datum", _info.CreationDate.Value.ToShortDateString());

                // Lists other assets from the same date. The count includes this asset, so it must
                // exceed 1, and at most 20 ids are listed. For example, countDatum 25 shows 20 ids
                // plus ", ...", while 8 shows all 8 ids.
                var countDatum = Core.CountAssetsAtDate(_info.CreationDate.Value);

                if (countDatum > 1)
                {
                    AddImageProperty("Objekt", string.Format("weitere {0} Assets vom Datum", countDatum), string.Format("{0} {1}", EnumeratorHelper.Join(Core.AssetsAtDate(_info.CreationDate.Value, 20)), countDatum > 20 ? ", ..." : string.Empty));
                }
            }
            else
            {
                // Without an exact date, the approximate date text fills the same row.
                AddImageProperty("Objekt", "Datum", _info.CreationDateApprox);
            }

            AddImageProperty("Objekt", "Uhrzeit", _info.CreationTime);

            if (_info.IsSpecial)
            {
                string pfad = DlgOptionClassicSonderformate.Instanz.GetPathOfViewerForSonderformatExtension(_info.FileExtension);

                // Only the viewer's file name is shown, not its full path as in the video view.
                AddImageProperty("Objekt", "Viewer", Path.GetFileName(pfad));
            }
            else
            {
                string pfad = DlgOptionClassicPfade.Instanz.GetPathOfEditorForExtension(_info.FileExtension);

                AddImageProperty("Objekt", "Viewer", Path.GetFileName(pfad));
            }

            // This view checks ImageIsInRealGroup, whereas the video view checks ImageIsInGroup.
            if (_info.ImageIsInRealGroup)
            {
                AddImageProperty("Objekt", "Gruppen Bild", $"{_info.ImageGroupId}");
                AddImageProperty("Objekt", "Gruppen-Elemente", EnumeratorHelper.Join(_info.GroupedIds));
            }

            if (_info.CountDuplicateImages > 0)
            {
                var more = _info.CountDuplicateImages > 10 ? ", ..." : string.Empty;

                AddImageProperty("Objekt", "Duplikate", $"{_info.CountDuplicateImages}");
                AddImageProperty("Objekt", "Duplikat IDs", EnumeratorHelper.Join(_info.GetDuplicatesOf(_info.ImageId, DlgOptionClassicDuplicates.Instanz.CheckForDate, DlgOptionClassicDuplicates.Instanz.CheckForTime, DlgOptionClassicDuplicates.Instanz.CheckForModel, 10)) + more);
            }


            // The map button is shown only when GPS data exists; the radius search it opens is
            // centred on this image.
            if (_info.HasGpsData)
            {
                AddImageProperty("Geodaten", "Längengrad", $"{_info.GeoCoordiante.LongitudeAsString} Grad");
                AddImageProperty("Geodaten", "Breitengrad", $"{_info.GeoCoordiante.LatitudeAsString} Grad");
                AddImageProperty("Geodaten", "Höhe", $"{_info.GeoCoordiante.AltitudeAsString} Höhenmeter");

                _btnShowOnMap.Visible = true;
            }
            else
            {
                _btnShowOnMap.Visible = false;
            }

            // Resolution, source, colour and flash rows apply only to regular images. Sidecar rows
            // additionally require a raw image.
            if (!_info.IsSpecial)
            {
                AddImageProperty("Bild", "Auflösung", _info.Resolution);
                AddImageProperty("Bild", "Quelle", _info.ImageSourceInfo);
                AddImageProperty("Bild", "Farbbild", _info.IsColoured.JaNein());
                AddImageProperty("Bild", "Blitz", _info.CameraFlashUsed.JaNein());

                if (_info.IsRaw)
                {
                    AddImageProperty("Bild", "Sidecar Erweiterung", _info.SidecarExtension);
                    AddImageProperty("Bild", "Sidecar Datei 1", _info.Sidecar1);
                    AddImageProperty("Bild", "Sidecar Datei 2", _info.Sidecar2);
                }
            }

            // Each of these three sources adds its own group. MagazinOrAlbumNumber and
            // MagazinOrAlbumPosition are labelled magazine and number for slides, and album and
            // page for paper photos.
            if (_info.ImageSource == Core.ImageSource.Kunst)
            {
                AddImageProperty("Kunstwerk", "Künstler", _info.Artist.Name);
                AddImageProperty("Kunstwerk", "Kunstwerk", _info.ArtTitle);
                AddImageProperty("Kunstwerk", "Kunstwerk Datum", _info.ArtDate.HasValue ? _info.ArtDate.Value.ToShortDateString() : "");
            }

            if (_info.ImageSource == Core.ImageSource.Dias)
            {
                AddImageProperty("Dia", "Magazin", $"{_info.MagazinOrAlbumNumber}");
                AddImageProperty("Dia", "Nummer", $"{_info.MagazinOrAlbumPosition}");
            }

            if (_info.ImageSource == Core.ImageSource.Papierfotos)
            {
                AddImageProperty("Papierfoto", "Album", $"{_info.MagazinOrAlbumNumber}");
                AddImageProperty("Papierfoto", "Seite", $"{_info.MagazinOrAlbumPosition}");
            }

            AddImageProperty("Datei", "Dateiname", _info.FileName);
            AddImageProperty("Datei", "Datei Erweiterung", _info.FileExtension);
            AddImageProperty("Datei", "Dateigröße", _info.FileSizeInfo);

            // Author rows are added only when an author is set. The other-assets line works like
            // the date one: the count must exceed 1, at most 20 ids are listed, and ", ..."
            // follows above 20.
            if (_info.Author.IsSet)
            {
                AddImageProperty("Beschriftung", "Autor", _info.Author.Name);

                var id = _info.Author.Id;
                var countAutor = Core.CountAssetsAsAutor(id);

                if (countAutor > 1)
                {
                    AddImageProperty("Beschriftung", string.Format("weitere {0} Assets vom Autor", countAutor), string.Format("{0} {1}", EnumeratorHelper.Join(Core.AssetsPicturedByAutor(id, 20)), countAutor > 20 ? ", ..." : string.Empty));
                }
            }

            AddImageProperty("Beschriftung", "Bewertung", _info.RankingInfo);
            AddImageProperty("Beschriftung", "Beschreibung", _info.Description);

            foreach (string category in _info.Categories)
            {
                AddImageProperty("Beschriftung", Kategorie, category);
            }

            // Set inside the person loop, so consent agreements are looked up only when at least
            // one pictured person was listed.
            bool showAgreements = false;

            foreach (Core.PersonName personName in _info.PicturedPersonNames)
            {
                AddImageProperty("Beschriftung", "abgebildete Person", personName.Name);
                showAgreements = true;
            }

            foreach (string location in _info.LocationNames)
            {
                AddImageProperty("Beschriftung", "Ortsangabe", location);
            }
            foreach (string keyword in _info.Keywords)
            {
                AddImageProperty("Beschriftung", Schlagwort, keyword);
            }

            if (showAgreements)
            {
                var agreements = Core.GetAgreementsForImage(_info.ImageId);

                // GetAgreement fills the locals through ref parameters. When it returns false,
                // that agreement adds no row.
                foreach (uint agreementId in agreements)
                {
                    var person = string.Empty;
                    var validFrom = string.Empty;
                    var validUntil = string.Empty;
                    var created = string.Empty;
                    var ort = string.Empty;
                    var fileName = string.Empty;
                    var remark = string.Empty;
                    var idDsgvo = 0;
                    var option1 = false;
                    var option2 = false;
                    var sm = false;
                    var nl = false;
                    var online = false;
                    var print = false;
                    var intern = false;
                    if (Core.GetAgreement(agreementId, ref person, ref validFrom, ref validUntil, ref option1, ref option2, ref sm, ref nl, ref online, ref print, ref intern, ref created, ref ort, ref fileName, ref remark, ref idDsgvo))
                    {
                        // Builds the media text by appending each granted channel. For example,
                        // social media and print gives " social media, print".
                        var medien = "";

                        if (sm)
                        {
                            medien += " social media";
                        }

                        if (nl)
                        {
                            medien += ", newsletter";
                        }

                        if (online)
                        {
                            medien += ", online";
                        }

                        if (print)
                        {
                            medien += ", print";
                        }

                        if (intern)
                        {
                            medien += ", intern";
                        }

                        // Either of these two literal end values is shown as having no expiry; any
                        // other value is printed as a from-to range. Commas in the person name are
                        // replaced by spaces.
                        if (validUntil.Equals("31.12.9998") || validUntil.Equals("31.12.9999"))
                        {
                            AddImageProperty("DSGVO", "Einverständniserklärung von", person.Replace(",", " ") + " gültig seit " + validFrom + " (ohne Ablaufdatum)  für " + medien);
                        }
                        else
                        {
                            AddImageProperty("DSGVO", "Einverständniserklärung von", person.Replace(",", " ") + " gültig von " + validFrom + " bis " + validUntil + " für " + medien);
                        }
                    }
                }
            }

            foreach (string visibilityGroup in _info.VisibilityGroups)
            {
                AddImageProperty("Sicherheit", Sichtbarkeitsgruppe, visibilityGroup);
            }

            // The EXIF and IPTC groups appear only when the asset carries that metadata.
            if (_info.HasExifData)
            {
                AddImageProperty("EXIF", "Kameramarke", _info.CameraMake);
                AddImageProperty("EXIF", "Kameramodell", _info.CameraModel);
                AddImageProperty("EXIF", "Blende", _info.CameraBlende);
                AddImageProperty("EXIF", "Fokus", _info.CameraFocus);
                AddImageProperty("EXIF", "Belichtung", _info.CameraBelichtungszeit);
                AddImageProperty("EXIF", "ISO", _info.CameraIso);
                AddImageProperty("EXIF", "Brennweite", _info.CameraBrennweite);
            }

            if (_info.HasIptcData)
            {
                AddImageProperty("IPTC", "Autor", _info.IptcAutor);
                AddImageProperty("IPTC", "Autorname", _info.IptcAutorname);
                AddImageProperty("IPTC", "Überschrift", _info.IptcCaption);
                AddImageProperty("IPTC", "Infos", _info.IptcInfos);
                AddImageProperty("IPTC", "Titel", _info.IptcTitel);
                AddImageProperty("IPTC", "Rechte", _info.IptcRights);
                AddImageProperty("IPTC", "Quelle", _info.IptcSource);
                AddImageProperty("IPTC", "Objektname", _info.IptcObjectname);
                AddImageProperty("IPTC", "Stadt", _info.IptcCity);
                AddImageProperty("IPTC", "Staat", _info.IptcState);
                AddImageProperty("IPTC", "Land", _info.IptcCounty);
                AddImageProperty("IPTC", "Code", _info.IptcCode);
                AddImageProperty("IPTC", "Copyright", _info.IptcCopyright);
                AddImageProperty("IPTC", "Dringlichkeit", _info.IptcUrgencyInfo);
            }

            AddImageProperty("Historie", "eingefügt von", _info.ImportedBy);
            AddImageProperty("Historie", "eingefügt am", _info.InsertedDate.ToShortDateString());
            AddImageProperty("Historie", "eingefügt um", _info.InsertedDate.ToShortTimeString());

            AddImageProperty("Historie", "Version", _info.Version.ToString());

            foreach (string change in _info.ChangeLog)
            {
                AddImageProperty("Historie", "geändert", change);
            }

            // Cleared and rebound the same way as the video grid.
            _gridImageDetails.DataSource = null;
            _gridImageDetails.DataSource = SortableBindingList<ImageProperty>.GetList(_lstImageProperties);

            // notwendig beim ersten Anzeigen eines Bildes
            OnTabAssetsSelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Opens Sidecar2 in the editor configured for the sidecar extension. The file path is
        /// quoted so a name with spaces is passed as one argument.
        /// </summary>
        private void OnBtnViewSideCar2LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var sidecarFile = _info.Sidecar2;
            System.Diagnostics.Process.Start(DlgOptionClassicPfade.Instanz.GetPathOfEditorForSidecarExtension(_info.SidecarExtension), $"\"{sidecarFile}\"");
        }

        /// <summary>
        /// Same as the second-sidecar handler, but for Sidecar1.
        /// </summary>
        private void OnBtnViewSideCar1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var sidecarFile = _info.Sidecar1;
            System.Diagnostics.Process.Start(DlgOptionClassicPfade.Instanz.GetPathOfEditorForSidecarExtension(_info.SidecarExtension), $"\"{sidecarFile}\"");
        }

        /// <summary>
        /// Hides this dialog, switches to the radius search panel, sets its centre image before
        /// setting its starting radius, then closes.
        /// </summary>
        private void OnBtnShowOnMapClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            Hide();
            DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_radiussearch), -1);
            DlgRadiusSearch.Instanz.CenterImageId = _info.ImageId;
            DlgRadiusSearch.Instanz.SetInitialRadius();
            Close();
        }

        private void OnBtnShowDsgvoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            // Returns without navigating for images that have no consent data.
            if (!_info.HasDsgvo)
            {
                return;
            }

            Hide();
            DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_dsgvo), -1);
            DlgDatenschutzdialog.Instanz.SetImage(_info.ImageId);
            Close();
        }

        private void OnImageViewerDblClick(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            ShowInEditor();
        }

        /// <summary>
        /// Requires loaded info that is actually a video, because the button is shown on the video
        /// tab even without loaded info.
        /// </summary>
        private void BtnShowVideoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            if (_infoVideo == null || !_infoVideo.IsVideo)
            {
                return;
            }

            Hide();
            DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.mivenia_video), -1);
            DlgVideoconverterMain.Instanz.SetVideo(_infoVideo.ImageId);
            Close();
        }

        /// <summary>
        /// Removes all marks in Core, empties the marked combo and disables this link. The checkbox
        /// is unticked with ChkIsMarkedCheckedChanged detached, so that handler does not run.
        /// </summary>
        private void BtnDemarkAllLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            Core.MarkierungenEntfernen();

            ComboboxHelper.Clear(_cbMarked);

            _btnDemarkAll.Enabled = false;

            _chkIsMarked.CheckedChanged -= ChkIsMarkedCheckedChanged;
            _chkIsMarked.Checked = false;
            _chkIsMarked.CheckedChanged += ChkIsMarkedCheckedChanged;
        }

        /// <summary>
        /// When listing all ids without the logbook, the restrict-to-me and ordering options do not
        /// apply and are disabled. The id list is then refreshed with the current option values.
        /// </summary>
        private void ChkListAllWithoutLogbookCheckedChanged(object sender, EventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            _chkRestrictIdsToActionsByMe.Enabled = !_chkListAllWithoutLogbook.Checked;
            _rdLastChange.Enabled = !_chkListAllWithoutLogbook.Checked;
            _rdLastImported.Enabled = !_chkListAllWithoutLogbook.Checked;

            // The first argument is the negation of the restrict-to-me box; the second is whether
            // last-change ordering is selected.
            UpdateIds(!_chkRestrictIdsToActionsByMe.Checked, _rdLastChange.Checked);
        }

        /// <summary>
        /// Lets the user pick a keyword from the tree, resolves its id, puts the id in the check
        /// box with the keyword entity selected, and reruns the entity check. Cancelling or an
        /// unknown word changes nothing.
        /// </summary>
        private void OnLblSelectWordLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var selectedWord = DlgSelectTree.SelectKeyword();

            if (string.IsNullOrEmpty(selectedWord))
            {
                return;
            }

            uint id = 0;

            if (!Core.GetKeywordId(selectedWord, ref id))
            {
                return;
            }

            _txtCheckId.Text = id.ToString();
            _cbCheckEntitaet.Text = Schlagwort;

            UpdateEntitaetsResult();
        }

        /// <summary>
        /// Same flow as the keyword picker, but for locations and the location entity.
        /// </summary>
        private void OnLblSelectLocationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var selectedWord = DlgSelectTree.SelectLocation();

            if (string.IsNullOrEmpty(selectedWord))
            {
                return;
            }

            uint id = 0;

            if (!Core.GetLocationId(selectedWord, ref id))
            {
                return;
            }

            _txtCheckId.Text = id.ToString();
            _cbCheckEntitaet.Text = Ort;

            UpdateEntitaetsResult();
        }

        /// <summary>
        /// Same flow as the keyword picker, but for categories.
        /// </summary>
        private void OnLblSelectCategoryLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var selectedWord = DlgSelectTree.SelectCategory();

            if (string.IsNullOrEmpty(selectedWord))
            {
                return;
            }

            uint id = 0;

            if (!Core.GetCategoryId(selectedWord, ref id))
            {
                return;
            }

            _txtCheckId.Text = id.ToString();
            _cbCheckEntitaet.Text = Kategorie;

            UpdateEntitaetsResult();
        }

        /// <summary>
        /// Same flow for pictured persons. GetPersonId is called with true as its third argument,
        /// as in the author handler.
        /// </summary>
        private void OnLblSelectPersonLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var selectedWord = DlgSelectTree.SelectPerson();

            if (string.IsNullOrEmpty(selectedWord))
            {
                return;
            }

            uint id = 0;

            if (!Core.GetPersonId(selectedWord, ref id, true))
            {
                return;
            }

            _txtCheckId.Text = id.ToString();
            _cbCheckEntitaet.Text = Person;

            UpdateEntitaetsResult();
        }

        /// <summary>
        /// Authors are resolved through GetPersonId and filed under the Person entity; there is no
        /// separate author entity.
        /// </summary>
        private void OnLblSelectAutorLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using var tracer = LogManager.GetTracer(Logger);

            var selectedWord = DlgSelectTree.SelectAutor();

            if (string.IsNullOrEmpty(selectedWord))
            {
                return;
            }

            uint id = 0;

            if (!Core.GetPersonId(selectedWord, ref id, true))
            {
                return;
            }

            _txtCheckId.Text = id.ToString();
            _cbCheckEntitaet.Text = Person;

            UpdateEntitaetsResult();
        }
    }
}
