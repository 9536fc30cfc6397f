/*
 * Provides nested ambient settings for partner handling through a static stack of contexts. Create
 * pushes a context and Dispose pops the top one, so contexts should be used in nested using
 * blocks. Each setter writes only to the top context and does nothing when the stack is empty.
 * Each getter searches from the top for the innermost context that set that value, falling back to
 * false or EventTime.Empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
   public class PartnerContext : IDisposable
   {
      #region Stack Management

      static readonly IList<PartnerContext> Stack = new List<PartnerContext>();

      public static PartnerContext Create()
      {
         var result = new PartnerContext();
         Stack.Add(result);
         return result;
      }

      public void Dispose()
      {
         if (Stack.Any()) {
            // Removes the top context whichever instance is disposed, so disposing out of nesting
            // order pops the wrong one.
            Stack.RemoveAt(Stack.Count - 1);
         }
      }

      #endregion

      #region - Divorced -

      private bool? _divorced;

      public static bool IsDivorced()
      {
         // Example: the outer context sets divorced to true and the inner one sets nothing, so the
         // result is true; if the inner one sets false, the result is false.
         var context = Stack.LastOrDefault(c => c._divorced != null);
         return context != null && context._divorced != null && context._divorced.Value;
      }

      public static void SetDivorced(bool isDivorced)
      {
         if (Stack.Any())
         {
            Stack.Last()._divorced = isDivorced;
         }
      }
      #endregion

      #region - Date -

      private IEventTime _date;

      public static IEventTime GetDate()
      {
         var context = Stack.LastOrDefault(c => c._date != null);
         // With no context holding a date, callers get EventTime.Empty instead of null.
         return (context == null || context._date == null) ?
                   EventTime.Empty : context._date;
      }

      public static void SetDate(IEventTime date)
      {
         if (Stack.Any()) {
            Stack.Last()._date = date;
         }
      }
      #endregion

      #region - Implicit -

      private bool? _implicit;

      public static bool IsImplicit()
      {
         var context = Stack.LastOrDefault(c => c._implicit != null);
         // Same top-down lookup as IsDivorced, applied to the implicit flag.
         return context != null && context._implicit != null && context._implicit.Value;
      }

      public static void SetImplicit(bool isImplicit)
      {
         if (Stack.Any()) {
            Stack.Last()._implicit = isImplicit;
         }
      }
      #endregion

   }
}
