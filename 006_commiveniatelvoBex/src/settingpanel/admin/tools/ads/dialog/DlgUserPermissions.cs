/*
 * Shows a modal dialog with four checked lists: classic functions, classic visibility groups,
 * combined web and app functions, and web visibility groups. Built with a login, the dialog fills
 * the lists from that user's stored rights, and accepting writes each differing entry back through
 * Core. Built without a login, the lists start unchecked or are refilled from a decoded signature,
 * and accepting turns the checked state into a signature string held in a hidden label. The static
 * wrappers pick one of these modes, optionally load a signature, and map the dialog result to a
 * return value. UpdateSignature keeps its input in a static field so it can hand the input back on
 * Cancel.
 */
using System;
using System.Windows.Forms;
using com.mivenia.core;
using com.mivenia.core.permission;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.telvoBex.settingpanel.admin.permission;
using System.ServiceProcess;
using System.Drawing;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.ads.dialog
{
   /// <summary>
   /// Dialog zum Setzen der mivenia-Rechte
   ///	<para>Dieser Dialog wird verwendet, um Berechtigungen von Usern zu verwalten oder Signaturen zu erstellen.</para>
   /// <para>Die Methoden EditUserPermissions, UpdateUserPermissions, CreateSignature und UpdateSignature sind Wrapper-Methoden für den DlgUserPermissions.
   /// Sie initialisieren den Dialog und führen ihn anschließend aus.</para>
   /// <para>Methode EditUserPermissions: initialisiert den Dialog für die Verwaltung der Berechtigungen von User.</para>
   /// <para>Methode UpdateUserPermissions: übernimmt eine Signatur und setzt die Berechtigungen des Users ohne Anzeige des Dialogs.</para>
   /// <para>Methode CreateSignature: initialisiert den Dialog für die Erstellung von Signaturen.</para>
   /// <para>Methode UpdateSignature: initialisiert den Dialog für die Erstellung von Signaturen und lädt die übergebene Signatur.</para> 
   /// </summary>
   public class DlgUserPermissions : Form
   {
      /// <summary>
      /// Shared by all instances; every method opens a tracer on it for the span of its body.
      /// </summary>
      private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUserPermissions));
      /// <summary>
      /// Null in the signature-only mode, because the parameterless constructor never assigns it.
      /// </summary>
      private readonly string _login;
      /// <summary>
      /// Chooses what accepting does: true builds a signature from the lists, false writes the
      /// lists to the user given by _login.
      /// </summary>
      private readonly bool _createSignatureOnly;
      /// <summary>
      /// Static, so it holds the input of the most recent UpdateSignature call across all
      /// instances; UpdateSignature returns it when the dialog is cancelled.
      /// </summary>
      private static string _signatureInput;
      /// <summary>
      /// Assigned its texts in UpdateTooltips, which OnLoad calls.
      /// </summary>
      private readonly ToolTip _formToolTip = new ToolTip();

      #region UI-Controls
      private System.ComponentModel.IContainer components;
      private TabControl tabControl1;
      private TabPage tabClassic;
      private TabPage tabWeb;
      private Button _btnClose;
      private SplitContainer splitContainer1;
      private Label label1;
      private CheckedListBox _lstPermissionsClassic;
      private CheckedListBox _lstVisibilityGroupsClassic;
      private Label label2;
      /// <summary>
      /// Hidden in the designer and used only as storage: Signature reads it, BtnCloseClick and
      /// Ctrl+C fill it, and the login constructor sets it from the stored rights.
      /// </summary>
      private Label _lblMiveniaSignature;
      /// <summary>
      /// Hidden until F9 is pressed; Enter decodes its text into the lists and Escape hides it
      /// again.
      /// </summary>
      private TextBox _txtSignature;
      private SplitContainer splitContainer2;
      private Label label3;
      private CheckedListBox _lstPermissionsWeb;
      private CheckedListBox _lstVisibilityGroupsWeb;
      private Label label4;
      private Button _btnCheckAllClassicFunctions;
      private Button _btnCheckNoneClassicFunctions;
      private Button _btnCheckNonClassicVisibilityGroups;
      private Button _btnCheckAllClassicVisibilityGroups;
      private Button _btnCheckNonWebFunctions;
      private Button _btnCheckAllWebFunctions;
      private Button _btnCheckAllVisibilityGroupsWeb;
      private Button _btnCheckNoneVisibilityGroupsWeb;
      /// <summary>
      /// Closes the dialog with DialogResult.Abort, which UpdateSignature maps to a single space.
      /// </summary>
      private LinkLabel _llDeleteAll;
      private Button _btnCancel;
      #endregion

      /// <summary>
      /// Statische Methode zum Bearbeiten der für einen User ersichtlichen Funktionen und Sichtbarkeitsgruppen.
      /// <para>Öffnet ein Modales Fenster DlgUserPermissions</para>
      /// </summary>
      /// <param name="userLogin">Der Login des anvisierten Benutzers</param>
      public static void EditUserPermissions(string userLogin)
      {
         // The tracer is disposed when the using block ends, which is after ShowDialog has
         // returned.
         using (LogManager.GetTracer(Logger))
         {
            DlgUserPermissions dlg = new DlgUserPermissions(userLogin);
            // The result is ignored because the rights are already written inside BtnCloseClick
            // before the dialog closes with OK.
            dlg.ShowDialog();
         }
      }

      /// <summary>
      /// Statische Methode zum Aktaulisieren der für einen User ersichtlichen Funktionen und Sichtbarkeitsgruppen.
      /// <para>Der Dialog wird dabei nicht angezeigt.</para>
      /// </summary>
      /// <param name="userLogin">Der Login des anvisierten Benutzers</param>
      /// <param name="signature">Die zu ladende Signatur</param>
      /// <returns>Gibt bei einer Änderung am User True zurück</returns>
      public static bool UpdateUserPermissions(string userLogin, string signature)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Uses the signature-only constructor, so _login stays null, and the form is never
            // shown, so OnLoad and its CheckOnClick setup never run.
            DlgUserPermissions dlg = new DlgUserPermissions();
            // Any decoded part that comes back empty leaves its list empty, and UpdateRightsOfUser
            // then has nothing to compare or change for that part.
            dlg.ReloadSignature(signature);
            // Compares the decoded checks with the user's stored state and writes only the
            // differences; it returns true when at least one setter was called.
            return dlg.UpdateRightsOfUser(userLogin);
         }
      }

      /// <summary>
      /// Statische Methode zum Erstellen einer Signatur.
      /// </summary>
      /// <param name="groupName">Der Gruppenname kann an den Titel des Dialogfensters angehängt werden. Dies wird verwendet, wenn mehrere Gruppen geändert werden sollen.</param>
      /// <returns>Gibt die erstellte Signatur zurück</returns>
      public static string CreateSignature(string groupName)
      {
         using (LogManager.GetTracer(Logger))
         {
            DlgUserPermissions dlg = new DlgUserPermissions();
            // A null or empty group name leaves the title as the constructor set it.
            if (!string.IsNullOrEmpty(groupName))
            {
               dlg.Text += " - Gruppe " + groupName;
            }

            // Cancel, Abort from the delete link, and any other non-OK result all give
            // string.Empty. On OK, BtnCloseClick has just rebuilt the signature from the lists.
            return (dlg.ShowDialog() == DialogResult.OK) ? dlg.Signature : string.Empty;
         }
      }

      /// <summary>
      /// Statische Methode zum Updaten einer Signatur.
      /// </summary>
      /// <param name="signature">Die zu ladende Signatur</param>
      /// <param name="groupName">Der Gruppenname kann an den Titel des Dialogfensters angehängt werden. Dies wird verwendet, wenn mehrere Gruppen geändert werden sollen.</param>
      /// <returns>Gibt die erstellte Signatur zurück</returns>
      public static string UpdateSignature(string signature, string groupName)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Stored before the dialog runs so the Cancel branch below can return the input
            // unchanged.
            _signatureInput = signature;
            DlgUserPermissions dlg = new DlgUserPermissions();
            if (!string.IsNullOrEmpty(groupName))
            {
               dlg.Text += " - Gruppe " + groupName;
            }

            // Called after construction because it clears the lists the constructor filled and
            // refills them from the signature.
            dlg.ReloadSignature(signature);
            DialogResult dialogResult = dlg.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
               return dlg.Signature;
            }

            // Cancel, including Escape and the Cancel button, returns the original signature. Any
            // other result, such as Abort from the delete link, returns a single space, which a
            // caller can tell apart from both an empty and an unchanged signature.
            return dialogResult == DialogResult.Cancel ? _signatureInput : " ";
         }
      }

      /// <summary>
      /// Konstruktor für Erstellung von Signatur.
      /// <para>Fügt den Checkboxen die jeweiligen Permissions hinzu.</para>
      /// </summary>
      protected DlgUserPermissions()
      {
         using (LogManager.GetTracer(Logger))
         {
            InitializeComponent();

            // Makes BtnCloseClick build a signature instead of writing rights, and makes Enter in
            // the signature box use ReloadSignature.
            _createSignatureOnly = true;
            // CheckOnClick and the tooltips are set in OnLoad, so they only apply when the dialog
            // is actually shown.
            this.Load += this.OnLoad;
            KeyDown += OnKeyDown;
            _txtSignature.KeyDown += OnSignatureKeyDown;

            Text = "Konfiguration der Berechtigungen";

            // Every entry starts unchecked; the item order here fixes the bit positions that the
            // signature helper reads later.
            foreach (string function in Permission.Permissions)
            {
               _lstPermissionsClassic.Items.Add(function, false);
            }

            // Alle sichtbaren Gruppen kommen in die CheckedListBox.
            foreach (string group in Core.VisibilityGroups)
            {
               _lstVisibilityGroupsClassic.Items.Add(group, false);
            }


            // The web list holds the web permissions followed by the app permissions.
            // ReloadSignature later fills the same list from Permission.WebAndAppPermissions by
            // position, so the decoded array is matched against that list's order.
            foreach (string function in Permission.WebPermissions)
            {
               _lstPermissionsWeb.Items.Add(function, false);
            }
            foreach (string function in Permission.AppPermissions)
            {
               _lstPermissionsWeb.Items.Add(function, false);
            }

            // Alle sichtbaren Gruppen kommen in die CheckedListBox.
            foreach (string group in Core.VisibilityGroups)
            {
               _lstVisibilityGroupsWeb.Items.Add(group, false);
            }

            // Signatur löschen
            _lblMiveniaSignature.Text = "";
         }
      }

      /// <summary>
      /// Konstruktor für Erstellung von Signatur des speziellen Benutzers.
      /// <para>Fügt den Checkboxen die jeweiligen Permissions hinzu und prüft, welche User haben.</para>
      /// </summary>
      /// <param name="login">Der Login des anvisierten Benutzers</param>
      protected DlgUserPermissions(string login)
      {
         // Unlike the other constructor, this one fills only the lists matching the login's
         // account types; the rest stay empty.
         using (LogManager.GetTracer(Logger))
         {
            InitializeComponent();
            this.Load += OnLoad;
            _createSignatureOnly = false;
            KeyDown += OnKeyDown;
            _txtSignature.KeyDown += OnSignatureKeyDown;

            _login = login;

            // A login can be both kinds, in which case both tabs are filled and both tags are
            // appended to the title.
            bool web = Core.IsWebuserLogin(_login);
            bool classic = Core.IsClassicUserLogin(_login);

            // Überschrift anpassen
            Text = "Berechtigungen - " + login;
            if (classic) Text += " [Classic]";
            if (web) Text += " [Web]";

            // bereits gesetzte Funktionen anzeigen
            if (classic)
            {
               foreach (string function in Permission.Permissions)
               {
                  // Each checkbox starts from the user's currently stored right, so
                  // UpdateRightsOfUser only writes entries the operator toggles.
                  bool check = Core.HasClassicUserPermission(_login, function);
                  _lstPermissionsClassic.Items.Add(function, check);
               }

               // Alle sichtbaren Gruppen kommen in die CheckedListBox.
               foreach (string group in Core.VisibilityGroups)
               {
                  bool check = Core.HasClassicUserVisibilityGroup(_login, group);
                  _lstVisibilityGroupsClassic.Items.Add(group, check);
               }
            }

            if (web)
            {
               foreach (string function in Permission.WebPermissions)
               {
                  // Web permissions are checked against the web store and app permissions against
                  // the app store, although UpdateRightsOfUser writes both through
                  // SetWebuserPermission.
                  bool check = Core.HasWebuserPermission(_login, function);
                  _lstPermissionsWeb.Items.Add(function, check);
               }
               foreach (string function in Permission.AppPermissions)
               {
                  bool check = Core.HasAppuserPermission(_login, function);
                  _lstPermissionsWeb.Items.Add(function, check);
               }

               // Alle sichtbaren Gruppen kommen in die CheckedListBox.
               foreach (string group in Core.VisibilityGroups)
               {
                  bool check = Core.HasWebuserVisibilityGroup(_login, group);
                  _lstVisibilityGroupsWeb.Items.Add(group, check);
               }
            }

            // Holds the signature of the stored rights at construction time. In this mode
            // BtnCloseClick does not recompute it, so Signature keeps returning this value after
            // edits.
            _lblMiveniaSignature.Text = PermissionSignature.GetPermissionSignature(login, classic);
         }
      }

      /// <summary>
      /// Diese Methode übernimmt die aktuell ermittelte Signatur.
      /// </summary>
      /// <param name="signature">Die Signatur</param>
      public void ReloadSignatureForUser(string signature)
      {
         // Rebuilds the lists for _login's account types from a signature entered with F9, without
         // writing anything to the user.
         using (LogManager.GetTracer(Logger))
         {
            // All four lists are cleared first, so a list whose decoded part is empty, or whose
            // account type the login lacks, ends up empty.
            _lstVisibilityGroupsWeb.Items.Clear();
            _lstPermissionsWeb.Items.Clear();

            _lstVisibilityGroupsClassic.Items.Clear();
            _lstPermissionsClassic.Items.Clear();

            int i = 0;
            bool[] checks;

            // wenn User dann alle Funktionen hinzufügen.
            if (!string.IsNullOrEmpty(_login) && Core.IsWebuserLogin(_login))
            {
               // A null or empty _login skips the web part entirely because of the guard above.
               i = 0;

               // gesetzte Sichtbarkeitsgruppen anzeigen
               checks = PermissionSignature.GetWebVisibilityForSignature(signature);

               // The permissions are decoded only when the visibility part is not empty, so an
               // empty visibility part leaves both web lists empty.
               if (checks.Length != 0)
               {
                  foreach (string group in Core.VisibilityGroups)
                  {
                     // checks is read by position, so it must follow the order of
                     // Core.VisibilityGroups and have at least as many entries as there are
                     // groups.
                     _lstVisibilityGroupsWeb.Items.Add(group, checks[i]);
                     i++;
                  }

                  i = 0;

                  // gesetzte Funktionen anzeigen
                  checks = PermissionSignature.GetWebPermissionsForSignature(signature);
                  if (checks.Length != 0)
                  {
                     foreach (string function in Permission.WebAndAppPermissions)
                     {
                        _lstPermissionsWeb.Items.Add(function, checks[i]);
                        i++;
                     }
                  }
               }
            }

            // wenn User dann alle Funktionen hinzufügen.
            if (Core.IsClassicUserLogin(_login))
            {
               // The classic lists are refilled only when Core reports _login as a classic login.
               i = 0;

               // gesetzte Sichtbarkeitsgruppen anzeigen
               checks = PermissionSignature.GetClassicVisibilityForSignature(signature);

               // Returning here leaves both classic lists empty. Nothing follows the classic
               // block, so no other work is skipped.
               if (checks.Length == 0) return;

               foreach (string group in Core.VisibilityGroups)
               {
                  _lstVisibilityGroupsClassic.Items.Add(group, checks[i]);
                  i++;
               }

               i = 0;

               // gesetzte Funktionen anzeigen
               checks = PermissionSignature.GetClassicPermissionsForSignature(signature);
               // An empty permissions part leaves only the classic function list empty; the
               // visibility groups added above remain.
               if (checks.Length == 0) return;

               foreach (string function in Permission.Permissions)
               {
                  // As above, each entry takes the flag at its position in Permission.Permissions,
                  // so the decoded array must cover that whole list.
                  _lstPermissionsClassic.Items.Add(function, checks[i]);
                  i++;
               }


            }
         }
      }

      /// <summary>
      /// Nach Load des Dialogs wird das Editieren von einer oder mehreren Checkboxen pro Klick erlaubt.
      /// </summary>
      /// <param name="sender">EventHandler</param>
      /// <param name="e">EventArgs</param>
      private void OnLoad(object sender, EventArgs e)
      {
         // Items become toggleable with a single click only once the form has loaded.
         // UpdateUserPermissions never shows its dialog, so this setup never runs there.
         using (LogManager.GetTracer(Logger))
         {
            _lstPermissionsClassic.CheckOnClick = true;
            _lstVisibilityGroupsClassic.CheckOnClick = true;
            _lstPermissionsWeb.CheckOnClick = true;
            _lstVisibilityGroupsWeb.CheckOnClick = true;
            // ShowAlways lets the tips appear even when the form is not the active window.
            _formToolTip.ShowAlways = true;
            UpdateTooltips();
         }
      }

      private void UpdateTooltips()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Clearing first keeps repeated calls from leaving earlier texts behind.
            _formToolTip.RemoveAll();
            // Only the four classic-tab buttons get tips here; the web-tab buttons have none.
            _formToolTip.SetToolTip(_btnCheckAllClassicFunctions, "alle auswählen");
            _formToolTip.SetToolTip(_btnCheckNoneClassicFunctions, "alle abwählen");

            _formToolTip.SetToolTip(_btnCheckAllClassicVisibilityGroups, "alle auswählen");
            _formToolTip.SetToolTip(_btnCheckNonClassicVisibilityGroups, "alle abwählen");
         }
      }

      /// <summary>
      /// Decodes each of the four parts independently and refills all four lists, whatever the
      /// login's account type. It does not write to any user.
      /// </summary>
      public void ReloadSignature(string signature)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Clearing first means a part that decodes to an empty array leaves its list empty
            // instead of keeping the previous entries.
            _lstVisibilityGroupsWeb.Items.Clear();
            _lstPermissionsWeb.Items.Clear();

            _lstVisibilityGroupsClassic.Items.Clear();
            _lstPermissionsClassic.Items.Clear();

            int i = 0;
            bool[] checks;

            i = 0;

            // gesetzte Sichtbarkeitsgruppen anzeigen
            checks = PermissionSignature.GetWebVisibilityForSignature(signature);

            // Unlike ReloadSignatureForUser, an empty visibility part does not stop the web
            // permissions from being decoded below.
            if (checks.Length != 0)
            {
               foreach (string group in Core.VisibilityGroups)
               {
                  _lstVisibilityGroupsWeb.Items.Add(group, checks[i]);
                  i++;
               }
            }

            i = 0;

            // gesetzte Funktionen anzeigen
            checks = PermissionSignature.GetWebPermissionsForSignature(signature);
            if (checks.Length != 0)
            {
               // The decoded flags are matched to Permission.WebAndAppPermissions by index, so
               // that list's order and length decide which function gets which flag.
               foreach (string function in Permission.WebAndAppPermissions)
               {
                  _lstPermissionsWeb.Items.Add(function, checks[i]);
                  i++;
               }
            }

            i = 0;

            // gesetzte Sichtbarkeitsgruppen anzeigen
            checks = PermissionSignature.GetClassicVisibilityForSignature(signature);

            if (checks.Length != 0)
            {
               foreach (string group in Core.VisibilityGroups)
               {
                  _lstVisibilityGroupsClassic.Items.Add(group, checks[i]);
                  i++;
               }
            }

            i = 0;

            // gesetzte Funktionen anzeigen
            checks = PermissionSignature.GetClassicPermissionsForSignature(signature);
            // Each of the four parts is guarded on its own, so a signature with only classic data
            // leaves the web lists empty and fills the classic ones.
            if (checks.Length != 0)
            {
               foreach (string function in Permission.Permissions)
               {
                  _lstPermissionsClassic.Items.Add(function, checks[i]);
                  i++;
               }
            }
         }
      }

      /// <summary>
      /// Methode verlässt mit der Escape-Taste den DlgUserPermissions.
      /// </summary>
      private void OnCancel()
      {
         using (LogManager.GetTracer(Logger))
         {
            // Setting DialogResult before Close makes ShowDialog return Cancel, which
            // UpdateSignature maps back to its input signature.
            DialogResult = DialogResult.Cancel;
            Close();
         }
      }

      /// <summary>
      /// Methode reagiert auf Tastendruck.
      /// <para>Es wird auf "F1" (Help) oder "Esc" (Abbrechen) reagiert.</para>
      /// </summary>
      /// <param name="sender">EventHandler</param>
      /// <param name="e">KeyEventArgs </param>
      private void OnKeyDown(object sender, KeyEventArgs e)
      {
         // The designer sets KeyPreview, so these keys reach this handler even while a list or the
         // signature box has focus.
         using (LogManager.GetTracer(Logger))
         {
            if (e.KeyCode == Keys.Escape)
            {
               OnCancel();
            }
            // F9 reveals the hidden signature box so a signature can be typed and applied with
            // Enter.
            if (e.KeyCode == Keys.F9)
            {
               _txtSignature.Visible = true;
            }
            if ((e.KeyCode == Keys.C) && (e.Control))
            {
               // The signature is built from the current checkboxes only when the label is empty.
               // Once it holds text, it is copied as is and not rebuilt from later checkbox
               // changes.
               if (string.IsNullOrEmpty(_lblMiveniaSignature.Text))
               {
                  _lblMiveniaSignature.Text = PermissionSignatureHelper.GetPermissionSignature(_lstPermissionsClassic, _lstVisibilityGroupsClassic, _lstPermissionsWeb, _lstVisibilityGroupsWeb);
               }
               // If the helper also returns an empty string, the clipboard is cleared instead of
               // being set to empty text.
               if (!string.IsNullOrEmpty(_lblMiveniaSignature.Text))
               {
                  Clipboard.SetText(_lblMiveniaSignature.Text);
               }
               else
               {
                  Clipboard.Clear();
               }
            }

            if (e.KeyCode == Keys.F1)
            {
               // Opens the help page for this dialog.
               DlgCfgManager.OnHelp("ads.htm");
            }
         }
      }

      /// <summary>
      /// Methode reagiert auf Tastendruck.
      /// <para>Es wird auf "Esc" (Abbrechen) oder "Enter" (OK) reagiert.</para>
      /// </summary>
      /// <param name="sender">EventHandler</param>
      /// <param name="e">KeyEventArgs </param>
      private void OnSignatureKeyDown(object sender, KeyEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Escape hides the box without applying its text.
            if (e.KeyCode == Keys.Escape)
            {
               _txtSignature.Visible = false;
            }
            if (e.KeyCode == Keys.Return)
            {
               // In the signature-only dialog the text is loaded through ReloadSignature, which
               // refills all four lists. Otherwise ReloadSignatureForUser refills only the lists
               // for _login's account type.
               if (_createSignatureOnly) ReloadSignature(_txtSignature.Text);
               else ReloadSignatureForUser(_txtSignature.Text);
               // The box is hidden after its text has been applied to the lists.
               _txtSignature.Visible = false;
            }
         }
      }

      #region Öffentliche Eigenschaften

      /// <summary>
      /// Eigenschaft des Dialogtitels.
      /// </summary>
      public sealed override string Text
      {
         // Sealing the override means the Text assignments in the constructors cannot reach an
         // override in a derived class.
         get { return base.Text; }
         set { base.Text = value; }
      }

      /// <summary>
      /// Eigenschaft der Signatur.
      /// </summary>
      public string Signature
      {
         // Returns whatever the hidden label holds: the built signature in signature-only mode,
         // the stored-rights signature in login mode, or empty when nothing has filled it.
         get { return _lblMiveniaSignature.Text; }
      }
      #endregion

      /// <summary>
      /// Eigenschaft, ob der Benutzer im Classic Berechtigungen besitzt.
      /// </summary>
      private bool HasClassicPermissions
      {
         // Used only when the login has no account of either kind, to decide whether to log that
         // the checked rights were dropped.
         get { return _lstPermissionsClassic.CheckedItems.Count > 0; }
      }

      /// <summary>
      /// Eigenschaft, ob der Benutzer in Classic Sichtbarkeitsgruppen besitzt.
      /// </summary>
      private bool HasClassicVisibilityGroup
      {
         get { return _lstVisibilityGroupsClassic.CheckedItems.Count > 0; }
      }

      /// <summary>
      /// Eigenschaft, ob der User in MiveniaWeb Berechtigungen besitzt.
      /// </summary>
      private bool HasWebPermissions
      {
         get { return _lstPermissionsWeb.CheckedItems.Count > 0; }
      }

      /// <summary>
      /// Eigenschaft, ob der User in MiveniaWeb Sichtbarkeitsgruppen besitzt.
      /// </summary>
      private bool HasWebVisibilityGroup
      {
         get { return _lstVisibilityGroupsWeb.CheckedItems.Count > 0; }
      }

      /// <summary>
      /// Methode ob bei einer CheckedListBox mindestens ein Item selektiert ist 
      /// </summary>
      /// <param name="lst">Die CheckedListBox</param>
      /// <returns>True wenn kein Element vorhanden wird oder einmal als aktiviert geteset wurde.</returns>
      private static bool IsEmptyOrHasAtleastOneItemChecked(CheckedListBox lst)
      {
         // An empty list counts as satisfied, so no removal is logged for a part that was never
         // filled. For example, three items with none checked returns false.
         if (lst.Items.Count == 0) return true;

         foreach (object o in lst.Items)
         {
            // Returns at the first item found among the checked items, which amounts to at least
            // one checked item.
            if (lst.CheckedItems.Contains(o)) return true;
         }
         return false;
      }

      /// <summary>
      /// Methode zur Änderung der ausgewählten Permissions.
      /// </summary>
      /// <param name="login">Der Login des anvisierten Benutzers</param>
      /// <returns>True wenn Änderungen vorgenommen wurden, ansonsten False</returns>
      private bool UpdateRightsOfUser(string login)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Set by any of the four loops below and returned at the end, so one changed entry
            // anywhere makes the result true.
            bool changed = false;

            bool changedLoop;

            // Both flags are read once. A login that is both kinds runs both update blocks below.
            bool classicUser = Core.IsClassicUserLogin(login);
            bool webUser = Core.IsWebuserLogin(login);

            if (classicUser)
            {
               // Classic: einzelne Funktionen updaten
               changedLoop = false;
               // This only logs. The loop below still unchecks every stored right because each
               // item compares false against the store.
               if (!IsEmptyOrHasAtleastOneItemChecked(_lstPermissionsClassic))
               {
                  Logger.DebugFormat("Es werden alle Berechtigungen für Classic User {0} entfernt!", login);
               }
               // An item is written only when its checkbox differs from Core's stored state. For
               // example, a stored function that is still checked calls no setter and leaves
               // changed false.
               foreach (object o in _lstPermissionsClassic.Items)
               {
                  bool perm = _lstPermissionsClassic.CheckedItems.Contains(o);
                  if (Core.HasClassicUserPermission(login, o.ToString()) != perm)
                  {
                     Core.SetClassicUserPermission(login, o.ToString(), perm);
                     Logger.DebugFormat("Aktualisiere Berechtigungen für Classic User {0}: {1} --> {2}", login, o.ToString(), perm);
                     changedLoop = changed = true;
                  }
               }
               // One summary line per list, logged only if at least one entry in that list was
               // written.
               if (changedLoop) Logger.InfoFormat("Aktualisiere Berechtigungen für Classic User {0}", login);

               // Classic: einzelne Gruppen updaten
               changedLoop = false;
               if (!IsEmptyOrHasAtleastOneItemChecked(_lstVisibilityGroupsClassic))
               {
                  Logger.DebugFormat("Es werden alle Sichtbarkeitsgruppen für Classic User {0} entfernt!", login);
               }
               foreach (object o in _lstVisibilityGroupsClassic.Items)
               {
                  bool group = _lstVisibilityGroupsClassic.CheckedItems.Contains(o);
                  if (Core.HasClassicUserVisibilityGroup(login, o.ToString()) != group)
                  {
                     Core.SetClassicUserVisibilityGroup(login, o.ToString(), group);
                     Logger.DebugFormat("Aktualisiere Sichtbarkeitsgruppe für Classic User {0}: {1} --> {2}", login, o.ToString(), group);
                     changedLoop = changed = true;
                  }
               }

               if (changedLoop) Logger.InfoFormat("Aktualisiere Sichtbarkeitsgruppen für Classic User {0}", login);
            }
            else if (!webUser)
            {
               // Der Benutzer ist nicht angelegt: die gesetzten Rechte werden nur protokolliert.
               if (HasClassicPermissions)
               {
                  // With neither account type nothing is stored. Because the web branch below uses
                  // the same condition, both the classic and the web messages are logged for such
                  // a login.
                  Logger.InfoFormat("Die Berechtigungen konnten für den Classic-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
               }
               if (HasClassicVisibilityGroup)
               {
                  Logger.InfoFormat("Die Sichtbarkeistgruppen konnten für den Classic-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
               }
            }

            // Runs independently of the classic block, so a login of both kinds has both sets of
            // lists written.
            if (webUser)
            {
               // Web: einzelne Funktionen bearbeiten
               changedLoop = false;
               if (!IsEmptyOrHasAtleastOneItemChecked(_lstPermissionsWeb))
               {
                  Logger.DebugFormat("Es werden alle Berechtigungen für Webuser {0} entfernt!", login);
               }
               foreach (object webPermission in _lstPermissionsWeb.Items)
               {
                  bool permission = _lstPermissionsWeb.CheckedItems.Contains(webPermission);
                  // An entry is written if any list it belongs to differs from the checkbox: a
                  // web entry if it differs from the web state, an app entry if it differs from
                  // the app state, and one valid for both if it differs in either. The write
                  // always goes through SetWebuserPermission, whether the entry came from the
                  // web or the app list.
                  if ((Permission.IsWebPermissionValid(webPermission.ToString()) && Core.HasWebuserPermission(login, webPermission.ToString()) != permission)
                     || (Permission.IsAppPermissionValid(webPermission.ToString()) && Core.HasAppuserPermission(login, webPermission.ToString()) != permission))
                  {
                     Core.SetWebuserPermission(login, webPermission.ToString(), permission);
                     Logger.DebugFormat("Aktualisiere Berechtigungen für Webuser {0}: {1} --> {2}", login, webPermission.ToString(), permission);
                     changedLoop = changed = true;
                  }
               }

               if (changedLoop) Logger.InfoFormat("Aktualisiere Berechtigungen für Webuser {0}", login);


               // Web: einzelne Gruppen bearbeiten
               changedLoop = false;
               if (!IsEmptyOrHasAtleastOneItemChecked(_lstVisibilityGroupsWeb))
               {
                  Logger.DebugFormat("Es werden alle Sichtbarkeitsgruppen für Webuser {0} entfernt!", login);
               }
               foreach (object o in _lstVisibilityGroupsWeb.Items)
               {
                  bool group = _lstVisibilityGroupsWeb.CheckedItems.Contains(o);
                  // Same per-item diff as the classic groups; only visibility groups whose state
                  // changed are written.
                  if (Core.HasWebuserVisibilityGroup(login, o.ToString()) != group)
                  {
                     Core.SetWebuserVisibilityGroup(login, o.ToString(), group);
                     Logger.DebugFormat("Aktualisiere Sichtbarkeitsgruppe für Webuser {0}: {1} --> {2}", login, o.ToString(), group);
                     changedLoop = changed = true;
                  }
               }

               if (changedLoop) Logger.InfoFormat("Aktualisiere Sichtbarkeitsgruppen für Webuser {0}", login);
            }
            else if (!classicUser)
            {
               // Der Benutzer ist nicht angelegt: die gesetzten Rechte werden nur protokolliert.
               if (HasWebPermissions)
               {
                  Logger.InfoFormat("Die Berechtigungen konnten für den Web-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
               }
               if (HasWebVisibilityGroup)
               {
                  Logger.InfoFormat("Die Sichtbarkeistgruppen konnten für den Web-User {0} nicht gespeichert werden, da der User in mivenia nicht angelegt ist.", login);
               }
            }
            // The EditUserPermissions path ignores this value; UpdateUserPermissions returns it to
            // its caller.
            return changed;
         }
      }

      /// <summary>
      /// Event-Methode des Schließen-Buttons des DlgUserPermissions.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">EventArgs</param>
      private void BtnCloseClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // In login mode the changes are written before the dialog closes, and the label is not
            // refreshed.
            if (!_createSignatureOnly)
            {
               UpdateRightsOfUser(_login);
            }
            else
            {
               // In signature-only mode the signature is rebuilt from the four lists, so
               // CreateSignature and UpdateSignature return the current checks rather than any
               // earlier Ctrl+C result.
               _lblMiveniaSignature.Text = PermissionSignatureHelper.GetPermissionSignature(_lstPermissionsClassic, _lstVisibilityGroupsClassic, _lstPermissionsWeb, _lstVisibilityGroupsWeb);
            }

            // Setting OK before Close is what the static wrappers test to decide whether to return
            // Signature.
            DialogResult = DialogResult.OK;
            Close();
         }
      }

      /// <summary>
      /// Event-Methode des "Alle auswählen"-Buttons.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">EventArgs</param>
      private void BtnCheckAllClassicFunctionsClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // The CheckAll and CheckNone helpers change the checks only; nothing is written to a
            // user until the dialog is accepted.
            CheckedListboxHelper.CheckAll(_lstPermissionsClassic);
         }
      }

      /// <summary>
      /// Event-Methode des "Alle abwählen"-Buttons.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">EventArgs</param>
      private void BtnCheckNoneClassicFunctions_Click(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckNone(_lstPermissionsClassic);
         }
      }


      /// <summary>
      /// Event-Methode des "Alle auswählen"-Buttons.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">EventArgs</param>
      private void BtnCheckAllClassicVisibilityGroupsClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckAll(_lstVisibilityGroupsClassic);
         }
      }

      /// <summary>
      /// Event-Methode des "Alle abwählen"-Buttons.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">EventArgs</param>
      private void BtnCheckNonClassicVisibilityGroupsClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckNone(_lstVisibilityGroupsClassic);
         }
      }

      private void BtnCheckAllWebFunctionsClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckAll(_lstPermissionsWeb);
         }
      }

      private void BtnCheckNonWebFunctionsClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckNone(_lstPermissionsWeb);
         }
      }


      private void BtnCheckAllVisibilityGroupsWebClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckAll(_lstVisibilityGroupsWeb);
         }
      }

      private void BtnCheckNoneVisibilityGroupsWebClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            CheckedListboxHelper.CheckNone(_lstVisibilityGroupsWeb);
         }
      }

      /// <summary>
      /// Event-Methode des "Einstellungen löschen"-Links.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">LinkLabelLinkClickedEventArgs</param>
      private void LlDeleteAllLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Abort lets UpdateSignature return a single space. Nothing is written to the user
            // here, and CreateSignature and EditUserPermissions treat it like any other non-OK
            // close.
            DialogResult = DialogResult.Abort;
            Close();
         }
      }

      /// <summary>
      /// Event-Methode des "Abbrechen"-Buttons.
      /// </summary>
      /// <param name="sender">Auslösendes Objekt.</param>
      /// <param name="e">EventArgs</param>
      private void BtnCancelClick(object sender, EventArgs e)
      {
         using (LogManager.GetTracer(Logger))
         {
            // Shares OnCancel with the Escape key, so both paths return Cancel.
            OnCancel();
         }
      }

      /// <summary>
      /// Methode ist default-Methode von System.Windows.Forms.Form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer container when one exists, then lets the base form release its
         // controls.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Windows.Form-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung. 
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgUserPermissions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabClassic = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._btnCheckNoneClassicFunctions = new System.Windows.Forms.Button();
            this._btnCheckAllClassicFunctions = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._lstPermissionsClassic = new System.Windows.Forms.CheckedListBox();
            this._btnCheckNonClassicVisibilityGroups = new System.Windows.Forms.Button();
            this._btnCheckAllClassicVisibilityGroups = new System.Windows.Forms.Button();
            this._lstVisibilityGroupsClassic = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabWeb = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this._btnCheckNonWebFunctions = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this._btnCheckAllWebFunctions = new System.Windows.Forms.Button();
            this._lstPermissionsWeb = new System.Windows.Forms.CheckedListBox();
            this._btnCheckAllVisibilityGroupsWeb = new System.Windows.Forms.Button();
            this._btnCheckNoneVisibilityGroupsWeb = new System.Windows.Forms.Button();
            this._lstVisibilityGroupsWeb = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this._btnClose = new System.Windows.Forms.Button();
            this._lblMiveniaSignature = new System.Windows.Forms.Label();
            this._txtSignature = new System.Windows.Forms.TextBox();
            this._llDeleteAll = new System.Windows.Forms.LinkLabel();
            this._btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabClassic.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabWeb.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabClassic);
            this.tabControl1.Controls.Add(this.tabWeb);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(421, 430);
            this.tabControl1.TabIndex = 1;
            // 
            // tabClassic
            // 
            this.tabClassic.BackColor = System.Drawing.Color.Transparent;
            this.tabClassic.Controls.Add(this.splitContainer1);
            this.tabClassic.Location = new System.Drawing.Point(4, 22);
            this.tabClassic.Name = "tabClassic";
            this.tabClassic.Padding = new System.Windows.Forms.Padding(3);
            this.tabClassic.Size = new System.Drawing.Size(413, 404);
            this.tabClassic.TabIndex = 0;
            this.tabClassic.Text = "mivenia Classic";
            this.tabClassic.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._btnCheckNoneClassicFunctions);
            this.splitContainer1.Panel1.Controls.Add(this._btnCheckAllClassicFunctions);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this._lstPermissionsClassic);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._btnCheckNonClassicVisibilityGroups);
            this.splitContainer1.Panel2.Controls.Add(this._btnCheckAllClassicVisibilityGroups);
            this.splitContainer1.Panel2.Controls.Add(this._lstVisibilityGroupsClassic);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(401, 392);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 2;
            // 
            // _btnCheckNoneClassicFunctions
            // 
            this._btnCheckNoneClassicFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneClassicFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneClassicFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneClassicFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneClassicFunctions.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNoneClassicFunctions.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNoneClassicFunctions.Name = "_btnCheckNoneClassicFunctions";
            this._btnCheckNoneClassicFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNoneClassicFunctions.TabIndex = 9;
            this._btnCheckNoneClassicFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNoneClassicFunctions.UseVisualStyleBackColor = true;
            this._btnCheckNoneClassicFunctions.Click += new System.EventHandler(this.BtnCheckNoneClassicFunctions_Click);
            // 
            // _btnCheckAllClassicFunctions
            // 
            this._btnCheckAllClassicFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllClassicFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllClassicFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckAllClassicFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllClassicFunctions.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAllClassicFunctions.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllClassicFunctions.Name = "_btnCheckAllClassicFunctions";
            this._btnCheckAllClassicFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllClassicFunctions.TabIndex = 8;
            this._btnCheckAllClassicFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllClassicFunctions.UseVisualStyleBackColor = true;
            this._btnCheckAllClassicFunctions.Click += new System.EventHandler(this.BtnCheckAllClassicFunctionsClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Funktionen";
            // 
            // _lstPermissionsClassic
            // 
            this._lstPermissionsClassic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstPermissionsClassic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstPermissionsClassic.FormattingEnabled = true;
            this._lstPermissionsClassic.Location = new System.Drawing.Point(9, 25);
            this._lstPermissionsClassic.Name = "_lstPermissionsClassic";
            this._lstPermissionsClassic.Size = new System.Drawing.Size(378, 150);
            this._lstPermissionsClassic.TabIndex = 2;
            // 
            // _btnCheckNonClassicVisibilityGroups
            // 
            this._btnCheckNonClassicVisibilityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNonClassicVisibilityGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNonClassicVisibilityGroups.FlatAppearance.BorderSize = 0;
            this._btnCheckNonClassicVisibilityGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNonClassicVisibilityGroups.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNonClassicVisibilityGroups.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNonClassicVisibilityGroups.Name = "_btnCheckNonClassicVisibilityGroups";
            this._btnCheckNonClassicVisibilityGroups.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNonClassicVisibilityGroups.TabIndex = 10;
            this._btnCheckNonClassicVisibilityGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNonClassicVisibilityGroups.UseVisualStyleBackColor = true;
            this._btnCheckNonClassicVisibilityGroups.Click += new System.EventHandler(this.BtnCheckNonClassicVisibilityGroupsClick);
            // 
            // _btnCheckAllClassicVisibilityGroups
            // 
            this._btnCheckAllClassicVisibilityGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllClassicVisibilityGroups.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllClassicVisibilityGroups.FlatAppearance.BorderSize = 0;
            this._btnCheckAllClassicVisibilityGroups.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllClassicVisibilityGroups.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAllClassicVisibilityGroups.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllClassicVisibilityGroups.Name = "_btnCheckAllClassicVisibilityGroups";
            this._btnCheckAllClassicVisibilityGroups.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllClassicVisibilityGroups.TabIndex = 9;
            this._btnCheckAllClassicVisibilityGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllClassicVisibilityGroups.UseVisualStyleBackColor = true;
            this._btnCheckAllClassicVisibilityGroups.Click += new System.EventHandler(this.BtnCheckAllClassicVisibilityGroupsClick);
            // 
            // _lstVisibilityGroupsClassic
            // 
            this._lstVisibilityGroupsClassic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstVisibilityGroupsClassic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstVisibilityGroupsClassic.FormattingEnabled = true;
            this._lstVisibilityGroupsClassic.Location = new System.Drawing.Point(9, 25);
            this._lstVisibilityGroupsClassic.Name = "_lstVisibilityGroupsClassic";
            this._lstVisibilityGroupsClassic.Size = new System.Drawing.Size(378, 135);
            this._lstVisibilityGroupsClassic.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Sichtbarkeitsgruppen";
            // 
            // tabWeb
            // 
            this.tabWeb.Controls.Add(this.splitContainer2);
            this.tabWeb.Location = new System.Drawing.Point(4, 22);
            this.tabWeb.Name = "tabWeb";
            this.tabWeb.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeb.Size = new System.Drawing.Size(413, 404);
            this.tabWeb.TabIndex = 1;
            this.tabWeb.Text = "mivenia Web & App";
            this.tabWeb.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._btnCheckNonWebFunctions);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this._btnCheckAllWebFunctions);
            this.splitContainer2.Panel1.Controls.Add(this._lstPermissionsWeb);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this._btnCheckAllVisibilityGroupsWeb);
            this.splitContainer2.Panel2.Controls.Add(this._btnCheckNoneVisibilityGroupsWeb);
            this.splitContainer2.Panel2.Controls.Add(this._lstVisibilityGroupsWeb);
            this.splitContainer2.Panel2.Controls.Add(this.label4);
            this.splitContainer2.Size = new System.Drawing.Size(404, 398);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 0;
            // 
            // _btnCheckNonWebFunctions
            // 
            this._btnCheckNonWebFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNonWebFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNonWebFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckNonWebFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNonWebFunctions.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNonWebFunctions.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNonWebFunctions.Name = "_btnCheckNonWebFunctions";
            this._btnCheckNonWebFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNonWebFunctions.TabIndex = 10;
            this._btnCheckNonWebFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNonWebFunctions.UseVisualStyleBackColor = true;
            this._btnCheckNonWebFunctions.Click += new System.EventHandler(this.BtnCheckNonWebFunctionsClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Funktionen";
            // 
            // _btnCheckAllWebFunctions
            // 
            this._btnCheckAllWebFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllWebFunctions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllWebFunctions.FlatAppearance.BorderSize = 0;
            this._btnCheckAllWebFunctions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllWebFunctions.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAllWebFunctions.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllWebFunctions.Name = "_btnCheckAllWebFunctions";
            this._btnCheckAllWebFunctions.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllWebFunctions.TabIndex = 9;
            this._btnCheckAllWebFunctions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllWebFunctions.UseVisualStyleBackColor = true;
            this._btnCheckAllWebFunctions.Click += new System.EventHandler(this.BtnCheckAllWebFunctionsClick);
            // 
            // _lstPermissionsWeb
            // 
            this._lstPermissionsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstPermissionsWeb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstPermissionsWeb.FormattingEnabled = true;
            this._lstPermissionsWeb.Location = new System.Drawing.Point(9, 25);
            this._lstPermissionsWeb.Name = "_lstPermissionsWeb";
            this._lstPermissionsWeb.Size = new System.Drawing.Size(383, 150);
            this._lstPermissionsWeb.TabIndex = 4;
            // 
            // _btnCheckAllVisibilityGroupsWeb
            // 
            this._btnCheckAllVisibilityGroupsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckAllVisibilityGroupsWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAllVisibilityGroupsWeb.FlatAppearance.BorderSize = 0;
            this._btnCheckAllVisibilityGroupsWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAllVisibilityGroupsWeb.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckAll;
            this._btnCheckAllVisibilityGroupsWeb.Location = new System.Drawing.Point(341, 6);
            this._btnCheckAllVisibilityGroupsWeb.Name = "_btnCheckAllVisibilityGroupsWeb";
            this._btnCheckAllVisibilityGroupsWeb.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAllVisibilityGroupsWeb.TabIndex = 10;
            this._btnCheckAllVisibilityGroupsWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAllVisibilityGroupsWeb.UseVisualStyleBackColor = true;
            this._btnCheckAllVisibilityGroupsWeb.Click += new System.EventHandler(this.BtnCheckAllVisibilityGroupsWebClick);
            // 
            // _btnCheckNoneVisibilityGroupsWeb
            // 
            this._btnCheckNoneVisibilityGroupsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCheckNoneVisibilityGroupsWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNoneVisibilityGroupsWeb.FlatAppearance.BorderSize = 0;
            this._btnCheckNoneVisibilityGroupsWeb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNoneVisibilityGroupsWeb.Image = global::com.mivenia.telvoBex.Properties.Resources.CheckNone;
            this._btnCheckNoneVisibilityGroupsWeb.Location = new System.Drawing.Point(367, 6);
            this._btnCheckNoneVisibilityGroupsWeb.Name = "_btnCheckNoneVisibilityGroupsWeb";
            this._btnCheckNoneVisibilityGroupsWeb.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNoneVisibilityGroupsWeb.TabIndex = 11;
            this._btnCheckNoneVisibilityGroupsWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNoneVisibilityGroupsWeb.UseVisualStyleBackColor = true;
            this._btnCheckNoneVisibilityGroupsWeb.Click += new System.EventHandler(this.BtnCheckNoneVisibilityGroupsWebClick);
            // 
            // _lstVisibilityGroupsWeb
            // 
            this._lstVisibilityGroupsWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lstVisibilityGroupsWeb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lstVisibilityGroupsWeb.FormattingEnabled = true;
            this._lstVisibilityGroupsWeb.Location = new System.Drawing.Point(9, 25);
            this._lstVisibilityGroupsWeb.Name = "_lstVisibilityGroupsWeb";
            this._lstVisibilityGroupsWeb.Size = new System.Drawing.Size(383, 135);
            this._lstVisibilityGroupsWeb.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Sichtbarkeitsgruppen";
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.Location = new System.Drawing.Point(339, 449);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(90, 23);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Übernehmen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // _lblMiveniaSignature
            // 
            this._lblMiveniaSignature.AutoSize = true;
            this._lblMiveniaSignature.Location = new System.Drawing.Point(128, 454);
            this._lblMiveniaSignature.Name = "_lblMiveniaSignature";
            this._lblMiveniaSignature.Size = new System.Drawing.Size(62, 13);
            this._lblMiveniaSignature.TabIndex = 3;
            this._lblMiveniaSignature.Text = "mivenia:0:0:0";
            this._lblMiveniaSignature.Visible = false;
            // 
            // _txtSignature
            // 
            this._txtSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._txtSignature.Location = new System.Drawing.Point(178, 9);
            this._txtSignature.Name = "_txtSignature";
            this._txtSignature.Size = new System.Drawing.Size(251, 20);
            this._txtSignature.TabIndex = 5;
            this._txtSignature.Visible = false;
            // 
            // _llDeleteAll
            // 
            this._llDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._llDeleteAll.AutoSize = true;
            this._llDeleteAll.Location = new System.Drawing.Point(12, 454);
            this._llDeleteAll.Name = "_llDeleteAll";
            this._llDeleteAll.Size = new System.Drawing.Size(110, 13);
            this._llDeleteAll.TabIndex = 6;
            this._llDeleteAll.TabStop = true;
            this._llDeleteAll.Text = "Einstellungen löschen";
            this._llDeleteAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlDeleteAllLinkClicked);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(243, 449);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(90, 23);
            this._btnCancel.TabIndex = 7;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // DlgUserPermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 476);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._llDeleteAll);
            this.Controls.Add(this._txtSignature);
            this.Controls.Add(this._lblMiveniaSignature);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(455, 514);
            this.Name = "DlgUserPermissions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Berechtigungen";
            this.tabControl1.ResumeLayout(false);
            this.tabClassic.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabWeb.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

      }
      #endregion
   }
}
