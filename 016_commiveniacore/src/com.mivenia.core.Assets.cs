/*
 * Builds SQL for "latest imported or changed" asset lists, wraps the underscore-prefixed calls for
 * locking, versions, deletion, marking, duplication, EXIF and sidecar metadata, and raises
 * copy-progress events, all as static members of Core. Most methods run inside a LogManager tracer
 * and refuse id 0 before calling anything. They treat a status of 0 as success and catch
 * exceptions, logging them and returning a failure value. The latest-lists share one pattern: an
 * optional visibility clause from Sichtbarkeitsbeschraenkung, a fetch-first limit only when
 * maxCount is positive, and handing the text with maxCount and user to GetLatestItemsDistinct.
 * Sidecar handling works on sets numbered 1 to 3, chosen with ActivateSideCarSet and read back by
 * ReadSideCars.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using com.mivenia.framework.common.logging;
using com.mivenia.user;

namespace com.mivenia.core
{
  public partial class Core
  {
    /// <summary>
    /// Lists ids of assets with sonderformat type 4, which GetAssetTypeInfo maps to
    /// SonderformatDokument. They are taken from update events ('U') on 'B' objects in the logbook,
    /// newest first. Without a user the whole logbook is read and $1 marks the row limit; with a
    /// user the user table is joined on login $1 and $2 marks the limit. A maxCount of 0 or less
    /// drops the fetch-first clause, so every match is returned.
    /// </summary>
    static public IEnumerable<uint> GetLatestChangedDocuments(string user = null, int maxCount = 100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string where;
        // When Sichtbarkeitsbeschraenkung is set, this clause keeps only oids listed in
        // v_bild_restricted; otherwise it is empty. It ends in a space so the following "order by"
        // stays a separate word.
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and oid in (select id from v_bild_restricted) " : string.Empty);
        if(String.IsNullOrEmpty(user))
        {
           where = ((maxCount > 0) ?
                     "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) "+vb+"order by date desc fetch first $1 rows only" :
                     "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) "+vb+"order by date desc");      
        }
        else
        {
          where = ((maxCount > 0) ?
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+ " and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) "+vb+"order by log.date desc fetch first $2 rows only" :
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+ " and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=4) "+vb+"order by log.date desc");
        }
        // The query text carries only placeholders; maxCount and user go along as separate
        // arguments in that order, whichever branch built the text.
        return GetLatestItemsDistinct(where, maxCount, user);
      }
    }

    /// <summary>
    /// Lists graphics, sonderformat type 5. With useLogbook false the logbook and the user argument
    /// are ignored and bild is read directly in descending id order, so "latest" then means highest
    /// id. Otherwise import events ('I') are used, with the same user and limit layout as the other
    /// logbook queries.
    /// </summary>
    static public IEnumerable<uint> GetLatestImportedGrafics(bool useLogbook = true, string user = null, int maxCount = 100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string where;
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and oid in (select id from v_bild_restricted) " : string.Empty);
        if(!useLogbook)
        {
          // The direct query has no oid column, so the visibility clause is rebuilt against b.id.
          vb = ((Sichtbarkeitsbeschraenkung) ? "and b.id in (select id from v_bild_restricted) " : string.Empty);
          where = ((maxCount > 0) ?
                   "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5 "+vb+"order by b.id desc fetch first $1 rows only" :
                   "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5 "+vb+"order by b.id desc");
        }
        else if(String.IsNullOrEmpty(user))
        {
          where = ((maxCount > 0) ?
                   "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by date desc fetch first $1 rows only" :
                   "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by date desc");        
        }
        else
        {
          where = ((maxCount > 0) ?
                   "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+" and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by log.date desc fetch first $2 rows only" :
                   "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+" and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by log.date desc");      
        }
        return GetLatestItemsDistinct(where, maxCount, user);
      }
    }

    /// <summary>
    /// Same shape as GetLatestChangedDocuments, but restricted to sonderformat type 5, the graphic
    /// type, and drawn from update events.
    /// </summary>
    static public IEnumerable<uint> GetLatestChangedGrafics(string user = null, int maxCount = 100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string where;
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and oid in (select id from v_bild_restricted) " : string.Empty);
        if(String.IsNullOrEmpty(user))
        {
           where = ((maxCount > 0) ?
                     "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by date desc fetch first $1 rows only" :
                     "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by date desc");      
        }
        else
        {
          where = ((maxCount > 0) ?
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+" and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by log.date desc fetch first $2 rows only" :
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+" and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=5) "+vb+"order by log.date desc");
        }
        return GetLatestItemsDistinct(where, maxCount, user);
      }
    }

    /// <summary>
    /// Mirrors GetLatestImportedGrafics for sonderformat type 1, which GetAssetTypeInfo maps to
    /// SonderformatSonstiges; the useLogbook false branch again ignores user.
    /// </summary>
    static public IEnumerable<uint> GetLatestImportedOtherSpecialFiles(bool useLogbook = true, string user = null, int maxCount = 100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string where;
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and oid in (select id from v_bild_restricted) " : string.Empty);;
        if(!useLogbook)
        {
          // As in GetLatestImportedGrafics, the clause must name b.id because this query selects
          // from bild alone.
          vb = ((Sichtbarkeitsbeschraenkung) ? "and b.id in (select id from v_bild_restricted) " : string.Empty);
          where = ((maxCount > 0) ?
                   "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1 "+vb+"order by b.id desc fetch first $1 rows only" :
                   "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1 "+vb+"order by b.id desc");
        }
        else if(String.IsNullOrEmpty(user))
        {
          where = ((maxCount > 0) ?
                    "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by date desc fetch first $1 rows only" :
                    "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by date desc");      
        }
        else
        {
          where = ((maxCount > 0) ?
                   "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+" and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by log.date desc fetch first $2 rows only" :
                   "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'"+" and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by log.date desc");      
        }
        return GetLatestItemsDistinct(where, maxCount, user);
      }
    }

    /// <summary>
    /// Update-event counterpart of GetLatestImportedOtherSpecialFiles for sonderformat type 1; it
    /// has no direct-table branch, so the logbook is always read.
    /// </summary>
    static public IEnumerable<uint> GetLatestChangedOtherSpecialFiles(string user = null, int maxCount = 100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string where;
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and oid in (select id from v_bild_restricted) " : string.Empty);;
        if(String.IsNullOrEmpty(user))
        {
           where = ((maxCount > 0) ?
                     "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by date desc fetch first $1 rows only" :
                     "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by date desc");      
        }
        else
        {
          where = ((maxCount > 0) ?
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'" + " and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by log.date desc fetch first $2 rows only" :
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'" + " and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=1) "+vb+"order by log.date desc");      
        }
        return GetLatestItemsDistinct(where, maxCount, user);
      }
    }

    #region AssetCopied
    /// <summary>
    /// cancel is passed by reference so a handler can set it to stop further copying; the bool
    /// result goes back to whoever raised the event.
    /// </summary>
    public delegate bool AssetCopied(string pathAsset, string pathThumb, ref bool cancel);
    static public event AssetCopied AssetCopiedEvent;

    public delegate void AssetsFound(int numberResults);
    static public event AssetsFound AssetsFoundEvent;

    public delegate void AssetCopyFinished(bool result);
    static public event AssetCopyFinished AssetsCopyFinishedEvent;
 
    /// <summary>
    /// Fires AssetCopiedEvent only when a handler is attached and cancel is still false; otherwise
    /// it returns false without calling anyone. With several handlers the returned value is that of
    /// the last one, as with any multicast delegate that returns a value, and all of them share the
    /// same cancel variable.
    /// </summary>
    static private bool OnAssetCopied(string pathAsset, string pathThumb, ref bool cancel)
    {
      using (LogManager.GetTracer(Logger))
      {
        if(AssetCopiedEvent != null)   
        {
          if(cancel==false)
            return AssetCopiedEvent(pathAsset, pathThumb, ref cancel);
        }
      }
      return false;
    }
   
    /// <summary>
    /// Reports how many assets were found; a no-op when no handler is attached.
    /// </summary>
    static private void OnAssetsFound(int numberResults)
    {
      using (LogManager.GetTracer(Logger))
      {
        if(AssetsFoundEvent != null)   
          AssetsFoundEvent(numberResults);
      }
    }

    /// <summary>
    /// Signals the end of a copy run with its overall result; a no-op without subscribers.
    /// </summary>
    static private void OnAssetCopyFinished(bool result)
    {
      using (LogManager.GetTracer(Logger))
      {
        if(AssetsCopyFinishedEvent != null)   
          AssetsCopyFinishedEvent(result);
      }
    }

    #endregion

    #region Fotos

    /// <summary>
    /// Returns true whenever the lock state can't be read. A nonzero status from _getAssetIsLocked
    /// or an exception both fall through to the final return, so such assets count as locked. Only
    /// with status 0 does the flag decide, any nonzero flag meaning locked.
    /// </summary>
    static public bool AssetIsLocked(uint id) 
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          int flaglocked = 0;
          if (_getAssetIsLocked(id, ref flaglocked) == 0)
            return flaglocked != 0;
        }
        catch (Exception ex)
        {
          Logger.Error("ImageIsLocked: " + ex.Message);
        }
        return true;
      }
    }

    /// <summary>
    /// Recovers the id from a file name of the form x&lt;id&gt; or x&lt;id&gt;_&lt;suffix&gt;,
    /// ignoring directory and extension. For example, "a/x123.jpg" and "x123_2.tif" both give 123.
    /// "x1_2_3" gives 0 because it splits into three parts, and "y5" or "x" give 0 as well. Null,
    /// empty and unparsable names all yield 0, which the other methods here treat as no asset.
    /// </summary>
    static public uint GetAssetId(string path)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (String.IsNullOrEmpty(path))
          return 0;
        string fn = System.IO.Path.GetFileNameWithoutExtension(path);
        if(!fn.StartsWith("x"))
          return 0;
        if(!fn.Contains("_" ))
        {
          uint rv;
          // The leading x is cut off before parsing, so "x42" yields 42 while "x-1" fails the
          // unsigned parse and gives 0.
          return uint.TryParse(fn.Substring(1), out rv)? rv : 0;
        }
        string[] items = fn.Split(new char[] { '_' });
        if(items.Length != 2)
            return 0;
        uint ret;
        // Only the part before the underscore is parsed; the suffix is never checked, so "x7_abc"
        // still yields 7.
        return uint.TryParse(items[0].Substring(1), out ret)? ret : 0;
      }

    }

    /// <summary>
    /// The asset is addressed by the name "x" plus the id, so 42 becomes "x42", the same form
    /// GetAssetId parses. This method never writes version itself and returns true only for status
    /// 0.
    /// </summary>
    static public bool GetAssetVersion(uint idAsset, ref int version)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (idAsset == 0)
          {
            Logger.Warn("GetAssetVersion zu idAsset=0 schlägt fehl");
            return false;
          }
          return _getAssetVersion("x"+idAsset, ref version) == 0;
        }
        catch (Exception ex)
        {
          Logger.Error("_GetAssetVersion: " + ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// Collects at most the first 100 names. On reaching a 101st item it logs once and breaks,
    /// which also stops enumerating GetItems, so the list never holds more than 100 entries. The
    /// two user ids and prefix go straight to GetItems.
    /// </summary>
    static public List<string> GetAssetFileNames(int idWebUser, int idGuestUser, string prefix)
    {
      using (LogManager.GetTracer(Logger))
      {
        List<string> Fotos = new List<string>();
        int countItems = 0;
        foreach (string path in GetItems(Item.AssetFileNames, prefix, false, idWebUser, idGuestUser))
        {
          countItems++;
          if (countItems <= 100)
          {
            Fotos.Add(path);
          }
          else
          {
            Logger.InfoFormat("Es werden nur die ersten 100 Dateinamen geliefert.");
            break;
          }
        }
        return Fotos;
      }
    }

    /// <summary>
    /// Uses the GetItems overload without prefix or user ids; unlike GetAssetFileNames with
    /// arguments, it applies no 100-item cap.
    /// </summary>
    static public IEnumerable<string> AssetFileNames
    {
      get
      {
        return GetItems(Item.AssetFileNames, false);
      }      
    }

    /// <summary>
    /// Method form of AssetFileNames, returning the same sequence.
    /// </summary>
    static public IEnumerable<string> GetAssetFileNames()
    {
      return AssetFileNames;
    }

     /// <summary>
     /// Status 0 from _deleteImage means success. Id 0 is refused before any call, and an exception
     /// is logged and turned into false.
     /// </summary>
     static public bool DeleteAsset(uint id)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (id == 0)
          {
            Logger.Warn("DeleteAsset zu id=0 schlägt fehl");
            return false;
          }
          return _deleteImage(id) == 0;
        }
        catch (Exception ex)
        {
          Logger.Error("Fehler bei _deleteImage: " + ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// Variant that passes the web user id to _deleteImageByWebuser; the result rules match the
    /// single-argument overload.
    /// </summary>
    static public bool DeleteAsset(uint id, int idWebuser)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (id == 0)
          {
            Logger.Warn("DeleteAsset zu id=0 schlägt fehl");
            return false;
          }
          return _deleteImageByWebuser(id, idWebuser) == 0;
        }
        catch (Exception ex)
        {
          Logger.Error("_deleteImageByWebuser: " + ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// command is passed first and the id second to _editImageDescription; only status 0 counts as
    /// success.
    /// </summary>
    static public bool EditAssetDescription(uint idAsset, string command)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (idAsset == 0)
          {
            Logger.Warn("EditAssetDescription zu id=0 schlägt fehl");
            return false;
          }
          return _editImageDescription(command, idAsset) == 0;
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("EditAssetDescription Asset {0}: {1}", idAsset, ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// ignoreVisibilityGroups becomes the integer 1 or 0 for _checkAssetId. By default the
    /// visibility groups apply, which is how GetSideCarsForAsset calls it. Id 0 returns false
    /// without a call.
    /// </summary>
    public static bool CheckAssetExists(uint idAsset, bool ignoreVisibilityGroups = false)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idAsset == 0)
          return false;
        try
        {
          return _checkAssetId(idAsset, ignoreVisibilityGroups ? 1 : 0) == 0;
        }
        catch (Exception ex)
        {
          Logger.Error("Fehler bei _checkAssetId: " + ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// True only when the call returns status 0 and also sets the flag to nonzero; any other
    /// combination, including an exception, gives false.
    /// </summary>
    static public bool WasAssetUploadedByWebuser(string user, uint idAsset)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idAsset == 0)
        {
          Logger.Warn("WasAssetUploadedByWebuser zu id=0 schlägt fehl");
          return false;
        }
        try
        {
          int flaguploaded = 0;
          return (_WasAssetUploadedByWebuser(user, idAsset, ref flaguploaded) == 0) && flaguploaded != 0;
        }
        catch (Exception ex)
        {
          Logger.Error("_WasAssetUploadedByWebuser: " + ex.Message);
        }
        return false;
      }
    }

    /// <summary>
    /// forceVideoGet becomes type 1, otherwise 0, for _getPic. The given path is used as is, and
    /// any nonzero status is logged with that path and reported as false.
    /// </summary>
    public static bool GetAsset(string path, bool forceVideoGet)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          int typeThumb = forceVideoGet ? 1 : 0;
          int res = _getPic(path, typeThumb);
          if (res != 0)
          {
            Logger.ErrorFormat("Zu {0} konnte kein Asset ins Arbeitsverzeichnis kopiert werden.", path);
            return false;
          }
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("Problem in GetAsset: {0}", ex.Message);
          return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Builds the target as CacheDirectory joined with "x" and the id, so id 42 gives
    /// CacheDirectory/x42, and fetches into it with _getPic. pathAsset stays empty on every failure
    /// and is set only after status 0.
    /// </summary>
    public static bool GetAsset(uint id, bool forceVideoGet, out string pathAsset)
    { 
      using (LogManager.GetTracer(Logger))
      {
        pathAsset = String.Empty;
        if (id == 0)
        {
          Logger.Warn("GetAsset zu id=0 schlägt fehl");
          return false;
        }
        try
        {
          int typeThumb = forceVideoGet ? 1 : 0;
          string pathImage = System.IO.Path.Combine(Core.CacheDirectory, "x" + id);
          int res = _getPic(pathImage, typeThumb);
          if (res != 0)
          {
            Logger.ErrorFormat("Zu {0} konnte kein Asset ins Arbeitsverzeichnis kopiert werden.", pathImage);
            return false;
          }
          pathAsset = pathImage;
        }
        catch (Exception ex)
        {
          Logger.ErrorFormat("Problem in GetAsset: {0}", ex.Message);
          return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fetches the asset into the cache first. For a special format it then replaces the returned
    /// path with CacheDirectory joined with the file name from GetImageInformation, so the caller
    /// gets a path based on the stored name rather than x&lt;id&gt;. Plain photos keep the
    /// x&lt;id&gt; path.
    /// </summary>
    public static bool GetAssetInCacheDirectory(uint idAsset, out string pathAsset)
    {
      using (LogManager.GetTracer(Logger))
      {
        pathAsset = String.Empty;
        if (idAsset == 0)
        {
          Logger.Warn("GetAssetInCacheDirectory zu id=0 schlägt fehl");
          return false;
        }
        if (!GetAsset(idAsset, false, out pathAsset))
          return false;
        Core.ImageInformation li = GetImageInformation(idAsset);
        if (li.IsSpecial)
          pathAsset = System.IO.Path.Combine(Core.CacheDirectory, li.FileName);
        return true;
      }
    }

    /// <summary>
    /// Reads EXIF fields for the asset named "x" plus the id. The string refs go straight to
    /// _exifHeader. Flash, color and GPS presence are derived afterwards, and only when the status
    /// is 0, so on failure those three keep the caller's values.
    /// </summary>
    public static bool GetExifData(uint idAsset, ref bool blitz, ref bool farbe, ref string marke, ref string modell, ref string fokus, 
                                   ref string belichtungszeit, ref string aufnahmezeit, ref string aufnahmedatum, ref string brennweite, ref string blende, 
                                   ref string iso, ref string profil, ref string orientierung, ref bool hasGpsData, ref string gpsLat, ref string gpsLon, ref string gpsAlt)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idAsset == 0)
        {
          Logger.Warn("GetExifData zu id=0 schlägt fehl");
          return false;
        }
        uint result_blitz = 0;
        uint result_color = 0;
        string gpsRef = string.Empty;
        // Starting at -1 makes the result false when _exifHeader throws, because flag is then
        // never reassigned.
        int flag = -1;
        string assetPath = "x" + idAsset;
        try
        {
          flag = _exifHeader(assetPath, ref result_blitz, ref result_color,
                             ref marke, ref modell,
                             ref fokus, ref belichtungszeit,
                             ref aufnahmezeit, ref aufnahmedatum,
                             ref brennweite, ref blende,
                             ref iso, ref profil,
                             ref orientierung, ref gpsRef,
                             ref gpsLat, ref gpsLon, ref gpsAlt);
          if (flag == 0)
          {
            blitz = result_blitz != 0;
            farbe = result_color != 0;
            // A GPS reference of exactly "0" means no GPS data; any other value sets hasGpsData to
            // true.
            hasGpsData = !gpsRef.Equals("0");
          }
        }
        catch (Exception ex)
        {
          Logger.Error("_exifHeader: " + ex.Message);
        }
        return flag == 0;
      }
    }


    /// <summary>
    /// Counts ordinary photos (isspecial 0) marked by the logged-on user through a direct query.
    /// The login goes into the SQL literal with single quotes doubled, so ab'c becomes ab''c, and a
    /// null user becomes the empty string through the "" + concatenation. Any result other than
    /// exactly one parsable row gives 0.
    /// </summary>
    static public uint CountMarkedImages
    {
      get
      {
        List<string> result = ExecuteQueryReport(string.Format("select count(*) from bild b where b.isspecial = 0 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='{0}')", ("" + User.LoggedOnUser).Replace("'", "''")));
        if (result == null || result.Count != 1)
          return 0;
        uint an;
        if (!uint.TryParse(result[0], out an))
          return 0;
        return an;
      }
    }

    /// <summary>
    /// Returns the marked count as text in invariant culture. Because the conversion sits in
    /// finally, a throwing _getCountMarked still yields "0" rather than null.
    /// </summary>
    static public string AnzahlMarkierung
    {
      get
      {
        using (LogManager.GetTracer(Logger))
        {
          long currentImageCount = 0;
          string count = null;
          try
          {
            _getCountMarked(ref currentImageCount);
          }
          catch (Exception ex)
          {
            Logger.Warn("Fehler bei AnzahlMarkierung: " + ex.Message);
          }
          finally 
          {
            CultureInfo ci = CultureInfo.InvariantCulture;
            count = currentImageCount.ToString(ci);
          }
          return count;
        }
      }
    }

    /// <summary>
    /// Same count as AnzahlMarkierung but as a number; it stays 0 if the call throws.
    /// </summary>
    static public long AnzahlMarkiert
    {
      get
      {
        using (LogManager.GetTracer(Logger))
        {
          long currentImageCount = 0;
          try
          {
            _getCountMarked(ref currentImageCount);
          }
          catch (Exception ex)
          {
            Logger.Warn("Fehler bei _getCountMarked: " + ex.Message);
          }
          return currentImageCount;
        }
      }
    }

    /// <summary>
    /// Counts temporary marks through _getCountTempMarked; it stays 0 if the call throws.
    /// </summary>
    static public long AnzahlTempMarkiert
    {
      get
      {
        using (LogManager.GetTracer(Logger))
        {
          long currentImageCount = 0;
          try
          {
            _getCountTempMarked(ref currentImageCount);
          }
          catch (Exception ex)
          {
            Logger.Warn("Fehler bei _getCountTempMarked: " + ex.Message);
          }
          return currentImageCount;
        }
      }
    }

    /// <summary>
    /// Alias for IdsOfMarkedImages.
    /// </summary>
    static public IEnumerable<uint> MarkedAssets
    {
      get
      {
        return IdsOfMarkedImages;
      }
    }

    /// <summary>
    /// Unlike the other lists, this query has no order by and no user filter, so it covers marks of
    /// all users in the order the database returns them. The rows come from a join with markierung,
    /// so an image marked several times matches once per mark before GetLatestItemsDistinct
    /// receives the text. Here $1 can only be the row limit, and user is passed as null.
    /// </summary>
    static public IEnumerable<uint> GetMarkedAssetsAllUsers(int maxCount=100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and b.id in (select id from v_bild_restricted) " : string.Empty);
        return GetLatestItemsDistinct((maxCount > 0) ?
                        "select b.id from bild b, markierung m where b.id = m.idbild " + vb + "fetch first $1 rows only" :
                        "select b.id from bild b, markierung m where b.id = m.idbild " + vb, maxCount, null);
      }
    }

    /// <summary>
    /// Compares the day, month and year columns separately with the three parts of date, so the
    /// time of day plays no part. Unlike CountMarkedImages, the values go in as parameters $1 to $3
    /// rather than into the text.
    /// </summary>
    static public uint CountAssetsAtDate(DateTime date)
    {
      using (LogManager.GetTracer(Logger))
      {
        List<string> result = ExecuteQueryReport("select count(*) from bild where madeday=$1 and mademon=$2 and madeyear=$3", date.Day, date.Month, date.Year);
        if (result == null || result.Count != 1)
          return 0;
        uint an;
        return uint.TryParse(result[0], out an) ? an : 0;
      }
    }

    static public IEnumerable<uint> AssetsAtDate(DateTime date, int maxResults = 0)
    {
      // A maxResults of 0 is passed on unchanged.
      return GetAssetsByDate(date, maxResults);
    }

    /// <summary>
    /// res starts false, so both an exception and a nonzero status from _clearMarks give false.
    /// </summary>
    static public bool MarkierungenEntfernen()
    {
      using (LogManager.GetTracer(Logger))
      {
        bool res = false;
        try
        {
          res = (_clearMarks() == 0);
        }
        catch (Exception ex)
        {
          Logger.Error("Problem beim Entfernen der Markierungen: " + ex.Message);
        }
        return res;
      }
    }

    /// <summary>
    /// marked becomes 1 or 0 for _markAsset; id 0 is refused before the call.
    /// </summary>
    static public bool MarkAsset(uint idAsset, bool marked)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idAsset == 0)
        {
          Logger.Warn("MarkAsset zu id=0 schlägt fehl");
          return false;
        }
        bool res = false;
        try
        {
          res = (_markAsset(idAsset, marked ? 1 : 0) == 0);
        }
        catch (Exception ex)
        {
          Logger.Error("Problem bei _markAsset: " + ex.Message);
        }
        return res;
      }
    }

    /// <summary>
    /// Marks by path rather than id. The returned status is not looked at, so only an exception is
    /// reported, with the log text chosen by the mark direction.
    /// </summary>
    static public void Bildmarkieren(string path, bool mark)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          _bildMarkieren(path, mark?1:0);
        }
        catch (Exception ex)
        {
          if(mark)
            Logger.Error("Problem beim Markieren: " + ex.Message);
          else
            Logger.Error("Problem beim DeMarkieren: " + ex.Message);
        }
      }
    }

    /// <summary>
    /// Status 0 from _addCommentImage is success; id 0 and exceptions give false, with exceptions
    /// logged as warnings.
    /// </summary>
    static public bool AddCommentImage(uint idImage, string comment)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idImage == 0)
        {
          Logger.Warn("AddCommentImage zu id=0 schlägt fehl");
          return false;
        }
        try
        {
          return _addCommentImage(idImage, comment) == 0;
        }
        catch (Exception ex)
        {
          Logger.Warn("Fehler bei _addCommentImage: " + ex.Message);
        }
        return false;
      }
    }
    /// <summary>
    /// idNew is an out parameter, so every path assigns it. It gets the new id on status 0 and 0
    /// otherwise, including the early return for id 0 and after an exception.
    /// </summary>
    static public bool DuplicateAsset(uint idAsset, out uint idNew)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idAsset == 0)
        {
          idNew = 0;
          Logger.Warn("AddCommentImage zu id=0 schlägt fehl");
          return false;
        }
        try
        {
          uint inew = 0;
          if(_duplicateAsset(idAsset, ref inew) == 0)
          {
            idNew = inew;
            return true;
          }
        }
        catch (Exception ex)
        {
          Logger.Warn("Fehler bei _duplicateAsset: " + ex.Message);
        }
        idNew = 0;
        return false;
      }
    }

    /// <summary>
    /// Same pattern as DuplicateAsset, but the copy is made with the file at pathImage through
    /// _duplicateImageWithSource.
    /// </summary>
    static public bool DuplicateImage(uint idImage, out uint idNew, string pathImage)
    {
      using (LogManager.GetTracer(Logger))
      {
        if (idImage == 0)
        {
          idNew = 0;
          Logger.Warn("DuplicateImage zu id=0 schlägt fehl");
          return false;
        }
        try
        {
          uint inew = 0;
          if (_duplicateImageWithSource(idImage, ref inew, pathImage) == 0)
          {
            idNew = inew;
            return true;
          }
        }
        catch (Exception ex)
        {
          Logger.Warn("Fehler bei _duplicateImage: " + ex.Message);
        }
        idNew = 0;
        return false;
      }
    }

    /// <summary>
    /// Both arguments are paths, passed in order to _exchangeThumbnail; only status 0 gives true,
    /// and an exception is logged as a warning.
    /// </summary>
    static public bool ExchangeThumbnail(string pathSpecialAsset, string pathThumbnail)
    {
      using (LogManager.GetTracer(Logger))
      {
        try
        {
          if (_exchangeThumbnail(pathSpecialAsset, pathThumbnail) == 0)
            return true;
        }
        catch (Exception ex)
        {
          Logger.Warn("Fehler bei _exchangeThumbnail: " + ex.Message);
        }
        return false;
      }
    }
    /// <summary>
    /// Hands the id and the path to _updateExtensionImage. Status 0 means true, while id 0 and
    /// exceptions mean false.
    /// </summary>
    static public bool UpdateImageExtension(uint idImage, string pathImage)
    {
      using (LogManager.GetTracer(Logger))
      {
        if(idImage==0)
        {
          Logger.Warn("UpdateImageExtension zu id=0 schlägt fehl");
          return false;
        }
        try
        {
          return _updateExtensionImage(idImage, pathImage)==0;
        }
        catch (Exception ex)
        {
          Logger.Warn("Fehler bei _updateExtensionImage: " + ex.Message);
        } 
        return false;
      }
    }

    /// <summary>
    /// The widest list: import events for any 'B' object with no sonderformat filter, so ordinary
    /// photos and all special formats appear. The user and limit placeholders follow the same $1/$2
    /// layout as the other logbook queries.
    /// </summary>
    static public IEnumerable<uint> GetLatestImportedAssets(string user = null, int maxCount = 100)
    {
      using (LogManager.GetTracer(Logger))
      {   
        string where;
        string vb = ((Sichtbarkeitsbeschraenkung) ? "and oid in (select id from v_bild_restricted) " : string.Empty);
        if(String.IsNullOrEmpty(user))
        {
           where = ((maxCount > 0) ?
                     "select oid from logbook where event='I' and otype='B' "+ vb + "order by date desc fetch first $1 rows only" :
                     "select oid from logbook where event='I' and otype='B' "+ vb + "order by date desc");
        }
        else
        {
          where = ((maxCount > 0) ?
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'" + " and log.event='I' and log.otype='B' "+ vb + "order by log.date desc fetch first $2 rows only" :
                    "select oid from logbook log, user u where u.id = log.userid and u.login = '$1'" + " and log.event='I' and log.otype='B' "+ vb + "order by log.date desc");
        }
        return GetLatestItemsDistinct(where, maxCount, user);
      }
    }

    /// <summary>
    /// Thin wrapper over GetAssetsOfGroup that forwards both arguments; maxCount defaults to 100.
    /// </summary>
    static public IEnumerable<uint> GetGroupedAssets(uint idAssetGroup, int maxCount = 100)
    {
      return GetAssetsOfGroup(idAssetGroup, maxCount);
    }

    /// <summary>
    /// Looks up the sonderformat type behind the asset's isspecial value. It maps 1 to
    /// SonderformatSonstiges, 2 to Audio, 3 to Video, 4 to Dokument and 5 to Grafik. A null result,
    /// no row, a non-numeric value or any other number all give StandardformatFoto.
    /// </summary>
    static public string GetAssetTypeInfo(uint idAsset)
    {
      using (LogManager.GetTracer(Logger))
      {   
        // Only the first row is used if several come back.
        List<string> result = ExecuteQueryReport("select type from sonderformat where id = (select isspecial from bild where id=$1)", idAsset);
        if(result!=null && result.Count > 0)
        {     
          int type;
          if(!int.TryParse(result[0], out type))
            return StandardformatFoto;
          switch(type)
          {
            case 1:
              return SonderformatSonstiges;
            case 2:
              return SonderformatAudio;
            case 3:
              return SonderformatVideo;
            case 4:
              return SonderformatDokument;
            case 5:
              return SonderformatGrafik;
            default:
              return StandardformatFoto;
          }
        }
        return StandardformatFoto;
      }
    }

    // Holt zu einem Bild mit der id idAsset zuerst den Namen des Bildes aus dem Cache
    // und ermittelt dann mit _getSidecars die Pfade der SideCar-Dateien.
    // Zurück kommt ein bool, das angibt, ob die SideCarDateien existieren und normal 
    // intialisiert wurden.
    // Das ist nur für Bilder sinnvoll, da nur für diese ein Cache-Pfad existiert.
    static public bool GetSideCarsForAsset(uint idAsset, out string pathSideCar1, out string pathSideCar2, out string sideExtension)
    {
      using (LogManager.GetTracer(Logger))
      {
        pathSideCar1 = pathSideCar2 = sideExtension = string.Empty;
        // As idAsset is unsigned, this check only catches 0.
        if (idAsset <= 0)
          return false;

        // Prüfe, ob das Asset überhaupt existiert bzw. für die eigene Gruppe freigegeben ist
        if (!CheckAssetExists(idAsset))
          return false;

        string pathImage;
        // Makes sure the file is in the cache and yields its path, which for special formats uses
        // the stored file name; that path is what _getSidecars receives.
        if (!GetAssetInCacheDirectory(idAsset, out pathImage))
          return false;

        // Initialisiere die Parameter
        string sidecar1 = string.Empty;
        string sidecar2 = string.Empty;
        string extension = string.Empty;
        int iexist = 0;

        // Prüfe, ob diese Datei SideCar-Dateien hat
        if (_getSidecars(pathImage, ref iexist, ref sidecar1, ref sidecar2, ref extension) != 0)
          return false;
        // Wenn da nichts ist ...
        if (iexist <= 0)
          return false;

        // Die SideCar existieren also -> gibt diese zurück
        if (System.IO.File.Exists(sidecar1))
          pathSideCar1 = sidecar1;
        // Each path is returned only if the file exists on disk, so the method can return true
        // with one or both paths empty. The extension is passed on regardless.
        if (System.IO.File.Exists(sidecar2))
          pathSideCar2 = sidecar2;
        sideExtension = extension;

        return true;
      }
    }

    /// <summary>
    /// Writes 0 for all three sets before writing 1 for the chosen one, so only that set ends up
    /// with 1. A number outside 1 to 3 leaves all three at 0 and only logs. None of these calls is
    /// wrapped in a try block, so an exception reaches the caller.
    /// </summary>
    static public void ActivateSideCarSet(int set)
    {
      using (LogManager.GetTracer(Logger))
      {
        // Vorbereitung: alle Set auf 0 setzen
        _deactivateSideCars(1, 0);
        _deactivateSideCars(2, 0);
        _deactivateSideCars(3, 0);
        // Aktivierung des entsprechenden Set
        switch (set)
        {
          case 1:
            _deactivateSideCars(1, 1);
            break;
          case 2:
            _deactivateSideCars(2, 1);
            break;
          case 3:
            _deactivateSideCars(3, 1);
            break;
          default:
            Logger.ErrorFormat("Es kann nur Set 1-3 aktiviert werden, es wurde {0} versucht.",set);
            break;
        }
      }
    }

    // Metadaten auslesen
    static public void ReadSideCars(ref List<string> lstItems)
    {
      using (LogManager.GetTracer(Logger))
      {
        // The list is cleared first, so whatever the caller passed in is gone even when the first
        // read throws.
        lstItems.Clear();
        string headline1 = string.Empty;
        string headline2 = string.Empty;
        string keywords1 = string.Empty;
        string keywords2 = string.Empty;
        string description1 = string.Empty;
        string description2 = string.Empty;
        string rating1 = string.Empty;
        string rating2 = string.Empty;
        string additional = string.Empty;
        // Set 1 is always appended, even when the read fails (a call that can't be made leaves the
        // list empty). Each set adds nine entries in the
        // fixed order headline, keywords, description and rating pairs, then additional. Callers
        // index by multiples of nine: 9, 18 or 27 entries.
        int result;
        try
        {
          result = _readSideCars(1, ref headline1, ref headline2, ref keywords1, ref keywords2, ref description1, ref description2, ref rating1, ref rating2, ref additional);
        }
        catch (Exception ex)
        {
          Logger.Error("Fehler bei _readSideCars: " + ex.Message);
          return;
        }
        lstItems.Add(headline1);
        lstItems.Add(headline2);
        lstItems.Add(keywords1);
        lstItems.Add(keywords2);
        lstItems.Add(description1);
        lstItems.Add(description2);
        lstItems.Add(rating1);
        lstItems.Add(rating2);
        lstItems.Add(additional);
        // Set 2 is read only when set 1 returned status 0, and set 3 only when set 2 did. A failed
        // set is still appended but stops the chain.
        if (result == 0)
        {
          // Set 2
          headline1 = string.Empty;
          headline2 = string.Empty;
          keywords1 = string.Empty;
          keywords2 = string.Empty;
          description1 = string.Empty;
          description2 = string.Empty;
          rating1 = string.Empty;
          rating2 = string.Empty;
          additional = string.Empty;
          // Unlike set 1, this call and the one for set 3 are outside any try block. An exception
          // therefore propagates to the caller, leaving the list with the entries added so far.
          result = _readSideCars(2, ref headline1, ref headline2, ref keywords1, ref keywords2, ref description1, ref description2, ref rating1, ref rating2, ref additional);
          lstItems.Add(headline1);
          lstItems.Add(headline2);
          lstItems.Add(keywords1);
          lstItems.Add(keywords2);
          lstItems.Add(description1);
          lstItems.Add(description2);
          lstItems.Add(rating1);
          lstItems.Add(rating2);
          lstItems.Add(additional);
        }
        if (result == 0)
        {
          // Set 3
          headline1 = string.Empty;
          headline2 = string.Empty;
          keywords1 = string.Empty;
          keywords2 = string.Empty;
          description1 = string.Empty;
          description2 = string.Empty;
          rating1 = string.Empty;
          rating2 = string.Empty;
          additional = string.Empty;
          // The status of set 3 is not kept, since no further set depends on it.
          _readSideCars(3, ref headline1, ref headline2, ref keywords1, ref keywords2, ref description1, ref description2, ref rating1, ref rating2, ref additional);
          lstItems.Add(headline1);
          lstItems.Add(headline2);
          lstItems.Add(keywords1);
          lstItems.Add(keywords2);
          lstItems.Add(description1);
          lstItems.Add(description2);
          lstItems.Add(rating1);
          lstItems.Add(rating2);
          lstItems.Add(additional);
        }
      }
    }

    #endregion
  }
}
