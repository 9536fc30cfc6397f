/*
 * Holds the single grandchild role instance, which the static constructor creates and registers
 * and Objekt returns. Its properties are fixed: RoleKeyOther, degree 2, consanguine, and not step,
 * half or ex. Nominativ and Genitiv map Gender to German forms. For Unknown they use the neutral
 * word Enkelkind rather than joining two forms.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel
{
   /// <summary>
   /// Defines an Enkelkind
   /// </summary>
   public class Enkelkind : RoleOfRelationship
   {
      public const string RoleId = "Enkelkind";
      #region - Static Data -

      private static readonly Enkelkind StaticObject;
      #endregion

      public Enkelkind()
         : base(RelationAttributes.None())
      { }


      static Enkelkind()
      {
         StaticObject = new Enkelkind();
         Register(StaticObject);
      }

      public override string Key
      {
         get { return RoleKeyOther; }
      }

      public override int Degree
      {
         // Degree 2, while the child role Kind uses 1.
         get { return 2; }
      }

      public override bool Consanguine
      {
         get { return true; }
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
               return "Enkel";
            case Gender.Female:
               return "Enkelin";
            case Gender.Unknown:
               // A neutral noun exists for this role, so Unknown returns "Enkelkind" instead of a
               // "male / female" pair.
               return "Enkelkind";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Enkels";
            case Gender.Female:
               return "der Enkelin";
            case Gender.Unknown:
               return "des Enkelkindes";
            default:
               // Any Gender value outside the three named cases ends here and throws.
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static Enkelkind Objekt { get { return StaticObject; } }
   }
}
