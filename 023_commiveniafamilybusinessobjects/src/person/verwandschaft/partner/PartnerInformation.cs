/*
 * Records one partner of a person with the start time of the partnership and two flags. The time
 * is stored either as a DateTime or, when it has no exact date, as a technical string. The
 * constructor takes the implicit and deactivated flags from the current PartnerContext. Update
 * decides whether a new time replaces the stored one.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
   public class PartnerInformation : SerializableObject
   {
      private IPerson _partner;
      private DateTime? _date;
      private string _technicalDate;
      private bool _implicit;
      private bool _deactivated;

      public PartnerInformation(IPerson partner, IEventTime eventTime)
      {
         _partner = partner;
         // Fills exactly one usable form of the time; Date later rebuilds an EventTime from
         // whichever form is present.
         eventTime.Copy(out _date, out _technicalDate);

         _implicit = PartnerContext.IsImplicit();
         // A partnership created inside a divorced context starts out inactive.
         _deactivated = PartnerContext.IsDivorced();
      }
      /// <summary>
      /// For serialization/deserialization by the system without
      /// use of the constructor only.
      /// </summary>
      internal PartnerInformation()
      {
      }

      /// <summary>
      /// Update the stored event time.
      /// </summary>
      /// <param name="eventTime">The new event time.</param>
      /// <returns>
      /// True if the information is relevant in terms of data in <paramref name="eventTime"/>.
      /// </returns>
      public bool Update(IEventTime eventTime)
      {
         // Only a new time that has a value and is not later than the stored one is checked
         // further.
         if (
            eventTime.HasValue &&
            !eventTime.LaterThan(Date)
            ) {
            // An earlier or less precise time is rejected unless the stored time was implicit and
            // the caller is not. Example: stored explicit, new earlier explicit gives false;
            // stored implicit, new earlier explicit falls through, is copied and returns true.
            if (eventTime.EarlierThan(Date) || Date.MorePreciseThan(eventTime)) {
               if (_implicit) { // War implizit
                  if (PartnerContext.IsImplicit()) {
                     return false; // ... und das Ausgangsdatum ist ebenfalls implizit.
                  }
               }
               else {
                  return false;
               }
            }
         }

         // In an implicit context the time counts as relevant but is not stored, and _implicit
         // stays unchanged here.
         if (!PartnerContext.IsImplicit()) {
            eventTime.Copy(out _date, out _technicalDate);
         }
         return true;
      }


      public IPerson Partner
      {
         get { return _partner; }
      }

      public bool IsActive
      {
         get { return !_deactivated; }
      }

      public void Activate()
      {
         _deactivated = false;
      }

      public void Deactivate()
      {
         _deactivated = true;
      }

      public IEventTime Date
      {
         get
         {
            if (!_date.HasValue) {
               // Returns a new EventTime on each call, so changing the result leaves the stored
               // time untouched.
               return new EventTime(_technicalDate);
            }
            return new EventTime(_date);
         }
      }






      #region - ISerializable implementation -

      public override ObjectVersion Version { get { return new ObjectVersion("1.0.0"); } }

      public override IEnumerable<IAttribute> Attributes {
         get {
            // All four fields are written, so a read object restores both time forms and both
            // flags without the constructor.
            yield return new BoolAttribute(
               "implicit",
               true,
               _implicit, b => _implicit = b);

            yield return new BoolAttribute(
               "deactivated",
               true,
               _deactivated, b => _deactivated = b);

            yield return new DateTimeAttribute(
               "date",
               true,
               _date, d => _date = d);

            yield return new StringAttribute(
               "technicalDate",
               true,
               _technicalDate, s => _technicalDate = s);
         }
      }

      public override IEnumerable<ISerializable> Nodes {
         get {
            yield return new SerializableReference(
               "Partner", _partner);
         }
      }


      public override ISerializable CreateFor(string nodeName)
      {
         switch (nodeName) {
            case "Partner":
               // The first callback assigns a new Person placeholder and the second assigns the
               // resolved reference, which becomes null if it is not an IPerson.
               return new SerializableReference(nodeName,
                  t => _partner = new Person(), r => _partner = r as IPerson);

            default:
               throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}",
                  nodeName, GetType().Name));
         }

      }
      #endregion

   }
}
