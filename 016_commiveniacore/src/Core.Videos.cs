/*
 * Wraps underscore-prefixed calls that report success as a zero return code. Most wrappers turn
 * that code into a bool or a value, log any exception and fall back to false, zero or an empty
 * result, many of them inside a LogManager tracer scope. Keyword, category and location
 * hierarchies become Node<string> trees: each node's '~'-separated children are fetched and filled
 * recursively. A separate mark-then-remove pass prunes structure nodes, those whose text starts
 * with ':'. Video and audio id lists come from SQL text built here and handed to
 * GetLatestItemsDistinct, optionally narrowed to v_bild_restricted, while list delegates are
 * picked per Item and their '~'/'#' encoded results split into plain strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.user;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Takes three groups of picture extension, sidecar extension and description and passes
        /// all of them, with part, to _storeSideCars in one call. It returns true only for a zero
        /// return code. Any exception is logged and yields false, so callers cannot tell a failing
        /// call from a thrown one.
        /// </summary>
        public static bool StoreSideCars(int part, string bildExt1, string sideCarExt1, string desc1, string bildExt2, string sideCarExt2, string desc2, string bildExt3, string sideCarExt3, string desc3)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _storeSideCars(part, bildExt1, sideCarExt1, desc1, bildExt2, sideCarExt2, desc2, bildExt3, sideCarExt3, desc3) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Problem bei StoreSideCars: {0}", new object[] { ex.Message });
                }
                return false;
            }
        }

        #region Trees
        /// <summary>
        /// Builds a tree under the fixed root text "Schlagwort". Its first level is the top-level
        /// keyword list from GetItems, and each of those is expanded recursively by FillKeywords.
        /// An empty keyword list gives a root with no children.
        /// </summary>
        public static Node<string> GetKeywordTree()
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> root = new Node<string>("Schlagwort");
                foreach (string item in GetItems(Item.Keywords, true))
                {
                    FillKeywords(root.AddChild(item));
                }
                return root;
            }
        }

        /// <summary>
        /// Expands a tree from the given text rather than from the top-level list. The root node's
        /// own text is used as the parent to look up, so the result holds only that keyword's
        /// descendants.
        /// </summary>
        public static Node<string> GetKeywordTree(string root)
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> rootNode = new Node<string>(root);
                FillKeywords(rootNode);
                return rootNode;
            }
        }

        /// <summary>
        /// Same shape as the keyword tree, with the root "Kategorie" and the top-level category
        /// list. FillCategories does not catch exceptions, so a failing child lookup propagates out
        /// of this method.
        /// </summary>
        public static Node<string> GetCategoryTree()
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> root = new Node<string>("Kategorie");
                foreach (string item in GetItems(Item.Categories, true))
                {
                    FillCategories(root.AddChild(item));
                }
                return root;
            }
        }

        /// <summary>
        /// Location counterpart under the root "Ort". As with categories, an exception from
        /// FillLocations reaches the caller uncaught.
        /// </summary>
        public static Node<string> GetLocationTree()
        {
            using (LogManager.GetTracer(Logger))
            {
                Node<string> root = new Node<string>("Ort");
                foreach (string item in GetItems(Item.LocationNames, true))
                {
                    FillLocations(root.AddChild(item));
                }
                return root;
            }
        }

        /// <summary>
        /// Depth-first filling: for the node's text, _getKeywordTree writes a '~'-separated list of
        /// child names into children, and each child is added and filled in turn. For example, an
        /// answer "a~ b~" splits into "a", " b" and an empty string, so the children "a" and "b"
        /// are added and the empty piece is skipped. A failing lookup is only logged, so that node
        /// becomes a leaf.
        /// </summary>
        public static void FillKeywords(Node<string> node)
        {
            string children = string.Empty;
            try
            {
                _getKeywordTree(ref children, node.Data);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Problem bei FillKeywords: {0}", ex.Message);
            }
            // An empty or null answer (also after a failed read) means a leaf, which ends the recursion.
            if (string.IsNullOrEmpty(children))
            {
                return;
            }
            // Names are trimmed before they are stored, so surrounding spaces in the answer never
            // reach Node.Data or the next lookup.
            foreach (string child in children.Split(new char[] { '~' }))
            {
                if (!string.IsNullOrEmpty(child))
                {
                    FillKeywords(node.AddChild(child.Trim()));
                }
            }
        }

        /// <summary>
        /// Recursion mirrors FillKeywords, but without a try/catch: an exception from
        /// _getCategoryTree aborts the whole tree build. An empty or null answer ends the recursion
        /// at this node.
        /// </summary>
        private static void FillCategories(Node<string> node)
        {
            string children = string.Empty;
            _getCategoryTree(ref children, node.Data);
            if (string.IsNullOrEmpty(children))
            {
                return;
            }
            foreach (string child in children.Split(new char[] { '~' }))
            {
                if (!string.IsNullOrEmpty(child))
                {
                    FillCategories(node.AddChild(child.Trim()));
                }
            }
        }

        /// <summary>
        /// Location version of the same recursion, likewise without exception handling. Empty
        /// pieces between '~' separators are dropped and names are trimmed.
        /// </summary>
        private static void FillLocations(Node<string> node)
        {
            string children = string.Empty;
            _getLocationTree(ref children, node.Data);
            if (string.IsNullOrEmpty(children))
            {
                return;
            }
            foreach (string child in children.Split(new char[] { '~' }))
            {
                if (!string.IsNullOrEmpty(child))
                {
                    FillLocations(node.AddChild(child.Trim()));
                }
            }
        }

        /// <summary>
        /// Tells whether a subtree contains any node whose text does not start with ':'. A
        /// non-structure node returns true at once; otherwise children are checked directly and
        /// then recursively. For example, ":A" with children ":B" (no children) and "x" gives true
        /// because of "x", while ":B" alone gives false. The first hit short-circuits the search.
        /// </summary>
        private static bool HasAtleastOneNonStructureSubNode(Node<string> node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!node.Data.StartsWith(":"))
                {
                    return true;
                }
                foreach (Node<string> subNode in node.SubNodes)
                {
                    if (!subNode.Data.StartsWith(":") || HasAtleastOneNonStructureSubNode(subNode))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Tags every structure node whose whole subtree is structure-only with "delete", then
        /// visits all children. Descendants of a tagged node are tagged too, since they are
        /// structure-only as well, but removal never reaches them once their ancestor is gone.
        /// Nothing is removed here, so tree enumeration stays valid.
        /// </summary>
        private static void MarkStrucureNodePathes(Node<string> node)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (node.Data.StartsWith(":") && !HasAtleastOneNonStructureSubNode(node))
                {
                    node.Tag = "delete";
                }
                foreach (Node<string> subNode in node.SubNodes)
                {
                    MarkStrucureNodePathes(subNode);
                }
            }
        }

        /// <summary>
        /// Removes nodes tagged "delete" from the given collection and recurses into the remaining
        /// ones. Nodes are first sorted into two lists because calling Remove while enumerating the
        /// same collection would invalidate the enumerator. Children of a deleted node are not
        /// visited.
        /// </summary>
        private static void RemoveStrucureNodePathes(ICollection<Node<string>> nodes)
        {
            using (LogManager.GetTracer(Logger))
            {
                List<Node<string>> toDelete = new List<Node<string>>();
                List<Node<string>> toKeep = new List<Node<string>>();
                foreach (Node<string> node in nodes)
                {
                    // Tag is compared through ToString, so any tag whose text is "delete" counts,
                    // and a null tag means keep.
                    if (node.Tag != null && node.Tag.ToString() == "delete")
                    {
                        toDelete.Add(node);
                    }
                    else
                    {
                        toKeep.Add(node);
                    }
                }
                foreach (Node<string> node in toDelete)
                {
                    nodes.Remove(node);
                }
                foreach (Node<string> node in toKeep)
                {
                    RemoveStrucureNodePathes(node.SubNodes);
                }
            }
        }

        /// <summary>
        /// Marking starts at each child of root, so the root node itself is never tagged or
        /// removed. Removal runs first on each child's own children and then on root's children.
        /// That second call also recurses into the kept children again, by which point their
        /// deleted children are already gone. Marking must finish before any removal, because
        /// Remove relies on the tags.
        /// </summary>
        public static void CleanupStructureNodes(Node<string> root)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (Node<string> node in root.SubNodes)
                {
                    MarkStrucureNodePathes(node);
                }
                foreach (Node<string> node in root.SubNodes)
                {
                    RemoveStrucureNodePathes(node.SubNodes);
                }
                RemoveStrucureNodePathes(root.SubNodes);
            }
        }
        #endregion

        #region KI
        /// <summary>
        /// Runs the non-rebuild variant of the KI update, passing 0 to _updateKIBegriffe.
        /// </summary>
        public static bool CreateKIBegriffe()
        {
            using (LogManager.GetTracer(Logger))
            {
                return UpdateKIBegriffe(false);
            }
        }

        /// <summary>
        /// The flag maps to 1 for true and 0 for false. A zero return code means success, and any
        /// exception is logged with the flag and yields false.
        /// </summary>
        private static bool UpdateKIBegriffe(bool rebuild)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _updateKIBegriffe(rebuild ? 1 : 0) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Problem bei _updateKIBegriffe({0}): {1}", new object[] { rebuild, ex.Message });
                }
                return false;
            }
        }

        /// <summary>
        /// Fetches source words with _getQuellWortList, choosing the filter text "NurKI" when
        /// verknuepft is true and "NurKINurUnverknüpft" otherwise. The MaxListCountIgnorer scope
        /// covers only the call, so the list is fetched without the maximum count. A failure is
        /// logged and leaves list empty, giving an empty result.
        /// </summary>
        public static IEnumerable<string> GetKIItems(bool verknuepft)
        {
            List<string> items = new List<string>();
            ListfunktionsDelegate listFunction = new ListfunktionsDelegate(_getQuellWortList);
            string list = "";
            using (new MaxListCountIgnorer())
            {
                try
                {
                    if (verknuepft)
                    {
                        listFunction(ref list, "NurKI");
                    }
                    else
                    {
                        listFunction(ref list, "NurKINurUnverknüpft");
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Problem bei GetKIItems: {0}", ex.Message);
                }
            }
            // Entries are '~'-separated, and everything from the first '#' on is cut off. For
            // example, "alpha#x~beta~" gives "alpha" and "beta". Duplicates are kept in their
            // original order.
            foreach (string entry in list.Split(new char[] { '~' }))
            {
                if (!string.IsNullOrEmpty(entry))
                {
                    string item = entry;
                    if (entry.Contains("#"))
                    {
                        item = entry.Substring(0, entry.IndexOf('#'));
                    }
                    items.Add(item);
                }
            }
            return items;
        }

        /// <summary>
        /// Passes the keyword to _unConnectSchlagwortAllSchlagwort and maps a zero return code to
        /// true. Exceptions are logged and yield false.
        /// </summary>
        public static bool UnconnectSchlagwortAllSchlagworte(string keyword)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _unConnectSchlagwortAllSchlagwort(keyword) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("_unConnectSchlagwortAllSchlagwort: {0}.", new object[] { ex.Message });
                }
            }
            return false;
        }

        /// <summary>
        /// Issues exactly the same call as UnconnectSchlagwortAllSchlagworte, with the same result
        /// mapping and logging.
        /// </summary>
        public static bool DeActivateKIBegriff(string keyword)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _unConnectSchlagwortAllSchlagwort(keyword) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("_unConnectSchlagwortAllSchlagwort: {0}.", new object[] { ex.Message });
                }
            }
            return false;
        }

        /// <summary>
        /// A true activation goes to _activateKIBegriff. A false one takes the same path as
        /// DeActivateKIBegriff. Both map a zero code to true, and an exception is logged with
        /// keyword and flag and yields false.
        /// </summary>
        public static bool ActivateKIBegriff(string keyword, bool activation)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (activation)
                    {
                        return _activateKIBegriff(keyword) == 0;
                    }
                    return _unConnectSchlagwortAllSchlagwort(keyword) == 0;
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Problem bei _activateKIBegriff({0}, {1}): {2}.", new object[] { keyword, activation, ex.Message });
                }
            }
            return false;
        }
        #endregion

        #region Version
        /// <summary>
        /// Minimum version text is the configured major number followed by ".0", for example 5
        /// gives "5.0".
        /// </summary>
        public static string MindestProgrammVersion
        {
            get
            {
                return MinimalMajorVersion + ".0";
            }
        }

        public static string TaggingEngineVersion
        {
            get;
            private set;
        }

        /// <summary>
        /// Reads the installed version through GetMiveniaVersion and compares it with
        /// MinimalMajorVersion. A higher major passes, and an equal major passes when the minor is
        /// zero or more. On a mismatch result gets a message naming the required version, which is
        /// also logged as an error. result starts with the compatible text and changes only on that
        /// mismatch path.
        /// </summary>
        public static bool IsCompatibleVersion(out string result)
        {
            using (LogManager.GetTracer(Logger))
            {
                result = "Version ist kompatibel";
                int major, minor;
                if (!GetMiveniaVersion(out major, out minor))
                {
                    return false;
                }
                if (major > MinimalMajorVersion || major == MinimalMajorVersion && minor >= 0)
                {
                    return true;
                }
                result = "Zur Nutung von " + telvoBexLongName + " ist mivenia Version ab " + MinimalMajorVersion + ".0 erforderlich";
                Logger.Error(result);
            }
            return false;
        }

        /// <summary>
        /// Parses the text from _getVersion into two integers and returns true only when both
        /// parse. Text starting with "Version " is cut to six characters starting at index 9 and
        /// trimmed. Text starting with "Demoversion " is taken from index 13 on. Any other text
        /// falls back to MinimalMajorVersion + ".0". An exception, for example from a text too
        /// short for Substring, is logged and gives false with both outputs still 0.
        /// </summary>
        public static bool GetMiveniaVersion(out int major, out int minor)
        {
            using (LogManager.GetTracer(Logger))
            {
                major = 0;
                minor = 0;
                string versionText = string.Empty;
                try
                {
                    if (_getVersion(ref versionText) == 0)
                    {
                        string version;
                        if (versionText.StartsWith("Version "))
                        {
                            version = versionText.Substring(9, 6).Trim();
                        }
                        else
                        {
                            version = versionText.StartsWith("Demoversion ") ? versionText.Substring(13).Trim() : MinimalMajorVersion + ".0";
                        }
                        // Only the first two dot-separated parts are parsed, so "7.2.1" yields
                        // major 7 and minor 2. A version without a dot returns false.
                        if (version.Contains("."))
                        {
                            string[] parts = version.Split(new char[] { '.' });
                            if (int.TryParse(parts[0], out major) && int.TryParse(parts[1], out minor))
                            {
                                return true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler: " + ex.Message);
                }
                return false;
            }
        }
        #endregion

        #region Videos
        /// <summary>
        /// Returns the count that _countVideosToBeConvertedForWeb writes only when the call returns
        /// zero. A nonzero code or an exception gives 0.
        /// </summary>
        public static uint CountVideosToBeConvertedForWeb
        {
            get
            {
                uint count = 0u;
                try
                {
                    return _countVideosToBeConvertedForWeb(ref count) == 0 ? count : 0u;
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei _countVideosToBeConvertedForWeb: " + ex.Message);
                }
                return 0u;
            }
        }

        /// <summary>
        /// Subtracts the pending-conversion count from CountSonderformatVideos. Both values are
        /// unsigned and read separately at call time.
        /// </summary>
        public static uint CountWebsurrogate
        {
            get
            {
                return CountSonderformatVideos - CountVideosToBeConvertedForWeb;
            }
        }

        /// <summary>
        /// Walks SelectAllVideosWithWebsurrogates by index until it reports a nonzero result or a
        /// zero count. For each video it derives three file names from the base name that
        /// DiskInspector returns, so "clip" becomes clip_320.mp4, clip_640.mp4 and clip_ori.mp4. It
        /// then adds the sizes of all of these that exist in any web folder. A file found in two
        /// folders is counted twice.
        /// </summary>
        public static long WebsurrogatesVolume
        {
            get
            {
                long volume = 0L;
                List<string> surrogateFiles = new List<string>();
                int index = 0;
                int result = 0;
                int count = 0;
                string fileName = "";
                do
                {
                    SelectAllVideosWithWebsurrogates(index, ref result, ref count, ref fileName);
                    // Index advances only on a successful, non-empty answer. The loop condition
                    // re-tests the same pair, so the first failure or empty answer ends the walk.
                    if (result == 0 && count > 0)
                    {
                        index++;
                        string baseName = DiskInspector.GetFileNameWithoutPathAndExtension(fileName);
                        surrogateFiles.Add(baseName + "_320.mp4");
                        surrogateFiles.Add(baseName + "_640.mp4");
                        surrogateFiles.Add(baseName + "_ori.mp4");
                    }
                } while (result == 0 && count > 0);
                foreach (string folder in WebFolders)
                {
                    foreach (string surrogateFile in surrogateFiles)
                    {
                        string path = Path.Combine(folder, surrogateFile);
                        if (File.Exists(path))
                        {
                            volume += new FileInfo(path).Length;
                        }
                    }
                }
                return volume;
            }
        }

        /// <summary>
        /// Formats the surrogate byte total through DiskInspector.GetFileSizeInfo, which recomputes
        /// WebsurrogatesVolume on every read.
        /// </summary>
        public static string WebsurrogateDiskUsage
        {
            get
            {
                return DiskInspector.GetFileSizeInfo((ulong)WebsurrogatesVolume);
            }
        }

        /// <summary>
        /// Counts assets of special-format type 3 that the logged-on user has marked. The login is
        /// embedded in the SQL text with each single quote doubled, so a login like O'Neil stays
        /// inside the quoted literal. A null user counts as an empty login.
        /// </summary>
        public static uint CountMarkedVideos
        {
            get
            {
                string login = (User.LoggedOnUser ?? string.Empty).Replace("'", "''");
                List<string> report = ExecuteQueryReport(string.Format("select count(*) from bild b, sonderformat s where b.isspecial=s.id and s.type=3 and b.id in (select idbild from markierung m, user u where m.iduser= u.id and u.login='{0}')", login), new object[0]);
                // The report must hold exactly one row with an unsigned number. A missing report,
                // a different row count or a non-numeric value all give 0.
                if (report == null || report.Count != 1)
                {
                    return 0u;
                }
                uint count;
                if (!uint.TryParse(report[0], out count))
                {
                    return 0u;
                }
                return count;
            }
        }

        /// <summary>
        /// Counts all assets whose special format has type 3, with the same single-row and parse
        /// checks as CountMarkedVideos, and zero as the fallback.
        /// </summary>
        public static uint CountAssetsSonderformatVideo
        {
            get
            {
                List<string> report = ExecuteQueryReport("select count(*) from bild b, sonderformat s where b.isspecial=s.id and s.type=3 ", new object[0]);
                if (report == null || report.Count != 1)
                {
                    return 0u;
                }
                uint count;
                if (!uint.TryParse(report[0], out count))
                {
                    return 0u;
                }
                return count;
            }
        }

        /// <summary>
        /// Selects type-3 assets whose video_details row has attribut 'WebSurrogate' with daten
        /// 'available'. When Sichtbarkeitsbeschraenkung is set, the ids are limited to those in
        /// v_bild_restricted. A maxCount of 0 and a null user are passed, and the query carries no
        /// fetch-first clause.
        /// </summary>
        public static IEnumerable<uint> Videos
        {
            get
            {
                string restriction = Sichtbarkeitsbeschraenkung ? "and b.id in (select id from v_bild_restricted) " : string.Empty;
                return GetLatestItemsDistinct("select b.id from bild b, sonderformat s, video_details v where b.isspecial = s.id and s.type=3 and b.id=v.idvideo and v.attribut ='WebSurrogate' and v.daten='available' " + restriction, 0, null);
            }
        }

        /// <summary>
        /// Passes the id and path to _updateVideoSize and maps a zero code to true. Exceptions are
        /// logged as warnings and give false.
        /// </summary>
        public static bool UpdateVideoSize(uint idVideo, string pathVideo)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_updateVideoSize(idVideo, pathVideo) == 0)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei _updateVideo: " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// On a zero code from _duplicateVideoWithSource, idNew receives the id written by that
        /// call. Every other outcome, including an exception, sets idNew to 0 and returns false, so
        /// the out value is always assigned.
        /// </summary>
        public static bool DuplicateVideo(uint idVideo, out uint idNew, string pathVideo)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    uint newId = 0u;
                    if (_duplicateVideoWithSource(idVideo, ref newId, pathVideo) == 0)
                    {
                        idNew = newId;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei _duplicateVideo: " + ex.Message);
                }
                idNew = 0u;
                return false;
            }
        }

        /// <summary>
        /// The flag is sent as 1 or 0, and only a zero return code counts as success.
        /// </summary>
        public static bool MarkVideoWebsurrogatUptodate(uint idVideo, bool uptodate)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_markIdVideoUptoDate(idVideo, uptodate ? 1 : 0) == 0)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warn("Fehler bei _markIdVideoUptoDate: " + ex.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Checks that the asset is a video, then looks for its surrogate file under each asset
        /// folder's "special" subfolder. The name is the surrogate name plus the original file's
        /// extension. For example, folder "assets", surrogate "abc" and file "x.mov" give
        /// assets\special\abc.mov. The first folder that holds the file wins. Non-videos, misses
        /// and exceptions all return false with an empty path.
        /// </summary>
        public static bool ExistVideo(uint idVideo, out string pathVideo)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    ImageInformation information = ImageInformation.GetAssetInformation(idVideo);
                    if (!information.IsVideo)
                    {
                        pathVideo = string.Empty;
                        return false;
                    }
                    string surrogateName = GetSurrogateName(idVideo);
                    string extension = Path.GetExtension(information.FileName);
                    foreach (string folder in AssetFolders)
                    {
                        string path = Path.Combine(folder, "special");
                        path = Path.Combine(path, surrogateName + extension);
                        if (File.Exists(path))
                        {
                            pathVideo = path;
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WarnFormat("Problem bei _getVideoData: {0}", new object[] { ex.Message });
                }
            }
            pathVideo = string.Empty;
            return false;
        }

        /// <summary>
        /// Looks up a per-extension program path in HKCU under the value name "Sonderformat_" plus
        /// the extension without its dot. The lowercase name is tried first, then the uppercase
        /// one, so ".Mp4" checks "Sonderformat_mp4" and then "Sonderformat_MP4". A value counts
        /// only if the file it names exists.
        /// </summary>
        public static string GetPathOfEditorForExtension(string pathVideo)
        {
            using (LogManager.GetTracer(Logger))
            {
                string extension = Path.GetExtension(pathVideo);
                if (string.IsNullOrEmpty(extension))
                {
                    return string.Empty;
                }
                // Replace removes every dot, not only the leading one, although Path.GetExtension
                // returns just the part from the last dot.
                extension = extension.Replace(".", "");
                extension = extension.ToLower();
                string editor = RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", "Sonderformat_" + extension);
                if (!string.IsNullOrEmpty(editor) && File.Exists(editor))
                {
                    return editor;
                }
                extension = extension.ToUpper();
                editor = RegistryAccessor.HKCUReadString("Software\\VB and VBA Program Settings\\PictureDB\\picdb", "Sonderformat_" + extension);
                if (!string.IsNullOrEmpty(editor) && File.Exists(editor))
                {
                    return editor;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Starts the configured program with the video path wrapped in double quotes, so a path
        /// with spaces arrives as one argument. Returns false without starting anything when no
        /// existing program is configured for the extension.
        /// </summary>
        public static bool StartProcessPlayer(string pathVideo)
        {
            using (LogManager.GetTracer(Logger))
            {
                string editor = GetPathOfEditorForExtension(pathVideo);
                if (string.IsNullOrEmpty(editor) || !File.Exists(editor))
                {
                    return false;
                }
                Process.Start(editor, "\"" + pathVideo + "\"");
                return true;
            }
        }

        /// <summary>
        /// A null path is rejected before tracing starts, and the path is then reset to empty
        /// before _getVideoPath fills it. The method returns false only when that call reports a
        /// nonzero code.
        /// </summary>
        public static bool GetVideoPath(string surrogat, ref string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            using (LogManager.GetTracer(Logger))
            {
                path = string.Empty;
                try
                {
                    if (_getVideoPath(surrogat, ref path) != 0)
                    {
                        Logger.Error("Fehler bei _getVideoPath");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Fehler bei _getVideoPath: " + ex.Message);
                }
                return true;
            }
        }

        /// <summary>
        /// Builds one of six queries for type-3 assets. Without the logbook it picks newest asset
        /// ids. With it, the query uses import events ('I') on object type 'B', optionally joined
        /// to one user's login. maxCount above 0 adds a fetch-first clause. The $1/$2 placeholders
        /// stay in the text and are passed to GetLatestItemsDistinct together with maxCount and
        /// user.
        /// </summary>
        public static IEnumerable<uint> GetLatestImportedVideos(bool useLogbook = true, string user = null, int maxCount = 100)
        {
            using (LogManager.GetTracer(Logger))
            {
                string query;
                string restriction = Sichtbarkeitsbeschraenkung ? "and oid in (select id from v_bild_restricted) " : string.Empty;
                if (!useLogbook)
                {
                    // The non-logbook query has no oid column, so the visibility filter is rebuilt
                    // against b.id here, replacing the oid-based text chosen above.
                    restriction = Sichtbarkeitsbeschraenkung ? "and b.id in (select id from v_bild_restricted) " : string.Empty;
                    query = maxCount > 0
                        ? "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3 " + restriction + "order by b.id desc fetch first $1 rows only"
                        : "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3 " + restriction + "order by b.id desc";
                }
                else if (string.IsNullOrEmpty(user))
                {
                    query = maxCount > 0
                        ? "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by date desc fetch first $1 rows only"
                        : "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by date desc";
                }
                else
                {
                    // With a user, $1 is the quoted login and the row limit moves to $2. The
                    // placeholder numbering therefore differs from the user-less branch, where $1
                    // is the row limit.
                    query = maxCount > 0
                        ? "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by log.date desc fetch first $2 rows only"
                        : "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by log.date desc";
                }
                return GetLatestItemsDistinct(query, maxCount, user);
            }
        }

        /// <summary>
        /// Same query shapes as the logbook branches of GetLatestImportedVideos, but for update
        /// events ('U'). The visibility filter always applies to oid. A null or empty user selects
        /// the query without the user join.
        /// </summary>
        public static IEnumerable<uint> GetLatestChangedVideos(string user = null, int maxCount = 100)
        {
            using (LogManager.GetTracer(Logger))
            {
                string query;
                string restriction = Sichtbarkeitsbeschraenkung ? "and oid in (select id from v_bild_restricted) " : string.Empty;
                if (string.IsNullOrEmpty(user))
                {
                    query = maxCount > 0
                        ? "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by date desc fetch first $1 rows only"
                        : "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by date desc";
                }
                else
                {
                    query = maxCount > 0
                        ? "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by log.date desc fetch first $2 rows only"
                        : "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=3) " + restriction + "order by log.date desc";
                }
                return GetLatestItemsDistinct(query, maxCount, user);
            }
        }

        /// <summary>
        /// Audio counterpart of GetLatestImportedVideos: identical branching, placeholders and
        /// visibility handling, but the special format type is 2 instead of 3.
        /// </summary>
        public static IEnumerable<uint> GetLatestImportedAudios(bool useLogbook = true, string user = null, int maxCount = 100)
        {
            using (LogManager.GetTracer(Logger))
            {
                string query;
                string restriction = Sichtbarkeitsbeschraenkung ? "and oid in (select id from v_bild_restricted) " : string.Empty;
                if (!useLogbook)
                {
                    restriction = Sichtbarkeitsbeschraenkung ? "and b.id in (select id from v_bild_restricted) " : string.Empty;
                    query = maxCount > 0
                        ? "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2 " + restriction + "order by b.id desc fetch first $1 rows only"
                        : "select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2 " + restriction + "order by b.id desc";
                }
                else if (string.IsNullOrEmpty(user))
                {
                    query = maxCount > 0
                        ? "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by date desc fetch first $1 rows only"
                        : "select oid from logbook where event='I' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by date desc";
                }
                else
                {
                    query = maxCount > 0
                        ? "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by log.date desc fetch first $2 rows only"
                        : "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='I' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by log.date desc";
                }
                return GetLatestItemsDistinct(query, maxCount, user);
            }
        }

        /// <summary>
        /// Audio counterpart of GetLatestChangedVideos, selecting update events ('U') for type-2
        /// assets with the same user and row-limit placeholders.
        /// </summary>
        public static IEnumerable<uint> GetLatestChangedAudios(string user = null, int maxCount = 100)
        {
            using (LogManager.GetTracer(Logger))
            {
                string query;
                string restriction = Sichtbarkeitsbeschraenkung ? "and oid in (select id from v_bild_restricted) " : string.Empty;
                if (string.IsNullOrEmpty(user))
                {
                    query = maxCount > 0
                        ? "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by date desc fetch first $1 rows only"
                        : "select oid from logbook where event='U' and otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by date desc";
                }
                else
                {
                    query = maxCount > 0
                        ? "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by log.date desc fetch first $2 rows only"
                        : "select oid from logbook log, user u where u.id = log.userid and u.login = '$1' and log.event='U' and log.otype='B' and oid in (select b.id from bild b, sonderformat s where b.isspecial=s.id and s.type=2) " + restriction + "order by log.date desc";
                }
                return GetLatestItemsDistinct(query, maxCount, user);
            }
        }

        /// <summary>
        /// Passes all ten ref strings straight through to _getVideoData and reports success as a
        /// zero code. On failure or an exception the ref values keep whatever they held at that
        /// point.
        /// </summary>
        public static bool GetVideoData(uint idVideo, ref string videoFormat, ref string audioFormat, ref string duration, ref string aspectRatio, ref string width, ref string height, ref string frameCount, ref string sampleRate, ref string channels, ref string channelLayout)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _getVideoData(idVideo, ref videoFormat, ref audioFormat, ref duration, ref aspectRatio, ref width, ref height, ref frameCount, ref sampleRate, ref channels, ref channelLayout) == 0;
                }
                catch (Exception ex)
                {
                    Logger.Error("_getVideoData: " + ex.Message);
                }
                return false;
            }
        }
        #endregion

        #region List functions
        /// <summary>
        /// Maps an Item to the list delegate that fetches it. topLevelOnly matters only for
        /// Keywords, LocationNames and Categories and is ignored for every other case. An unhandled
        /// Item is logged and yields null, which GetItems treats as an empty list.
        /// </summary>
        private static ListfunktionsDelegate ListFunktion(Item domain, bool topLevelOnly)
        {
            ListfunktionsDelegate function = null;
            switch (domain)
            {
                case Item.Keywords:
                    if (topLevelOnly)
                    {
                        function = new ListfunktionsDelegate(_getToplevelKeywords);
                    }
                    else
                    {
                        function = new ListfunktionsDelegate(_getKeywords);
                    }
                    break;
                case Item.LocationNames:
                    if (topLevelOnly)
                    {
                        function = new ListfunktionsDelegate(_getToplevelLocationNames);
                    }
                    else
                    {
                        function = new ListfunktionsDelegate(_getLocationNames);
                    }
                    break;
                case Item.Categories:
                    if (topLevelOnly)
                    {
                        function = new ListfunktionsDelegate(_getToplevelCategories);
                    }
                    else
                    {
                        function = new ListfunktionsDelegate(_getCategories);
                    }
                    break;
                case Item.ToplevelKeywords:
                    function = new ListfunktionsDelegate(_getOberWorte);
                    break;
                case Item.ToplevelCategories:
                    function = new ListfunktionsDelegate(_getOberKategorien);
                    break;
                case Item.ToplevelLocationNames:
                    function = new ListfunktionsDelegate(_getOberOrte);
                    break;
                case Item.LinkedKeywords:
                    function = new ListfunktionsDelegate(_getQuellWortList);
                    break;
                case Item.Persons:
                    function = new ListfunktionsDelegate(_getPersons);
                    break;
                case Item.Authors:
                    function = new ListfunktionsDelegate(_getAuthors);
                    break;
                case Item.LinkedPersons:
                    function = new ListfunktionsDelegate(_getQuellPersonList);
                    break;
                case Item.LinkedLocationNames:
                    function = new ListfunktionsDelegate(_getQuellOrtList);
                    break;
                case Item.LinkedCategories:
                    function = new ListfunktionsDelegate(_getQuellKategorieList);
                    break;
                case Item.CameraMakes:
                    function = new ListfunktionsDelegate(_getMarken);
                    break;
                case Item.AssetFileNames:
                    function = new ListfunktionsDelegate(_getAssetFileNames);
                    break;
                case Item.CameraModels:
                    function = new ListfunktionsDelegate(_getModelle);
                    break;
                case Item.SpecialFormats:
                    function = new ListfunktionsDelegate(_readSonderformate);
                    break;
                case Item.VisibilityGroups:
                    function = new ListfunktionsDelegate(_getSichtbarkeitsGruppen);
                    break;
                case Item.ClassicUser:
                    function = new ListfunktionsDelegate(_getClassicUsers);
                    break;
                case Item.WebUser:
                    function = new ListfunktionsDelegate(_getWebUsers);
                    break;
                default:
                    Logger.Error("Unknown DB Access function: " + domain);
                    break;
            }
            return function;
        }

        /// <summary>
        /// Web-user variant of ListFunktion covering six Item values, with the same topLevelOnly
        /// switch for keywords, locations and categories. Anything else is logged and gives null.
        /// </summary>
        private static ListfunktionsDelegateForWebuser ListFunktionForWebuser(Item domain, bool topLevelOnly)
        {
            ListfunktionsDelegateForWebuser function = null;
            switch (domain)
            {
                case Item.Keywords:
                    if (topLevelOnly)
                    {
                        function = new ListfunktionsDelegateForWebuser(_getWebToplevelKeywords);
                    }
                    else
                    {
                        function = new ListfunktionsDelegateForWebuser(_getWebKeywords);
                    }
                    break;
                case Item.LocationNames:
                    if (topLevelOnly)
                    {
                        function = new ListfunktionsDelegateForWebuser(_getWebToplevelLocationNames);
                    }
                    else
                    {
                        function = new ListfunktionsDelegateForWebuser(_getWebLocationNames);
                    }
                    break;
                case Item.Categories:
                    if (topLevelOnly)
                    {
                        function = new ListfunktionsDelegateForWebuser(_getWebToplevelCategories);
                    }
                    else
                    {
                        function = new ListfunktionsDelegateForWebuser(_getWebCategories);
                    }
                    break;
                case Item.Persons:
                    function = new ListfunktionsDelegateForWebuser(_getWebPersons);
                    break;
                case Item.Authors:
                    function = new ListfunktionsDelegateForWebuser(_getWebAuthors);
                    break;
                case Item.AssetFileNames:
                    function = new ListfunktionsDelegateForWebuser(_getWebAssetFileNames);
                    break;
                default:
                    Logger.Error("Unknown DB Access function: " + domain);
                    break;
            }
            return function;
        }

        /// <summary>
        /// Chooses the lookup for items belonging to an asset. Only Keywords, LocationNames and
        /// Categories have top-level variants, and Persons and Dates ignore the flag. An unknown
        /// Item is logged and gives null.
        /// </summary>
        private static GetBelongingTreeDelegate BelongingTreeFunction(Item domain, bool topLevelOnly)
        {
            using (LogManager.GetTracer(Logger))
            {
                GetBelongingTreeDelegate function = null;
                switch (domain)
                {
                    case Item.Keywords:
                        if (topLevelOnly)
                        {
                            function = new GetBelongingTreeDelegate(_SelectZugehoerigeSchlagworteTopLevel);
                        }
                        else
                        {
                            function = new GetBelongingTreeDelegate(_SelectZugehoerigeSchlagworte);
                        }
                        break;
                    case Item.LocationNames:
                        if (topLevelOnly)
                        {
                            function = new GetBelongingTreeDelegate(_SelectZugehoerigeOrteTopLevel);
                        }
                        else
                        {
                            function = new GetBelongingTreeDelegate(_SelectZugehoerigeOrte);
                        }
                        break;
                    case Item.Categories:
                        if (topLevelOnly)
                        {
                            function = new GetBelongingTreeDelegate(_SelectZugehoerigeKategorienTopLevel);
                        }
                        else
                        {
                            function = new GetBelongingTreeDelegate(_SelectZugehoerigeKategorien);
                        }
                        break;
                    case Item.Persons:
                        function = new GetBelongingTreeDelegate(_SelectZugehoerigePersonen);
                        break;
                    case Item.Dates:
                        function = new GetBelongingTreeDelegate(_SelectZugehoerigeDaten);
                        break;
                    default:
                        Logger.Error("Unknown get function: " + domain);
                        break;
                }
                return function;
            }
        }

        /// <summary>
        /// Resolves the list delegate, fetches the whole '~'-separated list with an empty filter
        /// and returns the entries. An unknown Item returns an empty list before any call is made.
        /// </summary>
        private static IEnumerable<string> GetItems(Item domain, bool topLevelOnly)
        {
            List<string> items = new List<string>();
            ListfunktionsDelegate listFunction = ListFunktion(domain, topLevelOnly);
            if (listFunction == null)
            {
                return items;
            }
            string list = "";
            using (new MaxListCountIgnorer())
            {
                // An empty filter string is passed, and the full list is fetched without the
                // maximum count. A failing native read gives an empty list, as in the other wrappers.
                try
                {
                    listFunction(ref list, "");
                }
                catch (Exception ex)
                {
                    Logger.Error("GetItems " + domain + ": " + ex.Message);
                }
            }
            // Each entry is cut at its first '#', and empty pieces are skipped. For example,
            // "Berg#3~~Tal" gives "Berg" and "Tal". The result keeps the order and any duplicates
            // of the answer.
            foreach (string entry in list.Split(new char[] { '~' }))
            {
                if (!string.IsNullOrEmpty(entry))
                {
                    string item = entry;
                    if (entry.Contains("#"))
                    {
                        item = entry.Substring(0, entry.IndexOf('#'));
                    }
                    items.Add(item);
                }
            }
            return items;
        }
        #endregion
    }
}
