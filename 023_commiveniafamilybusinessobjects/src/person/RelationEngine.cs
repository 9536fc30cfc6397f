/*
 * Keeps a web of family relations consistent: when one relation is recorded, the code also records
 * the relations that follow from it, such as grandparents, uncles and aunts, cousins, siblings,
 * in-laws and nieces. VerwandschaftsrolleKonkretisieren takes a requested role and replaces it
 * with a shared canonical role object. It also decides whether the relation is a step, half or
 * normal one, and picks the delegate named for the inverse relation. AddParent,
 * GeschwisterHinzufuegen and PartnerBaseHinzufuegen are such delegates. Each records the direct
 * link through AddRelative and then spreads it to relatives only if that call returns true.
 * Partner activation and removal go to PartnerActivation, and the plausibility checks only log
 * warnings once through WarnFormatOnce without stopping the update.
 */
namespace com.mivenia.family.businessobjects.person
{
    #region Codemanagement

    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using com.mivenia.family.businessobjects.common;
    using com.mivenia.family.businessobjects.interfaces;
    using com.mivenia.family.businessobjects.person.ereignis;
    using com.mivenia.family.businessobjects.person.enums;
    using com.mivenia.family.businessobjects.person.interfaces;
    using com.mivenia.family.businessobjects.person.partners;
    using com.mivenia.family.businessobjects.person.verwandschaft;
    using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
    using com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern;
    using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase;
    using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase.grossOnkelBase;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase.grossNeffeBase;
    using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.schwager;
    using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
    using com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel;
    using com.mivenia.family.businessobjects.person.verwandschaft.kinder.schwiegerkinder;
    using com.mivenia.family.businessobjects.person.verwandschaft.partner;
    using com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern;
    using com.mivenia.framework.common;
    using com.mivenia.framework.common.logging;
    using com.mivenia.framework.common.serializing;

    #endregion

    public partial class Person : SerializableObject, IComparable, IPerson, IPersonData, IImageProvider, INullable, ISerializable, IPersonRouting, IShortDisplay
    {

        /// <summary>
        /// </summary>
        /// 
        public partial class RelationEngine
        {
            #endregion

