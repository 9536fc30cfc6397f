/*
 * Gathers the user-related operations of the static Core class: building a link graph around a
 * person, and reading, creating, changing, locking and checking permissions of web, classic and
 * app users. Nearly every method calls a native-style function whose name starts with an
 * underscore. That function reports status as an int, where this code treats 0 as success, and
 * passes its data back through ref parameters. The wrapper turns this into a bool or a value, logs
 * failures and catches exceptions instead of passing them on. Each public method runs inside a
 * LogManager tracer scope.
 */
using System;
using com.mivenia.cmdline;
using com.mivenia.core.link;
using com.mivenia.core.permission;
using System.Runtime.InteropServices;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.user;

namespace com.mivenia.core
{
  #region public classes

  public partial class Core
  {
    #region public interface
    /// <summary>
    /// Builds a link graph for one person in collection and returns true only if at least one
    /// directly linked item was not yet in the collection. The person key is looked up first for
    /// four counts, and only kinds with a nonzero count are queried. Any nonzero return code from a
    /// query aborts with false, which can leave a partly filled collection behind. With
    /// toplevelItems, each found keyword, location and category is followed up its parent chain.
    /// With transitiv, the new items are expanded further until nothing more is added.
    /// </summary>
    public static bool GetLinksForPerson(string vorname, string name, LinkedItemCollection collection, bool toplevelItems, bool transitiv)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The key joins first and last name with a comma and no space, e.g. vorname "A" and name
        // "B" give "A,B". Every lookup below uses this exact string.
        string sItem = vorname + "," + name;
        int keywordCount = 0, locationCount = 0, categoryCount = 0, personCount = 0;
        // The four counts only decide which list queries run below. An error here returns before
        // the person is even added.
        if (_getConnectedBegriffeForPerson(ref keywordCount, ref categoryCount, ref locationCount, ref personCount, sItem) != 0)
        {
          Logger.ErrorFormat("Problem in _getConnectedBegriffeForPerson");
          return false;
        }
        // The person node is added before any lookup so each found item can be linked to it. With
        // all four counts at zero it stays alone and the method returns false.
        LinkedItem personItem = collection.Add(new LinkedPerson(sItem));
        bool hasItems = false;
        var sList = String.Empty;

