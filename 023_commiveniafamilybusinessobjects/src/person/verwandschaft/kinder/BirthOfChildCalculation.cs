/*
 * Keeps the birth-of-child events on parents in step with the model, passing every change to
 * PersonEventManagement. Adding or removing a child relationship adds or removes the event for
 * that parent. Defining or removing a person's birthday does the same for each of that person's
 * blood-related parents.
 */
using System;
using com.mivenia.family.businessobjects.person.interfaces;
using System.Linq;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
   /// <summary>
   /// Verwaltet die "KindGeburt" Ereignisdaten
   /// </summary>
   internal static class BirthOfChildCalculation
   {

      #region - Add/Remove Relationships to Kind -


      public static void RelationshipAdded(IPerson person, Relationship relationship)
      {
         // Only child roles trigger an event; the person is the parent and the Relative is the
         // child.
         if (relationship.Role is Kind) {
            OnChildAdded(person, relationship.Relative);
         }
      }

      public static void RelationshipRemoving(IPerson person, Relationship relationship)
      {
         if (relationship.Role is Kind) {
            OnChildRemoving(person, relationship.Relative);
         }
      }


      public static void BirthdayDefined(DateTime birthday, Person person)
      {
         // Non-consanguine parents, such as step parents, get no birth-of-child event.
         foreach (var parent in person.Eltern.Where(rel => rel.Role.Consanguine).Select(rel => rel.Relative)) {
            PersonEventManagement.AddBirthOfChild(parent, person);
         }
      }

      public static void BirthdayRemoved(DateTime birthday, Person person)
      {
         foreach (var parent in person.Eltern.Where(rel => rel.Role.Consanguine).Select(rel => rel.Relative)) {
            PersonEventManagement.RemoveBirthOfChild(parent, person);
         }
      }


      private static void OnChildAdded(IPerson parent, IPerson child)
      {
         PersonEventManagement.AddBirthOfChild(parent, child);
      }

      private static void OnChildRemoving(IPerson parent, Person child)
      {
         PersonEventManagement.RemoveBirthOfChild(parent, child);
      }

      #endregion
   }
}
