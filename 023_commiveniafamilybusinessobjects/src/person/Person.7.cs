using System;
using System.Collections.Generic;
using com.mivenia.framework.common.guifoundation;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.family.businessobjects.person.names;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis.events;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.addresses;

namespace com.mivenia.family.businessobjects.person
{
    public partial class Person : SerializableObject, IComparable, IPerson
    {

        enum BirthNameModeType { TakeMother, TakeFather, TakeNone }

        #region Serialization

        /// <summary>
        /// Each attribute ties a key in the saved data to a getter value and a setter used on load.
        /// Renaming a key stops existing saved records from loading that field.
        /// </summary>
        override protected IEnumerable<IAttribute> GetAllAttributes() {
            // Several photo paths are saved as a single joined string, and the joined setter
            // restores the list. Photo descriptions on the next attribute work the same way.
            yield return new StringAttribute("fotoPath", true, PhotoPathesJoined,
                s => PhotoPathesJoined = s);
            yield return new StringAttribute("fotoDescr", true, PhotoDescriptionsJoined,
                s => PhotoDescriptionsJoined = s);

            yield return new NullableBoolAttribute("alive", true, _lebt, 
                b => _lebt = b);

            yield return new EnumAttribute<Gender>("gender", _geschlecht,
                g => _geschlecht = g);

            yield return new DateTimeAttribute("lastChange", true, LastChange,
                d => LastChange = d);

            yield return new StringAttribute("gedcomId", true, GedcomId,
                s => GedcomId = s);

            yield return new StringAttribute("preName", true, _namensVorsatz,
                s => _namensVorsatz = s);

            yield return new StringAttribute("givenName", true, _rufname,
                s => _rufname = s);

            yield return new StringAttribute("nickName", true, _spitzname,
                s => _spitzname = s);

            yield return new StringAttribute("surName", true, _nachname,
                s => _nachname = s);

            yield return new StringAttribute("nameAtBirth", true, _geburtsname,
                s => _geburtsname  = s);

            yield return new StringAttribute("title", true, _namensZusatz,
                s => _namensZusatz = s);

            yield return new StringAttribute("note", true, _note,
                s => _note = s);

            yield return new StringAttribute("educationDegree", true, EducationDegree,
               s => EducationDegree = s);

            yield return new StringAttribute("educationLocation", true, EducationLocation,
                s => EducationLocation = s);

            yield return new StringAttribute("educationDate", true, EducationDate,
                s => EducationDate = s);

            yield return new StringAttribute("occupation1", true, OccupationOne,
                s => OccupationOne = s);

            yield return new StringAttribute("occupation2", true, OccupationTwo,
                s => OccupationTwo = s);

            // Parents are saved only as Guids, not as nested person records. This keeps the saved
            // record small and avoids writing the same parent twice.
            yield return new GuidAttribute("fatherId", true, _fatherGuid, 
                s => _fatherGuid = s);

            yield return new GuidAttribute("motherId", true, _motherGuid, 
                s => _motherGuid = s);
        }

        /// <summary>
        /// Linked collections are saved as child objects, separate from the flat attributes above.
        /// Their names act as keys in the same way the attribute keys do.
        /// </summary>
        override protected IEnumerable<ISerializable> GetAllNeighbors() {
            // Loaded given names go through AddVorname one by one rather than being assigned
            // directly to the list. Any rule in that method therefore also applies on load.
            yield return new SerializableStringList("GivenNames", _listeVornamen, 
                new Action<string>(AddVorname));

            yield return new SerializableList<PersonAddress>("AddressLocations", _addressLocations, false);

            yield return new SerializableList<IContact>("ContactData", _contactData, false);

            yield return new SerializableList<PersonEvent>("Events", _personEvents, false);

            yield return new SerializableList<Relationship>("Relatives", _relationships, false);

            yield return new SerializableList<IPerson>("Friends", _friends, false);

            // Partner info is saved as one referenced object, not as a list like the other
            // collections.
            yield return new SerializableReference("PartnerInfos", _partnerInfos);
        }


        #endregion


    }
}
