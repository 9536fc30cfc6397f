/*
 * Derives kinship links between IPerson objects for the nested RelationEngine of Person. Each
 * method records one direct relation through AddRelative, tagged with a role object such as
 * Kind.Objekt or OnkelBase.Objekt, and then adds the relations that follow from it among siblings,
 * parents, partners and children. In every call the second person takes the named role toward the
 * first, so argument order decides who is whose relative. AddChild is the widest step: it uses
 * VerknuepfeGrossElternteil and VerknuepfeGeschwister and may add partners through ego.AddPartner.
 * VerwandschaftErgaenzen rebuilds parent, grandparent, uncle-side and in-law links for one Person
 * from its biological parents and partners.
 */
namespace com.mivenia.family.businessobjects.person {
    using System;
    using com.mivenia.family.businessobjects.common;
    using com.mivenia.family.businessobjects.interfaces;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.serializing;
    using com.mivenia.family.businessobjects.person.interfaces;
    using com.mivenia.family.businessobjects.person.verwandschaft;
    using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
    using com.mivenia.family.businessobjects.person.verwandschaft.partner;
    using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase;
    using com.mivenia.family.businessobjects.person.ereignis;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.schwager;
    using com.mivenia.family.businessobjects.person.verwandschaft.kinder.schwiegerkinder;
	using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase.grossNeffeBase;
	using com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern;
	using com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel;
	using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase;
	using com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern;
	using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase.grossOnkelBase;
	