            #region public-Member

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="relative"></param>
            /// <param name="role"></param>
            /// <param name="context"></param>
            /// <param name="backlinkDelegate"></param>
            /// <returns></returns>
            private RoleOfRelationship VerwandschaftsrolleKonkretisieren(IPersonData ego, IPersonData relative, RoleOfRelationship role, out RelationRoleContext context, out RelationBacklinkDelegate backlinkDelegate)
            {
                // The using block needs an IDisposable, so the tracer scope ends on every return
                // path, including the early returns in the handlers below.
                using (LogManager.GetTracer(Logger.Logger))
                {
                    // The role is adjusted for the two genders before the type tests below, while
                    // the local flags read relative.Geschlecht directly.
                    role.SubstantiateGender(ego, relative);
                    // An out parameter must be assigned on every path; it stays null when no
                    // branch below matches, which the assertion at the end then reports.
                    backlinkDelegate = null!;

                    // For a parent role, the relative's gender picks which of ego's biological
                    // parents the relative is compared with: the father for a man, the mother
                    // otherwise.
                    bool isMan = relative.Geschlecht == Gender.Male;

                    // True when ego has both biological parents, or when the role is a parent role
                    // and ego already has a biological parent of the relative's gender. Example:
                    // ego with a mother only and a female relative gives true; with a male
                    // relative it gives false.
                    bool isMutualMother = ego.BiologicalMother is not null && ego.BiologicalFather is not null
                                       || ego.BiologicalMother is not null && role is Eltern && !isMan || ego.BiologicalFather is not null && role is Eltern && isMan;
                    // The same test as above, applied to the relative's biological parents instead
                    // of ego's.
                    bool isMutualFather = relative.BiologicalMother is not null && relative.BiologicalFather is not null
                                       || relative.BiologicalMother is not null && role is Eltern && !isMan || relative.BiologicalFather is not null && role is Eltern && isMan;
                    // Example: ego has mother M and father F, and the relative is a woman W other
                    // than M; then the first alternative holds and the result is step-parent. If W
                    // is M, none of the alternatives hold and the result is false.
                    bool isStiefEltern = isMutualMother && (ego.BiologicalMother != relative && ego.BiologicalFather != relative || ego.BiologicalMother is not null && role is Eltern && !isMan && ego.BiologicalMother != relative || ego.BiologicalFather is not null && role is Eltern && isMan && ego.BiologicalFather != relative);
                    // Since && binds tighter than ||, isMutualFather guards only the first
                    // alternative; the other two need just a parent role and a relative whose
                    // same-gender biological parent is not ego.
                    bool isStiefKind = isMutualFather && relative.BiologicalMother != ego && relative.BiologicalFather != ego || relative.BiologicalMother != ego && role is Eltern && !isMan || relative.BiologicalFather != ego && role is Eltern && isMan;
                    // Example: ego with parents M and F and a relative with parents M2 and F2
                    // gives true; if the relative has parents M and F2, the mothers match and the
                    // result is false.
                    bool isMutualStiefSibling = ego.BiologicalMother is not null && ego.BiologicalFather is not null && ego.BiologicalMother != relative.BiologicalMother && ego.BiologicalFather != relative.BiologicalFather;

                    #region Eltern

                    // These tests are separate ifs, not else-if, so each later test sees the role
                    // as an earlier branch replaced it; the last matching branch decides the role
                    // and the delegate.
                    if (role is Eltern eltern)
                    {
                        // A role object that is already marked as step keeps the step meaning even
                        // when the biological data alone would not show it.
                        isStiefEltern |= eltern.IstStiefEltern;

                        role = isStiefEltern ? verwandschaft.eltern.Eltern.StiefElternObjekt : verwandschaft.eltern.Eltern.Objekt;
                        backlinkDelegate = AddChild;
                    }

                    #endregion

                    #region Grosseltern

                    // Each branch from here on swaps in the family's shared role object and pairs
                    // it with the handler named for the inverse relation; here a grandparent is
                    // paired with adding a grandchild.
                    if (role is Grosseltern)
                    {
                        role = Grosseltern.Objekt;
                        backlinkDelegate = EnkelkindHinzufuegen;
                    }

                    #endregion

                    #region Onkel/Tante

                    if (role is OnkelBase)
                    {
                        role = OnkelBase.Objekt;
                        backlinkDelegate = NeffeBaseHinzufuegen;
                    }

                    #endregion

                    #region Grosstante/Grossonkel

                    if (role is GrossOnkelBase)
                    {
                        role = GrossOnkelBase.Objekt;
                        backlinkDelegate = GrossNeffeBaseHinzufuegen;
                    }

                    #endregion

                    #region GeschwisterBase

                    // A sibling role that is already marked as step forces a step sibling,
                    // whatever the parent comparison found.
                    if (role is Geschwister geschwister)
                    {
                        isMutualStiefSibling |= geschwister.IstStiefGeschwister;

                        bool isMutualHalfSibling;

                        // While relation removal is active, a half sibling needs only one matching
                        // biological parent, with null counted as a value. For example, two
                        // persons with null mothers and different fathers count as half siblings.
                        // Otherwise all four parents must be known.
                        if (ControllerRemoveRelations.IsActive)
                        {
                            isMutualHalfSibling = (ego.BiologicalMother != relative.BiologicalMother && ego.BiologicalFather == relative.BiologicalFather
                                                || ego.BiologicalMother == relative.BiologicalMother && ego.BiologicalFather != relative.BiologicalFather)
                                               || geschwister.IstHalbGeschwister;
                        }
                        else
                        {
                            isMutualHalfSibling = (ego.BiologicalMother is not null && ego.BiologicalFather is not null && relative.BiologicalMother is not null && relative.BiologicalFather is not null
                                                && (ego.BiologicalMother != relative.BiologicalMother && ego.BiologicalFather == relative.BiologicalFather
                                                || ego.BiologicalMother == relative.BiologicalMother && ego.BiologicalFather != relative.BiologicalFather))
                                               || geschwister.IstHalbGeschwister;
                        }

                        // Step is tested before half, so a pair that meets both tests becomes step
                        // siblings. Example: ego with parents M and F and a relative with parents
                        // M and F2 has a half flag of true and a step flag of false, and becomes a
                        // half sibling.
                        role = isMutualStiefSibling ? Geschwister.StiefGeschwisterObjekt : isMutualHalfSibling ? Geschwister.HalbGeschwisterObjekt : Geschwister.GeschwisterObjekt;
                        backlinkDelegate = GeschwisterHinzufuegen;
                    }

                    #endregion

                    #region Cousin/Cousinen und Cousinekinder

                    if (role is CousinBase)
                    {
                        role = CousinBase.Objekt;
                        backlinkDelegate = CousinBaseHinzufuegen;
                    }

                    #endregion

                    #region Nichte/Neffe

                    if (role is NeffeBase)
                    {
                        role = NeffeBase.Objekt;
                        backlinkDelegate = OnkelBaseHinzufuegen;
                    }

                    #endregion

                    #region Grossnichte/Grossneffe

                    if (role is GrossNeffeBase)
                    {
                        role = GrossNeffeBase.Objekt;
                        backlinkDelegate = GrossOnkelBaseHinzufuegen;
                    }

                    #endregion

                    #region Schwager/Schwägerinnen

                    if (role is SchwagerBase)
                    {
                        role = SchwagerBase.Objekt;
                        backlinkDelegate = SchwagerBaseHinzufuegen;
                    }

                    #endregion

                    #region Kind/Stiefkinder

                    if (role is Kind kind)
                    {
                        // As with parents and siblings, a role object that is already marked as a
                        // step child keeps that meaning.
                        isStiefKind |= kind.IstStiefKind;

                        role = isStiefKind ? Kind.StiefKindObjekt : Kind.Objekt;
                        backlinkDelegate = AddParent;
                    }

                    #endregion

                    #region Enkelkinder

                    if (role is Enkelkind)
                    {
                        role = Enkelkind.Objekt;
                        backlinkDelegate = AddGrandParent;
                    }

                    #endregion

                    #region Schwiegerkinder

                    if (role is Schwiegerkind)
                    {
                        role = Schwiegerkind.Objekt;
                        backlinkDelegate = SchwiegerelternHinzufuegen;
                    }

                    #endregion

                    #region Partner/Partnerinnen

                    // Every partner role maps to the single PartnerObjekt, so any distinction a
                    // partner role carried is dropped here.
                    if (role is PartnerBase)
                    {
                        role = PartnerBase.PartnerObjekt;
                        backlinkDelegate = PartnerBaseHinzufuegen;
                    }

                    #endregion

                    #region Schwiegermutter/Schwiegervater/Schwiegereltern

                    if (role is Schwiegereltern)
                    {
                        role = Schwiegereltern.Objekt;
                        backlinkDelegate = SchwiegerkindHinzufuegen;
                    }

                    #endregion

                    // Checks that at least one branch matched, since a role outside all of the
                    // families listed leaves the delegate null.
                    Assert.AssertNotNull(backlinkDelegate, "backlinkDelegate darf nicht null sein");
                    // The context comes from the final role object through IstStief and IstHalb,
                    // not from the local flags, and step is checked before half.
                    context = IstStief(role) ? RelationRoleContext.Stief : IstHalb(role) ? RelationRoleContext.Halb : RelationRoleContext.Normal;
                    return role;
                }
            }

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="partner"></param>
            /// <param name="date"></param>
            public void AddPartner(IPerson ego, IPerson partner, IEventTime date)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    // Only forwards the call; the date passed here is handed to PartnerActivation
                    // as the start of the partnership.
                    PartnerActivation.ActivateNew(ego, partner, date);
                }
            }

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="partner"></param>
            /// <returns></returns>
            public bool RemovePartner(IPerson ego, IPerson partner)
            {
                // Returns whatever PartnerActivation.Remove reports. Unlike its neighbours, this
                // method opens no tracer scope.
                return PartnerActivation.Remove(ego, partner);
            }

