/*
 * Manages the working list of marked images in the transfer dialog and batch creation of database
 * variants. RefreshImages subscribes to three Core events and starts copying the marked images:
 * AssetsFound stores the total, each AssetCopied advances the progress bar, and AssetsCopyFinished
 * unsubscribes all three and loads the copied images into _imageList. Variant creation runs as a
 * chain of background passes. BtnCreateVariantsClick validates every category and keyword field,
 * configures pass 1 and starts _preProcessor. CreateVariantsCompleted then loads the next
 * variant's settings and restarts the worker until _countVarianten passes are done, after which it
 * restores the main panel's settings. The eight variant panels are read through parallel switch
 * methods; SetVariantenStringForIndex takes a 0-based index, while the getters take a 1-based one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Atalasoft.Imaging;
using Atalasoft.Imaging.Codec;

using com.mivenia.core;
using com.mivenia.framework.common.ui;
using XMessageBox = com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.metadata;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.transfer.tools;
using System.Text;
using com.mivenia.telvoBex.settingpanel.options;
using System.Windows.Forms.DataVisualization.Charting;
using com.mivenia.framework.common.logging;
using System.Collections;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.transfer
{
    public partial class DlgTransferMain : SettingPanelBase
    {
		private void RemoveCurrentImageFromTransferlist()
		{
			using (LogManager.GetTracer(Logger))
			{
				// The last remaining image can never be removed, so the transfer list never
				// becomes empty.
				if (_imageList.Count <= 1) {
					return;
				}
				int remains = _imageList.RemoveAtCurrentPosition();
				// The delete button is switched off once one image remains, matching the guard
				// above.
				if (remains == 1) {
					btnDelete.Enabled = false;
				}
				ShowImageProperties(_imageList.ImageIndex);
				HandleTabwechsel();
				EnablePositionButtons();
				// The list now differs from the marked set, so refreshing is offered;
				// BtnRefreshImagesClick reloads it and disables the button again.
				btnRefreshImages.Enabled = true;
			}
		}
				
		#region === Handler ===
		void BtnRefreshImagesClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Reloads the full list, undoing earlier removals, and then redisplays the current
				// image, tab and navigation buttons.
				_imageList.Refresh();
				ShowImageProperties(_imageList.ImageIndex);
				HandleTabwechsel();
				EnablePositionButtons();
				btnRefreshImages.Enabled = false;
			}
		}
		void ChkDetailsCheckedChanged(object sender, EventArgs e)
		{
			// The wait cursor and suspended layout last only while the property view is rebuilt
			// with or without details.
			using (Suspender.ShowSandTimerAndSuspend(this)) {
				ShowDetailProperties = chkDetails.Checked;
				ShowImageProperties(_imageList.ImageOriginalAtCurrentPosition, _imageList.ImageThumbnailAtCurrentPosition);
			}
		}
		
		void ComboDateigroesseSelectedIndexChanged(object sender, EventArgs e)
		{
			_imageList.Dateigroesse = comboDateigroesse.Text;
		}
		
		private void ComboFarbraumSelectedIndexChanged(object sender, EventArgs e)
		{
			// The field and _imageList.Farbraum are kept in step so later passes can read the
			// current colour space from either.
			_farbraumConvert = ConvertStringToFarbraum(comboFarbraum.Text);
			_imageList.Farbraum = _farbraumConvert;
		}
		
		private static Farbraum ConvertStringToFarbraum( String label)
		{
			// Any label other than the three constants, including an empty one, falls back to
			// Farbraum.Original.
			switch (label) {
				case RGB: return Farbraum.Rgb;
				case CMYK: return Farbraum.Cmyk;
				case Graustufen: return Farbraum.Grey;
				default: return Farbraum.Original;
			}			
		}	
		void ComboDateiformatSelectedIndexChanged(object sender, EventArgs e)
		{
			_imageList.Dateiformat = comboDateiformat.Text;
		}
		
		void ChkUseOriginalFileNamesCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger)) {
				// The choice is stored both on the dialog and on the list before the warning is
				// shown.
				UseOrigfilenames = chkUseOriginalFileNames.Checked;
				_imageList.OriginalDateinamenVerwenden = chkUseOriginalFileNames.Checked;
                WarnungOriginalDateinamen();
			}
		}
		
		void ChkCryptCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger)) {
				_imageList.Verschluesseln = chkCrypt.Checked;
			}
		}

		void ChkWriteIptcCheckedChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger)) {
				_imageList.IptcDaten = chkWriteIPTC.Checked;
			}
		}
		#endregion
		
		#region === Filtermethoden ===
		/// <summary>
		/// Filtern der angezeigten Metadaten ein- oder ausschalten
		/// </summary>
		private void ToogleFilter() {
			using (LogManager.GetTracer(Logger)) {
				// Opening the filter area leaves the grid as it is. Closing it clears all three
				// filter values, in the fields and the text boxes at once through the chained
				// assignment, and refills the grid unfiltered.
				if (splitContainer2.Panel1Collapsed) {
					splitContainer2.Panel1Collapsed = false;
				} else {
					splitContainer2.Panel1Collapsed = true;
					_filterBereich = txtFilterGruppe.Text = "";
					_filterName = txtFilterTag.Text = "";
					_filterWert = txtFilterWert.Text = "";
					FillGrid();
				}
			}
		}
		
		void BtnFilterClick(object sender, EventArgs e)
		{
			ToogleFilter();
		}
		
		void TxtFilterBereichTextChanged(object sender, EventArgs e)
		{
			// Each keystroke stores the new filter text and rebuilds the grid immediately.
			_filterBereich = txtFilterBereich.Text;
			FillGrid();
		}
		
		void TxtFilterNameTextChanged(object sender, EventArgs e)
		{
			_filterName = txtFilterName.Text;
			FillGrid();
		}
				
		void TxtFilterInhaltTextChanged(object sender, EventArgs e)
		{
			_filterWert = txtFilterInhalt.Text;
			FillGrid();
		}
		#endregion
		
		#region >>> Refresh <<<
		/// <summary>
		/// Set caption with number of images to transfer and name of current image
		/// </summary>
		private void RefreshImages()
		{
			using (LogManager.GetTracer(Logger)) {
				// Nothing happens before the dialog has finished loading.
				if (!_loaded) {
					return;
				}
				// With no marked images, the mode tabs are disabled and the user is told to mark
				// images and refresh.
				if (Core.AnzahlMarkiert == 0) {
					lblDescription.Text = "Derzeit sind keine Bilder markiert. Bitte markieren Sie Bilder und aktualisieren Sie die Ansicht durch Klick auf die Schaltfläche rechts unterhalb des Infobereichs: Liste der markierten Bilder zu (neuen) Markierungen aktualisieren";
					tabModes.Enabled = false;
					
				} else {
					tabModes.Enabled = true;
					// The handlers are attached on every refresh and removed again in
					// Core_AssetsCopyFinishedEvent, so at most one set stays subscribed between
					// runs.
					Core.AssetsFoundEvent        += new Core.AssetsFound(Core_AssetsFoundEvent);
					Core.AssetsCopyFinishedEvent += new Core.AssetCopyFinished(Core_AssetsCopyFinishedEvent);
					// The counters are reset before the copy starts, because the copied-event
					// handler computes progress from them.
					_step    = 0;
					_results = 0;
					Core.AssetCopiedEvent += new Core.AssetCopied(Core_AssetCopiedEvent);
					Core.CopyMarkedImagesToWorkingDirectory(200, true);
				}
			}
		}
		
		private void Core_AssetsCopyFinishedEvent(bool result)
		{
			// The -= with a new delegate removes the subscription because delegates with the same
			// target and method compare equal. Removing all three prevents duplicate handling on
			// the next refresh.
			Core.AssetsFoundEvent        -= new Core.AssetsFound(Core_AssetsFoundEvent);
			Core.AssetCopiedEvent        -= new Core.AssetCopied(Core_AssetCopiedEvent);
			Core.AssetsCopyFinishedEvent -= new Core.AssetCopyFinished(Core_AssetsCopyFinishedEvent);
			// On failure, the message is shown and the progress display is cleared; the image list
			// is not reloaded.
			if (!result) {
				XMessageBox.XMessageBox.Show(this,
				                         "Die markierten Bilder konnten für mivenia Transfer nicht bereitgestellt werden." +
				                         Environment.NewLine + Environment.NewLine + 
				                         "Bitte prüfen Sie die Fehlermeldung in der " + XMessageBox.XMessageBox.UserLink("Diagnose und Protokollierung") + Environment.NewLine + 
				                         "und versuchen es erneut.",
				                         "Markierte Bilder für Transfer",
				                         MessageBoxButtons.OK,
				                         MessageBoxIcon.Asterisk,
				                         false);
                ClearProgress();
                return;
			}
            InitImageList();
            ClearProgress();
        }



        void InitImageList() 
        {
	        // Loading stops early when the refreshed list is empty, so the disk-space check and
	        // the tab and first-image setup are skipped.
	        if (!_loaded) {
	        	return;
	        }
	        _imageList.Refresh();
	        if (!CheckEmptyImageList()) return;
	        CheckDiskSpace(true);
	        HandleTabwechsel();
	        FirstImage();
        }
        
        void Core_AssetsFoundEvent(int numberResults)
		{
			// The event can be raised off the UI thread. BeginInvoke followed by EndInvoke
			// re-enters this method on the UI thread and blocks the caller until it has finished.
			if (_tsCancelThread.InvokeRequired) {
				IAsyncResult result = _tsCancelThread.BeginInvoke(new UpdateUiDelegateInt(Core_AssetsFoundEvent), numberResults);
				_tsCancelThread.EndInvoke(result);
				return;
			}
			ShowProgressbar();
			_results = numberResults;
			// The progress bar is only reset to zero when at least one asset was found.
			if (_results > 0) {
				SetProgressValue(0, "Bereistellung");
			}
		}
		
		private bool Core_AssetCopiedEvent(string pathAsset, string pathThumb, ref bool cancel)
		{
			// When the user has cancelled, the ref flag tells Core to stop copying and false is
			// returned.
			if (this._wasCancelled) {
				cancel = true;
				return false;
			}
			
			_step++;
			// The divisor is _results+1, so ordinary steps never reach 100. For example, with 4
			// results the steps give 20, 40 and 60, and the final step, which would give 80, is
			// forced to 100 by the equality check below.
			int intermediateResult = (int)(((float)_step/(float)(_results+1))*100);
			if (intermediateResult > 100) {
				intermediateResult = 100;
			}
			if (_results == _step) {
				intermediateResult = 100;
			}
			SetProgressValue(intermediateResult);
			return true;
		}
		#endregion
		
		private void BtnRefreshClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger)) {
				RefreshImages();
			}
		}

		private void SetVariantenStringForIndex( String variante, int idx)
		{
			using (LogManager.GetTracer(Logger)) {
				// The signature holds size|format|keyword|category with an optional fifth
				// colour-space field. At least four fields are needed or el[3] throws. An empty
				// size, format or colour leaves the combo box unchanged, while keyword and
				// category are always overwritten, even when empty. For example, "|JPG|Wald|"
				// keeps the size and sets an empty category.
				String[] el = variante.Split('|');
				// idx is 0-based: 0 fills panel 1 and 7 fills panel 8; any other value changes
				// nothing.
				switch (idx) {
					case 0:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante1.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante1.Text = el[1];
						txtWortVariante1.Text = el[2];
						txtKategorieVariante1.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante1.Text = el[4];
						}
						break;
					case 1:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante2.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante2.Text = el[1];
						txtWortVariante2.Text = el[2];
						txtKategorieVariante2.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante2.Text = el[4];
						}
						break;
					case 2:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante3.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante3.Text = el[1];
						txtWortVariante3.Text = el[2];
						txtKategorieVariante3.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante3.Text = el[4];
						}
						break;
					case 3:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante4.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante4.Text = el[1];
						txtWortVariante4.Text = el[2];
						txtKategorieVariante4.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante4.Text = el[4];
						}
						break;
					case 4:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante5.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante5.Text = el[1];
						txtWortVariante5.Text = el[2];
						txtKategorieVariante5.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante5.Text = el[4];
						}
						break;
					case 5:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante6.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante6.Text = el[1];
						txtWortVariante6.Text = el[2];
						txtKategorieVariante6.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante6.Text = el[4];
						}
						break;
					case 6:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante7.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante7.Text = el[1];
						txtWortVariante7.Text = el[2];
						txtKategorieVariante7.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante7.Text = el[4];
						}
						break;
					case 7:
						if (!String.IsNullOrEmpty(el[0])) _cbDateiGroesseVariante8.Text = el[0];
						if (!String.IsNullOrEmpty(el[1])) _cbDateFormatVariante8.Text = el[1];
						txtWortVariante8.Text = el[2];
						txtKategorieVariante8.Text = el[3];
						if (el.Length > 4) {
							if (!String.IsNullOrEmpty(el[4])) cbFarbraumVariante8.Text = el[4];
						}
						break;
				}
			}
		}
		private void ReadVariantenSettings()
		{
			using (LogManager.GetTracer(Logger)) {
				// The button stays disabled if no variants are stored, because only AddNewVariante
				// enables it.
				_btnCreateVariants.Enabled = false;
				ClearVarianten();
				chkVariantenGruppieren.Checked = _variantenGruppieren;
				// Each stored variant is written into the panel at index i before AddNewVariante
				// increments the counter and shows that panel.
				for (int i = 0; i < DlgOptionClassicTransfer.Instanz.CountVariants; i++) {
					this.SetVariantenStringForIndex(DlgOptionClassicTransfer.Instanz.GetVariantenSignatur(i), i);
					AddNewVariante();
				}
			}
		}
		
		private void ClearVarianten() {
			// Panel 1 is never hidden; only panels 2 to 8 are hidden and the counter starts again
			// at zero.
			_countVarianten = 0;
			gbVariante2.Visible = false;
			gbVariante3.Visible = false;
			gbVariante4.Visible = false;
			gbVariante5.Visible = false;
			gbVariante6.Visible = false;
			gbVariante7.Visible = false;
			gbVariante8.Visible = false;
		}
		
		private void AddNewVariante()
		{
			using (LogManager.GetTracer(Logger)) {
				_countVarianten++;
				_btnCreateVariants.Enabled = true;
				// Each panel is placed 10 pixels below the previous one, so panels must be
				// revealed in order. A count of 1 shows nothing new because panel 1 is always
				// visible, and counts above 8 raise the counter without showing a panel.
				switch (_countVarianten) {
					case 2:
						gbVariante2.Top = gbVariante1.Top + gbVariante1.Height + 10;
						gbVariante2.Visible = true;
						break;
					case 3:
						gbVariante3.Top = gbVariante2.Top + gbVariante2.Height + 10;
						gbVariante3.Visible = true;
						break;
					case 4:
						gbVariante4.Top = gbVariante3.Top + gbVariante3.Height + 10;
						gbVariante4.Visible = true;
						break;
					case 5:
						gbVariante5.Top = gbVariante4.Top + gbVariante4.Height + 10;
						gbVariante5.Visible = true;
						break;
					case 6:
						gbVariante6.Top = gbVariante5.Top + gbVariante5.Height + 10;
						gbVariante6.Visible = true;
						break;
					case 7:
						gbVariante7.Top = gbVariante6.Top + gbVariante6.Height + 10;
						gbVariante7.Visible = true;
						break;
					case 8:
						gbVariante8.Top = gbVariante7.Top + gbVariante7.Height + 10;
						gbVariante8.Visible = true;
						break;
				}
			}
		}
		
		private void CreateVariante(String path)
		{
			using (LogManager.GetTracer(Logger)) {
				// Called for each image path as the transmission method set in
				// BtnCreateVariantsClick. It uses the category, keyword and grouping values stored
				// for the current pass.
				Core.ErzeugeVariante(_imageList.GetOriginalImage(path), path, _variantenKategorie, _variantenSchlagwort, _variantenGruppieren);
			}
		}

		private void CreateVariantsCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			using (LogManager.GetTracer(Logger)) {
				// This callback runs after every pass and advances the 1-based pass index. With 3
				// variants, pass 1 starts on the click, this method starts passes 2 and 3, and the
				// fourth call restores the settings.
				_idxVariantenErzeugung++;
				// Every setting is applied before RunWorkerAsync so the next pass reads the values
				// of this variant.
				if (_idxVariantenErzeugung <= _countVarianten) {
					StatusMessage = _idxVariantenErzeugung.ToString() + ". Variantendurchlauf";
					ShowProgressbar();
					_farbraumConvert = GetFarbraum(_idxVariantenErzeugung);
					_imageList.Farbraum = _farbraumConvert;
					_imageList.Dateiformat = DateiFormat(_idxVariantenErzeugung);
					_imageList.Dateigroesse = DateiGroesse(_idxVariantenErzeugung);
					_variantenKategorie = Kategorie(_idxVariantenErzeugung);
					_variantenSchlagwort = Schlagwort(_idxVariantenErzeugung);
					_preProcessor.RunWorkerAsync();
				} else {
					// After the last pass the main panel's colour, format, size, encryption, file-name and
					// compression settings are restored, because the variant passes overwrote
					// them.
					StatusMessage2 = _countVarianten.ToString() + " unterschiedliche Varianten erfolgreich erzeugt.";
					_farbraumConvert = ConvertStringToFarbraum(comboFarbraum.Text);
					_imageList.Farbraum = _farbraumConvert;
					_imageList.Dateiformat = comboDateiformat.Text;
					_imageList.Dateigroesse = comboDateigroesse.Text;
					_imageList.Verschluesseln = chkCrypt.Checked;
					_imageList.OriginalDateinamenVerwenden = chkUseOriginalFileNames.Checked;
					UseCompression = chkKomprimiert.Checked;
					// The original images are only labelled when a keyword or category was entered
					// for them. Only the keyword and category are passed, with the other arguments
					// empty.
					_imageList.MarkItems();
					if (!String.IsNullOrEmpty(txtSchlagwortOriginal.Text) || !String.IsNullOrEmpty(txtKategorieOriginal.Text)) {
						Core.MarkierteBeschriften("","","", txtSchlagwortOriginal.Text, txtKategorieOriginal.Text, "");
					}
				}
			}
		}
		
		private String DateiGroesse(int idx)
		{
			// idx is 1-based, like _idxVariantenErzeugung; any other value yields the Original
			// constant. The four getters below share this mapping.
			switch (idx) {
				case 1:
					return _cbDateiGroesseVariante1.Text;
				case 2:
					return _cbDateiGroesseVariante2.Text;
				case 3:
					return _cbDateiGroesseVariante3.Text;
				case 4:
					return _cbDateiGroesseVariante4.Text;
				case 5:
					return _cbDateiGroesseVariante5.Text;
				case 6:
					return _cbDateiGroesseVariante6.Text;
				case 7:
					return _cbDateiGroesseVariante7.Text;
				case 8:
					return _cbDateiGroesseVariante8.Text;
				default:
					return Original;
			}	
		}
		private String DateiFormat(int idx)
		{
			switch (idx) {
				case 1:
					return _cbDateFormatVariante1.Text;
				case 2:
					return _cbDateFormatVariante2.Text;
				case 3:
					return _cbDateFormatVariante3.Text;
				case 4:
					return _cbDateFormatVariante4.Text;
				case 5:
					return _cbDateFormatVariante5.Text;
				case 6:
					return _cbDateFormatVariante6.Text;
				case 7:
					return _cbDateFormatVariante7.Text;
				case 8:
					return _cbDateFormatVariante8.Text;
				default:
					return Original;
			}	
		}
		/// <summary>
		/// Each variant's colour label is translated with ConvertStringToFarbraum; an out-of-range
		/// index yields Farbraum.Original.
		/// </summary>
		private Farbraum GetFarbraum(int idx)
		{
			switch (idx) {
				case 1:
					return ConvertStringToFarbraum(cbFarbraumVariante1.Text);
				case 2:
					return ConvertStringToFarbraum(cbFarbraumVariante2.Text);
				case 3:
					return ConvertStringToFarbraum(cbFarbraumVariante3.Text);
				case 4:
					return ConvertStringToFarbraum(cbFarbraumVariante4.Text);
				case 5:
					return ConvertStringToFarbraum(cbFarbraumVariante5.Text);
				case 6:
					return ConvertStringToFarbraum(cbFarbraumVariante6.Text);
				case 7:
					return ConvertStringToFarbraum(cbFarbraumVariante7.Text);
				case 8:
					return ConvertStringToFarbraum(cbFarbraumVariante8.Text);
				default:
					return Farbraum.Original;
			}	
		}
		/// <summary>
		/// An out-of-range index yields an empty keyword, and Kategorie does the same for the
		/// category.
		/// </summary>
		private String Schlagwort(int idx)
		{
			switch (idx) {
				case 1:
					return txtWortVariante1.Text;
				case 2:
					return txtWortVariante2.Text;
				case 3:
					return txtWortVariante3.Text;
				case 4:
					return txtWortVariante4.Text;
				case 5:
					return txtWortVariante5.Text;
				case 6:
					return txtWortVariante6.Text;
				case 7:
					return txtWortVariante7.Text;
				case 8:
					return txtWortVariante8.Text;
				default:
					return String.Empty;
			}	
		}
		private String Kategorie(int idx)
		{
			switch (idx) {
				case 1:
					return txtKategorieVariante1.Text;
				case 2:
					return txtKategorieVariante2.Text;
				case 3:
					return txtKategorieVariante3.Text;
				case 4:
					return txtKategorieVariante4.Text;
				case 5:
					return txtKategorieVariante5.Text;
				case 6:
					return txtKategorieVariante6.Text;
				case 7:
					return txtKategorieVariante7.Text;
				case 8:
					return txtKategorieVariante8.Text;
				default:
					return String.Empty;
			}	
		}
		
		private static bool CheckBegriff(String begriff2Check, ICollection<String> lstBegriffe, bool kategorie)
		{
			using (LogManager.GetTracer(Logger)) {
				// An empty term or one already in the list passes. List<string>.Contains compares
				// ordinally and case-sensitively, so "Wald" and "wald" count as different terms.
				if (begriff2Check.Length <= 0) {
					return true;
				}
				if (lstBegriffe.Contains( begriff2Check)) {
				    return true;
				}
				// An unknown term is only accepted if the user may extend the matching tree;
				// otherwise a message names the term and false stops the caller.
				if (kategorie)
				{
				    if (!Core.CurrentUserMayChangeKategoriebaum)
				    {
				        XMessageBox.XMessageBox.Show("Es wurde eine neue Kategorie eingegeben." +
				                                     Environment.NewLine + Environment.NewLine + 
				                                     "Sie verfügen aktuell aber nicht über das Recht, Kategorie anzulegen." +
				                                     Environment.NewLine + "Die Kategorie " + begriff2Check + " kann darum nicht gespeichert werden." +
				                                     Environment.NewLine + Environment.NewLine + 
				                                     "Bitte entfernen Sie die Kategorie, wählen Sie eine existierende Kategorie aus, " +
				                                     Environment.NewLine + "oder beantragen Sie die Berechtigung 'CLASSIC-USR-Kategoriebaum'" +
				                                     Environment.NewLine + "und versuchen es anschließend erneut.",
				                                     "Fehlende Berechtigung für Kategorie", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
				        return false;
				    }
				}
				else
				{
				    if (!Core.CurrentUserMayChangeSchlagwortbaum)
				    {
				        XMessageBox.XMessageBox.Show("Es wurde ein neues Schlagwort eingegeben." +
				                                     Environment.NewLine + Environment.NewLine + 
				                                     "Sie verfügen aktuell aber nicht über das Recht, Schlagwort anzulegen." +
				                                     Environment.NewLine + "Das Schlagwort " + begriff2Check + " kann darum nicht gespeichert werden." +
				                                     Environment.NewLine + Environment.NewLine + 
				                                     "Bitte entfernen Sie das Schlagwort, wählen Sie ein existierendes Schlagwort aus, " +
				                                     Environment.NewLine + "oder beantragen Sie die Berechtigung 'CLASSIC-USR-Schlagwortbaum' " +
				                                     Environment.NewLine + "und versuchen es anschließend erneut.", 
				                                     "Fehlende Berechtigung für Schlagwort", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
				        return false;
				    }				    
				}
                  
				return true;
			}
		}
		
		void BtnCreateVariantsClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger)) {
				// All nine category fields are checked against Core.Categories, including those of
				// hidden panels. Validation stops at the first failure, so at most one message is
				// shown.
				List<String> lstBegriffe = new List<string>();
				
				foreach (var item in Core.Categories) {
					lstBegriffe.Add( item);
				}
				if (!CheckBegriff( txtKategorieOriginal.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante1.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante2.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante3.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante4.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante5.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante6.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante7.Text, lstBegriffe, true)) return;
				if (!CheckBegriff( txtKategorieVariante8.Text, lstBegriffe, true)) return;

				// The same checks are then run for the nine keyword fields against Core.Keywords.
				lstBegriffe = new List<string>();
				foreach (var item in Core.Keywords) {
					lstBegriffe.Add( item);
				}
				if (!CheckBegriff( txtSchlagwortOriginal.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante1.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante2.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante3.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante4.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante5.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante6.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante7.Text, lstBegriffe, false)) return;
				if (!CheckBegriff( txtWortVariante8.Text, lstBegriffe, false)) return;
							
				// Compression is switched off before the confirmation. If the user declines, it
				// stays off until CreateVariantsCompleted restores it after a completed run.
				UseCompression = false;
				if (ZusammenfassendeMeldung("Erzeugen von Datenbank-Varianten", false, true)) {
					// Variants are written without encryption, PAI export or original file names.
					// The pipeline is set to call CreateVariante per image and
					// CreateVariantsCompleted after each pass.
					_imageList.Verschluesseln = false;
					_imageList.PaiExport = false;
					_imageList.OriginalDateinamenVerwenden = false;
					_preProcessor2NdStep = _transmissionService;
					_transMissionRunWorkerCompleted = new TransMissionRunWorkerCompleted(CreateVariantsCompleted);
					_transmissionMethod = new TransmissionMethod(CreateVariante);
					// Pass 1 is configured here in the same way CreateVariantsCompleted configures
					// later passes.
					_idxVariantenErzeugung = 1;
					ShowProgressbar();
					_farbraumConvert = GetFarbraum(1);
					_imageList.Farbraum = _farbraumConvert;
					_imageList.Dateiformat = DateiFormat(1);
					_imageList.Dateigroesse = DateiGroesse(1);
					_variantenKategorie = Kategorie(1);
					_variantenSchlagwort = Schlagwort(1);
					_preProcessor.RunWorkerAsync();
				}
			}
		}
		
		private static void AppendTabbed(StringBuilder builder, String item, int width)
		{
			using (LogManager.GetTracer(Logger)) {
				// The item is padded with spaces up to width. For example, "abc" with width 6
				// gains three spaces. A longer item is appended whole, without truncation, and
				// gets no padding.
				int anzahlZeichen = width - item.Length;
				builder.Append(item);
				for (int i = 0; i < anzahlZeichen; i++) {
					builder.Append(" ");
				}
			}
		}
    }
}
