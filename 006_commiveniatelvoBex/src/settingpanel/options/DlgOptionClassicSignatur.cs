/*
 * Settings panel for the classic signature: it edits where the signature text comes from, the font
 * folder and font file, the size, a 3×3 anchor position with X/Y offsets, one foreground colour
 * and a background mode. CreateSnapShot registers every control with SettingRegistry under the
 * panel's app and component names. LoadSettingsFromDatabase hands each control and a default
 * string to SettingHelper. The eight colour check boxes act as a single choice: their handlers
 * detach all colour handlers, clear every box, check one, and reattach. CrossCheckSettings, set up
 * in the constructor, rejects colour pairs that clash with the background. The navigation link
 * offers to save pending changes and then steps back one dialog.
 */
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.dialogmanagement;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.validation;
using com.mivenia.framework.common.ui;
using com.mivenia.settinginterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.telvoBex.settingpanel.options
{
	public class DlgOptionClassicSignatur : SettingPanelBase
	{
		/// <summary>
		/// One logger for the class; every traced block below opens a tracer on it with a using
		/// statement.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgOptionClassicSignatur));

		/// <summary>
		/// The font folder box and the font combo are the two fields that carry validation
		/// attributes. They are linked, because the combo's items are rebuilt from the folder
		/// whenever its text changes.
		/// </summary>
		[DirectoryMustExist(true, false, false)]
		private XTextBox _txtFontVerzeichnis;
		[NotNull]
		private ComboBox _txtZeichensatzFuerSignaturen;
		/// <summary>
		/// Designer component container; Dispose releases it when it is not null.
		/// </summary>
		private IContainer components;
		private XGroupBox _groupAll;
		private GroupBox groupBox3;
		private XTextBox _txtTextDerSignatur;
		private GroupBox groupBox5;
		private GroupBox groupBox4;
		private XTextBox _txtGroesse;
		private Label label3;
		private GroupBox groupBox2;
		private FramelessImageButton _btnSelectFontVerzeichnis;
		private Label label2;
		private RadioButton _rdKombinationAusTextUndBildautor;
		private RadioButton _rdBildautorVerwenden;
		private RadioButton _rdTextDerSignatur;
		private Label label1;
		private GroupBox groupBox6;
		/// <summary>
		/// Position grid, named row then column: designer rows sit at y 23, 42 and 61 for indices
		/// 0, 1 and 2, and columns at x 15, 35 and 55. For example, _rdPosition_2_0 is the
		/// bottom-left cell, which matches its registered description.
		/// </summary>
		private RadioButton _rdPosition_2_2;
		private RadioButton _rdPosition_2_1;
		private RadioButton _rdPosition_2_0;
		private RadioButton _rdPosition_1_2;
		private RadioButton _rdPosition_1_1;
		private RadioButton _rdPosition_1_0;
		private RadioButton _rdPosition_0_2;
		private RadioButton _rdPosition_0_1;
		private RadioButton _rdPosition_0_0;
		private GroupBox groupBox7;
		private XTextBox _txtOffsetY;
		private Label label5;
		private XTextBox _txtOffsetX;
		private Label label4;
		private GroupBox groupBox9;
		private GroupBox groupBox8;
		private RadioButton _rdOhneHintergrund;
		private RadioButton _rdHintergrundDunkel;
		private RadioButton _rdHintergrundHell;
		/// <summary>
		/// Each colour check box has no text and shows its colour through BackColor. The Label next
		/// to it is made clickable by AddHandler, so clicking the word toggles the box too.
		/// </summary>
		private CheckBox _chkVordergrundGelb;
		private CheckBox _chkVordergrundWeiss;
		private CheckBox _chkVordergrundMagenta;
		private CheckBox _chkVordergrundCyan;
		private CheckBox _chkVordergrundBlau;
		private CheckBox _chkVordergrundGruen;
		private CheckBox _chkVordergrundRot;
		private CheckBox _chkVordergrundSchwarz;
		private Label _lblSchwarz;
		private Label _lblWeiss;
		private Label _lblMagenta;
		private Label _lblCyan;
		private Label _lblGelb;
		private Label _lblBlau;
		private Label _lblGruen;
		private Label _lblRot;
		private GroupBox _groupLinkLizenz;
		/// <summary>
		/// Link back to the calling dialog; ActivatePanel decides whether it is enabled.
		/// </summary>
		private LinkLabel _lblUseSignature;

		public DlgOptionClassicSignatur()
		{
			using (LogManager.GetTracer(Logger))
			{
				// Must run first, since every later step reads or wires the controls it creates.
				InitializeComponent();

				// Limits the combo to list entries, so a font can only be a .ttf file name found
				// by FontVerzeichnisTextChanged.
				this._txtZeichensatzFuerSignaturen.DropDownStyle = ComboBoxStyle.DropDownList;
				Init(@"Settings_miveniaClassic_Signatur", @"mivenia-Classic", @"Signatur", DlgCfgManager.Instanz.CurrentUser);
				// Hooks the colour/background rule into the base class's CrossCheck delegate.
				CrossCheck = CrossCheckSettings;
				// Detaching before attaching leaves exactly one subscription per event. Removing a
				// handler that was never added does nothing in C#, so the call is harmless on
				// first use.
				RemoveHandler();
				AddHandler();
				UpdateTooltips();
				this.HelpTopic = @"einstSignatur.htm";
			}
		}

		/// <summary>
		/// Returns true with an empty list and an empty message when the colours fit. Otherwise it
		/// returns false with a message and the two offending settings, looked up by control Name.
		/// The background radios share one container, so at most one of the two rules can match.
		/// For example, dark plus black fails on the first test and never reaches the second.
		/// </summary>
		private bool CrossCheckSettings(out List<ISetting> settings, out string errormessage)
		{
			settings = new List<ISetting>();
			errormessage = "";
			if ( (_rdHintergrundDunkel.Checked) && (_chkVordergrundSchwarz.Checked))
			{
				errormessage = "Bei dunklem Hintergrund darf schwarz nicht als Vordergrundfarbe verwendet werden.";
				settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _rdHintergrundDunkel.Name));
				settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkVordergrundSchwarz.Name));
				return false;
			}
			if ((_rdHintergrundHell.Checked) && (_chkVordergrundWeiss.Checked))
			{
				errormessage = "Bei hellem Hintergrund darf weiß nicht als Vordergrundfarbe verwendet werden.";
				settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _rdHintergrundHell.Name));
				settings.Add(SettingRegistry.Instanz.GetSetting(AppName, CompName, _chkVordergrundWeiss.Name));
				return false;
			}
			return true;
		}

		/// <summary>
		/// The string passed with each control is its default value. In each radio set and in the
		/// colour set exactly one control gets "true": Bildautor, position 0_0, black, and no
		/// background.
		/// </summary>
		public override void LoadSettingsFromDatabase(string user)
		{
			using (LogManager.GetTracer(Logger))
			{
				SettingHelper.CfgUpdateControl(_rdTextDerSignatur, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdBildautorVerwenden, @"true", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdKombinationAusTextUndBildautor, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtTextDerSignatur, @"", user, AppName, CompName);
				// Left unexpanded on purpose: FontVerzeichnisTextChanged runs
				// ExpandEnvironmentVariables, so %WINDIR% is resolved only when the folder is
				// listed.
				SettingHelper.CfgUpdateControl(_txtFontVerzeichnis, @"%WINDIR%\Fonts", user, AppName, CompName);
				// A bare file name, matching the form of the combo items, which hold names without
				// a path.
				SettingHelper.CfgUpdateControl(_txtZeichensatzFuerSignaturen, @"arial.ttf", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtGroesse, @"50", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtOffsetX, @"0", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_txtOffsetY, @"0", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_0_0, @"true", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_0_1, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_0_2, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_1_0, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_1_1, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_1_2, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_2_0, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_2_1, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdPosition_2_2, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundSchwarz, @"true", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundRot, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundGruen, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundBlau, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundGelb, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundCyan, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundMagenta, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_chkVordergrundWeiss, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdOhneHintergrund, @"true", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdHintergrundHell, @"false", user, AppName, CompName);
				SettingHelper.CfgUpdateControl(_rdHintergrundDunkel, @"false", user, AppName, CompName);
			}
		}

		/// <summary>
		/// Registers each control with a key, a storage type and a description text. The three
		/// text-mode radios, nine position radios, eight colour boxes and three background radios
		/// all get an empty key and SettingType.UNSAVED. The five text fields get named keys and
		/// UNENCRYPTED.
		/// </summary>
		public override void CreateSnapShot(string user)
		{
			using (LogManager.GetTracer(Logger))
			{
				SettingRegistry.Instanz.Register(_rdTextDerSignatur, @"", SettingType.UNSAVED, @"Es wird der angegebene Text als Schriftzug der Signatur genutzt.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdBildautorVerwenden, @"", SettingType.UNSAVED, @"Es wird der jeweilige Autor des Bildes als Signatur verwendet.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdKombinationAusTextUndBildautor, @"", SettingType.UNSAVED, "Als Signaturschriftzug wird eine Kombination aus dem Text und dem Namen\ndes Bildautors verwendet.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_txtTextDerSignatur, @"SigText", SettingType.UNENCRYPTED, @"Text der als Schriftzug für die Signatur verwendet werden soll", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_txtFontVerzeichnis, @"SigFontPath", SettingType.UNENCRYPTED, @"Verzeichnis, in dem sich die TrueType Fonts für die Signatur befinden.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_txtZeichensatzFuerSignaturen, @"SigFont", SettingType.UNENCRYPTED, "Font (Schriftart) des Schriftzugs. Es können alle TrueType-Fonts verwendet werden, \ndie auf dem Rechner installiert sind. Ohne Angabe eines Fonts wird keine Signatur geschrieben!", user, DialogKey, AppName, CompName);
				// The size is stored as a percentage of image width, which is why the designer
				// caption reads "Größe [%]".
				SettingRegistry.Instanz.Register(_txtGroesse, @"SigSize", SettingType.UNENCRYPTED, "Die hier angegebene Größe ist kein absoluter Wert, sondern ein Prozentsatz der Bildbreite.\nSo kann unabhängig von der Bildbreite angegeben werden, wieviel Platz des Bildes der \nSchriftzug einnehmen soll.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_txtOffsetX, @"SigLeft", SettingType.UNENCRYPTED, "Durch Eingabe des X-Wertes definieren Sie die horizontale Verschiebung\nder Signatur in Bezug zur gewählten Posisiton.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_txtOffsetY, @"SigTop", SettingType.UNENCRYPTED, "Durch Eingabe des Y-Wertes definieren Sie die vertikale Verschiebung\nder Signatur in Bezug zur gewählten Posisiton.", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_0_0, @"", SettingType.UNSAVED, "Platzierung der Signatur oben-links", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_0_1, @"", SettingType.UNSAVED, "Platzierung der Signatur oben-mitte", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_0_2, @"", SettingType.UNSAVED, "Platzierung der Signatur oben-rechts", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_1_0, @"", SettingType.UNSAVED, "Platzierung der Signatur mitte-links", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_1_1, @"", SettingType.UNSAVED, "Platzierung der Signatur mitte-mitte", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_1_2, @"", SettingType.UNSAVED, "Platzierung der Signatur mitte-rechts", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_2_0, @"", SettingType.UNSAVED, "Platzierung der Signatur unten-links", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_2_1, @"", SettingType.UNSAVED, "Platzierung der Signatur unten-mitte", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdPosition_2_2, @"", SettingType.UNSAVED, "Platzierung der Signatur unten-rechts", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundSchwarz, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): schwarz", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundRot, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): rot", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundGruen, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): grün", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundBlau, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): blau", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundGelb, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): gelb", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundCyan, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): cyan", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundMagenta, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): magenta", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_chkVordergrundWeiss, @"", SettingType.UNSAVED, @"Schriftfarbe (Vordergrund): weiß", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdOhneHintergrund, @"", SettingType.UNSAVED, @"Hintergrundfarbe: transparent", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdHintergrundHell, @"", SettingType.UNSAVED, @"Hintergrundfarbe: hell", user, DialogKey, AppName, CompName);
				SettingRegistry.Instanz.Register(_rdHintergrundDunkel, @"", SettingType.UNSAVED, @"Hintergrundfarbe: dunkel", user, DialogKey, AppName, CompName);
			}
		}

		public override string ToString()
		{
			return @"Option Signatur";
		}

		/// <summary>
		/// Runs the base activation first, then recomputes the link state each time the panel is
		/// shown.
		/// </summary>
		public override void ActivatePanel()
		{
			using (LogManager.GetTracer(Logger))
			{
				base.ActivatePanel();
				// The link is enabled only when the previous dialog is one of these two keys; from
				// any other dialog it stays disabled.
				_lblUseSignature.Enabled = new[] { @"Settings_miveniaClassic_Export", @"mivenia_transfer" }.IndexOf(Dialogmanager.Instanz.PrevDialog) > -1;
			}
		}


		/// <summary>
		/// Clears first so repeated calls don't stack tooltips. The colour label texts are the same
		/// as the descriptions registered for the matching check boxes.
		/// </summary>
		private void UpdateTooltips()
		{
			using (LogManager.GetTracer(Logger))
			{
				ClearToolTips();
				AdditionalToolTip(_btnSelectFontVerzeichnis, @"Auswahl des Windows-Font-Verzeichnisses mit den" + Environment.NewLine + @"Schriftsätzen, die für die Signatur verwendet werden");
				AdditionalToolTip(_lblBlau, @"Schriftfarbe (Vordergrund): blau");
				AdditionalToolTip(_lblCyan, @"Schriftfarbe (Vordergrund): cyan");
				AdditionalToolTip(_lblGelb, @"Schriftfarbe (Vordergrund): gelb");
				AdditionalToolTip(_lblGruen, @"Schriftfarbe (Vordergrund): grün");
				AdditionalToolTip(_lblMagenta, @"Schriftfarbe (Vordergrund): magenta");
				AdditionalToolTip(_lblRot, @"Schriftfarbe (Vordergrund): rot");
				AdditionalToolTip(_lblSchwarz, @"Schriftfarbe (Vordergrund): schwarz");
				AdditionalToolTip(_lblWeiss, @"Schriftfarbe (Vordergrund): weiß");
				AdditionalToolTip(_lblUseSignature, @"Geänderte Einstellungen verwenden");
			}
		}

		/// <summary>
		/// Detaches the eight colour CheckedChanged handlers and the eight label Click handlers.
		/// The colour handlers call this before changing Checked values, so their own changes don't
		/// re-enter them.
		/// </summary>
		private void RemoveHandler()
		{
			using (LogManager.GetTracer(Logger))
			{
				this._chkVordergrundSchwarz.CheckedChanged -= OnVordergrundSchwarzCheckedChanged;
				this._chkVordergrundWeiss.CheckedChanged -= OnVordergrundWeissCheckedChanged;
				this._chkVordergrundMagenta.CheckedChanged -= OnVordergrundMagentaCheckedChanged;
				this._chkVordergrundCyan.CheckedChanged -= OnVordergrundCyanCheckedChanged;
				this._chkVordergrundBlau.CheckedChanged -= OnVordergrundBlauCheckedChanged;
				this._chkVordergrundGruen.CheckedChanged -= OnVordergrundGruenCheckedChanged;
				this._chkVordergrundRot.CheckedChanged -= OnVordergrundRotCheckedChanged;
				this._chkVordergrundGelb.CheckedChanged -= OnVordergrundGelbCheckedChanged;
				_lblBlau.Click -= OnBlauClick;
				_lblCyan.Click -= OnCyanClick;
				_lblWeiss.Click -= OnWeissClick;
				_lblSchwarz.Click -= OnSchwarzClick;
				_lblMagenta.Click -= OnMagentaClick;
				_lblGruen.Click -= OnGruenClick;
				_lblRot.Click -= OnRotClick;
				_lblGelb.Click -= OnGelbClick;
			}
		}


		/// <summary>
		/// Mirror of RemoveHandler, with the same sixteen subscriptions in the same order. Keep
		/// both lists in step when adding a colour.
		/// </summary>
		private void AddHandler()
		{
			using (LogManager.GetTracer(Logger))
			{
				this._chkVordergrundSchwarz.CheckedChanged += OnVordergrundSchwarzCheckedChanged;
				this._chkVordergrundWeiss.CheckedChanged += OnVordergrundWeissCheckedChanged;
				this._chkVordergrundMagenta.CheckedChanged += OnVordergrundMagentaCheckedChanged;
				this._chkVordergrundCyan.CheckedChanged += OnVordergrundCyanCheckedChanged;
				this._chkVordergrundBlau.CheckedChanged += OnVordergrundBlauCheckedChanged;
				this._chkVordergrundGruen.CheckedChanged += OnVordergrundGruenCheckedChanged;
				this._chkVordergrundRot.CheckedChanged += OnVordergrundRotCheckedChanged;
				this._chkVordergrundGelb.CheckedChanged += OnVordergrundGelbCheckedChanged;
				_lblBlau.Click += OnBlauClick;
				_lblCyan.Click += OnCyanClick;
				_lblWeiss.Click += OnWeissClick;
				_lblSchwarz.Click += OnSchwarzClick;
				_lblMagenta.Click += OnMagentaClick;
				_lblGruen.Click += OnGruenClick;
				_lblRot.Click += OnRotClick;
				_lblGelb.Click += OnGelbClick;
			}
		}

		/// <summary>
		/// Toggle raises CheckedChanged while the handlers are attached, so the colour handler runs
		/// once from the event and once from this direct call. Both runs read the same Checked
		/// value and reach the same state.
		/// </summary>
		private void OnGelbClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundGelb);
			OnVordergrundGelbCheckedChanged(sender, e);
		}

		private void OnRotClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundRot);
			OnVordergrundRotCheckedChanged(sender, e);
		}

		private void OnGruenClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundGruen);
			OnVordergrundGruenCheckedChanged(sender, e);
		}

		private void OnMagentaClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundMagenta);
			OnVordergrundMagentaCheckedChanged(sender, e);
		}

		/// <summary>
		/// Clicking "schwarz" while black is on toggles it off, but the black handler checks it
		/// again, so black stays selected.
		/// </summary>
		private void OnSchwarzClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundSchwarz);
			OnVordergrundSchwarzCheckedChanged(sender, e);
		}

		private void OnWeissClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundWeiss);
			OnVordergrundWeissCheckedChanged(sender, e);
		}

		private void OnCyanClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundCyan);
			OnVordergrundCyanCheckedChanged(sender, e);
		}

		private void OnBlauClick(object sender, EventArgs e)
		{
			Toggle(_chkVordergrundBlau);
			OnVordergrundBlauCheckedChanged(sender, e);
		}

		/// <summary>
		/// Plain flip of the box; any CheckedChanged subscribers fire as part of the assignment.
		/// </summary>
		private static void Toggle(CheckBox box)
		{
			box.Checked = !box.Checked;
		}

		/// <summary>
		/// Sets all eight colour boxes to false. Callers detach the handlers first, because each
		/// assignment would otherwise raise CheckedChanged and re-run a colour handler.
		/// </summary>
		private void UncheckVordergrund()
		{
			using (LogManager.GetTracer(Logger))
			{
				this._chkVordergrundBlau.Checked = false;
				this._chkVordergrundGelb.Checked = false;
				this._chkVordergrundGruen.Checked = false;
				this._chkVordergrundCyan.Checked = false;
				this._chkVordergrundMagenta.Checked = false;
				this._chkVordergrundRot.Checked = false;
				this._chkVordergrundSchwarz.Checked = false;
				this._chkVordergrundWeiss.Checked = false;
			}
		}

		/// <summary>
		/// Unlike the other colour handlers, this one ignores the new state and always ends with
		/// only black checked. Black can therefore only be cleared by choosing another colour.
		/// </summary>
		private void OnVordergrundSchwarzCheckedChanged(object sender, EventArgs e)
		{
			RemoveHandler();
			UncheckVordergrund();
			this._chkVordergrundSchwarz.Checked = true;
			AddHandler();
		}

		/// <summary>
		/// Enforces one colour at a time. If red was just checked, all boxes are cleared and red is
		/// set again. If red was just cleared, black becomes the fallback, so the eight boxes never
		/// end with none checked. For example, black on and the user ticks red: the handler leaves
		/// only red on.
		/// </summary>
		private void OnVordergrundRotCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundRot.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundRot.Checked = true;
				AddHandler();
			}
			else
			{
				// The fallback branch; the same pattern repeats in the green, blue, yellow, cyan,
				// magenta and white handlers below.
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		private void OnVordergrundGruenCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundGruen.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundGruen.Checked = true;
				AddHandler();
			}
			else
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		private void OnVordergrundBlauCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundBlau.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundBlau.Checked = true;
				AddHandler();
			}
			else
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		private void OnVordergrundGelbCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundGelb.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundGelb.Checked = true;
				AddHandler();
			}
			else
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		private void OnVordergrundCyanCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundCyan.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundCyan.Checked = true;
				AddHandler();
			}
			else
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		private void OnVordergrundMagentaCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundMagenta.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundMagenta.Checked = true;
				AddHandler();
			}
			else
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		/// <summary>
		/// Choosing white can pass here and still fail CrossCheckSettings if the light background
		/// is selected.
		/// </summary>
		private void OnVordergrundWeissCheckedChanged(object sender, EventArgs e)
		{
			if (this._chkVordergrundWeiss.Checked)
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundWeiss.Checked = true;
				AddHandler();
			}
			else
			{
				RemoveHandler();
				UncheckVordergrund();
				this._chkVordergrundSchwarz.Checked = true;
				AddHandler();
			}
		}

		private void BtnSelectFontVerzeichnis(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Hands the text box to the base SelectFolder helper. If its text changes, the
				// TextChanged handler wired in InitializeComponent refills the font list.
				this.SelectFolder(ref _txtFontVerzeichnis, "Font-Verzeichnis", string.Empty, false, false, false);
			}
		}

		/// <summary>
		/// Rebuilds the font combo from the folder each time its text changes, including on every
		/// keystroke while typing a path.
		/// </summary>
		private void FontVerzeichnisTextChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Cleared before the existence check, so a folder that is missing or still half
				// typed leaves an empty list rather than stale entries.
				this._txtZeichensatzFuerSignaturen.Items.Clear();
				// Resolves variables such as %WINDIR% from the stored default before testing the
				// path.
				var dir = Environment.ExpandEnvironmentVariables(this._txtFontVerzeichnis.Text);
				if (! Directory.Exists(dir))
				{
					return;
				}

				var files = Directory.GetFiles(dir, "*.ttf");
				foreach (var file in files)
				{
					// Only the file name is stored, for example "arial.ttf"; the folder comes from
					// the other setting.
					string filename = Path.GetFileName(file);
					this._txtZeichensatzFuerSignaturen.Items.Add(filename);
				}
			}
		}

		/// <summary>
		/// Typing text while "Bild-Autor verwenden" is selected switches to text-only mode. The
		/// combination mode is left as it is, and emptying the box changes nothing.
		/// </summary>
		private void TextDerSignaturTextChanged(object sender, EventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(_txtTextDerSignatur.Text))
				{
					return;
				}

				if (_rdBildautorVerwenden.Checked)
					_rdTextDerSignatur.Checked = true;
			}
		}

		/// <summary>
		/// Asks to save only when CountChanges is above zero and the user answers Yes. The panel
		/// navigates back one dialog in every case, saved or not.
		/// </summary>
		private void OnLblUseSignatureLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (CountChanges > 0 && XMessageBox.Show("Einstellungen wurden geändert." + Environment.NewLine + Environment.NewLine + "Möchten Sie die Einstellungen jetzt sichern?", "Signatur Einstellungen verändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, "") == DialogResult.Yes)
				{
					DlgCfgManager.Instanz.SaveDataToDatabase(false, false);
				}

				Dialogmanager.Instanz.NavigateBack(1);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It sets the initial states (Bildautor, position 0_0, black, no
		/// background, size 50, offsets 0) and wires the link, folder button and the two
		/// TextChanged handlers; AddHandler wires the colour events instead. Radios are exclusive
		/// per container: text mode in groupBox3, position in groupBox6, background in groupBox9.
		/// _rdTextDerSignatur has no caption, and the text box to its right serves as one.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOptionClassicSignatur));
			this._groupAll = new XGroupBox();
			this._groupLinkLizenz = new GroupBox();
			this._lblUseSignature = new LinkLabel();
			this.groupBox5 = new GroupBox();
			this.groupBox9 = new GroupBox();
			this._rdOhneHintergrund = new RadioButton();
			this._rdHintergrundDunkel = new RadioButton();
			this._rdHintergrundHell = new RadioButton();
			this.groupBox8 = new GroupBox();
			this._lblWeiss = new Label();
			this._lblMagenta = new Label();
			this._lblCyan = new Label();
			this._lblGelb = new Label();
			this._lblBlau = new Label();
			this._lblGruen = new Label();
			this._lblRot = new Label();
			this._lblSchwarz = new Label();
			this._chkVordergrundWeiss = new CheckBox();
			this._chkVordergrundMagenta = new CheckBox();
			this._chkVordergrundCyan = new CheckBox();
			this._chkVordergrundBlau = new CheckBox();
			this._chkVordergrundGruen = new CheckBox();
			this._chkVordergrundRot = new CheckBox();
			this._chkVordergrundSchwarz = new CheckBox();
			this._chkVordergrundGelb = new CheckBox();
			this.groupBox4 = new GroupBox();
			this.groupBox7 = new GroupBox();
			this._txtOffsetY = new XTextBox();
			this.label5 = new Label();
			this._txtOffsetX = new XTextBox();
			this.label4 = new Label();
			this.groupBox6 = new GroupBox();
			this._rdPosition_2_2 = new RadioButton();
			this._rdPosition_2_1 = new RadioButton();
			this._rdPosition_2_0 = new RadioButton();
			this._rdPosition_1_2 = new RadioButton();
			this._rdPosition_1_1 = new RadioButton();
			this._rdPosition_1_0 = new RadioButton();
			this._rdPosition_0_2 = new RadioButton();
			this._rdPosition_0_1 = new RadioButton();
			this._rdPosition_0_0 = new RadioButton();
			this._txtGroesse = new XTextBox();
			this.label3 = new Label();
			this.groupBox2 = new GroupBox();
			this._txtZeichensatzFuerSignaturen = new ComboBox();
			this.label1 = new Label();
			this._btnSelectFontVerzeichnis = new FramelessImageButton();
			this._txtFontVerzeichnis = new XTextBox();
			this.label2 = new Label();
			this.groupBox3 = new GroupBox();
			this._rdKombinationAusTextUndBildautor = new RadioButton();
			this._rdBildautorVerwenden = new RadioButton();
			this._rdTextDerSignatur = new RadioButton();
			this._txtTextDerSignatur = new XTextBox();
			this._groupAll.SuspendLayout();
			this._groupLinkLizenz.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// _groupAll
			// 
			this._groupAll.Controls.Add(this._groupLinkLizenz);
			this._groupAll.Controls.Add(this.groupBox5);
			this._groupAll.Controls.Add(this.groupBox4);
			this._groupAll.Controls.Add(this.groupBox2);
			this._groupAll.Controls.Add(this.groupBox3);
			this._groupAll.Location = new System.Drawing.Point(0, 0);
			this._groupAll.MinimumSize = new System.Drawing.Size(435, 548);
			this._groupAll.Name = "_groupAll";
			this._groupAll.ParentForm = null;
			this._groupAll.Size = new System.Drawing.Size(435, 548);
			this._groupAll.TabIndex = 27;
			this._groupAll.TabStop = false;
			// 
			// _groupLinkLizenz
			// 
			this._groupLinkLizenz.Controls.Add(this._lblUseSignature);
			this._groupLinkLizenz.Location = new System.Drawing.Point(12, 465);
			this._groupLinkLizenz.Name = "_groupLinkLizenz";
			this._groupLinkLizenz.Size = new System.Drawing.Size(412, 78);
			this._groupLinkLizenz.TabIndex = 43;
			this._groupLinkLizenz.TabStop = false;
			this._groupLinkLizenz.Text = "Navigation";
			// 
			// _lblUseSignature
			// 
			this._lblUseSignature.AutoSize = true;
			this._lblUseSignature.Location = new System.Drawing.Point(15, 32);
			this._lblUseSignature.Name = "_lblUseSignature";
			this._lblUseSignature.Size = new System.Drawing.Size(102, 13);
			this._lblUseSignature.TabIndex = 37;
			this._lblUseSignature.TabStop = true;
			this._lblUseSignature.Text = "Signatur verwenden";
			this._lblUseSignature.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLblUseSignatureLinkClicked);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.groupBox9);
			this.groupBox5.Controls.Add(this.groupBox8);
			this.groupBox5.Location = new System.Drawing.Point(12, 319);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(412, 140);
			this.groupBox5.TabIndex = 30;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Farbe";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this._rdOhneHintergrund);
			this.groupBox9.Controls.Add(this._rdHintergrundDunkel);
			this.groupBox9.Controls.Add(this._rdHintergrundHell);
			this.groupBox9.Location = new System.Drawing.Point(219, 19);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(175, 108);
			this.groupBox9.TabIndex = 47;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Hintergrund";
			// 
			// _rdOhneHintergrund
			// 
			this._rdOhneHintergrund.AutoSize = true;
			this._rdOhneHintergrund.Checked = true;
			this._rdOhneHintergrund.FlatStyle = FlatStyle.Flat;
			this._rdOhneHintergrund.Location = new System.Drawing.Point(15, 28);
			this._rdOhneHintergrund.Name = "_rdOhneHintergrund";
			this._rdOhneHintergrund.Size = new System.Drawing.Size(106, 17);
			this._rdOhneHintergrund.TabIndex = 3;
			this._rdOhneHintergrund.TabStop = true;
			this._rdOhneHintergrund.Text = "ohne Hintergrund";
			this._rdOhneHintergrund.UseVisualStyleBackColor = true;
			// 
			// _rdHintergrundDunkel
			// 
			this._rdHintergrundDunkel.AutoSize = true;
			this._rdHintergrundDunkel.FlatStyle = FlatStyle.Flat;
			this._rdHintergrundDunkel.Location = new System.Drawing.Point(15, 70);
			this._rdHintergrundDunkel.Name = "_rdHintergrundDunkel";
			this._rdHintergrundDunkel.Size = new System.Drawing.Size(114, 17);
			this._rdHintergrundDunkel.TabIndex = 5;
			this._rdHintergrundDunkel.TabStop = true;
			this._rdHintergrundDunkel.Text = "Hintergrund dunkel";
			this._rdHintergrundDunkel.UseVisualStyleBackColor = true;
			// 
			// _rdHintergrundHell
			// 
			this._rdHintergrundHell.AutoSize = true;
			this._rdHintergrundHell.FlatStyle = FlatStyle.Flat;
			this._rdHintergrundHell.Location = new System.Drawing.Point(15, 49);
			this._rdHintergrundHell.Name = "_rdHintergrundHell";
			this._rdHintergrundHell.Size = new System.Drawing.Size(98, 17);
			this._rdHintergrundHell.TabIndex = 4;
			this._rdHintergrundHell.TabStop = true;
			this._rdHintergrundHell.Text = "Hintergrund hell";
			this._rdHintergrundHell.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this._lblWeiss);
			this.groupBox8.Controls.Add(this._lblMagenta);
			this.groupBox8.Controls.Add(this._lblCyan);
			this.groupBox8.Controls.Add(this._lblGelb);
			this.groupBox8.Controls.Add(this._lblBlau);
			this.groupBox8.Controls.Add(this._lblGruen);
			this.groupBox8.Controls.Add(this._lblRot);
			this.groupBox8.Controls.Add(this._lblSchwarz);
			this.groupBox8.Controls.Add(this._chkVordergrundWeiss);
			this.groupBox8.Controls.Add(this._chkVordergrundMagenta);
			this.groupBox8.Controls.Add(this._chkVordergrundCyan);
			this.groupBox8.Controls.Add(this._chkVordergrundBlau);
			this.groupBox8.Controls.Add(this._chkVordergrundGruen);
			this.groupBox8.Controls.Add(this._chkVordergrundRot);
			this.groupBox8.Controls.Add(this._chkVordergrundSchwarz);
			this.groupBox8.Controls.Add(this._chkVordergrundGelb);
			this.groupBox8.Location = new System.Drawing.Point(18, 19);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(175, 108);
			this.groupBox8.TabIndex = 46;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Vordergrund";
			// 
			// _lblWeiss
			// 
			this._lblWeiss.AutoSize = true;
			this._lblWeiss.Location = new System.Drawing.Point(114, 77);
			this._lblWeiss.Name = "_lblWeiss";
			this._lblWeiss.Size = new System.Drawing.Size(29, 13);
			this._lblWeiss.TabIndex = 16;
			this._lblWeiss.Text = "weiß";
			// 
			// _lblMagenta
			// 
			this._lblMagenta.AutoSize = true;
			this._lblMagenta.Location = new System.Drawing.Point(114, 58);
			this._lblMagenta.Name = "_lblMagenta";
			this._lblMagenta.Size = new System.Drawing.Size(48, 13);
			this._lblMagenta.TabIndex = 15;
			this._lblMagenta.Text = "magenta";
			// 
			// _lblCyan
			// 
			this._lblCyan.AutoSize = true;
			this._lblCyan.Location = new System.Drawing.Point(114, 41);
			this._lblCyan.Name = "_lblCyan";
			this._lblCyan.Size = new System.Drawing.Size(30, 13);
			this._lblCyan.TabIndex = 14;
			this._lblCyan.Text = "cyan";
			// 
			// _lblGelb
			// 
			this._lblGelb.AutoSize = true;
			this._lblGelb.Location = new System.Drawing.Point(114, 24);
			this._lblGelb.Name = "_lblGelb";
			this._lblGelb.Size = new System.Drawing.Size(27, 13);
			this._lblGelb.TabIndex = 13;
			this._lblGelb.Text = "gelb";
			// 
			// _lblBlau
			// 
			this._lblBlau.AutoSize = true;
			this._lblBlau.Location = new System.Drawing.Point(31, 77);
			this._lblBlau.Name = "_lblBlau";
			this._lblBlau.Size = new System.Drawing.Size(27, 13);
			this._lblBlau.TabIndex = 12;
			this._lblBlau.Text = "blau";
			// 
			// _lblGruen
			// 
			this._lblGruen.AutoSize = true;
			this._lblGruen.Location = new System.Drawing.Point(31, 58);
			this._lblGruen.Name = "_lblGruen";
			this._lblGruen.Size = new System.Drawing.Size(28, 13);
			this._lblGruen.TabIndex = 11;
			this._lblGruen.Text = "grün";
			// 
			// _lblRot
			// 
			this._lblRot.AutoSize = true;
			this._lblRot.Location = new System.Drawing.Point(31, 41);
			this._lblRot.Name = "_lblRot";
			this._lblRot.Size = new System.Drawing.Size(19, 13);
			this._lblRot.TabIndex = 10;
			this._lblRot.Text = "rot";
			// 
			// _lblSchwarz
			// 
			this._lblSchwarz.AutoSize = true;
			this._lblSchwarz.Location = new System.Drawing.Point(31, 24);
			this._lblSchwarz.Name = "_lblSchwarz";
			this._lblSchwarz.Size = new System.Drawing.Size(46, 13);
			this._lblSchwarz.TabIndex = 9;
			this._lblSchwarz.Text = "schwarz";
			// 
			// _chkVordergrundWeiss
			// 
			this._chkVordergrundWeiss.AutoSize = true;
			this._chkVordergrundWeiss.BackColor = System.Drawing.Color.White;
			this._chkVordergrundWeiss.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundWeiss.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundWeiss.Location = new System.Drawing.Point(98, 78);
			this._chkVordergrundWeiss.Name = "_chkVordergrundWeiss";
			this._chkVordergrundWeiss.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundWeiss.TabIndex = 8;
			this._chkVordergrundWeiss.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundMagenta
			// 
			this._chkVordergrundMagenta.AutoSize = true;
			this._chkVordergrundMagenta.BackColor = System.Drawing.Color.Fuchsia;
			this._chkVordergrundMagenta.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundMagenta.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundMagenta.Location = new System.Drawing.Point(98, 59);
			this._chkVordergrundMagenta.Name = "_chkVordergrundMagenta";
			this._chkVordergrundMagenta.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundMagenta.TabIndex = 7;
			this._chkVordergrundMagenta.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundCyan
			// 
			this._chkVordergrundCyan.AutoSize = true;
			this._chkVordergrundCyan.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			this._chkVordergrundCyan.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundCyan.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundCyan.Location = new System.Drawing.Point(98, 42);
			this._chkVordergrundCyan.Name = "_chkVordergrundCyan";
			this._chkVordergrundCyan.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundCyan.TabIndex = 6;
			this._chkVordergrundCyan.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundBlau
			// 
			this._chkVordergrundBlau.AutoSize = true;
			this._chkVordergrundBlau.BackColor = System.Drawing.Color.Blue;
			this._chkVordergrundBlau.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundBlau.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundBlau.Location = new System.Drawing.Point(13, 78);
			this._chkVordergrundBlau.Name = "_chkVordergrundBlau";
			this._chkVordergrundBlau.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundBlau.TabIndex = 5;
			this._chkVordergrundBlau.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundGruen
			// 
			this._chkVordergrundGruen.AutoSize = true;
			this._chkVordergrundGruen.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this._chkVordergrundGruen.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundGruen.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundGruen.Location = new System.Drawing.Point(13, 59);
			this._chkVordergrundGruen.Name = "_chkVordergrundGruen";
			this._chkVordergrundGruen.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundGruen.TabIndex = 4;
			this._chkVordergrundGruen.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundRot
			// 
			this._chkVordergrundRot.AutoSize = true;
			this._chkVordergrundRot.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this._chkVordergrundRot.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundRot.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundRot.Location = new System.Drawing.Point(13, 42);
			this._chkVordergrundRot.Name = "_chkVordergrundRot";
			this._chkVordergrundRot.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundRot.TabIndex = 3;
			this._chkVordergrundRot.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundSchwarz
			// 
			this._chkVordergrundSchwarz.AutoSize = true;
			this._chkVordergrundSchwarz.BackColor = System.Drawing.Color.Black;
			this._chkVordergrundSchwarz.Checked = true;
			this._chkVordergrundSchwarz.CheckState = CheckState.Checked;
			this._chkVordergrundSchwarz.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundSchwarz.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundSchwarz.Location = new System.Drawing.Point(13, 25);
			this._chkVordergrundSchwarz.Name = "_chkVordergrundSchwarz";
			this._chkVordergrundSchwarz.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundSchwarz.TabIndex = 2;
			this._chkVordergrundSchwarz.UseVisualStyleBackColor = false;
			// 
			// _chkVordergrundGelb
			// 
			this._chkVordergrundGelb.AutoSize = true;
			this._chkVordergrundGelb.BackColor = System.Drawing.Color.Yellow;
			this._chkVordergrundGelb.FlatStyle = FlatStyle.Flat;
			this._chkVordergrundGelb.ForeColor = System.Drawing.SystemColors.ControlText;
			this._chkVordergrundGelb.Location = new System.Drawing.Point(98, 25);
			this._chkVordergrundGelb.Name = "_chkVordergrundGelb";
			this._chkVordergrundGelb.Size = new System.Drawing.Size(12, 11);
			this._chkVordergrundGelb.TabIndex = 1;
			this._chkVordergrundGelb.UseVisualStyleBackColor = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.groupBox7);
			this.groupBox4.Controls.Add(this.groupBox6);
			this.groupBox4.Controls.Add(this._txtGroesse);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Location = new System.Drawing.Point(12, 196);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(412, 115);
			this.groupBox4.TabIndex = 29;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Größe und Position";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this._txtOffsetY);
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this._txtOffsetX);
			this.groupBox7.Controls.Add(this.label4);
			this.groupBox7.Location = new System.Drawing.Point(248, 24);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(146, 85);
			this.groupBox7.TabIndex = 13;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Offset [%]";
			// 
			// _txtOffsetY
			// 
			this._txtOffsetY.BorderStyle = BorderStyle.None;
			this._txtOffsetY.ElementName = null;
			this._txtOffsetY.Label = this.label5;
			this._txtOffsetY.Location = new System.Drawing.Point(63, 43);
			this._txtOffsetY.Name = "_txtOffsetY";
			this._txtOffsetY.Separator = ' ';
			this._txtOffsetY.ShortcutsEnabled = false;
			this._txtOffsetY.Size = new System.Drawing.Size(44, 13);
			this._txtOffsetY.TabIndex = 6;
			this._txtOffsetY.Text = "0";
			this._txtOffsetY.TextAlign = HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "OffsetY";
			// 
			// _txtOffsetX
			// 
			this._txtOffsetX.BorderStyle = BorderStyle.None;
			this._txtOffsetX.ElementName = null;
			this._txtOffsetX.Label = this.label4;
			this._txtOffsetX.Location = new System.Drawing.Point(63, 24);
			this._txtOffsetX.Name = "_txtOffsetX";
			this._txtOffsetX.Separator = ' ';
			this._txtOffsetX.ShortcutsEnabled = false;
			this._txtOffsetX.Size = new System.Drawing.Size(44, 13);
			this._txtOffsetX.TabIndex = 4;
			this._txtOffsetX.Text = "0";
			this._txtOffsetX.TextAlign = HorizontalAlignment.Center;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "OffsetX";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this._rdPosition_2_2);
			this.groupBox6.Controls.Add(this._rdPosition_2_1);
			this.groupBox6.Controls.Add(this._rdPosition_2_0);
			this.groupBox6.Controls.Add(this._rdPosition_1_2);
			this.groupBox6.Controls.Add(this._rdPosition_1_1);
			this.groupBox6.Controls.Add(this._rdPosition_1_0);
			this.groupBox6.Controls.Add(this._rdPosition_0_2);
			this.groupBox6.Controls.Add(this._rdPosition_0_1);
			this.groupBox6.Controls.Add(this._rdPosition_0_0);
			this.groupBox6.Location = new System.Drawing.Point(144, 24);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(85, 85);
			this.groupBox6.TabIndex = 12;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Position";
			// 
			// _rdPosition_2_2
			// 
			this._rdPosition_2_2.AutoSize = true;
			this._rdPosition_2_2.FlatStyle = FlatStyle.Flat;
			this._rdPosition_2_2.Location = new System.Drawing.Point(55, 61);
			this._rdPosition_2_2.Name = "_rdPosition_2_2";
			this._rdPosition_2_2.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_2_2.TabIndex = 20;
			this._rdPosition_2_2.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_2_1
			// 
			this._rdPosition_2_1.AutoSize = true;
			this._rdPosition_2_1.FlatStyle = FlatStyle.Flat;
			this._rdPosition_2_1.Location = new System.Drawing.Point(35, 61);
			this._rdPosition_2_1.Name = "_rdPosition_2_1";
			this._rdPosition_2_1.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_2_1.TabIndex = 19;
			this._rdPosition_2_1.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_2_0
			// 
			this._rdPosition_2_0.AutoSize = true;
			this._rdPosition_2_0.FlatStyle = FlatStyle.Flat;
			this._rdPosition_2_0.Location = new System.Drawing.Point(15, 61);
			this._rdPosition_2_0.Name = "_rdPosition_2_0";
			this._rdPosition_2_0.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_2_0.TabIndex = 18;
			this._rdPosition_2_0.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_1_2
			// 
			this._rdPosition_1_2.AutoSize = true;
			this._rdPosition_1_2.FlatStyle = FlatStyle.Flat;
			this._rdPosition_1_2.Location = new System.Drawing.Point(55, 42);
			this._rdPosition_1_2.Name = "_rdPosition_1_2";
			this._rdPosition_1_2.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_1_2.TabIndex = 17;
			this._rdPosition_1_2.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_1_1
			// 
			this._rdPosition_1_1.AutoSize = true;
			this._rdPosition_1_1.FlatStyle = FlatStyle.Flat;
			this._rdPosition_1_1.Location = new System.Drawing.Point(35, 42);
			this._rdPosition_1_1.Name = "_rdPosition_1_1";
			this._rdPosition_1_1.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_1_1.TabIndex = 16;
			this._rdPosition_1_1.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_1_0
			// 
			this._rdPosition_1_0.AutoSize = true;
			this._rdPosition_1_0.FlatStyle = FlatStyle.Flat;
			this._rdPosition_1_0.Location = new System.Drawing.Point(15, 42);
			this._rdPosition_1_0.Name = "_rdPosition_1_0";
			this._rdPosition_1_0.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_1_0.TabIndex = 15;
			this._rdPosition_1_0.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_0_2
			// 
			this._rdPosition_0_2.AutoSize = true;
			this._rdPosition_0_2.FlatStyle = FlatStyle.Flat;
			this._rdPosition_0_2.Location = new System.Drawing.Point(55, 23);
			this._rdPosition_0_2.Name = "_rdPosition_0_2";
			this._rdPosition_0_2.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_0_2.TabIndex = 14;
			this._rdPosition_0_2.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_0_1
			// 
			this._rdPosition_0_1.AutoSize = true;
			this._rdPosition_0_1.FlatStyle = FlatStyle.Flat;
			this._rdPosition_0_1.Location = new System.Drawing.Point(35, 23);
			this._rdPosition_0_1.Name = "_rdPosition_0_1";
			this._rdPosition_0_1.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_0_1.TabIndex = 13;
			this._rdPosition_0_1.UseVisualStyleBackColor = true;
			// 
			// _rdPosition_0_0
			// 
			this._rdPosition_0_0.AutoSize = true;
			this._rdPosition_0_0.Checked = true;
			this._rdPosition_0_0.FlatStyle = FlatStyle.Flat;
			this._rdPosition_0_0.Location = new System.Drawing.Point(15, 23);
			this._rdPosition_0_0.Name = "_rdPosition_0_0";
			this._rdPosition_0_0.Size = new System.Drawing.Size(13, 12);
			this._rdPosition_0_0.TabIndex = 12;
			this._rdPosition_0_0.TabStop = true;
			this._rdPosition_0_0.UseVisualStyleBackColor = true;
			// 
			// _txtGroesse
			// 
			this._txtGroesse.BorderStyle = BorderStyle.None;
			this._txtGroesse.ElementName = null;
			this._txtGroesse.Label = this.label3;
			this._txtGroesse.Location = new System.Drawing.Point(74, 24);
			this._txtGroesse.Name = "_txtGroesse";
			this._txtGroesse.Separator = ' ';
			this._txtGroesse.ShortcutsEnabled = false;
			this._txtGroesse.Size = new System.Drawing.Size(44, 13);
			this._txtGroesse.TabIndex = 2;
			this._txtGroesse.Text = "50";
			this._txtGroesse.TextAlign = HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Größe [%]";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox2.Controls.Add(this._txtZeichensatzFuerSignaturen);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this._btnSelectFontVerzeichnis);
			this.groupBox2.Controls.Add(this._txtFontVerzeichnis);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Location = new System.Drawing.Point(12, 108);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(411, 80);
			this.groupBox2.TabIndex = 28;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Schriftart";
			// 
			// _txtZeichensatzFuerSignaturen
			// 
			this._txtZeichensatzFuerSignaturen.DropDownStyle = ComboBoxStyle.DropDownList;
			this._txtZeichensatzFuerSignaturen.FlatStyle = FlatStyle.Flat;
			this._txtZeichensatzFuerSignaturen.FormattingEnabled = true;
			this._txtZeichensatzFuerSignaturen.Location = new System.Drawing.Point(106, 45);
			this._txtZeichensatzFuerSignaturen.Name = "_txtZeichensatzFuerSignaturen";
			this._txtZeichensatzFuerSignaturen.Size = new System.Drawing.Size(147, 21);
			this._txtZeichensatzFuerSignaturen.TabIndex = 37;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 36;
			this.label1.Text = "Schriftart";
			// 
			// _btnSelectFontVerzeichnis
			// 
			this._btnSelectFontVerzeichnis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this._btnSelectFontVerzeichnis.Cursor = Cursors.Hand;
			this._btnSelectFontVerzeichnis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			this._btnSelectFontVerzeichnis.FlatAppearance.BorderSize = 0;
			this._btnSelectFontVerzeichnis.FlatStyle = FlatStyle.Flat;
			this._btnSelectFontVerzeichnis.Image = ((System.Drawing.Image)(resources.GetObject("_btnSelectFontVerzeichnis.Image")));
			this._btnSelectFontVerzeichnis.Location = new System.Drawing.Point(379, 17);
			this._btnSelectFontVerzeichnis.Name = "_btnSelectFontVerzeichnis";
			this._btnSelectFontVerzeichnis.Size = new System.Drawing.Size(18, 18);
			this._btnSelectFontVerzeichnis.TabIndex = 35;
			this._btnSelectFontVerzeichnis.TextImageRelation = TextImageRelation.ImageAboveText;
			this._btnSelectFontVerzeichnis.UseVisualStyleBackColor = true;
			this._btnSelectFontVerzeichnis.Click += new EventHandler(this.BtnSelectFontVerzeichnis);
			// 
			// _txtFontVerzeichnis
			// 
			this._txtFontVerzeichnis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._txtFontVerzeichnis.BorderStyle = BorderStyle.None;
			this._txtFontVerzeichnis.ElementName = null;
			this._txtFontVerzeichnis.Label = this.label2;
			this._txtFontVerzeichnis.Location = new System.Drawing.Point(106, 22);
			this._txtFontVerzeichnis.Name = "_txtFontVerzeichnis";
			this._txtFontVerzeichnis.Separator = ' ';
			this._txtFontVerzeichnis.ShortcutsEnabled = false;
			this._txtFontVerzeichnis.Size = new System.Drawing.Size(267, 13);
			this._txtFontVerzeichnis.TabIndex = 2;
			this._txtFontVerzeichnis.TextChanged += new EventHandler(this.FontVerzeichnisTextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Font Verzeichnis";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox3.Controls.Add(this._rdKombinationAusTextUndBildautor);
			this.groupBox3.Controls.Add(this._rdBildautorVerwenden);
			this.groupBox3.Controls.Add(this._rdTextDerSignatur);
			this.groupBox3.Controls.Add(this._txtTextDerSignatur);
			this.groupBox3.Location = new System.Drawing.Point(12, 15);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(412, 85);
			this.groupBox3.TabIndex = 27;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Text";
			// 
			// _rdKombinationAusTextUndBildautor
			// 
			this._rdKombinationAusTextUndBildautor.AutoSize = true;
			this._rdKombinationAusTextUndBildautor.FlatStyle = FlatStyle.Flat;
			this._rdKombinationAusTextUndBildautor.Location = new System.Drawing.Point(18, 60);
			this._rdKombinationAusTextUndBildautor.Name = "_rdKombinationAusTextUndBildautor";
			this._rdKombinationAusTextUndBildautor.Size = new System.Drawing.Size(191, 17);
			this._rdKombinationAusTextUndBildautor.TabIndex = 5;
			this._rdKombinationAusTextUndBildautor.TabStop = true;
			this._rdKombinationAusTextUndBildautor.Text = "Kombination aus Text und Bildautor";
			this._rdKombinationAusTextUndBildautor.UseVisualStyleBackColor = true;
			// 
			// _rdBildautorVerwenden
			// 
			this._rdBildautorVerwenden.AutoSize = true;
			this._rdBildautorVerwenden.Checked = true;
			this._rdBildautorVerwenden.FlatStyle = FlatStyle.Flat;
			this._rdBildautorVerwenden.Location = new System.Drawing.Point(18, 39);
			this._rdBildautorVerwenden.Name = "_rdBildautorVerwenden";
			this._rdBildautorVerwenden.Size = new System.Drawing.Size(125, 17);
			this._rdBildautorVerwenden.TabIndex = 4;
			this._rdBildautorVerwenden.TabStop = true;
			this._rdBildautorVerwenden.Text = "Bild-Autor verwenden";
			this._rdBildautorVerwenden.UseVisualStyleBackColor = true;
			// 
			// _rdTextDerSignatur
			// 
			this._rdTextDerSignatur.AutoSize = true;
			this._rdTextDerSignatur.FlatStyle = FlatStyle.Flat;
			this._rdTextDerSignatur.Location = new System.Drawing.Point(18, 22);
			this._rdTextDerSignatur.Name = "_rdTextDerSignatur";
			this._rdTextDerSignatur.Size = new System.Drawing.Size(13, 12);
			this._rdTextDerSignatur.TabIndex = 3;
			this._rdTextDerSignatur.TabStop = true;
			this._rdTextDerSignatur.UseVisualStyleBackColor = true;
			// 
			// _txtTextDerSignatur
			// 
			this._txtTextDerSignatur.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._txtTextDerSignatur.BorderStyle = BorderStyle.None;
			this._txtTextDerSignatur.ElementName = null;
			this._txtTextDerSignatur.Label = null;
			this._txtTextDerSignatur.Location = new System.Drawing.Point(38, 22);
			this._txtTextDerSignatur.Name = "_txtTextDerSignatur";
			this._txtTextDerSignatur.Separator = ' ';
			this._txtTextDerSignatur.ShortcutsEnabled = false;
			this._txtTextDerSignatur.Size = new System.Drawing.Size(338, 13);
			this._txtTextDerSignatur.TabIndex = 2;
			this._txtTextDerSignatur.TextChanged += new EventHandler(this.TextDerSignaturTextChanged);
			// 
			// DlgOptionClassicSignatur
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(447, 550);
			this.Controls.Add(this._groupAll);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOptionClassicSignatur";
			this.Text = "dlgOption1";
			this._groupAll.ResumeLayout(false);
			this._groupLinkLizenz.ResumeLayout(false);
			this._groupLinkLizenz.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
