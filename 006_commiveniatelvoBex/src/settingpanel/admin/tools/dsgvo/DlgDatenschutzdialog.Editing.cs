/*
 * Lets the user edit the consent agreements for an image, checks them, and turns them into stored
 * agreements while keeping the dialog's controls in step. Most control handlers end in
 * EnableAccept. EnableAccept reruns CheckConsistent to rebuild _lstMissingInput and compares the
 * snapshot _agreement with Agreement to decide whether the accept button is usable. Accept checks
 * the file name, comment and date range, then creates, removes or updates an agreement through
 * Core, links it to the current image and copies the chosen PDF into the "eve" folder under
 * PropertiesBackupPath. Collective agreements go through CreateAgreementForPersonsOnImage, which
 * deletes any agreement whose update or image link fails. _mapPersonToAgreement,
 * _currentEveIdsOfImage and CountAgreementsForCurrentImage are updated together whenever an
 * agreement is created or deleted here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Atalasoft.Imaging;
using com.mivenia.constants;
using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo.dialog;
using com.mivenia.user;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
	public partial class DlgDatenschutzdialog : SettingPanelBase
	{

		/// <summary>
		/// Returns the storage subfolder under PropertiesBackupPath: "tmp" when temp is true, "eve"
		/// otherwise. The subfolder is created if it is missing. On every false return
		/// destFolderName stays empty, so callers must check the result before using the path.
		/// </summary>
		private static bool GetFolderName(bool temp, out string destFolderName)
		{
			using (LogManager.GetTracer(Logger))
			{
				destFolderName = string.Empty;
				// A blank or missing base folder is logged and refused; only the subfolder is ever
				// created, never the base folder itself.
				if (string.IsNullOrEmpty(PropertiesBackupPath) || !Directory.Exists(PropertiesBackupPath))
				{
					Logger.ErrorFormat("Das Ablageverzeichnis {0} ist ungültig.", PropertiesBackupPath);
					return false;
				}
				string destPath = temp ? Path.Combine(PropertiesBackupPath, "tmp") : Path.Combine(PropertiesBackupPath, "eve");
				if (CreateDirectoryIfNotExisting(destPath))
				{
					destFolderName = destPath;
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Copies the chosen PDF into the "eve" folder under a name derived from the agreement id,
		/// not from the source file name, so DeletePdfFile can later find it from the id alone.
		/// Folder and copy failures are logged as warnings and reported as false instead of being
		/// thrown.
		/// </summary>
		private static bool StorePdfFile(uint idEinverstaendniserklaerung, string pathFilenamePdf)
		{
			using (LogManager.GetTracer(Logger))
			{
				string destFolder;
				if (!GetFolderName(false, out destFolder))
				{
					Logger.WarnFormat("Die Datei {0} konnte nicht abgelegt werden, da das Ablageverzeichnis nicht ermittelt werden konnte.", pathFilenamePdf);
					return false;
				}
				try
				{
					var destFile = Path.Combine(destFolder, GetSurrogateName(idEinverstaendniserklaerung));
					// Overwrite is allowed, so storing again for the same id replaces the earlier
					// copy.
					File.Copy(pathFilenamePdf, destFile, true);
					// Resets the copy's attributes so it does not keep a read-only or similar flag
					// taken over from the source file.
					File.SetAttributes(destFile, FileAttributes.Normal);
				}
				catch (Exception e)
				{
					Logger.WarnFormat("Die Datei {0} konnte nicht abgelegt werden, da es beim Kopieren zu einem Fehler kam: {1}.", pathFilenamePdf, e.Message);
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Removes the stored PDF copy for an agreement id. It gives no result, so callers cannot
		/// tell whether a file was removed; if the folder cannot be determined it returns without
		/// logging here.
		/// </summary>
		private static void DeletePdfFile(uint idEinverstaendniserklaerung)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Set before the try so the warning below has a value to log even if building the
				// path fails.
				string pathFirFile = string.Empty;
				string destFolder;
				if (!GetFolderName(false, out destFolder))
					return;

				try
				{
					pathFirFile = Path.Combine(destFolder, GetSurrogateName(idEinverstaendniserklaerung));
					// SetAttributes throws when the file does not exist, so a missing copy ends in
					// the warning log rather than in a silent Delete.
					File.SetAttributes(pathFirFile, FileAttributes.Normal);
					File.Delete(pathFirFile);
				}
				catch (Exception e)
				{
					Logger.WarnFormat("Die Datei {0} konnte nicht gelöscht werden, Fehlermeldung:{1}.", pathFirFile, e.Message);
				}
			}
		}

		/// <summary>
		/// Returns true when the folder already exists or was just created. A creation error is
		/// logged and turned into false.
		/// </summary>
		private static bool CreateDirectoryIfNotExisting(string name)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (Directory.Exists(name))
				{
					return true;
				}

				try
				{
					Directory.CreateDirectory(name);
				}
				catch (Exception e)
				{
					Logger.ErrorFormat("Konnte Verzeichnis {0} nicht erzeugen, Fehler: {1}.", name, e.Message);
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Resets the form to a blank new agreement: the start date is now, all text fields are
		/// empty, and only the storage-and-processing box is checked.
		/// </summary>
		private void InitDefaultValues()
		{
			using (LogManager.GetTracer(Logger))
			{
				_dateFrom.Value = DateTime.Now;
				SetDateToVorbelegung();

				_txtFormularDateiname.Text = "";
				_txtUrheber.Text = "";
				_txtCopyrightHinweis.Text = "";
				_txtComment.Text = "";

				_chkPublishAll.Checked = false;
				_chkPublishPrintMedia.Checked = false;
				_chkPublishIntern.Checked = false;
				_chkPublishOnlineMedia.Checked = false;
				_chkPublishNewsletter.Checked = false;
				_chkPublishSocialMedia.Checked = false;
				_chkWeitergabeAnDritte.Checked = false;
				_chkSpeicherungUndVerarbeitung.Checked = true;
				_chkComment.Checked = false;

				TextBoxExtension.Enable(_txtCopyrightHinweis, false);
				TextBoxExtension.Enable(_txtComment, false);

				_btnSaveFormularAs.Visible = _btnShowFormular.Visible = _btnShowFormular.Enabled = false;
				// The file name was emptied just above, so this always hides the delete button
				// here.
				_btnDeleteFormular.Visible = !string.IsNullOrEmpty(_txtFormularDateiname.Text);

				// The snapshot is taken after all controls are reset. EnableAccept compares it
				// with Agreement, so any edit after this point counts as a change.
				_agreement = Agreement;
			}
		}

		/// <summary>
		/// Accept is enabled only when the form is consistent and differs from the snapshot; the
		/// tip shows whenever the form is inconsistent. A null snapshot counts as unchanged, so the
		/// button stays disabled until _agreement has been set.
		/// </summary>
		private void EnableAccept()
		{
			using (LogManager.GetTracer(Logger))
			{
				bool keepGoing = CheckConsistent();
				bool bChanged = false;

				if (_agreement != null && _agreement != Agreement)
				{
					bChanged = true;
				}

				_changesAvailable = bChanged;
				_btnAccept.Enabled = (keepGoing && bChanged);
				_tsTipp.Visible = !keepGoing;
			}
		}

		/// <summary>
		/// Sets the five single publish boxes to one value; the "all" box itself is left unchanged.
		/// </summary>
		private void UpdatePublishChecks(bool b)
		{
			using (LogManager.GetTracer(Logger))
			{
				_chkPublishIntern.Checked = b;
				_chkPublishPrintMedia.Checked = b;
				_chkPublishOnlineMedia.Checked = b;
				_chkPublishNewsletter.Checked = b;
				_chkPublishSocialMedia.Checked = b;
			}
		}

		/// <summary>
		/// Rebuilds _lstMissingInput from scratch. It returns false at the first blocking rule:
		/// licence, edit permission, then no person chosen. After that the rule depends on the
		/// mode. Example: when no consent is chosen (removal mode) and both a file name and a
		/// comment are filled in, both messages are added and the result is false.
		/// </summary>
		private bool CheckConsistent()
		{
			using (LogManager.GetTracer(Logger))
			{
				_lstMissingInput.Clear();

				// LicenseCheck runs before _licensed is read, so the flag reflects the current
				// count.
				LicenseCheck();

				if (!_licensed)
				{
					// A message is added only for the two edition strings tested here; any other
					// edition returns false with an empty list.
					if (Edition.Equals("Community Edition"))
					{
						_lstMissingInput.Add("Es wurden mehr als 500 Einverständniserklärungen erfasst, " +
											 Environment.NewLine +
											 "das überschreitet das Limit von mivenia DSGVO in der Community Edition." +
											 Environment.NewLine +
											 Environment.NewLine +
											 "Zur Verwaltung von bis zu 5.000 Einverständniserklärungen können Sie die" +
											 Environment.NewLine +
											 "Professional Edition von mivenia DSGVO lizensieren, für mehr als 5.000 Einverständniserklärungen" +
											 Environment.NewLine +
											 "benötigen Sie die Enterprise Edition." +
											 Environment.NewLine +
											 Environment.NewLine +
											 "Sowohl für die Professional als auch für die Enterprise Edition von mivenia DSGVO ist " + Environment.NewLine +
											 "die Enterprise Edition von mivenia Cockpit erforderlich." +
											 Environment.NewLine +
											 Environment.NewLine +
											 "Bitte nutzen Sie den Onlineshop unter www.webshop.example/_bestell.html " + Environment.NewLine + "um die passende Lizenz für mivenia DSGVO zu beziehen.");
					}

					if (Edition.Equals("Professional Edition"))
					{
						_lstMissingInput.Add("Es wurden mehr als 5.000 Einverständniserklärungen erfasst, " +
											 Environment.NewLine +
											 "das überschreitet das Limit von mivenia DSGVO in der Professional Edition." +
											 Environment.NewLine +
											 Environment.NewLine +
											 "Zur Verwaltung von beliebig vielen Einverständniserklärungen können Sie die" +
											 Environment.NewLine +
											 "Enterprise Edition von mivenia DSGVO lizensieren." +
											 Environment.NewLine +
											 Environment.NewLine +
											 "Bitte nutzen Sie den Onlineshop unter www.webshop.example/_bestell.html " + Environment.NewLine + "um die passende Lizenz für mivenia DSGVO zu beziehen.");
					}

					return false;
				}

				if (!Core.CurrentUserMayEditDsgvoAgreements)
				{
					_lstMissingInput.Add("Es fehlt die Berechtigung, DSGVO Einverständnbisse zu pflegen");
					return false;
				}

				if (!_chkSelectAllPersons.Checked && String.IsNullOrEmpty(_comboBetroffenePerson.Text))
				{
					_lstMissingInput.Add("Es wurde keine betroffene Person ausgewählt");
					return false;
				}

				// This runs only when the three checks above pass, so on an early return the
				// remove link keeps its previous state. It is enabled only for a loaded agreement
				// (id not 0).
				_llRemoveEE.Enabled = EinverstaendnisErklaerungGewaehlt && CurrentAgreementId != 0;

				if (EinverstaendnisErklaerungGewaehlt)
				{
					if (string.IsNullOrEmpty(_txtFormularDateiname.Text))
					{
						_lstMissingInput.Add("Es wurde keine PDF Datei ausgewählt.");
					}

					return !string.IsNullOrEmpty(_txtFormularDateiname.Text);
				}
				else
				{
					if (!string.IsNullOrEmpty(_txtFormularDateiname.Text))
					{
						_lstMissingInput.Add("Zum Entfernen darf keine PDF Datei ausgewählt werden.");
					}
					if (!string.IsNullOrEmpty(_txtComment.Text))
					{
						_lstMissingInput.Add("Zum Entfernen darf kein Kommentar angegeben werden.");
					}
					return string.IsNullOrEmpty(_txtFormularDateiname.Text) && string.IsNullOrEmpty(_txtComment.Text);

				}
			}
		}

		/// <summary>
		/// Refills the person combo from _lstBetroffenePersonen. Through Core it marks each listed
		/// person as relevant for the current image and each person in _lstIrrelevantePersonen as
		/// not relevant. With clearOnly the combo is only emptied and nothing is written.
		/// </summary>
		private void UpdateRelevantePersonen(bool clearOnly)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The handler is detached while the items are rebuilt, so Clear and the
				// preselection do not fire it; it is attached again at the end.
				_comboBetroffenePerson.SelectedIndexChanged -= new EventHandler(ComboBetroffenePersonSelectedIndexChanged);

				_comboBetroffenePerson.Items.Clear();
				if (! clearOnly)
				{
					foreach (string s in _lstBetroffenePersonen)
					{
						_comboBetroffenePerson.Items.Add(s);
						Core.SetIfPersonIsDsgvoRelevantForImage(s, CurrentImageId, true);
					}

					foreach (string s in _lstIrrelevantePersonen)
					{
						Core.SetIfPersonIsDsgvoRelevantForImage(s, CurrentImageId, false);
					}
				}

				if (_comboBetroffenePerson.Items.Count > 0)
				{
					_comboBetroffenePerson.SelectedIndex = 0;
				}
				// A single entry is already preselected, so the combo becomes selectable only when
				// there is a choice.
				_comboBetroffenePerson.Enabled = _comboBetroffenePerson.Items.Count > 1;
				// The select-all box stays usable with zero entries or with more than one; with
				// exactly one person it is disabled.
				_chkSelectAllPersons.Enabled = _comboBetroffenePerson.Items.Count == 0 || _comboBetroffenePerson.Items.Count > 1;

				if (_chkSelectAllPersons.Checked || _comboBetroffenePerson.Items.Count == 0)
				{
					_grpBetroffenePersonen.Text = "Betroffene Personen";
				}
				else
				{
					// Example: three entries with select-all unchecked gives the title "3
					// betroffene Personen".
					_grpBetroffenePersonen.Text = _comboBetroffenePerson.Items.Count.ToString() + " betroffene Personen";
				}
				UpdateDsgvoIcon();
				_comboBetroffenePerson.SelectedIndexChanged += new EventHandler(ComboBetroffenePersonSelectedIndexChanged);
			}
		}

		/// <summary>
		/// The message states the same 60-character limit that CheckSelectedFileName enforces.
		/// </summary>
		private static void ShowErrorMessageSelectedFileNameProblem()
		{
			using (LogManager.GetTracer(Logger))
			{
				XMessageBox.Show("Der Dateiname der gewählten Einverständniserklärung ist ungültig." +
								 Environment.NewLine +
								 Environment.NewLine +
								 "Bitte wählen Sie eine Datei mit maximal 60 Zeichen  und versuchen es erneut.",
								 "Dateiname ungültig", true, "");
			}
		}

		private void EditSettings()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Jumps to this dialog's settings panel; tooltips are refreshed afterwards because
				// the settings may have changed.
				DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanelBase.SettingPanel.Settings_miveniaClassic_Datenschutzdialog), -1);
				UpdateTooltips();
			}
		}

		/// <summary>
		/// Select-all disables the navigation buttons and empties the person list (clearOnly equals
		/// the checked state); unchecking refills the list.
		/// </summary>
		private void ChkSelectAllPersonsChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				bool onOff = _chkSelectAllPersons.Checked;
				_btnFirstEVE.Enabled = !onOff;
				_btnPrevEVE.Enabled = !onOff;
				_btnNextEVE.Enabled = !onOff;
				_btnLastEVE.Enabled = !onOff;

				_llIrrelevantePersonenPflegen.Enabled = !onOff;
				_comboBetroffenePerson.Enabled = !onOff;
				// UpdateRelevantePersonen sets the combo's Enabled again from its item count,
				// which replaces the value set just above.
				UpdateRelevantePersonen(onOff);
				EnableBrowserButtons();
				EnableAccept();
			}
		}

		/// <summary>
		/// The "all" box pushes its state to every single publish box, so unchecking it clears all
		/// five.
		/// </summary>
		private void ChkPublishChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				UpdatePublishChecks(_chkPublishAll.Checked);
				EnableAccept();
			}
		}

		/// <summary>
		/// Disabling the comment moves its text into _comment and empties the box, and re-enabling
		/// restores it. Removal mode needs an empty comment, and the typed text is not lost this
		/// way.
		/// </summary>
		private void ChkCommentChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TextBoxExtension.Enable(_txtComment, _chkComment.Checked);

				if (!_txtComment.Enabled)
				{
					_comment = _txtComment.Text;
					_txtComment.Text = "";
				}
				else
				{
					_txtComment.Text = _comment;
				}
				if (_chkComment.Checked)
				{
					_txtComment.Focus();
				}
				EnableAccept();
			}
		}

		/// <summary>
		/// Checking the box asks whether to pick the persons now. No or Cancel unchecks both boxes
		/// and returns before the description is updated; Yes opens AskForPersonen.
		/// </summary>
		private void ChkForAllMarkedImagesChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_chkForAllMarkedImages.Checked)
				{
					var result = XMessageBox.Show("Zur Zuordnung der Einwilligung aller Personen der markierten Bilder" + Environment.NewLine +
												  "muss angegeben werden, für welche der abgebildeten Personen eine" + Environment.NewLine +
												  "Einverständniserklärung vorliegt."+ Environment.NewLine + Environment.NewLine +
												   "Im folgenden Dialog können Sie auswählen, welche Personen in der Sammel-"+ Environment.NewLine + "Einverständniserklärung berücksichtigt wurden."+ Environment.NewLine + Environment.NewLine+ "Möchten Sie die betreffenden Personen jetzt auswählen?", "Betroffene Personen der markierten Bilder auswählen", MessageBoxButtons.YesNoCancel);
					if (result == DialogResult.Cancel || result == DialogResult.No)
					{
						_chkForAllMarkedImages.Checked = false;
						_chkSelectAllPersons.Checked = false;
						return;
					}
					AskForPersonen();
				}
				else
				{
					_chkSelectAllPersons.Checked = false;
					_chkSelectAllPersons.Enabled = true;
				}

				// In marked-images mode there is no single image, so the image id label is hidden
				// and the preview is cleared.
				_tsBildID.Visible = !_chkForAllMarkedImages.Checked;
				if (_chkForAllMarkedImages.Checked)
				{
					Description = "Pflegen Sie die Einverständniserklärung(en) zu den markierten Bildern";
					_imageViewerControl.Image = null;
					UpdateDsgvoIcon();
				}
				else
				{
					Description = "Pflegen Sie die Einverständniserklärung(en) zum Bild mit ID " + _currentImageId;
				}
				EnableAccept();
				UpdateTooltips();
			}
		}

		private void ChkPublishPrintMediaChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void ChkPublishNewsletterChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void ChkPublishInternChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void ChkPublishOnlineMediaChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void ChkPublishSocialMediaChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void ChkSpeicherungUndVerarbeitungChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void ChkWeitergabeAnDritteChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				TextBoxExtension.Enable(_txtCopyrightHinweis, _chkWeitergabeAnDritte.Checked);
				if (_chkWeitergabeAnDritte.Checked)
				{
					_txtCopyrightHinweis.Focus();
				}
				EnableAccept();
			}
		}

		private void TxtCommentChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void TxtCopyrightVermerkChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				EnableAccept();
			}
		}

		private void TxtFormularDateinameChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The delete button follows the shown name, but show and save follow whether
				// PathEinverstaendnisErklareung exists on disk. The two can differ.
				_btnDeleteFormular.Visible = !string.IsNullOrEmpty(_txtFormularDateiname.Text);
				_btnSaveFormularAs.Visible = _btnShowFormular.Visible = _btnShowFormular.Enabled = File.Exists(PathEinverstaendnisErklareung);
				EnableAccept();
			}
		}

		private void TxtUrheberChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_btnDeleteUrheber.Visible = !string.IsNullOrEmpty(_txtUrheber.Text);
				EnableAccept();
			}
		}

		/// <summary>
		/// Rebuilds the author dropdown from _lstUrheber and adds an empty entry at the end so a
		/// blank author can be picked.
		/// </summary>
		private void BindTxtUrheberAutoCompleteCustomSource()
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtUrheber.Items.Clear();
				foreach (string s in _lstUrheber)
				{
					_txtUrheber.Items.Add(s);
				}
				_txtUrheber.Items.Add("");
			}
		}

		private void TxtJahreVorbelegungChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				UpdateLinkLabel();
				EnableAccept();
			}
		}

		/// <summary>
		/// Checks only the file-name part, so directory length does not count. Example: "C:\docs\"
		/// has an empty name and fails, and a name of 61 characters fails.
		/// </summary>
		private static bool CheckSelectedFileName(string filename)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(filename))
				{
					return false;
				}

				string filenameOnly = Path.GetFileName(filename);

				if (string.IsNullOrEmpty(filenameOnly))
				{
					return false;
				}

				return filenameOnly.Length <= 60;
			}

		}

		/// <summary>
		/// If the dialog is cancelled or the name is rejected, the earlier selection is kept. On
		/// success the full path is kept and only the file name is shown.
		/// </summary>
		private void BtnOpenFormularClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_openFileDialog.Filter = "Einverständnisformulare (*.pdf)| *.pdf";
				_openFileDialog.FileName = "";
				if (_openFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				if (!CheckSelectedFileName(_openFileDialog.FileName))
				{
					ShowErrorMessageSelectedFileNameProblem();
					return;
				}

				PathEinverstaendnisErklareung = _openFileDialog.FileName;
				_txtFormularDateiname.Text = Path.GetFileName(PathEinverstaendnisErklareung);
			}
		}

		/// <summary>
		/// Clears the shown file name and the author and makes the author editable again.
		/// PathEinverstaendnisErklareung is not reset here.
		/// </summary>
		private void BtnDeleteFormularClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtFormularDateiname.Text = "";
				_txtUrheber.Text = "";
				TextBoxExtension.Enable(_txtUrheber, true);
				_btnSaveFormularAs.Visible = false;
				_btnShowFormular.Visible = false;
			}
		}

		/// <summary>
		/// Clears the same fields as removing the form, then moves focus to the author box.
		/// </summary>
		private void BtnDeleteUrheberClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				_txtFormularDateiname.Text = "";
				_txtUrheber.Text = "";
				TextBoxExtension.Enable(_txtUrheber, true);
				_txtUrheber.Focus();
			}
		}

		/// <summary>
		/// Runs the checks in order (file name, comment, date range, start date), then creates,
		/// removes or updates an agreement. Each failed check shows a message and stops before
		/// anything is stored.
		/// </summary>
		private void Accept()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Removal needs no file, so the name check applies only when not removing.
				if (!IsToRemove && !CheckSelectedFileName(_txtFormularDateiname.Text))
				{
					ShowErrorMessageSelectedFileNameProblem();
					return;
				}

				if (_chkComment.Checked && string.IsNullOrEmpty(_txtComment.Text))
				{
					XMessageBox.Show("Es wurde die Option Kommentar gewählt, aber kein Kommentar angegeben." +
									 Environment.NewLine +
									 "Bitte korrigieren Sie die Eingabe und versuchen es erneut.",
									 "Kein Kommentar", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// The second test rejects ranges inside one calendar day. Example: from 10:00 to
				// 15:00 on the same day fails although the start is earlier.
				if (_dateFrom.Value >= _dateTo.Value || _dateFrom.Value.ToShortDateString() == _dateTo.Value.ToShortDateString())
				{
					XMessageBox.Show("Der Beginn des Gültigkeitsbereiches muss vor dessen Ende liegen." +
									 Environment.NewLine +
									 "Bitte korrigieren Sie die Datumsangabe und versuchen es erneut.",
									 "Gültigkeitbereich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// Compared with the current time, including the time of day.
				if (_dateFrom.Value > DateTime.Now)
				{
					XMessageBox.Show("Der Beginn des Gültigkeitsbereiches darf nicht in der Zukunft liegen." +
									 Environment.NewLine +
									 "Bitte korrigieren Sie die Datumsangabe und versuchen es erneut.",
									 "Gültigkeitbereich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				uint idEinverstaendniserklaerung = 0;
				var isNewAgreement = false;
				// When the end date is hidden, a fixed date value is stored as the end instead
				// of the picker value.
				var dateToForDB = EndeDatumVisible ? _dateTo.Value : new DateTime(9998, 12, 31);
				// An id of 0 means nothing is stored yet for the shown agreement, so one is
				// created first.
				if (CurrentAgreementId == 0)
				{
					// The collective path creates and updates its own agreements, so it returns
					// before the single update below.
					if (_chkSelectAllPersons.Checked)
					{
						SammelEinverständnisseErzeugen(dateToForDB);
						UpdateAllePersonenUndAlleEves();
						return;
					}

					if (Core.AddAgreement(_comboBetroffenePerson.Text, _txtFormularDateiname.Text, ref idEinverstaendniserklaerung))
					{
						CurrentAgreementId = idEinverstaendniserklaerung;
						isNewAgreement = true;
						// The new id is recorded for the person and added to the image's list
						// before the update below runs.
						_mapPersonToAgreement[_comboBetroffenePerson.Text] = idEinverstaendniserklaerung;
						_currentEveIdsOfImage.Add(idEinverstaendniserklaerung);
						CountAgreementsForCurrentImage = _currentEveIdsOfImage.Count;
						EnableBrowserButtons();
						UpdateAllePersonenUndAlleEves();
					}
				}

				// Removal applies only to an agreement that existed before this call and asks for
				// confirmation first.
				if (!isNewAgreement && IsToRemove)
				{
					if (XMessageBox.Show(string.Format("Einverständniserklärung löschen ..." + Environment.NewLine +
												  "Einverständniserklärung mit ID {0} zugeordnet zu {1}" + Environment.NewLine + Environment.NewLine +
												  "Möchten Sie die genannte Einverständniserklärung jetzt löschen?", CurrentAgreementId, _comboBetroffenePerson.Text), "Einverständniserklärung löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "hauptmas.htm#Meldungen") == DialogResult.No)
					{
						return;
					}

					_mapPersonToAgreement.Remove(_comboBetroffenePerson.Text);
					_currentEveIdsOfImage.Remove(CurrentAgreementId);

					if (Core.DeleteDsgvoAgreement(CurrentAgreementId, true))
					{
						DeletePdfFile(CurrentAgreementId);
						CountAgreementsForCurrentImage = _currentEveIdsOfImage.Count;
						// After a delete, the first remaining agreement of the image is shown; if
						// none is left, the form is reset to defaults.
						if (CountAgreementsForCurrentImage > 0)
						{
							ReadAgreement(_currentEveIdsOfImage[0]);
						}
						else
						{
							CurrentAgreementId = 0;
							InitDefaultValues();
							EnableBrowserButtons();
							UpdateTooltips();
						}
						EnableAccept();
						UpdateAllePersonenUndAlleEves();

					}
					return;
				}

				// Writes the form values with tryItOnly false, so the change is really stored.
				if (Core.UpdateAgreement(CurrentAgreementId, _dateFrom.Value, dateToForDB,
											  _chkSpeicherungUndVerarbeitung.Checked,
											  _chkWeitergabeAnDritte.Checked,
											  _chkPublishSocialMedia.Checked,
											  _chkPublishNewsletter.Checked,
											  _chkPublishOnlineMedia.Checked,
											  _chkPublishPrintMedia.Checked,
											  _chkPublishIntern.Checked,
											  _txtUrheber.Text,
											  _txtCopyrightHinweis.Text,
											  _txtComment.Text,
											  false))
				{
					// A failed image link is only logged; the updated agreement stays stored.
					if (!Core.ConnectAgreementImage(CurrentAgreementId, CurrentImageId, false))
					{
						Logger.WarnFormat("Probleme beim Verbinden der Einverständniserklärung {0} mit dem Bild {1}", CurrentAgreementId, CurrentImageId);
					}

					// The PDF is copied only for a newly created agreement. Editing an existing
					// one keeps the copy it already has.
					if (isNewAgreement)
					{
						if (!StorePdfFile(CurrentAgreementId, PathEinverstaendnisErklareung))
						{
							Logger.ErrorFormat("Die Einverständniserklärung {0} mit ID {1} konnte nicht abgelegt werden.",
											   PathEinverstaendnisErklareung, CurrentAgreementId);
							XMessageBox.Show(string.Format("Die Einverständniserklärung konnte nicht abgelegt werden." +
														   Environment.NewLine +
														   "Die Einverständniserklärung {0} zugeordnet zu {1}" +
														   Environment.NewLine + "konnte nicht abgelegt werden." +
														   Environment.NewLine + Environment.NewLine +
														   "Bitte prüfen Sie die Diagnosedaten.", CurrentAgreementId,
														   _comboBetroffenePerson.Text),
											 "Einverständniserklärung nicht gespeichert.");
						}
						else
						{
							Logger.InfoFormat("Die Einverständniserklärung {0} wurde korrekt abgelegt.", CurrentAgreementId);
						}
					}
					if (CurrentAgreementId > 0)
					{
						// Reloads the stored agreement so the form shows what was saved.
						ReadAgreement(CurrentAgreementId);
					}
					EnableAccept();
				}
			}
		}

		/// <summary>
		/// For marked images, the end date is kept in _dateToProcessed and the work starts on a
		/// background thread. Otherwise agreements are created at once for the listed persons on
		/// the current image.
		/// </summary>
		private void SammelEinverständnisseErzeugen(DateTime dateTo)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (_chkForAllMarkedImages.Checked)
				{
					_dateToProcessed = dateTo;
					StartThreadCreateAgreementsForMarkedImages();

				}
				else
				{
					// CurrentAgreementId becomes the id returned for the last person, and the
					// number created goes to _countAgreementsCreated.
					CurrentAgreementId = CreateAgreementForPersonsOnImage(_lstBetroffenePersonen, CurrentImageId, dateTo, out _countAgreementsCreated, false);

					if (CurrentAgreementId > 0)
					{
						ReadAgreement(CurrentAgreementId);
					}

					EnableAccept();
					EnableBrowserButtons();
				}
			}
		}

		private void BtnAcceptClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The flag is cleared before Accept because here the user clicked the button.
				_useDefaultAnswer = false;
				Accept();
				DlgCfgManager.Instanz.UpdateTooltips();
			}
		}

		/// <summary>
		/// For each person it adds, updates and links an agreement. A failed update or link deletes
		/// that agreement and resets the id to 0. Example: A gets id 7, then B's update fails; B's
		/// agreement is deleted and 0 is returned, although countCreated is 1. tryItOnly is passed
		/// to the update and to the link.
		/// </summary>
		private uint CreateAgreementForPersonsOnImage(IEnumerable<string> lstBetroffenePersonen, uint currentImageId, DateTime dateTo, out int countCreated, bool tryItOnly)
		{
			using (LogManager.GetTracer(Logger))
			{
				countCreated = 0;
				uint idEinverstaendniserklaerung = 0;
				// GetUrheber runs first because the update below reads the author from _urheber,
				// not from the text box.
				GetUrheber();
				foreach (string personName in lstBetroffenePersonen)
				{
					if (!Core.AddAgreement(personName, _txtFormularDateiname.Text, ref idEinverstaendniserklaerung))
					{
						continue;
					}

					if (!Core.UpdateAgreement(idEinverstaendniserklaerung, _dateFrom.Value,
															   dateTo,
															   _chkSpeicherungUndVerarbeitung.Checked,
															   _chkWeitergabeAnDritte.Checked,
															   _chkPublishSocialMedia.Checked,
															   _chkPublishNewsletter.Checked,
															   _chkPublishOnlineMedia.Checked,
															   _chkPublishPrintMedia.Checked,
															   _chkPublishIntern.Checked,
															   _urheber,
															   _txtCopyrightHinweis.Text,
															   _txtComment.Text,
															   tryItOnly))
					{
						Core.DeleteDsgvoAgreement(idEinverstaendniserklaerung, true);
						idEinverstaendniserklaerung = 0;
						continue;
					}

					if (!Core.ConnectAgreementImage(idEinverstaendniserklaerung, currentImageId, tryItOnly))
					{
						Logger.WarnFormat("Problem beim Verbinden der Einverständniserklärung {0} mit dem Bild {1}", idEinverstaendniserklaerung, currentImageId);
						Core.DeleteDsgvoAgreement(idEinverstaendniserklaerung, true);
						idEinverstaendniserklaerung = 0;
						continue;
					}

					_mapPersonToAgreement[personName] = idEinverstaendniserklaerung;
					_currentEveIdsOfImage.Add(idEinverstaendniserklaerung);
					// The count and maps are updated only after add, update and link have all
					// succeeded.
					CountAgreementsForCurrentImage = _currentEveIdsOfImage.Count;
					countCreated++;

					// A failed PDF copy is only logged; the agreement stays stored and counted.
					if (!StorePdfFile(idEinverstaendniserklaerung, PathEinverstaendnisErklareung))
					{
						Logger.ErrorFormat("Die Einverständniserklärung {0} mit ID {1} konnte nicht abgelegt werden.", PathEinverstaendnisErklareung, idEinverstaendniserklaerung);
					}
					else
					{
						Logger.InfoFormat("Die Einverständniserklärung {0} wurde korrekt abgelegt.", idEinverstaendniserklaerung);
					}
				}

				return idEinverstaendniserklaerung;
			}
		}

		private void BtnSelectUrheberClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				string urheber;
				// The list dialog may change _lstUrheber through the ref, so the dropdown is
				// rebuilt before the chosen name is set.
				if (!DlgUrheberliste.SelectUrheber(ref _lstUrheber, out urheber))
				{
					return;
				}
				BindTxtUrheberAutoCompleteCustomSource();
				_txtUrheber.Text = urheber;
			}
		}

		private void BtnShowFormularClick(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Opens the file with its default program; nothing happens when the file is
				// missing.
				if (File.Exists(PathEinverstaendnisErklareung))
				{
					System.Diagnostics.Process.Start(PathEinverstaendnisErklareung);
				}
			}
		}

	}
}