	public partial class Person : SerializableObject, IComparable, IPerson, IPersonData, IImageProvider, INullable, ISerializable, IPersonRouting, IShortDisplay {
        public partial class RelationEngine {
            /// <summary>
            /// Links child to ego as a child and then spreads the new link to grandparents,
            /// siblings, in-laws, uncles, implied partners and grandchildren. The Stief context
            /// switches the role to StiefKindObjekt and also turns off the plausibility warnings.
            /// </summary>
            private void AddChild(IPerson ego, IPerson child, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    // The plausibility checks only log warnings once per message through
                    // WarnFormatOnce and never stop the link. A pair passes if the relation
                    // already exists or CanBeParentOf / CanBeChildOf allows it for this context.
                    if (PlausiChecks) {
                        if ((context != RelationRoleContext.Stief) && (!(ego.IsParentOf(child) || ego.CanBeParentOf(child, context)))) {
                            WarnFormatOnce("Die Person {0} ist als Elternteil von {1} nicht plausibel", ego.Name, child.Name);
                        }
                        if ((context != RelationRoleContext.Stief) && (!(child.IsChildOf(ego) || child.CanBeChildOf(ego, context)))) {
                            WarnFormatOnce("Die Person {0} ist als Kind von {1} nicht plausibel", child.Name, ego.Name);
                        }
                    }
                    // When AddRelative reports false for the direct child link, none of the
                    // derived links below are made.
                    if (!AddRelative(ego, child, (context == RelationRoleContext.Stief) ? Kind.StiefKindObjekt : Kind.Objekt)) {
                        return;
                    }
                    // The child's grandparents come from ego's own biological parents. A null
                    // parent is skipped inside VerknuepfeGrossElternteil.
                    VerknuepfeGrossElternteil(child, ego.BiologicalMother);
                    VerknuepfeGrossElternteil(child, ego.BiologicalFather);
                    // Each sibling of ego gets the child as NeffeBase, and each child of that
                    // sibling gets the child as CousinBase.
                    foreach (Relationship b in ego.AllSiblings) {
                        AddRelative(b.Relative, child, NeffeBase.Objekt);
                        foreach (Relationship c in b.Relative.Kinder) {
                            AddRelative(c.Relative, child, CousinBase.Objekt);
                        }
                    }
                    // The child's existing siblings are also added as plain children of ego,
                    // whatever the context. Their children become ego's grandchildren.
                    foreach (Relationship d in child.AllSiblings) {
                        AddRelative(ego, d.Relative, Kind.Objekt);
                        foreach (Relationship e in d.Relative.Kinder) {
                            AddRelative(ego, e.Relative, Enkelkind.Objekt);
                        }
                    }
                    // Only the child's current partner gets ego as a parent-in-law; earlier
                    // partners are not touched here.
                    if (child.CurrentPartner != null) {
                        AddRelative(child.CurrentPartner, ego, Schwiegereltern.Objekt);
                    }
                    // Siblings of ego's current partner become OnkelBase of the child.
                    if (ego.CurrentPartner != null) {
                        foreach (Relationship f in ego.CurrentPartner.AllSiblings) {
                            AddRelative(child, f.Relative, OnkelBase.Objekt);
                        }
                    }
                    // The child's other biological parent becomes an implicit partner of ego,
                    // dated from the child's birth. This needs a different Geschlecht from ego and
                    // no earlier partnership with ego. The PartnerContext scope keeps the implicit
                    // flag limited to this one AddPartner call.
                    if ((child.BiologicalMother != null) && (child.BiologicalMother != ego) && (child.BiologicalMother.Geschlecht != ego.Geschlecht) && !WasPrevoiusPartner(ego, child.BiologicalMother)) {
                        using (PartnerContext.Create()) {
                            PartnerContext.SetImplicit(true);
                            ego.AddPartner(child.BiologicalMother, PersonEventHelper.EventTimeNullable(child.Birth));
                        }
                    }
                    if ((child.BiologicalFather != null) && (child.BiologicalFather != ego) && (child.BiologicalFather.Geschlecht != ego.Geschlecht) && !WasPrevoiusPartner(ego, child.BiologicalFather)) {
                        using (PartnerContext.Create()) {
                            PartnerContext.SetImplicit(true);
                            ego.AddPartner(child.BiologicalFather, PersonEventHelper.EventTimeNullable(child.Birth));
                        }
                    }
                    // Ego's children, which may now include the new child, are each compared with
                    // the child to pick full, half or step sibling roles. VerknuepfeGeschwister
                    // ignores the child paired with itself.
                    foreach (Relationship g in ego.Kinder) {
                        VerknuepfeGeschwister(child, g);
                    }
                    // Children the new child already has become ego's grandchildren.
                    foreach (Relationship h in child.Kinder) {
                        AddRelative(ego, h.Relative, Enkelkind.Objekt);
                    }
                }
            }
            /// <summary>
            /// Adds grandParent to ego, together with the grandparent's current partner, both with
            /// the Grosseltern role.
            /// </summary>
            private void AddGrandParent(IPerson ego, IPerson grandParent, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    if (PlausiChecks) {
                        // The check passes if grandParent already is, or could be, a parent of
                        // either biological parent of ego. Example: ego has only a mother M, and
                        // grandParent is not yet M's parent, so the warning depends only on
                        // CanBeParentOf(M). With no biological parents at all, every flag is false
                        // and the warning is always logged.
                        bool isParentMother = (ego.BiologicalMother != null) && grandParent.IsParentOf(ego.BiologicalMother);
                        bool isParentFather = (ego.BiologicalFather != null) && grandParent.IsParentOf(ego.BiologicalFather);
                        if (!isParentMother && !isParentFather) {
                            bool canBeParentMother = (ego.BiologicalMother != null) && grandParent.CanBeParentOf(ego.BiologicalMother, context);
                            bool canBeParentFather = (ego.BiologicalFather != null) && grandParent.CanBeParentOf(ego.BiologicalFather, context);
                            if (!canBeParentMother && !canBeParentFather) {
                                WarnFormatOnce("Die Person {0} ist als Grosselternteil von {1} nicht plausibel", grandParent.Name, ego.Name);
                            }
                        }
                    }
                    AddRelative(ego, grandParent, Grosseltern.Objekt);
                    // The partner is only reached through the concrete Person type; other IPerson
                    // implementations get just the direct grandparent link.
                    Person personGrandParent = grandParent as Person;
                    if ((personGrandParent != null) && (personGrandParent.CurrentPartner != null)) {
                        AddRelative(ego, personGrandParent.CurrentPartner, Grosseltern.Objekt);
                    }
                }
            }
            /// <summary>
            /// Adds a GrossOnkelBase relative to ego, and also that relative's current partner when
            /// it is a Person. The context argument does not change the result.
            /// </summary>
            private void GrossOnkelBaseHinzufuegen(IPerson ego, IPerson grossonkelbase, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, grossonkelbase, GrossOnkelBase.Objekt);
                    Person personGrossonkelBase = grossonkelbase as Person;
                    if ((personGrossonkelBase != null) && (personGrossonkelBase.CurrentPartner != null)) {
                        AddRelative(ego, personGrossonkelBase.CurrentPartner, GrossOnkelBase.Objekt);
                    }
                }
            }
            /// <summary>
            /// Adds an OnkelBase relative and that relative's current partner to ego in the same
            /// way.
            /// </summary>
            private void OnkelBaseHinzufuegen(IPerson ego, IPerson onkelbase, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, onkelbase, OnkelBase.Objekt);
                    Person personOnkelBase = onkelbase as Person;
                    if ((personOnkelBase != null) && (personOnkelBase.CurrentPartner != null)) {
                        AddRelative(ego, personOnkelBase.CurrentPartner, OnkelBase.Objekt);
                    }
                    // Children of the uncle-side relative become ego's CousinBase relatives, so
                    // one call links the whole branch.
                    foreach (Relationship c in onkelbase.Kinder) {
                        AddRelative(ego, c.Relative, CousinBase.Objekt);
                    }
                }
            }
            /// <summary>
            /// Adds a single CousinBase link with no further spreading.
            /// </summary>
            private void CousinBaseHinzufuegen(IPerson ego, IPerson cousinbase, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, cousinbase, CousinBase.Objekt);
                }
            }
            /// <summary>
            /// Here the spreading runs the other way: ego's current partner, not the nephew's
            /// partner, also gets neffebase as NeffeBase.
            /// </summary>
            private void NeffeBaseHinzufuegen(IPerson ego, IPerson neffebase, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, neffebase, NeffeBase.Objekt);
                    Person personEgo = ego as Person;
                    if ((personEgo != null) && (personEgo.CurrentPartner != null)) {
                        AddRelative(personEgo.CurrentPartner, neffebase, NeffeBase.Objekt);
                    }
                }
            }
            /// <summary>
            /// Mirrors NeffeBaseHinzufuegen one generation further down, using the GrossNeffeBase
            /// role for ego and ego's current partner.
            /// </summary>
            private void GrossNeffeBaseHinzufuegen(IPerson ego, IPerson grossneffebase, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, grossneffebase, GrossNeffeBase.Objekt);
                    Person personEgo = ego as Person;
                    if ((personEgo != null) && (personEgo.CurrentPartner != null)) {
                        AddRelative(personEgo.CurrentPartner, grossneffebase, GrossNeffeBase.Objekt);
                    }
                }
            }
            /// <summary>
            /// Links an in-law of the sibling or partner kind and spreads it to ego's partner and
            /// to both sets of children.
            /// </summary>
            private void SchwagerBaseHinzufuegen(IPerson ego, IPerson schwagerbase, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, schwagerbase, SchwagerBase.Objekt);
                    Person personEgo = ego as Person;
                    // The partner is skipped when the partner is a sibling of schwagerbase,
                    // because for the partner that person is a sibling, not an in-law.
                    if ((personEgo != null) && (personEgo.CurrentPartner != null) && !personEgo.CurrentPartner.IsSiblingOf(schwagerbase)) {
                        AddRelative(personEgo.CurrentPartner, schwagerbase, SchwagerBase.Objekt);
                    }
                    // The in-law's children become ego's NeffeBase relatives, and ego's own
                    // children get the in-law as OnkelBase.
                    foreach (Relationship b in schwagerbase.Kinder) {
                        AddRelative(ego, b.Relative, NeffeBase.Objekt);
                    }
                    foreach (Relationship c in ego.Kinder) {
                        AddRelative(c.Relative, schwagerbase, OnkelBase.Objekt);
                    }
                }
            }
            /// <summary>
            /// Enkelkind and Schwiegerkind links below are added alone; neither spreads to partners
            /// or siblings.
            /// </summary>
            private void EnkelkindHinzufuegen(IPerson ego, IPerson enkelkind, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, enkelkind, Enkelkind.Objekt);
                }
            }
            private void SchwiegerkindHinzufuegen(IPerson ego, IPerson schwiegerkind, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, schwiegerkind, Schwiegerkind.Objekt);
                }
            }
            /// <summary>
            /// Adds a parent-in-law and, when it is a Person with a current partner, that partner
            /// as a second parent-in-law.
            /// </summary>
            private void SchwiegerelternHinzufuegen(IPerson ego, IPerson schwiegerelternteil, RelationRoleContext context) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    AddRelative(ego, schwiegerelternteil, Schwiegereltern.Objekt);
                    Person personSchwiegerElternteil = schwiegerelternteil as Person;
                    if ((personSchwiegerElternteil != null) && (personSchwiegerElternteil.CurrentPartner != null)) {
                        AddRelative(ego, personSchwiegerElternteil.CurrentPartner, Schwiegereltern.Objekt);
                    }
                }
            }
            /// <summary>
            /// Gives ego the sibling's parent and gives the sibling that parent's siblings as
            /// uncles. A null parent does nothing.
            /// </summary>
            private void VerknuepfeGeschwisterUndEltern(IPerson ego, IPerson geschwister, RelationRoleContext context, IPerson geschwisterEltern) {
                if (geschwisterEltern == null) {
                    return;
                }
                // Stief gives StiefElternObjekt, and Halb adds no parent link at all, since a half
                // sibling's other parent is not ego's parent. Every other context gives a plain
                // parent.
                if (context == RelationRoleContext.Stief) {
                    AddRelative(ego, geschwisterEltern, verwandschaft.eltern.Eltern.StiefElternObjekt);
                } else if (context != RelationRoleContext.Halb) {
                    AddRelative(ego, geschwisterEltern, verwandschaft.eltern.Eltern.Objekt);
                }
                // Unlike VerknuepfeElternUndGeschwister, this loop does not exclude geschwister
                // when it appears among the parent's siblings.
                foreach (Relationship b in geschwisterEltern.AllSiblings) {
                    AddRelative(geschwister, b.Relative, OnkelBase.Objekt);
                }
            }
            /// <summary>
            /// Same role choice as above, but the parent and the uncles both go to geschwister.
            /// </summary>
            private void VerknuepfeElternUndGeschwister(IPerson geschwister, RelationRoleContext context, IPerson eltern) {
                if (eltern == null) {
                    return;
                }
                if (context == RelationRoleContext.Stief) {
                    AddRelative(geschwister, eltern, verwandschaft.eltern.Eltern.StiefElternObjekt);
                } else if (context != RelationRoleContext.Halb) {
                    AddRelative(geschwister, eltern, verwandschaft.eltern.Eltern.Objekt);
                }
                foreach (Relationship b in eltern.AllSiblings) {
                    // Skips geschwister itself so it is not made its own uncle when it appears
                    // among the parent's siblings.
                    if (b.Relative != geschwister) {
                        AddRelative(geschwister, b.Relative, OnkelBase.Objekt);
                    }
                }
            }
            /// <summary>
            /// Picks the sibling role by comparing both biological parents of ego and the other
            /// person by reference.
            /// </summary>
            private void VerknuepfeGeschwister(IPerson ego, Relationship geschwister) {
                if (geschwister.Relative == ego) {
                    return;
                }
                // With FastRelationEngine set, any missing biological parent on either side ends
                // the method, so no sibling link is made. Without it, null parents compare equal:
                // two people with no recorded parents match as full siblings.
                if (Settings.FastRelationEngine && ((geschwister.Relative.BiologicalMother == null) || (geschwister.Relative.BiologicalFather == null) || (ego.BiologicalMother == null) || (ego.BiologicalFather == null))) {
                    return;
                }
                // A forced pair from ControllerAddRelations is linked with a null role and skips
                // the parent comparison.
                if (ControllerAddRelations.IsForce(ego as Person, geschwister.Relative)) {
                    AddRelative(ego, geschwister.Relative, null);
                    return;
                }
                // Example: ego has M1/F1 and the other has M1/F2. The fathers differ, so this
                // block runs; the shared mother gives HalbGeschwister, and the step check fails
                // because only one parent differs.
                if ((ego.BiologicalMother != geschwister.Relative.BiologicalMother) || (ego.BiologicalFather != geschwister.Relative.BiologicalFather)) {
                    if ((ego.BiologicalMother == geschwister.Relative.BiologicalMother) || (ego.BiologicalFather == geschwister.Relative.BiologicalFather)) {
                        AddRelative(ego, geschwister.Relative, Geschwister.HalbGeschwisterObjekt);
                    }
                    // Only when both parents differ do the two become step siblings.
                    if ((ego.BiologicalMother != geschwister.Relative.BiologicalMother) && (ego.BiologicalFather != geschwister.Relative.BiologicalFather)) {
                        AddRelative(ego, geschwister.Relative, Geschwister.StiefGeschwisterObjekt);
                    }
                }
                // Both parents equal gives full siblings; this and the block above exclude each
                // other.
                if ((ego.BiologicalMother == geschwister.Relative.BiologicalMother) && (ego.BiologicalFather == geschwister.Relative.BiologicalFather)) {
                    AddRelative(ego, geschwister.Relative, Geschwister.GeschwisterObjekt);
                }
            }
            /// <summary>
            /// Adds one grandparent to ego and links that grandparent's siblings, other children
            /// and partners.
            /// </summary>
            private void VerknuepfeGrossElternteil(IPerson ego, IPerson grossElternTeil) {
                if (grossElternTeil == null) {
                    return;
                }
                AddRelative(ego, grossElternTeil, Grosseltern.Objekt);
                foreach (Relationship b in grossElternTeil.AllSiblings) {
                    AddRelative(ego, b.Relative, GrossOnkelBase.Objekt);
                }
                // The grandparent's children, except ego's own biological parents, become ego's
                // OnkelBase relatives.
                foreach (Relationship c in grossElternTeil.Kinder) {
                    if ((c.Relative != ego.BiologicalMother) && (c.Relative != ego.BiologicalFather)) {
                        AddRelative(ego, c.Relative, OnkelBase.Objekt);
                    }
                }
                // A partner of the grandparent becomes a grandparent only when grossElternTeil
                // really is a parent of one of ego's biological parents. If it were a parent of
                // both, the partner would be added once per side.
                foreach (PartnerRelationship d in grossElternTeil.Partner) {
                    if (ego.BiologicalMother != null) {
                        if ((grossElternTeil == ego.BiologicalMother.BiologicalMother) || (grossElternTeil == ego.BiologicalMother.BiologicalFather)) {
                            AddRelative(ego, d.Relative, Grosseltern.Objekt);
                        }
                    }
                    if (ego.BiologicalFather != null) {
                        if ((grossElternTeil == ego.BiologicalFather.BiologicalMother) || (grossElternTeil == ego.BiologicalFather.BiologicalFather)) {
                            AddRelative(ego, d.Relative, Grosseltern.Objekt);
                        }
                    }
                }
            }
            /// <summary>
            /// Builds ego's relations from its biological parents and partners. Each parent side is
            /// handled the same way, and a missing parent skips its whole side.
            /// </summary>
            public void VerwandschaftErgaenzen(Person ego) {
                using (LogManager.GetTracer(Logger.Logger)) {
                    IPerson biologicalMother = ego.BiologicalMother;
                    if (biologicalMother != null) {
                        AddRelative(ego, biologicalMother, verwandschaft.eltern.Eltern.Objekt);
                        IPerson grosselternMuetterlicherSeite = biologicalMother.BiologicalMother;
                        if (grosselternMuetterlicherSeite != null) {
                            AddRelative(ego, grosselternMuetterlicherSeite, Grosseltern.Objekt);
                        }
                        IPerson grosselternVaeterlicherSeite = biologicalMother.BiologicalFather;
                        if (grosselternVaeterlicherSeite != null) {
                            AddRelative(ego, grosselternVaeterlicherSeite, Grosseltern.Objekt);
                        }
                        // Each sibling of the parent, every partner of that sibling, and every
                        // child of that sibling gets ego, as NeffeBase for the first two and as
                        // CousinBase for the children.
                        foreach (Relationship b in biologicalMother.AllSiblings) {
                            AddRelative(b.Relative, ego, NeffeBase.Objekt);
                            foreach (PartnerRelationship d in b.Relative.Partner) {
                                AddRelative(d.Relative, ego, NeffeBase.Objekt);
                            }
                            foreach (Relationship f in b.Relative.Kinder) {
                                AddRelative(f.Relative, ego, CousinBase.Objekt);
                            }
                        }
                    }
                    IPerson biologicalFather = ego.BiologicalFather;
                    if (biologicalFather != null) {
                        AddRelative(ego, biologicalFather, verwandschaft.eltern.Eltern.Objekt);
                        IPerson grosselternMuetterlicherSeite = biologicalFather.BiologicalMother;
                        if (grosselternMuetterlicherSeite != null) {
                            AddRelative(ego, grosselternMuetterlicherSeite, Grosseltern.Objekt);
                        }
                        IPerson grosselternVaeterlicherSeite = biologicalFather.BiologicalFather;
                        if (grosselternVaeterlicherSeite != null) {
                            AddRelative(ego, grosselternVaeterlicherSeite, Grosseltern.Objekt);
                        }
                        foreach (Relationship h in biologicalFather.AllSiblings) {
                            AddRelative(h.Relative, ego, NeffeBase.Objekt);
                            foreach (PartnerRelationship j in h.Relative.Partner) {
                                AddRelative(j.Relative, ego, NeffeBase.Objekt);
                            }
                            foreach (Relationship l in h.Relative.Kinder) {
                                AddRelative(l.Relative, ego, CousinBase.Objekt);
                            }
                        }
                    }
                    // Each partner of ego is linked out to ego's siblings and children and to the
                    // partner's own parents.
                    foreach (PartnerRelationship indirekt in ego.Partner) {
                        foreach (Relationship n in ego.AllSiblings) {
                            // Ego's siblings get the partner as SchwagerBase.
                            AddRelative(n.Relative, indirekt.Relative, SchwagerBase.Objekt);
                        }
                        // Ego's children get the partner as a plain parent, with the Eltern role
                        // and not StiefElternObjekt, whatever their biological parents are.
                        foreach (Relationship p in ego.Kinder) {
                            AddRelative(p.Relative, indirekt.Relative, verwandschaft.eltern.Eltern.Objekt);
                        }
                        // The partner's biological parents become ego's parents-in-law; a null
                        // parent is skipped.
                        if (indirekt.Relative.BiologicalMother != null) {
                            AddRelative(ego, indirekt.Relative.BiologicalMother, Schwiegereltern.Objekt);
                        }
                        if (indirekt.Relative.BiologicalFather != null) {
                            AddRelative(ego, indirekt.Relative.BiologicalFather, Schwiegereltern.Objekt);
                        }
                    }
                }
            }
        }
    }
}
