/*
 * Checks a word or term against a MinoVan thesaurus and lets the user pick a corrected spelling or
 * a set of synonyms. Load supplies a thesaurus if the caller passed none, splits a term with
 * spaces into parts, and calls Nachschlagen, which fills the suggestion, word stem, meaning and
 * synonym lists for whatever txtBegriff holds. Changing txtBegriff, directly or by double-clicking
 * a list entry, runs the lookup again through TextChanged. For multi-word terms NextPart stores
 * each edited part and moves to the next, and joins them into ChoosenWord. Callers should check
 * IsValid first, because a rejected constructor call never creates the controls.
 */
using System;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.telvoBex.Properties;
using com.mivenia.minoVan;
using System.Collections.Generic;
using System.Drawing;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.thesaurus.dialog
{
	public partial class DlgSpellEngine : Form
	{
		/// <summary>
		/// Spell checking returns its result in ChoosenWord; synonym search returns ChoosenSynonyms
		/// and turns on multi-selection in the synonym list.
		/// </summary>
		public enum Modus
		{
			Rechtschreibpruefung = 0,
			Synonymsuche
		}

		private Color _defaultColor;
		/// <summary>
		/// Stays false when Initialize rejects a compound term in synonym mode; the dialog then has
		/// no controls.
		/// </summary>
		private bool _isValid;
		private bool _multiPart;
		/// <summary>
		/// True only when Load created the thesaurus, so Cancel and Ok dispose only that instance
		/// and leave one passed in by the caller alone.
		/// </summary>
		private bool _isThesaurusInternal;
		private Modus _dialogMode;
		private Form _parent;
		private string _choosenWord;
		private string _wordToCheck;
		/// <summary>
		/// Index into _lstParts of the part shown in txtBegriff; -1 until the first NextPart call
		/// sets it to 0.
		/// </summary>
		private int _currentPart;
		private MinoVan _thesaurus;

		private readonly List<string> _lstChoosenSynonyms = new List<string>();
		private readonly List<string> _lstParts = new List<string>();

		//Zusammenspiel der RechtschreibungsItems
		private string _currentSelectedBedeutung = "";
		/// <summary>
		/// Pairs each synonym with the annotation that Nachschlagen read during its lookup, for
		/// display in _lblAnnotation when the synonym is selected.
		/// </summary>
		private readonly Dictionary<string, string> _annotationZuSynonym = new Dictionary<string, string>();
		private readonly Dictionary<string, List<string>> _synonymeZuBedeutung = new Dictionary<string, List<string>>();
		private readonly List<string> _alleSynonyme = new List<string>();

		#region Properties
		
		public bool IsValid { get { return _isValid; } }

		public string ChoosenWord { get { return _choosenWord; } }

		public List<string> ChoosenSynonyms { get { return _lstChoosenSynonyms; } }

		/// <summary>
		/// When it turns on, it shifts txtBegriff right by the button width plus 10 pixels to make
		/// room for _btnNextPart; turning it off does not shift it back.
		/// </summary>
		private bool MultiPart
		{
			set
			{
				if (_multiPart != value)
				{
					_multiPart = value;
					_btnNextPart.Visible = _multiPart;
					if (_multiPart)
					{
						txtBegriff.Width = txtBegriff.Width - _btnNextPart.Width - 10;
						txtBegriff.Left = txtBegriff.Left + _btnNextPart.Width + 10;
						_lblCorrectedString.Left += _btnNextPart.Width + 10;
					}
				}
			}
		}

		/// <summary>
		/// Splits on single spaces, so "zum Beispiel" gives the parts "zum" and "Beispiel"; two
		/// spaces in a row give an empty part. Parts are appended without clearing the list.
		/// </summary>
		private string WordToCheck
		{
			set
			{
				_wordToCheck = value;
				if (_wordToCheck.Contains(" "))
				{
					foreach (var part in _wordToCheck.Split(' '))
					{
						_lstParts.Add(part.Trim());
					}
					MultiPart = true;
				}
				else
				{
					MultiPart = false;
				}
			}
		}

		#endregion Properties

		#region Konstruktor
		public DlgSpellEngine(Form parent, string wordToCheck, Modus dlgMode, MinoVan thesaurus) 
		{
			Initialize(parent, wordToCheck, dlgMode, thesaurus);
		}

		/// <summary>
		/// The compound check returns before InitializeComponent, which is why IsValid must be
		/// checked. _defaultColor is captured only after the controls exist; Nachschlagen restores
		/// it after a failed lookup.
		/// </summary>
		private void Initialize(Form parent, string wordToCheck, Modus dlgMode, MinoVan thesaurus)
		{
			_isThesaurusInternal = false;
			_thesaurus = thesaurus;
			// KeyPreview lets the form's KeyDown handler see Return and Escape before the focused
			// control does.
			KeyPreview = true;
			KeyDown += DlgNewNodeKeyDown;
			_currentPart = -1;
			_parent = parent;
			_wordToCheck = wordToCheck.Trim();
			_dialogMode = dlgMode;
			if (_wordToCheck.Contains(" ") && _dialogMode == Modus.Synonymsuche)
			{
				XMessageBox.Show(_parent, "Es können keine Synonyme zu zusammengesetzten Begriffen gewählt werden.", "Synonymsuche", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false);
				_isValid = false;
				return;
			}
			_isValid = true;
			InitializeComponent();

			_defaultColor = txtBegriff.BackColor;
		}
		#endregion Konstruktor

		private void DlgSynonymLoad(object sender, EventArgs e)
		{
			if (_thesaurus == null)
			{
				_isThesaurusInternal = true;
				_thesaurus = new MinoVan("de_DE");
			}

			// Setting txtBegriff.Text below raises TextChanged, which may already start a lookup;
			// the final Nachschlagen call runs it again after the mode settings are applied.
			WordToCheck = _wordToCheck;
			if (_multiPart && _dialogMode == Modus.Synonymsuche)
			{
				Cancel();
				return;
			}
			if (_multiPart)
			{
				// The first NextPart call only selects part 0 and shows it.
				NextPart();
			}
			else
			{
				txtBegriff.Text = _wordToCheck;
			}
			switch (_dialogMode)
			{
				case Modus.Rechtschreibpruefung:
					Text = "Rechtschreibkonrtolle - " + _wordToCheck;
					_lblKorrekt.Visible = true;
					break;
				case Modus.Synonymsuche:
					Text = "Synonymsuche - " + _wordToCheck;
					lstBoxSynonyme.SelectionMode = SelectionMode.MultiExtended;
					_lblKorrekt.Visible = false;
					break;
			}
			_lblCorrectedString.Text = "";
			ApplyToolTips();
			Nachschlagen();
		}

		#region Events

		/// <summary>
		/// Return is always swallowed. In multi-part mode it also advances to the next part, but
		/// only when the current word is correct, and it closes with OK once NextPart reports that
		/// it wrapped past the last part.
		/// </summary>
		private void DlgNewNodeKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.SuppressKeyPress = true;
			}
			if (e.KeyCode == Keys.Escape)
			{
				Cancel();
			}
			if (_multiPart && e.KeyCode == Keys.Return)
			{
				if (_thesaurus.IsCorrect && NextPart())
				{
					Ok();
				}
			}
		}

		private void Cancel()
		{
			DialogResult = DialogResult.Cancel;
			if (_thesaurus != null && _isThesaurusInternal)
			{
				_thesaurus.Dispose();
			}
			Close();
		}

		private void BtnOkClick(object sender, EventArgs e)
		{
			// Stores the current text into its part before closing, so edits to the part on screen
			// reach ChoosenWord; in single-word mode NextPart just returns true.
			NextPart();
			Ok();
		}

		private void Ok()
		{
			DialogResult = DialogResult.OK;
			if (_thesaurus != null && _isThesaurusInternal)
			{
				_thesaurus.Dispose();
			}
			Close();
		}

		private void ListBox1SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBox1.SelectedItem == null)
				return;
			txtBegriff.Text = listBox1.SelectedItem.ToString();
		}

		private void ListBox2SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBox2.SelectedItem == null)
				return;
			_currentSelectedBedeutung = listBox2.SelectedItem.ToString();
			lstBoxSynonyme.Items.Clear();
			// The blank row that Nachschlagen appends to listBox2, or any meaning without entries,
			// brings back the full synonym list.
			if (_currentSelectedBedeutung.Length > 0 && _synonymeZuBedeutung.ContainsKey(_currentSelectedBedeutung))
			{
				foreach (var item in _synonymeZuBedeutung[_currentSelectedBedeutung])
				{
					lstBoxSynonyme.Items.Add(item);
				}
			}
			else
			{
				foreach (var item in _alleSynonyme)
				{
					lstBoxSynonyme.Items.Add(item);
				}
			}
		}

		private void ListBox3SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstBoxSynonyme.SelectedItem == null)
				return;
			var synonymName = lstBoxSynonyme.SelectedItem.ToString();
			if (!string.IsNullOrEmpty(synonymName) && _annotationZuSynonym.ContainsKey(synonymName))
			{
				_lblAnnotation.Text = _annotationZuSynonym[synonymName];
			}
			// Only synonym search collects the selection; OK stays enabled while at least one
			// synonym is selected.
			if (_dialogMode == Modus.Synonymsuche)
			{
				_lstChoosenSynonyms.Clear();
				foreach (var itemName in lstBoxSynonyme.SelectedItems)
				{
					_lstChoosenSynonyms.Add(itemName as string);
				}
				_btnOK.Enabled = _lstChoosenSynonyms.Count > 0;
			}
		}

		private void ListBox3DoubleClick(object sender, EventArgs e)
		{
			if (lstBoxSynonyme.SelectedItem == null)
				return;
			var synonymName = lstBoxSynonyme.SelectedItem.ToString();
			if (!string.IsNullOrEmpty(synonymName))
			{
				txtBegriff.Text = synonymName;
			}
		}

		private void ListBox2DoubleClick(object sender, EventArgs e)
		{
			if (listBox2.SelectedItem != null)
			{
				var synonymName = listBox2.SelectedItem as string;
				if (!string.IsNullOrEmpty(synonymName))
				{
					txtBegriff.Text = synonymName;
				}
			}
		}

		private void ListBox4DoubleClick(object sender, EventArgs e)
		{
			if (listBox4.SelectedItem != null && !string.IsNullOrEmpty(listBox4.SelectedItem.ToString()))
			{
				txtBegriff.Text = listBox4.SelectedItem.ToString();
			}
		}

		#endregion Events

		/// <summary>
		/// Acts only on an actual change, so repeated calls do not keep narrowing or widening
		/// txtBegriff by the button width plus 10 pixels.
		/// </summary>
		private bool AddVisible
		{
			set
			{
				if (_btnAdd.Visible != value)
				{
					_btnAdd.Visible = value;
					if (_btnAdd.Visible)
					{
						txtBegriff.Width = txtBegriff.Width - _btnAdd.Width - 10;
					}
					else
					{
						txtBegriff.Width = txtBegriff.Width + _btnAdd.Width + 10;
					}
				}
			}
		}

		/// <summary>
		/// Visualisierung der Thesaurus-Abfrage-Ergebnisse
		/// </summary>
		private void Nachschlagen()
		{
			// The caches and lists are cleared first, so results for an earlier word never mix
			// with the new ones.
			_annotationZuSynonym.Clear();
			_synonymeZuBedeutung.Clear();
			_alleSynonyme.Clear();

			listBox1.Items.Clear();
			listBox2.Items.Clear();
			lstBoxSynonyme.Items.Clear();
			listBox4.Items.Clear();

			_thesaurus.CurrentWord = txtBegriff.Text;
			// An unknown word with no known correct form lists the corrections, offers the add
			// button, blocks OK and part navigation, and marks the field red.
			if (!_thesaurus.IsCorrect && !_thesaurus.HasCorrectWord)
			{
				if (_thesaurus.Corrections != null)
				{
					foreach (var item in _thesaurus.Corrections)
					{
						listBox1.Items.Add(item);
					}
				}
				AddVisible = true;
				_btnOK.Enabled = false;
				_btnNextPart.Enabled = false;
				txtBegriff.BackColor = Color.LightCoral;
				_panelAmpel.BackColor = Color.LightCoral;
				return;
			}
			if (_thesaurus.HasCorrectWord)
			{
				// The handler is detached while the corrected form is written, so the assignment
				// does not start a second lookup.
				txtBegriff.TextChanged -= TxtBegriffTextChanged;
				txtBegriff.Text = _thesaurus.CorrectWord;
				txtBegriff.TextChanged += TxtBegriffTextChanged;
			}
			txtBegriff.BackColor = _defaultColor;
			_panelAmpel.BackColor = Color.LightGreen;
			_btnNextPart.Enabled = true;
			AddVisible = false;

			foreach (var item in _thesaurus.WordStems)
			{
				listBox4.Items.Add(item);
			}

			foreach (var item in _thesaurus.Meanings)
			{
				listBox2.Items.Add(item);
			}
			// This blank meaning lets the user return to the unfiltered synonym list.
			listBox2.Items.Add("");
			foreach (var synonymName in _thesaurus.AllSynonyms)
			{
				if (synonymName.Length > 0)
				{
					lstBoxSynonyme.Items.Add(synonymName);
					_alleSynonyme.Add(synonymName);
					// Annotation and meaning are read at each step of AllSynonyms, so each synonym
					// is paired with the values current when it was yielded.
					_annotationZuSynonym[synonymName] = _thesaurus.CurrentAnnotation;
					if (_synonymeZuBedeutung.ContainsKey(_thesaurus.CurrentMeaning))
					{
						_synonymeZuBedeutung[_thesaurus.CurrentMeaning].Add(synonymName);
					}
					else
					{
						var lst = new List<string> {synonymName};
						_synonymeZuBedeutung[_thesaurus.CurrentMeaning] = lst;
					}
				}
			}

			EnableDialog();
		}

		/// <summary>
		/// OK is enabled in three cases: in multi-part mode only while the last part is shown,
		/// which also joins the parts into ChoosenWord; in synonym mode once a selection exists;
		/// and always in spell mode, with ChoosenWord taken from the text box.
		/// </summary>
		private void EnableDialog()
		{
			_btnOK.Enabled = false;
			if (_multiPart)
			{
				if (_currentPart == _lstParts.Count - 1)
				{
					_choosenWord = "";
					foreach (var part in _lstParts)
					{
						if (_choosenWord.Length > 0)
						{
							_choosenWord = _choosenWord + " " + part;
						}
						else
						{
							_choosenWord = part;
						}
					}
					_lblCorrectedString.Text = _choosenWord;
					_btnOK.Enabled = true;
				}
			}
			else
			{
				if (_dialogMode == Modus.Synonymsuche)
				{
					_btnOK.Enabled = _lstChoosenSynonyms.Count > 0;
				}
				else
				{
					_lblCorrectedString.Text = _choosenWord = txtBegriff.Text;
					_btnOK.Enabled = true;
				}
			}
		}

		#region Events

		private void BtnCancelClick(object sender, EventArgs e)
		{
			Cancel();
		}

		private void TxtBegriffTextChanged(object sender, EventArgs e)
		{
			// The comparison skips the lookup when the thesaurus already holds this text.
			if (_thesaurus.CurrentWord != txtBegriff.Text)
			{
				_thesaurus.CurrentWord = txtBegriff.Text;
				Nachschlagen();
			}
		}

		private void BtnAddClick(object sender, EventArgs e)
		{
			_thesaurus.CurrentWord = txtBegriff.Text;
			// A successful add triggers a new lookup, so the word now shows as correct.
			if (_thesaurus.Add())
			{
				Nachschlagen();
			}
		}

		private void BtnNextPartClick(object sender, EventArgs e)
		{
			if (NextPart())
			{
				Ok();
			}
		}

		/// <summary>
		/// Returns true outside multi-part mode, or when advancing wraps from the last part back to
		/// 0. With two parts: the first call selects part 0 and returns false; the second stores
		/// the text into part 0, moves to 1 and returns false; the third stores part 1, wraps and
		/// returns true. Every call after the first rebuilds ChoosenWord from all parts.
		/// </summary>
		private bool NextPart()
		{
			if (_multiPart)
			{
				var endReached = false;
				if (_currentPart == -1)
				{
					_currentPart = 0;
				}
				else
				{
					_lstParts[_currentPart] = txtBegriff.Text;
					if (_currentPart < _lstParts.Count - 1)
					{
						_currentPart++;
					}
					else
					{
						_currentPart = 0;
						endReached = true;
					}
					_lblCorrectedString.Text = "";
					foreach (var part in _lstParts)
					{
						if (_lblCorrectedString.Text.Length > 0)
						{
							_lblCorrectedString.Text += " " + part;
						}
						else
						{
							_lblCorrectedString.Text = part;
						}
					}
					_choosenWord = _lblCorrectedString.Text;
				}
				// Showing the part raises TextChanged and so starts a lookup for it.
				txtBegriff.Text = _lstParts[_currentPart];
				return endReached;
			}
			return true;
		}

		/// <summary>
		/// Setzen von ToolTips zur Erläuterung
		/// </summary>
		private void ApplyToolTips()
		{
			var theToolTip = new ToolTip
			{
				AutoPopDelay = 5000,
				InitialDelay = 800,
				ReshowDelay = 500,
				ShowAlways = true
			};
			theToolTip.SetToolTip(_btnNextPart, "Wechsel zum nächsten / ersten Wort des Begriffs");
			theToolTip.SetToolTip(_btnAdd, "Aktuelles Wort in das Benutzer-Lexikon aufnehmen");
			theToolTip.SetToolTip(_btnShowLexikon, "Aktuelles Benutzer-Lexikon anzeigen");
			theToolTip.SetToolTip(_btnRecherche, "Eingegebenen Begriff im Online-Wörterbuch nachschlagen");
		}

		private void BtnShowLexikonClick(object sender, EventArgs e)
		{
			// The lexicon dialog opens modally and shares this dialog's thesaurus instance.
			var dlg = new DlgLexikon(_thesaurus);
			dlg.ShowDialog();
		}

		private void BtnRechercheClick(object sender, EventArgs e)
		{
			// The text is URL-escaped as the query value; when NetworkConnectionAvailability
			// reports offline, only a warning is shown.
			if (NetworkConnectionAvailability.Instanz.IsOnline)
			{
				System.Diagnostics.Process.Start("http://www.woerterbuch.info/?query=" + Uri.EscapeDataString(txtBegriff.Text) + "&s=thesaurus&l=de");
			}
			else
			{
				XMessageBox.Show(this, "Es besteht keine Internetverbindung, darum kann auf diese Ressourcen nicht zugegriffen werden.\r\nBitte prüfen Sie die Netzwerkverbindung Ihres Computers und versuchen es anschließend erneut.", "Keine Netzwerkverbindung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion Events
	}
}
