using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.person.addresses;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.gedcom;
using com.mivenia.family.businessobjects.person.partners;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.schwager;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder.schwiegerkinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.rules.interfaces;

namespace com.mivenia.family.businessobjects.person
{
   /// <summary>
   /// Stellt eine natürliche Person dar.
   /// </summary>
   public partial class Person : SerializableObject, IComparable, IPerson, IPersonData, IImageProvider, INullable, ISerializable, IPersonRouting, IShortDisplay
   {
      #region Eigenschaften

      #region PersonInfos

      /// <summary>
      /// Ermittelt den aktiven Partner der Person.
      /// </summary>
      /// <returns>Der aktive Partner, oder NULL.</returns>
      public IPerson CurrentPartner
      {
         get
         {
            // The first partner whose role is PartnerBase and who counts as active wins. Partner
            // builds a new list on every read.
            foreach (PartnerRelationship partnerRelationship in Partner)
            {
               if ((partnerRelationship.Role is PartnerBase) &&
                   (IsActivePartner((partnerRelationship.Relative))))
               {
                  return partnerRelationship.Relative;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Lebensdaten.
      /// </summary>
      public string LebensDaten
      {
         get
         {
            string lienDate;
            // The birth part is always present. An unknown birth gives "* " plus the "unbekannt"
            // label.
            if (PersonEventHelper.HasDate(Birth))
            {
               lienDate = "*" + Converter.ConvertToString<DateInformation>(new DateInformation(PersonEventHelper.TechnicalDate(Birth)));
            } else {
               lienDate = "* " + ResourceManager.GetLabel("unbekannt") + " ";
            }
            // A death part is added only for a dated death, or when Lebt is explicitly false. Lebt
            // null or true adds nothing.
            if (PersonEventHelper.HasDate(Death))
            {
               lienDate += "  +" + Converter.ConvertToString<DateInformation>(new DateInformation(PersonEventHelper.TechnicalDate(Death)));
            }
            else if (Lebt != null)
            {
               if (!Lebt.Value)
               {
                  lienDate += " + " + ResourceManager.GetLabel("unbekannt") + " ";
               }
            }
            Logger.Debug("Lebensdaten zu '" + Name + "' - " + lienDate); 
            return lienDate;
         }
      }

      /// <summary>
      /// Altersangabe.
      /// </summary>
      public string Altersangabe
      {
         get
         {
            string ret = ResourceManager.GetLabel("alter_unbekannt");
            int? age = Age;

            // A deceased person with no death event at all gets no age text, so the result stays
            // "alter_unbekannt" even when an age could be computed.
            bool keineAngabeUeberTodMachen = (IstVerstorben && Death == null);

            if ((age != null) && !keineAngabeUeberTodMachen)
            {
               // An age of zero or less also leaves "alter_unbekannt", so infants under one year
               // get no age text.
               if ((age > 0))
               {
                  if ((Lebt != null) && (Lebt.Value))
                  {
                     if (PersonRulesEngine.Enabled("Hoechstalter lebende Person"))
                     {
                        // An age at or above the configured limit is treated as implausible for a
                        // living person. The text then points to an unknown birthday instead of
                        // showing the number. For example, with a limit of 110, an age of 110 is
                        // not shown.
                        if ((age >= PersonRulesEngine.Rule("Hoechstalter lebende Person").GetIntLimit()))
                        {
                           ret = ResourceManager.GetLabel("unbekannter_geburtstag");
                           Logger.Debug("Altersangabe zu '" + Name + "' - " + ret);
                           return ret;
                        }
                     }

                     switch (Geschlecht)
                     {
                        default:
                           ret = ResourceManager.GetMessage("ist_0_jahre_alt", age);
                           break;

                        case Gender.Male:
                           ret = ResourceManager.GetMessage("_0_ist_1_jahre_alt", ResourceManager.GetLabel("er"), age);
                           break;

                        case Gender.Female:
                           ret = ResourceManager.GetMessage("_0_ist_1_jahre_alt", ResourceManager.GetLabel("sie"), age);
                           break;
                     }
                  }
                  else
                  {
                     if (PersonRulesEngine.Enabled("Hoechstalter lebende Person"))
                     {
                        if ((age >= PersonRulesEngine.Rule("Hoechstalter lebende Person").GetIntLimit()))
                        {
                           //hier besteht eine Unsicherheit, in dem Fall ist das Geburtsdatum vielmehr das Sterbedatum 
                           ret = ResourceManager.GetLabel(PersonEventHelper.HasDate(Birth) ? "unbekannter_todestag" : "unbekannter_geburtstag");
                           Logger.Debug("Altersangabe zu '" + Name + "' - " + ret);
                           return ret;
                        }
                     }

                     switch (Geschlecht)
                     {
                        default:
                           ret = ResourceManager.GetMessage("wurde_0_jahre_alt", age);
                           break;

                        case Gender.Male:
                           ret = ResourceManager.GetMessage("_0_wurde_1_jahre_alt", ResourceManager.GetLabel("er"), age);
                           break;

                        case Gender.Female:
                           ret = ResourceManager.GetMessage("_0_wurde_1_jahre_alt", ResourceManager.GetLabel("sie"), age);
                           break;
                     }
                  }
               }
            }
            Logger.Debug("Altersangabe zu '" + Name + "' - " + ret);
            return ret;
         }
      }

      /// <summary>
      /// Gibt einen mögliche Hinweis zurück, warum das Alter nicht bestimmt werden konnte.
      /// </summary>
      public string GrundUnbekanntesAlter
      {
         get
         {
            // This recomputes the full age text. Any result other than "alter_unbekannt" means an
            // age was shown, so there is no reason to give.
            if (Altersangabe != ResourceManager.GetLabel("alter_unbekannt"))
            {
               return string.Empty;
            }
            if (!PersonEventHelper.HasDate(Birth))
            {
               // The reasons are returned as resource keys, not as translated labels.
               return "unbekannter_geburtstag";
            }
            // Without a death event the age runs up to today; with one it runs from birth to
            // death.
            int? wie_alt_ist_Person = (Death == null)
                                           ? PersonEventHelper.YearsSince(Birth)
                                           : PersonEventHelper.YearsBetween(Death, Birth);
               

            if ((wie_alt_ist_Person != null) && PersonRulesEngine.Enabled("Hoechstalter lebende Person"))
            {
               if ((wie_alt_ist_Person > PersonRulesEngine.Rule("Hoechstalter lebende Person").GetIntLimit()))
               {
                  return "das_errechnete_alter_ist_nicht_plausibel_nes_ist_groesser_als_der_maxumalwert_lebender_personen_gemaess_konfiguration_der_regeln";
               }
            }
            // This is reached when no other reason applies. It names a missing death date, or
            // returns empty if the death is dated.
            return (PersonEventHelper.HasDate(Death)) ? string.Empty : "unbekannter_todestag";
         }
      }

      /// <summary>
      /// Liefert die Anzahl aktiver Partner
      /// </summary>
      public int NumberOfActivePartners
      {
         get
         {
            // Without partner data the count is 0, not an error.
            if (_partnerInfos == null)
            {
               return 0;
            }
            return _partnerInfos.NumberOfActivePartners();
         }
      }

      #endregion PersonInfos

      #region FamilyData
      #region Biol-1.Grad - Eltern
      public IPerson BiologicalMother
      {
         get
         {
            // The type is fully qualified because the property Eltern of this class hides the type
            // name inside an expression.
            foreach (Relationship relationship in FindRelativesWithRole(verwandschaft.eltern.Eltern.Objekt, Gender.Female))
            {
               Eltern eltern = relationship.Role as Eltern;
               // Only step-parents are excluded. Any other parent role found first for the gender
               // is returned, and null if none.
               if (eltern != null && !eltern.IstStiefEltern)
               {
                  return relationship.Relative;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Liefert die Beschreibung für die leibliche Mutter.
      /// </summary>
      public string BiologicalMotherDescription
      {
         get
         {
            var mother = BiologicalMother;
            if (mother == null)
            {
               return ResourceManager.GetLabel("mutter_unbekannt");
            }
            return mother.ToString();
         }
      }

      public IPerson BiologicalFather
      {
         get
         {
            foreach (Relationship relationship in FindRelativesWithRole(verwandschaft.eltern.Eltern.Objekt, Gender.Male))
            {
               Eltern eltern = relationship.Role as Eltern;
               if (eltern != null && !eltern.IstStiefEltern)
               {
                  return relationship.Relative;
               }
            }
            return null;
         }
      }

      /// <summary>
      /// Liefert die Beschreibung für den leiblichen Vater.
      /// </summary>
      public string BiologicalFatherDescription
      {
         get
         {
            var father = BiologicalFather;
            if (father == null)
            {
               return ResourceManager.GetLabel("vater_unbekannt");
            }
            return father.ToString();
         }
      }

      /// <summary>
      /// collects mothers of the person.
      /// </summary>
      public List<Relationship> Muetter
      {
         get { return FindRelativesWithRole(verwandschaft.eltern.Eltern.Objekt, Gender.Female).ToList(); }
      }

      /// <summary>
      /// collects fathers.
      /// </summary>
      public List<Relationship> Vaeter
      {
         get { return FindRelativesWithRole(verwandschaft.eltern.Eltern.Objekt, Gender.Male).ToList(); }
      }

      /// <summary>
      /// collects the parents, stepparents and adoptional parents of this person.
      /// </summary>
      public List<Relationship> Eltern
      {
         get { return FindRelativesWithRole(verwandschaft.eltern.Eltern.Objekt, Gender.Unknown).ToList(); }
      }
      #endregion

      /// <summary>
      /// collects the relationsships between this person and others.
      /// </summary>
      public IEnumerable<Relationship> Relationships
      {
         get {  return _relationships; }
      }

      #region blutsverwandt
      /// <summary>
      /// Liefert alle Personen die aus Sicht der Person "blutsverwandt" sind.
      /// Haben eine gemeinsame ältere Person
      /// </summary>
      public List<Relationship> Blutsverwandte
      {
         get
         {
            List<Relationship> ret = new List<Relationship>();

            // Half relations are left out. Ancestors, descendants and siblings are collected in
            // that order without removing duplicates, and each call redoes the full searches.
            foreach (Relationship relationship in Vorfahren)
            {
               if (!_relationEngine.IstHalb(relationship.Role))
               {
                  ret.Add(relationship);
               }
            }

            foreach (Relationship relationship in Nachkommen)
            {
               if (!_relationEngine.IstHalb(relationship.Role))
               {
                  ret.Add(relationship);
               }
            }

            foreach (var siblingsItem in AllSiblings)
            {
               if (!_relationEngine.IstHalb(siblingsItem.Role))
               {
                  // Sibling entries are looked up again through FindRelationshipWith, rather than
                  // taken from AllSiblings directly.
                  ret.Add(FindRelationshipWith(siblingsItem.Relative));
               }
            }

            return ret;
         }
      }

      public bool IsBlutsverwandt(Person other)
      {
         // The match uses == against each relative. It runs the whole Blutsverwandte search on
         // every call.
         foreach (var relationship in Blutsverwandte)
         {
            if (relationship.Relative == other)
            {
               return true;
            }
         }
         return false;
      }

      public bool IsAncestorOf(IPerson other)
      {
         // Every call rebuilds the full ancestor list before searching it.
         foreach (Relationship ancestor in Vorfahren)
         {
            if (ancestor.Relative == other)
            {
               return true;
            }
         }
         return false;
      }

      public bool IsDescendantOf(IPerson other)
      {
         foreach (Relationship descendant in Nachkommen)
         {
            if (descendant.Relative == other)
            {
               return true;
            }
         }
         return false;
      }
      #endregion

      #region enge Familie, nahe Verwandte, Vorfahren, Vorfahren vater- mütterliicherseits

      /// <summary>
      /// Liefert alle Personen die aus Sicht der Person direkt verwandt sind.
      /// </summary>
      public List<Relationship> DirekteVerwandte
      {
         get
         {
            List<Relationship> ret = new List<Relationship>();

            foreach (Relationship relationship in Relationships)
            {
               // Unlike CloseRelatives, this keeps step relations and also takes in grandparents
               // and grandchildren.
               if ((relationship.Role is Eltern) || (relationship.Role is Kind) || (relationship.Role is Geschwister) ||
                   (relationship.Role is Enkelkind) || (relationship.Role is Grosseltern))
               {
                  ret.Add(relationship);
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// Liefert alle Personen die aus Sicht der Person eng verwandt verwandt sind.
      /// ohne Stiefeltern, ohne Stiefkinder
      /// </summary>
      public List<Relationship> CloseRelatives
      {
         get
         {
            List<Relationship> ret = new List<Relationship>();
            foreach (Relationship relationship in Relationships)
            {
               if ((relationship.Role is Eltern) || (relationship.Role is Kind) || (relationship.Role is Geschwister))
               {
                  // Step relations are dropped here, so step-parents, step-children and
                  // step-siblings are never close relatives.
                  if (!_relationEngine.IstStief(relationship.Role))
                     ret.Add(relationship);
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// Liefert alle Personen die aus Sicht der Person nahe verwandt verwandt sind.
      /// </summary>
      public List<Relationship> NaheVerwandte
      {
         get
         {
            List<Relationship> ret = new List<Relationship>();

            foreach (Relationship relationship in Relationships)
            {
               if ((relationship.Role is OnkelBase) || (relationship.Role is NeffeBase)
                   || (relationship.Role is CousinBase) || (relationship.Role is Schwiegereltern)
                   || (relationship.Role is Schwiegerkind) || (relationship.Role is SchwagerBase))
               {
                  ret.Add(relationship);
               }
            }

            return ret;
         }
      }

      /// <summary>
      /// Liefert alle Vorfahren der Person.
      /// </summary>
      public List<Relationship> Vorfahren
      {
         get
         {
            List<Relationship> relationships = new List<Relationship>();
            FindAncestors(relationships);

            var newRelationships = new List<Relationship>();

            foreach (Relationship relationship in relationships)
            {
               // Each found relationship is cloned with this person passed in. Callers get new
               // objects rather than the ones the search filled in.
               newRelationships.Add(relationship.Clone(this));
            }

            return newRelationships;
         }
      }

      /// <summary>
      /// Liefert alle väterlichseitige Vorfahren der Person.
      /// </summary>
      public List<Relationship> VorfahrenVaeterlicherseits
      {
         get
         {
            List<Relationship> relationships = new List<Relationship>();
            _relationEngine.FindeVorfahrenVaeterlicherseits(this, relationships);

            var newRelationships = new List<Relationship>();

            foreach (Relationship relationship in relationships)
            {
               newRelationships.Add(relationship.Clone(this));
            }

            return newRelationships;
         }
      }

      /// <summary>
      /// Liefert alle mütterlichseitige Vorfahren der Person.
      /// </summary>
      public List<Relationship> VorfahrenMuetterlicherseits
      {
         get
         {
            List<Relationship> relationships = new List<Relationship>();
            _relationEngine.FindeVorfahrenMuetterlicherseits(this, relationships);

            var newRelationships = new List<Relationship>();
            
            foreach (Relationship relationship in relationships)
            {
               newRelationships.Add(relationship.Clone(this));
            }

            return newRelationships;
         }
      }

      #endregion

      #endregion

      #region BiologicalData

      /// <summary>
      /// Liefert die Freunde der Person.
      /// </summary>
      public List<IPerson> Freunde
      {
         get { return _friends; }
      }

      #region Partner
      /// <summary>
      /// Finds the partners of this person.
      /// </summary>
      public List<PartnerRelationship> Partner
      {
         get
         {
            List<PartnerRelationship> result = new List<PartnerRelationship>();
            foreach (Relationship relationship in FindRelativesWithRole(PartnerBase.PartnerObjekt, Gender.Unknown))
            {
               result.Add(new PartnerRelationship(relationship));
            }
            return result;
         }
      }
      #endregion

      #region Siblings
      /// <summary>
      /// ermittelt alle Geschwister.
      /// </summary>
      public List<Relationship> AllSiblings
      {
         get { return FindRelativesWithRole(Geschwister.GeschwisterObjekt, Gender.Unknown).ToList(); } 
      }
      #endregion

      #region children
      /// <summary>
      /// ermittelt alle Kinder.
      /// </summary>
      public List<Relationship> Kinder
      {
         get { return FindRelativesWithRole(Kind.Objekt, Gender.Unknown).ToList(); }
      }

      /// <summary>
      /// ermittelt alle Stiefkinder.
      /// </summary>
      public List<Relationship> StiefKinder
      {
         get { return FindRelativesWithRole(Kind.StiefKindObjekt, Gender.Unknown).ToList(); }
      }

      /// <summary>
      /// ermittelt alle leiblichen Kinder *ohne Stiefkinder).
      /// </summary>
      public List<Relationship> LeiblicheKinder
      {
         get
         {
            // Kinder returns a new list from ToList, so removing entries here leaves the stored
            // relationships untouched.
            var list = Kinder;
            foreach (Relationship relationship in FindRelativesWithRole(Kind.StiefKindObjekt, Gender.Unknown))
            {
               // Removal relies on Relationship equality; a step-child entry that is not equal to
               // one in the list stays in.
               list.Remove(relationship);               
            }
            return list;
         }
      }

      /// <summary>
      /// Liefert alle Nachkommen der Person.
      /// </summary>
      public List<Relationship> Nachkommen
      {
         get
         {
            // A HashSet, so a descendant reached by more than one line appears once, as far as
            // Relationship equality says two entries are the same.
            HashSet<Relationship> relationships = new HashSet<Relationship>();
            _relationEngine.FindDescendants(this, relationships);

            var newRelationships = new List<Relationship>();
            foreach (Relationship relationship in relationships)
            {
               newRelationships.Add(relationship.Clone(this));
            }
            return newRelationships;
         }
      }
      #endregion

      #endregion

      #region PersonEvents

      /// <summary>
      /// Liefert die Personenereignisse der Person.
      /// </summary>
      public IEnumerable<PersonEvent> PersonEvents
      {
         get
         {
            // The iterator is lazy: the enumerator is created only when enumeration starts, and
            // every enumeration starts a new one.
            PersonEventsEnumerator enumerator = new PersonEventsEnumerator(this);
            while (enumerator.MoveNext())
            {
               yield return enumerator.Current;
            }
         }
      }

      /// <summary>
      /// Records of a particular type.
      /// </summary>
      /// <param name="type">the type to get the events for</param>
      /// <returns>the events</returns>
      public IEnumerable<IPersonEvent> EventsOfType(EventType type)
      {
         // This is lazy and filters the full event sequence again each time it is enumerated.
         foreach (IPersonEvent pe in PersonEvents)
         {
            if (pe.EventType == type)
            {
               yield return pe;
            }
         }
      }
      #endregion PersonEvents

      #region EducationData

      /// <summary>
      /// Liefert den höchsten akademische Grad.
      /// </summary>
      public string EducationDegree { get; set; }

      /// <summary>
      /// Liefert den Ort der Erlangung des höchsten akademische Grades.
      /// </summary>
      public string EducationLocation { get; set; }

      /// <summary>
      /// Liefert das Datum der Erlangung des höchsten akademische Grades.
      /// </summary>
      public string EducationDate { get; set; }

      /// <summary>
      /// Liefert den 1. Berufszweig.
      /// </summary>
      public string OccupationOne { get; set; }

      /// <summary>
      /// Liefert den 2. Berufszweig.
      /// </summary>
      public string OccupationTwo { get; set; }

      #endregion EducationData

      #region Locations

      /// <summary>
      /// Liefert alle Adressen der Person.
      /// </summary>
      public IList<PersonAddress> AddressLocations
      {
         get { return _addressLocations; }
      }

      /// <summary>
      /// Liefert alle eingetragenen Kontaktmöglichkeiten der Person.
      /// </summary>
      public List<IContact> ContactData
      {
         get { return _contactData; }
      }

      /// <summary>
      /// Fragt ab, ob die Person eine bestimmte Festnetznummer hat.
      /// </summary>
      /// <param name="number">Rufnummer.</param>
      /// <returns>True, wenn die Person die Nummer hat, ansonsten False.</returns>
      public bool HasPhone(string number)
      {
         // Mobile numbers count as phones here. The match is an exact string comparison with
         // Display, so a different format of the same number is not found.
         foreach (IContact contact in Phones)
         {
            if (contact.Display == number) 
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Fragt ab, ob die Person eine bestimmte E-Mail Adresse hat.
      /// </summary>
      /// <param name="address">E-Mailadresse.</param>
      /// <returns>True, wenn die Person die Adresse benutzt, ansonsten False.</returns>
      public bool HasEmail(string address)
      {
         foreach (IContact contact in EmailAddresses)
         {
            if (contact.Display == address)
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Liefert alle eingetragenen Telefonnumern und Handynumern der Person.
      /// </summary>
      public IEnumerable<IContact> Phones
      {
         get
         {
            // This is a deferred query, so later changes to the contact list show up when it is
            // enumerated.
            return _contactData.Where(c => ((c.Type == TypeOfContact.LandlinePhone) || (c.Type == TypeOfContact.MobilePhone)));
         }
      }

      /// <summary>
      /// Liefert alle eingetragenen E-Mailadressen der Person.
      /// </summary>
      public IEnumerable<IContact> EmailAddresses
      {
         get
         {
            return _contactData.Where(c => c.Type == TypeOfContact.Email);
         }
      }

      #endregion Locations

      #region PeronsAddress

      /// <summary>
      /// Liefert die primäre Adresse der Person.
      /// </summary>
      public PersonAddress PrimaryAddress
      {
         get
         {
            // The first address in the list is the primary one, so list order carries meaning.
            // With no addresses the result is null.
            return _addressLocations.FirstOrDefault();
         }
      }

      /// <summary>
      /// Fragt ab, ob unter 1-n Adressen eine weitere benutzt wurde.
      /// </summary>
      /// <param name="personAddress">Ausgangsadresse.</param>
      /// <returns>True, wenn eine Adresse benutzt wurde. False, wenn die Ausgangsadresse die letzte Adresse war oder exitiert.</returns>
      public bool HasNextAddress(PersonAddress personAddress)
      {
         int idx = _addressLocations.IndexOf(personAddress);
         // An address that is not in the list gives -1 and so false, the same as the last address.
         return ((idx >= 0) && (idx < _addressLocations.Count - 1));
      }

      /// <summary>
      /// Fragt ab, ob unter 1-n Adressen eine andere benutzt wurde.
      /// </summary>
      /// <param name="personAddress">Ausgangsadresse.</param>
      /// <returns>True, wenn eine Adresse benutzt wurde. False, wenn die Ausgangsadresse die erste Adresse war oder exitiert.</returns>
      public bool HasPrevAddress(PersonAddress personAddress)
      {
         // IndexOf gives -1 for a missing address and 0 for the first, and both yield false.
         return (_addressLocations.IndexOf(personAddress) > 0);
      }

      /// <summary>
      /// Liefert eine Adresse an der gewünschten Position (0-n).
      /// </summary>
      /// <param name="idx">Position.</param>
      /// <returns>Die gewünschte Adresse, oder NULL.</returns>
      public PersonAddress AddressAt(int idx)
      {
         // An index out of range returns null instead of throwing.
         if ((idx >= 0) && (idx < _addressLocations.Count))
         {
            return _addressLocations[idx];
         }
         return null;
      }

      /// <summary>
      /// Ermittelt den Index der gesuchten Adresse.
      /// </summary>
      /// <param name="address">Adresse.</param>
      /// <returns>-1, wenn die Adresse nicht gefunden wurde, ansonsten der Index.</returns>
      public int AddressIndexOf(PersonAddress address)
      {
         return _addressLocations.IndexOf(address);
      }


      #endregion PeronsAddress


      #region PortraitData

      /// <summary>
      /// Liefert die Geburt der Person.
      /// </summary>
      public IPersonEvent Birth
      {
         get
         {
            return PersonEventManagement.EventOfType(this, EventType.Birth);
         }
      }

      /// <summary>
      /// Liefert das Ende der Person.
      /// </summary>
      public IPersonEvent Death
      {
         get
         {
            return PersonEventManagement.EventOfType(this, EventType.Death);
         }
      }

      /// <summary>
      /// Liefert oder setzt alle Dateiverweise der Bilder für die Person.
      /// </summary>
      public IEnumerable<string> PhotoPathes
      {
         // Paths are kept as one joined string. Every read splits it again and returns a new
         // sequence.
         get { return CommaSeparated.SplitFromString(PhotoPathesJoined); }
         set { PhotoPathesJoined = CommaSeparated.JoinFromArray(value); }
      }

      private string PhotoPathesJoined { get;  set; }

      private string PhotoDescriptionsJoined { get; set; }

      /// <summary>
      /// Liefert oder setzt alle Beschreibungen der Bilder für die Person.
      /// </summary>
      public IEnumerable<string> PhotoDescriptions
      {
         // Descriptions are stored apart from the paths, in their own joined string.
         get { return CommaSeparated.SplitFromString(PhotoDescriptionsJoined); }
         set { PhotoDescriptionsJoined = CommaSeparated.JoinFromArray(value); }
      }


      #endregion portraitdata

      #region GedcomData

      /// <summary>
      /// GEDCOM-Kennung.
      /// </summary>
      public string GedcomId
      {
         get { return _gedcomId; }
         set
         {
            _gedcomId = value;
            // Every assignment, including null, is passed on to UnknownGedcomId.Register.
            UnknownGedcomId.Register(value);
         }
      }

      #endregion GedcomData


      /// <summary>
      /// Gibt an ob es sich um das Ausgangswurzelelement handelt.
      /// </summary>
      public bool IsRootPerson
      {
         get
         {
            // The root person is one global setting shared by all persons; the comparison goes
            // through Equals.
            return Equals(GeneralSettings.Instance.RootPerson);
         }
         set
         {
            // Setting false clears the global root person whatever it was, not only when this
            // person was the root.
            GeneralSettings.Instance.RootPerson = value ? this : null;;
         }
      }

      /// <summary>
      /// Liefert oder setzt das Datum der letzten Änderung am Eintrag.
      /// </summary>
      public DateTime? LastChange { get; set; }


      #region Anmerkung

      /// <summary>
      /// Anmerkungen zur Person.
      /// </summary>
      public string Note
      {
         get { return _note; }
         set { _note = value; }
      }
      #endregion
      #endregion Eigenschaften
      #region Silhouette

      /// <summary>
      /// Gets the type of the silhouette to be used as GDI info for person.
      /// </summary>
      /// <value>The type of the silhouette.</value>
      public Silhouette Silhouette
      {
         get
         {
            switch (Geschlecht)
            {
               case Gender.Male:
                  // Being under age is checked before the senior age, so a minor never gets a
                  // senior picture.
                  if (IsUnderAge)
                  {
                     // In each age group Lebt null picks the "Unknown" picture, false picks "Dead"
                     // and true the plain one.
                     if (Lebt == null) return Silhouette.BoyUnknown;
                     if (!Lebt.Value) return Silhouette.BoyDead;
                     return Silhouette.Boy;
                  }

                  // With an unknown age the senior check is skipped and the adult picture is used.
                  if (Age != null)
                  {
                     // From age 60 on the senior picture is used. For example, 59 gives Male and
                     // 60 gives MaleSenior.
                     if (Age.Value >= 60)
                     {
                        if (Lebt == null) return Silhouette.MaleSeniorUnknown;
                        if (!Lebt.Value) return Silhouette.MaleSeniorDead;
                        return Silhouette.MaleSenior;
                     }
                  }
                  if (Lebt == null) return Silhouette.MaleUnknown;
                  if (!Lebt.Value) return Silhouette.MaleDead;
                  return Silhouette.Male;

               case Gender.Female:
                  if (IsUnderAge)
                  {
                     if (Lebt == null) return Silhouette.GirlUnknown;
                     if (!Lebt.Value) return Silhouette.GirlDead;
                     return Silhouette.Girl;
                  }

                  if (Age != null)
                  {
                     if (Age.Value >= 60)
                     {
                        if (Lebt == null) return Silhouette.FemaleSeniorUnknown;
                        if (!Lebt.Value) return Silhouette.FemaleSeniorDead;
                        return Silhouette.FemaleSenior;
                     }
                  }
                  if (Lebt == null) return Silhouette.FemaleUnknown;
                  if (!Lebt.Value) return Silhouette.FemaleDead;
                  return Silhouette.Female;

               default:
                  // Any gender other than male or female gets no person picture at all.
                  return Silhouette.NoPerson;
            }
         }
      }

      #endregion

      #region IImageProvider Members

      public string ImageTitle
      {
         get
         {
            return ResourceManager.GetMessage("portrait_von_0_", Name);
         }
      }

      #endregion

      #region INullable Members

      public bool IsNotNull
      {
         // A real Person instance always reports itself as not null.
         get { return true; }
      }

      #endregion

      #region CSharp-3.0
      /// <summary>
      /// Updated event subscriber.
      /// </summary>
      public void Update()
      {
         // This raises the person change notification so that subscribers refresh.
         OnPersonChange();
      }

      public void AddNote(string note)
      {
         using (LogManager.GetTracer(Logger.Logger))
         {
            // The first note is stored as given, without trimming.
            if (string.IsNullOrEmpty(_note))
            {
               _note = note;
            } else if (!_note.Contains(note)) {
               // Later notes are trimmed and appended with " - " between them.
               _note = _note + " - " + note.Trim();
            }
         }
      }
      #endregion

   }
}
