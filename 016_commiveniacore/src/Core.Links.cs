/*
 * Maintains and queries the links between terms of four kinds: keywords, categories, locations and
 * persons. Unlink chooses one of sixteen _unConnect routines from the runtime types of both items.
 * UnlinkAll clears all links, but only for a super user. IsLinked answers a direct-link question
 * by running one of the GetLinksFor* searches into a fresh collection. Each GetLinksFor* search
 * first asks for per-kind link counts, then fetches only the non-empty name lists, adds each name
 * to the caller's LinkedItemCollection, links it from the source item and can climb parent chains.
 * With transitiv set, the searches call one another over everything in the shared collection until
 * a whole pass adds nothing new, and the native routines signal success with 0.
 */
using System;
using System.Linq;
using com.mivenia.framework.common.logging;
using com.mivenia.core.link;
using com.mivenia.user;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Entfernt die Verknüpfung zwischen zwei Begriffen.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="LinkedItem" />.
        /// </param>
        /// <param name="dest">
        /// Ein <see cref="LinkedItem" />.
        /// </param>
        /// <returns>
        /// Ein <see cref="System.Boolean" />.
        /// </returns>
        public static bool Unlink(LinkedItem source, LinkedItem dest)
        {
            // The tracer is disposed when the using block ends, so every return inside it leaves
            // through that Dispose, including the early failure returns.
            using (LogManager.GetTracer(Logger))
            {
                #region Prüfe ob LinkedItem verknüpfungvon LinkedItem
                // Precondition: dest must report source as an item that links it. Otherwise the
                // mismatch is logged and false is returned before any _unConnect routine runs.
                if (!dest.IsLinkedByItem(source))
                {
                    Logger.ErrorFormat("{0} ist nicht von {1} verknüpft", dest, source);
                    return false;
                }

                #endregion

                #region Begriff->Schlagwort -- DONE
                // The outer chain tests the source type and the inner chain tests the dest type,
                // and together they pick one routine. Both items are passed only by their Text.
                // For example, a LinkedKeyword source with a LinkedLocation dest leads to
                // _unConnectSchlagwortOrt(source.Text, dest.Text).
                if (source is LinkedKeyword)
                {
                    if (dest is LinkedKeyword)
                    {
                        // Each _unConnect routine reports success as 0. Any non-zero result is
                        // logged under the routine's name and becomes false, and no other routine
                        // is tried.
                        if (_unConnectSchlagwortSchlagwort(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectSchlagwortSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedCategory)
                    {
                        // A keyword source with a category dest. The same 0-means-success rule
                        // applies to every routine in this method.
                        if (_unConnectSchlagwortKategorie(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectSchlagwortKategorie");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedLocation)
                    {
                        if (_unConnectSchlagwortOrt(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectSchlagwortOrt");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedPerson)
                    {
                        if (_unConnectSchlagwortPerson(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectSchlagwortPerson");
                            return false;
                        }
                        return true;
                    }
                    
                    // Reached when source is a keyword but dest is none of the four tested kinds.
                    // The case is logged and nothing is removed.
                    Logger.ErrorFormat("Unbekannter Dest Typ!");
                    
                    return false;
                }
                #endregion
                #region Category->Begriff -- DONE
                else if (source is LinkedCategory)
                {
                    // A category source runs through the same four-way dest test; only the routine
                    // names change.
                    if (dest is LinkedKeyword)
                    {
                        if (_unConnectKategorieSchlagwort(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectKategorieSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedCategory)
                    {
                        // Category to category gets its own routine, just as each kind paired with
                        // itself does in the other branches.
                        if (_unConnectKategorieKategorie(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectKategorieKategorie");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedLocation)
                    {
                        if (_unConnectKategorieOrt(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectKategorieOrt");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedPerson)
                    {
                        if (_unConnectKategoriePerson(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectKategoriePerson");
                            return false;
                        }
                        return true;
                    }

                    // An unknown dest under a category source ends the same way as under a keyword
                    // source.
                    Logger.ErrorFormat("Unbekannter Dest Typ!");

                    return false;
                }
                #endregion
                #region Ort->Begriff -- DONE
                else if (source is LinkedLocation)
                {
                    // A location source runs through the same four-way dest test.
                    if (dest is LinkedKeyword)
                    {
                        if (_unConnectOrtSchlagwort(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectOrtSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedCategory)
                    {
                        if (_unConnectOrtKategorie(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectOrtKategorie");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedLocation)
                    {
                        // Location to location is handled by _unConnectOrtOrt.
                        if (_unConnectOrtOrt(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectOrtOrt");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedPerson)
                    {
                        if (_unConnectOrtPerson(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectOrtPerson");
                            return false;
                        }
                        return true;
                    }

                    Logger.ErrorFormat("Unbekannter Dest Typ!");

                    return false;
                }
                #endregion
                #region Person->Begriff
                else if (source is LinkedPerson)
                {
                    // Persons are passed by Text here as well, not split into Vorname and Name as
                    // in the person searches further on.
                    if (dest is LinkedKeyword)
                    {
                        if (_unConnectPersonSchlagwort(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectPersonSchlagwort");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedCategory)
                    {
                        if (_unConnectPersonKategorie(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectPersonKategorie");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedLocation)
                    {
                        if (_unConnectPersonOrt(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectPersonOrt");
                            return false;
                        }
                        return true;
                    }
                    else if (dest is LinkedPerson)
                    {
                        // Person to person is the last of the sixteen pairings.
                        if (_unConnectPersonPerson(source.Text, dest.Text) != 0)
                        {
                            Logger.ErrorFormat("Problem bei _unConnectPersonPerson");
                            return false;
                        }
                        return true;
                    }

                    Logger.ErrorFormat("Unbekannter Dest Typ!");

                    return false;
                }
                #endregion
                else
                {
                    // A source of none of the four kinds ends here. The log entry is the only
                    // effect, and the shared return that follows yields false.
                    Logger.ErrorFormat("Unbekannter Source Typ!");
                }

                // Only the unknown-source branch gets here, because every other branch returns
                // from inside its own block.
                return false;
            }
        }

        /// <summary>
        /// Entfernt alle Verknüpfungen aus den Daten, bleiben verwaiste Items übrig so werden diese in Form von 'weitere Schlagwörter entfernen'.
        /// Ausserdem wird die Order '/Sonderformat' rekursiv gelöscht wobei auch die Inhalte entfernt werden.
        /// Achtung: Die Keywords in /sys/keywords/keywords bleiben als Begriff erhalten!
        /// </summary>
        /// <returns></returns>
        public static bool UnlinkAll()
        {
            using (LogManager.GetTracer(Logger))
            {
                #region Prüfe ob die UnlinkAll Funktion aufgerufen werden darf
                // Guard: clearing every link is reserved for a super user. For anyone else a
                // warning is logged and false is returned without calling _unConnectAll.
                if (IsCurrentUserSuperUser == false)
                {
                    Logger.WarnFormat("Alle Verknüpfungen entfernen ist nicht möglich, da der aktuelle User nicht über die erforderlichen Rechte verfügt.");

                    return false;
                }
                #endregion

                try
                {
                    // The result is true only when _unConnectAll returns 0. Any other return value
                    // gives false without a log entry, unlike the per-pair routines in Unlink.
                    return _unConnectAll() == 0;                
                }
                catch (Exception ex)
                {
                    // An exception from _unConnectAll is not passed on to the caller. Only its
                    // message is logged, and control falls through to the false return.
                    Logger.ErrorFormat("_deleteSonderformat: {0}.", ex.Message);
                }
            }

            // Reached only after a caught exception; the rights check and the normal path have
            // already returned.
            return false;
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source-Begriffes.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// Ein <see cref="LinkedItemCollection" />.
        /// </param>
        /// <returns>
        /// Ein <see cref="System.Boolean" />.
        /// </returns>
        public static bool GetLinksForKeyword(string source, LinkedItemCollection collection)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Plain search, with no parent climbing and no transitive expansion. The
                // transitive loops call this overload, so each item they reach is searched one
                // level deep, and the loops themselves carry the expansion further.
                return Core.GetLinksForKeyword(source, collection, false, false);
            }
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source-Begriffes.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// See LinkedItemCollection
        /// </param>
        /// <param name="toplevelItems">
        /// Ein <see cref="System.Boolean" />.
        /// Ueberbegriffe hinzufügen (for "Ueberbegriff" begriffe)
        /// </param>
        /// <param name="transitiv">
        /// Ein <see cref="System.Boolean" />.
        /// In die Tiefe gehend
        /// </param>
        /// <returns></returns>
        public static bool GetLinksForKeyword(string source, LinkedItemCollection collection, bool toplevelItems, bool transitiv)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The native count call fills these four counters. Each later block fetches its
                // name list only when its counter is above zero, so a term with no links needs
                // just that one query.
                int keywordRelCount =0;
                int locationRelCount = 0;
                int categoryRelCount = 0;
                int personRelCount = 0;

                // The ref arguments are passed in the order keyword, category, location, person,
                // not the order the counters are declared in. A non-zero result aborts the search
                // before the source item is added to collection.
                if (_getConnectedBegriffeForSchlagwort(
                    ref keywordRelCount, ref categoryRelCount, ref locationRelCount, ref personRelCount, source) != 0)
                {
                    Logger.ErrorFormat("Problem in _getConnectedBegriffeForSchlagwort");
                    return false;
                }
                
                // The source goes in before any destination so that every destination can be
                // linked from it. The links are made from the object that Add returns.
                LinkedItem sourceObject = collection.Add(new LinkedKeyword(source));

                #region Keywords
                // foundNew becomes true the first time a destination name of the matching kind is
                // not found in collection, and then stays true. It is both the method's result and
                // the trigger for the transitive pass. Example: collection holds keywords A and B,
                // and the source links to A and C. C is not found, so foundNew becomes true.
                bool foundNew = false;
                string items = string.Empty;
                if (keywordRelCount > 0)
                {
                    // Fills items by ref with the linked keyword names as one string, and GetItems
                    // then splits that string into names for Core.Item.Keywords. A failure returns
                    // false, but collection keeps the source item added before.
                    if (_getConnectedWorteForSchlagwort(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedWorteForSchlagwort {0}", source);
                        return false;
                    }

                    foreach (string dest in Core.GetItems(Core.Item.Keywords, items))
	                {
                        // The Find test runs before Add. It therefore reports whether this name
                        // was already present from an earlier call, an earlier item or an earlier
                        // entry of this same list.
                        if (collection.Find(dest, typeof(LinkedKeyword)) == null)
                            foundNew = true;

		                LinkedItem destObject = collection.Add(new LinkedKeyword(dest));
                        // LinkTo records the direct link from the source, while the parent climb
                        // that follows uses SoftLinkTo instead.
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        // Parent climb: starting at the destination, OberWort gives the next
                        // parent name. Each parent is added as a keyword and soft-linked from the
                        // item below it. Example: dest A, with OberWort(A) = B and OberWort(B)
                        // empty, adds B, soft-links A to B and stops after one step.
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberWort(actItem);

                                // The climb ends only at a null or empty parent name. The parents
                                // it adds never set foundNew.
                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedKeyword(rootItem));
                                // The soft link goes from the lower item to its parent, which is
                                // the same direction as the source-to-destination links.
                                destObject.SoftLinkTo(rootObject);

                                // Both the name and the object move up one level. The next parent
                                // is then soft-linked from this parent, which builds a chain
                                // rather than linking every ancestor to the destination.
                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
	                }
                }
                #endregion
                #region Locations
                if (locationRelCount > 0)
                {
                    // items is reset before each fetch because the same variable still holds the
                    // keyword list from the previous block.
                    items = string.Empty;
                    if (_getConnectedOrteForSchlagwort(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedOrteForSchlagwort");
                        return false;
                    }

                    // Location names are split with Core.Item.LocationNames and climbed with
                    // OberOrt; otherwise the steps match the keyword block.
                    foreach (string dest in Core.GetItems(Core.Item.LocationNames, items))
                    {
                        if (collection.Find(dest, typeof(LinkedLocation)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedLocation(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberOrt(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedLocation(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Categories
                // Categories are fetched only when the count call reported at least one.
                if (categoryRelCount > 0)
                {
                    items = string.Empty;
                    if (_getConnectedKategorienForSchlagwort(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedKategorienForSchlagwort");
                        return false;
                    }

                    // Category names are split with Core.Item.Categories and climbed with
                    // OberKategorie.
                    foreach (string dest in GetItems(Core.Item.Categories, items))
                    {
                        if (collection.Find(dest, typeof(LinkedCategory)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedCategory(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberKategorie(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedCategory(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Persons
                // Persons are linked directly, with no parent climb.
                if (personRelCount > 0)
                {
                    items = string.Empty;
                    if (_getConnectedPersonenForSchlagwort(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedPersonenForSchlagwort");
                        return false;
                    }

                    // Each person name is used exactly as GetItems returns it, for both the Find
                    // test and the new LinkedPerson.
                    foreach (string dest in GetItems(Core.Item.Persons, items))
                    {
                        if (collection.Find(dest, typeof(LinkedPerson)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedPerson(dest));
                        sourceObject.LinkTo(destObject);
                    }
                }
                #endregion

                #region bool transitiv
                // The transitive expansion runs only if this call added something new. A search
                // that met only known names leaves the collection as the direct step left it.
                if (transitiv && foundNew)
                {
                    // needToSearchAgain decides whether another full pass over the collection is
                    // made, and it is reset at the start of each pass.
                    bool needToSearchAgain;
                    do
                    {
                        needToSearchAgain = false;

                        #region Keyword
                        // Each pass walks the keywords, categories, locations and persons taken
                        // from collection.ItemsClone, while the calls inside keep adding to
                        // collection.
                        foreach (LinkedKeyword source_ in collection.ItemsClone.Keywords)
                        {
                            // Because || short-circuits, once one call in a pass reports new
                            // items, the remaining items of that pass are not searched. The
                            // do-while then starts a fresh pass. The loop ends when every call of
                            // a pass returns false, either because it found nothing new or because
                            // it failed.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForKeyword(source_.Text, collection);

                            #region Uebertitel
                            // This climb runs for every keyword of the pass, whether or not its
                            // search ran. Items added by the nested one-level searches therefore
                            // also get their parent chains.
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberWort(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedKeyword(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion

                        #region Category
                        // Categories are expanded after keywords within the same pass, using
                        // GetLinksForCategory as the one-level search.
                        foreach (LinkedCategory source_ in collection.ItemsClone.Categories)
                        {
                            // The same short-circuit applies: after an earlier true result in this
                            // pass, no further category search is made.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForCategory(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberKategorie(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedCategory(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Location
                        // Locations follow, searched with GetLinksForLocation and climbed with
                        // OberOrt.
                        foreach (LinkedLocation source_ in collection.ItemsClone.Locations)
                        {
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForLocation(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberOrt(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedLocation(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Person
                        // Persons come last in each pass and get no parent climb.
                        foreach (LinkedPerson source_ in collection.ItemsClone.Persons)
                        {
                            // The person search takes Vorname and Name separately rather than the
                            // item's Text.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForPerson(source_.Vorname, source_.Name, collection);
                        }
                        #endregion
                    } while (needToSearchAgain);
                }
                #endregion

                // The result reflects only this call's direct step: true if at least one
                // destination was new to collection, false if none was or a native call failed,
                // whatever the transitive pass added.
                return foundNew;
            }
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// Ein <see cref="LinkedItemCollection" />.
        /// </param>
        /// <returns>
        /// Ein <see cref="System.Boolean" />.
        /// </returns>
        public static bool GetLinksForCategory(string source, LinkedItemCollection collection)
        { 
            using (LogManager.GetTracer(Logger))
            {
                // Plain category search with no climbing and no transitive step. The transitive
                // loops call this form too.
                return Core.GetLinksForCategory(source, collection, false, false);
            }
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// See LinkedItemCollection
        /// </param>
        /// <param name="toplevelItems">
        /// Ein <see cref="System.Boolean" />.
        /// Ueberbegriffe hinzufügen (for "Ueberbegriff" begriffe)
        /// </param>
        /// <param name="transitiv">
        /// Ein <see cref="System.Boolean" />.
        /// In die Tiefe gehend
        /// </param>
        /// <returns></returns>
        public static bool GetLinksForCategory(string source, LinkedItemCollection collection, bool toplevelItems, bool transitiv)
        {
            using (LogManager.GetTracer(Logger))
            {
                int keywordRelCount = 0;
                int locationRelCount = 0;
                int categoryRelCount = 0;
                int personRelCount = 0;

                // Count query for a category source. It uses the same argument order and the same
                // abort rule as the keyword search.
                if (_getConnectedBegriffeForKategorie(ref keywordRelCount, ref categoryRelCount, ref locationRelCount, ref personRelCount, source) != 0)
                {
                    Logger.ErrorFormat("Problem in _getConnectedBegriffeForKategorie");
                    return false;
                }

                // The source is added as a LinkedCategory, so the links found afterwards hang from
                // a category item.
                LinkedItem sourceObject = collection.Add(new LinkedCategory(source));

                #region Keywords
                bool foundNew = false;
                string items = string.Empty;
                // Keyword destinations of a category are gathered with
                // _getConnectedWorteForKategorie and then climbed with OberWort.
                if (keywordRelCount > 0)
                {
                    if (_getConnectedWorteForKategorie(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedWorteForKategorie");
                        return false;
                    }

                    // As in the keyword search, foundNew is set only for names that Find does not
                    // report before Add.
                    foreach (string dest in Core.GetItems(Core.Item.Keywords, items))
                    {
                        if (collection.Find(dest, typeof(LinkedKeyword)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedKeyword(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberWort(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedKeyword(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Locations
                if (locationRelCount > 0)
                {
                    items = string.Empty;
                    if (_getConnectedOrteForKategorie(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedOrteForKategorie");
                        return false;
                    }

                    // Locations linked to the category are split as Core.Item.LocationNames and
                    // climbed with OberOrt.
                    foreach (string dest in Core.GetItems(Core.Item.LocationNames, items))
                    {
                        if (collection.Find(dest, typeof(LinkedLocation)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedLocation(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberOrt(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedLocation(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Categories
                if (categoryRelCount > 0)
                {
                    items = string.Empty;
                    if (_getConnectedKategorienForKategorie(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedKategorienForKategorie");
                        return false;
                    }

                    // A category can link to other categories. These are fetched with
                    // _getConnectedKategorienForKategorie and climbed like any other category.
                    foreach (string dest in GetItems(Core.Item.Categories, items))
                    {
                        if (collection.Find(dest, typeof(LinkedCategory)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedCategory(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberKategorie(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedCategory(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Persons
                if (personRelCount > 0)
                {
                    items = string.Empty;
                    if (_getConnectedPersonenForKategorie(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedPersonenForKategorie");
                        return false;
                    }

                    foreach (string dest in GetItems(Core.Item.Persons, items))
                    {
                        // Only this category search passes person names through SwapPersonName
                        // before Find and Add. The Find test therefore compares against the
                        // swapped form, while the keyword and location searches use names as
                        // GetItems returns them.
                        string swappedPerson = SwapPersonName(dest);

                        if (collection.Find(swappedPerson, typeof(LinkedPerson)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedPerson(swappedPerson));
                        sourceObject.LinkTo(destObject);
                    }
                }
                #endregion

                #region bool transitiv
                // The transitive part matches the keyword search: it repeats passes over all four
                // kinds until one pass finds nothing new.
                if (transitiv && foundNew)
                {
                    bool needToSearchAgain;
                    do
                    {
                        needToSearchAgain = false;

                        #region Keyword
                        foreach (LinkedKeyword source_ in collection.ItemsClone.Keywords)
                        {
                            // The nested searches use the two-argument overloads, so each searches
                            // one level without climbing. The climb in the next block supplies the
                            // parents.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForKeyword(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberWort(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedKeyword(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Category
                        foreach (LinkedCategory source_ in collection.ItemsClone.Categories)
                        {
                            // Because of the short-circuit, a category whose search was skipped in
                            // this pass is visited again in the next pass.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForCategory(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberKategorie(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedCategory(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Location
                        foreach (LinkedLocation source_ in collection.ItemsClone.Locations)
                        {
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForLocation(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberOrt(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedLocation(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Person
                        foreach (LinkedPerson source_ in collection.ItemsClone.Persons)
                        {
                            // Persons are searched by Vorname and Name, as in the keyword search.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForPerson(source_.Vorname, source_.Name, collection);
                        }
                        #endregion
                    } while (needToSearchAgain);
                }
                #endregion

                // As in the keyword search, only this call's direct step decides the result.
                return foundNew;
            }
        }

        /// <summary>
        /// Gibt zurück, ob source und dest direkt verknüpft sind.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="LinkedItem" />.
        /// </param>
        /// <param name="dest">
        /// Ein <see cref="LinkedItem" />.
        /// </param>
        /// <returns>
        /// Ein <see cref="System.Boolean" />.
        /// </returns>
        public static bool IsLinked(LinkedItem source, LinkedItem dest)
        {
            using (LogManager.GetTracer(Logger))
            {
                // A fresh, empty collection is built on each call, so the answer does not depend
                // on earlier searches. The collection is discarded afterwards.
                LinkedItemCollection collection = new LinkedItemCollection();

                // The source kind picks the search. Each search runs with no climbing and no
                // transitive step, so only direct links count.
                if (source is LinkedKeyword)
                {
                    // Since the collection starts empty, a true result means at least one linked
                    // item was added. A false result, from no links or a failed native call,
                    // answers false without checking dest.
                    if (GetLinksForKeyword(source.Text, collection, false, false))
                    {
                        // dest is looked for by its Text together with dest.GetType(), so a
                        // keyword and a category with the same text are checked as different
                        // items.
                        if (collection.Contains(dest.Text, dest.GetType()))
                            return true;
                    }
                }
                else if (source is LinkedCategory)
                {
                    if (GetLinksForCategory(source.Text, collection, false, false))
                    {
                        if (collection.Contains(dest.Text, dest.GetType()))
                            return true;
                    }
                }
                else if (source is LinkedLocation)
                {
                    // A location source uses the location search under the same rules.
                    if (GetLinksForLocation(source.Text, collection, false, false))
                    {
                        if (collection.Contains(dest.Text, dest.GetType()))
                            return true;
                    }
                }
                else if (source is LinkedPerson)
                {
                    // The cast is needed because the person search takes Vorname and Name, which
                    // are read from LinkedPerson.
                    LinkedPerson source_ = (LinkedPerson)source;
                    // The two false arguments keep this search direct, the same as the other three
                    // kinds.
                    if (GetLinksForPerson(source_.Vorname, source_.Name, collection, false, false))
                    {
                        if (collection.Contains(dest.Text, dest.GetType()))
                            return true;
                    }
                }

                // Also reached for a source of none of the four kinds, and whenever dest is not in
                // the collection.
                return false;
            }
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// Ein <see cref="LinkedItemCollection" />.
        /// </param>
        /// <returns>
        /// Ein <see cref="System.Boolean" />.
        /// </returns>
        public static bool GetLinksForLocation(string source, LinkedItemCollection collection)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Plain location search with no climbing and no transitive step. The transitive
                // loops call this form too.
                return Core.GetLinksForLocation(source, collection, false, false);
            }
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source.
        /// </summary>
        /// <param name="source">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// See LinkedItemCollection
        /// </param>
        /// <param name="toplevelItems">
        /// Ein <see cref="System.Boolean" />.
        /// Ueberbegriffe hinzufügen (for "Ueberbegriff" begriffe)
        /// </param>
        /// <param name="transitiv">
        /// Ein <see cref="System.Boolean" />.
        /// In die Tiefe gehend
        /// </param>
        /// <returns></returns>
        public static bool GetLinksForLocation(string source, LinkedItemCollection collection, bool toplevelItems, bool transitiv)
        {
            using (LogManager.GetTracer(Logger))
            {
                int keywordRelCount = 0;
                int locationRelCount = 0;
                int categoryRelCount = 0;
                int personRelCount = 0;

                // Count query for a location source. The category counter again comes before the
                // location counter.
                if (_getConnectedBegriffeForOrt(ref keywordRelCount, ref categoryRelCount, ref locationRelCount, ref personRelCount, source) != 0)
                {
                    Logger.ErrorFormat("Problem in _getConnectedBegriffeForOrt");
                    return false;
                }

                // The source is added as a LinkedLocation, and the destinations are linked from
                // the object that Add returns.
                LinkedItem sourceObject = collection.Add(new LinkedLocation(source));

                #region Keywords
                bool foundNew = false;
                string items = string.Empty;
                if (keywordRelCount > 0)
                {
                    // A failure of this fetch returns false, and the source location stays in
                    // collection.
                    if (_getConnectedWorteForOrt(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedWorteForOrt");
                        return false;
                    }

                    foreach (string dest in Core.GetItems(Core.Item.Keywords, items))
                    {
                        if (collection.Find(dest, typeof(LinkedKeyword)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedKeyword(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberWort(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedKeyword(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Locations
                if (locationRelCount > 0)
                {
                    items = string.Empty;
                    // Locations linked to a location are fetched with _getConnectedOrteForOrt and
                    // climbed with OberOrt.
                    if (_getConnectedOrteForOrt(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedOrteForOrt");
                        return false;
                    }

                    foreach (string dest in Core.GetItems(Core.Item.LocationNames, items))
                    {
                        if (collection.Find(dest, typeof(LinkedLocation)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedLocation(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberOrt(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedLocation(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Categories
                if (categoryRelCount > 0)
                {
                    items = string.Empty;
                    // Category destinations of a location use _getConnectedKategorienForOrt.
                    if (_getConnectedKategorienForOrt(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedKategorienForOrt");
                        return false;
                    }

                    foreach (string dest in GetItems(Core.Item.Categories, items))
                    {
                        if (collection.Find(dest, typeof(LinkedCategory)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedCategory(dest));
                        sourceObject.LinkTo(destObject);

                        #region Uebertitel
                        if (toplevelItems)
                        {
                            string actItem = dest;
                            while (true)
                            {
                                string rootItem = Core.OberKategorie(actItem);

                                if (string.IsNullOrEmpty(rootItem))
                                    break;

                                LinkedItem rootObject = collection.Add(new LinkedCategory(rootItem));
                                destObject.SoftLinkTo(rootObject);

                                actItem = rootItem;
                                destObject = rootObject;
                            }
                        }
                        #endregion
                    }
                }
                #endregion
                #region Persons
                if (personRelCount > 0)
                {
                    items = string.Empty;
                    if (_getConnectedPersonenForOrt(ref items, source) != 0)
                    {
                        Logger.ErrorFormat("Problem in _getConnectedPersonenForOrt");
                        return false;
                    }

                    foreach (string dest in GetItems(Core.Item.Persons, items))
                    {
                        // Person names are used as returned here, without the SwapPersonName step
                        // of the category search.
                        if (collection.Find(dest, typeof(LinkedPerson)) == null)
                            foundNew = true;

                        LinkedItem destObject = collection.Add(new LinkedPerson(dest));
                        sourceObject.LinkTo(destObject);
                    }
                }
                #endregion

                #region bool transitiv
                // Same transitive pass as in the keyword and category searches: it repeats until a
                // full pass adds nothing new.
                if (transitiv && foundNew)
                {
                    bool needToSearchAgain;
                    do
                    {
                        needToSearchAgain = false;

                        #region Keyword
                        foreach (LinkedKeyword source_ in collection.ItemsClone.Keywords)
                        {
                            // Each keyword found so far is searched one level deep. Its result
                            // feeds the repeat flag unless an earlier call of this pass was
                            // already true.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForKeyword(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberWort(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedKeyword(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Category
                        foreach (LinkedCategory source_ in collection.ItemsClone.Categories)
                        {
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForCategory(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberKategorie(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedCategory(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Location
                        foreach (LinkedLocation source_ in collection.ItemsClone.Locations)
                        {
                            // Locations reached transitively, including this source, are searched
                            // again with the location search. Their results count only as long as
                            // no earlier call of the pass was true.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForLocation(source_.Text, collection);

                            #region Uebertitel
                            if (toplevelItems)
                            {
                                LinkedItem current = source_;
                                while (true)
                                {
                                    string rootItem = Core.OberOrt(current.Text);

                                    if (string.IsNullOrEmpty(rootItem))
                                        break;

                                    LinkedItem rootObject = collection.Add(new LinkedLocation(rootItem));
                                    current.SoftLinkTo(rootObject);

                                    current = rootObject;
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region Person
                        foreach (LinkedPerson source_ in collection.ItemsClone.Persons)
                        {
                            // Persons are expanded with the person search, which takes Vorname and
                            // Name.
                            needToSearchAgain = needToSearchAgain || Core.GetLinksForPerson(source_.Vorname, source_.Name, collection);
                        }
                        #endregion
                    } while (needToSearchAgain);
                }
                #endregion

                // The result depends only on whether the direct step found a destination new to
                // collection.
                return foundNew;
            }
        }

        /// <summary>
        /// Sucht direkt und transitiv alle Verknüfungen eines geg. Source.
        /// </summary>
        /// <param name="vorname">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="name">
        /// Ein <see cref="System.String" />.
        /// </param>
        /// <param name="collection">
        /// Ein <see cref="LinkedItemCollection" />.
        /// </param>
        /// <returns>
        /// Ein <see cref="System.Boolean" />.
        /// </returns>
        public static bool GetLinksForPerson(string vorname, string name, LinkedItemCollection collection)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Plain person search, with both toplevelItems and transitiv set to false and the
                // first name passed before the family name.
                return Core.GetLinksForPerson(vorname, name, collection, false, false);
            }
        }
    }
}
