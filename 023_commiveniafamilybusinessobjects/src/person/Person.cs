/*
 * Holds one person's identity, names, gender, living state, addresses and relatives, and builds
 * localized summary texts from them. The static constructor fetches a resource manager and a
 * person rules engine from the application's root services and registers the person rules in it.
 * Lebt and Age read the "Hoechstalter lebende Person" rule from that engine. Each name setter
 * captures Name before assigning, so PersonNameGeaendert receives the old name and fires only when
 * Name really changed. The static _eventsEnabled flag gates the PersonCreated,
 * PersonGeburtstagGeloescht, PersonNameGeaendert and PersonChanged raisers; the other raisers
 * ignore it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.@event;
using com.mivenia.family.businessobjects.person.gedcom;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.partners;
using com.mivenia.family.businessobjects.person.relations;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.framework.common;
using com.mivenia.framework.common.context;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;

namespace com.mivenia.family.businessobjects.person
{
	[Serializable]
	public partial class Person : SerializableObject, IComparable, IPerson, IPersonData, IImageProvider, INullable, ISerializable, IPersonRouting, IShortDisplay
	{
		#region KlassenVariablen
		/// <summary>
		/// Shared by all instances; most members wrap their body in a tracer created from this
		/// logger.
		/// </summary>
		public static ILogAdapter Logger = new LogAdapter(LogManager.GetLogger(typeof(Person)));
		public const string ContextRelationCheck = "relationCheck";
		/// <summary>
		/// Static, so one mode applies to every person; it is written only through the
		/// BirthNameMode setter and read by the Geburtsname fallback.
		/// </summary>
		private static BirthNameModeType _birthNameMode;
		private static readonly PersonSettings _settings = new PersonSettings();
		protected static IResourceManager ResourceManager;
		/// <summary>
		/// Checked by OnPersonCreated, OnPersonGeburtstagGeloescht, OnPersonNameGeaendert and
		/// OnPersonChange; OnPersonOrtAngelegt, OnPersonGeburtstagGespeichert and
		/// OnPersonRelationTouched fire regardless of it.
		/// </summary>
		private static bool _eventsEnabled = true;
		public static readonly IRulesEngine<IPerson> PersonRulesEngine;
		#endregion

		#region statische Methoden
		/// <summary>
		/// Calling any static member runs the static constructor once, so this empty method loads
		/// the services and rules before the first Person is used.
		/// </summary>
		public static void ForceInitialize() { }

		/// <summary>
		/// Order matters: the rules engine must be fetched before Rules.CollectPersonRules fills
		/// it, and ResourceManager must be set before any label is requested.
		/// </summary>
		static Person() {
			using (LogManager.GetTracer(Logger.Logger)) {
				ResourceManager = Application.Instanz.GetRootService<IResourceManager>();
				PersonRulesEngine = Application.Instanz.GetRootService<IRulesEngine<IPerson>>();
				Rules.CollectPersonRules(PersonRulesEngine);
			}
		}
		#endregion statische Methoden

		#region Attribute
		private Guid _id;
		/// <summary>
		/// Null means "not set explicitly", and the Lebt getter then computes the value from the
		/// death and birth events; any stored value overrides that computation.
		/// </summary>
		private bool? _lebt;
		private Gender _geschlecht;
		private Guid _fatherGuid;
		private Guid _motherGuid;
		private string _gedcomId;
		private PartnerInformations _partnerInfos = new PartnerInformations();
		private string _note;
		private string _namensVorsatz = "";
		private string _rufname = "";
		/// <summary>
		/// Filled only by the Vornamen setter, which clears and refills it; ListeVornamen hands out
		/// this same list without a copy.
		/// </summary>
		private readonly List<string> _listeVornamen = new List<string>();
		private string _spitzname = "";
		private string _nachname = "";
		private string _geburtsname = "";
		private string _namensZusatz = "";
		private readonly List<PersonAddress> _addressLocations = new List<PersonAddress>();
		private readonly List<IContact> _contactData = new List<IContact>();
		private readonly RelationEngine _relationEngine = new RelationEngine();
		private readonly List<PersonEvent> _personEvents = new List<PersonEvent>();
		private readonly List<Relationship> _relationships = new List<Relationship>();
		private readonly List<IPerson> _friends = new List<IPerson>();
		
		#endregion Attribute

		#region Konstruktoren
		public Person(string vorname, string name, Gender geschlecht) {
			using (LogManager.GetTracer(Logger.Logger)) {
				InitializePerson(vorname, name, geschlecht);
			}
		}

		public Person(string vorname, string name) {
			using (LogManager.GetTracer(Logger.Logger)) {
				InitializePerson(vorname, name, Gender.Unknown);
			}
		}

		public Person() {
			using (LogManager.GetTracer(Logger.Logger)) {
				InitializePerson("", "", Gender.Unknown);
			}
		}

		/// <summary>
		/// Vornamen runs before Nachname, and both setters may raise PersonNameGeaendert during
		/// construction. PersonCreated is raised last so handlers see the full name, and it is
		/// skipped entirely while the code runs in the TestImportContext context.
		/// </summary>
		private void InitializePerson(string vornamen, string name, Gender geschlecht) {
			using (LogManager.GetTracer(Logger.Logger)) {
				_id = Guid.NewGuid();
				GedcomId = UnknownGedcomId.Create();
				_geschlecht = geschlecht;
				Vornamen = vornamen;
				Nachname = name;
                if (!SimpleContext.InContextOf(TestImportContext))
                {
                    OnPersonCreated(this);
                }
			}
		}
		#endregion Konstruktoren

		#region public Methoden

        /// <summary>
        /// Adding a location id that is already in the list fails the assertion. GetPerson is set
        /// so the address can reach back to its owning person.
        /// </summary>
        public void AddAddressLocation(Guid locationId, string dateMovedIn) {
            using (LogManager.GetTracer(Logger.Logger)) {
                Assert.AssertFalse(_addressLocations.Any(addr => addr.LocationId == locationId), "Adresse schon in der Liste enthalten.");
                var pa = new PersonAddress(locationId, dateMovedIn);
                _addressLocations.Add(pa);
                pa.GetPerson = () => this;
            }
        }

		/// <summary>
		/// The assertion requires the id to be present; RemoveAll then drops every entry carrying
		/// it, duplicates included.
		/// </summary>
		public void RemoveAddressLocationId(Guid locationId) {
			using (LogManager.GetTracer(Logger.Logger)) {
                Assert.AssertTrue(_addressLocations.Any(loc => loc.LocationId == locationId), "locationId not assigned to person");
				_addressLocations.RemoveAll(loc => loc.LocationId == locationId);
			}
		}

		/// <summary>
		/// When removeGuid is found, only its id is replaced, so the existing entry keeps its
		/// move-in date and dateMovedIn is ignored. Otherwise addGuid is added as a new entry with
		/// dateMovedIn, subject to AddAddressLocation's duplicate assertion.
		/// </summary>
		public void ExchangeAddressId(Guid removeGuid, Guid addGuid, string dateMovedIn) {
			int index = _addressLocations.FindIndex(addr => addr.LocationId == removeGuid);
			if (index >= 0) {
				_addressLocations[index].LocationId = addGuid;
			} else {
				AddAddressLocation(addGuid, dateMovedIn);
			}
		}
		#endregion public - Methoden

		#region property
		/// <summary>
		/// nur für den Import von Testdaten - nicht langfristig 
		/// </summary>
		public static string TestImportContext { get; set; } = "TestImport";

		/// <summary>
		/// Write-only and case-sensitive: "Father" selects TakeFather and "None" selects TakeNone.
		/// Any other string, null included, falls to TakeMother.
		/// </summary>
		public static string BirthNameMode {
			set {
				switch (value) {
					case "Father" :
						_birthNameMode = BirthNameModeType.TakeFather;
						break;
					case "None" :
						_birthNameMode = BirthNameModeType.TakeNone;
						break;
					default :
						_birthNameMode = BirthNameModeType.TakeMother;
						break;
				}
			}
		}

		public static PersonSettings Settings {
			get { return _settings; }
		}

		/// <summary>
		/// The same pattern holds for all name setters: take the old Name, assign, then let
		/// OnPersonNameGeaendert compare it with the new Name.
		/// </summary>
		public string NamensVorsatz {
			get { return _namensVorsatz; }
			set {
				var nameAlt = Name;
				_namensVorsatz = value;
				OnPersonNameGeaendert(this, nameAlt);
			}
		}

		public string Rufname {
			get { return _rufname; }
			set {
				var nameAlt = Name;
				_rufname = value;
				OnPersonNameGeaendert(this, nameAlt);
			}
		}

		/// <summary>
		/// Empty unless there are at least two first names, e.g. "Anna Maria" gives "Anna" and
		/// "Anna" alone gives "".
		/// </summary>
		public string ExpliziterRufname {
			get {
				return _listeVornamen.Count > 1 ? Rufname : "";
			}
		}

		/// <summary>
		/// Skipping empty parts keeps entries such as the gap in "Anna,,Maria" out of the list.
		/// </summary>
		private void AddVorname(string s) {
			if (!string.IsNullOrEmpty(s)) {
				_listeVornamen.Add(s);
			}
		}

		/// <summary>
		/// With two or more entries, it joins them with single spaces in stored order. With one
		/// entry or none, it returns Rufname, which the Rufname setter can change independently of
		/// the list.
		/// </summary>
		public string Vornamen {
			get {
				string erg = "";
				if (_listeVornamen.Count > 1) {
					foreach (var vn in _listeVornamen) {
						erg = erg + " " + vn;
					}
				} else {
					erg = Rufname;
				}
				return erg.Trim();
			}
			// The value must not be null. A comma takes precedence over a space: "Anna Maria,
			// Luise" splits into "Anna Maria" and "Luise", and Rufname becomes "Anna Maria".
			// Rufname is assigned before the list is rebuilt, and only that assignment can raise a
			// name event, because Name uses Rufname and not the list.
			set {
				char separator = ' ';
				bool hasMultipleNames= false;
				if (value.Contains(",")) {
					separator = ',';
					hasMultipleNames= true;
				} else if (value.Contains(" ")) {
					separator = ' ';
					hasMultipleNames= true;
				}
				if (hasMultipleNames) {
					var alleVornamen = value.Split(separator);
					Rufname = alleVornamen[0].Trim();
					_listeVornamen.Clear();
					foreach (var vorname in alleVornamen) {
						AddVorname(vorname.Trim());
					}
				} else {
					Rufname = value.Trim();
					_listeVornamen.Clear();
					AddVorname(Rufname);
				}
			}
		}

		/// <summary>
		/// Cuts Rufname's length off the front of Vornamen, e.g. "Anna Maria Luise" with Rufname
		/// "Anna" gives "Maria Luise". This relies on Rufname being the first entry, as the
		/// Vornamen setter makes it.
		/// </summary>
		public string WeitereVornamen {
			get {
				string erg = Vornamen;
				if (ListeVornamen.Count > 1) {
					erg = erg.Substring(Rufname.Length).Trim();
				}
				return erg;
			}
		}

		public List<string> ListeVornamen {
			get { return _listeVornamen; }
			// nicht direkt ändern!
		}

		/// <summary>
		/// Name does not include Spitzname, so the comparison in OnPersonNameGeaendert finds no
		/// change and no event is raised here.
		/// </summary>
		public string Spitzname {
			get { return _spitzname; }
			set {
				var nameAlt = Name;
				_spitzname = value;
				OnPersonNameGeaendert(this, nameAlt);
			}
		}

		public string Nachname {
			get { return _nachname; }
			set {
				var nameAlt = Name;
				_nachname = value;
				OnPersonNameGeaendert(this, nameAlt);
			}
		}

		public string NamensZusatz {
			get { return _namensZusatz; }
			set {
				var nameAlt = Name;
				_namensZusatz = value;
				OnPersonNameGeaendert(this, nameAlt);
			}
		}

		/// <summary>
		/// Only the outer ends are trimmed. Vorsatz "von", Rufname "" and Nachname "Muster"
		/// therefore yield "von  Muster" with two spaces.
		/// </summary>
		public string Name {
			get { return (NamensVorsatz + " " + Rufname + " " + Nachname + " " + NamensZusatz).Trim(); }
		}

		/// <summary>
		/// An explicit value always wins, and setting it to null or "" turns the fallback back on.
		/// Otherwise a parent's surname is used only if the person has a marriage event and that
		/// parent exists with a different surname. For example, in TakeMother mode a married
		/// "Schmidt" whose mother is "Meier" gets "Meier"; all other cases yield "".
		/// </summary>
		public string Geburtsname {
			get {
				if (!string.IsNullOrEmpty(_geburtsname)) {
					return _geburtsname;
				}
				switch (_birthNameMode) {
					case BirthNameModeType.TakeMother :
						if (HasEventOfType(EventType.Marriage) && BiologicalMother != null && Nachname != BiologicalMother.Nachname) {
							return BiologicalMother.Nachname;
						}
						break;
					case BirthNameModeType.TakeFather :
						if (HasEventOfType(EventType.Marriage) && BiologicalFather != null && Nachname != BiologicalFather.Nachname) {
							return BiologicalFather.Nachname;
						}
						break;
					case BirthNameModeType.TakeNone :
						break;
					default :
						Logger.Error("unerwarteter case..." + _birthNameMode);
						break;
				}
				return string.Empty;
			}
			set { _geburtsname = value; }
		}

		public IEnumerable<Marriage> Marriages
		{
			// Events of type Marriage that are not Marriage instances are dropped by OfType.
			// Partnerships works the same way.
			get { return EventsOfType(EventType.Marriage).OfType<Marriage>(); }
		}

		public IEnumerable<Partnership> Partnerships 
		{
			get { return EventsOfType(EventType.Partnership).OfType<Partnership>(); }
		}

		public string ShortDisplay {
			get {
				// A placeholder label is returned as soon as Rufname or Nachname is empty, so
				// "Anna" without a surname still shows the label.
				if (string.IsNullOrEmpty(Rufname) || string.IsNullOrEmpty(Nachname)) {
					return ResourceManager.GetLabel("neue_person");
				}
				return string.Format("{0} {1}",Rufname, Nachname);
			}
		}

		public bool IsUnderAge {
			get {
                // An unknown age counts as adult; Age is also null above the maximum-age rule.
                // With a known age of 17 this returns true, and with 18 it returns false.
                if(!Age.HasValue) {
                    return false;
                }
                return Age.Value < 18;
			}
		}

		public bool IsTempPerson {
			get {
				// True only for the state the parameterless constructor leaves: unknown gender, no
				// first-name characters and no surname.
				return Geschlecht == Gender.Unknown &&
				       !Vornamen.Any() &&
				       String.IsNullOrEmpty(Nachname);
			}
		}

		// 15.01.14 -> falsches Geschlecht wegen alter Gedcom File, daher geht es jetzt beim Import
		public Gender Geschlecht {
			get {
				return _geschlecht;
			}
			// Assigning the current gender returns early and raises nothing. Name does not depend
			// on gender, so the name event compares equal and stays silent; only PersonChanged can
			// fire.
			set {
				if(_geschlecht == value) {
					return;
				}
				_geschlecht = value;
				OnPersonChange();
				OnPersonNameGeaendert(this, Name);
			}
		}
		// 15.01.14 <-

		/// <summary>
		/// sollte von extern nicht mehr gesetzt weden, statt dessen den vorhandensein des Todesdatums setzen
		/// </summary>
		public System.Nullable<bool> Lebt {
			get {
				// 02.08.12 wenn wir das Getter immer nur nullable berechnen, braucht er auch kein Setter
				// aber vielleicht einen Flag ob der Benutzer den Wert explizit setzen will oder die Berechnung überschreiben??
				if(!_lebt.HasValue){
					bool? lebt = null;
					if(Death != null) {
						lebt = false;
					} else if (Birth.HasDate()) {
						lebt = this.Age.HasValue && this.Age < PersonRulesEngine.Rule("Hoechstalter lebende Person").GetIntLimit();
					}
					return lebt;
				}
				return _lebt;
			}
			set {
				if(_lebt == value){
					return;
				}
				// Only a switch from an explicitly stored false to true removes the death event. A
				// false that was merely computed from Death is not stored here, so it does not
				// trigger this removal.
				if(_lebt.HasValue && !_lebt.Value && value.HasValue && value.Value){
					IPersonEvent deathEvent = PersonEventManagement.EventOfType(this,EventType.Death);
					if(deathEvent != null){
						RemovePersonEvent(deathEvent);
					}
				}
				_lebt = value;
				OnPersonChange();
				OnPersonNameGeaendert(this, Name);
			}
		}

		/// <summary>
		/// An unknown Lebt counts as not deceased. The setter stores an explicit value, which then
		/// overrides the computed Lebt.
		/// </summary>
		public bool IstVerstorben {
			get { return Lebt.HasValue ? !Lebt.Value : false; }
			set {
					Lebt = !value;
			}
		}

		/// <summary>
		/// Counts years from the birth date to today, or to the death date when there is one.
		/// Without a birth date the result is null. When the rule is enabled, an age above the
		/// limit is also discarded as null, while an age exactly at the limit is kept because of
		/// the strict &gt;.
		/// </summary>
		public int? Age {
			get {
				int? erg = null;
				if(Birth.HasDate()) {
					erg = Death == null ? Birth.YearsSince() : Death.YearsBetween(Birth);
					if(erg.HasValue && PersonRulesEngine.Enabled("Hoechstalter lebende Person") ){
						var age = erg.Value;
						if(age > PersonRulesEngine.Rule("Hoechstalter lebende Person").GetIntLimit()) {
							erg = null;
						}
					}
				}
				return erg;
			}
		}

		#region Beziehungen

		/// <summary>
		/// Counts daughters and sons by role (Kind.Objekt and StiefKindObjekt). When both step
		/// counts equal the own counts, step labels are used. When Kinder holds exactly one entry,
		/// the singular label plus that child's name is returned, with the surname shown only if it
		/// differs from this person's. For example, two step sons and no daughters give "2 "
		/// followed by the stiefsoehne label.
		/// </summary>
		public string KinderAngabe {
			get {
				var tKinder = FindRelativesWithRole(Kind.Objekt, Gender.Female).Persons();
				var sKinder = FindRelativesWithRole(Kind.Objekt, Gender.Male).Persons();
				var tStiefKinder = FindRelativesWithRole(Kind.StiefKindObjekt, Gender.Female).Persons();
				var sStiefKinder = FindRelativesWithRole(Kind.StiefKindObjekt, Gender.Male).Persons();
				int countTStiefKinder = tStiefKinder.Count();
				int countSStiefKinder = sStiefKinder.Count();
				int countTKinder = tKinder.Count();
				int countSKinder = sKinder.Count();

				string name = string.Empty;
				bool backFill = false;
				if(Kinder.Count == 1){
					name = Kinder[0].Relative.Nachname != Nachname ? Kinder[0].Relative.Name : Kinder[0].Relative.Rufname;
					backFill = true;
				}
				if (countSKinder == 0 && countTKinder == 0) {
					Logger.Debug("Kinderangabe zu '" + Name + "' - keine Kinder.");
					return ResourceManager.GetLabel("keine_kinder");
				}
				if (countTStiefKinder == countTKinder && countSStiefKinder == countSKinder) {
					if (countTStiefKinder == 0) {
						Logger.Debug("Kinderangabe zu '" + Name + "' - " + countSStiefKinder + " Stiefsöhne.");
						if(!backFill){	// bis jetzt mit return behandelt - erst 2 und dann 1 .... urgs!
							return countSStiefKinder + " " + ResourceManager.GetLabel("stiefsoehne");
						}
						return ResourceManager.GetLabel("einen_stiefsohn") + " (" + name + ")";
					}
					if (countSStiefKinder == 0) {
						Logger.Debug("Kinderangabe zu '" + Name + "' - " + countTStiefKinder + " Stieftöchter.");
						if(!backFill){
							return countTStiefKinder + " " + ResourceManager.GetLabel("stieftoechter");
						}
						return ResourceManager.GetLabel("eine_stieftochter") + " (" + name + ")";
					}
					int lStiefkinder = countSStiefKinder + countTStiefKinder;
					Logger.Debug("Kinderangabe zu '" + Name + "' - " + lStiefkinder + " Stiefkinder.");
					if(!backFill){
						return lStiefkinder + " " + ResourceManager.GetLabel("stiefkinder");
					}
					return ResourceManager.GetLabel("ein_stiefkind") + " (" + name + ")";
				}
				if (countTKinder == 0) {
					Logger.Debug("Kinderangabe zu '" + Name + "' - " + countSKinder + " Söhne.");
					if(!backFill){
						return countSKinder + " " + ResourceManager.GetLabel("soehne");
					}
					return ResourceManager.GetLabel("einen_sohn") + " (" + name + ")";
				}
				if (countSKinder == 0) {
					Logger.Debug("Kinderangabe zu '" + Name + "' - " + countTKinder + " Töchter.");
					if(!backFill){
						return countTKinder + " " + ResourceManager.GetLabel("toechter");
					}
					return ResourceManager.GetLabel("eine_tochter") + " (" + name + ")";
				}
				int lKinder = countSKinder + countTKinder;
				Logger.Debug("Kinderangabe zu '" + Name + "' - " + lKinder + " Kinder.");
				if(!backFill){
					return lKinder + " " + ResourceManager.GetLabel("kinder");
				}
				return ResourceManager.GetLabel("ein_kind") + " (" + name + ")";

			}
		}

		/// <summary>
		/// Full siblings are the GeschwisterObjekt count minus the half and step counts of the same
		/// gender. For example, three sisters of which one is a half sister give the
		/// eine_halbschwester label followed by "2" and the schwestern label. Sisters are listed
		/// step, half, full and brothers half, step, full. A single sibling's name is appended in
		/// parentheses.
		/// </summary>
		public string GeschwisterAngabe {
			get {
				var fowlGeschwister = FindRelativesWithRole(Geschwister.GeschwisterObjekt, Gender.Female).Persons();
				var fowlHalbGeschwister = FindRelativesWithRole(Geschwister.HalbGeschwisterObjekt, Gender.Female).Persons();
				var fowlStiefGeschwister = FindRelativesWithRole(Geschwister.StiefGeschwisterObjekt, Gender.Female).Persons();
				var maleGeschwister = FindRelativesWithRole(Geschwister.GeschwisterObjekt, Gender.Male).Persons();
				var maleHalbGeschwister = FindRelativesWithRole(Geschwister.HalbGeschwisterObjekt, Gender.Male).Persons();
				var maleStiefGeschwister = FindRelativesWithRole(Geschwister.StiefGeschwisterObjekt, Gender.Male).Persons();
				int countFStiefG = fowlStiefGeschwister.Count();
				int countFHalbG = fowlHalbGeschwister.Count();
				int countFG = fowlGeschwister.Count() - countFStiefG - countFHalbG;
				int countMStiefG = maleStiefGeschwister.Count();
				int countMHalbG = maleHalbGeschwister.Count();
				int countMG = maleGeschwister.Count() - countMStiefG - countMHalbG;
				if (countMG + countMHalbG + countMStiefG + countFG + countFHalbG + countFStiefG == 0) {
					Logger.Debug("Geschwisterangabe zu '" + Name + "' - keine Geschwister.");
					return ResourceManager.GetLabel("keine_geschwister");
				}
				string erg = "";
				if (countFStiefG > 0) {
					erg += (countFStiefG > 1 ? countFStiefG + " " + ResourceManager.GetLabel("stiefschwestern") + " " : ResourceManager.GetLabel("eine_stiefschwester") + " ");
				}
				if (countFHalbG > 0) {
					erg += (countFHalbG > 1 ? countFHalbG + " " + ResourceManager.GetLabel("halbschwestern") + " " : ResourceManager.GetLabel("eine_halbschwester") + " ");
				}
				if (countFG > 0) {
					erg += (countFG > 1 ? countFG + " " + ResourceManager.GetLabel("schwestern") + " " : ResourceManager.GetLabel("eine_schwester") + " ");
				}
				if (countMHalbG > 0) {
					erg += (countMHalbG > 1 ? countMHalbG + " " + ResourceManager.GetLabel("halbbrueder") + " " : ResourceManager.GetLabel("einen_halbbruder") + " ");
				}
				if (countMStiefG > 0) {
					erg += (countMStiefG > 1 ? countMStiefG + " " + ResourceManager.GetLabel("stiefbrueder") + " " : ResourceManager.GetLabel("einen_stiefbruder") + " ");
				}
				if (countMG > 0) {
					erg += (countMG > 1 ? countMG + " " + ResourceManager.GetLabel("brueder") + " " : ResourceManager.GetLabel("einen_bruder") + " ");
				}
				erg = erg.Trim();
				if(AllSiblings.Count == 1){
					Person tmpGeschwister = AllSiblings[0].Relative;
					string tmp = tmpGeschwister.Nachname != Nachname ? tmpGeschwister.Name : tmpGeschwister.Rufname;
					erg = erg + " (" + tmp+ ")";
				}
				Logger.Debug("Geschwisterangabe zu '" + Name + "' - " + erg);
				return erg;
			}
		}

		/// <summary>
		/// Takes the first partner whose role is a PartnerBase and who IsActivePartner reports as
		/// active. Without one, the kein_partner label is returned.
		/// </summary>
		public string PartnerDescription {
			get {
				string erg =
					Partner.Where(p => p.Role is PartnerBase && IsActivePartner(p.Relative))
						.Select(partner => partner.Relative.Name)
						.FirstOrDefault();
				if (string.IsNullOrEmpty(erg)) {
					erg = ResourceManager.GetLabel("kein_partner");
				}
				erg = erg.Trim();
				Logger.Debug("Partmerangabe zu '" + Name + "' - " + erg);
				return erg.Trim();
			}
		}

		/// <summary>
		/// The first active partner in Partner order wins. Otherwise the first inactive partner's
		/// name is returned with a literal, non-localized "(Ex-Partner)" suffix, and the
		/// kein_partner label is used only when there are no partners at all.
		/// </summary>
		public string BestPartner {
			get {
				string exPartnerName = string.Empty;
				foreach (var partnerRelationship in Partner.Where(p => p.Role is PartnerBase)) {
					if (IsActivePartner(partnerRelationship.Relative)) {
						string name = partnerRelationship.Relative.Name.Trim();
						Logger.Debug("Partnerangabe zu '" + Name + "' - " + name);
						return name;
					} else {
						if (exPartnerName.Length == 0) {
							exPartnerName = partnerRelationship.Relative.Name.Trim();
						}
					}
				}
				if (!string.IsNullOrEmpty(exPartnerName)) { 
					return String.Format("{0} (Ex-Partner)",exPartnerName);
				}
				return ResourceManager.GetLabel("kein_partner");
			}
		}

		#endregion Beziehungen

		#endregion property

		#region events setzen
        /// <summary>
		/// löst einen unbedingten PersonCreated Event aus - ohne Plausibilitäsprüfungen
		/// </summary>
		public static event PersonCreated PersonCreated;
		private static void OnPersonCreated(Person person) {
			if (PersonCreated != null && _eventsEnabled) {
				PersonCreated(person);
			}
		}
		public static event PersonOrtAngelegt PersonOrtAngelegt;
		/// <summary>
		/// Public and ungated, so callers outside the class can raise it even while events are
		/// disabled.
		/// </summary>
		public static void OnPersonOrtAngelegt(MoveToPlace ort, Person person) {
			if (PersonOrtAngelegt != null) {
				PersonOrtAngelegt(ort, person);
			}
		}
		public static event PersonGeburtstagAenderung PersonGeburtstagGespeichert;
		internal static void OnPersonGeburtstagGespeichert(DateTime geburtstag, Person person) {
			if (PersonGeburtstagGespeichert != null) {
				PersonGeburtstagGespeichert(geburtstag, person);
			}
		}
        public static event PersonGeburtstagAenderung PersonGeburtstagGeloescht;
		internal static void OnPersonGeburtstagGeloescht(DateTime geburtstag, Person person) {
            if (PersonGeburtstagGeloescht != null && _eventsEnabled) {
				PersonGeburtstagGeloescht(geburtstag, person);
			}
		}
        public static event PersonNameGeaendert PersonNameGeaendert;
		/// <summary>
		/// Fires only when Name differs from nameAlt. nameAlt must not be null, which holds here
		/// because Name is a string concatenation and never null.
		/// </summary>
		public static void OnPersonNameGeaendert(Person person, string nameAlt) {
			if (PersonNameGeaendert != null && _eventsEnabled && !nameAlt.Equals(person.Name)) {
				PersonNameGeaendert(person, nameAlt);
			}
		}
		public event PersonChange PersonChanged;
		/// <summary>
		/// Persons without both a first name and a surname never raise PersonChanged, so a freshly
		/// created empty person stays silent.
		/// </summary>
		public void OnPersonChange() {
			if (PersonChanged != null && _eventsEnabled && !string.IsNullOrEmpty(Vornamen) && !string.IsNullOrEmpty(Nachname)) {
				PersonChanged(this);
			}
		}
		public event PersonChange PersonRelationTouched;
        /// <summary>
        /// Instance event, and unlike the name and change events it does not check _eventsEnabled.
        /// </summary>
        private void OnPersonRelationTouched() {
			if (PersonRelationTouched != null) {
				PersonRelationTouched(this);
			}
		}

		#endregion

		#region Person-Events

		public static event Action<IPerson, IPersonEvent> PersonEventAdded;
		public event Action<IPerson, IPersonEvent, IEventTime, IEventTime> EventDateChange;
		/// <summary>
		/// Reports the person, the changed event and its old and new time to the instance's
		/// subscribers.
		/// </summary>
		private void OnEventDateChange(IPersonEvent personEvent, IEventTime fromDate, IEventTime toDate) {
			if (EventDateChange != null) {
				EventDateChange(this, personEvent, fromDate, toDate);
			}
		}

		#endregion Person-Events

		#region relationship Events

		public static event Action<IPerson, Relationship> RelationshipAdded;
		public static event Action<IPerson, Relationship> RelationshipRemoving;

		#endregion

	}
}
