/*
 * Event handlers for the audit settings panel, which query asset sets from Core by criterion. Each
 * link label sends one Core list query and one Core count query to DlgLookupId.LookUpItem.
 * LookupAssetsForCategory maps an extension checkbox's caption to the same kinds of Core queries.
 * The extension-category handlers first check CountCategoriesChecked, then describe or map the
 * checked boxes in _allCheckBoxes. The selectivity text box keeps its text and _minSelectivityUser
 * in step within 1 to 100.
 */
#region UsingDirectives

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using com.mivenia.core;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.framework.states;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.minoVan;

#endregion

namespace com.mivenia.telvoBex.settingpanel.admin.extras.audit {
	public partial class DlgAudit : SettingPanelBase {

		#region Analyseprogramm counts

		/// <summary>
		/// Every link handler in this region follows one pattern: the third Get argument is 100 on
		/// a left click and 0 on a right click, and the Count call gets the same bounds.
		/// DlgLookupId receives the id list and the total as two separate Core results. Here both
		/// bounds are 0, so only assets with no depicted person are selected.
		/// </summary>
		private void _llOhnePerson_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets ohne abgebildete Personen",
				Core.GetImagesPersonGroupRange(0, 0, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPersonGroupRange(0, 0, true));
		}

		/// <summary>
		/// Lower and upper bound are both 1, so exactly one depicted person matches.
		/// </summary>
		private void _llPersons1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit einer abgebildeten Person",
				Core.GetImagesPersonGroupRange(1, 1, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPersonGroupRange(1, 1, true));
		}

		/// <summary>
		/// The bounds 2 and 3 go unchanged to both the Get call and the Count call.
		/// </summary>
		private void _llPersons2_3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit 2-3 abgebildeten Personen",
				Core.GetImagesPersonGroupRange(2, 3, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPersonGroupRange(2, 3, true));
		}

		private void _llPersons4_5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit 4-5 abgebildeten Personen",
				Core.GetImagesPersonGroupRange(4, 5, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPersonGroupRange(4, 5, true));
		}

		private void _llPersons6_8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit 6-8 abgebildeten Personen",
				Core.GetImagesPersonGroupRange(6, 8, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPersonGroupRange(6, 8, true));
		}

		/// <summary>
		/// The open-ended group is expressed as the range 9 to 999, passed identically to the list
		/// and the count query.
		/// </summary>
		private void _llPersons9_plus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit mehr als 9 abgebildeten Personen",
				Core.GetImagesPersonGroupRange(9, 999, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPersonGroupRange(9, 999, true));
		}

		/// <summary>
		/// The list query takes only the click-dependent argument (100 or 0) plus true, with no
		/// range bounds. The count takes just the flag.
		/// </summary>
		private void _llOhneAutor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets ohne Autor",
				Core.GetAssetsNoAuthor(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountAssetsNoAuthor(true));
		}

		private void _llOhneDatum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets ohne Datum",
				Core.GetAssetsNoDate(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountAssetsNoDate(true));
		}

		private void _llOhneExif_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Bilder ohne EXIF Daten",
				Core.GetImagesNoExif(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesNoExif(true));
		}

		/// <summary>
		/// Pairs GetAssetsInvalidDate with CountAssetsInvalidDate, following the same click rule as
		/// the handlers above.
		/// </summary>
		private void _llCountUngueltigesDatum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Bilder mit ungültigem Datum",
				Core.GetAssetsInvalidDate(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountAssetsInvalidDate(true));
		}

		private void _llOhneSichtbarkeitsgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets ohne Sichtbarkeitsgruppe",
				Core.GetAssetsNoVisibilityGroup(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountAssetsNoVisibilityGroup(true));
		}

		/// <summary>
		/// The list comes from GetAssetWithPersonsWithoutDsgvo, while the displayed total comes
		/// from CountPersonsOnAssetWithoutDsgvo, a differently named Core method. The two numbers
		/// are therefore produced independently.
		/// </summary>
		private void _llCountOhneDsgvo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit Personen ohne DSGVO",
				Core.GetAssetWithPersonsWithoutDsgvo(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountPersonsOnAssetWithoutDsgvo(true));
		}

		private void _llCountExpiredDsgvo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets mit abgelaufener DSGVO",
				Core.GetAssetsWithExpiredDsgvo(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountAssetsWithExpiredDsgvo(true));
		}

		private void _llOhneAlles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Unbeschriftete Assets",
				Core.GetAssetsNotTagged(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountAssetsNotTagged(true));
		}

		private void _llPortrait_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Bilder mit Portraits",
				Core.GetImagesPortrait(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesPortrait(true));
		}

		private void _llSelbstPortrait_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Bilder mit Selbst-Portraits",
				Core.GetImagesSelfPortrait(e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesSelfPortrait(true));
		}

		/// <summary>
		/// The size bounds 0 and 100 are repeated in both calls. Changing one without the other
		/// would make the dialog's total disagree with its list criterion.
		/// </summary>
		private void _lblCountImagesLowRes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Bilder mit geringer Auflösung (bis 100 kB)",
				Core.GetImagesSizeRange(0, 100, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountImagesSizeRange(0, 100, true));
		}

		/// <summary>
		/// Unlike the other handlers, neither Core call here receives a trailing true argument. The
		/// list call gets only the click-dependent value, and the count call gets nothing.
		/// </summary>
		private void _llAuditApprovedAssets_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Assets die beim Audit ignoriert werden",
				Core.GetAssetsAuditApproved(e.Button == MouseButtons.Right ? 0 : 100),
				Core.CountAssetsAuditApproved());
		}

		/// <summary>
		/// Durations 0 to 3 are passed to GetVideosDurationRange and, with the same bounds, to
		/// CountVideosDurationtRange, whose name is spelled that way in Core.
		/// </summary>
		private void _lblCountVideosTooShort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			DlgLookupId.LookUpItem("Sehr kurze Videos (0-3 Sekunden Länge)",
				Core.GetVideosDurationRange(0, 3, e.Button == MouseButtons.Right ? 0 : 100, true),
				Core.CountVideosDurationtRange(0, 3, true));
		}
		#endregion

		/// <summary>
		/// Resolves a category by comparing the given string with the Text of each extension
		/// checkbox in turn and fills both out parameters from the matching Core list and count
		/// calls. Every list call passes 0 as the limit-position argument, the same value a right
		/// click passes in the link handlers. Returns true on a match. The comparison is exact and
		/// case-sensitive, so a caption changed at runtime or in the designer changes which strings
		/// match.
		/// </summary>
		private bool LookupAssetsForCategory(string category, out IEnumerable<uint> idsAssets, out uint countAssets) {
			using (LogManager.GetTracer(Logger)) {

				// The checks run top to bottom and the first caption that equals the category
				// wins. If two checkboxes had identical Text, the later branch could never be
				// reached.
				if (category == _chkOhnePerson.Text) {
					idsAssets = Core.GetImagesPersonGroupRange(0, 0, 0, true);
					countAssets = Core.CountImagesPersonGroupRange(0, 0, true);
					return true;
				}
				if (category == _chkPersons1.Text) {
					idsAssets = Core.GetImagesPersonGroupRange(1, 1, 0, true);
					countAssets = Core.CountImagesPersonGroupRange(1, 1, true);
					return true;
				} if (category == _chkPersons2_3.Text) {
					idsAssets = Core.GetImagesPersonGroupRange(2, 3, 0, true);
					countAssets = Core.CountImagesPersonGroupRange(2, 3, true);
					return true;
				} if (category == _chkPersons4_5.Text) {
					idsAssets = Core.GetImagesPersonGroupRange(4, 5, 0, true);
					countAssets = Core.CountImagesPersonGroupRange(4, 5, true);
					return true;
				} if (category == _chkPersons6_8.Text) {
					idsAssets = Core.GetImagesPersonGroupRange(6, 8, 0, true);
					countAssets = Core.CountImagesPersonGroupRange(6, 8, true);
					return true;
				} if (category == _chkPersons9_plus.Text) {
					idsAssets = Core.GetImagesPersonGroupRange(9, 999, 0, true);
					countAssets = Core.CountImagesPersonGroupRange(9, 999, true);
					return true;
				} if (category == _chkPortrait.Text) {
					idsAssets = Core.GetImagesPortrait(0, true);
					countAssets = Core.CountImagesPortrait(true);
					return true;
				} if (category == _chkSelbstPortrait.Text) {
					idsAssets = Core.GetImagesSelfPortrait(0, true);
					countAssets = Core.CountImagesSelfPortrait(true);
					return true;
				} if (category == _chkSize0_100.Text) {
					idsAssets = Core.GetImagesSizeRange(0, 100, 0, true);
					countAssets = Core.CountImagesSizeRange(0, 100, true);
					return true;
				} if (category == _chkSize101_200.Text) {
					idsAssets = Core.GetImagesSizeRange(101, 200, 0, true);
					countAssets = Core.CountImagesSizeRange(101, 200, true);
					return true;
				} if (category == _chkSize201_300.Text) {
					idsAssets = Core.GetImagesSizeRange(201, NumberAssetsForLicense, 0, true);
					countAssets = Core.CountImagesSizeRange(201, NumberAssetsForLicense, true);
					return true;
				} if (category == _chkWidth0_400.Text) {
					idsAssets = Core.GetImagesWidthRange(0, 400, 0, true);
					countAssets = Core.CountImagesWidthRange(0, 400, true);
					return true;
				} if (category == _chkWidth401_600.Text) {
					idsAssets = Core.GetImagesWidthRange(401, 600, 0, true);
					countAssets = Core.CountImagesWidthRange(401, 600, true);
					return true;
				} if (category == _chkWidth601_800.Text) {
					idsAssets = Core.GetImagesWidthRange(601, 800, 0, true);
					countAssets = Core.CountImagesWidthRange(601, 800, true);
					return true;
				} if (category == _chkHeight0_300.Text) {
					idsAssets = Core.GetImagesHeightRange(0, NumberAssetsForLicense, 0, true);
					countAssets = Core.CountImagesHeightRange(0, NumberAssetsForLicense, true);
					return true;
				} if (category == _chkHeight301_480.Text) {
					idsAssets = Core.GetImagesHeightRange(301, 480, 0, true);
					countAssets = Core.CountImagesHeightRange(301, 480, true);
					return true;
				} if (category == _chkHeight481_600.Text) {
					idsAssets = Core.GetImagesHeightRange(481, 600, 0, true);
					countAssets = Core.CountImagesHeightRange(481, 600, true);
					return true;
				} if (category == _chkVideoUnter1.Text) {
					idsAssets = Core.GetVideosDurationRange(0, 1, 0, true);
					countAssets = Core.CountVideosDurationtRange(0, 1, true);
					return true;
				} if (category == _chkVideo1bis2.Text) {
					idsAssets = Core.GetVideosDurationRange(1, 2, 0, true);
					countAssets = Core.CountVideosDurationtRange(1, 2, true);
					return true;
				} if (category == _chkVideo2bis3.Text) {
					idsAssets = Core.GetVideosDurationRange(2, 3, 0, true);
					countAssets = Core.CountVideosDurationtRange(2, 3, true);
					return true;
				} if (category == _chkVideo3bis4.Text) {
					idsAssets = Core.GetVideosDurationRange(3, 4, 0, true);
					countAssets = Core.CountVideosDurationtRange(3, 4, true);
					return true;
				} if (category == _chkVideo4bis5.Text) {
					idsAssets = Core.GetVideosDurationRange(4, 5, 0, true);
					countAssets = Core.CountVideosDurationtRange(4, 5, true);
					return true;
				} if (category == _chkNotTagged.Text) {
					idsAssets = Core.GetAssetsNotTagged(0, true);
					countAssets = Core.CountAssetsNotTagged(true);
					return true;
				} if (category == _chkNoCategorie.Text) {
					idsAssets = Core.GetAssetsNoCategory(0, true);
					countAssets = Core.CountAssetsNoCategory(true);
					return true;
				} if (category == _chkNoLocation.Text) {
					idsAssets = Core.GetAssetsNoLocation(0, true);
					countAssets = Core.CountAssetsNoLocation(true);
					return true;
				} if (category == _chkNoAuthor.Text) {
					idsAssets = Core.GetAssetsNoAuthor(0, true);
					countAssets = Core.CountAssetsNoAuthor(true);
					return true;
				} if (category == _chkNoDate.Text) {
					idsAssets = Core.GetAssetsNoDate(0, true);
					countAssets = Core.CountAssetsNoDate(true);
					return true;
				} if (category == _chkInvalidDate.Text) {
					idsAssets = Core.GetAssetsInvalidDate(0, true);
					countAssets = Core.CountAssetsInvalidDate(true);
					return true;
				} if (category == _chkNoExif.Text) {
					idsAssets = Core.GetImagesNoExif(0, true);
					countAssets = Core.CountImagesNoExif(true);
					return true;
				} if (category == _chkNoKeyword.Text) {
					idsAssets = Core.GetAssetsNoKeyword(0, true);
					countAssets = Core.CountAssetsNoKeyword(true);
					return true;
				} if (category == _chkNoVisibilityGroup.Text) {
					idsAssets = Core.GetAssetsNoVisibilityGroup(0, true);
					countAssets = Core.CountAssetsNoVisibilityGroup(true);
					return true;
				} if (category == _chkNoDsgvo.Text) {
					idsAssets = Core.GetAssetWithPersonsWithoutDsgvo(0, true);
					countAssets = Core.CountPersonsOnAssetWithoutDsgvo(true);
					return true;
				} if (category == _chkExpiredDsgvo.Text) {
					idsAssets = Core.GetAssetsWithExpiredDsgvo(0, true);
					countAssets = Core.CountAssetsWithExpiredDsgvo(true);
					return true;
				} if (category == _chkQuerformat.Text) {
					idsAssets = Core.GetImagesQuerformat(0, true);
					countAssets = Core.CountImagesQuerformat(true);
					return true;
				} if (category == _chkHochformat.Text) {
					idsAssets = Core.GetImagesHochformat(0, true);
					countAssets = Core.CountImagesHochformat(true);
					return true;
				} if (category == _chkQuadratformat.Text) {
					idsAssets = Core.GetImagesQuadratformat(0, true);
					countAssets = Core.CountImagesQuadratformat(true);
					return true;
				} if (category == _chkBlackWhite.Text) {
					idsAssets = Core.GetImagesBlackWhite(0, true);
					countAssets = Core.CountImagesBlackWhite(true);
					return true;
				} else {
					// An unmatched string is logged as an error and reported through the false
					// return. Callers must test the result before using idsAssets, which is null
					// here, and countAssets, which is 0.
					Logger.ErrorFormat("Unerwartete Kategorie {0} angefragt.", category);
					idsAssets = null;
					countAssets = 0;
					return false;
				}

			}
		}


		#region EXTRAS / AUDIT  (Mapping / Extension / AdditionalParams)

		/// <summary>
		/// Opens the category mapping dialog only when at least one extension category is checked.
		/// With zero checked, it shows a message and returns without calling DlgKategorienMapping.
		/// </summary>
		private void LlDestinationCategoriesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				if (CountCategoriesChecked == 0) {
					XMessageBox.Show("Es wurden keine Erweiterungskategorien zur Erzeugung ausgewählt." + Environment.NewLine +
						"Bitte wählen Sie die zu erzeugenden Kategorien aus und versuchen es erneut.",
						"Erweiterungskategorien zuordnen");
					return;
				}
				DlgKategorienMapping.MapCategories(this);
			}
		}

		/// <summary>
		/// Recomputes the analysis figures, then moves the step tabs to index 1 only when index 0
		/// or 3 is selected. With index 1 or 2 selected, the current tab stays.
		/// </summary>
		private void LlKennzahlenErmittelnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				RefreshAnalyse();
				if (tabAuditSteps.SelectedIndex == 0 || tabAuditSteps.SelectedIndex == 3) {
					tabAuditSteps.SelectedIndex = 1;
				}
			}
		}

		/// <summary>
		/// Builds the confirmation text for the checked extension categories. Categories that will
		/// be created as new nodes are listed first. Renamed categories whose target already exists
		/// in Core follow under a separate heading, since their assets get linked to that existing
		/// category instead.
		/// </summary>
		private string GetDescriptionOfExtensionCategories() {
			using (LogManager.GetTracer(Logger)) {
				StringBuilder sb = new StringBuilder();
				DateTime now = DateTime.Now;
				// The node name uses day, month and year as plain integers with no zero padding,
				// so a single-digit day or month appears as one digit, for example day 5 and month
				// 3 produce ":Audit-5.3." followed by the year.
				string rootNode = string.Format(":Audit-{0}.{1}.{2}", now.Day, now.Month, now.Year);
				sb.AppendLine("Es werden folgende neue Erweiterungs-Kategorien erzeugt");
				sb.AppendLine(string.Format("und unter dem neuen Strukturknoten {0} abgelegt:", rootNode));
				sb.AppendLine("");

				List<string> existingCategories = new List<string>();
				foreach (CheckBox checkedBox in _allCheckBoxes) {
					// Only boxes that pass the IsParent check against _tabAuditErweiterung and are
					// checked take part, so parameter checkboxes kept in the same _allCheckBoxes
					// collection are skipped.
					if (IsParent(checkedBox, _tabAuditErweiterung) && checkedBox.Checked) {
						string defaultName = checkedBox.Text;
						// The name may come back unchanged from the mapping. In that case the line
						// shows just the caption. Otherwise it shows "caption --> mapped name".
						string auditCategorieName = DlgKategorienMapping.GetAuditCategory(checkedBox.Text);
						string auditNode = (defaultName != auditCategorieName)
							? string.Format("{0} --> {1}", defaultName, auditCategorieName)
							: defaultName;
						// An unmapped name is always listed as new and is never checked for
						// existence. A mapped name is checked with CheckCategoryExists and moved
						// to the existing list when found, for example "Ohne Datum --> Datum
						// fehlt" if the latter already exists.
						if (!defaultName.Equals(auditCategorieName) && Core.CheckCategoryExists(auditCategorieName, false)) {
							existingCategories.Add(string.Format("{0} --> {1}", defaultName, auditCategorieName));
						} else {
							sb.AppendLine(auditNode);
						}
					}
				}

				// The second section and its heading are appended only when at least one mapped
				// target already exists. With none, the text ends after the list of new
				// categories.
				if (existingCategories.Count > 0) {
					sb.AppendLine("");
					sb.AppendLine("Es werden die verknüpften Assets der folgenden Erweiterungs-Kategorien ");
					sb.AppendLine("mit Ihren bereits existierenden Kategorien verknüpft: ");
					sb.AppendLine("");
					foreach (string existingString in existingCategories) {
						sb.AppendLine(existingString);
					}
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// Shows the same guard message as the mapping link when nothing is checked. Otherwise it
		/// previews GetDescriptionOfExtensionCategories and points to the optimisation tab for
		/// creation. No categories are created here.
		/// </summary>
		private void BtnCheckCreateCategoriesClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				if (CountCategoriesChecked == 0) {
					XMessageBox.Show("Es wurden keine Erweiterungskategorien ausgewählt." + Environment.NewLine +
						"Bitte wählen Sie die zu erzeugenden Kategorien aus und versuchen es erneut.",
						"Erweiterungskategorien überprüfen");
					return;
				}
				XMessageBox.Show(GetDescriptionOfExtensionCategories() + Environment.NewLine + Environment.NewLine +
					"Sie können die Erweiterungs-Kategorien im Reiter Optimierung erzeugen lassen",
					"Erweiterungs-Kategorien erzeugen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Checks every box that passes the IsParent test for the extension tab and leaves
		/// parameter checkboxes untouched.
		/// </summary>
		private void BtnCheckAllClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				foreach (CheckBox checkedBox in _allCheckBoxes) {
					if (IsParent(checkedBox, _tabAuditErweiterung)) {
						checkedBox.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Clears the same set of extension-tab boxes that the check-all handler sets.
		/// </summary>
		private void BtnCheckNoneClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				foreach (CheckBox checkedBox in _allCheckBoxes) {
					if (IsParent(checkedBox, _tabAuditErweiterung)) {
						checkedBox.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Selecting all parameters is delegated to CheckAllAuditParams, whereas clearing them is
		/// done by the loop in the handler below.
		/// </summary>
		private void BtnCheckAllParamsClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				CheckAllAuditParams(); 
			}
		}

		/// <summary>
		/// Unchecks only the boxes that pass the IsParent test for _tabAuditParams.
		/// </summary>
		private void BtnCheckNoneParamsClick(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				foreach (CheckBox checkedBox in _allCheckBoxes) {
					if (IsParent(checkedBox, _tabAuditParams)) {
						checkedBox.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Normalises the minimum selectivity input to a whole number from 1 to 100 and stores it
		/// in _minSelectivityUser. Each assignment to _txtMinSelectivity.Text raises TextChanged
		/// again when the text changes, so a corrected value is re-run through this handler. For
		/// example, "250" becomes "100", "0" becomes "1", and "abc" becomes "3".
		/// </summary>
		private void TxtMinSelectivityTextChanged(object sender, EventArgs e) {
			using (LogManager.GetTracer(Logger)) {
				// An empty box is replaced with the default 3 before parsing. The assignment
				// re-enters this handler with "3", after which the outer call continues and parses
				// "3" as well.
				if (string.IsNullOrEmpty(_txtMinSelectivity.Text)) {
					_txtMinSelectivity.Text = "3";
				}
				uint newValue;
				// uint.TryParse rejects letters, negative numbers such as "-5" and values above
				// uint.MaxValue. All of these fall back to the default 3 instead of being clamped.
				if (!uint.TryParse(_txtMinSelectivity.Text, out newValue)) {
					_txtMinSelectivity.Text = "3";
					_minSelectivityUser = 3;
				} else if (newValue < 1) {
					_txtMinSelectivity.Text = "1";
					_minSelectivityUser = 1;
				} else if (newValue > 100) {
					_txtMinSelectivity.Text = "100";
					_minSelectivityUser = 100;
				} else {
					_minSelectivityUser = newValue;
				}
				// Both labels and the tip read the text box after correction, so they always show
				// the clamped value that matches _minSelectivityUser, written as per mille.
				_lblUnderMinSelectitity.Text = string.Format("unter min {0} ‰ Selektivität", _txtMinSelectivity.Text);
				_tsTipp.Visible = true;
				_lblMinSeletivity.Text = string.Format("{0} ‰", _txtMinSelectivity.Text);
			}
		}

		#endregion
	}

}
