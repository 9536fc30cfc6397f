/*
 * Lists the users that the logbook shows as still logged in, split into classic, web and app
 * clients, and lets an administrator message, lock, unlock, log off or remove them.
 * QueryCurrentUser runs one logbook query per client type, builds a TOActiveUser row for each hit
 * and refills the three login sets. DataBind puts those rows into the grid and updates the count
 * label and the bulk buttons. Nearly every action ends with DataBind, so the grid and the sets are
 * re-read from the database after each change. A right-click stores the row's user in
 * _userInContext, and the context menu handlers act on that user. The constructor sets a static
 * _instance, which the static members use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using com.mivenia.core;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.framework.common.ui.XMessageBox;
using com.mivenia.core.util;
using com.mivenia.telvoBex.settingpanel;
using com.mivenia.telvoBex.settingpanel.@base;
using com.mivenia.telvoBex.setting;
using com.mivenia.telvoBex.commondialog;
using com.mivenia.settinginterface;
using com.mivenia.user;

using com.mivenia.telvoBex.Properties;

using com.mivenia.framework.states;

using static com.mivenia.telvoBex.settingpanel.@base.SettingPanelBase;

namespace com.mivenia.telvoBex.settingpanel.admin
{
  public partial class DlgUserOnline : SettingPanelBase
  {
    /// <summary>
    /// These must match the literal third column selected by each logbook query ('classic', 'web',
    /// 'app'), because Client is compared against them to pick the menu items and the branch of
    /// each context action.
    /// </summary>
    private const  string                  ClientTypeClassic                = "classic";
    private const  string                  ClientTypeWeb                    = "web";
    private const  string                  ClientTypeApp                    = "app";

    /// <summary>
    /// Posted as an alert, after the date prefix, to classic users who are to be logged off;
    /// classic users are not disconnected directly, unlike web and app users.
    /// </summary>
    private const  string                  LogOffAlert                      = "***logoff***";

    /// <summary>
    /// TOActiveUser property names used to register the sort methods; each one has to match the
    /// DataPropertyName of the grid column of the same name, or sorting that column has no
    /// registered method.
    /// </summary>
    private  const string                  ColumnPropertyClient             = "Client";
    private  const string                  ColumnPropertyLogin              = "Login";
    private  const string                  ColumnPropertyShown              = "IsShown";
    private  const string                  ColumnPropertyVeto               = "Veto";
    private  const string                  ColumnPropertyAnswer             = "Answer";
    private  const string                  ColumnPropertySince              = "Since";
    private  const string                  ColumnPropertyLocked             = "Locked";
    private  const string                  ColumnPropertyMustChangePwd      = "MustChangePWD";

    /// <summary>
    /// When true, QueryCurrentUser drops logins that no longer exist, logins already in the row
    /// list, and app logins older than six days. OnFilterUsers sets it.
    /// </summary>
    public   bool                          FilterUsers                      { get; set; }
    /// <summary>
    /// Set at the end of every QueryCurrentUser run, even when all three queries failed; read by
    /// CheckUserWasRun.
    /// </summary>
    public   bool                          UserOnlineCheckWasRun            { get; set; }

    // In diese Listen werden alle User eingetragen die durch den Administrator gesperrt wurden, 
    // damit diese User wieder entsperrt werden können
    private readonly List<string>          _lockedOnlineUsers               = new List<string>();
    
    /// <summary>
    /// Only the users that the bulk lock itself locked are added to these lists, so the bulk unlock
    /// undoes exactly those locks and leaves users who were locked before untouched.
    /// </summary>
    private readonly List<string>          _lockedOnlineWebUsers            = new List<string>();

    private readonly List<string>          _lockedOnlineAppUsers            = new List<string>();

    /// <summary>
    /// Logins from the latest QueryCurrentUser run, cleared at its start. Being sets, each hold a
    /// login once even when the logbook has several open entries for it, while the grid list can
    /// hold it more than once when FilterUsers is off. The counts, the label and every bulk action
    /// read these sets.
    /// </summary>
    private readonly HashSet<string>       _webUsers                        = new HashSet<string>();
    private readonly HashSet<string>       _classicUsers                    = new HashSet<string>();
    private readonly HashSet<string>       _appUsers                        = new HashSet<string>();

    /// <summary>
    /// Set by ShowContextMenuOnGrid to the row that was right-clicked; the context menu handlers
    /// read its Login and Client and expect the menu to have been opened by that right-click.
    /// </summary>
    private          TOActiveUser          _userInContext;

    /// <summary>
    /// Last constructed panel, assigned as the final step of the constructor.
    /// </summary>
    private static   DlgUserOnline         _instance;

    /// <summary>
    /// If no panel exists yet, asks DlgCfgManager to preload it, which is expected to run the
    /// constructor and thereby set _instance; afterwards returns whatever _instance holds.
    /// </summary>
    public static DlgUserOnline Instanz
    {
      get
      {
        if (_instance == null)
        {
          DlgCfgManager.Instanz.PreloadPanel(ConstantForClass(nameof(DlgUserOnline)));
        }

        return _instance;
      }
    }

    /// <summary>
    /// False both before any panel exists and before the existing panel has queried once.
    /// </summary>
    public static bool CheckUserWasRun
    {
      get
      {
        return _instance != null && _instance.UserOnlineCheckWasRun;
      }
    }

    private static readonly ILog Logger = LogManager.GetLogger(typeof(DlgUserOnline));

    /// <summary>
    /// Each of the three count properties re-runs the full query on the static instance and then
    /// reads one set, so every read hits the database; they use _instance rather than this object.
    /// </summary>
    public int CountClassicUsersOnline
    {
      get 
      {
        _instance.QueryCurrentUser();
        return _instance.CountUsersOnline(0);
      }
    }

    public int CountWebUsersOnline
    {
      get
      {
        _instance.QueryCurrentUser();
        return _instance.CountUsersOnline(1);
      }
    }

    public int CountAppUsersOnline
    {
      get
      {
        _instance.QueryCurrentUser();
        return _instance.CountUsersOnline(2);
      }
    }

    /// <summary>
    /// Maps 0 to classic, 1 to web and 2 to app users; any other value returns 0. Unlike the count
    /// properties, it does not re-query and reports the sets from the last query.
    /// </summary>
    public int CountUsersOnline(int typeOfUser)
    {
      using (LogManager.GetTracer(Logger))
      {
        switch (typeOfUser)
        {
          case 0:
            {
              return _classicUsers.Count;
            }
          case 1:
            {
              return _webUsers.Count;
            }
          case 2:
            {
              return _appUsers.Count;
            }
          default:
            {
              break;
            }
        }
        return 0;
      }
    }

    /// <summary>
    /// InitializeComponent has to run first so the grid exists before it is styled and bound.
    /// DataBind performs the first query, and _instance is assigned only after that.
    /// </summary>
    public DlgUserOnline()
    {
      using (LogManager.GetTracer(Logger))
      {
        InitializeComponent();

        Init("mivenia_UserOnline", "mivenia", "UserOnline", DlgCfgManager.Instanz.CurrentUser);

        GridFormatter.ApplyDefaultGridStyle(_gridUser);

        // Sort methods are keyed by the bound list type, SortableBindingList<TOActiveUser>, which
        // is the type DataBind assigns to the grid.
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyClient,
          GridFormatter.CustomSortMethod.SortStrings);
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyLogin,
          GridFormatter.CustomSortMethod.SortStrings);
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyShown,
          GridFormatter.CustomSortMethod.SortStrings);
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyVeto,
          GridFormatter.CustomSortMethod.SortStrings);
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyAnswer,
          GridFormatter.CustomSortMethod.SortStrings);
        // Since is sorted as dates so that rows order by time rather than by the text of the short
        // date.
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertySince,
          GridFormatter.CustomSortMethod.SortDates);
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyLocked,
          GridFormatter.CustomSortMethod.SortStrings);
        GridFormatter.RegisterSortMethod(
          typeof(SortableBindingList<TOActiveUser>),
          ColumnPropertyMustChangePwd,
          GridFormatter.CustomSortMethod.SortStrings);

        DataBind();

        UpdateTooltips();

        // The menu is opened from MouseUp instead of being attached to the grid, so it appears
        // only over a bound row and only after _userInContext is set.
        _gridUser.MouseUp += GridDetailsMouseUp;

        _instance = this;
      }
    }

    /// <summary>
    /// Replaces the designer's binding source with a fresh sortable list on every call. The label
    /// counts distinct logins per set, so it can differ from the row count: with the filter off, a
    /// classic login with two open logbook entries gives two rows but adds 1 to the classic count.
    /// </summary>
    void DataBind()
    {
      using (LogManager.GetTracer(Logger))
      {
        _gridUser.DataSource = SortableBindingList<TOActiveUser>.GetList(QueryCurrentUser());
        _lblCountUser.Text = string.Format("User online: {0} - Classic User: {1} Web User: {2} App User: {3}", _classicUsers.Count + _webUsers.Count + _appUsers.Count, _classicUsers.Count, _webUsers.Count, _appUsers.Count);
        // Lock, log-off and post-to-all are enabled when any set has a login; the unlock-all
        // button is not changed here and is driven by the bulk lock lists instead.
        _btnLockAllUsers.Enabled = _btnLogOffAllUsers.Enabled =_btnPostMessageAllUsers.Enabled = (_classicUsers.Count > 0 || _webUsers.Count > 0 || _appUsers.Count > 0);
      }
    }

    /// <summary>
    /// Linear scan comparing Login with string equality, which is case-sensitive. Because the list
    /// already holds earlier types, a web or app login that matches a classic row is also treated
    /// as a duplicate when filtering.
    /// </summary>
    private static bool ContainsUser(IEnumerable<TOActiveUser> lst, TOActiveUser user)
    {
      foreach (TOActiveUser aUser in lst)
      {
        if (aUser.Login.Equals(user.Login))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Runs the classic, web and app queries in that order and appends every accepted row to one
    /// list. Each query reads at most 500 rows; if its result is not three columns or reaches 500
    /// rows, that whole group is skipped with a log entry and its set stays empty.
    /// </summary>
    private IEnumerable<TOActiveUser> QueryCurrentUser()
    {
      using (LogManager.GetTracer(Logger))
      {
        List<TOActiveUser> lst = new List<TOActiveUser>();
        
        // !! Performance-Verbesserung
        //  -> Wir reduzieren die Query auf Werte ab dem Vortag 
        DateTime endateTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,0,0,0).Subtract(new TimeSpan(1,0,0,0));

        // The cutoff above is midnight at the start of yesterday: a run in the afternoon of the
        // 10th gives midnight of the 9th, so the classic and web queries only look at entries
        // dated the 9th or 10th. The sets are cleared so that a group whose query fails shows no
        // users.
        _classicUsers.Clear();
        _webUsers.Clear();
        _appUsers.Clear();

        #region Classic Login überprüfen

        // Selects logbook entries with event 'L' and otype 'LI' dated on or after the cutoff for
        // which no later 'LO' entry exists for the same oldvalue; DATE() compares whole days only.
        string query = "select oldvalue, date, 'classic' from logbook lb " +
                       "where lb.event='L' and lb.otype='LI' " +
                       "and DATE(lb.date) >= DATE('" + DatabaseTypeConverter.DbDate(new DateInformation(endateTime).AsInformation) + "') " +
                       "and not exists( select lb2.oldvalue, lb2.date from logbook lb2 " +
                                       "where lb2.event='L' and lb2.otype='LO' " +
                                       "and lb2.oldvalue=lb.oldvalue and lb2.date > lb.date)";

        // The result is a list of columns, each indexed by row: 0 holds the login, 1 the date, 2
        // the client type literal; the two checks below match the 500 and 3 passed here.
        List<List<string>> lstQuery = Core.ExecuteQueryReport(500, 3, query);

        if ((lstQuery == null) || (lstQuery.Count != 3))
        {
          Logger.ErrorFormat("unerwartetes Query-Ergebnis Abfrage {0}", query);
        }
        else if (lstQuery[0].Count >= 500)
        {
          // At 500 or more rows nothing from this group is listed, not even the first 500.
          Logger.WarnFormat("Die Datenbankabfrage '{0}' liefert zu viele Ergebnisse: {1}", query, lstQuery[0].Count);
        }
        else
        {
          if (lstQuery[0].Count == 0)
          {
            Logger.DebugFormat("aktuell sind keine Classic User angemeldet");
          }
          else
          {
            // i indexes the same row in all three column lists; the foreach over column 0 only
            // drives the row count.
            int i = -1;
            foreach (string ignore in lstQuery[0])
            {
              i++;
              TOActiveUser user = new TOActiveUser
              {
                Login = lstQuery[0][i].Trim(),
                Since = DatabaseTypeConverter.ShortDateTime(lstQuery[1][i]),
                Client = lstQuery[2][i].Trim()
              };

              // With the filter on, a login missing from the classic user store or already present
              // in the list is skipped; with it off, both are kept.
              if (FilterUsers && !Core.CheckClassicUserExists(user.Login))
              {
                Logger.InfoFormat("Im Logbook gefundener Classic User '{0}' existiert nicht mehr im System.", user.Login);
                continue;
              }

              // enthält die Liste einen Eintrag mit dem gleichen Login ? 
              if (FilterUsers && ContainsUser(lst, user))
              {
                Logger.InfoFormat("Im Logbook gefundener Classic User '{0}' wurde mehrfach gefunden.", user.Login);
                continue;
              }
                
              // Nachricht an User vorhanden?
              bool isShown = false;
              string veto = null;
              string answer = null;

              // The row is added before the alert and lock fields are filled; since the list holds
              // the same object, those later assignments still show in the grid.
              lst.Add(user);
              _classicUsers.Add(user.Login); 
                
              // GetUserAlert fills the ref values; only when it returns true are Shown, Veto and
              // Answer set, with Shown "X" for a seen alert and Answer blanked for null, empty or
              // the text "NULL". On false the row keeps its default values.
              if (Core.GetUserAlert(user.Login, ref isShown, ref veto, ref answer))
              {
                user.Shown = (isShown) ? "X" : "";
                user.Veto = veto;
                if (String.IsNullOrEmpty(answer) || (answer == "NULL"))
                {
                  user.Answer = "";
                }
                else
                {
                  user.Answer = answer;
                }
              }

              // Classic rows get a lock mark but no MustChangePwd value, so that column stays at
              // its default for them.
              user.Locked = (Core.IsUserLocked(user.Login)) ? "x" : "-";
            }
          }
        }

        #endregion

        #region Web/App Login überprüfen

        // Same shape as the classic query, using otype 'WI' and 'WO' and the literal 'web'.
        query = "select oldvalue, date, 'web' from logbook lb " +
                       "where lb.event='L' and lb.otype='WI' " +
                       "and DATE(lb.date) >= DATE('" + DatabaseTypeConverter.DbDate(new DateInformation(endateTime).AsInformation) + "') " +
                       "and not exists( select lb2.oldvalue, lb2.date from logbook lb2 " +
                                      "where lb2.event='L' and lb2.otype='WO' " +
                                      "and lb2.oldvalue=lb.oldvalue and lb2.date > lb.date)";

        lstQuery = Core.ExecuteQueryReport(500, 3, query);

        if ((lstQuery == null) || (lstQuery.Count != 3))
        {
          Logger.ErrorFormat("unerwartetes Query-Ergebnis bei Abfrage {0}", query);
        }
        else if (lstQuery[0].Count >= 500)
        {
          Logger.WarnFormat("Die Datenbankabfrage '{0}' liefert zu viele Ergebnisse: {1}", query, lstQuery[0].Count);
        }
        else
        {
          if (lstQuery[0].Count == 0)
          {
            Logger.DebugFormat("aktuell sind keine Web User angemeldet");
          }
          else
          {
            int i = -1;
            foreach (string ignore in lstQuery[0])
            {
              i++;
              TOActiveUser user = new TOActiveUser
              {
                Login = lstQuery[0][i].Trim(),
                Since = DatabaseTypeConverter.ShortDateTime(lstQuery[1][i]),
                Client = lstQuery[2][i].Trim()
              };

              // Web logins are checked against the web user store instead of the classic one.
              if (FilterUsers && !Core.CheckWebUserExists(user.Login))
              {
                Logger.InfoFormat("Im Logbook gefundener Webuser '{0}' existiert nicht mehr im System.", user.Login);
                continue;
              }

              // enthält die Liste einen Eintrag mit dem gleichen Login ? 
              if (FilterUsers && ContainsUser(lst, user))
              {
                Logger.InfoFormat("Im Logbook gefundener Webuser '{0}' wurde mehrfach gefunden.", user.Login);
                continue;
              }
                
              // Lock and password flags come from the web user store; the row is added to the list
              // and set only after all fields are filled.
              user.Locked = (Core.IsWebUserLocked(user.Login)) ? "x" : "-";
              user.MustChangePwd = (Core.WebUserMustChangePassword(user.Login)) ? "x" : "-";
              
              // Nachricht an User vorhanden?
              bool isShown = false;
              string veto = null;
              string answer = null;
              
              if (Core.GetWebUserAlert(user.Login, ref isShown, ref veto, ref answer))
              {
                user.Shown = (isShown) ? "X" : "";
                user.Veto = veto;
                if (String.IsNullOrEmpty(answer) || (answer == "NULL"))
                {
                  user.Answer = "";
                }
                else
                {
                  user.Answer = answer;
                }
              }
                
              lst.Add(user);
              _webUsers.Add(user.Login);
            }
          }
        }

        #endregion

        #region Überprüfen der App-User-Logins
        // The app query has no date cutoff. It accepts an 'AI' entry only if a websession row
        // exists for the same login with a sessionid starting with 'REST-' whose loggedin matches
        // the entry's date to the second, compared part by part, and no later 'AO' entry exists.
        lstQuery = Core.ExecuteQueryReport(500, 3,
          "select oldvalue, date, 'app' from logbook lb " +
          "where lb.event='L' and lb.otype='AI' " +
          "and exists( select login, sessionid, loggedin from websession where login=oldvalue and sessionid like 'REST-%' and "+
          "year(loggedin)=year(date) and month(loggedin)=month(date) and day(loggedin)=day(date) and hour(loggedin)=hour(date) and "+
          "minute(loggedin)=minute(date) and second(loggedin)=second(date) " +
          ") and not exists( select lb2.oldvalue, lb2.date from logbook lb2 " +
          "where lb2.event='L' and lb2.otype='AO' " +
          "and lb2.oldvalue=lb.oldvalue and lb2.date > lb.date)");

        if ((lstQuery == null) || (lstQuery.Count != 3))
        {
          // The query text is repeated here because, unlike the other two groups, it is not held
          // in a variable.
          Logger.ErrorFormat("unerwartetes Query-Ergebnis Abfrage {0}",
                              "select oldvalue, date, 'app' from logbook lb " +
                              "where lb.event='L' and lb.otype='AI' " +
                              "and exists( select login, sessionid, loggedin from websession where login=oldvalue and sessionid like 'REST-%' and "+
                              "year(loggedin)=year(date) and month(loggedin)=month(date) and day(loggedin)=day(date) and hour(loggedin)=hour(date) and "+
                              "minute(loggedin)=minute(date) and second(loggedin)=second(date) " +
                              ") and not exists( select lb2.oldvalue, lb2.date from logbook lb2 " +
                              "where lb2.event='L' and lb2.otype='AO' " +
                              "and lb2.oldvalue=lb.oldvalue and lb2.date > lb.date)");
        }
        else if (lstQuery[0].Count >= 500)
        {
          Logger.WarnFormat("Die Datenbankabfrage '{0}' liefert zu viele Ergebnisse: {1}",
                              "select oldvalue, date, 'app' from logbook lb " +
                              "where lb.event='L' and lb.otype='AI' " +
                              "and exists( select login, sessionid, loggedin from websession where login=oldvalue and sessionid like 'REST-%' and "+
                              "year(loggedin)=year(date) and month(loggedin)=month(date) and day(loggedin)=day(date) and hour(loggedin)=hour(date) and "+
                              "minute(loggedin)=minute(date) and second(loggedin)=second(date) " +
                              ") and not exists( select lb2.oldvalue, lb2.date from logbook lb2 " +
                              "where lb2.event='L' and lb2.otype='AO' " +
                              "and lb2.oldvalue=lb.oldvalue and lb2.date > lb.date)", lstQuery[0].Count);
        }
        else
        {
          if (lstQuery[0].Count == 0)
          {
            Logger.DebugFormat("aktuell sind keine App User angemeldet");
          }
          else
          {
            int i = -1;
            foreach (string ignore in lstQuery[0])
            {
              i++;
              TOActiveUser user = new TOActiveUser
              {
                Login = lstQuery[0][i].Trim(),
                Since = DatabaseTypeConverter.ShortDateTime(lstQuery[1][i]),
                Client = lstQuery[2][i].Trim()
              };

              // App logins are looked up in the web user store, the same as web logins.
              if (FilterUsers && !Core.CheckWebUserExists(user.Login))
              {
                Logger.InfoFormat("Im Logbook gefundener App User '{0}' existiert nicht mehr im System.", user.Login);
                continue;
              }

              // enthält die Liste einen Eintrag mit dem gleichen Login ? 
              if (FilterUsers && ContainsUser(lst, user))
              {
                Logger.InfoFormat("Im Logbook gefundener App User '{0}' wurde mehrfach gefunden.", user.Login);
                continue;
              }
                
              // The date is parsed a second time as a timestamp for the age check; Since holds the
              // separately converted display value.
              DateTime? dat = DatabaseTypeConverter.DateFromDbTimestamp(lstQuery[1][i]);
                
              // Only with the filter on and a parsed date: a login seven days old gives TotalDays
              // of about 7, above 6.0, and is skipped, while one 5.9 days old stays. Because the
              // app query has no cutoff, this is the only age limit for app rows.
              if (FilterUsers && dat.HasValue)
              {
                  
                if ((System.DateTime.Now - dat.Value).TotalDays > 6.0)
                {
                  Logger.InfoFormat("Im Logbook gefundener App User '{0}' hat sich vor " +
                    "mehr als 6 Tagen angemeldet und wird darum nicht mehr betrachtet.", user.Login);
                  continue;
                }
              }

              user.Locked = (Core.IsWebUserLocked(user.Login)) ? "x" : "-";
              user.MustChangePwd = (Core.WebUserMustChangePassword(user.Login)) ? "x" : "-";
              // Nachricht an User vorhanden?
              bool isShown = false;
              string veto = null;
              string answer = null;

              if (Core.GetWebUserAlert(user.Login, ref isShown, ref veto, ref answer))
              {
                user.Shown = (isShown) ? "X" : "";
                user.Veto = veto;
                if (String.IsNullOrEmpty(answer) || (answer == "NULL"))
                {
                  user.Answer = "";
                }
                else
                {
                  user.Answer = answer;
                }
              }
                
              lst.Add(user);
              _appUsers.Add(user.Login);
            }
          }
        } 
          
        #endregion
          
        UserOnlineCheckWasRun = true;
          
        return lst;
      }
    }

    /// <summary>
    /// Existing tooltips are cleared first so repeated calls do not add duplicates, and the main
    /// dialog is told to refresh its tooltip display afterwards.
    /// </summary>
    private void UpdateTooltips()
    {
      using (LogManager.GetTracer(Logger))
      {
        ClearToolTips();
        AdditionalToolTip(_btnRefresh, "Aktualisiert die Tabelle der aktuellen Benutzer");
        AdditionalToolTip(_btnPostMessageAllUsers, "Nachricht an alle angemeldete User senden");
        AdditionalToolTip(_btnLockAllUsers, "Alle angemeldete User sperren");
        AdditionalToolTip(_btnUnLockAllUsers, "Alle zuvor gessperrten User wieder entsperren");
        AdditionalToolTip(_btnLogOffAllUsers, "Alle angemeldeten User abmelden");
        AdditionalToolTip(_btnClearMessage, "Eingabefeld leeren");
        AdditionalToolTip(_llUsersManagement, "Wechsel zur Verwaltung von Usern");
        AdditionalToolTip(_btnFilterUsers, "Filtert doppelte, nicht mehr existente und sehr lang angemeldete User aus");
        AdditionalToolTip(_btnFilterUsersActive, "Entfernt den Userfilter");
        MainDialog.UpdateTooltips();
      }
    }

    /// <summary>
    /// Clears the alert of every login in the current sets, using the web call for app users too,
    /// then re-queries through DataBind, so the sets are refreshed when it returns.
    /// </summary>
    private void ClearAllAlerts()
    {
      using (LogManager.GetTracer(Logger))
      {
        foreach (string user in _classicUsers)
        {
          Core.ClearUserAlert(user);
        }

        foreach (string user in _webUsers)
        {
          Core.ClearWebUserAlert(user);
        }

        foreach (string user in _appUsers)
        {
          Core.ClearWebUserAlert(user);
        }

        DataBind();
      }
    }

    /// <summary>
    /// The clear button is usable only while the text box holds text.
    /// </summary>
    void TxtAlertTextChanged(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _btnClearMessage.Enabled = !String.IsNullOrEmpty(_txtAlert.Text);
      }
    }

    public override string ToString()
    {
      return "Users Online";
    }

    /// <summary>
    /// The panel has no settings of its own; the getter yields an empty sequence.
    /// </summary>
    public override IEnumerable<ISetting> Settings
    {
      get
      {
        yield break;
      }
    }

    /// <summary>
    /// Reapplying the stored filter state also calls DataBind, so the list is re-queried every time
    /// the panel is activated.
    /// </summary>
    public override void ActivatePanel()
    {
      using (LogManager.GetTracer(Logger))
      {
        base.ActivatePanel();
        OnFilterUsers(FilterUsers);
      }
    }

    #region Grid:Details

    private void GridDetailsMouseUp(object sender, MouseEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        ShowContextMenuOnGrid(e, _gridUser, _contextMenu);
      }
    }

    /// <summary>
    /// _userInContext is reset first, so any early return leaves no user selected. Returns on a
    /// button other than the right one, a null grid, a row index outside the rows (for example -1
    /// when clicking a header) or a row without a bound TOActiveUser.
    /// </summary>
    private void ShowContextMenuOnGrid(MouseEventArgs e, DataGridView dataGridView, ToolStripDropDown menuStrip)
    {
      using (LogManager.GetTracer(Logger))
      {
        _userInContext = null;

        if (e.Button != MouseButtons.Right || dataGridView == null)
        {
          return;
        }

        Point point = new Point(e.X, e.Y);

        int rowIndex = dataGridView.HitTest(e.X, e.Y).RowIndex;
        if ((rowIndex < 0) || (rowIndex >= dataGridView.Rows.Count))
        {
          return;
        }

        DataGridViewRow row = dataGridView.Rows[rowIndex];

        TOActiveUser user = row.DataBoundItem as TOActiveUser;
        if (null == user)
        {
          return;
        }
        row.Selected = true;

        _userInContext = user;

        // All items are re-enabled first because the previous opening may have disabled some of
        // them.
        foreach (var o in menuStrip.Items)
        {
          ((ToolStripItem)o).Enabled = true;
        }
        // Password items are enabled for web and app rows and the last-action query for app rows
        // only; for a classic row all three are disabled.
        _ctxMnuUserPasswortAendern.Enabled = ((user.Client == ClientTypeWeb) || (user.Client == ClientTypeApp));
        _ctxMnuUserPasswortreset.Enabled = ((user.Client == ClientTypeWeb) || (user.Client == ClientTypeApp));
        _ctxMnuCheckLastAction.Enabled = (user.Client == ClientTypeApp);

        _ctxMnuAbmelden.Enabled = true;
        _ctxMnuUserSperren.Enabled = true;
        _ctxMnuNachrichtSenden.Enabled = true;

        // The point is in grid coordinates, so the menu opens at the mouse position over the grid.
        menuStrip.Show(dataGridView, point);
      }
    }
    #endregion

    private void BtnRefreshClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DataBind();
      }
    }

    /// <summary>
    /// Senden Sie eine Nachricht an alle aktiven User
    /// </summary>
    private void BtnPostMessageAllUsersClick(object sender, EventArgs e)
    {
      // Uses the text box content, or asks for a message if it is empty; an empty answer ends here
      // with a notice. ClearAllAlerts runs first, which removes the old alerts and also
      // re-queries, so the message goes to the users logged in at this moment. Each alert is
      // prefixed with the short date and short time in brackets.
      using (LogManager.GetTracer(Logger))
      {
        string message = _txtAlert.Text;

        if (String.IsNullOrEmpty(message))
        {
          message = DlgInputBox.EnterMessage();
          if (String.IsNullOrEmpty(message))
          {
            XMessageBox.Show("Es wurde keine Nachricht eingegeben.");
            return;
          }
        }

        ClearAllAlerts();

        string datetime = string.Format("[{0} - {1}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

        // Nachricht an alle Classic-User senden
        foreach (string user in _classicUsers)
        {
          // Only the classic list skips the administrator's own login; web and app logins are not
          // compared with it.
          if (!com.mivenia.user.User.LoggedOnUser.Equals(user))
          {
            Core.PostUserAlert(user, datetime + message);
          }
        }

        // Nachricht an alle Webuser senden
        foreach (string user in _webUsers)
        {
          Core.PostWebUserAlert(user, datetime + message);
        }

        // Nachricht an alle Appuser senden
        foreach (string user in _appUsers)
        {
          Core.PostWebUserAlert(user, datetime + message);
        }

        DataBind();
      }
    }

    private void BtnClearMessageClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        _txtAlert.Text = String.Empty;
      }
    }

    /// <summary>
    /// Alle User, die nicht den Administrator haben, sperren
    /// </summary>
    private void BtnLockAllUsersClick(object sender, EventArgs e)
    { 
      // Classic users are skipped if they are the logged-on administrator or already locked; in
      // every group only users newly locked here are recorded, so the unlock button is enabled
      // only if at least one lock was set by this click.
      using (LogManager.GetTracer(Logger))
      {
        foreach (string user in _classicUsers)
        {
          if ((!com.mivenia.user.User.LoggedOnUser.Equals(user)) && (!Core.IsUserLocked(user)))
          {
            Core.SetIfUserLocked(user, true);
            _lockedOnlineUsers.Add(user);
          }
        }

        foreach (string user in _webUsers)
        {
          if (!Core.IsWebUserLocked(user))
          {
            Core.SetIfWebUserLocked(user, true);
            _lockedOnlineWebUsers.Add(user);
          }
        }

        foreach (string user in _appUsers)
        {
          if (!Core.IsWebUserLocked(user))
          {
            Core.SetIfWebUserLocked(user, true);
            _lockedOnlineAppUsers.Add(user);
          }
        }

        _btnUnLockAllUsers.Enabled = _lockedOnlineUsers.Count > 0 || _lockedOnlineAppUsers.Count > 0 || _lockedOnlineWebUsers.Count > 0;

        DataBind();
      }
    }

    private void BtnUnLockAllUsersClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // After unlocking, the lists are cleared, so a second click unlocks nothing again.
        foreach (string user in _lockedOnlineUsers)
        {
          Core.SetIfUserLocked(user, false);
        }
        _lockedOnlineUsers.Clear();

        foreach (string user in _lockedOnlineWebUsers)
        {
          Core.SetIfWebUserLocked(user, false);
        }
        _lockedOnlineWebUsers.Clear();

        foreach (string user in _lockedOnlineAppUsers)
        {
          Core.SetIfWebUserLocked(user, false);
        }
        _lockedOnlineAppUsers.Clear();

        DataBind();
      }
    }

    /// <summary>
    /// Alle User, die nicht den Administrator haben, abmelden
    /// </summary>
    private void BtnLogOffAllUsersClick(object sender, EventArgs e)
    { 
      // Classic users other than the administrator get the log-off alert, while web and app users
      // are disconnected directly.
      using (LogManager.GetTracer(Logger))
      {
        string datetime = string.Format("[{0} - {1}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

        foreach (string user in _classicUsers)
        {
          if (!com.mivenia.user.User.LoggedOnUser.Equals(user))
          {
            Core.PostUserAlert(user, datetime + LogOffAlert);
          }
        }

        foreach (string user in _webUsers)
        {
          Core.DisconnectWebuser(user);
        }

        // Every app user is disconnected; those not locked are gathered first so the warning
        // afterwards can name them.
        List<string> nonLockedAppUsers = new List<string>();
        foreach (string user in _appUsers)
        {
          if (!Core.IsWebUserLocked(user))
          {
            nonLockedAppUsers.Add(user);
          }

          Core.DisconnectWebuser(user);
        }
        if (nonLockedAppUsers.Count > 0)
        {
          XMessageBox.Show("Es wurde versucht App User abzumelden, die nicht gesperrt wurden." + Environment.NewLine + Environment.NewLine +
                           "Beim Zugriff via API würden sich diese User selbständig neu anmelden und die " + Environment.NewLine +
                           "Abmeldung hätte keinen Effekt." + Environment.NewLine + Environment.NewLine +
                           "Darum sollten App User vor der erzwungenden Abmeldung gesperrt werden." + Environment.NewLine +
                           "Dabei ist weiter zu beachten, dass diese Abmeldung auch dann erst nach Ablauf der" + Environment.NewLine +
                           "Gültigkeit des Security Tokens stattfindet." + Environment.NewLine +
                           "Die Gültigkeitsdauer kann in der Konfiguration der API eingestellt werden." + Environment.NewLine + Environment.NewLine +
                           "Betroffene App User: " + EnumeratorHelper.Join(nonLockedAppUsers, false),
                           "Benutzer abmelden",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Information);
        }

        DataBind();
      }
    }

    #region Contxt-Menü-Aktionen
    /// <summary>
    /// Refuses to act on the administrator's own login and asks for confirmation. A web or app
    /// login that no longer exists is not disconnected; the user is offered the filter instead. An
    /// unlocked app user gets a warning but is still disconnected. Any other client value only
    /// leads to a rebind.
    /// </summary>
    private void CtxMenuAbmeldenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (com.mivenia.user.User.LoggedOnUser.Equals(_userInContext.Login))
        {
          XMessageBox.Show("Sie können sich nicht selbst abmelden", "Benutzer abmelden", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        DialogResult dRes = XMessageBox.Show("Möchten Sie den User " + _userInContext.Login + " abmelden?",
                                             "Benutzer abmelden",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);

        // Only an explicit No stops here; Yes continues.
        if (DialogResult.No == dRes)
        {
          return;
        }

        string datetime = string.Format("[{0} - {1}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

        switch (_userInContext.Client)
        {
          case ClientTypeClassic:
            {
              Core.PostUserAlert(_userInContext.Login, datetime + LogOffAlert);
              break;
            }
          case ClientTypeWeb:
            {
              if (!Core.CheckWebUserExists(_userInContext.Login))
              {
                if (XMessageBox.Show("Der abzumeldende User existiert nicht mehr im System." + Environment.NewLine + Environment.NewLine +
                                     "Bitte verwenden Sie den Userfilter, um nicht mehr existierende User auszublenden." + Environment.NewLine + Environment.NewLine +
                                     "Soll der Filter jetzt aktiviert werden?",
                                     "Nicht mehr aktive Benutzer ausblenden", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  // Turns the filter on for this panel only; unlike BtnFilterUsersClick it leaves
                  // DlgCfgManager.FilterUsers unchanged.
                  OnFilterUsers(true);
                }
                return;
              }

              Core.DisconnectWebuser(_userInContext.Login);

              break;
            }
          case ClientTypeApp:
            {
              if (!Core.CheckWebUserExists(_userInContext.Login))
              {
                if (XMessageBox.Show("Der abzumeldende User existiert nicht mehr im System." + Environment.NewLine + Environment.NewLine +
                                     "Bitte verwenden Sie den Userfilter, um nicht mehr existierende User auszublenden." + Environment.NewLine + Environment.NewLine +
                                     "Soll der Filter jetzt aktiviert werden?",
                                     "Nicht mehr aktive Benutzer ausblenden", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  OnFilterUsers(true);
                }
                return;
              }

              if (!Core.IsWebUserLocked(_userInContext.Login))
              {
                XMessageBox.Show("Sie sind im Begriff einen App User abzumelden, der nicht gesperrt wurde." + Environment.NewLine + Environment.NewLine +
                                 "Beim Zugriff via API würde sich dieser User selbständig neu anmelden und die " + Environment.NewLine +
                                 "Abmeldung hätte keinen Effekt." + Environment.NewLine + Environment.NewLine +
                                 "Darum sollten App User vor der erzwungenden Abmeldung gesperrt werden." + Environment.NewLine +
                                 "Dabei ist weiter zu beachten, dass diese Abmeldung auch dann erst nach Ablauf der" + Environment.NewLine +
                                 "Gültigkeit des Security Tokens stattfindet." + Environment.NewLine +
                                 "Die Gültigkeitsdauer kann in der Konfiguration der API eingestellt werden.",
                                 "Benutzer abmelden",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
              }

              Core.DisconnectWebuser(_userInContext.Login);
              break;
            }
        }
        DataBind();
      }
    }

    /// <summary>
    /// After confirmation, deletes every logbook entry with event 'L' for this login dated on or
    /// after the cutoff, whatever its otype, so the login drops out of the classic and web queries.
    /// The app query has no cutoff, so older app entries are not removed by this. The grid is
    /// rebound only if Query reports success.
    /// </summary>
    private void CtxMnuEntfernenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (XMessageBox.Show("Möchten Sie den User " + _userInContext.Login + " entfernen?" + Environment.NewLine + Environment.NewLine +
                             "Diese Funktion sollte erst dann verwendet werden, wenn zuvor " + Environment.NewLine +
                             "das Abmelden des Benutzers nicht erfolgreich war." + Environment.NewLine + Environment.NewLine +
                             "Möchten Sie den Benutzer entfernen?",
                             "Benutzer entfernen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
          return;
        }

        // Same cutoff as QueryCurrentUser: midnight at the start of yesterday.
        DateTime endateTime = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,0,0,0).Subtract(new TimeSpan(1,0,0,0));

        // Single quotes in the login are doubled so that the login stays inside the string
        // literal.
        string query = "delete from logbook lb " +
            "where lb.event='L' " +
            "and DATE(lb.date) >= DATE('" + DatabaseTypeConverter.DbDate(new DateInformation(endateTime).AsInformation) + "') " +
            "and lb.oldvalue='"+ _userInContext.Login.Replace("'", "''") + "' ";

        long lines = 0;
        if (Core.Query(query, ref lines))
        {
          DataBind();
        }
      }
    }

    /// <summary>
    /// Refuses the administrator's own login and returns without change if the input dialog yields
    /// nothing; classic users get a classic alert, web and app users a web alert, each with the
    /// date prefix.
    /// </summary>
    private void CtxMenuNachrichtSendenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (com.mivenia.user.User.LoggedOnUser.Equals(_userInContext.Login))
        {
          XMessageBox.Show("Sie können sich nicht selbst eine Nachricht senden", "Nachricht senden", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        string message = DlgInputBox.EnterMessage();
        if (String.IsNullOrEmpty(message))
        {
          return;
        }

        string datetime = string.Format("[{0} - {1}] ", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());

        switch (_userInContext.Client)
        {
          case ClientTypeClassic:
            {
              Core.PostUserAlert(_userInContext.Login, datetime + message);
              break;
            }
          case ClientTypeWeb:
          case ClientTypeApp:
            {
              Core.PostWebUserAlert(_userInContext.Login, datetime + message);
              break;
            }
        }
        DataBind();
      }
    }

    /// <summary>
    /// Clears the alert through the classic or web call according to Client; there is no self check
    /// and no confirmation.
    /// </summary>
    private void CtxMnuNachrichtLoeschenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        switch (_userInContext.Client)
        {
          case ClientTypeClassic:
            {
              Core.ClearUserAlert(_userInContext.Login);
              break;
            }
          case ClientTypeWeb:
          case ClientTypeApp:
            {
              Core.ClearWebUserAlert(_userInContext.Login);
              break;
            }
        }
        DataBind();
      }
    }

    /// <summary>
    /// Web and app users share the web lock. A lock set here is not recorded in the bulk lists, so
    /// the unlock-all button does not undo it.
    /// </summary>
    private void CtxMenuUserSperrenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (com.mivenia.user.User.LoggedOnUser.Equals(_userInContext.Login))
        {
          XMessageBox.Show("Sie können sich nicht selbst sperren", "Benutzer sperren", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        switch (_userInContext.Client)
        {
          case ClientTypeWeb:
          case ClientTypeApp:
            {
              Core.SetIfWebUserLocked(_userInContext.Login, true);
              break;
            }
          case ClientTypeClassic:
            {
              Core.SetIfUserLocked(_userInContext.Login, true);
              break;
            }
        }
        DataBind();
      }
    }

    /// <summary>
    /// Sets the web flag that forces a password change; the menu item is enabled only for web and
    /// app rows.
    /// </summary>
    private void CtxMenuUserPasswortAendernClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (com.mivenia.user.User.LoggedOnUser.Equals(_userInContext.Login))
        {
          XMessageBox.Show("Sie können sich nicht selbst zur Passwort-Änderung konfigurieren", "Passwort ändern", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        Core.SetIfWebUserMustChangePassword(_userInContext.Login, true);
        DataBind();
      }
    }

    /// <summary>
    /// Resets the web user's password to the initial password read from the registry setting; there
    /// is no confirmation and no self check.
    /// </summary>
    private void CtxMnuUserPasswortresetClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        string initialPassword = SettingRegistry.Instanz.GetSetting("mivenia-Webserver", "Allgemein", "_txtInitialPasswortWebuser").CurrentValueAsString;

        Core.ResetPasswordWebUser(_userInContext.Login, initialPassword);
        DataBind();
      }
    }

    /// <summary>
    /// Independent of the bulk lists: a user unlocked here stays listed there, and a later
    /// unlock-all just unlocks that user again.
    /// </summary>
    private void CtxMenuUserEntSperrenClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (com.mivenia.user.User.LoggedOnUser.Equals(_userInContext.Login))
        {
          XMessageBox.Show("Sie können sich nicht selbst entsperren", "Benutzersperre aufheben", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

        switch (_userInContext.Client)
        {
          case ClientTypeWeb:
          case ClientTypeApp:
            {
              Core.SetIfWebUserLocked(_userInContext.Login, false);
              break;
            }
          case ClientTypeClassic:
            {
              Core.SetIfUserLocked(_userInContext.Login, false);
              break;
            }
        }
        DataBind();
      }
    }
    #endregion

    /// <summary>
    /// Switches the settings dialog to the user management panel.
    /// </summary>
    private void LlUsersManagementLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_UserManagement));
      }
    }

    private void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        // auf die Statistik wechseln
        DlgCfgManager.GotoDialog(SettingPanelBase.GetPanelName(SettingPanel.mivenia_UserStatistics));
      }
    }

    /// <summary>
    /// Shows the latest date of logbook entries with event 'I', otype 'X' and newvalue 'get alert'
    /// for this login; the menu item is enabled only for app rows. Quotes in the login are doubled.
    /// </summary>
    private void OnCtxMnuCheckLastActionClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        string query = string.Format("select max(date) from logbook where event='I' and otype='X' and oldvalue='{0}' and newvalue='get alert' ", _userInContext.Login.Replace("'", "''"));
        var result = Core.ExecuteQueryReport(query);
        XMessageBox.Show("Zuletzt aktiv " + Environment.NewLine + DatabaseTypeConverter.ShortDateTime(result[0]));
      }
    }

    /// <summary>
    /// Both filter buttons sit at the same position, so showing exactly one of them makes the
    /// button act as a toggle; DataBind re-queries with the new setting.
    /// </summary>
    private void OnFilterUsers(bool filter)
    {
      using (LogManager.GetTracer(Logger))
      {
        FilterUsers = filter;
        _btnFilterUsers.Visible = !filter;
        _btnFilterUsersActive.Visible = filter;
        DataBind();
      }
    }

    /// <summary>
    /// Besides filtering this panel, stores the choice in DlgCfgManager.FilterUsers; the unfilter
    /// button stores false the same way.
    /// </summary>
    private void BtnFilterUsersClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        OnFilterUsers(true);
        DlgCfgManager.FilterUsers = true;
      }
    }

    private void BtnUnFilterUsersActiveClick(object sender, EventArgs e)
    {
      using (LogManager.GetTracer(Logger))
      {
        OnFilterUsers(false);
        DlgCfgManager.FilterUsers = false;
      }
    }
  }
}
