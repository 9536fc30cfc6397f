/*
 * Adds an extension that lazily yields a person's children whose role is Kind, skipping any that
 * are marked as step children.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
   public static class Children
   {
      /// <summary>
      /// Children of the person that are not step children.
      /// </summary>
      public static IEnumerable<IPerson> OwnChildren(this IPerson person)
      {
         foreach (var rel in person.Kinder) {
            var kind = rel.Role as Kind;
            // Relationships whose role is not a Kind are skipped as well.
            if (kind != null && !kind.IstStiefKind) {
               yield return rel.Relative;
            }
         }
      }
   }
}
