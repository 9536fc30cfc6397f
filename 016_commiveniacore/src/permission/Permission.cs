/*
 * Defines the role and permission names as string constants and maps each of six roles to a static
 * array of CLASSIC permissions, while the WEB and APP lists come from iterator properties. The APP
 * list is chosen at enumeration time from the two static license strings, so assigning AppLicense
 * or TaggingLicense changes what AppPermissions, WebAndAppPermissions and IsAppPermissionValid
 * return from then on. The validation methods check a string against these lists by exact
 * comparison, and the role lookups normalise input with Trim and ToLower first. Most members are
 * lazy iterators, so their logging and tracer scope run only when a caller enumerates them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.mivenia.framework.common.logging;

namespace com.mivenia.core.permission
{
	public class Permission
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof (Permission));

	    /// <summary>
	    /// Process-wide mutable setting that AppPermissions reads on every enumeration; it is
	    /// matched exactly against three edition strings, and any other value gets the smallest APP
	    /// set.
	    /// </summary>
	    public static string AppLicense { get; set; } = "Community Edition";

	    /// <summary>
	    /// Compared only inside the Enterprise branch of AppPermissions; this default does not
	    /// equal the string tested there, so Enterprise Edition with this default yields the set
	    /// without APP_Autotagging.
	    /// </summary>
	    public static string TaggingLicense { get; set; } = "0.5629 CT-Light";

		// User Roles
		public const string Gast = "gast";
		public const string Redakteur = "redakteur";
		public const string Archivar = "archivar";
		public const string Chefarchivar = "chefarchivar";
		public const string Admin = "admin";
		public const string Superuser = "superuser";

		// Permissions
		public const string CLASSIC_USR_Autoinsert = "CLASSIC-USR-Autoinsert";
		public const string CLASSIC_USR_Bildschutz = "CLASSIC-USR-Bildschutz";
		public const string CLASSIC_USR_Einstellungen_Allgemein_Originaldateinamen = "CLASSIC-USR-Einstellungen-Allgemein-Originaldateinamen";
		public const string CLASSIC_USR_Einstellungen_Allgemein_Updatesuche = "CLASSIC-USR-Einstellungen-Allgemein-Updatesuche";
		public const string CLASSIC_USR_Export = "CLASSIC-USR-Export";
		public const string CLASSIC_USR_Import = "CLASSIC-USR-Import";
		public const string CLASSIC_USR_Kategorien_Anzeigen = "CLASSIC-USR-Kategorien-Anzeigen";
		public const string CLASSIC_USR_Kategoriebaum = "CLASSIC-USR-Kategoriebaum";
		public const string CLASSIC_USR_Schlagworte_Anzeigen = "CLASSIC-USR-Schlagworte-Anzeigen";
		public const string CLASSIC_USR_Schlagwortbaum = "CLASSIC-USR-Schlagwortbaum";
		public const string CLASSIC_USR_Orte_Anzeigen = "CLASSIC-USR-Orte-Anzeigen";
		public const string CLASSIC_USR_Ortbaum = "CLASSIC-USR-Ortbaum";
		public const string CLASSIC_USR_Speichern = "CLASSIC-USR-Speichern";
		public const string CLASSIC_USR_Loeschen = "CLASSIC-USR-Loeschen";
        public const string CLASSIC_USR_VideoSzenen = "CLASSIC-USR-VideoSzenen";

		public const string CLASSIC_EXT_Dsgvo = "CLASSIC-EXT-Dsgvo";
		public const string CLASSIC_EXT_Family = "CLASSIC-EXT-Family";
		public const string CLASSIC_EXT_Filemanager = "CLASSIC-EXT-Filemanager";
		public const string CLASSIC_EXT_Powerpoint = "CLASSIC-EXT-Powerpoint";
		public const string CLASSIC_EXT_Query = "CLASSIC-EXT-Query";
		public const string CLASSIC_EXT_Thesaurus = "CLASSIC-EXT-Thesaurus";
		public const string CLASSIC_EXT_Transfer = "CLASSIC-EXT-Transfer";

		public const string CLASSIC_ADM_BackupEinspielen = "CLASSIC-ADM-BackupEinspielen";
		public const string CLASSIC_ADM_BackupErstellen = "CLASSIC-ADM-BackupErstellen";
		public const string CLASSIC_ADM_BaumAktualisieren = "CLASSIC-ADM-BaumAktualisieren";
		public const string CLASSIC_ADM_Berechtigen = "CLASSIC-ADM-Berechtigen";
	    public const string CLASSIC_ADM_BildverzVerwalten = "CLASSIC-ADM-BildverzVerwalten";
		public const string CLASSIC_ADM_DBOptimieren = "CLASSIC-ADM-DBOptimieren";
		public const string CLASSIC_ADM_DBReorg = "CLASSIC-ADM-DBReorg";
		public const string CLASSIC_ADM_SonderformateAdministrieren = "CLASSIC-ADM-SonderformateAdministrieren";
		public const string CLASSIC_ADM_UpdatesEinspielen = "CLASSIC-ADM-UpdatesEinspielen";
		public const string CLASSIC_ADM_WebuserAdministrieren = "CLASSIC-ADM-WebuserAdministrieren";

		/// <summary>
		/// WEB values are checked only through IsWebPermissionValid and are not part of any role
		/// array.
		/// </summary>
		public const string WEB_IsAdmin = "WEB_IsAdmin";
		public const string WEB_MayDownload = "WEB_MayDownload";
		public const string WEB_MayUpload = "WEB_MayUpload";
		public const string WEB_MaySeeIPTC = "WEB_MaySeeIPTC";
		
        /// <summary>
        /// APP values belong to no role array; which of them are available depends on AppLicense
        /// and TaggingLicense, as chosen in AppPermissions.
        /// </summary>
        public const string APP_MayUse = "APP_MayUse";
        public const string APP_MayDownload = "APP_MayDownload";
        public const string APP_MayUpload = "APP_MayUpload";
        public const string APP_MayEdit = "APP_MayEdit";
        public const string APP_MayEditAll = "APP_MayEditAll";
        public const string APP_Specialformat = "APP_Specialformat";
        public const string APP_Autotagging = "APP_Autotagging";

		/// <summary>
		/// Iterator over the four WEB constants in fixed order, independent of any license; each
		/// enumeration starts again at WEB_IsAdmin.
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

        public static IEnumerable<string> AppPermissions
        {
            get
            {
                // Four nested sets, each a superset of the one before: set 2 adds APP_MayDownload
                // and APP_Specialformat, set 3 adds APP_MayUpload, set 4 adds APP_Autotagging.
                var apppermissions1 = new[]
                {
                    APP_MayUse,
                    APP_MayEdit,
                    APP_MayEditAll,
                };
                var apppermissions2 = new[]
                {
                    APP_MayUse,
                    APP_MayEdit,
                    APP_MayEditAll,
                    APP_MayDownload,
                    APP_Specialformat,
                };
                var apppermissions3 = new[]
                {
                    APP_MayUse,
                    APP_MayEdit,
                    APP_MayEditAll,
                    APP_MayDownload,
                    APP_MayUpload,
                    APP_Specialformat,
                };
                var apppermissions4 = new[]
                {
                    APP_MayUse,
                    APP_MayEdit,
                    APP_MayEditAll,
                    APP_MayDownload,
                    APP_MayUpload,
                    APP_Specialformat,
                    APP_Autotagging,
                };

                // Default for any AppLicense that no case matches, null included, so an
                // unrecognised edition gets only the three base APP permissions.
                var appPermissions = apppermissions1;

                switch (AppLicense)
                {
                    case "Community Edition":
                        appPermissions = apppermissions1;
                        break;
                    case "Professional Edition":
                        appPermissions = apppermissions2;
                        break;
                    case "Enterprise Edition":
                        // Exact comparison, sensitive to case and spacing; any other
                        // TaggingLicense, the default included, selects set 3 with six entries.
                        if (TaggingLicense == "0.5629  CT  FA")
                        {
                            appPermissions = apppermissions4;
                        }
                        else
                        {
                            appPermissions = apppermissions3;
                        }

                        break;
                }

                // Because this is an iterator body, the license values are read when enumeration
                // starts, not when the property is accessed, so a held enumerable reflects the
                // license current at each new enumeration.
                foreach (var perm in appPermissions)
                    yield return perm;
            }
        }

        public static IEnumerable<string> WebAndAppPermissions
        {
            get
            {
                // Both source iterators are drained into this list on the first MoveNext, before
                // anything is yielded, so the result is one WEB-then-APP snapshot under a single
                // license setting; under Community Edition that is 4 + 3 = 7 entries.
                var permissions = new List<string>();

                foreach (var perm in WebPermissions)
                    permissions.Add(perm);
                foreach (var perm in AppPermissions)
                    permissions.Add(perm);

                foreach (var perm in permissions)
                    yield return perm;
            }
        }

		/// <summary>
		/// Full CLASSIC set of 32 entries and also the source of Permissions, so a new CLASSIC
		/// constant not listed here is rejected by IsPermissionValid.
		/// </summary>
		private static readonly string[] _superUserPermissions =
			new[]
				{
					CLASSIC_USR_Kategoriebaum,
					CLASSIC_USR_Kategorien_Anzeigen,
					CLASSIC_USR_Schlagwortbaum,
					CLASSIC_USR_Schlagworte_Anzeigen,
					CLASSIC_USR_Ortbaum,
					CLASSIC_USR_Orte_Anzeigen,
					CLASSIC_USR_Bildschutz,
					CLASSIC_USR_Speichern,
					CLASSIC_USR_Export,
					CLASSIC_USR_Import,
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
					CLASSIC_ADM_SonderformateAdministrieren,
				};

		/// <summary>
		/// Same as _superUserPermissions except CLASSIC_ADM_Berechtigen, giving 31 entries.
		/// </summary>
		private static readonly string[] _adminUserPermissions =
			new[]
				{
					CLASSIC_USR_Kategoriebaum,
					CLASSIC_USR_Kategorien_Anzeigen,
					CLASSIC_USR_Schlagwortbaum,
					CLASSIC_USR_Schlagworte_Anzeigen,
					CLASSIC_USR_Ortbaum,
					CLASSIC_USR_Orte_Anzeigen,
					CLASSIC_USR_Bildschutz,
					CLASSIC_USR_Speichern,
					CLASSIC_USR_Export,
					CLASSIC_USR_Import,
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
					CLASSIC_ADM_SonderformateAdministrieren,
				};

		/// <summary>
		/// Drops the two Einstellungen entries and every ADM entry except BaumAktualisieren and
		/// BackupErstellen, giving 22 entries.
		/// </summary>
		private static readonly string[] _chefArchivarPermissions =
			new[]
				{
					CLASSIC_USR_Kategoriebaum,
					CLASSIC_USR_Kategorien_Anzeigen,
					CLASSIC_USR_Schlagwortbaum,
					CLASSIC_USR_Schlagworte_Anzeigen,
					CLASSIC_USR_Ortbaum,
					CLASSIC_USR_Orte_Anzeigen,
					CLASSIC_USR_Bildschutz,
					CLASSIC_USR_Speichern,
					CLASSIC_USR_Export,
					CLASSIC_USR_Import,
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
					CLASSIC_ADM_BackupErstellen,
				};

		/// <summary>
		/// 13 entries: no Bildschutz, Import or VideoSzenen, no ADM entries, and only Query,
		/// Powerpoint and Transfer from the EXT group.
		/// </summary>
		private static readonly string[] _archivarPermissions =
			new[]
				{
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
					CLASSIC_EXT_Transfer,
				};

		/// <summary>
		/// The _archivarPermissions set without Kategoriebaum, Loeschen and Autoinsert, giving 10
		/// entries.
		/// </summary>
		private static readonly string[] _redakteurPermissions =
			new[]
				{
					CLASSIC_USR_Kategorien_Anzeigen,
					CLASSIC_USR_Schlagwortbaum,
					CLASSIC_USR_Schlagworte_Anzeigen,
					CLASSIC_USR_Ortbaum,
					CLASSIC_USR_Orte_Anzeigen,
					CLASSIC_USR_Speichern,
					CLASSIC_USR_Export,
					CLASSIC_EXT_Query,
					CLASSIC_EXT_Powerpoint,
					CLASSIC_EXT_Transfer,
				};

		/// <summary>
		/// Only the three Anzeigen entries; this is also what GetPermissionsForRole returns for an
		/// empty or unknown role.
		/// </summary>
		private static readonly string[] _gastPermissions =
			new[]
				{
					CLASSIC_USR_Kategorien_Anzeigen,
					CLASSIC_USR_Schlagworte_Anzeigen,
					CLASSIC_USR_Orte_Anzeigen,
				};

		/// <summary>
		/// Yielding element by element instead of returning the array means callers cannot cast the
		/// result back to string[] and change the shared static array.
		/// </summary>
		public static IEnumerable<string> Permissions
		{
			get
			{
				foreach (var perm in _superUserPermissions)
					yield return perm;
			}
		}

		public static bool IsRoleValid(string role)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Null and empty are caught before Trim so role.Trim() cannot throw; a
				// whitespace-only role passes this test, trims to an empty string and fails the
				// match below.
				if (string.IsNullOrEmpty(role))
				{
					Logger.WarnFormat("Ungültige Rolle <empty>");
					return false;
				}

				// Normalising lets " Admin " match Admin; the warning below logs the caller's
				// original, untrimmed text.
				string trimmedRole = role.Trim().ToLower();
				if (trimmedRole == Gast ||
					trimmedRole == Redakteur ||
					trimmedRole == Archivar ||
					trimmedRole == Chefarchivar ||
					trimmedRole == Admin ||
					trimmedRole == Superuser)
					return true;

				Logger.WarnFormat("Ungültige Rolle {0}.", role);
				return false;
			}
		}
		
		/// <summary>
		/// Iterator method: nothing here, warnings and tracer scope included, runs until the caller
		/// starts enumerating, and the tracer is disposed when enumeration finishes or the
		/// enumerator is disposed.
		/// </summary>
		public static IEnumerable<string> GetPermissionsForRole(string role)
		{
			using (LogManager.GetTracer(Logger))
			{
				if (string.IsNullOrEmpty(role))
				{
					Logger.WarnFormat("Ungültige Rolle <empty>");
					// Null or empty falls back to the Gast set with only a warning, whereas an
					// unknown non-empty role is logged as an error in the default branch.
					role = Gast;
				}

				string[] permissions;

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
					// Any unmatched value, for example "  " which trims to empty, gets the three
					// Gast permissions rather than an exception or an empty result.
					default:
						permissions = _gastPermissions;
						Logger.ErrorFormat("Unerwartete Rolle {0}.", role);
						break;
				}

				foreach (var perm in permissions)
					yield return perm;
			}
		}

		public static bool IsPermissionValid(string permission)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Linear scan of the 32 CLASSIC entries using ordinal, case-sensitive ==; a null
				// permission matches nothing and returns false, as do all WEB and APP strings.
				foreach (var perm in Permissions)
					if (perm == permission)
						return true;
				return false;
			}
		}

		public static bool IsWebPermissionValid(string permission)
		{
			using (LogManager.GetTracer(Logger))
			{
				// Checks only the four WEB constants, so the result does not depend on the license
				// settings.
				foreach (var perm in WebPermissions)
					if (perm == permission)
						return true;
				return false;
			}
		}

		public static bool IsAppPermissionValid(string permission)
		{
			using (LogManager.GetTracer(Logger))
			{
				// The result depends on the license strings at call time: APP_MayUpload is
				// accepted only under Enterprise Edition, and APP_Autotagging only when
				// TaggingLicense also equals the exact string tested in AppPermissions.
				foreach (var perm in AppPermissions)
					if (perm == permission)
						return true;
				return false;
			}
		}

	}
}
