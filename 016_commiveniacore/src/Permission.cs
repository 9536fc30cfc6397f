/*
 * Defines the role names and permission strings and maps each of six roles to a fixed array of
 * classic permissions. Role lookups trim and lowercase the input before matching it against the
 * lowercase role constants, while permission lookups compare strings exactly.
 * GetPermissionsForRole picks one private role array and falls back to the guest array for empty
 * or unknown roles. The Is...Valid methods scan the public Permissions, WebPermissions or
 * AppPermissions sequences. Web and app permissions sit only in their own sequences and appear in
 * no role array.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public class Permission
    {
        /// <summary>
        /// One shared logger for all static members; every public method opens a tracer scope on it
        /// and logs warnings or errors for bad roles.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Permission));

        /// <summary>
        /// Role names are all lowercase because IsRoleValid and GetPermissionsForRole lowercase the
        /// trimmed input before the switch; a constant with an uppercase letter would never match.
        /// </summary>
        public const string Gast = @"gast";
        public const string Redakteur = @"redakteur";
        public const string Archivar = @"archivar";
        public const string Chefarchivar = @"chefarchivar";
        public const string Admin = @"admin";
        public const string Superuser = @"superuser";

        /// <summary>
        /// Classic permission strings fall into three groups by prefix (USR, EXT, ADM); the stored
        /// value, not the constant name, is what IsPermissionValid compares against, so changing a
        /// value changes which inputs are accepted.
        /// </summary>
        public const string CLASSIC_USR_Kategoriebaum = @"CLASSIC-USR-Kategoriebaum";
        public const string CLASSIC_USR_Kategorien_Anzeigen = @"CLASSIC-USR-Kategorie-Anzeigen";
        public const string CLASSIC_USR_Schlagwortbaum = @"CLASSIC-USR-Schlagwortbaum";
        public const string CLASSIC_USR_Schlagworte_Anzeigen = @"CLASSIC-USR-Schlagwort-Anzeigen";
        public const string CLASSIC_USR_Ortbaum = @"CLASSIC-USR-Ortbaum";
        public const string CLASSIC_USR_Orte_Anzeigen = @"CLASSIC-USR-Ort-Anzeigen";
        public const string CLASSIC_USR_Bildschutz = @"CLASSIC-USR-Bildschutz";
        public const string CLASSIC_USR_Speichern = @"CLASSIC-USR-Speichern";
        public const string CLASSIC_USR_Export = @"CLASSIC-USR-Export";
        public const string CLASSIC_USR_Loeschen = @"CLASSIC-USR-Loeschen";
        public const string CLASSIC_USR_VideoSzenen = @"CLASSIC-USR-VideoSzenen";
        /// <summary>
        /// The constant name and its stored text differ: callers must pass "CLASSIC-USR-Import" for
        /// this permission to be found.
        /// </summary>
        public const string CLASSIC_USR_Autoinsert = @"CLASSIC-USR-Import";
        public const string CLASSIC_USR_Einstellungen_Allgemein_Updatesuche = @"CLASSIC-USR-Einstellungen-Allgemein-Updatesuche";
        public const string CLASSIC_USR_Einstellungen_Allgemein_Originaldateinamen = @"CLASSIC-USR-Einstellungen-Allgemein-Originaldateinamen";

        public const string CLASSIC_EXT_Thesaurus = @"CLASSIC-EXT-Thesaurus";
        public const string CLASSIC_EXT_Query = @"CLASSIC-EXT-Query";
        public const string CLASSIC_EXT_Powerpoint = @"CLASSIC-EXT-Powerpoint";
        public const string CLASSIC_EXT_Transfer = @"CLASSIC-EXT-Transfer";
		public const string CLASSIC_EXT_Family = @"CLASSIC-EXT-Family";
        public const string CLASSIC_EXT_Dsgvo = @"CLASSIC-EXT-Dsgvo";
        public const string CLASSIC_EXT_Filemanager = @"CLASSIC-EXT-FileManager";

        public const string CLASSIC_ADM_BildverzVerwalten = @"CLASSIC-ADM-BildverzVerwalten";
        public const string CLASSIC_ADM_DBOptimieren = @"CLASSIC-ADM-DBOptimieren";
        public const string CLASSIC_ADM_DBReorg = @"CLASSIC-ADM-DBReorg";
        public const string CLASSIC_ADM_BaumAktualisieren = @"CLASSIC-ADM-BaumAktualisieren";
        public const string CLASSIC_ADM_Berechtigen = @"CLASSIC-ADM-Berechtigen";
        public const string CLASSIC_ADM_BackupErstellen = @"CLASSIC-ADM-BackupErstellen";
        public const string CLASSIC_ADM_BackupEinspielen = @"CLASSIC-ADM-BackupEinspielen";
        public const string CLASSIC_ADM_UpdatesEinspielen = @"CLASSIC-ADM-UpdatesEinspielen";
        public const string CLASSIC_ADM_WebuserAdministrieren = @"CLASSIC-ADM-WebuserAdministrieren";
        public const string CLASSIC_ADM_SonderformateAdministrieren = @"CLASSIC-ADM-SonderformateAdministrieren";

        /// <summary>
        /// Web permission strings contain spaces and a suffix in parentheses; they are checked only
        /// by IsWebPermissionValid and are granted by no role below.
        /// </summary>
        public const string WEB_IsAdmin = @"Administrator (WEB)";
        public const string WEB_MayDownload = @"Download (WEB)";
        public const string WEB_MayUpload = @"Upload (WEB)";
        public const string WEB_MaySeeIPTC = @"IPTC-Anzeige (WEB)";

        /// <summary>
        /// App permission strings, checked only by IsAppPermissionValid and granted by no role
        /// below.
        /// </summary>
        public const string APP_MayDownload = @"Download (APP)";
        public const string APP_MayUpload = @"Upload (APP)";
        public const string APP_Edit = @"Editieren (APP)";
        public const string APP_Sonderformat = @"Sonderformate (APP)";

        /// <summary>
        /// A new iterator runs on each enumeration, so callers get the four web strings in this
        /// fixed order and cannot change the set.
        /// </summary>
        public static IEnumerable<string> WebPermissions
        {
            get
            {
                yield return WEB_IsAdmin;
                yield return WEB_MayDownload;
                yield return WEB_MayUpload;
                yield return WEB_MaySeeIPTC;
            }
        }

        /// <summary>
        /// Yields the four app strings in this order, which differs from the order of the constants
        /// above; IsAppPermissionValid does not depend on the order.
        /// </summary>
        public static IEnumerable<string> AppPermissions
        {
            get
            {
                yield return APP_Edit;
                yield return APP_MayDownload;
                yield return APP_MayUpload;
                yield return APP_Sonderformat;
            }
        }

        /// <summary>
        /// Wraps the superuser array in an iterator, so callers get every classic permission but
        /// cannot cast the result back to the array and change the shared data.
        /// </summary>
        public static IEnumerable<string> Permissions
        {
            get
            {
                foreach (var permission in _superUserPermissions)
                    yield return permission;
            }
        }

        /// <summary>
        /// Superuser set with all 31 classic permissions (14 USR, 7 EXT, 10 ADM); it also defines
        /// the full list that IsPermissionValid accepts.
        /// </summary>
        private static readonly string[] _superUserPermissions = {
                                                                     CLASSIC_USR_Kategoriebaum,
                                                                     CLASSIC_USR_Kategorien_Anzeigen,
                                                                     CLASSIC_USR_Schlagwortbaum,
                                                                     CLASSIC_USR_Schlagworte_Anzeigen,
                                                                     CLASSIC_USR_Ortbaum,
                                                                     CLASSIC_USR_Orte_Anzeigen,
                                                                     CLASSIC_USR_Bildschutz,
                                                                     CLASSIC_USR_Speichern,
                                                                     CLASSIC_USR_Export,
                                                                     CLASSIC_USR_Loeschen,
                                                                     CLASSIC_USR_VideoSzenen,
                                                                     CLASSIC_USR_Autoinsert,
                                                                     CLASSIC_USR_Einstellungen_Allgemein_Updatesuche,
                                                                     CLASSIC_USR_Einstellungen_Allgemein_Originaldateinamen,

                                                                     CLASSIC_EXT_Thesaurus,
                                                                     CLASSIC_EXT_Query,
                                                                     CLASSIC_EXT_Powerpoint,
                                                                     CLASSIC_EXT_Transfer,
                                                                     CLASSIC_EXT_Family,
                                                                     CLASSIC_EXT_Dsgvo,
                                                                     CLASSIC_EXT_Filemanager,

                                                                     CLASSIC_ADM_BildverzVerwalten,
                                                                     CLASSIC_ADM_DBOptimieren,
                                                                     CLASSIC_ADM_DBReorg,
                                                                     CLASSIC_ADM_BaumAktualisieren,
                                                                     CLASSIC_ADM_Berechtigen,
                                                                     CLASSIC_ADM_BackupErstellen,
                                                                     CLASSIC_ADM_BackupEinspielen,
                                                                     CLASSIC_ADM_UpdatesEinspielen,
                                                                     CLASSIC_ADM_WebuserAdministrieren,
                                                                     CLASSIC_ADM_SonderformateAdministrieren
                                                                 };
        /// <summary>
        /// Admin set: the superuser set minus CLASSIC_ADM_Berechtigen, 30 entries.
        /// </summary>
        private static readonly string[] _adminUserPermissions = {
                                                                     CLASSIC_USR_Kategoriebaum,
                                                                     CLASSIC_USR_Kategorien_Anzeigen,
                                                                     CLASSIC_USR_Schlagwortbaum,
                                                                     CLASSIC_USR_Schlagworte_Anzeigen,
                                                                     CLASSIC_USR_Ortbaum,
                                                                     CLASSIC_USR_Orte_Anzeigen,
                                                                     CLASSIC_USR_Bildschutz,
                                                                     CLASSIC_USR_Speichern,
                                                                     CLASSIC_USR_Export,
                                                                     CLASSIC_USR_Loeschen,
                                                                     CLASSIC_USR_VideoSzenen,
                                                                     CLASSIC_USR_Autoinsert,
                                                                     CLASSIC_USR_Einstellungen_Allgemein_Updatesuche,
                                                                     CLASSIC_USR_Einstellungen_Allgemein_Originaldateinamen,

                                                                     CLASSIC_EXT_Thesaurus,
                                                                     CLASSIC_EXT_Query,
                                                                     CLASSIC_EXT_Powerpoint,
                                                                     CLASSIC_EXT_Transfer,
                                                                     CLASSIC_EXT_Family,
                                                                     CLASSIC_EXT_Dsgvo,
                                                                     CLASSIC_EXT_Filemanager,

                                                                     CLASSIC_ADM_BildverzVerwalten,
                                                                     CLASSIC_ADM_DBOptimieren,
                                                                     CLASSIC_ADM_DBReorg,
                                                                     CLASSIC_ADM_BaumAktualisieren,
                                                                     CLASSIC_ADM_BackupErstellen,
                                                                     CLASSIC_ADM_BackupEinspielen,
                                                                     CLASSIC_ADM_UpdatesEinspielen,
                                                                     CLASSIC_ADM_WebuserAdministrieren,
                                                                     CLASSIC_ADM_SonderformateAdministrieren
                                                                 };
        /// <summary>
        /// Chefarchivar set, 21 entries: all USR entries except the two Einstellungen ones, all
        /// seven EXT entries, and only the BaumAktualisieren and BackupErstellen admin entries.
        /// </summary>
        private static readonly string[] _chefArchivarPermissions = {
                                                                        CLASSIC_USR_Kategoriebaum,
                                                                        CLASSIC_USR_Kategorien_Anzeigen,
                                                                        CLASSIC_USR_Schlagwortbaum,
                                                                        CLASSIC_USR_Schlagworte_Anzeigen,
                                                                        CLASSIC_USR_Ortbaum,
                                                                        CLASSIC_USR_Orte_Anzeigen,
                                                                        CLASSIC_USR_Bildschutz,
                                                                        CLASSIC_USR_Speichern,
                                                                        CLASSIC_USR_Export,
                                                                        CLASSIC_USR_Loeschen,
                                                                        CLASSIC_USR_VideoSzenen,
                                                                        CLASSIC_USR_Autoinsert,
                                                                        
                                                                        CLASSIC_EXT_Thesaurus,
                                                                        CLASSIC_EXT_Query,
                                                                        CLASSIC_EXT_Powerpoint,
                                                                        CLASSIC_EXT_Transfer,
																		CLASSIC_EXT_Family,
                                                                        CLASSIC_EXT_Dsgvo,
                                                                        CLASSIC_EXT_Filemanager,

                                                                        CLASSIC_ADM_BaumAktualisieren,
                                                                        CLASSIC_ADM_BackupErstellen
                                                                    };
        /// <summary>
        /// Archivar set, 13 entries: no Bildschutz, VideoSzenen, Einstellungen or ADM entries, and
        /// only Query, Powerpoint and Transfer among the extensions; it is contained in the
        /// Chefarchivar set.
        /// </summary>
        private static readonly string[] _archivarPermissions = {
                                                                    CLASSIC_USR_Kategoriebaum,
                                                                    CLASSIC_USR_Kategorien_Anzeigen,
                                                                    CLASSIC_USR_Schlagwortbaum,
                                                                    CLASSIC_USR_Schlagworte_Anzeigen,
                                                                    CLASSIC_USR_Ortbaum,
                                                                    CLASSIC_USR_Orte_Anzeigen,
                                                                    CLASSIC_USR_Speichern,
                                                                    CLASSIC_USR_Export,
                                                                    CLASSIC_USR_Loeschen,
                                                                    CLASSIC_USR_Autoinsert,

                                                                    CLASSIC_EXT_Query,
                                                                    CLASSIC_EXT_Powerpoint,
                                                                    CLASSIC_EXT_Transfer
                                                                }; 
        /// <summary>
        /// Redakteur set, 10 entries: the archivar set without Kategoriebaum, Loeschen and Import;
        /// note it keeps Schlagwortbaum and Ortbaum but not Kategoriebaum.
        /// </summary>
        private static readonly string[] _redakteurPermissions = {
                                                                     CLASSIC_USR_Kategorien_Anzeigen,
                                                                     CLASSIC_USR_Schlagwortbaum,
                                                                     CLASSIC_USR_Schlagworte_Anzeigen,
                                                                     CLASSIC_USR_Ortbaum,
                                                                     CLASSIC_USR_Orte_Anzeigen,
                                                                     CLASSIC_USR_Speichern,
                                                                     CLASSIC_USR_Export,

                                                                     CLASSIC_EXT_Query,
                                                                     CLASSIC_EXT_Powerpoint,
                                                                     CLASSIC_EXT_Transfer
                                                                 };
        /// <summary>
        /// Guest set, the three display permissions; it is also the fallback for empty or unknown
        /// roles. Each role array above contains the one before it, from guest up to superuser.
        /// </summary>
        private static readonly string[] _gastPermissions = {
                                                                CLASSIC_USR_Kategorien_Anzeigen,
                                                                CLASSIC_USR_Schlagworte_Anzeigen,
                                                                CLASSIC_USR_Orte_Anzeigen
                                                            };

        /// <summary>
        /// Reports whether the text names one of the six roles, ignoring surrounding whitespace and
        /// letter case, and logs a warning when it does not.
        /// </summary>
        public static bool IsRoleValid(string role)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Null and "" are caught here before Trim is called; a whitespace-only role passes
                // this check, trims to "" and is rejected by the default branch.
                if (string.IsNullOrEmpty(role))
                {
                    Logger.WarnFormat("Ungültige Rolle <empty>");
                    return false;
                }
                // Normalising first lets " Admin " and "ADMIN" both match the "admin" case.
                switch (role.Trim().ToLower())
                {
                    case Gast:
                    case Redakteur:
                    case Archivar:
                    case Chefarchivar:
                    case Admin:
                    case Superuser:
                        return true;
                    default:
                        // The warning shows the role as passed in, untrimmed and in its original
                        // case.
                        Logger.WarnFormat("Ungültige Rolle {0}.", role);
                        return false;
                }
            }
        }

        /// <summary>
        /// Returns the permission array of the given role as a lazy sequence. Because this is an
        /// iterator, nothing runs, not even the null check or the logging, until the caller starts
        /// enumerating, and the tracer scope stays open until enumeration finishes or the
        /// enumerator is disposed. Example: " Redakteur " trims and lowercases to "redakteur" and
        /// yields the 10 redakteur entries.
        /// </summary>
        public static IEnumerable<string> GetPermissionsForRole(string role)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Empty input is not rejected: it is replaced by the guest role, so the caller
                // still gets the three guest permissions after a warning.
                if (string.IsNullOrEmpty(role))
                {
                    Logger.WarnFormat("Ungültige Rolle <empty>");
                    role = Gast;
                }
                string[] permissions;
                // Same normalisation as IsRoleValid, so the two methods agree on which roles are
                // known; a whitespace-only role reaches the default branch here.
                switch (role.Trim().ToLower())
                {
                    case Gast:
                        permissions = _gastPermissions;
                        break;
                    case Redakteur:
                        permissions = _redakteurPermissions;
                        break;
                    case Archivar:
                        permissions = _archivarPermissions;
                        break;
                    case Chefarchivar:
                        permissions = _chefArchivarPermissions;
                        break;
                    case Admin:
                        permissions = _adminUserPermissions;
                        break;
                    case Superuser:
                        permissions = _superUserPermissions;
                        break;
                    // Unknown roles are logged as an error, unlike the warning for empty input,
                    // but still receive the guest set rather than an empty sequence.
                    default:
                        permissions = _gastPermissions;
                        Logger.ErrorFormat("Unerwartete Rolle {0}.", role);
                        break;
                }
                // Yielding item by item keeps the private arrays out of callers' hands.
                foreach (var permission in permissions)
                    yield return permission;
            }
        }

        /// <summary>
        /// Linear, case-sensitive ordinal search of the 31 classic permissions; null or any web or
        /// app string such as "Download (WEB)" returns false.
        /// </summary>
        public static bool IsPermissionValid(string permission)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each call enumerates Permissions afresh, so the cost grows with the number of
                // classic permissions.
                foreach (var x in Permissions)
                {
                    if (x == permission) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Exact match against the four web strings; "download (web)" returns false because ==
        /// compares case-sensitively and nothing is trimmed.
        /// </summary>
        public static bool IsWebPermissionValid(string permission)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var x in WebPermissions)
                {
                    if (x == permission) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Exact match against the four app strings, with the same case and whitespace rules as the
        /// web check; classic permission strings return false here.
        /// </summary>
        public static bool IsAppPermissionValid(string permission)
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (var x in AppPermissions)
                {
                    if (x == permission) return true;
                }
                return false;
            }
        }
    }
}
