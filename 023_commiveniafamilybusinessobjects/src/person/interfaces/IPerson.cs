/*
 * Declares the full person contract on top of the data the relation engine reads. It covers life
 * status, events with a birth shortcut, addresses, parent ids and setters, and lists of relatives.
 * It also covers relationship queries with Can- checks for proposed links, and partner management
 * with dated partner records. The relation checks decide whether a new link is allowed by calling
 * IsFriendOf, IsPartnerOf, IsRelationshipDefined, IsAncestorOf, IsDescendantOf and Birth.
 * PartnerInformations.ActivePartnerOf reads GetPartnerInformations to find the active partner.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// A natural person with names, events, relatives and partners; implemented by Person.
    /// </summary>
    public interface IPerson : IPersonData, IImageProvider, ISerializable
    {
        string Nachname { get; }
        bool? Lebt { get; set; }
        bool IsTempPerson { get; }
        /// <summary>
        /// Read by the partner and sibling checks, which compare the two persons' births for their
        /// age rules.
        /// </summary>
        IPersonEvent Birth { get; }
        IEnumerable<PersonEvent> PersonEvents { get; }
        IEnumerable<IPersonEvent> EventsOfType(EventType type);
        bool AddPersonEvent(PersonEvent personEvent);
        bool RemovePersonEvent(IPersonEvent personEvent);
        PersonAddress PrimaryAddress { get; }
        void AddAddressLocation(Guid locationId, string dateMovedIn);

        Guid FatherId { get; set; }
        Guid MotherId { get; set; }
        bool SetFather(IPerson father);
        bool SetMother(IPerson mother);

        IPerson CurrentPartner { get; }
        List<Relationship> Eltern { get; }
        List<Relationship> Kinder { get; }
        List<Relationship> LeiblicheKinder { get; }
        List<Relationship> AllSiblings { get; }
        List<Relationship> Vorfahren { get; }
        List<Relationship> Nachkommen { get; }
        List<IPerson> Freunde { get; }
        void AddRelationship(Relationship relationship);
        void RemoveRelationship(Relationship relationship);
        void RemoveRelative(Guid guid);
        bool RemoveRelative(IPerson relative);
        Relationship FindRelationshipWith(IPerson person);
        IEnumerable<Relationship> FindRelativesWithRole(RoleOfRelationship roleToFind, Gender genderToFind);
        RelationDescription DescribRelationToPerson(Person person);
        /// <summary>
        /// SiblingOf calls this on the proposed sibling, passing ego and the plain sibling role
        /// object, to detect a sibling link that already exists.
        /// </summary>
        bool IsRelationshipDefined(IPerson related, RoleOfRelationship role);

        bool IsChildOf(IPerson relativesParent);
        bool CanBeChildOf(IPerson relativesParent, RelationRoleContext context);
        bool IsParentOf(IPerson relativesChild);
        bool CanBeParentOf(IPerson relativesChild, RelationRoleContext context);
        bool IsSiblingOf(IPerson person);
        bool CanBeSiblingOf(IPerson person);
        bool IsPartnerOf(IPerson person);
        bool CanBePartnerOf(IPerson person);
        bool IsFriendOf(IPerson testPerson);
        /// <summary>
        /// SiblingOf rejects a proposed sibling who is an ancestor or a descendant by calling both
        /// of these.
        /// </summary>
        bool IsAncestorOf(IPerson other);
        bool IsDescendantOf(IPerson other);

        void AddPartner(IPerson partner, IEventTime date);
        bool RemovePartner(IPerson partner);
        bool UpdatePartnerInfo(IPerson partner, IEventTime startDate);
        bool SetActivePartner(IPerson partner, bool isActive);
        /// <summary>
        /// PartnerInformations.ActivePartnerOf takes the first record here whose IsActive is set as
        /// the person's active partner.
        /// </summary>
        IEnumerable<PartnerInformation> GetPartnerInformations();
    }
}
