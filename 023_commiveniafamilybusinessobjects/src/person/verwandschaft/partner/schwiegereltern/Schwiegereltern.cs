/*
 * Provides the parent-in-law role, a first-degree relation by marriage that is never
 * blood-related, step, half or ex. A single shared instance is created and registered in the
 * static constructor under the label "Schwiegerelternteil" and exposed as Objekt. The labels come
 * in male, female and gender-neutral forms, and any other Gender value throws.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern
{
   /// <summary>
   /// Defines a Schwiegerelternteil
   /// </summary>
   public class Schwiegereltern : RoleOfRelationship
   {
      public const string RoleId = "Schwiegereltern";
      #region - Static Data -

      private static readonly Schwiegereltern StaticObject;
      #endregion

      public Schwiegereltern()
         : base(RelationAttributes.None())
      { }


      static Schwiegereltern()
      {
         StaticObject = new Schwiegereltern();
         Register(StaticObject);
      }

      public override string Key
      {
         // Has no dedicated category key, so it uses the general "other" key.
         get { return RoleKeyOther; }
      }

      public override int Degree
      {
         get { return 1; }
      }

      public override bool Consanguine
      {
         get { return false; }
      }

      public override bool Step
      {
         get { return false; }
      }

      public override bool Half
      {
         get { return false; }
      }

      public override bool Ex
      {
         get { return false; }
      }

      public override string Nominativ(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "Schwiegervater";
            case Gender.Female:
               return "Schwiegermutter";
            case Gender.Unknown:
               return "Schwiegerelternteil";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Schwiegervaters";
            case Gender.Female:
               return "der Schwiegermutter";
            case Gender.Unknown:
               return "des Schwiegerelternteils";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      /// <summary>
      /// Returns the registered shared instance; instances made with the public constructor are not
      /// registered.
      /// </summary>
      public static Schwiegereltern Objekt { get { return StaticObject; } }
   }
}