            /// <summary>
            /// </summary>
            /// <param name="partner"></param>
            /// <returns></returns>
            /// 
            public bool IsActivePartner(Person ego, IPerson partner)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    // Needs a concrete Person because _partnerInfos is a private member of Person;
                    // the nested class can reach it for that reason.
                    return ego._partnerInfos.IsActivPartner(partner: partner);
                }
            }

            /// <summary>
            /// </summary>
            /// <param name="partner"></param>
            /// <returns></returns>
            public bool IsPartner(IPersonData ego, IPerson partner)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    // A linear search over every entry in ego.Partner. Unlike IsActivePartner, it
                    // does not check whether the partnership is active.
                    foreach (PartnerRelationship relationship in ego.Partner)
                    {
                        if (relationship.Relative == partner)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            #endregion

            #region private-Member

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="person"></param>
            /// <returns></returns>
            private static bool WasPrevoiusPartner(IPerson ego, IPerson person)
            {
                foreach (PartnerRelationship relationship in ego.Partner)
                {
                    // True only if a partner-role entry for the person exists and ego is a
                    // concrete Person whose partner info marks that person as inactive; any other
                    // kind of IPerson always yields false.
                    if (relationship.Relative == person && relationship.Role is PartnerBase && ego is Person who && who._partnerInfos.IsInactivPartner(person))
                    {
                        return true;
                    }
                }
                return false;
            }

            #region Directrelations

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="parent"></param>
            /// <param name="context">Gefundener Kontext</param>
            private void AddParent(IPerson ego, IPerson parent, RelationRoleContext context)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    #region Preconditions

                    if (PlausiChecks)
                    {
                        // The warning is skipped for step context, so a step parent does not need
                        // to pass the parent plausibility tests. The link is still added after a
                        // warning.
                        if (!parent.IsParentOf(relativesChild: ego) && !parent.CanBeParentOf(relativesChild: ego, context: context) && context != RelationRoleContext.Stief)
                        {
                            WarnFormatOnce(message: "Die Person {0} ist als Kind von {1} nicht plausibel", args: new object[]
                            {
                                ego.Name,
                                parent.Name
                            });
                        }
                    }

                    #endregion

                    // A step context stores the step-parent role, and any other context stores the
                    // normal one. When AddRelative returns false, the method returns before any of
                    // the spreading below.
                    if (AddRelative(ego: ego, verwandter: parent, rolle: context == RelationRoleContext.Stief ? verwandschaft.eltern.Eltern.StiefElternObjekt : verwandschaft.eltern.Eltern.Objekt) == false)
                    {
                        return;
                    }

                    // The parent's biological mother is linked as ego's grandparent; the parent's
                    // father follows in the next step.
                    VerknuepfeGrossElternteil(ego: ego, grossElternTeil: parent.BiologicalMother);

                    // Grossvateranalyse
                    VerknuepfeGrossElternteil(ego: ego, grossElternTeil: parent.BiologicalFather);

                    #region Onkel; Tanten usw.

                    // Each sibling of ego gets the parent with the normal parent role, even when
                    // ego's own link is a step one. The siblings' children get the parent as a
                    // grandparent.
                    foreach (Relationship geschwisterRel in ego.AllSiblings)
                    {
                        AddRelative(ego: geschwisterRel.Relative, verwandter: parent, rolle: verwandschaft.eltern.Eltern.Objekt);

                        foreach (Relationship gssKinderRel in geschwisterRel.Relative.Kinder)
                        {
                            AddRelative(ego: gssKinderRel.Relative, verwandter: parent, rolle: Grosseltern.Objekt);
                        }
                    }

                    // The parent's siblings become ego's uncles and aunts, and their children
                    // become ego's cousins.
                    foreach (Relationship geschwisterRel in parent.AllSiblings)
                    {
                        // Tanten-+Onkelzuordnung
                        AddRelative(ego: ego, verwandter: geschwisterRel.Relative, rolle: OnkelBase.Objekt);

                        foreach (Relationship gssKinderRel in geschwisterRel.Relative.Kinder)
                        {
                            // Cousinezuordnung
                            AddRelative(ego: ego, verwandter: gssKinderRel.Relative, rolle: CousinBase.Objekt);
                        }
                    }

                    #region Partnervariante des Obigen

                    // Only the parent's current partner is used here, so the siblings of former
                    // partners are not linked as uncles, aunts or cousins.
                    if (parent.CurrentPartner is not null)
                    {
                        foreach (Relationship geschwisterRel in parent.CurrentPartner.AllSiblings)
                        {
                            // Tanten-+Onkelzuordnung
                            AddRelative(ego: ego, verwandter: geschwisterRel.Relative, rolle: OnkelBase.Objekt);

                            foreach (Relationship gssKinderRel in geschwisterRel.Relative.Kinder)
                            {
                                // Cousinezuordnung
                                AddRelative(ego: ego, verwandter: gssKinderRel.Relative, rolle: CousinBase.Objekt);
                            }
                        }
                    }

                    #endregion

                    #endregion

                    #region Schwiegereltern

                    // Schwiegerelternzuordnung
                    foreach (PartnerRelationship partnerRel in ego.Partner)
                    {
                        // Every entry in ego.Partner gets the new parent as a parent-in-law.
                        AddRelative(ego: partnerRel.Relative, verwandter: parent, rolle: Schwiegereltern.Objekt);
                    }

                    #endregion

                    #region Anlegen Partnerschaft falls diese nicht bereits besteht.

                    // Example: the father F is added to ego, whose mother M has no current partner
                    // and was never a partner of F. Then M is made a partner of F, dated at ego's
                    // birth. If M has a current partner, or F was an earlier partner of hers,
                    // nothing is created.
                    if (context != RelationRoleContext.Stief)
                    {
                        IPerson? bio_mother = ego.BiologicalMother;
                        IPerson? bio_father = ego.BiologicalFather;

                        if (bio_mother is not null && bio_father is not null && bio_mother.CurrentPartner is null && !WasPrevoiusPartner(ego: bio_mother, person: bio_father))
                        {
                            bio_mother.AddPartner(partner: bio_father, date: PersonEventHelper.EventTimeNullable(ego.Birth));
                        }
                    }

                    #endregion

                    #region KinderObjekt

                    // Ego's children get the parent as a grandparent.
                    foreach (Relationship childRel in ego.Kinder)
                    {
                        AddRelative(ego: childRel.Relative, verwandter: parent, rolle: Grosseltern.Objekt);
                    }

                    #endregion

                    #region Geschwister

                    // For each child of the parent, ControllerAddRelations.Force is called for
                    // that child and ego before the two are linked as siblings.
                    foreach (Relationship siblingRel in parent.Kinder)
                    {
                        ControllerAddRelations.Force(ego: ego as Person, verwandter: siblingRel.Relative);
                        VerknuepfeGeschwister(ego, siblingRel);
                    }

                    #endregion
                }
            }

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="geschwister"></param>
            /// <param name="context"></param>
            private void GeschwisterHinzufuegen(IPerson ego, IPerson geschwister, RelationRoleContext context)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    #region Preconditions

                    if (PlausiChecks)
                    {
                        // This is only a warning; the sibling link below is still attempted when
                        // the check fails.
                        if (!geschwister.IsSiblingOf(person: ego) && !geschwister.CanBeSiblingOf(person: ego))
                        {
                            WarnFormatOnce(message: "Die Person {0} ist als Geschwister von {1} nicht plausibel", args: new object[]
                            {
                                geschwister.Name,
                                ego.Name
                            });
                        }
                    }

                    #endregion
                    #region Backlink
                    // The context picks step, half or full sibling, in that order of precedence. A
                    // false result from AddRelative ends the method before any spreading.
                    if (AddRelative(ego: ego, verwandter: geschwister, rolle: context == RelationRoleContext.Stief ? Geschwister.StiefGeschwisterObjekt : context == RelationRoleContext.Halb ? Geschwister.HalbGeschwisterObjekt : Geschwister.GeschwisterObjekt) == false)
                    {
                        return;
                    }

                    #endregion

                    #region Elternzuordnung

                    // Ego's biological parents are linked to the new sibling first, then the
                    // sibling's biological parents to ego, with the same context each time.
                    VerknuepfeElternUndGeschwister(geschwister: geschwister, context: context, eltern: ego.BiologicalMother);
                    VerknuepfeElternUndGeschwister(geschwister: geschwister, context: context, eltern: ego.BiologicalFather);
                    VerknuepfeGeschwisterUndEltern(ego: ego, geschwister: geschwister, context: context, geschwisterEltern: geschwister.BiologicalMother);
                    VerknuepfeGeschwisterUndEltern(ego: ego, geschwister: geschwister, context: context, geschwisterEltern: geschwister.BiologicalFather);

                    #endregion

                    #region Geschwisteranalyse

                    // Siblings are shared both ways, always with the full-sibling role, whatever
                    // the context of the direct link.
                    foreach (Relationship gssRel in ego.AllSiblings)
                    {
                        AddRelative(ego: geschwister, verwandter: gssRel.Relative, rolle: Geschwister.GeschwisterObjekt);
                    }

                    foreach (Relationship gssRel in geschwister.AllSiblings)
                    {
                        AddRelative(ego: ego, verwandter: gssRel.Relative, rolle: Geschwister.GeschwisterObjekt);
                    }

                    #endregion

                    #region Schwager

                    // The partners of each side become brothers- or sisters-in-law of the other
                    // side.
                    foreach (PartnerRelationship egoPartnerRel in ego.Partner)
                    {
                        AddRelative(ego: geschwister, verwandter: egoPartnerRel.Relative, rolle: SchwagerBase.Objekt);
                    }

                    foreach (PartnerRelationship geschwisterPartnerRel in geschwister.Partner)
                    {
                        AddRelative(ego: ego, verwandter: geschwisterPartnerRel.Relative, rolle: SchwagerBase.Objekt);
                    }

                    #endregion

                    #region Onkel, Tanten und Cousinen/Cousins

                    // Ego's children get the sibling as an uncle or aunt, and ego's grandchildren
                    // get the sibling as a great-uncle or great-aunt.
                    foreach (Relationship kindRel in ego.Kinder)
                    {
                        AddRelative(ego: kindRel.Relative, verwandter: geschwister, rolle: OnkelBase.Objekt);

                        foreach (Relationship subkindRel in kindRel.Relative.Kinder)
                        {
                            AddRelative(ego: subkindRel.Relative, verwandter: geschwister, rolle: GrossOnkelBase.Objekt);
                        }
                    }

                    #endregion

                    #region Nichten und Neffen

                    // The sibling's children and grandchildren are linked from ego's side, as
                    // nieces and nephews and as great-nieces and great-nephews.
                    foreach (Relationship kindRel in geschwister.Kinder)
                    {
                        // Neffen ego
                        AddRelative(ego: ego, verwandter: kindRel.Relative, rolle: NeffeBase.Objekt);

                        foreach (Relationship subkindRel in kindRel.Relative.Kinder)
                        {
                            AddRelative(ego: ego, verwandter: subkindRel.Relative, rolle: GrossNeffeBase.Objekt);
                        }
                    }

                    #endregion
                }
            }

            /// <summary>
            /// </summary>
            /// <param name="ego"></param>
            /// <param name="partnerBase"></param>
            /// <param name="context"></param>
            private void PartnerBaseHinzufuegen(IPerson ego, IPerson partnerBase, RelationRoleContext context)
            {
                using (LogManager.GetTracer(Logger.Logger))
                {
                    #region Preconditions

                    if (PlausiChecks)
                    {
                        // This is a warning only; an implausible partner is still added below.
                        if (!partnerBase.IsPartnerOf(person: ego) && !partnerBase.CanBePartnerOf(person: ego))
                        {
                            WarnFormatOnce(message: "Die Person {0} ist als PartnerIn von {1} nicht plausibel", args: new object[]
                            {
                                partnerBase.Name,
                                ego.Name
                            });
                        }
                    }

                    #endregion

                    // An existing partner entry ends the method before AddRelative, so that
                    // partnership is not spread to relatives a second time.
                    foreach (PartnerRelationship partnerRel in ego.Partner)
                    {
                        if (partnerRel.Relative == partnerBase)
                        {
                            return;
                        }
                    }

                    // Nothing is spread when the partner link itself was not recorded.
                    if (!AddRelative(ego: ego, verwandter: partnerBase, rolle: PartnerBase.PartnerObjekt))
                    {
                        return;
                    }
                    #region Schwiegereltern

                    // Each biological parent of the partner that is present becomes ego's
                    // parent-in-law; parents that are missing are skipped.
                    if (partnerBase.BiologicalMother is not null)
                    {
                        AddRelative(ego: ego, verwandter: partnerBase.BiologicalMother, rolle: Schwiegereltern.Objekt);
                    }

                    if (partnerBase.BiologicalFather is not null)
                    {
                        AddRelative(ego: ego, verwandter: partnerBase.BiologicalFather, rolle: Schwiegereltern.Objekt);
                    }

                    #endregion

                    #region Schwäger

                    // Ego's siblings, and each sibling's current partner if there is one, get the
                    // new partner as a brother- or sister-in-law.
                    foreach (Relationship gssRel in ego.AllSiblings)
                    {
                        AddRelative(ego: gssRel.Relative, verwandter: partnerBase, rolle: SchwagerBase.Objekt);
                        if (gssRel.Relative.CurrentPartner is not null)
                        {
                            AddRelative(ego: gssRel.Relative.CurrentPartner, verwandter: partnerBase, rolle: SchwagerBase.Objekt);
                        }
                    }

                    // The partner's siblings become ego's brothers- and sisters-in-law; the
                    // partners of those siblings are not linked here.
                    foreach (Relationship gssRel in partnerBase.AllSiblings)
                    {
                        AddRelative(ego: ego, verwandter: gssRel.Relative, rolle: SchwagerBase.Objekt);
                    }

                    #endregion

                    #region Schwiegerkinder

                    // Unlike the precondition block, these warnings do not depend on PlausiChecks.
                    // Each of the partner's children is added as ego's child with the normal child
                    // role, whether or not a warning was logged.
                    foreach (Relationship childRel in partnerBase.Kinder)
                    {
                        if (!childRel.Relative.IsParentOf(ego) && !childRel.Relative.CanBeParentOf(ego, context: RelationRoleContext.Normal))
                        {
                            WarnFormatOnce(message: "Die Person {0} ist als Elternteil von {1} nicht plausibel", args: new object[]
                            {
                                partnerBase.Name,
                                ego.Name
                            });
                        }

                        AddRelative(ego: ego, verwandter: childRel.Relative, rolle: Kind.Objekt);
                    }

                    // The same applies the other way: each of ego's children becomes a child of
                    // the new partner with the normal child role.
                    foreach (Relationship childRel in ego.Kinder)
                    {
                        if (!childRel.Relative.IsChildOf(ego) && !childRel.Relative.CanBeChildOf(ego, context: RelationRoleContext.Normal))
                        {
                            WarnFormatOnce(message: "Die Person {0} ist als Kind von {1} nicht plausibel", args: new object[]
                            {
                                partnerBase.Name,
                                ego.Name
                            });
                        }

                        AddRelative(ego: partnerBase, verwandter: childRel.Relative, rolle: Kind.Objekt);
                    }

                    #endregion
                }
            }

            #endregion

            #endregion
        }
    }


}
