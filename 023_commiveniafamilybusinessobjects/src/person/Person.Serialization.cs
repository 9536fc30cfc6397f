/*
 * Handles a Person's serialized form and the upkeep of its relationships. The properties at the
 * top turn the person's relationships into maps from relative to relation attributes for routing.
 * IsEqualTo compares two people by their relationships and core fields, and reports the first
 * difference it finds. The nested RelationEngine adds a relationship through a shared controller,
 * runs plausibility checks and then fires a backlink delegate for the reverse direction.
 * Attributes, Nodes and CreateFor tell the serializer how to read and write each field and child
 * list, and AfterLoad then reattaches every loaded relationship to this person.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.mivenia.family.businessobjects.assertions;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.@event;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.partners;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person
{
  public partial class Person : SerializableObject, IComparable, interfaces.IPerson, IPersonData, IImageProvider, INullable, IPersonRouting, IShortDisplay
  {

    #region Properties

    /// <summary>
    /// Returns Name unchanged and adds no formatting of its own.
    /// </summary>
    public string DisplayingName
    {
        get
        {
            return Name;
        }
    }

    /// <summary>
    /// Only Gender.Male gives true, so every other Geschlecht value counts as not male.
    /// </summary>
    public bool IsMale
    {
        get
        {
            return Geschlecht == Gender.Male;
        }
    }

    /// <summary>
    /// Maps each parent relationship's relative to its role attributes. ToDictionary throws
    /// ArgumentException if the same relative appears in two entries.
    /// </summary>
    public IDictionary<IPersonRouting, RelationAttributes> Parents { get { return Eltern.ToDictionary(p=>(IPersonRouting)p.Relative, p=>p.Role.RoleAttributes); } }

    /// <summary>
    /// Same shape as Parents, built from Kinder, and it throws the same way if a child is listed
    /// twice.
    /// </summary>
    public IDictionary<IPersonRouting, RelationAttributes> Children { get { return Kinder.ToDictionary(p=>(IPersonRouting)p.Relative, p=>p.Role.RoleAttributes); } }

    /// <summary>
    /// Built from AllSiblings, so a sibling listed under more than one role would make ToDictionary
    /// throw.
    /// </summary>
    public IDictionary<IPersonRouting, RelationAttributes> Siblings { get { return AllSiblings.ToDictionary(p=>(IPersonRouting)p.Relative, p=>p.Role.RoleAttributes); } }

    /// <summary>
    /// A partner gets RelationAttributes.None() when the relative's CurrentPartner is this
    /// relationship's ego, and Ex() otherwise. For example, if A lists B and B.CurrentPartner is A,
    /// then B maps to None; if B.CurrentPartner is C, then B maps to Ex.
    /// </summary>
    public IDictionary<IPersonRouting, RelationAttributes> Partners { get { return Partner.ToDictionary(p=>(IPersonRouting)p.Relative, p=>(p.Ego == p.Relative.CurrentPartner) ? RelationAttributes.None() : RelationAttributes.Ex()); } }

    /// <summary>
    /// OfType keeps only friends that implement IPersonRouting and drops null entries.
    /// </summary>
    public IEnumerable<IPersonRouting> Friends { get { return Freunde.OfType<IPersonRouting>(); } }

    #endregion Properties

    #region Methods

    #region Comparable<IPerson>

    /// <summary>
    /// Zwei Personen sind gleich wenn Sie von allen anderen Personen die gleiche Relation haben.
    /// Default Object.IEquals prüft nur auf Referenz-Gleichheit.
    /// </summary>
    /// <param name="obj">The obj to compare.</param>
    /// <returns></returns>
    public bool IsEqualTo(object obj, out string unterschied)
    {
      // Every exit sets unterschied. It stays empty only on success; on failure it holds a
      // readable reason for the first mismatch.
      using (LogManager.GetTracer(Logger.Logger))
      {
        unterschied = String.Empty;

        if (obj == null)
        {
          unterschied = "Vergleichsobjekt ist null";
          return false;
        }

        if (Object.ReferenceEquals(this, obj))
        {
          return true;
        }

        // A non-null object that is not a Person fails here rather than throwing.
        var other = obj as Person;

        if (other == null)
        {
          unterschied = "Vergleichsobjekt ist keine Person";
          return false;
        }

        // Only this person's relationships are walked. For each one, the matching relationship on
        // other is found by the relative's name and checked field by field, and the first mismatch
        // ends the comparison.
        foreach (Relationship v in Relationships)
        {
          // Matching is by Name, not by object identity, so two separately loaded trees with the
          // same names can compare equal.
          var familienverhaeltnis = other.FindeVerwandschaftZu(v.Relative.Name);
          if (familienverhaeltnis == null)
          {
            unterschied = "Verwandschaft des Vergleichsobjektes zu " + v.Relative.Name + " ist null";
            return false;
          }

          if (!v.RelationDescription.Short.Equals(familienverhaeltnis.RelationDescription.Short))
          {
            unterschied = "Verwandschaftsbeziehung des Vergleichsobjektes zu " + v.Relative.Name + " ist " + familienverhaeltnis.RelationDescription.Short + " statt " + v.RelationDescription.Short;
            return false;
          }

          if (v.RoleAsString != familienverhaeltnis.RoleAsString)
          {
            unterschied = "Verwandschaftsrolle des Vergleichsobjektes zu " + v.Relative.Name + " ist " + familienverhaeltnis.RoleAsString + " statt " + v.RoleAsString;
            return false;
          }

          // Relative and ego are compared by their ToString text, so distinct instances with
          // identical text pass.
          if (v.Relative.ToString() != familienverhaeltnis.Relative.ToString())
          {
            unterschied = "Verwandschaft des Vergleichsobjektes zu " + v.Relative.Name + " ist " + familienverhaeltnis.Relative + " statt " + v.Relative;
            return false;
          }

          if (v.Ego.ToString() != familienverhaeltnis.Ego.ToString())
          {
            unterschied = "Verwandschaft der Ausgangsperson des Vergleichsobjektes zu " + v.Relative.Name + " ist " + familienverhaeltnis.Ego + " statt " + v.Ego;
            return false;
          }

          var alter = v.Age;
          if (!alter.Equals(familienverhaeltnis.Age))
          {
            unterschied = "VW Alter ist " + familienverhaeltnis.Age + " statt " + v.Age;
            return false;
          }

          if (!v.Alive.Equals(familienverhaeltnis.Alive))
          {
            unterschied = "VW Lebt ist " + familienverhaeltnis.Alive + " statt " + v.Alive;
            return false;
          }
        }

        // The name checks use string equality, which is ordinal and case-sensitive.
        if (Vornamen != other.Vornamen)
        {
          unterschied = "Vornamen ist " + other.Vornamen + " statt " + Vornamen;
          return false;
        }

        if (Nachname != other.Nachname)
        {
          unterschied = "Nachname ist " + other.Nachname + " statt " + Nachname;
          return false;
        }

        // Two missing addresses pass and one missing address fails. When both exist, only
        // LocationId is compared.
        if (PrimaryAddress == null != (other.PrimaryAddress == null) || (PrimaryAddress != null && other.PrimaryAddress != null && (PrimaryAddress.LocationId != other.PrimaryAddress.LocationId)))
        {
          unterschied = "Adressen sind unterschiedlich";
          return false;
        }

        if (Altersangabe != other.Altersangabe)
        {
          unterschied = "Altersangabe " + other.Altersangabe + " statt " + Altersangabe;
          return false;
        }

        // Lifted int? comparison: null against null is equal, while null against 42 counts as
        // different.
        int? a = Age;

        if (a != other.Age)
        {
          // InvariantCulture keeps the number text independent of the current culture.
          string erstes_alter = (Age == null) ? "null" : Age.Value.ToString(CultureInfo.InvariantCulture);

          string anderes_alter = (other.Age == null) ? "null" : other.Age.Value.ToString(CultureInfo.InvariantCulture);

          unterschied = "Alter ist " + anderes_alter + " statt " + erstes_alter;
          return false;
        }

        return true;
      }
    }

    #endregion Comparable<IPerson>

    /// <summary>
    /// Does nothing for an empty location name or a name that already exists among the move events.
    /// Otherwise it only raises OnPersonOrtAngelegt and stores nothing itself.
    /// </summary>
    private void AddMoveToPlace(MoveToPlace ort)
    {
      using (LogManager.GetTracer(Logger.Logger))
      {
        if (!String.IsNullOrEmpty(ort.LocationName) && !MoveToPlaceExists(ort))
        {
          OnPersonOrtAngelegt(ort, this);
        }
      }
    }

    /// <summary>
    /// Lazily filters the person's events down to MoveToPlace entries, so each enumeration reads
    /// the current list.
    /// </summary>
    private IEnumerable<MoveToPlace> MoveToPlaces()
    {
      return _personEvents.OfType<MoveToPlace>();
    }

    /// <summary>
    /// Runs only for a Kind role that is not a step-child. If no
    /// IBusinessobjectStatusFacility&lt;IPerson&gt; root service is registered, no rule is
    /// validated.
    /// </summary>
    private void PruefungAlterEltern(RoleOfRelationship rolle)
    {
      using (LogManager.GetTracer(Logger.Logger))
      {
        if (!(rolle is Kind)) return;
        if (((Kind) rolle).IstStiefKind) return; //Stiefkinder werden nicht von allen möglichen Eltern abgeleitet und haben deswegen Probleme mit dem Alter

        var svc = Application.Instanz.GetRootService<IBusinessobjectStatusFacility<IPerson>>();
        if (svc != null)
        {
          // The three rules are looked up by name and validated against this person in a fixed
          // order.
          PersonRulesEngine.Rule("Mindestalter Eltern").Validate(svc, this);
          PersonRulesEngine.Rule("Hoechstalter Vater").Validate(svc, this);
          PersonRulesEngine.Rule("Hoechstalter Mutter").Validate(svc, this);
        }
      }
    }

    /// <summary>
    /// Prüft gemeinsame Eltern bei Geschwistern der Angabe-Personen
    /// </summary>
    private void PruefungGeschwisternUndEltern(IPersonData verwandter, RoleOfRelationship rolle)
    {
      // Only full siblings are checked. Half siblings share just one parent and step siblings
      // share none, so comparing both parents would warn wrongly.
      using (LogManager.GetTracer(Logger.Logger))
      {
        var info = rolle as Geschwister;
        if (info == null) return;
        if (info.IstStiefGeschwister || info.IstHalbGeschwister) return;

        var m = BiologicalMother;
        var vm = verwandter.BiologicalMother;
        // Parents are compared by reference, and only when both sides are known. A mismatch is
        // logged as a warning; the relationship is not rejected.
        if (m != null && vm != null && m != vm)
        {
          Logger.WarnFormat(
            "Die Mutter {0} des angegebenen Geschwisters {1} ist nicht plausibel zur eigenen Mutter {2}", 
            vm.Name,
            verwandter.Name,
            m.Name);
        }

        var f = BiologicalFather;
        var vf = verwandter.BiologicalFather;
        if (f != null && vf != null && f != vf)
        {
          Logger.WarnFormat(
            "Der Vater {0} des angegebenen Geschwisters {1} ist nicht plausibel zum eigenen Vater {2}",
            vf.Name,
            verwandter.Name,
            f.Name);
        }
      }
    } /* PruefungGeschwisternUndEltern(IPersonData, RoleOfRelationship) */

    /// <summary>
    /// Linear scan by exact LocationName. An empty or null name always gives false, even if such
    /// events exist.
    /// </summary>
    private bool MoveToPlaceExists(PersonEvent movingToPlace)
    {
      using (LogManager.GetTracer(Logger.Logger))
      {
        if (!String.IsNullOrEmpty(movingToPlace.LocationName))
        {
          foreach (MoveToPlace ort in MoveToPlaces())
          {
            if (ort.LocationName == movingToPlace.LocationName)
            {
              return true;
            }
          }
        }

        return false;
      }
    }

    #region AssertValid

    /// <summary>
    /// Runs every registered person assertion against this person in turn. What a failed assertion
    /// does is up to the assertion itself.
    /// </summary>
    internal void AssertValid()
    {
      using (LogManager.GetTracer(Logger.Logger))
      {
        foreach (var assertion in assertions.Assertions.PersonAssertions())
        {
          assertion.Assert(this);
        }
      }
    }

    #endregion AssertValid

    public partial class RelationEngine
    {
    #region Fields

    //Beide können ohne Mehrfachdefinition des Singletons modifiziert werden
    private static readonly RelationController ControllerAddRelations = new RelationController();
    /// <summary>
    /// Both controllers are static, so every AddRelative call on any instance shares the same add
    /// controller state.
    /// </summary>
    private static readonly RelationController ControllerRemoveRelations = new RelationController();

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Sets the same defaults as InitForTest. It also subscribes the child-birth calculation to
    /// Person's static relationship and birthday events once, so those handlers run for every
    /// person.
    /// </summary>
    static RelationEngine()
    {
      FastRelations = false;
      PlausiChecks = true;
      Update = false;

      Person.RelationshipAdded += com.mivenia.family.businessobjects.person.verwandschaft.kinder.BirthOfChildCalculation.RelationshipAdded;
      Person.RelationshipRemoving += com.mivenia.family.businessobjects.person.verwandschaft.kinder.BirthOfChildCalculation.RelationshipRemoving;
      PersonGeburtstagGespeichert += com.mivenia.family.businessobjects.person.verwandschaft.kinder.BirthOfChildCalculation.BirthdayDefined;
      PersonGeburtstagGeloescht += com.mivenia.family.businessobjects.person.verwandschaft.kinder.BirthOfChildCalculation.BirthdayRemoved;
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// When true, AddRelative returns right away for a pair that is already related, instead of
    /// rebuilding the relationship.
    /// </summary>
    public static bool FastRelations { get; set; }

    /// <summary>
    /// Gates the parent-age rules and the sibling-parent warnings in AddRelative.
    /// </summary>
    public static bool PlausiChecks { get; set; }

    /// <summary>
    /// When true, AddRelative writes a relationship only when it replaces an existing one, and it
    /// skips the partner and backlink steps.
    /// </summary>
    public static bool Update { get; set; }

    public static ICommonChildren CommonChildren { get; set; }

    #endregion Properties

    /// <summary>
    /// Restores the three flags to their static-constructor defaults. CommonChildren is left as it
    /// is.
    /// </summary>
    internal static void InitForTest()
    {
      FastRelations = false;
      PlausiChecks = true;
      Update = false;
    }

    /// <summary>
    /// The message is formatted first, and AssertionContext decides from that exact text whether it
    /// is suppressed, so the same format with different arguments is judged separately.
    /// </summary>
    private static void WarnFormatOnce(string message, params object[] args)
    {
      if (!AssertionContext<IPerson>.Suppressed(String.Format(message, args)))
      {
        Logger.WarnFormat(message, args);
      }
    }

    /// <summary>
    /// Collapses any parent, sibling or child role to the shared base instance of its kind, for
    /// example a step-father role to Eltern.Objekt. All other roles are returned unchanged.
    /// </summary>
    private static RoleOfRelationship BasicRole(RoleOfRelationship role)
    {
      using (LogManager.GetTracer(Logger.Logger))
      {
        if (role is Eltern)
        {
          return verwandschaft.eltern.Eltern.Objekt;
        }
        if (role is Geschwister)
        {
          return Geschwister.GeschwisterObjekt;
        }
        if (role is Kind)
        {
          return Kind.Objekt;
        }

        return role;
      }
    }

    /// <summary>
    /// A null role, or a role that is none of the three kinds, gives false.
    /// </summary>
    public bool IstStief(RoleOfRelationship role)
    {
      Eltern eltern = role as Eltern;
      if (eltern != null) return eltern.IstStiefEltern;
      Kind kind = role as Kind;
      if (kind != null) return kind.IstStiefKind;
      Geschwister geschwister = role as Geschwister;
      return geschwister != null && geschwister.IstStiefGeschwister;
    }

    /// <summary>
    /// Only sibling roles can be half, so every other role gives false.
    /// </summary>
    public bool IstHalb(RoleOfRelationship p)
    {
      Geschwister geschwister = p as Geschwister;
      return geschwister != null && geschwister.IstHalbGeschwister;
    }

    /// <summary>
    /// Liefert die Verwandtschaftsrolle der Ausgangsperson gegenüber der anderen Person.
    /// Gibt null falls ego in keiner Verwandtschaftsbeziehung zu verwandter steht.
    /// </summary>
    public RoleOfRelationship Verwandtschaftsrolle(IPersonData ego, IPerson verwandter)
    {
      // Returns the role of the first of ego's relationships whose Relative is the same reference
      // as verwandter. Only verwandter is asserted non-null.
      using (LogManager.GetTracer(Logger.Logger))
      {
        Assert.AssertNotNull(verwandter, "AssertNotNull verwandter");

        foreach (var verwVerhaeltnis in ego.Relationships)
        {
          if (verwVerhaeltnis.Relative == verwandter)
          {
            return verwVerhaeltnis.Role;
          }
        }

        return null; //if ego and other are not related
      }
    }

    /// <summary>
    /// Ego ist Kind oder Enkel von verwandter.
    /// Verwandter ist Bruder im Geiste.
    /// Neu: Rückwärtsbeziehung, Ego ist nun Vater/Mutter/Großeltern. Verwandter wird davon nicht berührt.
    /// Die Rückwärtsbeziehung wird nicht automatisch belegt wegen Mehrdeutigkeitsproblemen;
    /// ob jemand einen Stiefvater hat oder der Vater nochmal geheiratet hat und Stiefkinder hat.
    /// Die Rückwärtsbeziehung ist nicht mehr typsensitiv zum von ego angegebenen Bezug.
    /// </summary>
    public bool AddRelative(IPerson ego, IPerson verwandter, RoleOfRelationship rolle = null)
    {
      using (LogManager.GetTracer(Logger.Logger))
      {
        Person egop = ego as Person;
        Person verwandtp = verwandter as Person;

        Assert.AssertNotNull(egop, "ego");
        Assert.AssertNotNull(verwandtp, "verwandter");

        // Guards against cycles: a descendant cannot become a (grand)parent. The check runs before
        // the controller is touched, so no Finish is needed on this exit.
        if (rolle is Eltern || rolle is Grosseltern)
        {
          if (ego.IsDescendantOf(verwandter))
          {
            Logger.Warn("Es kann kein Nachkomme als (Groß-)Elternteil definiert werden");
            return false;
          }
        }
        // The mirror rule: an ancestor cannot become a child or grandchild.
        if (rolle is Kind || rolle is Enkelkind)
        {
          if (ego.IsAncestorOf(verwandter))
          {
            Logger.Warn("Es kann kein Vorfahre als Kind oder Enkel definiert werden");
            return false;
          }
        }

        // If the shared add controller refuses the pair, nothing changes. Every later exit calls
        // Finish for the same pair, so Process and Finish bracket the work.
        if (egop == null || verwandtp == null || !ControllerAddRelations.Process(egop, verwandtp)) return false;
        bool updating = false;

        /*
         * New Relationship direction for the calculations
         */

        RelationRoleContext backlinkContext;
        RelationBacklinkDelegate backlinkdelegate;
        /*
         * Step 1:
         * If rolle is null then a basic role could be defined
         * either by infer from the target person or from the present relationship (nur Eltern!; "ego"-Basis).
         */
        RoleOfRelationship role = rolle;
        // With no role given, an existing relationship must be present. Its role is made concrete
        // and then reduced to a basic role, and the backlink outputs of this first pass are
        // discarded.
        if (rolle == null)
        {
          Relationship present = ego.FindRelationshipWith(verwandter);
          Assert.AssertNotNull(present, "verwandschaft darf bei Update nicht null sein");
          RelationRoleContext backlinkNull;
          RelationBacklinkDelegate backlinkdelegateNull;
          role = BasicRole(VerwandschaftsrolleKonkretisieren(ego, verwandter, present.Role,
            out backlinkNull, out backlinkdelegateNull));
        }

        /*
         * Step 2:
         * Specify role and define the back-linked context and its calculation logic
         */
        rolle = VerwandschaftsrolleKonkretisieren(ego, verwandter, role, out backlinkContext, out backlinkdelegate);
        // The role is already concrete here. An existing relationship is either kept, on the fast
        // path, or removed so that it can be replaced, in which case updating is set.
        if (ContainsRelationship(ego, verwandter))
        {
          if (FastRelations)
          {
            ControllerAddRelations.Finish(egop, verwandtp);
            return true;
          }
          else
          {
            RemoveVerwandtschaft(ego, verwandter);
            updating = true;
          }
        }

        // With Update false the relationship is always added. With Update true it is added only
        // when it replaced an existing one, since updating is then true.
        if (!Update || (Update & updating))
        {
          ego.AddRelationship(new Relationship(egop, verwandtp, rolle));
          ((Person)ego).OnPersonRelationTouched();
        }

        // The checks run after the relationship is stored, so the rules see the new parent or
        // sibling.
        if (PlausiChecks)
        {
          egop.PruefungAlterEltern(rolle);
          egop.PruefungGeschwisternUndEltern(verwandter, rolle);
        }

        // Update mode or a forced pair stops here. No partner entry and no backlink are created
        // for the relative.
        if (Update || ControllerAddRelations.IsForce(egop, verwandtp))
        {
          ControllerAddRelations.Finish(egop, verwandtp);
          return true;
        }

        // A partner role also records the partnership, dated with PartnerContext.GetDate().
        if (rolle is PartnerBase)
        {
          ego.AddPartner(verwandter, PartnerContext.GetDate());
        }

        /*
         * Step 3:
         * Fire the back-linking function after egop to verwandtp Relationship if established
         */
        backlinkdelegate(verwandter, ego, backlinkContext);
        ((Person) ego).OnPersonChange();
        // Reached only after the backlink for the reverse direction and the change notification.
        // Finish closes what Process opened for this pair.
        ControllerAddRelations.Finish(egop, verwandtp);
        return true;
      }
    }
    }

    #region Attributes

    /// <summary>
    /// Backed by _id, and it can be set so that loading can restore a stored identity.
    /// </summary>
    public override Guid Id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Always reports 1.0.0, whatever data the instance holds.
    /// </summary>
    public override ObjectVersion Version
    {
      get { return new ObjectVersion("1.0.0"); }
    }

    /// <summary>
    /// Yielded lazily in a fixed order. Each attribute pairs a stored name with a getter and a
    /// setter; most write straight into backing fields, while some go through properties, so their
    /// setters run during loading.
    /// </summary>
    public override IEnumerable<IAttribute> Attributes
    {
      get
      {
        // The flag after the name is true for LivingState and LastChange and absent elsewhere; the
        // attribute classes decide what it controls.
        yield return new NullableBoolAttribute("LivingState", true, _lebt, b => _lebt = b);
        yield return new EnumAttribute<Gender>("Sex", _geschlecht, g => _geschlecht = g);
        yield return new DateTimeAttribute("LastChange", true, LastChange, t => LastChange = t);
        yield return new SerializableString("GedcomId", () => GedcomId, s => GedcomId = s);
        yield return new SerializableString("NamePrefix", () => _namensVorsatz, s => _namensVorsatz = s);
        yield return new SerializableString("Rufname", () => _rufname, s => _rufname = s);
        yield return new SerializableString("Nickname", () => _spitzname, s => _spitzname = s);
        yield return new SerializableString("LastName", () => _nachname, s => _nachname = s);
        yield return new SerializableString("MaidenName", () => _geburtsname, s => _geburtsname = s);
        yield return new SerializableString("NameSuffix", () => _namensZusatz, s => _namensZusatz = s);
        yield return new SerializableString("Note", () => _note, s => _note = s);
        yield return new SerializableString("EducationDegree", () => EducationDegree, s => EducationDegree = s);
        yield return new SerializableString("EducationLocation", () => EducationLocation, s => EducationLocation = s);
        yield return new SerializableString("EducationDate", () => EducationDate, s => EducationDate = s);
        yield return new SerializableString("OccupationOne", () => OccupationOne, s => OccupationOne = s);
        yield return new SerializableString("OccupationTwo", () => OccupationTwo, s => OccupationTwo = s);
        // Parents are stored only as GUIDs here, and the relationships themselves come from the
        // Relatives node.
        yield return new SerializableGuid("FatherGuid", () => _fatherGuid, s => _fatherGuid = s);
        yield return new SerializableGuid("MotherGuid", () => _motherGuid, s => _motherGuid = s);
        // Photo paths and descriptions travel as single joined strings through the
        // PhotoPathesJoined and PhotoDescriptionsJoined properties.
        yield return new SerializableString("PhotoPathesJoined", () => PhotoPathesJoined, s => PhotoPathesJoined = s);
        yield return new SerializableString("PhotoDescriptionsJoined", () => PhotoDescriptionsJoined, s => PhotoDescriptionsJoined = s);
      }
    }

    #endregion Attributes

    #region Nodes

    /// <summary>
    /// Builds a new list of child serializers on each read. Every factory receives the element name
    /// n and creates an empty item, which the serializer then fills.
    /// </summary>
    public override IEnumerable<ISerializable> Nodes
    {
      get
      {
        return new List<ISerializable>(
          new ISerializable[]
          {
            new SerializableStringList("GivenNames", _listeVornamen, AddVorname),
            new SerializableList<PersonAddress>(
              "AddressLocations",
              _addressLocations,
              n => new PersonAddress { GetPerson = () => this }, false),
            new SerializableList<IContact>(
              "ContactData",
              _contactData,
              n =>
              {
                // Contact items are chosen by element name. Any other name gives null.
                switch (n)
                {
                  case "PhoneNumber":
                    return new PhoneNumber();
                  case "EmailAddress":
                    return new EmailAddress();
                  case "Website":
                    return new Website();
                  default:
                    return null;
                };
              }, false),
            new SerializableList<PersonEvent>(
              "Events",
              _personEvents,
              n =>
              {
                // The event type comes from the element name. Each loaded event reports date
                // changes to this person and can find its owner through GetPerson.
                var e = PersonEvent.Create(n);
                e.DateChange += OnEventDateChange;
                e.GetPerson = () => this;
                return e;
              }, false),
            new SerializableList<Relationship>(
              "Relatives",
              _relationships,
              n => new Relationship(), false),
              new SerializableList<IPerson>(
                "Friends",
                _friends,
                n => new Person(), false),
            new SerializableReference("PartnerInfos", t => _partnerInfos = new PartnerInformations(), null)
          });
      }
    }

    /// <summary>
    /// Returns the same serializer that Nodes builds for the named node, so any change to one must
    /// be repeated in the other. An unknown name throws ArgumentException naming the node and the
    /// runtime type.
    /// </summary>
    public override ISerializable CreateFor(string nodeName)
    {
      switch (nodeName)
      {
        case "GivenNames":
          return new SerializableStringList(nodeName, _listeVornamen, AddVorname);
        case "AddressLocations":
          return new SerializableList<PersonAddress>(
            nodeName,
            _addressLocations,
            n => new PersonAddress { GetPerson = () => this },
            false);
        case "ContactData":
          return new SerializableList<IContact>(nodeName,
            _contactData,
            n =>
            {
              switch (n)
              {
                case "PhoneNumber":
                  return new PhoneNumber();
                case "EmailAddress":
                  return new EmailAddress();
                case "Website":
                  return new Website();
                default:
                  return null;
              }
              ;
            },
            false);
        case "Events":

          return new SerializableList<PersonEvent>(
            nodeName,
            _personEvents,
            n =>
            {
              var e = PersonEvent.Create(n);
              e.DateChange += OnEventDateChange;
              e.GetPerson = () => this;
              return e;
            },
            false);
        // Relationships are created without an ego, and AfterLoad supplies it once loading is
        // finished.
        case "Relatives":
          return new SerializableList<Relationship>(nodeName, _relationships,
            n => new Relationship(), false);
        case "Friends":
          return new SerializableList<IPerson>(nodeName, _friends,
            n => new Person(), false);
        // The factory replaces _partnerInfos with a fresh PartnerInformations, so data held before
        // loading is dropped.
        case "PartnerInfos":
          return new SerializableReference(
            nodeName,
            t => _partnerInfos = new PartnerInformations(),
            null);
        default:
          throw new System.ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName,
            GetType().Name));
      }
      ;
    }

    /// <summary>
    /// Must run after the Relatives node is read. Relationships created by the parameterless
    /// constructor have no ego until SetEgo attaches this person.
    /// </summary>
    public override void AfterLoad()
    {
      foreach (Relationship relationship in _relationships)
      {
        relationship.SetEgo(this);
      }
    }

    #endregion Nodes

    #endregion Methods
  }
}
