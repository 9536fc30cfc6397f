/*
 * Declares the constants, shared static state and native bindings through which the Core class
 * reaches the picture database library named by MiveniaDll. Each extern maps a managed name to a
 * native export through EntryPoint. Most externs return an int status and hand further results
 * back through ref parameters, and most text results arrive as ANSI BSTRs. The connected user, the
 * visibility restriction, the reorganisation flags and the working paths are static fields, so
 * every caller in the process shares one copy. Fields declared static readonly without an
 * initializer can be assigned only by a static constructor of Core. All externs except
 * InitAutomoveBegriffe and StopAutomoveBegriffe are private, so code outside the class reaches the
 * library only through members of Core.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Every DllImport below names this constant, so the library is located by this bare file
        /// name through the normal Windows DLL search. It is loaded on the first call into any of
        /// these externs. A missing file therefore shows up as DllNotFoundException at that first
        /// call, not when the class is loaded.
        /// </summary>
        private const string MiveniaDll = "picdb.dll";

        /// <summary>
        /// Static, so one login is held for the whole process. Every thread and every caller of
        /// Core sees the same value, and assigning a new one replaces it for all of them at once.
        /// </summary>
        private static string _connectedUser;
        private static string _connectedUserPassword;

        /// <summary>
        /// A single lock object for the whole class. Because the field is static and readonly,
        /// every lock statement that names it contends on the same instance, and the reference can
        /// never be swapped for another one.
        /// </summary>
        private static readonly object Semaphore = new object();
        
        #region Sichtbarkeitsgruppen

        /// <summary>
        /// Public const, so its text is copied into each assembly that reads it when that assembly
        /// is built. A change here only reaches those assemblies after they are rebuilt as well.
        /// </summary>
        public const string SichtbarkeitsgruppeAlleObjekte = "Alle Objekte";

        /// <summary>
        /// Defaults to false until some member of Core assigns it. Being static, a value set once
        /// applies to every later caller in the process.
        /// </summary>
        private static bool _sichtbarkeitsBeschraenkung;

        #endregion

        #region Sonderformate

        /// <summary>
        /// Descriptive names for the special format kinds. _storeSonderformat and
        /// _deleteSonderformat take a description string, while _getSonderformatType reports a
        /// numeric type, so a format can be named either by text or by number at this boundary.
        /// </summary>
        public const string SonderformatSonstiges = "sonstiges Sonderformat";
        public const string SonderformatAudio = "Sonderformat Audio";
        public const string SonderformatVideo = "Sonderformat Video";
        public const string SonderformatDokument = "Sonderformat Dokument";
        public const string SonderformatGrafik = "Sonderformat Grafik";

        /// <summary>
        /// Names for the ordinary photo format and its RAW variant, kept beside the special formats
        /// so that a caller can tell the two families apart by their string alone.
        /// </summary>
        public const string StandardformatFoto = "Foto";
        public const string StandardformatFotoRaw = "Foto RAW";
        #endregion

        #region MaxLengths
        /// <summary>
        /// Public upper length limits for term names. Callers can check input against them before
        /// passing a name to _insertKeyword, _insertKategorie or _insertLocation, for example
        /// rejecting a 61-character keyword against the limit of 60.
        /// </summary>
        public const int MaxLenKeyword = 60;
        public const int MaxLenCategory = 30;
        public const int MaxLenLocation = 65;

        /// <summary>
        /// First and last name have separate limits, matching the separate preName and lastName
        /// arguments of _insertPerson. A name at both limits comes to 25 + 35 = 60 characters.
        /// </summary>
        public const int MaxLenPersonName = 25;
        public const int MaxLenPersonLastName = 35;
        #endregion

        #region Versionskontrolle
        /// <summary>
        /// Together with MinimalMinorVersion this forms the lowest accepted version, 10.0. Major
        /// and minor are kept as two ints because comparing version text sorts badly: as text "9.0"
        /// comes after "10.0".
        /// </summary>
        private const int MinimalMajorVersion = 10;
        private const int MinimalMinorVersion = 0;
        #endregion


        #region RegKeys

        /// <summary>
        /// Relative to a registry hive. It holds the same text as MiveniaRegistryKey, so a change
        /// to one must be made to the other as well.
        /// </summary>
        private const string PicdbRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
        /// <summary>
        /// Value names read below PicdbRegistryKey rather than key paths. Each one selects a single
        /// value within that key.
        /// </summary>
        private const string RegKeyMiveniaWorkingCachDirectory = "TempDir";
        private const string RegistryKeyDataBaseDirectories = "DBDir";

        /// <summary>
        /// Value name under the same picdb key. Its value is separate from QueryFolderName, which
        /// is a fixed folder name.
        /// </summary>
        private const string RegistryKeyUserQueryFolderName = "UserQueryDir";

        #endregion

        #region FileNames

        /// <summary>
        /// Bare executable file names with no directory. Starting any of them by full path needs a
        /// directory in front, joined with PathSeparator.
        /// </summary>
        private const string CockpitProgrammName = "telvoBex.exe";
        private const string QueryProgrammName = "lorneRa.exe";
        private const string DsgvoProgrammName = "miveniaDsgvo.exe";
        private const string PixinProgramName = "pixin.exe";

        #endregion

        #region PictureDb-Datenverzeichnisse; Bildschirmpräsentationsverzeichnisse

        /// <summary>
        /// Static and mutable, so it is null until some member of Core assigns it. Once assigned it
        /// is shared by all callers.
        /// </summary>
        private static string _lorneRaPath;
        private const string QueryFolderName = "query";

        /// <summary>
        /// Like _lorneRaPath, this starts as null and holds one path for the whole process.
        /// FamilyFolderName is the fixed folder name beside it.
        /// </summary>
        private static string _miveniaFamilyPath;
        private const string FamilyFolderName = "family";

        /// <summary>
        /// DsgvoContainer below is initialised from this constant, so changing this text renames
        /// the DSGVO container subfolder as well.
        /// </summary>
        private const string DsgvoFolderName = "dsgvo";

        /// <summary>
        /// Unterverzeichnisse eines Bildverzeichnisses für die Web-Surrogate und die DSGVO-Dateien.
        /// </summary>
        private static readonly string PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Names the web surrogate subfolder. Joining it to an image directory with PathSeparator
        /// gives a path such as dir\web on Windows.
        /// </summary>
        private const string WebContainer = "web";
        /// <summary>
        /// Initialised from DsgvoFolderName, so both names always hold the same text.
        /// </summary>
        private const string DsgvoContainer = DsgvoFolderName;

        /// <summary>
        /// Static, null until assigned. It holds one file name for the whole process, so two
        /// callers storing results at the same time would share it.
        /// </summary>
        private static string _lorneRaResultsfilename;

        /// <summary>
        /// Static readonly without an initializer, so only a static constructor of Core can set it.
        /// Any read before that constructor has run sees null.
        /// </summary>
        private static readonly string MiveniaProgramPath;
        /// <summary>
        /// Mutable static path. It can be changed at any time after startup, unlike
        /// MiveniaProgramPath, which cannot change once the static constructor has finished.
        /// </summary>
        private static string _miveniaWorkingCachePath;

        #endregion

        #region ClassicExchange

        /// <summary>
        /// One flag per term list: keywords here, locations and categories below. They line up by
        /// name with _DBReorgWorte, _DBReorgOrte and _DBReorgKategorien, so each list's flag can be
        /// set or cleared on its own. All three start as false.
        /// </summary>
        private static bool _reorgSchlagworteNeeded;

        private static bool _reorgOrteNeeded;

        private static bool _reorgKategorienNeeded;

        #region classicImport

        /// <summary>
        /// Public context names for the classic import. Callers compare or pass them as plain
        /// strings, so exact spelling and case matter.
        /// </summary>
        public const string SimpleContextNoUpdateExisting = "SimpleContextNoUpdateExisting";
        public const string SimpleContextSaveOnlyIfInClipboard = "SimpleContextSaveOnlyIfInClipboard";

        #endregion

        /// <summary>
        /// Static and null until assigned. It holds a single exchange file path for the whole
        /// process.
        /// </summary>
        private static string _classicExchangeFilePath;

        #endregion

        #region Keywords Path

        /// <summary>
        /// Eight fixed names that share one prefix. Because of that prefix they fall next to each
        /// other when the names are sorted as text.
        /// </summary>
        private const string AiWebuser = "AI_Webuser";
        private const string AiExif = "AI_EXIF";
        private const string AiDatum = "AI_Datum";
        private const string AiBeschreibung = "AI_Beschreibung";
        private const string AiKategorien = "AI_Kategorien";
        private const string AiOrte = "AI_Orte";
        private const string AiPersonen = "AI_Personen";
        private const string AiSchlagworte = "AI_Schlagworte";

        #endregion

        /// <summary>
        /// Static settings with the language defaults: 0, false and false until assigned. Each is
        /// shared by every caller.
        /// </summary>
        private static int _maxCountImages;
        private static bool _clearWorkingDirBefore;
        private static bool _returnValue;
        /// <summary>
        /// Public and writable by any caller. It holds only the most recently stored query text, so
        /// earlier queries are overwritten.
        /// </summary>
        public static string LatestQuery;

        #region Dbi Settings
        /// <summary>
        /// AppComponent and AppApp hold the same text. They fill the separate component and app
        /// arguments that every settings import takes, so a setting is addressed by user, app,
        /// component and setting name.
        /// </summary>
        private const string AppComponent = "APP";
        private const string AppApp = "APP";
        /// <summary>
        /// Public setting names passed as the setting argument of the settings imports. The native
        /// side matches them as strings, so renaming one here loses access to values already stored
        /// under the old name.
        /// </summary>
        public const string AppSettingBeiUploadVerschieben = "BeiUploadVerschieben";
        public const string AppSettingAutotagging = "UploadAutotagging";
        public const string AppSettingTrefferlisteBeiSuche = "TrefferlisteBeiSuche";
        public const string AppSettingAutor = "VorbelegungUploadAutor";
        public const string AppSettingKategorien = "VorbelegungUploadKategorien";
        public const string AppSettingSichtbarkeitsgruppen = "VorbelegungUploadSichtbarkeitsgruppen";
        public const string AppSettingSchlagworte = "VorbelegungUploadSchlagworte";
        public const string AppSettingPersonen = "VorbelegungUploadPersonen";
        public const string AppSettingOrte = "VorbelegungUploadOrte";
        public const string AppSettingIptcCopyright = "VorbelegungUploadIPTCCopyright";
        public const string AppSettingEdition = "LizensierteEdition";
        #endregion


        /// <summary>
        /// Static, so one cache serves the whole process. Dictionary&lt;TKey,TValue&gt; does no
        /// locking of its own, so concurrent writers must coordinate from outside, for example
        /// through Semaphore.
        /// </summary>
        private static readonly Dictionary<string, string> _taggingEngineCache = new Dictionary<string, string>();

        /// <summary>
        /// Two upper bound date values in day.month.year text form, differing by one year. Holding
        /// both lets callers recognise values stored with either bound.
        /// </summary>
        public const string MaxDsgvoDateVal = "31.12.9998";
        public const string MaxDsgvoDateValOld = "31.12.9999";

        /// <summary>
        /// Named int for a quiet mode value. _setQuiet and _getQuiet exchange that mode as a plain
        /// int.
        /// </summary>
        private const int QuietYes = 1;

        /// <summary>
        /// Static readonly without an initializer, so only a static constructor of Core can assign
        /// the logger. Any use before that constructor has run would find null.
        /// </summary>
        private static readonly ILog Logger;

        public const string MiveniaRegistryKey = @"Software\VB and VBA Program Settings\PictureDB\picdb";
        /// <summary>
        /// MiveniaRegistryPathSchema64 is the same path under Wow6432Node, which is where 64-bit
        /// Windows keeps keys for 32-bit programs. Keeping both lets a lookup find the key from
        /// either registry view.
        /// </summary>
        private const string MiveniaRegistryPathSchema = @"SOFTWARE\mivenia";
        private const string MiveniaRegistryPathSchema64 = @"SOFTWARE\Wow6432Node\mivenia";
        /// <summary>
        /// Value names read under the mivenia schema key, as distinct from the picdb value names
        /// above.
        /// </summary>
        private const string RegKeyProgrammverzeichnis = "Programmverzeichnis";
        private const string RegKeyWebserverPfad = "Webserverpfad";
        private const string MiveniaRegistryKeyBackupDir = "DBBackupDir";

        /// <summary>
        /// Static readonly without an initializer. The list reference is fixed once a static
        /// constructor of Core sets it, but its contents can still be changed.
        /// </summary>
        private static readonly List<long> LstVideosWithWebSurrogates;

        #region Win32-Methoden

        /// <summary>
        /// Delivers every statistic in one call through thirteen ref parameters: ten 32-bit
        /// unsigned counts and three 64-bit unsigned volumes. The managed widths must match the
        /// native ones exactly, or the native side writes too many or too few bytes into each slot.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "dbStatus", SetLastError = true)]
        static extern int _dbStatus(ref uint anzahlKategorien, ref uint anzahlBilder, ref uint anzahlFotos, ref uint anzahlDias, ref uint anzahlKunstwerke, ref uint anzahlDigitalbilder, ref uint anzahlPersonen, ref uint anzahlOrte, ref uint anzahlSchlagworte,
            ref ulong volumenInMbBilder, ref ulong volumenInMbThumbnails, ref ulong volumenInMbGesamt, ref uint anzahlBackupMedienErforderlich);

        /// <summary>
        /// On a ref string, AnsiBStr sends the current value as a single-byte BSTR. On return,
        /// whatever BSTR the native code left in place is converted back into a managed string, so
        /// the value passed in is visible to the native side.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "VBgetSchema", SetLastError = true)]
        static extern int _getSchema([MarshalAs(UnmanagedType.AnsiBStr)] ref string schema);

        /// <summary>
        /// Neither this nor _getIfTerminalServer takes an argument, so the int return value is
        /// their only output.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "VBgetIfServer", SetLastError = true)]
        static extern int _getIfServer();

        [DllImport(MiveniaDll, EntryPoint = "VBgetIfTerminalServer", SetLastError = true)]
        static extern int _getIfTerminalServer();

        /// <summary>
        /// _createBackup and _restoreBackup take showProgress as a plain int rather than bool, so
        /// the exact integer the caller passes reaches the native side.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "export", SetLastError = true)]
        static extern int _createBackup(int showProgress);

        [DllImport(MiveniaDll, EntryPoint = "import", SetLastError = true)]
        static extern int _restoreBackup(int showProgress);

        /// <summary>
        /// _restartDatabase and _reorgDatabase take no arguments. Which database they act on is
        /// decided entirely inside the library.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "DBRestart", SetLastError = true)]
        static extern int _restartDatabase();

        [DllImport(MiveniaDll, EntryPoint = "DBReorg", SetLastError = true)]
        static extern int _reorgDatabase();

        /// <summary>
        /// These by-value strings carry no CharSet, so C# platform invoke passes them as
        /// null-terminated ANSI copies. Characters outside the current ANSI code page are not
        /// carried through unchanged.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebConnectToDB", SetLastError = true)]
        static extern int _connectToDB(string user, string password);


        /// <summary>
        /// Takes no arguments, so the connection it ends is whichever one the library itself holds.
        /// _connectedUser is not read or cleared by this declaration.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebUnConnectFromDB", SetLastError = true)]
        static extern int _disConnectFromDB();

        /// <summary>
        /// _commitChanges and _rollbackChanges take no arguments. Which pending changes they cover
        /// is decided inside the library.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "commitChanges", SetLastError = true)]
        static extern int _commitChanges();

        [DllImport(MiveniaDll, EntryPoint = "rollbackChanges", SetLastError = true)]
        static extern int _rollbackChanges();



        /// <summary>
        /// This is the form of most list imports: values is an in/out BSTR that receives the whole
        /// result as one string, and prefix is an ANSI input. The separator between entries comes
        /// from the native side, so callers split values accordingly.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPersonList", SetLastError = true)]
        static extern int _getPersons([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// Same list shape as _getPersons, bound to the author list export.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getAutorList", SetLastError = true)]
        static extern int _getAuthors([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// Same list shape. The export name differs from the managed name only in the word order of
        /// its German parts.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getQuellPersonList", SetLastError = true)]
        static extern int _getQuellPersonList([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);



        /// <summary>
        /// Takes first and last name separately. _getPersonID, _renamePerson and _deletePerson take
        /// one name string each, so the two forms are not interchangeable at this boundary.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "checkPerson", SetLastError = true)]
        static extern int _checkPersonExists(string prename, string name);

        /// <summary>
        /// A ref id is marshalled in both directions, so the initial value of id also reaches the
        /// native side. The result comes back as a 32-bit unsigned value.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPersonID", SetLastError = true)]
        static extern int _getPersonID(string name, ref uint id);

        /// <summary>
        /// The split into preName and lastName matches MaxLenPersonName and MaxLenPersonLastName.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "insertPerson", SetLastError = true)]
        static extern int _insertPerson(string preName, string lastName);

        [DllImport(MiveniaDll, EntryPoint = "NachNachnamenSortieren", SetLastError = true)]
        static extern int _nachNachnamenSortieren();

        /// <summary>
        /// Old and new names go in as two ANSI strings. The int result is the only feedback.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "RenamePerson", SetLastError = true)]
        static extern int _renamePerson(string oldName, string newName);

        [DllImport(MiveniaDll, EntryPoint = "refreshAutoren", SetLastError = true)]
        static extern int _refreshAutoren();

        /// <summary>
        /// Removal is keyed by a single technical name string rather than by an id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "delPerson", SetLastError = true)]
        static extern int _deletePerson(string technicalName);


        /// <summary>
        /// Top-level keyword list. It is one of three keyword list shapes, beside the flat list and
        /// the tree.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getTopWortList", SetLastError = true)]
        static extern int _getToplevelKeywords([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getWortList", SetLastError = true)]
        static extern int _getKeywords([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// _getOberWorte and _getOberWort have identical signatures. Only their export names,
        /// plural and singular, tell them apart.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getToplevelWorte", SetLastError = true)]
        static extern int _getOberWorte([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getToplevelWort", SetLastError = true)]
        static extern int _getOberWort([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// Same list shape, bound to the source keyword list.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getQuellWortList", SetLastError = true)]
        static extern int _getQuellWortList([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// The existence check answers only through its int return; no ref output is declared.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "checkWort", SetLastError = true)]
        static extern int _checkKeywordExists(string asset);

        [DllImport(MiveniaDll, EntryPoint = "delSchlagwort", SetLastError = true)]
        static extern int _delSchlagwort(string wort);

        /// <summary>
        /// Inserts by name. MaxLenKeyword gives callers a limit to check the text against before
        /// this call.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "insertWort", SetLastError = true)]
        static extern int _insertKeyword(string schlagwort);

        /// <summary>
        /// Looks up by name and returns the id as a 32-bit unsigned through a ref.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getWortID", SetLastError = true)]
        static extern int _getKeywordID(string name, ref uint id);


        /// <summary>
        /// Web variants add idWebUser and idGuest as int, whereas most ids elsewhere in this file
        /// are uint. Ids above int.MaxValue cannot be passed this way.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetWortListFlat", SetLastError = true)]
        static extern int _getWebKeywords([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        /// <summary>
        /// Tree form of the web keyword list, with the same user and guest parameters as the flat
        /// form.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetWortbaum", SetLastError = true)]
        static extern int _getWebKeywordTree([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);




        /// <summary>
        /// The category imports mirror the keyword ones: top level, flat list, upper-term forms,
        /// source list, delete, check, insert and id lookup.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getKategorienList", SetLastError = true)]
        static extern int _getToplevelCategories([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getKategorienListFlat", SetLastError = true)]
        static extern int _getCategories([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// As with keywords, the plural and singular upper-term exports share one signature.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getToplevelKategorien", SetLastError = true)]
        static extern int _getOberKategorien([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getToplevelKategorie", SetLastError = true)]
        static extern int _getOberKategorie([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getQuellKategorieList", SetLastError = true)]
        static extern int _getQuellKategorieList([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "delKategorie", SetLastError = true)]
        static extern int _delKategorie(string kategorie);

        [DllImport(MiveniaDll, EntryPoint = "checkKategorie", SetLastError = true)]
        static extern int _checkCategoryExists(string asset);

        /// <summary>
        /// Inserts by name. MaxLenCategory gives callers a limit to check the text against first.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "insertKategorie", SetLastError = true)]
        static extern int _insertKategorie(string kategore);

        /// <summary>
        /// Returns the category id as a 32-bit unsigned through a ref that is also sent in.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getKategorieID", SetLastError = true)]
        static extern int _getCategoryID(string name, ref uint id);


        /// <summary>
        /// Web category tree, with the int user and guest ids used by the other web imports.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetKategoriebaum", SetLastError = true)]
        static extern int _getWebCategoryTree([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);


        /// <summary>
        /// The location imports follow the same set of shapes as keywords and categories, with
        /// MaxLenLocation as the matching length limit.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getTopOrtList", SetLastError = true)]
        static extern int _getToplevelLocationNames([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getOrtList", SetLastError = true)]
        static extern int _getLocationNames([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getToplevelOrte", SetLastError = true)]
        static extern int _getOberOrte([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getToplevelOrt", SetLastError = true)]
        static extern int _getOberOrt([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getQuellOrtList", SetLastError = true)]
        static extern int _getQuellOrtList([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "checkOrt", SetLastError = true)]
        static extern int _checkLocationExists(string asset);

        [DllImport(MiveniaDll, EntryPoint = "delOrt", SetLastError = true)]
        static extern int _delOrt(string ort);

        [DllImport(MiveniaDll, EntryPoint = "insertOrt", SetLastError = true)]
        static extern int _insertLocation(string ort);

        /// <summary>
        /// Returns the location id as a 32-bit unsigned through a ref.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getOrtID", SetLastError = true)]
        static extern int _getLocationID(string name, ref uint id);


        /// <summary>
        /// _getMarken and _getModelle use the common list shape with values and prefix.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getMarkenList", SetLastError = true)]
        static extern int _getMarken([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getModellList", SetLastError = true)]
        static extern int _getModelle([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// The factor comes back as a 64-bit double through a ref. Brand and model together select
        /// the entry.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getBWV", SetLastError = true)]
        static extern int _getBrennweitenVerlaengerung(string marke, string modell, ref double brennweitenVerlaengerung);

        /// <summary>
        /// Stores the factor for a brand and model pair. It is passed by value as a 64-bit double.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "saveBWV", SetLastError = true)]
        static extern int _storeBrennweitenVerlaengerung(string marke, string modell, double brennweitenVerlaengerung);

        [DllImport(MiveniaDll, EntryPoint = "CleanupMarkenModelle", SetLastError = true)]
        static extern int _cleanupMarkenModelle();

        /// <summary>
        /// _deleteMarke and _deleteModell each take one name. The model is removed without naming
        /// its brand.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "DeleteMarke", SetLastError = true)]
        static extern int _deleteMarke(string marke);

        [DllImport(MiveniaDll, EntryPoint = "DeleteModell", SetLastError = true)]
        static extern int _deleteModell(string modell);


        /// <summary>
        /// Classic users and web users are listed by separate exports with the same list shape.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getUserList", SetLastError = true)]
        static extern int _getClassicUsers([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getWebUserList", SetLastError = true)]
        static extern int _getWebUsers([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// _WebUserClearSessions and _WebUserClearCart take the web user id as uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebUserClearSessions", SetLastError = true)]
        static extern int _WebUserClearSessions(uint id);

        [DllImport(MiveniaDll, EntryPoint = "WebUserClearCart", SetLastError = true)]
        static extern int _WebUserClearCart(uint id);

        /// <summary>
        /// The upload and download counter imports both take the user id, the asset id and the
        /// original file name.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "incUploadWebUser", SetLastError = true)]
        static extern int _incUploadWebUser(uint id, uint idBild, string origfilename);

        [DllImport(MiveniaDll, EntryPoint = "incDownloadWebUser", SetLastError = true)]
        static extern int _incDownloadWebUser(uint id, uint idBild, string origfilename);

        /// <summary>
        /// Checks a login and password pair. The answer comes back only through the int return.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebValidateUserCredentials", SetLastError = true)]
        static extern int _ValidateUserCredentials(string login, string password);

        /// <summary>
        /// Besides the int return, the result comes back in bOk. The language is an in/out BSTR
        /// whose initial value is also sent.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "loginAppUser", SetLastError = true)]
        static extern int _loginAppUser(string login, string pass, [MarshalAs(UnmanagedType.AnsiBStr)] ref string language, ref int bOk);


        /// <summary>
        /// The session id, names and client IP go in as ANSI strings. The native side writes the
        /// user id back into userId.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "enterSessionWebUser", SetLastError = true)]
        static extern int _enterSessionWebUser(string sessionId, string login, string vorname, string name, string clientIp, ref int userId);

        /// <summary>
        /// Leaves a session by its int id, not by the session id string that _enterSessionWebUser
        /// takes.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "leaveSessionWebUser", SetLastError = true)]
        static extern int _leaveSessionWebUser(int idUserSession);

        /// <summary>
        /// Reports liveness through isAlive, an int that is sent in as well because it is a ref.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "checkSession", SetLastError = true)]
        static extern int _checkSession(string sessionId, ref int isAlive);


        [DllImport(MiveniaDll, EntryPoint = "getSichtbarkeitList", SetLastError = true)]
        static extern int _getSichtbarkeitsGruppen([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// Here id is int, while _getSichtbarFuer takes uint. modus and isSichtbar are passed as
        /// plain ints.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "setSichtbarFuer", SetLastError = true)]
        static extern int _setSichtbarFuer(int modus, string sichtbarkeitsgruppe, int isSichtbar, int id);

        /// <summary>
        /// The ref string has no MarshalAs, so it uses the default string marshalling for platform
        /// invoke instead of the AnsiBStr form most neighbours use. The native side must match that
        /// form.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getSichtbarkeitBeschreibung", SetLastError = true)]
        static extern int _getSichtbarkeitBeschreibung(string name, ref string beschreibung, ref int color);

        [DllImport(MiveniaDll, EntryPoint = "delSichtbarkeit", SetLastError = true)]
        static extern int _delSichtbarkeit(string name);

        /// <summary>
        /// _addSichtbarkeit and _updSichtbarkeit share a signature: name, description and a colour
        /// passed as an int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "addSichtbarkeit", SetLastError = true)]
        static extern int _addSichtbarkeit(string name, string beschreibung, int color);

        [DllImport(MiveniaDll, EntryPoint = "updSichtbarkeit", SetLastError = true)]
        static extern int _updSichtbarkeit(string name, string beschreibung, int color);

        /// <summary>
        /// Same modus and group arguments as _setSichtbarFuer, but the visibility answer comes back
        /// through a ref int and the id is uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getSichtbarFuer", SetLastError = true)]
        static extern int _getSichtbarFuer(int modus, string sichtbarkeitsgruppe, ref int isSichtbar, uint id);

        [DllImport(MiveniaDll, EntryPoint = "assignIdVideoAllSichtbarkeit", SetLastError = true)]
        static extern int _assignIdVideoAllSichtbarkeit(uint idAsset);



        /// <summary>
        /// Reads the special formats as one BSTR. bedingung is an extra ANSI input string passed
        /// alongside.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "readSonderformate", SetLastError = true)]
        static extern int _readSonderformate([MarshalAs(UnmanagedType.AnsiBStr)] ref string formate, string bedingung);

        /// <summary>
        /// Stores extension, description, type and active state in one call. typ and isactive are
        /// plain ints.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "storeSonderformat", SetLastError = true)]
        static extern int _storeSonderformat(string extension, string description, int typ, int isactive);

        [DllImport(MiveniaDll, EntryPoint = "deleteSonderformat", SetLastError = true)]
        static extern int _deleteSonderformat(string description);

        /// <summary>
        /// Resolves a file path to a numeric type, returned as a 32-bit unsigned.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getSPCType", SetLastError = true)]
        static extern int _getSonderformatType(string path, ref uint type);



        /// <summary>
        /// Managed and export names differ, so a search by the managed name finds nothing among the
        /// library exports. The id is uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "picdbrnr", SetLastError = true)]
        static extern int _deleteImage(uint id);

        /// <summary>
        /// ignoreVisibilityGroups is passed as an int flag next to the uint asset id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "checkAssetId", SetLastError = true)]
        static extern int _checkAssetId(uint idAsset, int ignoreVisibilityGroups);

        /// <summary>
        /// _retrieveImage binds the same export, but declares forceVideoGet as uint rather than
        /// int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPic", SetLastError = true)]
        static extern int _getPic(string imagePath, int forceVideoGet);

        /// <summary>
        /// Marks or unmarks one asset by uint id. mark is a plain int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "markAsset", SetLastError = true)]
        static extern int _markAsset(uint idAsset, int mark);

        /// <summary>
        /// The count is a 64-bit long, so the native side writes eight bytes.
        /// _getCountOrigfilenameDuplicateInMarks, by contrast, uses a 32-bit int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCountMarked", SetLastError = true)]
        static extern int _getCountMarked(ref long nCount);

        /// <summary>
        /// _getCountResultsOfQuery binds the same export with the same signature, so both return
        /// the same count.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCountTMarked", SetLastError = true)]
        static extern int _getCountTempMarked(ref long nCount);

        /// <summary>
        /// The ids of marked images come back as one BSTR, in the same list shape as the term
        /// lists.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "GetIDsMarked", SetLastError = true)]
        static extern int _getIdsOfMarkedImages([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "clearMarks", SetLastError = true)]
        static extern int _clearMarks();

        /// <summary>
        /// Marks an image named by a path string, where _markAsset uses a numeric id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "picdbm", SetLastError = true)]
        static extern int _bildMarkieren(string bild, int mark);

        [DllImport(MiveniaDll, EntryPoint = "addCommentImage", SetLastError = true)]
        static extern int _addCommentImage(uint idImage, string comment);

        /// <summary>
        /// _duplicateAsset returns the new asset's id through newId. _duplicateImageWithSource also
        /// passes a file path.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "duplicateAsset", SetLastError = true)]
        static extern int _duplicateAsset(uint idImage, ref uint newId);

        [DllImport(MiveniaDll, EntryPoint = "duplicateSourceImage", SetLastError = true)]
        static extern int _duplicateImageWithSource(uint idImage, ref uint newId, string pathImage);

        /// <summary>
        /// Swaps the thumbnail of a video, with both the video and the thumbnail given as paths.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "exchangeThumbnail", SetLastError = true)]
        static extern int _exchangeThumbnail(string pathVideo, string pathThumb);

        [DllImport(MiveniaDll, EntryPoint = "getDateinamenList", SetLastError = true)]
        static extern int _getAssetFileNames([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// Takes the image id together with a path, so the extension can be taken from that path.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "updateExtensionImage", SetLastError = true)]
        static extern int _updateExtensionImage(uint idImage, string pathImage);

        /// <summary>
        /// Fills fifteen text fields and two numeric ones for the file at path. Every ref field is
        /// also sent in, so callers usually start the strings empty.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "ExifHeader", SetLastError = true)]
        static extern int _exifHeader(string path, ref uint blitz, ref uint farbe, 
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string marke,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string modell,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string fokus,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string belichtungszeit,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string aufnahmezeit,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string aufnahmedatum,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string brennweite,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string blende,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string iso,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string profil,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string orientierung,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string gps,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string gpsLat,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string gpsLon,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string gpsAlt
            );

        /// <summary>
        /// The lock state comes back through a ref int next to the int status.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "ImageIsLocked", SetLastError = true)]
        static extern int _getAssetIsLocked(uint id, ref int bIsLocked);

        /// <summary>
        /// The version of the file at path comes back through a ref int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPicVersion", SetLastError = true)]
        static extern int _getAssetVersion(string path, ref int version);

        /// <summary>
        /// Sends the change as one command string together with the uint asset id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebUpdatePic", SetLastError = true)]
        static extern int _editImageDescription(string command, uint id);

        /// <summary>
        /// _WasAssetUploadedByWebuser further down binds this same export with the same signature.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WasAssetUploadedByWebuser", SetLastError = true)]
        static extern int _wasAssetUploadedByWebuser(string loginWebuser, uint idIAsset, ref int wasUploadedByWebuser);

        /// <summary>
        /// Deletes by uint asset id on behalf of a web user whose id is an int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "Webpicdbrnr", SetLastError = true)]
        static extern int _deleteImageByWebuser(uint id, int idWebuser);

        /// <summary>
        /// Exchanges three groups of image extension, sidecar extension and description per call,
        /// and part selects the block. _storeSideCars writes the same layout.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "readSideCars", SetLastError = true)]
        static extern int _readSideCars(int part,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string bildExt1, [MarshalAs(UnmanagedType.AnsiBStr)] ref string sideCarExt1, [MarshalAs(UnmanagedType.AnsiBStr)] ref string desc1,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string bildExt2, [MarshalAs(UnmanagedType.AnsiBStr)] ref string sideCarExt2, [MarshalAs(UnmanagedType.AnsiBStr)] ref string desc2,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string bildExt3, [MarshalAs(UnmanagedType.AnsiBStr)] ref string sideCarExt3, [MarshalAs(UnmanagedType.AnsiBStr)] ref string desc3
            );

        /// <summary>
        /// Inputs only, in the same three-group layout as _readSideCars. The strings are by-value
        /// ANSI copies.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "storeSideCars", SetLastError = true)]
        static extern int _storeSideCars(int part,
            string bildExt1, string sideCarExt1, string desc1,
            string bildExt2, string sideCarExt2, string desc2,
            string bildExt3, string sideCarExt3, string desc3
            );

        /// <summary>
        /// Changes the active state of a block selected by part, both given as plain ints.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "deactivateSideCars", SetLastError = true)]
        static extern int _deactivateSideCars(int part, int active);

        /// <summary>
        /// Returns the count and up to two sidecar paths plus an extension. These ref strings have
        /// no MarshalAs, so they use default string marshalling rather than AnsiBStr.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getSidecars", SetLastError = true)]
        static extern int _getSidecars(string path, ref int count,
            ref string pathSide1, ref string pathSide2,
            ref string sidecarExtension
            );


        /// <summary>
        /// The keyword, category and location trees share the values and prefix shape of the lists.
        /// Only the content of values differs.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getWortbaum", SetLastError = true)]
        static extern int _getKeywordTree([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getKategoriebaum", SetLastError = true)]
        static extern int _getCategoryTree([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getOrtbaum", SetLastError = true)]
        static extern int _getLocationTree([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        /// <summary>
        /// Detaches one keyword, named by string, from its links to other keywords.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "UnConnectSchlagwortAllSchlagwort", SetLastError = true)]
        static extern int _unConnectSchlagwortAllSchlagwort(string keyword);

        /// <summary>
        /// rebuild is a plain int flag.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "updateKIBegriffe", SetLastError = true)]
        static extern int _updateKIBegriffe(int rebuild);

        /// <summary>
        /// Activates one term by its text.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "activateKIBegriff", SetLastError = true)]
        static extern int _activateKIBegriff(string keyword);

        /// <summary>
        /// The version comes back as text. Any numeric comparison against MinimalMajorVersion and
        /// MinimalMinorVersion first needs the string parsed.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "VBgetPicdbVersion", SetLastError = true)]
        static extern int _getVersion([MarshalAs(UnmanagedType.AnsiBStr)] ref string szVersion);


        /// <summary>
        /// Returns ten properties of a video as BSTR text, including numeric ones such as width,
        /// height and frame count, so callers parse them when they need numbers.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getVideoData", SetLastError = true)]
        static extern int _getVideoData(uint idVideo,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string videoFormat, [MarshalAs(UnmanagedType.AnsiBStr)] ref string audioFormat, [MarshalAs(UnmanagedType.AnsiBStr)] ref string duration, [MarshalAs(UnmanagedType.AnsiBStr)] ref string aspectRatio,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string width, [MarshalAs(UnmanagedType.AnsiBStr)] ref string height, [MarshalAs(UnmanagedType.AnsiBStr)] ref string frameCount, [MarshalAs(UnmanagedType.AnsiBStr)] ref string sampleRate,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string channels, [MarshalAs(UnmanagedType.AnsiBStr)] ref string channelLayout);

        /// <summary>
        /// Reads the size from the file at pathVideo for the video with the given id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "updateVideoSize", SetLastError = true)]
        static extern int _updateVideoSize(uint idVideo, string pathVideo);

        /// <summary>
        /// Like _duplicateImageWithSource, this returns the new id through newId and takes a file
        /// path.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "duplicateVideo", SetLastError = true)]
        static extern int _duplicateVideoWithSource(uint idVideo, ref uint newId, string pathVideo);

        /// <summary>
        /// Sets or clears the up-to-date state of a video. uptoDate is a plain int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "markIdVideoUptoDate", SetLastError = true)]
        static extern int _markIdVideoUptoDate(uint idAsset, int uptoDate);

        /// <summary>
        /// The ref string has no MarshalAs, so default string marshalling applies instead of
        /// AnsiBStr.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getVideoPath", SetLastError = true)]
        static extern int _getVideoPath(string nameVideo, ref string pathBildverzeichnis);

        /// <summary>
        /// The count comes back as a 32-bit unsigned through a ref.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "countVideosToBeConvertedForWeb", SetLastError = true)]
        static extern int _countVideosToBeConvertedForWeb(ref uint toBeCounted);



        /// <summary>
        /// bFlag is a plain int rather than bool.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebSetMinimizedBegriffe", SetLastError = true)]
        static extern int _WebSetMinimizedBegriffe(int bFlag);


        [DllImport(MiveniaDll, EntryPoint = "clearTempItems", SetLastError = true)]
        static extern int _clearTempItems();

        /// <summary>
        /// InitAutomoveBegriffe and StopAutomoveBegriffe are the only public externs here, so code
        /// outside Core calls these native functions directly.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "initAutomoveBegriffe", SetLastError = true)]
        public static extern int InitAutomoveBegriffe();

        [DllImport(MiveniaDll, EntryPoint = "stopAutomoveBegriffe", SetLastError = true)]
        public static extern int StopAutomoveBegriffe();




        /// <summary>
        /// Like the other web queries, these add int idWebUser and idGuest to the common values and
        /// prefix list shape.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetOrtbaum", SetLastError = true)]
        static extern int _getWebLocationTree([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetWortList", SetLastError = true)]
        static extern int _getWebToplevelKeywords([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetPersonList", SetLastError = true)]
        static extern int _getWebPersons([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetAutorList", SetLastError = true)]
        static extern int _getWebAuthors([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetOrtList", SetLastError = true)]
        static extern int _getWebToplevelLocationNames([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetOrtListFlat", SetLastError = true)]
        static extern int _getWebLocationNames([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetKategorienListFlat", SetLastError = true)]
        static extern int _getWebCategories([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetKategorienList", SetLastError = true)]
        static extern int _getWebToplevelCategories([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);

        /// <summary>
        /// Web list of asset file names, with the same user and guest parameters.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetAssetFileNameList", SetLastError = true)]
        static extern int _getWebAssetFileNames([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix, int idWebUser, int idGuest);


        /// <summary>
        /// These take five filter strings for persons, keywords, locations, categories and dates
        /// plus the two web ids. The matching terms come back in result as one BSTR.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeOrteMulti", SetLastError = true)]
        static extern int _SelectZugehoerigeOrte([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        /// <summary>
        /// The TopLevel variants share the signature of their plain counterparts, so only the
        /// export name selects the top-level result.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeOrteMultiTopLevel", SetLastError = true)]
        static extern int _SelectZugehoerigeOrteTopLevel([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeWorteMulti", SetLastError = true)]
        static extern int _SelectZugehoerigeSchlagworte([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeWorteMultiTopLevel", SetLastError = true)]
        static extern int _SelectZugehoerigeSchlagworteTopLevel([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeKategorienMulti", SetLastError = true)]
        static extern int _SelectZugehoerigeKategorien([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeKategorienMultiTopLevel", SetLastError = true)]
        static extern int _SelectZugehoerigeKategorienTopLevel([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigeDatenMulti", SetLastError = true)]
        static extern int _SelectZugehoerigeDaten([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);

        /// <summary>
        /// Same multi-filter shape, returning persons.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetZugehoerigePersonenMulti", SetLastError = true)]
        static extern int _SelectZugehoerigePersonen([MarshalAs(UnmanagedType.AnsiBStr)] ref string result, string personen, string schlagworte, string orte, string kategorien, string daten, int idWebUser, int idGuest);


        /// <summary>
        /// _postUserAlert, _clearUserAlert and _clearAllUserAlerts manage alerts for classic users,
        /// and the WebUser forms below do the same for web users.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "postUserAlert", SetLastError = true)]
        static extern int _postUserAlert(string login, string message);

        [DllImport(MiveniaDll, EntryPoint = "clearUserAlert", SetLastError = true)]
        static extern int _clearUserAlert(string login);

        [DllImport(MiveniaDll, EntryPoint = "clearAllUserAlerts", SetLastError = true)]
        static extern int _clearAllUserAlerts();

        /// <summary>
        /// Returns the shown and veto states as ints and the answer as BSTR text, all through refs.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getWebUserAlert", SetLastError = true)]
        static extern int _getWebUserAlert(string login, ref int shown, ref int veto, [MarshalAs(UnmanagedType.AnsiBStr)] ref string answer);



        [DllImport(MiveniaDll, EntryPoint = "postWebUserAlert", SetLastError = true)]
        static extern int _postWebUserAlert(string login, string message);

        [DllImport(MiveniaDll, EntryPoint = "clearWebUserAlert", SetLastError = true)]
        static extern int _clearWebUserAlert(string login);

        [DllImport(MiveniaDll, EntryPoint = "clearAllWebUserAlerts", SetLastError = true)]
        static extern int _clearAllWebUserAlerts();

        /// <summary>
        /// Same outputs as _getWebUserAlert, bound to the classic user export.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getUserAlert", SetLastError = true)]
        static extern int _getUserAlert(string login, ref int shown, ref int veto, [MarshalAs(UnmanagedType.AnsiBStr)] ref string answer);

        /// <summary>
        /// Fetches the current alert text for a login as one BSTR.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getMyWebUserAlert", SetLastError = true)]
        static extern int _getMyWebUserAlert(string login, [MarshalAs(UnmanagedType.AnsiBStr)] ref string alert);

        [DllImport(MiveniaDll, EntryPoint = "acceptMyWebUserAlert", SetLastError = true)]
        static extern int _acceptMyWebUserAlert(string login);

        /// <summary>
        /// Sends the answer text and a veto int for a login.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "answerWebUserAlert", SetLastError = true)]
        static extern int _answerWebUserAlert(string login, string answer, int veto);


        /// <summary>
        /// The count is a 64-bit long. The two paths use LPStr on a ref string, so the marshaller
        /// releases the returned buffers with CoTaskMemFree.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getZusatzdateien", SetLastError = true)]
        static extern int _getZusatzdateien(string path, ref long countZusatzdateien, [MarshalAs(UnmanagedType.LPStr)] ref string pathZusatzdatei1, [MarshalAs(UnmanagedType.LPStr)] ref string pathZusatzdatei2);

        /// <summary>
        /// The signature takes a call number in and reports an end flag, a row count and a single
        /// path out through refs. _selectAllRawImages, _selectAllSpcImages and _selectMarked share
        /// it.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "AdminSelectAllImages", SetLastError = true)]
        static extern int _selectAllImages(int call, ref int end, ref int rows, [MarshalAs(UnmanagedType.LPStr)] ref string path);

        [DllImport(MiveniaDll, EntryPoint = "AdminSelectAllRawImages", SetLastError = true)]
        static extern int _selectAllRawImages(int call, ref int end, ref int rows, [MarshalAs(UnmanagedType.LPStr)] ref string path);

        [DllImport(MiveniaDll, EntryPoint = "AdminSelectAllSpcImages", SetLastError = true)]
        static extern int _selectAllSpcImages(int call, ref int end, ref int rows, [MarshalAs(UnmanagedType.LPStr)] ref string path);

        [DllImport(MiveniaDll, EntryPoint = "SelectMarked", SetLastError = true)]
        static extern int _selectMarked(int call, ref int end, ref int rows, [MarshalAs(UnmanagedType.LPStr)] ref string path);

        /// <summary>
        /// Eleven int flags choose the fields to search, followed by a filter int. The count comes
        /// back as a 32-bit unsigned.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCountCaseInsensitive", SetLastError = true)]
        static extern int _getCountCaseInsensitive(string query, ref uint countResults, 
            int bSchlagworte, int bKategorien, int bOrte, int bBeschreibung, int bDateiname, int bKuenstler, int bVorname, int bNachname, int bAutoren, int bPersonen, int bIptcDaten,
            int filter);

        /// <summary>
        /// _changeWort, _changeOrt and _changeKategorie take a lower term and an upper term as two
        /// strings.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "changeWort", SetLastError = true)]
        static extern int _changeWort(string unterbrgriff, string oberbegriff);

        [DllImport(MiveniaDll, EntryPoint = "changeOrt", SetLastError = true)]
        static extern int _changeOrt(string unterbrgriff, string oberbegriff);

        [DllImport(MiveniaDll, EntryPoint = "changeKategorie", SetLastError = true)]
        static extern int _changeKategorie(string unterbrgriff, string oberbegriff);

        /// <summary>
        /// The rename imports for keywords, categories and locations each take the old and the new
        /// name.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "RenameKeyword", SetLastError = true)]
        static extern int _renameKeyword(string alt, string neu);

        [DllImport(MiveniaDll, EntryPoint = "RenameKategorie", SetLastError = true)]
        static extern int _renameKategorie(string alt, string neu);

        [DllImport(MiveniaDll, EntryPoint = "RenameOrt", SetLastError = true)]
        static extern int _renameOrt(string alt, string neu);

        /// <summary>
        /// These reorganise one term list each and take no arguments. They correspond by name to
        /// the _reorg…Needed flags.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "DBReorgOrte", SetLastError = true)]
        static extern int _DBReorgOrte();

        [DllImport(MiveniaDll, EntryPoint = "DBReorgWorte", SetLastError = true)]
        static extern int _DBReorgWorte();

        [DllImport(MiveniaDll, EntryPoint = "DBReorgKategorien", SetLastError = true)]
        static extern int _DBReorgKategorien();

        /// <summary>
        /// Binds the same export as the three-argument _connectSchlagwortSchlagwort further down.
        /// The two overloads are told apart only by their parameter lists.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "ConnectSchlagwortSchlagwort", SetLastError = true)]
        static extern int _connectSchlagwortSchlagwort(string basis, string synonym);

        [DllImport(MiveniaDll, EntryPoint = "ConnectKategorieKategorie", SetLastError = true)]
        static extern int _connectKategorieKategorie(string basis, string synonym);

        [DllImport(MiveniaDll, EntryPoint = "ConnectOrtOrt", SetLastError = true)]
        static extern int _connectOrtOrt(string basis, string synonym);

        /// <summary>
        /// Takes no arguments and works on the images currently marked.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "prepareMarkedImagesForGeoCoordsCheck", SetLastError = true)]
        static extern int _prepareMarkedImagesForGeoCoordsCheck();


        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "synchSettings", SetLastError = true)]
        static extern int _synchSettings();

        /// <summary>
        /// The singular web setting calls address one value by user, app, component and setting.
        /// The plural forms add selector and index to address one entry in a series.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "writeWebSetting", SetLastError = true)]
        static extern int _writeWebSetting(string user, string app, string component, string setting, int isProtected, string data);

        [DllImport(MiveniaDll, EntryPoint = "writeWebSettings", SetLastError = true)]
        static extern int _writeWebSettings(string user, string app, string component, string selector, string setting, int index, int isProtected, string data);

        [DllImport(MiveniaDll, EntryPoint = "updateWebSetting", SetLastError = true)]
        static extern int _updateWebSetting(string user, string app, string component, string setting, string data);

        [DllImport(MiveniaDll, EntryPoint = "updateWebSettings", SetLastError = true)]
        static extern int _updateWebSettings(string user, string app, string component, string selector, string setting, int index, string data);

        /// <summary>
        /// The value comes back as a BSTR through data.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getWebSetting", SetLastError = true)]
        static extern int _getWebSetting(string user, string app, string component, string setting, [MarshalAs(UnmanagedType.AnsiBStr)] ref string data);

        /// <summary>
        /// Reads one indexed entry and returns both the value and its selector.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getWebSettings", SetLastError = true)]
        static extern int _getWebSettings(string user, string app, string component, string setting, int index,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string data, [MarshalAs(UnmanagedType.AnsiBStr)] ref string selector);

        /// <summary>
        /// Deletion is by index, so it works for the indexed plural entries as well.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "deleteWebSetting", SetLastError = true)]
        static extern int _deleteWebSetting(string user, string app, string component, string setting, int index);

        /// <summary>
        /// The protection state comes back through a ref int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "isWebSettingProtected", SetLastError = true)]
        static extern int _isWebSettingProtected(string user, string app, string component, string setting, ref int isprotected);

        /// <summary>
        /// The plain settings calls mirror the web settings calls with identical signatures, so
        /// only the export name separates the two stores.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "writeSetting", SetLastError = true)]
        static extern int _writeSetting(string user, string app, string component, string setting, int isProtected, string data);

        [DllImport(MiveniaDll, EntryPoint = "writeSettings", SetLastError = true)]
        static extern int _writeSettings(string user, string app, string component, string selector, string setting, int index, int isProtected, string data);

        [DllImport(MiveniaDll, EntryPoint = "updateSetting", SetLastError = true)]
        static extern int _updateSetting(string user, string app, string component, string setting, string data);

        [DllImport(MiveniaDll, EntryPoint = "updateSettings", SetLastError = true)]
        static extern int _updateSettings(string user, string app, string component, string selector, string setting, int index, string data);

        [DllImport(MiveniaDll, EntryPoint = "getSetting", SetLastError = true)]
        static extern int _getSetting(string user, string app, string component, string setting, [MarshalAs(UnmanagedType.AnsiBStr)] ref string data);

        [DllImport(MiveniaDll, EntryPoint = "getSettings", SetLastError = true)]
        static extern int _getSettings(string user, string app, string component, string setting, int index,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string data, [MarshalAs(UnmanagedType.AnsiBStr)] ref string selector);

        [DllImport(MiveniaDll, EntryPoint = "deleteSetting", SetLastError = true)]
        static extern int _deleteSetting(string user, string app, string component, string setting, int index);

        [DllImport(MiveniaDll, EntryPoint = "isSettingProtected", SetLastError = true)]
        static extern int _isSettingProtected(string user, string app, string component, string setting, ref int isprotected);


        /// <summary>
        /// Takes two file names, the image file and a second file, both as ANSI strings.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "saveinfos", SetLastError = true)]
        static extern int _saveInfos(string imageFileName, string paiFileName);

        /// <summary>
        /// This count is a 32-bit int, unlike the 64-bit counts of _getCountMarked.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCountOrigfilenameDuplicateInMarks", SetLastError = true)]
        static extern int _getCountOrigfilenameDuplicateInMarks(ref int nCount);

        /// <summary>
        /// _markierteGruppieren and _markierteBeschriften take no arguments and work on the current
        /// marks. MarkierteBeschriften further down binds the same export as _markierteBeschriften.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "markierteGruppieren", SetLastError = true)]
        static extern int _markierteGruppieren();

        [DllImport(MiveniaDll, EntryPoint = "annotatemarkedpics", SetLastError = true)]
        static extern int _markierteBeschriften();

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "clearTmp", SetLastError = true)]
        static extern int _clearWorkingDirectory();

        [DllImport(MiveniaDll, EntryPoint = "make_thumbnails_cockpit", SetLastError = true)]
        static extern int _make_thumbnails();

        /// <summary>
        /// Same export and signature as _getCountTempMarked, so both return the same 64-bit count.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCountTMarked", SetLastError = true)]
        static extern int _getCountResultsOfQuery(ref long count);

        [DllImport(MiveniaDll, EntryPoint = "clearTempMarks", SetLastError = true)]
        static extern int _clearTempMarks();

        /// <summary>
        /// Takes no arguments and works on the marked videos.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "removeWebsurrogateOfMarkedVideos", SetLastError = true)]
        static extern int _removeWebsurrogateOfMarkedVideos();

        /// <summary>
        /// Binds the getPic export like _getPic, but takes forceVideoGet as uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPic", SetLastError = true)]
        static extern int _retrieveImage(string tempFileName, uint forceVideoGet);


        /// <summary>
        /// The same end, rows and path shape as _selectMarked, but with uint counters and an
        /// AnsiBStr path instead of LPStr.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "SelectMarked3", SetLastError = true)]
        static extern int _retrieveQueryResult(uint call, ref uint end, ref uint rows, [MarshalAs(UnmanagedType.AnsiBStr)] ref string path);

        /// <summary>
        /// Runs the query text and returns a 64-bit count through nCount.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "lorneRa", SetLastError = true)]
        static extern int _lorneRa(string szAnfrage, ref long nCount);

        /// <summary>
        /// Writes its results to the named file and returns the 64-bit count, which is what
        /// _lorneRaResultsfilename can hold the name for.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "lorneRaArbitrary", SetLastError = true)]
        static extern int _lorneRaArbitrary(string szAnfrage, string fileNameResult, ref long resultCount);

        /// <summary>
        /// Same export as _markierteBeschriften, declared a second time under another managed name.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "annotatemarkedpics", SetLastError = true)]
        static extern int MarkierteBeschriften();

        /// <summary>
        /// The favourites lists take a date range as text and a maximum count, and return one
        /// string. That ref string uses default marshalling rather than AnsiBStr.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getFavoritenListOrte", SetLastError = true)]
        static extern int _getFavoritenListOrte(ref string ergebnis, string datumVon, string datumBis, int anzahl);

        [DllImport(MiveniaDll, EntryPoint = "getFavoritenListWorte", SetLastError = true)]
        static extern int _getFavoritenListWorte(ref string ergebnis, string datumVon, string datumBis, int anzahl);

        [DllImport(MiveniaDll, EntryPoint = "getFavoritenListPersons", SetLastError = true)]
        static extern int _getFavoritenListPersons(ref string ergebnis, string datumVon, string datumBis, int anzahl);

        [DllImport(MiveniaDll, EntryPoint = "getFavoritenListKategorien", SetLastError = true)]
        static extern int _getFavoritenListKategorien(ref string ergebnis, string datumVon, string datumBis, int anzahl);


        /// <summary>
        /// The date-bounded multi-filter calls take four filter strings plus a from and a to date.
        /// Their result ref has no MarshalAs, unlike the web multi-filter calls.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getZugehoerigePersonenMulti_Datum", SetLastError = true)]
        static extern int _getZugehoerigePersonenMulti_Datum(ref string ergebnis, string personen, string worte, string orte, string kategorien, string vonDatum, string bisDatum);

        [DllImport(MiveniaDll, EntryPoint = "getZugehoerigeOrteMulti_Datum", SetLastError = true)]
        static extern int _getZugehoerigeOrteMulti_Datum(ref string ergebnis, string personen, string worte, string orte, string kategorien, string vonDatum, string bisDatum);

        [DllImport(MiveniaDll, EntryPoint = "getZugehoerigeWorteMulti_Datum", SetLastError = true)]
        static extern int _getZugehoerigeWorteMulti_Datum(ref string ergebnis, string personen, string worte, string orte, string kategorien, string vonDatum, string bisDatum);

        [DllImport(MiveniaDll, EntryPoint = "getZugehoerigeKategorienMulti_Datum", SetLastError = true)]
        static extern int _getZugehoerigeKategorienMulti_Datum(ref string ergebnis, string personen, string worte, string orte, string kategorien, string vonDatum, string bisDatum);

        /// <summary>
        /// The whole selection is given as one command string.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "DynamicMark", SetLastError = true)]
        static extern int MarkBilderZuKriterien(string szCommand);

        /// <summary>
        /// Whether anything was deleted comes back through wasDeleted. The date bound is passed as
        /// text.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "AdminClearLogbookBefore", SetLastError = true)]
        static extern int _adminClearLogbookBefore(string dateBefore, ref int wasDeleted);

        /// <summary>
        /// Returns the record count as a 64-bit long and the earliest and latest dates as BSTR
        /// text.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "logbookStatus", SetLastError = true)]
        static extern int _logbookStatus(ref long countDataSets, [MarshalAs(UnmanagedType.AnsiBStr)] ref string dateMin, [MarshalAs(UnmanagedType.AnsiBStr)] ref string dateMax);




        /// <summary>
        /// The count comes back as a 32-bit int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "countLinks", SetLastError = true)]
        static extern int _countLinks(ref int count);

        /// <summary>
        /// Returns four counts, keywords, categories, locations and persons, for one source term.
        /// Each of the four getConnectedBegriffeFor imports takes a different source term type.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getConnectedBegriffeForSchlagwort", SetLastError = true)]
        static extern int _getConnectedBegriffeForSchlagwort(ref int worte, ref int kategorien, ref int orte, ref int personen, string wort);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedBegriffeForKategorie", SetLastError = true)]
        static extern int _getConnectedBegriffeForKategorie(ref int worte, ref int kategorien, ref int orte, ref int personen, string kategorie);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedBegriffeForOrt", SetLastError = true)]
        static extern int _getConnectedBegriffeForOrt(ref int worte, ref int kategorien, ref int orte, ref int personen, string ort);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedBegriffeForPerson", SetLastError = true)]
        static extern int _getConnectedBegriffeForPerson(ref int worte, ref int kategorien, ref int orte, ref int personen, string person);



        /// <summary>
        /// Sixteen getConnected imports cover each pair of target and source type. Each returns the
        /// linked terms of one type for a source given as text in quelle.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getConnectedOrteForSchlagwort", SetLastError = true)]
        static extern int _getConnectedOrteForSchlagwort([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedOrteForKategorie", SetLastError = true)]
        static extern int _getConnectedOrteForKategorie([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedOrteForOrt", SetLastError = true)]
        static extern int _getConnectedOrteForOrt([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedOrteForPerson", SetLastError = true)]
        static extern int _getConnectedOrteForPerson([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);


        [DllImport(MiveniaDll, EntryPoint = "getConnectedWorteForSchlagwort", SetLastError = true)]
        static extern int _getConnectedWorteForSchlagwort([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedWorteForKategorie", SetLastError = true)]
        static extern int _getConnectedWorteForKategorie([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedWorteForOrt", SetLastError = true)]
        static extern int _getConnectedWorteForOrt([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedWorteForPerson", SetLastError = true)]
        static extern int _getConnectedWorteForPerson([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);



        [DllImport(MiveniaDll, EntryPoint = "getConnectedKategorienForSchlagwort", SetLastError = true)]
        static extern int _getConnectedKategorienForSchlagwort([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedKategorienForKategorie", SetLastError = true)]
        static extern int _getConnectedKategorienForKategorie([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedKategorienForOrt", SetLastError = true)]
        static extern int _getConnectedKategorienForOrt([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedKategorienForPerson", SetLastError = true)]
        static extern int _getConnectedKategorienForPerson([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);


        [DllImport(MiveniaDll, EntryPoint = "getConnectedPersonenForSchlagwort", SetLastError = true)]
        static extern int _getConnectedPersonenForSchlagwort([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedPersonenForKategorie", SetLastError = true)]
        static extern int _getConnectedPersonenForKategorie([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedPersonenForOrt", SetLastError = true)]
        static extern int _getConnectedPersonenForOrt([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);

        [DllImport(MiveniaDll, EntryPoint = "getConnectedPersonenForPerson", SetLastError = true)]
        static extern int _getConnectedPersonenForPerson([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string quelle);


        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "UnConnectAll", SetLastError = true)]
        static extern int _unConnectAll();


        /// <summary>
        /// Sixteen UnConnect imports cover every ordered pair of the four term types. Each removes
        /// the link from source to dest, both named as text.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "UnConnectSchlagwortSchlagwort", SetLastError = true)]
        static extern int _unConnectSchlagwortSchlagwort(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectSchlagwortKategorie", SetLastError = true)]
        static extern int _unConnectSchlagwortKategorie(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectSchlagwortOrt", SetLastError = true)]
        static extern int _unConnectSchlagwortOrt(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectSchlagwortPerson", SetLastError = true)]
        static extern int _unConnectSchlagwortPerson(string source, string dest);


        [DllImport(MiveniaDll, EntryPoint = "UnConnectKategorieSchlagwort", SetLastError = true)]
        static extern int _unConnectKategorieSchlagwort(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectKategorieKategorie", SetLastError = true)]
        static extern int _unConnectKategorieKategorie(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectKategorieOrt", SetLastError = true)]
        static extern int _unConnectKategorieOrt(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectKategoriePerson", SetLastError = true)]
        static extern int _unConnectKategoriePerson(string source, string dest);


        [DllImport(MiveniaDll, EntryPoint = "UnConnectOrtSchlagwort", SetLastError = true)]
        static extern int _unConnectOrtSchlagwort(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectOrtKategorie", SetLastError = true)]
        static extern int _unConnectOrtKategorie(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectOrtOrt", SetLastError = true)]
        static extern int _unConnectOrtOrt(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectOrtPerson", SetLastError = true)]
        static extern int _unConnectOrtPerson(string source, string dest);


        [DllImport(MiveniaDll, EntryPoint = "UnConnectPersonSchlagwort", SetLastError = true)]
        static extern int _unConnectPersonSchlagwort(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectPersonKategorie", SetLastError = true)]
        static extern int _unConnectPersonKategorie(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectPersonOrt", SetLastError = true)]
        static extern int _unConnectPersonOrt(string source, string dest);

        [DllImport(MiveniaDll, EntryPoint = "UnConnectPersonPerson", SetLastError = true)]
        static extern int _unConnectPersonPerson(string source, string dest);





        /// <summary>
        /// Sixteen Connect imports, one per ordered pair of term types, each take source, dest and
        /// an int update flag.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "ConnectSchlagwortSchlagwort", SetLastError = true)]
        static extern int _connectSchlagwortSchlagwort(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectSchlagwortKategorie", SetLastError = true)]
        static extern int _connectSchlagwortKategorie(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectSchlagwortOrt", SetLastError = true)]
        static extern int _connectSchlagwortOrt(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectSchlagwortPerson", SetLastError = true)]
        static extern int _connectSchlagwortPerson(string source, string dest, int update);


        [DllImport(MiveniaDll, EntryPoint = "ConnectKategorieSchlagwort", SetLastError = true)]
        static extern int _connectKategorieSchlagwort(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectKategorieKategorie", SetLastError = true)]
        static extern int _connectKategorieKategorie(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectKategorieOrt", SetLastError = true)]
        static extern int _connectKategorieOrt(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectKategoriePerson", SetLastError = true)]
        static extern int _connectKategoriePerson(string source, string dest, int update);


        [DllImport(MiveniaDll, EntryPoint = "ConnectOrtSchlagwort", SetLastError = true)]
        static extern int _connectOrtSchlagwort(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectOrtKategorie", SetLastError = true)]
        static extern int _connectOrtKategorie(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectOrtOrt", SetLastError = true)]
        static extern int _connectOrtOrt(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectOrtPerson", SetLastError = true)]
        static extern int _connectOrtPerson(string source, string dest, int update);


        [DllImport(MiveniaDll, EntryPoint = "ConnectPersonSchlagwort", SetLastError = true)]
        static extern int _connectPersonSchlagwort(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectPersonKategorie", SetLastError = true)]
        static extern int _connectPersonKategorie(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectPersonOrt", SetLastError = true)]
        static extern int _connectPersonOrt(string source, string dest, int update);

        [DllImport(MiveniaDll, EntryPoint = "ConnectPersonPerson", SetLastError = true)]
        static extern int _connectPersonPerson(string source, string dest, int update);



        /// <summary>
        /// flagSet is a plain int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "markUserSettingChanged", SetLastError = true)]
        static extern int _markUserSettingChanged(string username, int flagSet);

        /// <summary>
        /// _isLockedWebUser and _isLockedUser return the lock state through a ref int. _lockWebUser
        /// and _lockUser set it with a plain int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "isLockedWebUser", SetLastError = true)]
        static extern int _isLockedWebUser(string login, ref int isLocked);

        [DllImport(MiveniaDll, EntryPoint = "isLockedUser", SetLastError = true)]
        static extern int _isLockedUser(string login, ref int isLocked);

        /// <summary>
        /// Reads whether the password must be changed, and _mustChangePWDWebUser sets it. Both use
        /// an int for the state.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "isNeedChangePwdWebUser", SetLastError = true)]
        static extern int _isNeedChangePwdWebUser(string login, ref int isToBeChanged);

        [DllImport(MiveniaDll, EntryPoint = "mustChangePWDWebUser", SetLastError = true)]
        static extern int _mustChangePWDWebUser(string login, int isToBeChanged);

        [DllImport(MiveniaDll, EntryPoint = "lockWebUser", SetLastError = true)]
        static extern int _lockWebUser(string login, int isLocked);

        [DllImport(MiveniaDll, EntryPoint = "lockUser", SetLastError = true)]
        static extern int _lockUser(string login, int isLocked);

        /// <summary>
        /// Besides the int status, success is reported through bOk.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "changePasswordWebUser", SetLastError = true)]
        static extern int _changePasswordWebUser(string login, string passOld, string passNew, ref int bOk);

        /// <summary>
        /// Returns the full web user record by login: an id and counters as uint, flags as int and
        /// text fields as BSTR. The parameter order must match the native one exactly, because
        /// marshalling matches by position.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "readWebUser", SetLastError = true)]
        static extern int _readWebUser(string login, ref uint id, [MarshalAs(UnmanagedType.AnsiBStr)] ref string name, [MarshalAs(UnmanagedType.AnsiBStr)] ref string lastname, [MarshalAs(UnmanagedType.AnsiBStr)] ref string email, [MarshalAs(UnmanagedType.AnsiBStr)] ref string password,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string language, [MarshalAs(UnmanagedType.AnsiBStr)] ref string lastlogin, ref uint countLogins, ref int isAdmin,
            ref int mayDownload, ref int mayUpload, ref int maySeeIptc, ref uint countDownloads, ref uint countUploads);

        /// <summary>
        /// Looks up by uint id and returns the login and both names as BSTR.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "readWebUserToID", SetLastError = true)]
        static extern int _readWebUserToID(uint id, [MarshalAs(UnmanagedType.AnsiBStr)] ref string login, [MarshalAs(UnmanagedType.AnsiBStr)] ref string name, [MarshalAs(UnmanagedType.AnsiBStr)] ref string lastname);

        /// <summary>
        /// Classic users are added and removed by login string, while _deleteWebUser works by uint
        /// id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "addUser", SetLastError = true)]
        static extern int _addClassicUser(string userLogin);

        [DllImport(MiveniaDll, EntryPoint = "deleteUser", SetLastError = true)]
        static extern int _deleteClassicUser(string userLogin);

        [DllImport(MiveniaDll, EntryPoint = "deleteWebUser", SetLastError = true)]
        static extern int _deleteWebUser(uint idWebUser);

        /// <summary>
        /// The id is a ref, so the value passed in reaches the native side and the stored id comes
        /// back. The rights and counters follow as plain values.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "saveWebUser", SetLastError = true)]
        static extern int _saveWebUser(ref uint id, string login, string name, string lastname, string email, string password, string language, int isadmin, int mayDownload, int mayUpload, int maySeeIptc, uint countDownloads, uint countUploads);

        /// <summary>
        /// Uniqueness comes back through bUnique.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "isLoginUnique", SetLastError = true)]
        static extern int _isLoginUnique(string login, ref int bUnique);

        /// <summary>
        /// A right is named by a string. _hasUserRight answers only through its int return, and
        /// _setUserRight takes the new state as an int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "hasUserRight", SetLastError = true)]
        static extern int _hasUserRight(string user, string recht);

        [DllImport(MiveniaDll, EntryPoint = "setUserRight", SetLastError = true)]
        static extern int _setUserRight(string user, string recht, int hasRight);

        /// <summary>
        /// The user id comes back as a 32-bit int, not the uint used for web user ids.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getUserId", SetLastError = true)]
        static extern int _getUserId(string user, ref int idUser);

        /// <summary>
        /// Checks a right for whichever user the library considers current, so no user name is
        /// passed.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "hasCurrentUserRight", SetLastError = true)]
        static extern int _hasCurrentUserRight(string recht);

        [DllImport(MiveniaDll, EntryPoint = "WasAssetUploadedByWebuser", SetLastError = true)]
        static extern int _WasAssetUploadedByWebuser(string loginWebuser, uint idIAsset, ref int wasUploadedByWebuser);


        /// <summary>
        /// Each of the five license attempts takes the same seven strings: first name, name, a
        /// number and four keys.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "TryCFGLicense", SetLastError = true)]
        static extern int _tryCfgLicense(string vorname, string name, string number, string key1, string key2, string key3, string key4);

        /// <summary>
        /// The matching get…Credentials imports each return their data as one BSTR.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCFGCredentials", SetLastError = true)]
        static extern int _getCfgCredentials([MarshalAs(UnmanagedType.AnsiBStr)] ref string credentials);


        [DllImport(MiveniaDll, EntryPoint = "TryADSLicense", SetLastError = true)]
        static extern int _tryAdsLicense(string vorname, string name, string number, string key1, string key2, string key3, string key4);

        [DllImport(MiveniaDll, EntryPoint = "getADSCredentials", SetLastError = true)]
        static extern int _getAdsCredentials([MarshalAs(UnmanagedType.AnsiBStr)] ref string credentials);


        [DllImport(MiveniaDll, EntryPoint = "TryAPPLicense", SetLastError = true)]
        static extern int _tryAppLicense(string vorname, string name, string number, string key1, string key2, string key3, string key4);

        [DllImport(MiveniaDll, EntryPoint = "getAPPCredentials", SetLastError = true)]
        static extern int _getAppCredentials([MarshalAs(UnmanagedType.AnsiBStr)] ref string credentials);


        [DllImport(MiveniaDll, EntryPoint = "TryDsgvoLicense", SetLastError = true)]
        static extern int _tryDsgvoLicense(string vorname, string name, string number, string key1, string key2, string key3, string key4);

        [DllImport(MiveniaDll, EntryPoint = "getDsgvoCredentials", SetLastError = true)]
        static extern int _getDsgvoCredentials([MarshalAs(UnmanagedType.AnsiBStr)] ref string credentials);


        [DllImport(MiveniaDll, EntryPoint = "VBTryLicense", SetLastError = true)]
        static extern int _tryClassicLicense(string vorname, string name, string number, string key1, string key2, string key3, string key4);

        [DllImport(MiveniaDll, EntryPoint = "VBgetPicdbCredentials", SetLastError = true)]
        static extern int _getClassicCredentials([MarshalAs(UnmanagedType.AnsiBStr)] ref string credentials);

        /// <summary>
        /// Returns version text through the first parameter, and takes an edition string with a
        /// single key rather than four.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getTaggingEngineVersion", SetLastError = true)]
        static extern int _tryAutotaggingLicense([MarshalAs(UnmanagedType.AnsiBStr)] ref string version, string edition, string vorname, string name, string number, string key);

        /// <summary>
        /// flag is a plain int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "activateDsgvo", SetLastError = true)]
        static extern int _activateDsgvo(int flag);



        /// <summary>
        /// Uses the common values and prefix list shape.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getUrheberList", SetLastError = true)]
        static extern int _getUrheberList([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "delDsgvoUrheber", SetLastError = true)]
        static extern int _delDsgvoUrheber(string urheber);

        /// <summary>
        /// The answer comes back through hasIt for one person and one uint image id.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "hasDsgvoAgreementForPersonAndImage", SetLastError = true)]
        static extern int _hasDsgvoAgreementForPersonAndImage(string person, uint idImage, ref int hasIt);

        /// <summary>
        /// Returns seven permission values and the agreement count as uint, plus two comments as
        /// BSTR, for an image on a given reference date.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getEffectiveDsgvoAgreement", SetLastError = true)]
        static extern int _getEffectiveDsgvoAgreement(uint idBild, string datumStichtag, ref uint store, ref uint share, ref uint socialmedia, ref uint newsletter, ref uint onlinemedia, ref uint printmedia, ref uint intern, ref uint coutAgreements, [MarshalAs(UnmanagedType.AnsiBStr)] ref string shareComment, [MarshalAs(UnmanagedType.AnsiBStr)] ref string comment);

        [DllImport(MiveniaDll, EntryPoint = "insertDsgvoUrheber", SetLastError = true)]
        static extern int _insertDsgvoUrheber(string urheber);

        /// <summary>
        /// The new agreement's id comes back through a ref uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "insertDsgvoAgreement", SetLastError = true)]
        static extern int _insertDsgvoAgreement(string name, string filename, ref uint id);

        /// <summary>
        /// Links an agreement to an image, and passes tryit as uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "connectDsgvoAgreementBild", SetLastError = true)]
        static extern int _connectDsgvoAgreementBild(uint idAgreement, uint idBild, uint tryit);

        /// <summary>
        /// _delDsgvoAgreement and _delDsgvoAgreementSilent share one signature. Only the export
        /// name differs.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "delDsgvoAgreement", SetLastError = true)]
        static extern int _delDsgvoAgreement(uint idBild);

        [DllImport(MiveniaDll, EntryPoint = "delDsgvoAgreementSilent", SetLastError = true)]
        static extern int _delDsgvoAgreementSilent(uint idBild);

        /// <summary>
        /// Relevance is set as an int. _isPersonDsgvoRelevant reads it back through a ref int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "markPersonDsgvoRelevant", SetLastError = true)]
        static extern int _markPersonDsgvoRelevant(string name, uint idBild, int isRelevant);

        [DllImport(MiveniaDll, EntryPoint = "isPersonDsgvoRelevant", SetLastError = true)]
        static extern int _isPersonDsgvoRelevant(string name, uint idBild, ref int isRelevant);

        [DllImport(MiveniaDll, EntryPoint = "RenameDsgvoUrheber", SetLastError = true)]
        static extern int _renameDsgvoUrheber(string alt, string neu);

        /// <summary>
        /// Writes the validity dates as text, seven permission values as uint, then author,
        /// comments and a tryIt uint. The positional order has to match the native export.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "updateDsgvoAgreement", SetLastError = true)]
        static extern int _updateDsgvoAgreement(uint idAgreement, string dateValidFrom, string dateValidTo, uint store, uint share, uint socialMedua, uint newsletter, uint onlineMedia, uint printMedia, uint intern, string urheber, string shareComment, string comment, uint tryIt);

        /// <summary>
        /// Maps an agreement id to its image id through a ref uint.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getDsgvoAgreementImageId", SetLastError = true)]
        static extern int _getDsgvoAgreementImageId(uint idAgreement, ref uint idBild);

        /// <summary>
        /// Returns the full agreement: text fields as BSTR and the permission values and image
        /// count as uint, in a fixed order.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getDsgvoAgreement", SetLastError = true)]
        static extern int _getDsgvoAgreement(uint idAgreement, [MarshalAs(UnmanagedType.AnsiBStr)] ref string person, [MarshalAs(UnmanagedType.AnsiBStr)] ref string validFrom, [MarshalAs(UnmanagedType.AnsiBStr)] ref string validTo, 
            ref uint store, ref uint share, ref uint socialmedia, ref uint newsletter, ref uint onlinemedia, ref uint printmedia, ref uint intern, ref uint countImages,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string urheber, [MarshalAs(UnmanagedType.AnsiBStr)] ref string filename, [MarshalAs(UnmanagedType.AnsiBStr)] ref string shareComment, [MarshalAs(UnmanagedType.AnsiBStr)] ref string comment);

        /// <summary>
        /// _getPersonListWithAgreement and _getDsgvoAgreementList use the common values and prefix
        /// list shape.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPersonListWithAgreement", SetLastError = true)]
        static extern int _getPersonListWithAgreement([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);

        [DllImport(MiveniaDll, EntryPoint = "getDsgvoAgreementList", SetLastError = true)]
        static extern int _getDsgvoAgreementList([MarshalAs(UnmanagedType.AnsiBStr)] ref string values, string prefix);


        // external dll functions.
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr LoadLibraryEx(string fileName, IntPtr dummy, int flags);


        /// <summary>
        /// typ selects the term type. The count for the given term and date range comes back
        /// through a ref int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getCountPicForBegriff", SetLastError = true)]
        static extern int _getCountPicForBegriff(int typ, string begriff, string vonDatum, string bisDatum, ref int count);

        /// <summary>
        /// The only import here declared void, so it gives no status back.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "ignoreMaxListLen", SetLastError = true)]
        static extern void _ignoreMaxListLen(int ignore);

        /// <summary>
        /// _setQuiet takes the mode as an int, and _getQuiet reads it back through a ref int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "setQuiet", SetLastError = true)]
        static extern int _setQuiet(int typ);

        [DllImport(MiveniaDll, EntryPoint = "getQuiet", SetLastError = true)]
        static extern int _getQuiet(ref int typ);

        #endregion

        #region API-Aufrufe, deren Schnittstelle zur 64bit-Migration geändert wurde
        /// <summary>
        /// The eleven field switches are declared as bool. Without MarshalAs, bool marshals as a
        /// 4-byte Win32 BOOL, where 0 means false and any other value means true.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebgetCountCaseInsensitive", SetLastError = true)]
        static extern int _webGetCount(int idUserSession, string szQuery, ref int countResult, bool schlagworte, bool kategorien, bool orte, bool beschreibung, bool dateiname, bool kuenstler, bool
        vorname, bool nachname, bool autoren, bool personen, bool iptcdaten, int typeFilter, int idWebUser, int idGuest);

        /// <summary>
        /// Unlike _selectMarked, end is int but rows is uint, and the path is an AnsiBStr. The web
        /// user and guest ids come last.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebSelectToDynamicSelect", SetLastError = true)]
        static extern int _dynamicSelect(int call, string szCmd, ref int end, ref uint rows, [MarshalAs(UnmanagedType.AnsiBStr)] ref string path, int idWebUser, int idGuest);

        /// <summary>
        /// Same bool switches as _webGetCount, but the result is held on the native side instead of
        /// returned as a count.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebTempMarkCaseInsensitive", SetLastError = true)]
        static extern int _WebMarkTemp(int idUserSession, string szQuery, bool schlagworte, bool kategorien, bool orte, bool beschreibung, bool dateiname, bool kuenstler, bool
        vorname, bool nachname, bool autoren, bool personen, bool iptcdaten, int typeFilter, int idWebUser, int idGuest);

        /// <summary>
        /// The session id is passed as a string here, while _webGetCount and _WebMarkTemp take it
        /// as an int.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebSelectMarked2", SetLastError = true)]
        static extern int _WebSelectMarked2(int call, string idUserSessionAlsString, ref int end, ref uint rows, [MarshalAs(UnmanagedType.AnsiBStr)] ref string path);

        /// <summary>
        /// _SelectToInsDatum and _SelectToAutorname return end and rows as int and the path as an
        /// AnsiBStr.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "WebSelectToInsDatum", SetLastError = true)]
        static extern int _SelectToInsDatum(int call, string szKw, ref int end, ref int rows, [MarshalAs(UnmanagedType.AnsiBStr)] ref string path, int idWebUser, int idGuest);

        [DllImport(MiveniaDll, EntryPoint = "WebSelectToAutorname", SetLastError = true)]
        static extern int _SelectToAutorname(int call, string szAutorname, ref int end, ref int rows, [MarshalAs(UnmanagedType.AnsiBStr)] ref string path, int idWebUser, int idGuest);

        /// <summary>
        /// Returns latitude, longitude, altitude and direction as BSTR text, so callers parse them
        /// for numeric use.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getIPTCCoords", SetLastError = true)]
        static extern int _getImageCoordinate(uint idImage, [MarshalAs(UnmanagedType.AnsiBStr)] ref string latitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string longitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string altitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string direction);


        /// <summary>
        /// Returns an image's metadata in one call: about forty text fields as BSTR followed by
        /// numeric fields as uint. Every position must match the native export, since a single
        /// shifted parameter misassigns all later fields.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getPicAttr", SetLastError = true)]
        static extern int _getImageData(string path,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string schlagworte, [MarshalAs(UnmanagedType.AnsiBStr)] ref string kategorien, [MarshalAs(UnmanagedType.AnsiBStr)] ref string orte,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string personen, [MarshalAs(UnmanagedType.AnsiBStr)] ref string datmade, [MarshalAs(UnmanagedType.AnsiBStr)] ref string text, [MarshalAs(UnmanagedType.AnsiBStr)] ref string autor,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string kuenstler, [MarshalAs(UnmanagedType.AnsiBStr)] ref string kunstTitel, [MarshalAs(UnmanagedType.AnsiBStr)] ref string kunstDatum, [MarshalAs(UnmanagedType.AnsiBStr)] ref string einfuegeDatum,
        ref uint blitz, ref uint farbe, [MarshalAs(UnmanagedType.AnsiBStr)] ref string marke, [MarshalAs(UnmanagedType.AnsiBStr)] ref string modell, [MarshalAs(UnmanagedType.AnsiBStr)] ref string zeit, [MarshalAs(UnmanagedType.AnsiBStr)] ref string blende,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string fokus, [MarshalAs(UnmanagedType.AnsiBStr)] ref string belichtung, [MarshalAs(UnmanagedType.AnsiBStr)] ref string brennweite, [MarshalAs(UnmanagedType.AnsiBStr)] ref string extension,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string resolution, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcAutor, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCaption, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcInfos,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcAutorname, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcTitel, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcRights, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcSource,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcObjectname, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCity, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcState, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCounty,
        [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCode, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iptcCopyright, [MarshalAs(UnmanagedType.AnsiBStr)] ref string origfilename, [MarshalAs(UnmanagedType.AnsiBStr)] ref string iso,
        ref uint iptcUrgency, ref uint bytes, ref uint id, ref uint src, ref uint magAlb, ref uint diaBild, ref uint mark, ref uint order, ref uint countDoubletten, ref uint nIdWebuser, ref uint nIsRaw, ref uint idGroup, ref uint isSpecial,
        ref uint favorit, ref uint hasGpsData);

        /// <summary>
        /// Returns a centre point and a north-east and south-west corner for a named location, all
        /// as BSTR text.
        /// </summary>
        [DllImport(MiveniaDll, EntryPoint = "getLocationCoords", SetLastError = true)]
        static extern int _getLocationCoords(string locationName, [MarshalAs(UnmanagedType.AnsiBStr)] ref string centerLatitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string centerLongitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string centerAltitude,
            [MarshalAs(UnmanagedType.AnsiBStr)] ref string northEastLatitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string northEastLongitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string southWestLatitude, [MarshalAs(UnmanagedType.AnsiBStr)] ref string southWestLongitude);
        #endregion
    }
}
