/*
 * Removes relations between persons, cascades the removal through ancestors, siblings, partners
 * and descendants, and answers questions about whether and how two persons are related.
 * RemoveRelative calls itself again through RemoveRelationship and through its partner and
 * descendant loops. The nested RelationController keeps that recursion from revisiting a pair:
 * each call must pass Process before doing work, and every path after a successful Process ends
 * with Finish. Finish pops the pair and resets all bookkeeping once the outermost call is done.
 * The query methods read ego.Relationships directly, ask a RelationAnalyzer, or walk ParentsCache
 * and ChildrenCache. Each CanBe method builds one rule-check object and returns its IsAllowed
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.relationcheck;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.family.businessobjects.person
{
    public partial class Person
    {
        public partial class RelationEngine
        {
            /// <summary>
            /// Bookkeeping for one removal cascade. The stack, the forced list and the processed
            /// map are only cleared when the stack empties, so everything recorded during nested
            /// RemoveRelative calls stays visible until the outermost call finishes.
            /// </summary>
            private class RelationController
            {
                /// <summary>
                /// Pairs whose processing has started and not yet finished, innermost on top.
                /// Finish pops only the pair on top, so nested calls must finish in reverse order
                /// of their Process calls.
                /// </summary>
                private readonly Stack<Relationship> _runningActions = new Stack<Relationship>();
                /// <summary>
                /// Pairs allowed to pass Process again. Force adds each pair together with its
                /// reverse, and the list is emptied whenever the stack empties.
                /// </summary>
                private readonly List<Relationship> _forcedActions = new List<Relationship>();
                /// <summary>
                /// Every ego-&gt;relative direction seen since the stack was last empty. Entries
                /// are kept after their pair is popped, so a direction handled once is refused
                /// later in the same cascade.
                /// </summary>
                private readonly IDictionary<IPerson, HashSet<IPerson>> _processedActions = new Dictionary<IPerson, HashSet<IPerson>>();

                #region methods
                /// <summary>
                /// Returns true when the caller may go ahead with the pair. A fresh pair is pushed
                /// and recorded. A pair already seen passes only if it was forced, and then nothing
                /// is pushed. Example: on an empty controller Process(A,B) pushes A-&gt;B and
                /// returns true. A nested Process(B,A) also returns true, because the similarity
                /// scan skips the top entry. A Process(A,B) nested inside that one is refused,
                /// because A-&gt;B now sits below the top.
                /// </summary>
                public bool Process(IPerson ego, IPerson verwandter)
                {
                    // A person is never related to itself, so the pair is refused without touching
                    // any state.
                    if (ego == verwandter) return false;

                    var action = new Relationship(ego, verwandter);
                    if (!WasAlreadyProcessed(action))
                    {
                        _runningActions.Push(action);
                        if (!_processedActions.ContainsKey(ego))
                        {
                            _processedActions[ego] = new HashSet<IPerson>();
                        }
                        _processedActions[ego].Add(verwandter);
                        return true;
                    }
                    // A forced repeat is let through but not pushed, so its later Finish returns
                    // early instead of popping another pair.
                    if (_forcedActions.Contains(action))
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Marks a pair that was already seen, in both directions, as allowed to repeat. A
                /// pair never seen is ignored.
                /// </summary>
                public void Force(IPerson ego, IPerson verwandter)
                {
                    if (ego == verwandter) return;

                    var action = new Relationship(ego, verwandter);
                    if (!WasAlreadyProcessed(action)) return;

                    if (!_forcedActions.Contains(action))
                    {
                        _forcedActions.Add(action);
                        // The reverse is stored as well, so the counterpart call made from the
                        // other person's side also passes.
                        _forcedActions.Add(action.Revert());
                    }
                }

                /// <summary>
                /// Checks one direction only. Force always stores both directions, so either
                /// argument order gives the same answer for forced pairs.
                /// </summary>
                public bool IsForce(IPerson ego, IPerson verwandter)
                {
                    var action = new Relationship(ego, verwandter);
                    return _forcedActions.Contains(action);
                }

                /// <summary>
                /// True while any RemoveRelative call of the current cascade is still running.
                /// </summary>
                public bool IsActive
                {
                    get
                    {
                        return _runningActions.Any();
                    }
                }

                /// <summary>
                /// Ends a pair started by Process. The stack is popped only when this exact pair is
                /// on top, so an unmatched or out-of-order call changes nothing.
                /// </summary>
                public void Finish(IPerson ego, IPerson relative)
                {
                    Relationship action = new Relationship(ego, relative);
                    // A forced repeat was never pushed and must not pop someone else's entry.
                    // _forcedActions is only filled while the stack is non-empty and is cleared
                    // together with it, so Peek never runs on an empty stack here.
                    if (_forcedActions.Contains(action) && _runningActions.Peek() != action)
                    {
                        return;
                    }

                    // WasAlreadyProcessed returns false on an empty stack, which also keeps the
                    // following Peek from throwing.
                    if (!WasAlreadyProcessed(action)) return;

                    if (_runningActions.Peek() != action) return;

                    _runningActions.Pop();

                    // The outermost call has finished. Clearing the bookkeeping lets the next
                    // cascade process the same pairs again.
                    if (!_runningActions.Any())
                    {
                        _processedActions.Clear();
                        _forcedActions.Clear();
                    }
                }

                /// <summary>
                /// A pair counts as processed if it is the running top pair, if it matches a deeper
                /// running pair in either direction, or if its exact direction was recorded earlier
                /// in this cascade.
                /// </summary>
                private bool WasAlreadyProcessed(Relationship relationship)
                {
                    // With nothing running, a new cascade is starting, so no pair counts as
                    // processed.
                    if (!_runningActions.Any()) return false;

                    if (_runningActions.Peek() == relationship)
                    {
                        return true;
                    }

                    // Stack.ToList lists the top first. Starting at index 1 skips the current
                    // pair, which lets the immediate reverse of the current pair through while
                    // reverses of any outer running pair are blocked.
                    var reversedRelationships = _runningActions.ToList();
                    for (int i = 1; i < reversedRelationships.Count; i++)
                    {
                        if (reversedRelationships[i].IsSimilarTo(relationship)) return true;
                    }

                    HashSet<IPerson> relatives;
                    // The direction-sensitive record catches pairs that have already finished and
                    // been popped during this cascade.
                    return _processedActions.TryGetValue(relationship.Ego, out relatives) && relatives.Contains(relationship.Relative);
                }
                #endregion

                /// <summary>
                /// Value pair of two persons used as the controller's key. Inside
                /// RelationController this struct hides the outer Relationship type, which the
                /// engine methods further down use instead.
                /// </summary>
                private struct Relationship
                {
                    private readonly IPerson _ego;
                    private readonly IPerson _verwandter;

                    public Relationship(IPerson ego, IPerson verwandter)
                    {
                        _ego = ego;
                        _verwandter = verwandter;
                    }

                    public IPerson Ego { get { return _ego; } }

                    public IPerson Relative { get { return _verwandter; } }

                    /// <summary>
                    /// == and != compare the persons by reference. List.Contains goes through
                    /// Equals(object) instead, which uses the persons' own Equals.
                    /// </summary>
                    public static bool operator ==(Relationship i1, Relationship i2)
                    {
                        return i1._ego == i2._ego && i1._verwandter == i2._verwandter;
                    }

                    public static bool operator !=(Relationship i1, Relationship i2)
                    {
                        return i1._ego != i2._ego || i1._verwandter != i2._verwandter;
                    }

                    /// <summary>
                    /// True for the same pair or the reversed one, by reference: A-&gt;B is similar
                    /// to both A-&gt;B and B-&gt;A.
                    /// </summary>
                    public bool IsSimilarTo(Relationship other)
                    {
                        return _ego == other._ego && _verwandter == other._verwandter ||
                               _ego == other._verwandter && _verwandter == other._ego;
                    }

                    public Relationship Revert()
                    {
                        return new Relationship(_verwandter, _ego);
                    }

                    /// <summary>
                    /// The two-argument Equals called here is the static object.Equals, which
                    /// handles null persons before calling the instance Equals.
                    /// </summary>
                    private bool Equals(Relationship other)
                    {
                        return Equals(other._ego, _ego) && Equals(other._verwandter, _verwandter);
                    }

                    public override bool Equals(object obj)
                    {
                        if (ReferenceEquals(null, obj)) return false;
                        // Only a boxed Relationship of this struct type can be equal. Any other
                        // type, including the outer Relationship class, yields false.
                        if (obj.GetType() != typeof(Relationship)) return false;
                        return Equals((Relationship)obj);
                    }

                    public override string ToString()
                    {
                        // Formats the pair as the two Names joined by an arrow, ego first.
                        return _ego.Name + "->" + _verwandter.Name;
                    }

                    /// <summary>
                    /// The ego hash is multiplied before the XOR, so A-&gt;B and B-&gt;A usually
                    /// hash differently, in line with the direction-sensitive Equals. unchecked
                    /// lets the product wrap instead of throwing.
                    /// </summary>
                    public override int GetHashCode()
                    {
                        unchecked
                        {
                            return ((_ego != null ? _ego.GetHashCode() : 0) * 397) ^ (_verwandter != null ? _verwandter.GetHashCode() : 0);
                        }
                    }
                }
            }

            #region methods
            /// <summary>
            /// Removes the direct relation between ego and relative on both sides, then cascades to
            /// related persons. Returns false if ego is not a Person, relative is null, the
            /// controller refuses the pair, no role links the two, or partner removal is vetoed.
            /// </summary>
            public bool RemoveRelative(IPerson ego, IPerson relative)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    var person = ego as Person;
                    if (person == null || relative == null || !ControllerRemoveRelations.Process(person, relative))
                    {
                        return false;
                    }

                    // No role links the two, so there is nothing to remove. The pair pushed by
                    // Process still has to be popped.
                    if (Verwandtschaftsrolle(ego, relative) == null)
                    {
                        ControllerRemoveRelations.Finish(person, relative);
                        return false;
                    }

                    IPerson vorfahre;
                    IPerson nachkomme;
                    // Both outputs stay null unless one person is an ancestor of the other. That
                    // choice decides between the ancestor cascade and the sibling-and-partner
                    // cascade below.
                    AncestorRelation(ego, relative, out vorfahre, out nachkomme);

                    if (IsPartner(ego, relative))
                    {
                        // Partner removal can be vetoed, based on CommonChildren. The pushed pair
                        // is popped before leaving.
                        if (!person.CanRemovePartner(relative, CommonChildren))
                        {
                            ControllerRemoveRelations.Finish(person, relative);
                            return false;
                        }
                        // The active flag is cleared first, and then the partner info for relative
                        // is dropped, so no partner state is left behind.
                        if (person.IsActivePartner(relative))
                        {
                            person.SetActivePartner(relative, false);
                        }
                        person._partnerInfos.RemoveInfo(relative);
                    }

                    // Each side is looked up and removed on its own, so a relation stored on only
                    // one side is still removed from that side.
                    Relationship relationship = ego.FindRelationshipWith(relative);
                    if (relationship != null)
                    {
                        ego.RemoveRelationship(relationship);
                        ((Person)ego).OnPersonRelationTouched();

                        Relationship relationship2 = relative.FindRelationshipWith(ego);
                        if (relationship2 != null)
                        {
                            relative.RemoveRelationship(relationship2);
                        }

                        // Cutting an ancestor link can disturb sibling relations of the
                        // descendant. For each other child of the ancestor that is still a
                        // Geschwister of the descendant, AddRelative is called both ways when the
                        // two share a parent.
                        if (vorfahre != null)
                        {
                            using (Scope.KeepProperty(typeof(RelationEngine), "Update"))
                            {
                                Update = true;

                                foreach (var kinderRelation in vorfahre.Kinder)
                                {
                                    var geschwister = kinderRelation.Relative;
                                    if (geschwister != nachkomme)
                                    {
                                        // Only the first relation from the descendant to that
                                        // child is checked, and it must still carry a Geschwister
                                        // role.
                                        var egoRelation = nachkomme.Relationships.FirstOrDefault((r) => r.Relative == geschwister);
                                        if (egoRelation != null && egoRelation.Role is Geschwister)
                                        {
                                            // Step parents are excluded from both parent lists.
                                            // Example: if both list the same mother, the
                                            // intersection is non-empty and the pair is re-added.
                                            // If they share only a step parent, the intersection
                                            // is empty and nothing is re-added.
                                            var p1 = nachkomme.Relationships.Where((r) => r.Role is Eltern && !IstStief(r.Role)).Select((r) => r.Relative);
                                            var p2 = geschwister.Relationships.Where((r) => r.Role is Eltern && !IstStief(r.Role)).Select((r) => r.Relative);
                                            if (p1.Intersect(p2).Any())
                                            {
                                                AddRelative(nachkomme, geschwister);
                                                AddRelative(geschwister, nachkomme);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Each pair below goes through RemoveRelative again. Pairs already handled in
                    // this cascade are refused by the controller, which keeps the recursion from
                    // looping.
                    if (vorfahre != null)
                    {
                        // Partners of the descendant, and the parents of those partners, are
                        // separated from the ancestor.
                        foreach (var pr in nachkomme.Partner)
                        {
                            RemoveRelative(pr.Relative, vorfahre);
                            foreach (var relationship3 in ParentsCache.Get(pr.Relative))
                            {
                                RemoveRelative(relationship3.Relative, vorfahre);
                            }
                        }

                        // Every descendant of the descendant is separated from the ancestor as
                        // well.
                        foreach (var relationship4 in nachkomme.Nachkommen)
                        {
                            RemoveRelative(relationship4.Relative, vorfahre);
                        }

                        // The ancestor's siblings and all its ancestors, together with their
                        // children, are separated from the descendant.
                        RemoveRelationship(nachkomme, vorfahre.AllSiblings, true);

                        RemoveRelationship(nachkomme, vorfahre.Vorfahren, true);
                    }
                    else
                    {
                        // There is no ancestor line between the two. Relative is separated from
                        // ego's siblings and from ego's partners, and their children are left
                        // alone.
                        RemoveRelationship(relative, ego.AllSiblings, false);
                        RemoveRelationship(relative, ego.Partner.Select((r) => r.Relationship), false);
                    }

                    // Pops this pair. If this was the outermost call, the controller resets.
                    ControllerRemoveRelations.Finish(person, relative);
                    return true;
                }
            }

            /// <summary>
            /// When ego.IsAncestorOf(verwandter) holds, verwandter goes to vorfahre and ego to
            /// nachkomme. The second test runs afterwards and, if it also holds, overrides with the
            /// opposite assignment. Equal persons, or persons with no ancestor link, leave both
            /// outputs null.
            /// </summary>
            private static void AncestorRelation(IPerson ego, IPerson verwandter, out IPerson vorfahre, out IPerson nachkomme)
            {
                vorfahre = null;
                nachkomme = null;
                if (ego != verwandter)
                {
                    if (ego.IsAncestorOf(verwandter))
                    {
                        vorfahre = verwandter;
                        nachkomme = ego;
                    }
                    if (verwandter.IsAncestorOf(ego))
                    {
                        vorfahre = ego;
                        nachkomme = verwandter;
                    }
                }
            }

            /// <summary>
            /// Removes each listed person's relation to nachkomme, skipping nachkomme itself if it
            /// is in the list. With kinder set, the children of each listed person are separated
            /// from nachkomme too. Every removal goes through RemoveRelative, so the controller
            /// guards it.
            /// </summary>
            private void RemoveRelationship(IPerson nachkomme, IEnumerable<Relationship> lstVerwandte, bool kinder)
            {
                foreach (var izz in lstVerwandte)
                {
                    var geschwister = izz.Relative;
                    if (geschwister != nachkomme)
                    {
                        RemoveRelative(geschwister, nachkomme);
                        if (kinder)
                        {
                            foreach (var izz2 in geschwister.Kinder)
                            {
                                RemoveRelative(izz2.Relative, nachkomme);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Removes every relation of ego. Relationships is copied into a list first, so the
            /// final loop does not enumerate a collection that RemoveRelative changes.
            /// </summary>
            public void AlleVerwandtenEntfernen(Person ego)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    var lst = new List<Relationship>();
                    foreach (var izz in ego.Relationships)
                    {
                        lst.Add(izz);
                    }
                    // Children are removed first and are also appended to the list, so each child
                    // gets a second removal call in the last loop.
                    foreach (var izz in ego.Kinder)
                    {
                        ego.RemoveRelative(izz.Relative);
                        lst.Add(izz);
                    }

                    foreach (var izz in lst)
                    {
                        ego.RemoveRelative(izz.Relative);
                    }

                    // The change notification is raised once, after all removals.
                    ego.OnPersonChange();
                }
            }

            /// <summary>
            /// Removes only the first relation to verwandter. Returning right after the removal
            /// also stops enumeration of Relationships once that collection has changed.
            /// </summary>
            private static void RemoveVerwandtschaft(IPerson ego, IPerson verwandter)
            {
                foreach (var izz in ego.Relationships)
                {
                    if (izz.Relative == verwandter)
                    {
                        ego.RemoveRelationship(izz);
                        return;
                    }
                }
            }

            /// <summary>
            /// True when ego has a direct relation to relative whose role type is role's type or
            /// derived from it, and whose step and half flags equal those of role. Example: asking
            /// for a plain parent role does not match a stored step-parent role, because IstStief
            /// differs.
            /// </summary>
            public bool IstVerwandtschaftDefiniert(IPersonData ego, IPerson relative, RoleOfRelationship role)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    foreach (var izz in ego.Relationships)
                    {
                        if (izz.Relative == relative)
                        {
                            var r1 = role.GetType();
                            var r2 = izz.Role.GetType();
                            if (r1.IsAssignableFrom(r2) && IstStief(role) == IstStief(izz.Role) && IstHalb(role) == IstHalb(izz.Role))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Only direct relations in ego.Relationships count, and relatives are compared by
            /// reference.
            /// </summary>
            private static bool ContainsRelationship(IPersonData ego, IPerson relative)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    foreach (var izz in ego.Relationships)
                    {
                        if (izz.Relative == relative)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }

            /// <summary>
            /// Unlike the overload above, this does not look at direct relations only. Arguments
            /// that are not Person become null, and the result is whether the WithoutFriendship
            /// analyzer returns anything.
            /// </summary>
            public bool IstVerwandtschaftDefiniert(IPersonData ego, IPerson relative)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    var p1 = ego as Person;
                    var p2 = relative as Person;

                    var analyzer = RelationAnalyzer.WithoutFriendship;

                    return analyzer.Analyze(p1, p2) != null;
                }
            }

            /// <summary>
            /// Same pattern as above, using the Consanguine analyzer.
            /// </summary>
            public bool IstBlutsVerwandtschaftDefiniert(IPersonData ego, IPerson relative)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    var p1 = ego as Person;
                    var p2 = relative as Person;

                    var analyzer = RelationAnalyzer.Consanguine;

                    return analyzer.Analyze(p1, p2) != null;
                }
            }

            /// <summary>
            /// True when the two are related but the Consanguine analyzer finds nothing. Both
            /// analyzers run on every call.
            /// </summary>
            public bool IstIndirekteVerwandtschaftDefiniert(IPersonData ego, IPerson relative)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    bool rel = IstVerwandtschaftDefiniert(ego, relative);
                    bool blutsverwandt = IstBlutsVerwandtschaftDefiniert(ego, relative);
                    return rel && !blutsverwandt;
                }
            }

            /// <summary>
            /// The friendship check receives the Verwandtschaftsrolle method itself, which returns
            /// null when two persons share no role.
            /// </summary>
            public bool CanBeFriendOf(IPerson ego, IPerson testPerson)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(testPerson, "Die zu prüfende Person darf nicht null sein.");

                    return new Friendship(ego, testPerson, ResourceManager, Verwandtschaftsrolle).IsAllowed();
                }
            }

            /// <summary>
            /// The partner check gets the rules engine but no role context.
            /// </summary>
            public bool CanBePartnerOf(IPerson ego, IPerson testPerson)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(testPerson, "Die zu prüfende Person darf nicht null sein.");

                    return new PartnerShip(ego, testPerson, ResourceManager, PersonRulesEngine).IsAllowed();
                }
            }

            /// <summary>
            /// The context is passed to the child check together with the rules engine.
            /// </summary>
            public bool CanBeChildOf(IPerson ego, IPerson testPerson, RelationRoleContext context)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(testPerson, "Die zu prüfende Person darf nicht null sein.");

                    return new ChildOf(ego, testPerson, ResourceManager, PersonRulesEngine, context).IsAllowed();
                }
            }

            public bool CanBeSiblingOf(IPerson ego, IPerson testPerson)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(testPerson, "Die zu prüfende Person darf nicht null sein.");

                    return new SiblingOf(ego, testPerson, ResourceManager, PersonRulesEngine).IsAllowed();
                }
            }

            /// <summary>
            /// ParentOf gets the context but, unlike ChildOf, no rules engine.
            /// </summary>
            public bool CanBeParentOf(IPerson ego, IPerson testPerson, RelationRoleContext context)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(testPerson, "testPerson darf nicht null sein.");

                    return new ParentOf(ego, testPerson, ResourceManager, context).IsAllowed();
                }
            }

            /// <summary>
            /// Returns the first direct relation to person, compared by reference, or null.
            /// </summary>
            public Relationship FindeVerwandschaftZu(IPersonData ego, IPerson person)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    foreach (var izz in ego.Relationships)
                    {
                        if (izz.Relative == person)
                        {
                            return izz;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// Names are compared with ordinal string equality. If two relatives share a name, the
            /// first in Relationships wins.
            /// </summary>
            public Relationship FindeVerwandschaftZu(IPersonData ego, string personName)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    foreach (var izz in ego.Relationships)
                    {
                        if (izz.Relative.Name == personName)
                        {
                            return izz;
                        }
                    }
                    return null;
                }
            }

            /// <summary>
            /// This is an iterator, so nothing runs, not even the tracer, until the result is
            /// enumerated. The tracer stays open until enumeration ends or the enumerator is
            /// disposed. Gender.Unknown matches every gender.
            /// </summary>
            public IEnumerable<Relationship> FindRelatedPersons(IPersonData ego, RoleOfRelationship roleToFind, Gender genderToFind)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    foreach (var izz in ego.Relationships)
                    {
                        if (izz.Role.IsSimilar(roleToFind) &&
                            (genderToFind == Gender.Unknown || izz.Relative.Geschlecht == genderToFind))
                        {
                            yield return izz;
                        }
                    }
                }
            }

            /// <summary>
            /// Adds all direct parents first, then recurses into each parent, so ego's parents
            /// appear in lst before any grandparent. An ancestor reached through two parents is
            /// added once per path unless lst itself refuses duplicates.
            /// </summary>
            public void FindeVorfahren(IPerson ego, ICollection<Relationship> lst)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(lst, "lst");
                    var lstTmp = ParentsCache.Get(ego);
                    foreach (var izz in lstTmp)
                    {
                        lst.Add(izz);
                    }
                    foreach (var izz in lstTmp)
                    {
                        FindeVorfahren(izz.Relative, lst);
                    }
                }
            }

            /// <summary>
            /// Only ego's direct parents are filtered by gender. Each female parent then adds all
            /// of its own ancestors through FindAncestors.
            /// </summary>
            public void FindeVorfahrenMuetterlicherseits(IPersonData ego, ICollection<Relationship> lst)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(lst, "lst");
                    // Parents whose Geschlecht is neither Female nor Male are collected by neither
                    // this method nor the paternal one.
                    foreach (var izz in ParentsCache.Get(ego).Where(r => r.Relative.Geschlecht == Gender.Female))
                    {
                        lst.Add(izz);
                    }
                    foreach (var izz in ParentsCache.Get(ego).Where(r => r.Relative.Geschlecht == Gender.Female))
                    {
                        izz.Relative.FindAncestors(lst);
                    }
                }
            }
            /// <summary>
            /// Only ego's direct parents are filtered by gender. Each male parent then adds all
            /// of its own ancestors through FindAncestors.
            /// </summary>
            public void FindeVorfahrenVaeterlicherseits(IPersonData ego, ICollection<Relationship> lst)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(lst, "lst");
                    // All male parents are added before any of their ancestors are appended.
                    foreach (var izz in ParentsCache.Get(ego).Where(r => r.Relative.Geschlecht == Gender.Male))
                    {
                        lst.Add(izz);
                    }
                    foreach (var izz in ParentsCache.Get(ego).Where(r => r.Relative.Geschlecht == Gender.Male))
                    {
                        izz.Relative.FindAncestors(lst);
                    }
                }
            }

            /// <summary>
            /// Children are added to the set first, and only relationships that were newly added
            /// are recursed into. A relationship already in the set is therefore never expanded
            /// twice.
            /// </summary>
            public void FindDescendants(IPersonData ego, HashSet<Relationship> descendants)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    Assert.AssertNotNull(descendants, "descendants");

                    var list = ChildrenCache.Get(ego);

                    var newDesc = new List<Relationship>();
                    foreach (var descendant in list)
                    {
                        if (descendants.Add(descendant))
                        {
                            newDesc.Add(descendant);
                        }
                    }

                    foreach (var newDescendant in newDesc)
                    {
                        FindDescendants(newDescendant.Relative, descendants);
                    }
                }
            }
            #endregion
        }
    }
}
