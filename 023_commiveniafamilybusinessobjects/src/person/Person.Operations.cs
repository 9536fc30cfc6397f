/*
 * Implements a person's family operations: address sharing, relatives, partners, parents, friends,
 * life events, plausibility checks, display text and sort order. Most relation queries and changes
 * go to `_relationEngine`, and partnership details go to `_partnerInfos`. The person itself holds
 * the `_relationships` list, the friend list, the `_personEvents` list and the parent Guids.
 * Handlers for `RelationshipAdded`, `RelationshipRemoving` and `PersonEventAdded` fire around
 * changes to these lists. Some operations chain: adding a death event ends an active partnership,
 * and ending a partnership first removes the step children that came from that partner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.partners;
using com.mivenia.family.businessobjects.person.relations;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.gui;

namespace com.mivenia.family.businessobjects.person
{
    /// <summary>
    /// Eine Person stellt die zentrale Modellkomponente 
    /// einer Familie dar.
    /// 
    /// Sie halten die verschiedenen Personendaten, 
    /// wie Name, Geburtsdatum, Geburtsort,
    /// usw. zusammen mit den verschiedenen Beziehungen
    /// zu den anderen Personen.
    /// </summary>
    public partial class Person :
        com.mivenia.framework.common.serializing.SerializableObject
        , IComparable
        , IPerson
        , IPersonData
        , IImageProvider
        , INullable
        , com.mivenia.framework.common.serializing.ISerializable
        , IPersonRouting
        , IShortDisplay
    {
        #region Operationen (Beziehungen)


        /// <summary>
        /// Shares this person's primary address with close family who have none yet. Minors share
        /// it with their biological parents; adults share it with their current partner and with
        /// every child in `Kinder`. Each person who actually received the address is added to
        /// `assignedTo`. If `assignedTo` is null, the address is still copied but nobody is
        /// recorded.
        /// </summary>
        public void AssignAddressToFamily(List<IPerson> assignedTo)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                var primaryAddress = PrimaryAddress;
                // Without a primary address there is nothing to share, so the method only logs a
                // warning and changes no one.
                if (primaryAddress == null)
                {
                    Logger.Warn("Person hat keine aktive Adresse");
                    return;
                }
                // `IsUnderAge` picks the direction: a minor's address goes up to the parents, an
                // adult's address goes sideways to the partner and down to the children.
                if (IsUnderAge)
                {
                    // Each parent is checked separately, so a minor with only one known parent
                    // still shares the address with that parent.
                    if (BiologicalMother != null)
                    {
                        if (CopyPrimaryAddressTo(BiologicalMother))
                            if (assignedTo != null) assignedTo.Add(BiologicalMother);
                    }
                    if (BiologicalFather != null)
                    {
                        if (CopyPrimaryAddressTo(BiologicalFather))
                            if (assignedTo != null) assignedTo.Add(BiologicalFather);
                    }
                }
                else
                {
                    if (CurrentPartner != null)
                    {
                        if (CopyPrimaryAddressTo(CurrentPartner))
                            if (assignedTo != null) assignedTo.Add(CurrentPartner);
                    }
                    // Each child is tried on its own. A child who already has a primary address,
                    // or whose birth time is unknown, is skipped without stopping the loop.
                    foreach (var relationship in Kinder)
                    {
                        if (CopyPrimaryAddressTo(relationship.Relative))
                            if (assignedTo != null) assignedTo.Add(relationship.Relative);
                    }
                }
            }
        }

        /// <summary>
        /// Gives `otherPerson` a new address entry at this person's primary location. Returns true
        /// only when the entry was added, and `AssignAddressToFamily` uses that result to decide
        /// who counts as assigned.
        /// </summary>
        private bool CopyPrimaryAddressTo(IPerson otherPerson)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // An existing primary address is never overwritten, so this check runs before any
                // dates are looked at.
                if (otherPerson.PrimaryAddress != null)
                {
                    Logger.InfoFormat("{0} hat bereits eine primäre Adresse, darum wurde keine Adresse zugeordnet.", otherPerson.Name);
                    return false;
                }
                // The address is only added when both the move-in date and the other person's
                // birth time are known. If either is missing, nothing is added and the method
                // returns false, so the caller does not list the person as assigned.
                if (PrimaryAddress.DateMovedIn != null && (otherPerson.Birth != null && otherPerson.Birth.EventTime != null))
                {
                    // The start date is the later of the move-in date and the other person's
                    // birth. Example: moved in 1990, other person born 1995, so the entry starts
                    // in 1995. Moved in 2000, born 1995, so it starts in 2000.
                    IEventTime time = new EventTime(PrimaryAddress.DateMovedIn);
                    if (time.EarlierThan(otherPerson.Birth.EventTime))
                    {
                        time = otherPerson.Birth.EventTime;
                    }
                    // Only the location id and the chosen technical date are passed on. Other
                    // details of the source address are not part of the call.
                    otherPerson.AddAddressLocation(PrimaryAddress.LocationId, time.TechnicalDate);
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Liest die gemeinsamen Kinder mit anderPerson aus
        /// </summary>
        /// <param name="otherPerson"></param>
        /// <returns></returns>
        public IEnumerable<IPerson> CommonChildrenWith(IPerson otherPerson)
        {
            // Children of this person who are also children of `otherPerson`, found through
            // `IsChildOf`, which searches `otherPerson.Kinder`. The query is deferred, so it runs
            // again on each enumeration and reflects the relations at that moment.
            var relations =
                from relative in Kinder
                where relative.Relative.IsChildOf(otherPerson)
                select relative.Relative;


            return relations;
        }

        /// <summary>
        /// Liest die Stiefkinder des Parents aus otherPerson aus
        /// </summary>
        public IEnumerable<IPerson> StiefChildrenFrom(IPerson otherPerson)
        {
            // Children of `otherPerson` who are siblings of this person, kept only when
            // `otherPerson` is a partner of this person's biological mother or father.
            var others =
                from relative in otherPerson.Kinder
                where this.IsSiblingOf(relative.Relative)
                where otherPerson.IsPartnerOf(this.BiologicalMother)
                   || otherPerson.IsPartnerOf(this.BiologicalFather)
                select relative.Relative;

            // This person's own children who are siblings of `otherPerson` through a biological
            // role.
            var biological =
                from relative in Kinder
                where relative.Relative.IsSiblingOf(otherPerson)
                where relative.Role.IsBiological
                select relative.Relative;

            // `Except` removes the second set from the first using default equality and also drops
            // duplicates. Like the queries it builds on, the result is deferred.
            return others.Except(biological);
        }

        /// <summary>
        /// Gibt die Verwandschaftsbeschreibung zwischen dieser Person und
        /// der anderen Person zurück (this hat relation_description zu relation.hasRelative).
        /// Existiert keine solche Beziehung, wird eine leere Beschreibung zurückgegeben.
        /// </summary>
        public RelationDescription DescribRelationToPerson(Person person)
        {
            // The result always has a value: first the analyzer's answer, then a direct entry in
            // `_relationships`, and if neither exists an empty description that is not
            // consanguine.
            using (LogManager.GetTracer(Logger.Logger))
            {
                // `RelationAnalyzer.Complete` is tried first. Only when it returns null does the
                // method fall back to the stored relationships.
                var worker = RelationAnalyzer.Complete;
                var result = worker.Analyze(this, person);
                if (result != null)
                {
                    return new RelationDescription(result.Short, result.Detailed, result.Consanguine);
                }

                // The fallback matches the relative by `==` on `IPerson`, which is reference
                // equality unless `IPerson` implementations overload it.
                var relation = _relationships.FirstOrDefault(r => r.Relative == person);

                if (relation != null)
                {
                    // The short text is the role's nominative form for the other person's gender.
                    // The detailed text appends "von" and this person's displayed name.
                    var shortValue = relation.Role.Nominativ(person.Geschlecht);
                    var detailsValue = string.Format("{0} von {1}", shortValue, DisplayingName);

                    var isConsantineValue = relation.Role.Consanguine;
                    return new RelationDescription(shortValue, detailsValue, isConsantineValue);
                }
                return new RelationDescription(string.Empty, string.Empty, false);
            }
        }

        /// <summary>
        /// Gibt die Beschreibung der Beziehung zwischen dieser Person und der anderen Person aus 
        /// Sicht dieser Person zurück. 
        /// Existiert keine Beziehung zur Person, wird leerer String zurückgegeben.
        /// </summary>
        public string SagtZu(Person person)
        {
            // Returns only the `Short` part, which is empty when neither the analyzer nor a stored
            // relationship knows the person.
            RelationDescription beschreibung = DescribRelationToPerson(person);
            if (beschreibung == null) return string.Empty;

            return beschreibung.Short;
        }

        /// <summary>
        /// The partner-information methods below pass straight to `_partnerInfos`. The ones that
        /// change state pass this person as the owner.
        /// </summary>
        public IEnumerable<PartnerInformation> GetPartnerInformations()
        {
            return _partnerInfos.GetPartnerInformations();
        }

        public bool TryGetDateOfActivePartnership(out IEventTime activePartnerDate)
        {
            return _partnerInfos.TryGetDateOfActivePartnership(out activePartnerDate);
        }

        public bool UpdatePartnerInfo(IPerson partner, IEventTime startDate)
        {
            return _partnerInfos.UpdateInfo(this, partner, startDate);
        }

        public void AddPartnerInfo(PartnerInformation partnerInfo)
        {
            _partnerInfos.AddInfo(this, partnerInfo);
        }

        public bool RemovePartnerInfo(IPerson partner)
        {
            return _partnerInfos.RemoveInfo(partner);
        }

        /// <summary>
        /// Partner links are created and removed through `_relationEngine`. `_partnerInfos` is
        /// updated by its own methods.
        /// </summary>
        public void AddPartner(IPerson partner, IEventTime date)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                _relationEngine.AddPartner(this, partner, date);
            }
        }

        public bool RemovePartner(IPerson partner)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                return _relationEngine.RemovePartner(this, partner);
            }
        }

        /// <summary>
        /// Setzt den Vater der Person
        /// </summary>
        public bool SetFather(IPerson father)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // Setting the same father again returns early. Passing null stores `Guid.Empty`
                // and so clears the father. Both paths return true.
                if (father != null && father.Id == FatherId) return true;

                // Only the Guid is stored. No relationship entry, event or change notification is
                // created here.
                _fatherGuid = (father != null) ? father.Id : Guid.Empty;
                return true;
            }
        }

        public Guid FatherId
        {
            get { return _fatherGuid; }
            set { _fatherGuid = value; }
        }
        
        /// <summary>
        /// Setzt die Mutter der Person
        /// </summary>
        public bool SetMother(IPerson mother)
        {
            // Works like `SetFather` on `_motherGuid`, without the tracer: the same mother returns
            // early, null clears the id, and the result is always true.
            if (mother != null && mother.Id == MotherId) return true;

            _motherGuid = (mother != null) ? mother.Id : Guid.Empty;
            return true;
        }

        public Guid MotherId
        {
            get { return _motherGuid; }
            set { _motherGuid = value; }
        }

        /// <summary>
        /// Gibt true zurück, wenn der Partner der aktive Partner dieser Person ist.
        /// </summary>
        public bool IsActivePartner(IPerson partner)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                return _relationEngine.IsActivePartner(this, partner);
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn der Partner ein Partner ist, egal, ob der
        /// aktive Partner oder nicht.
        /// </summary>
        public bool IsPartner(Person partner)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                return _relationEngine.IsPartner(this, partner);
            }
        }

        /// <summary>
        /// When a partnership is deactivated, the step children from that partner are removed
        /// first. Only after that does `_partnerInfos` record the new state.
        /// </summary>
        public bool SetActivePartner(IPerson partner, bool isActive)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                if (!isActive)
                {
                    // alle Stiefkinder abgeben
                    foreach (var stiefChild in StiefChildrenFrom(partner))
                    {
                        // The first step child that cannot be removed stops the method with false.
                        // Step children removed before it stay removed, and the partner state is
                        // left unchanged.
                        if (!RemoveRelative(stiefChild))
                        {
                            Logger.Error("Das Stiefkind konnte nicht entfernt werden: " + stiefChild.Name);
                            return false;
                        }
                    }
                }

                // Activating a partner skips the step-child cleanup above and only updates
                // `_partnerInfos`.
                _partnerInfos.SetActivePartner(this, partner, isActive);
                return true;
            }
        }

        /// <summary>
        /// Fügt der Person eine neue Person zu den Freunden hinzu
        /// </summary>
        /// <param name="freund">die neue Freundin/der neue Freund</param>
        public void AddFriend(IPerson freund)
        {
            // Friendship is kept on both sides: each person's `Freunde` gets the other. Both
            // change notifications are raised afterwards.
            using (LogManager.GetTracer(Logger.Logger))
            {
                Freunde.Add(freund);
                freund.Freunde.Add(this);

                OnPersonRelationTouched();
                OnPersonChange();
            }
        }

        /// <summary>
        /// Entfernt die Beziehung to der Person als Freund
        /// zur anderen Person
        /// </summary>
        /// <param name="freund">der Freund</param>
        public void RemoveFriend(IPerson freund)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // Removes the friendship from both sides. The notifications are raised whether or
                // not either list contained the person.
                Freunde.Remove(freund);
                freund.Freunde.Remove(this);

                OnPersonRelationTouched();
                OnPersonChange();
            }
        }

        public void RemoveAllFriends()
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // The friends are copied into a separate list first, because each `RemoveFriend`
                // call below changes `Freunde` while the loop runs.
                List<IPerson> freunde = new List<IPerson>();
                foreach (IPerson f in Freunde)
                {
                    freunde.Add(f);
                }

                // Only `Person` instances are reached through `OfType`. Each call removes both
                // directions of the link, so any other `IPerson` implementation stays in the list.
                foreach (Person person in freunde.OfType<Person>())
                {
                    person.RemoveFriend(this);
                }

                OnPersonChange();
            }
        }

        /// <summary>
        /// The relationship is already in the list when `RelationshipAdded` handlers run.
        /// </summary>
        public void AddRelationship(Relationship relationship)
        {
            _relationships.Add(relationship);
            if (RelationshipAdded != null)
            {
                RelationshipAdded(this, relationship);
            }
        }

        public void RemoveRelationship(Relationship relationship)
        {
            // `RelationshipRemoving` fires before the removal, so handlers still find the
            // relationship in the list.
            if (RelationshipRemoving != null)
            {
                RelationshipRemoving(this, relationship);
            }
            _relationships.Remove(relationship);
        }

        /// <summary>
        /// Removes every relationship whose relative has this Guid, including duplicates. No
        /// `RelationshipRemoving` event is raised.
        /// </summary>
        public void RemoveRelative(Guid guid)
        {
            _relationships.RemoveAll(r => r.Relative.Id == guid);
        }

        public void ClearRelationships()
        {
            // Each relationship is announced to `RelationshipRemoving` before the list is cleared
            // in a single step.
            if (RelationshipRemoving != null)
            {
                foreach (var relationship in _relationships)
                {
                    RelationshipRemoving(this, relationship);
                }
            }
            _relationships.Clear();
        }


        public bool AddRelative(IPerson relative, RoleOfRelationship role)
        {
            // The link is made through `Linker` first. If it fails, the relation engine is never
            // called and the method returns false.
            var linker = new Linker(this, relative);
            if (!linker.Link(role))
                return false;

            return _relationEngine.AddRelative(this, relative, role);
        }

        public void CompleteRelationships()
        {
            _relationEngine.VerwandschaftErgaenzen(this);
        }

        
        /// <summary>
        /// Entfernt die Beziehung to der Person als Verwandte
        /// zur anderen Person
        /// </summary>
        /// <param name="relative">die relative</param>
        public bool RemoveRelative(IPerson relative)
        {
            // The result of `Unlink` is ignored. The caller gets only the engine's result.
            var linker = new Linker(this, relative);
            linker.Unlink();

            return _relationEngine.RemoveRelative(this, relative);
        }
        

        public void RemoveAllRelatives()
        {
            _relationEngine.AlleVerwandtenEntfernen(this);
        }

        /// <summary>
        /// Entfernt alle Personen aus den Verwandten und den Freunden
        /// </summary>
        public void RemoveAllRelations()
        {
            // Friends and relatives are removed while `Settings.EventsEnabled` is false. The
            // `Scope.KeepProperty` block covers both steps so that they run with events switched
            // off.
            using (LogManager.GetTracer(Logger.Logger))
            {
                using (Scope.KeepProperty(typeof(Person), "Settings.EventsEnabled"))
                {
                    Settings.EventsEnabled = false;
                    RemoveAllRelatives();
                    RemoveAllFriends();
                }
            }
        }

        public Relationship FindRelationshipWith(IPerson person)
        {
            return _relationEngine.FindeVerwandschaftZu(this, person);
        }


        public Relationship FindeVerwandschaftZu(string personName)
        {
            return _relationEngine.FindeVerwandschaftZu(this, personName);
        }

        public IPerson FindOnlyRelativeWithRole(RoleOfRelationship roleToFind, Gender genderToFind)
        {
            // Throws when more than one person matches the role and gender. Returns null when
            // there is none, and the single match otherwise.
            var result = _relationEngine.FindRelatedPersons(this, roleToFind, genderToFind);
            var list = result.Persons().ToArray();
            if (list.Count() > 1)
            {
                throw new ArgumentException(
                            ResourceManager.GetMessage("zur_person_0_sind_mehrere_perssonen_mit_der_rolle_1_definiert_", Name, roleToFind));
            }
            return list.FirstOrDefault();
        }

        public IEnumerable<Relationship> FindRelativesWithRole(RoleOfRelationship roleToFind, Gender genderToFind)
        {
            return _relationEngine.FindRelatedPersons(this, roleToFind, genderToFind);
        }

        /// <summary>
        /// Findet alle Vorfahren der Person und fügt sie der Liste hinzu.
        /// </summary>
        /// <param name="lst"></param>
        public void FindAncestors(ICollection<Relationship> lst)
        {
            // Fills the caller's collection instead of returning a new one, so entries already in
            // `lst` are kept.
            _relationEngine.FindeVorfahren(this, lst);
        }

        public void Delete()
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // Deleting only removes all relatives and friends through `RemoveAllRelations`.
                // The object itself is not touched.
                RemoveAllRelations();
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn die Person über ein Ereignis mit dem gegebenen Typ verfügt
        /// </summary>
        public bool HasEventOfType(EventType typ)
        {
            return EventsOfType(typ).Any();
        }

        /// <summary>
        /// Gibt das Ereignis mit dem angegebenen Index zurück.
        /// </summary>
        public IPersonEvent GetEvent(int eventIndex)
        {
            // An index outside the list gives null instead of an exception. For example, index 3
            // on a list of 3 events returns null.
            if (eventIndex < 0 || eventIndex >= _personEvents.Count)
            {
                return null;
            }

            return _personEvents[eventIndex];
        }

        /// <summary>
        /// Fügt die Person ein Ereignis hinzu.
        /// </summary>
        public bool AddPersonEvent(PersonEvent personEvent)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // An event already in the list is rejected with false before any rule check, so
                // adding the same event twice has no side effects.
                if (PersonEvents.Contains(personEvent)) return false;

                // A person can hold at most one birth event, and a second one throws.
                if (personEvent.EventType == EventType.Birth &&
                    HasEventOfType(EventType.Birth))
                {
                    throw new ArgumentException(
                        ResourceManager.GetMessage("fuer_die_person_0_wurde_bereits_ein_geburt_ereignis_definiert_", Name));
                }

                // A second death event throws. The first one ends any active partnership through
                // `SetActivePartner(..., false)`, which also removes the step children from that
                // partner.
                if (personEvent.EventType == EventType.Death)
                {
                    if (HasEventOfType(EventType.Death))
                        throw new ArgumentException(
                            ResourceManager.GetMessage("fuer_die_person_0_wurde_bereits_ein_todes_ereignis_definiert_", Name));
                    var activePartner = PartnerInformations.ActivePartnerOf(this);
                    if (activePartner != null)
                    {
                        SetActivePartner(activePartner, false);
                    }
                }

                var moveToPlace = personEvent as MoveToPlace;
                // Moves are registered through `AddMoveToPlace` before the event is added to the
                // list.
                if (moveToPlace != null) AddMoveToPlace(moveToPlace);

                // Subscribes to date changes so that `OnEventDateChange` hears about later edits
                // to this event.
                personEvent.DateChange += OnEventDateChange;

                _personEvents.Add(personEvent);
                // The event gets a back reference to its person only after it has been added to
                // the list.
                personEvent.GetPerson = () => this;

                if (PersonEventAdded != null)
                {
                    PersonEventAdded(this, personEvent);
                }

                // `OnPersonOrtAngelegt` is raised only for moves that carry a location name, after
                // the added-event notification.
                if (moveToPlace != null && personEvent.LocationName != null)
                {
                    OnPersonOrtAngelegt(moveToPlace, this);
                }

                // `AfterAdd` runs after all notifications, and its result becomes the return value
                // once `AssertValid` has checked the person.
                bool result = personEvent.AfterAdd(this);

                AssertValid();

                return result;
            }
        }

        /// <summary>
        /// Aktualisiert den angegebenen Ereignis
        /// </summary>
        public bool UpdatePersonEvent(IPersonEvent personEvent, IEventTime fromDate, IEventTime toDate)
        {
            // The new time is stored before `AfterUpdate` runs, and the previous time is passed as
            // `fromDate`, so the follow-up work sees both values.
            personEvent.EventTime = toDate;

            return personEvent.AfterUpdate(this, fromDate);
        }

        /// <summary>
        /// Entfernt das angegebenen Ereignis
        /// </summary>
        public bool RemovePersonEvent(IPersonEvent personEvent)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // The list holds `PersonEvent`, so the event is cast. The index is saved before
                // the removal so that it can be restored.
                var pEvent = personEvent as PersonEvent;

                int savedIndex = _personEvents.IndexOf(pEvent);

                // An event that is not in the list returns false at once, and `AfterRemove` is not
                // called.
                if (!_personEvents.Remove(pEvent))
                {
                    return false;
                }

                // wenn der Nachverarbeitung nicht erfolgreich ist, fügt die Person das Ereignis wieder dazu
                if (!personEvent.AfterRemove(this))
                {
                    // das Ereignis erhält wieder die selbe Position wie vorher
                    _personEvents.Insert(savedIndex, pEvent);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// `AssertValid` runs first. Then every rule in `PersonRulesEngine.Rules` reports its
        /// findings to `bosf`. Rules return nothing here, so the results go only through `bosf`.
        /// </summary>
        public void PlausibilityChecks(IBusinessobjectStatusFacility<IPerson> bosf)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                AssertValid();
            
                foreach (IRule<IPerson> rule in PersonRulesEngine.Rules)
                {
                    rule.Validate(bosf, this);
                }
            }
        }

        /// <summary>
        /// A name is the only requirement checked. On failure, `message` receives a fixed
        /// identifier string instead of readable text, and on success it is empty.
        /// </summary>
        public bool CanBeSaved(out string message)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                message = "";
                if (string.IsNullOrEmpty(Name))
                {
                    message = "die_person_verfuegt_ueber_keinen_namen_";
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gibt true zurück wenn die Personen gespeichert werden kann.
        /// Ein Personen kann gespeichert werden, wenn alle notwendigen Informationen
        /// über im vorhanden sind.
        /// </summary>
        public bool CanBeSaved()
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // Same check without the message, which is thrown away.
                string dummy;
                return CanBeSaved(out dummy);
            }
        }

        public bool IsRelationshipDefined(IPerson related, RoleOfRelationship role)
        {
            // Asking about the person itself returns false at once, before the engine is asked.
            // The overloads below follow the same rule.
            return related != this && _relationEngine.IstVerwandtschaftDefiniert(this, related, role);
        }

        public bool IsRelationshipDefined(IPerson related)
        {
            return related != this && _relationEngine.IstVerwandtschaftDefiniert(this, related);
        }

        /// <summary>
        /// Gibt true zurück, wenn die Person mit der angegebenen Person blutsverwandt ist.
        /// </summary>
        public bool IsConsanguineRelationshipDefined(IPerson related)
        {
            return related != this && _relationEngine.IstBlutsVerwandtschaftDefiniert(this, related);
        }

        /// <summary>
        /// Gibt true zurück, wenn die Person indirekt mit der angegebenen Person verwandt ist.
        /// </summary>
        public bool IsIndirectRelationshipDefined(IPerson related)
        {
            return related != this && _relationEngine.IstIndirekteVerwandtschaftDefiniert(this, related);
        }

        public bool CanBeFriendOf(IPerson testPerson)
        {
            return _relationEngine.CanBeFriendOf(this, testPerson);
        }

        public bool IsFriendOf(IPerson testPerson)
        {
            return Freunde.Contains(testPerson);
        }
        
        public bool CanBePartnerOf(IPerson testPerson)
        {
            return _relationEngine.CanBePartnerOf(this, testPerson);
        }

        /// <summary>
        /// Gibt true zurück, wenn die Person testPerson ein (nicht unbedingt aktiver) Partner der Person ist.
        /// </summary>
        public bool IsPartnerOf(IPerson testPerson)
        {
            return _relationEngine.IsPartner(this, testPerson);
        }

        public bool CanRemovePartner(IPerson testPerson, ICommonChildren commonChildren)
        {
            // A partner can be removed only when there are no common children. Any common children
            // are passed to `commonChildren.Announce` when a receiver is given, and the method
            // then returns false.
            if (! IsPartnerOf(testPerson)) return false;

            var stepChildren = CommonChildrenWith(testPerson).ToList();
            if (stepChildren.Any())
            {
                if (commonChildren != null)
                {
                    commonChildren.Announce(stepChildren);
                }
                return false;
            }
            return true;
        }

        public bool CanRemovePartner(IPerson testPerson)
        {
            // Same check with no receiver, so the blocking children are not reported.
            return CanRemovePartner(testPerson, null);
        }

        public bool CanBeChildOf(IPerson testPerson, RelationRoleContext context)
        {
            return _relationEngine.CanBeChildOf(this, testPerson, context);
        }

        public bool IsChildOf(IPerson testPerson)
        {
            // The test looks in the other person's `Kinder` for this person by reference equality,
            // not in this person's own parent ids.
            return testPerson.Kinder.Any(r => r.Relative == this);
        }

        public bool CanBeSiblingOf(IPerson testPerson)
        {
            return _relationEngine.CanBeSiblingOf(this, testPerson);
        }

        public bool IsSiblingOf(IPerson testPerson)
        {
            // Siblings are looked up in this person's own `AllSiblings`.
            return AllSiblings.Any(r => r.Relative == testPerson);
        }

        public bool CanBeParentOf(IPerson testPerson, RelationRoleContext context)
        {
            return _relationEngine.CanBeParentOf(this, testPerson, context);
        }

        public bool IsParentOf(IPerson testPerson)
        {
            // Mirrors `IsChildOf` by looking for this person in the other person's `Eltern`.
            return testPerson.Eltern.Any(r => r.Relative == this);
        }


        #endregion

        #region Object, IComparable

        //-----------------------------------------------------------------------------

        public override string ToString()
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // Builds the display text in the form: call name, nickname in parentheses,
                // surname, birth name in brackets when it differs, then years. Example: R (S) N
                // [G] (1950-2010).
                string erg = Rufname;
                if (!string.IsNullOrEmpty(Spitzname))
                {
                    erg += " (" + Spitzname + ")";
                }
                erg += " " + Nachname;
                if (Nachname != Geburtsname && !string.IsNullOrEmpty(Geburtsname))
                {
                    erg += " [" + Geburtsname + "]";
                }

                int? bYear = PersonEventHelper.YearOfDate(Birth);
                int? dYear = PersonEventHelper.YearOfDate(Death);
                // Both years give "(1950-2010)". Only a birth year gives " *1950". Only a death
                // year gives " +2010". Neither adds nothing.
                if (bYear != null && dYear != null)
                {
                    erg += " (" + bYear.Value + "-" + dYear.Value + ")";
                }
                else if (bYear != null)
                {
                    erg += " *" + bYear.Value;
                }
                else if (dYear != null)
                {
                    erg += " +" + dYear.Value;
                }
                return erg;
            }
        }

        public int CompareTo(object obj)
        {
            using (LogManager.GetTracer(Logger.Logger))
            {
                // A null argument sorts before any person. The same reference compares as equal
                // without building any text.
                if (obj == null) return 1;
                if (obj == this) return 0;
                var comp = obj as Person;
                if (comp == null)
                {
                    // Any object that is not a `Person` throws instead of being ordered.
                    throw new ArgumentException(string.Format("Ungültiger Objekttyp '{0}'", obj), "obj");
                }

                // People are ordered by their `ToString` text, using ordinal comparison that
                // ignores case. Two different people with the same display text therefore compare
                // as equal.
                return String.Compare(ToString(), comp.ToString(), StringComparison.OrdinalIgnoreCase);
            }
        }

        //-----------------------------------------------------------------------------
        #endregion

    }
}