        if (keywordCount > 0)
        {
          if (_getConnectedWorteForPerson(ref sList, sItem) != 0)
          {
            Logger.ErrorFormat("Problem in _getConnectedWorteForPerson");
            return false;
          }
          foreach (var item in GetItems(Item.Keywords, sList))
          {
            // The presence test must come before Add, because hasItems should only report items
            // this call brings in. A keyword that was already linked by an earlier call does not
            // count.
            if (collection.Find(item, typeof(LinkedKeyword)) == null)
              hasItems = true;

            LinkedItem keywordItem = collection.Add(new LinkedKeyword(item));
            personItem.LinkTo(keywordItem);
            // Walks upward with OberWort until it returns null or empty, adding each ancestor and
            // soft-linking child to parent. E.g. keyword k with parent p and grandparent g gives
            // k→p and p→g, then OberWort(g) is empty and the loop ends.
            if (toplevelItems)
            {
              var keyword = item;
              while (true)
              {
                var pItem = OberWort(keyword);
                if (String.IsNullOrEmpty(pItem))
                  break;
                LinkedItem parentItem = collection.Add(new LinkedKeyword(pItem));
                keywordItem.SoftLinkTo(parentItem);
                keyword = pItem;
                keywordItem = parentItem;
              }
            }
          }
        }
        // Same pattern as keywords, using location items and OberOrt for the parent chain.
        if (locationCount > 0)
        {
          sList = String.Empty;
          if (_getConnectedOrteForPerson(ref sList, sItem) != 0)
          {
            Logger.ErrorFormat("Problem in _getConnectedOrteForPerson");
            return false;
          }
          foreach (var item in GetItems(Item.LocationNames, sList))
          {
            if (collection.Find(item, typeof(LinkedLocation)) == null)
              hasItems = true;

            LinkedItem locationItem = collection.Add(new LinkedLocation(item));
            personItem.LinkTo(locationItem);
            if (toplevelItems)
            {
              var ort = item;
              while (true)
              {
                var pItem = OberOrt(ort);
                if (String.IsNullOrEmpty(pItem))
                  break;
                LinkedItem parentItem = collection.Add(new LinkedLocation(pItem));
                locationItem.SoftLinkTo(parentItem);
                ort = pItem;
                locationItem = parentItem;
              }
            }
          }
        }
        // Same pattern as keywords, using category items and OberKategorie for the parent chain.
        if (categoryCount > 0)
        {
          sList = String.Empty;
          if (_getConnectedKategorienForPerson(ref sList, sItem) != 0)
          {
            Logger.ErrorFormat("Problem in _getConnectedKategorienForPerson");
            return false;
          }
          foreach (var item in GetItems(Item.Categories, sList))
          {
            if (collection.Find(item, typeof(LinkedCategory)) == null)
              hasItems = true;

            LinkedItem categoryItem = collection.Add(new LinkedCategory(item));
            personItem.LinkTo(categoryItem);
            if (toplevelItems)
            {
              var category = item;
              while (true)
              {
                var pItem = OberKategorie(category);
                if (String.IsNullOrEmpty(pItem))
                  break;
                LinkedItem parentItem = collection.Add(new LinkedCategory(pItem));
                categoryItem.SoftLinkTo(parentItem);
                category = pItem;
                categoryItem = parentItem;
              }
            }
          }
        }
        // Connected persons are linked directly to the person node; unlike the other kinds, no
        // parent chain is walked for them.
        if (personCount > 0)
        {
          sList = String.Empty;
          if (_getConnectedPersonenForPerson(ref sList, sItem) != 0)
          {
            Logger.ErrorFormat("Problem in _getConnectedPersonenForPerson");
            return false;
          }
          foreach (var item in GetItems(Item.Persons, sList))
          {
            if (collection.Find(item, typeof(LinkedPerson)) == null)
              hasItems = true;

            personItem.LinkTo(collection.Add(new LinkedPerson(item)));
          }
        }
        // Runs only when the direct lookup brought in something new. Each pass iterates over
        // ItemsClone snapshots, so the collection can grow while a kind is being walked. Passes
        // repeat until one full pass reports no additions.
        if (transitiv && hasItems)
        {
          bool transitiveItemAdded;
          do
          {
            transitiveItemAdded = false;
            foreach (var item in collection.ItemsClone.Keywords)
            {
              // Because || short-circuits, once one item reports new links the rest of this pass
              // skips the lookup call; only their parent walk runs. Since the flag is reset at the
              // start of each pass, those items are looked up again in the next pass.
              transitiveItemAdded = transitiveItemAdded || GetLinksForKeyword(item.Text, collection);
              if (toplevelItems)
              {
                // Unlike the direct phase, this walk starts from the existing collection item
                // itself and reads each parent's name from its Text.
                LinkedItem keywordItem = item;
                while (true)
                {
                  var pItem = OberWort(keywordItem.Text);
                  if (String.IsNullOrEmpty(pItem))
                    break;
                  LinkedItem parentItem = collection.Add(new LinkedKeyword(pItem));
                  keywordItem.SoftLinkTo(parentItem);
                  keywordItem = parentItem;
                }
              }
            }

            // Same expansion and parent walk for every category currently in the collection.
            foreach (var item in collection.ItemsClone.Categories)
            {
              transitiveItemAdded = transitiveItemAdded || GetLinksForCategory(item.Text, collection);
              if (toplevelItems)
              {
                LinkedItem categoryItem = item;
                while (true)
                {
                  var pItem = OberKategorie(categoryItem.Text);
                  if (String.IsNullOrEmpty(pItem))
                    break;
                  LinkedItem parentItem = collection.Add(new LinkedCategory(pItem));
                  categoryItem.SoftLinkTo(parentItem);
                  categoryItem = parentItem;
                }
              }
            }

            // Same expansion and parent walk for every location currently in the collection.
            foreach (var item in collection.ItemsClone.Locations)
            {
              transitiveItemAdded = transitiveItemAdded || GetLinksForLocation(item.Text, collection);
              if (toplevelItems)
              {
                LinkedItem locationItem = item;
                while (true)
                {
                  var pItem = OberOrt(locationItem.Text);
                  if (String.IsNullOrEmpty(pItem))
                    break;
                  LinkedItem parentItem = collection.Add(new LinkedLocation(pItem));
                  locationItem.SoftLinkTo(parentItem);
                  locationItem = parentItem;
                }
              }
            }

            // Persons are expanded through the three-argument overload with the stored first and
            // last name, and no parent walk is done for them.
            foreach (var item in collection.ItemsClone.Persons)
              transitiveItemAdded = transitiveItemAdded || GetLinksForPerson(item.Vorname, item.Name, collection);
          }
          while (transitiveItemAdded);
        }
        // The result reflects only the direct lookup. Additions made by the transitive passes do
        // not change it.
        return hasItems;
      }
    }

    #region ReadWebuser

    /// <summary>
    /// The getter returns User.LoggedOnUser passed through WithoutDomain, while the setter stores
    /// the value unchanged. Reading back right after a write therefore need not give the exact
    /// string that was written.
    /// </summary>
    public static string ConnectedUser
    {
      get
      {
        return User.LoggedOnUser.WithoutDomain();
      }
      set
      {
        User.LoggedOnUser = value;
      }
    }

    /// <summary>Determine whether the logged in user has appropriate rights to use miveNia.Web-Portal.</summary>
    /// <param name="login">IN: login name of the logged in web user</param>
    /// <returns>false if web user does not exist in mivenia or has no right to use the Web-Portal.</returns>
    public static bool IsWebuserLogin(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        // A null or empty login is rejected before the scan.
        if (String.IsNullOrEmpty(login))
          return false;

        // Linear scan over WebUsers with string.Equals, so matching is ordinal and case-sensitive:
        // "Admin" does not match "admin".
        foreach (var strLogin in WebUsers)
        {
          if (login.Equals(strLogin))
            return true;
        }
        return false;
      }
    }

    /// <summary>Determine whether the logged in user has appropriate rights to use miveNia.Client-Portal.</summary>
    /// <param name="login">IN: login name of the logged in web user</param>
    /// <returns>false if logged in user does not exist in mivenia or has no right to use the Web-Portal.</returns>
    public static bool IsClassicUserLogin(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (String.IsNullOrEmpty(login))
          return false;

        // Same rules as IsWebuserLogin, scanning ClassicUsers instead.
        foreach (var user in ClassicUsers)
        {
          if (login.Equals(user))
            return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Returns the web user id as an int, or 0 for an unknown login or on an exception. The
    /// uint-to-int cast is unchecked, so an id above int.MaxValue becomes negative, e.g. 4294967295
    /// gives -1.
    /// </summary>
    public static int GetWebUserId(string webUserLogin)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          uint id = 0;
          // A failed read still returns whatever id ReadWebuserId left, which is 0 for an unknown
          // login.
          if (!ReadWebuserId(webUserLogin, ref id))
            return (int)id;

          if (id != 0)
            return (int)id;

          Logger.WarnFormat("GetWebUserId: Der Web-Benutzer {0} ist in mivenia unbekannt.", webUserLogin);
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("GetWebUserId: {0}.", ex.Message);
        }
        return 0;
      }
    }

    /// <summary>Determine whether the logged in user has administrator rights for miveNia.Web-Portal.</summary>
    public static bool IsUserAdmin(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Delegates to GetWebuserInformation and reads only its IsAdmin flag.
        return (Core.WebuserInfo.GetWebuserInformation(login)).IsAdmin;
      }
    }

    public static Core.WebuserInfo GetWebuserInfo(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        return Core.WebuserInfo.GetWebuserInformation(login);
      }
    }

    public static bool ReadWebUserIdAndName(string login, out uint id, out string name, out string lastname)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The three out values are copied even when the record is not valid, so callers must check
        // the returned IsValid before using them.
        Core.WebuserInfo wInfo = Core.WebuserInfo.GetWebuserInformation(login);
        id = wInfo.Id;
        name = wInfo.Name;
        lastname = wInfo.Lastname;
        return wInfo.IsValid;
      }
    }

    public static bool WasUploadedByWebuser(string loginWebuser, uint idAsset)
    {
      using (LogManager.GetTracer(Logger))
      {
        int rc = 0;
        int prc = 0;
        try
        {
          // prc is the backend's answer. An exception leaves rc at 0 but prc at 0, so the result
          // is still false.
          rc = _WasAssetUploadedByWebuser(loginWebuser, idAsset, ref prc);
        }
        catch (Exception ex)
        {
          Logger.Error("_WasAssetUploadedByWebuser: " + ex.Message);
        }
        return (rc == 0 && prc != 0);
      }
    }

    /// <summary>
    /// Reads a web user's id plus download and upload counts. It returns false when the id stays 0,
    /// on an exception, or when the return code is nonzero.
    /// </summary>
    public static bool ReadWebuserId(string login, ref uint id, ref uint countDownloads, ref uint countUploads)
    {
      using (LogManager.GetTracer(Logger))
      {
        int rc;
        string sTmp = String.Empty;
        uint tmp = 0;
        int tmptmp = 0;
        try
        {
          // The six string outputs all share sTmp and the four int flags share tmptmp, so only id
          // and the two counters reach the caller. id enters by ref, so the caller's starting
          // value is passed into the call.
          rc = _readWebUser(login, ref id, ref sTmp, ref sTmp, ref sTmp, ref sTmp, ref sTmp, ref sTmp, ref tmp, ref tmptmp, ref tmptmp, ref tmptmp, ref tmptmp, ref countDownloads, ref countUploads);
          // An id of 0 is treated as "login not found" and wins over the return code.
          if (id == 0)
          {
            Logger.WarnFormat("ReadWebuserId konnte zu login='{0}' keine Daten finden", login);
            return false;
          }
        }
        catch (Exception ex)
        {
          Logger.Error("ReadWebuserId: " + ex.Message);
          return false;
        }
        return rc == 0;
      }
    }

    public static bool ReadWebuserId(string login, ref uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        uint tmp = 0;
        // Both counters go into the same tmp and are thrown away; only the id matters here.
        return ReadWebuserId(login, ref id, ref tmp, ref tmp);
      }
    }

    public static bool ReadWebuserToId(uint id,
      [MarshalAs(UnmanagedType.AnsiBStr)] ref string login,
      [MarshalAs(UnmanagedType.AnsiBStr)] ref string name,
      [MarshalAs(UnmanagedType.AnsiBStr)] ref string lastname)
    {
      using (LogManager.GetTracer(Logger))
      {
        int rc = 0;
        try
        {
          // Reverse lookup: fills login and both names for a known id, and the result depends only
          // on the return code.
          rc = _readWebUserToID(id, ref login, ref name, ref lastname);
        }
        catch (Exception ex)
        {
          Logger.Error("readWebUserToID: " + ex.Message);
        }
        return rc == 0;
      }
    }

    #endregion ReadWebuser

    #region Webuser

    /// <summary>Determine whether the user login is unique or already existing.
    /// In case of existing login the flag _IsLoginUnique has the returnvalue 0.
    /// This function is used, when the administrator creates a new login for a web user.</summary>
    /// <param name="login">IN: user login</param>
    /// <returns>TRUE: the login was created before; 
    /// FALSE: the login is still missing in the table of web users</returns>
    public static bool IsWebuserLoginUnique(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        int rc = 0, isUnique = 0;
        try
        {
          // CreateWebuser treats a false result as "login already exists" and refuses to create.
          // So true here means the login is still free; both a nonzero return code and isUnique of
          // 0 give false.
          rc = _isLoginUnique(login, ref isUnique);
        }
        catch (Exception ex)
        {
          Logger.Error("isLoginUnique: " + ex.Message);
        }
        return (rc == 0 && isUnique != 0);
      }
    }

    public static bool CreateWebuser(string login, string name, string lastname, string email, string password, string language, bool isadmin, bool mayDownload, bool mayUpload, bool maySeeIptc)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Checks run in this order and stop at the first failure. Login, first name, last name,
        // password and language are required, while a missing email only logs a warning and
        // creation goes on.
        if (String.IsNullOrEmpty(login))
        {
          Logger.Error("CreateWebuser ohne login aufgerufen");
          return false;
        }
        if (String.IsNullOrEmpty(name))
        {
          Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Name aufgerufen.", login);
          return false;
        }
        if (String.IsNullOrEmpty(lastname))
        {
          Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Nachname aufgerufen.", login);
          return false;
        }
        if (String.IsNullOrEmpty(email))
        {
          Logger.WarnFormat("CreateWebuser wurde zu Login {0} ohne Email-Adresse aufgerufen.", login);
        }
        if (String.IsNullOrEmpty(password))
        {
          Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Passwort aufgerufen.", login);
          return false;
        }if (String.IsNullOrEmpty(language))
        {
          Logger.ErrorFormat("CreateWebuser wurde zu Login {0} ohne Sprache aufgerufen.", login);
          return false;
        }
        // The language must be exactly one of five lowercase codes. The comparison is
        // case-sensitive, so "DE" is rejected.
        if (language != "de" && language != "en" && language != "fr" && language != "es" && language != "it")
        {
          Logger.ErrorFormat("CreateWebuser wurde zu Login {0} mit ungültiger Sprache {1}. Possible languages are {2}, {3}, {4}, {5}, {6}.", 
            login, language, "de", "en", "fr", "es", "it");
          return false;
        }
        // Refuses to overwrite: a login that is not free ends here without calling the save.
        if (!IsWebuserLoginUnique(login))
        {
          Logger.ErrorFormat("CreateWebuser wurde zu existierendem Login {0} aufgerufen.", login);
          return false;
        }

        int rc = 0; uint id = 0;
        try
        {
          // id starts at 0, and the two trailing zeros fill the positions where UpdateWebuser
          // passes the stored download and upload counts, so a new user starts with both counts at
          // 0. Flags are passed as 1 or 0.
          rc = _saveWebUser(ref id, login, name, lastname, email, password, language, isadmin ? 1 : 0, mayDownload ? 1 : 0, mayUpload ? 1 : 0, maySeeIptc ? 1 : 0, 0, 0);
        }
        catch (Exception ex)
        {
          Logger.Error("CreateWebuser: " + ex.Message);
        }
        return rc == 0;
      }
    }

    public static bool UpdateWebuser(string login, string name, string lastname, string email, string password, string language, bool isadmin, bool mayDownload, bool mayUpload, bool maySeeIptc)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Same validation order and language rule as CreateWebuser, but no uniqueness check,
        // because the login must already exist.
        if (String.IsNullOrEmpty(login))
        {
          Logger.ErrorFormat("UpdateWebuser wurde ohne Login aufgerufen.");
          return false;
        }
        if (String.IsNullOrEmpty(name))
        {
          Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Vorname aufgerufen.", login);
          return false;
        }
        if (String.IsNullOrEmpty(lastname))
        {
          Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Nachname aufgerufen.", login);
          return false;
        }
        if (String.IsNullOrEmpty(email))
        {
          Logger.WarnFormat("UpdateWebuser wurde zu Login {0} ohne Email aufgerufen.", login);
        }
        if (String.IsNullOrEmpty(password))
        {
          Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Passwort aufgerufen.", login);
          return false;
        }
        if (String.IsNullOrEmpty(language))
        {
          Logger.ErrorFormat("UpdateWebuser wurde zu Login {0} ohne Sprache aufgerufen.", login);
          return false;
        }
        if (language != "de" && language != "en" && language != "fr" && language != "es" && language != "it")
        {
          Logger.ErrorFormat("UpdateWebuser wurde mit ungültiger Sprache {0} aufgerufen. Möglich sind: {1}, {2}, {3}, {4}, {5}.", 
            language, "de", "en", "fr", "es", "it");
          return false;
        }

        uint id = 0, tmp = 0, tmp2 = 0;
        // The existing id and both counters are read first so the save below writes back the
        // current counts instead of resetting them to 0. An unknown login stops here.
        if (!ReadWebuserId(login, ref id, ref tmp, ref tmp2))
        {
          Logger.ErrorFormat("UpdateWebuser wurde zu ungültigem Login {0} aufgerufen.", login);
          return false;
        }

        int rc = 0;
        try
        {
          // The same save call as for creation. The nonzero id read above makes it refer to the
          // existing record.
          rc = _saveWebUser(ref id, login, name, lastname, email, password, language, isadmin ? 1 : 0, mayDownload ? 1 : 0, mayUpload ? 1 : 0, maySeeIptc ? 1 : 0, tmp, tmp2);
        }
        catch (Exception ex)
        {
          Logger.Error("UpdateWebuser: " + ex.Message);
        }
        return rc == 0;
      }
    }

    public static bool DeleteWebuser(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (String.IsNullOrEmpty(login))
        {
          Logger.Error("DeleteWebuser called with empty login.");
          return false;
        }

        // Resolves the login to an id first; an unknown login returns false with a warning and
        // nothing is deleted.
        uint uiID = 0;
        if (!ReadWebuserId(login, ref uiID))
        {
          Logger.Warn("DeleteWebuser called with invalid login.");
          return false;
        }

        int rc = 0;
        try
        {
          rc = _deleteWebUser(uiID);
        }
        catch (Exception ex)
        {
          Logger.Error("DeleteWebuser: " + ex.Message);
        }
        return rc == 0;
      }
    }

    public static bool DeleteWebuser(uint idWebuser)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Id 0 is the "not found" value elsewhere in this class, so it is rejected before the
        // delete call.
        if (idWebuser == 0)
        {
          Logger.Error("DeleteWebuser called with invalid ID.");
          return false;
        }

        int rc = 0;
        try
        {
          rc = _deleteWebUser(idWebuser);
        }
        catch (Exception ex)
        {
          Logger.Error("DeleteWebuser: " + ex.Message);
        }
        return rc == 0;
      }
    }

    public static bool DisconnectWebuser(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Ends a web user's sessions and then empties the user's cart. It returns true only when
        // both steps succeed, and the login is not checked for null or empty before the read.
        string tmp = String.Empty;
        uint uTmpID = 0, uCountDownloads = 0;
        int iTmpMayDownload = 0, iTmpMayUnload = 0, iTmpIsAdmin = 0, iTmpMaySeeIPTC = 0;
        try
        {
          // Login-Session löschen und ggfs Warenkorb leeren
          int rc = _readWebUser(login, ref uTmpID, ref tmp, ref tmp, ref tmp, ref tmp, ref tmp, ref tmp, ref uCountDownloads,
            ref iTmpIsAdmin, ref iTmpMayDownload, ref iTmpMayUnload, ref iTmpMaySeeIPTC, ref uCountDownloads, ref uCountDownloads);

          if (rc == 0 && uTmpID != 0)
          {
            // Sessions are cleared first. If that fails the method returns at once and the cart is
            // left untouched.
            if (_WebUserClearSessions(uTmpID) != 0)
            {
              Logger.ErrorFormat("Konnte Webuser zu login '{0}' nicht abmelden", login);
              return false;
            }
            if (_WebUserClearCart(uTmpID) != 0)
            {
              Logger.ErrorFormat("Konnte Warenkorb von Webuser zu login '{0}' nicht leeren", login);
              return false;
            }
          }
          else
          {
            // Tells "login not found" (id 0, warning) apart from a read that found an id but
            // returned a nonzero code (error). Both cases return false.
            if (uTmpID == 0)
            {
              Logger.WarnFormat("DisconnectWebuser konnte zu login='{0}' keine Daten finden", login);
            }
            else
            {
              Logger.ErrorFormat("Konnte Webuser zu login '{0}' nicht lesen", login);
            }
            return false;
          }
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("Problem in DisconnectWebuser: {0}", ex.Message);
          return false;
        }

        Logger.InfoFormat("user {0} wurde erfolgreich ausgeloggt.", login);
        return true;
      }
    }

    public static bool ResetPasswordWebUser(string login, string newPass)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          int isSaved = 0;
          // A fixed string goes into the old-password position instead of a real old password, so
          // the caller supplies only the new password. Success needs both a zero return code and a
          // nonzero isSaved.
          if (_changePasswordWebUser(login, "ADMIN_RESET_PASSWORD_PLACEHOLDER", newPass, ref isSaved) != 0)
          {
            Logger.Error("_changePasswordWebUser nicht erfolgreich --> siehe logfile");
            return false;
          }
          // The info message is logged before isSaved is checked, so it appears even when the
          // result below is false.
          Logger.InfoFormat("Erfolgreich Passwort zurückgesetzt für User {0}", login);
          return (isSaved != 0);
        }
        catch (Exception ex)
        {
          Logger.Error("ResetPasswordWebUser: " + ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// The parameters are ordered new then old, but the backend receives old then new. message is
    /// set only on a nonzero return code or an exception; a call that succeeds with isSaved 0
    /// returns false and leaves message as it was.
    /// </summary>
    public static bool ChangePasswordWebUser(string user, string newPass, string strOldPass, ref string message)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          int isSaved = 0;
          if (_changePasswordWebUser(user, strOldPass, newPass, ref isSaved) != 0)
          {
            message = "Ein Fehler beim Ändern des Passworts ist aufgetreten!";
            return false;
          }
          return (isSaved != 0);
        }
        catch (Exception ex)
        {
          Logger.Error("changePasswordWebuser: " + ex.Message);          
          message = ex.Message;
          return false;
        }
      }
    }

    public static bool WebUserMustChangePassword(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        int isNeedChangePassword = 0;
        try
        {
          // A nonzero return code yields false. After an exception the flag keeps its starting
          // value 0, which also yields false.
          if (_isNeedChangePwdWebUser(login, ref isNeedChangePassword) != 0)
          {
            Logger.Error("isNeedChangePwdWebUser nicht erfolgreich --> logfile");
            return false;
          }
        }
        catch (Exception ex)
        {
          Logger.Error("isNeedChangePwdWebUser: " + ex.Message);
        }
        return (isNeedChangePassword != 0);
      }
    }

    public static void SetIfWebUserMustChangePassword(string login, bool setting)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The bool goes to the backend as 1 or 0, and the method returns nothing, so a failure is
        // only written to the log.
        int settingAsInt = (setting) ? 1 : 0;
        try
        {
          // Ob bei nächstem Login, Passwortänderung nötig ist
          if (_mustChangePWDWebUser(login, settingAsInt) != 0)
          {
            Logger.Error("WebUserMustChangePassword nicht erfolgreich --> logfile");
          }
        }
        catch (Exception ex)
        {
          Logger.Error("WebUserMustChangePassword: " + ex.Message);
        }
      }
    }

    #endregion Webuser

    #region Users

    public static bool IsCurrentUserSuperUser
    {
      get
      {
        // Asks the backend on every read. A return code of 0 means the current user holds the
        // named right.
        return (_hasCurrentUserRight("CLASSIC-ADM-Berechtigen") == 0);
      }
    }

    public static bool DeleteClassicUser(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (String.IsNullOrEmpty((login)))
        {
          Logger.Error("DeleteClassicUser called with empty login.");
          return false;
        }

        // Refuses to delete the schema owner, compared case-insensitively. If reading the schema
        // name fails, the currently logged-on user is protected instead, and in both cases any
        // other login goes on to the delete call.
        int rc = 0;
        string SchemaName = String.Empty;
        try
        {
          rc = _getSchema(ref SchemaName);
          if (rc == 0)
          {
            if (SchemaName.Equals(login, StringComparison.InvariantCultureIgnoreCase))
            {
              Logger.Warn("Der Superuser kann nicht gelöscht werden.");
              return false;
            }
            rc = _deleteClassicUser(login);
          }
          else
          {
            if (User.LoggedOnUser.Equals(login, StringComparison.InvariantCultureIgnoreCase))
            {
              Logger.Warn("Der Superuser kann nicht gelöscht werden.");
              return false;
            }
            rc = _deleteClassicUser(login);
          }
        }
        catch (Exception ex)
        {
          Logger.Error("DeleteClassicUser: " + ex.Message);
        }
        return rc == 0;
      }
    }

    public static bool CreateClassicUser(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (String.IsNullOrEmpty(login))
        {
          Logger.Error("CreateClassicUser mit leerem Login aufgerufen");
          return false;
        }

        // An existing login is refused. Because CheckUserExists also returns false on a backend
        // error, creation is still tried in that case.
        if (CheckUserExists(login))
        {
          Logger.WarnFormat("CreateClassicUser zu Login {0} - Classic User existiert bereits", login);
          return false;
        }

        int rc = 0;
        try
        {
          rc = _addClassicUser(login);
        }
        catch (Exception ex)
        {
          Logger.Error("CreateClassicUser: " + ex.Message);
        }
        return rc == 0;
      }
    }
    #region exist/lock
    public static int GetUserId(string userLogin)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          int id = 0;
          // Returns the id only when the call succeeds and the id is nonzero. The warning is
          // logged only for a successful call that found no user; errors and exceptions also give
          // 0.
          if (_getUserId(userLogin, ref id) == 0)
          {
            if (id != 0)
              return id;

            Logger.WarnFormat("GetUserId: Der Benutzer {0} ist in mivenia unbekannt.", userLogin);
          }
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("GetUserId: {0}.", ex.Message);
        }
        return 0;
      }
    }

    public static bool CheckUserExists(string userLogin)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          int id = 0;
          // Uses the same lookup as GetUserId and is true only for a zero return code together
          // with a nonzero id.
          if (_getUserId(userLogin, ref id) == 0)
          {
            return (id != 0);
          }
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("CheckUserExists: {0}.", ex.Message);
        }
        return false;
      }
    }

    /// <summary>Test whether a classic user account is locked.</summary>
    /// <param name="login">login name of a classic user</param>
    /// <returns>TRUE = the user account is actually "locked" and can not login.
    /// FALSE = the user is not locked and can login.</returns>
    public static bool IsUserLocked(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        int locked = 0;
        try
        {
          // A nonzero return code yields false, the same answer an unlocked account gives. After
          // an exception the flag stays 0, which also means false.
          if (_isLockedUser(login, ref locked) != 0)
          {
            Logger.Error("_isLockedUser nicht erfolgreich --> siehe logfile");
            return false;
          }
        }
        catch (Exception ex)
        {
          Logger.Error("_isLockedUser: " + ex.Message);
        }
        return (locked != 0);
      }
    }

    /// <summary>Lock a classic user account for login and protect this account against password guessing.</summary>
    /// <param name="login">login name of a classic user</param>
    /// <param name="setting">TRUE = user account is locked and can not login, FALSE = release user account from lock.</param>
    public static void SetIfUserLocked(string login, bool setting)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The bool goes to the backend as 1 or 0. Failures are only logged, since the method
        // returns nothing.
        int lockingSetting = (setting) ? 1 : 0;
        try
        {
          if (_lockUser(login, lockingSetting) != 0)
          {
            Logger.Error("_lockUser nicht erfolgreich --> siehe logfile");
          }
        }
        catch (Exception ex)
        {
          Logger.Error("_lockUser: " + ex.Message);
        }
      }
    }

    /// <summary>Test whether a web user account is locked.</summary>
    /// <param name="login">login name of a web user</param>
    /// <returns>TRUE = the user account is actually "locked" and can not login.
    /// FALSE = the user is not locked and can login.</returns>
    public static bool IsWebUserLocked(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        int locked = 0;
        try
        {
          // Same rules as IsUserLocked, but for web users: both an error and an exception give
          // false.
          if (_isLockedWebUser(login, ref locked) != 0)
          {
            Logger.Error("isLockedWebUser nicht erfolgreich --> logfile");
            return false;
          }
        }
        catch (Exception ex)
        {
          Logger.Error("isLockedWebUser: " + ex.Message);
        }
        return (locked != 0);
      }
    }

    /// <summary>Lock a web user account for login and protect this account against password guessing.</summary>
    /// <param name="login">login name of a web user</param>
    /// <param name="setting">TRUE = user account is locked and can not login, FALSE = release user account from lock.</param>
    public static void SetIfWebUserLocked(string login, bool setting)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Web user counterpart of SetIfUserLocked, with the same 1 or 0 mapping and failures only
        // logged.
        int lockingSetting = (setting) ? 1 : 0;
        try
        {
          if (_lockWebUser(login, lockingSetting) != 0)
          {
            Logger.Error("_lockWebUser nicht erfolgreich --> siehe logfile");
          }
        }
        catch (Exception ex)
        {
          Logger.Error("_lockWebUser: " + ex.Message);
        }
      }
    }
    #endregion exist/lock

    public static bool IsAppUserLocked(string login)
    {
      using (LogManager.GetTracer(Logger))
      {
        // An app user counts as locked when the APP_MayUse permission is missing. While
        // AppLicenseAvailable is false this is true for every app user, because
        // HasAppuserPermission then always returns false.
        return (HasAppuserPermission(login, "APP_MayUse") == false);
      }
    }
    #region Permission
    #region Permission - Classic user
    public static bool HasClassicUserPermission(string userLogin, string recht)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          // The permission name is checked against Permission before any backend call, so an
          // unknown name gives false without asking the backend.
          if (Permission.IsPermissionValid(recht) == false)
          {
            Logger.ErrorFormat("_hasUserRight checking for invalid permission {0}.", recht);
            return false;
          }

          // For _hasUserRight a return code of 0 means the user holds the right; any other code,
          // or an exception, gives false.
          if (_hasUserRight(userLogin, recht) == 0)
          {
            return true;
          }
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("_hasUserRight: {0}.", ex.Message);
        }
        return false;
      }
    }

    public static bool SetClassicUserPermission(string userLogin, string recht, bool hasIt)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (Permission.IsPermissionValid(recht) == false)
          {
            Logger.ErrorFormat("SetClassicUserPermission setting invalid permission {0}.", recht);
            return false;
          }

          // Grants with 1 or revokes with 0. Only a zero return code counts as success.
          if (_setUserRight(userLogin, recht, hasIt ? 1 : 0) != 0)
          {
            Logger.ErrorFormat("SetClassicUserPermission failed.");
            return false;
          }
          return true;
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("SetClassicUserPermission: {0}.", ex.Message);
        }
        return false;
      }
    }
    #endregion Permission - Classic user
    #region Permission - Web user
    public static bool HasWebuserPermission(string webUserLogin, string recht)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          // The name must be a valid web permission before the user record is read.
          if (Permission.IsWebPermissionValid(recht) == false)
          {
            Logger.ErrorFormat("HasWebuserPermission checking for invalid permission {0}.", recht);
            return false;
          }

          string sTmp = String.Empty;
          uint iTmp = 0, uTmpID = 0;
          int iTmpMayDownload = 0, iTmpMayUpload = 0, iTmpIsAdmin = 0, iTmpMaySeeIPTC = 0;
          try
          {
            // _readWebUser liefert auch die Anzahl der downloadings/uploadings, welche
            // wir nicht brauchen!
            int rc = _readWebUser(webUserLogin, ref uTmpID, ref sTmp, ref sTmp, ref sTmp, ref sTmp, ref sTmp, ref sTmp, ref iTmp, ref iTmpIsAdmin, ref iTmpMayDownload, ref iTmpMayUpload, ref iTmpMaySeeIPTC, ref iTmp, ref iTmp);

            // An unknown login (id 0) only logs a warning. A known id with a nonzero return code
            // falls through silently, and both cases give false.
            if (uTmpID == 0)
            {
              Logger.WarnFormat("HasWebuserPermission konnte zu login='{0}' keine Daten finden", webUserLogin);
            }
            else if (rc == 0)
            {
              // Exact, case-sensitive name match on four flag names. Any other name that passed
              // validation matches no case and yields false.
              switch (recht)
              {
                case "WEB_IsAdmin":
                  return (iTmpIsAdmin != 0);
                case "WEB_MayDownload":
                  return (iTmpMayDownload != 0);
                case "WEB_MaySeeIPTC":
                  return (iTmpMaySeeIPTC != 0);
                case "WEB_MayUpload":
                  return (iTmpMayUpload != 0);
              }
            }
          }
          catch (Exception ex)
          {
            Logger.Error("HasWebuserPermission: " + ex.Message);
          }
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("_hasUserRight: {0}.", ex.Message);
        }
        return false;
      }
    }
    #endregion Permission - Web user
    #region Permission - App user
    public static bool HasAppuserPermission(string appUserLogin, string recht)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The && chain checks the license first, then whether the name is valid. The per-user
        // config value, read from section "APP", "APP", is only looked up when both pass.
        return (AppLicenseAvailable &&
                Permission.IsAppPermissionValid(recht) &&
                CfgGetWebBool(appUserLogin, "APP", "APP", recht));
      }
    }

    public static string GetAppUserSetting(string appUserLogin, string settingName)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Unlike HasAppuserPermission, this reads the setting without checking the license or the
        // name.
        return CfgGetWebString(appUserLogin, "APP", "APP", settingName);
      }
    }

    /// <summary>
    /// A static auto-property, so it starts as false and every app permission check fails until
    /// some code sets it to true.
    /// </summary>
    public static bool AppLicenseAvailable { get; set; }
    #endregion Permission - App user
    #endregion Permission
    #endregion Users
    #endregion
  }
  #endregion public classes
}
