/*
 * Keeps one son-in-law or daughter-in-law role instance that is created and registered when the
 * type is initialized and handed out by Objekt. The role is not consanguine and has degree 1,
 * RoleKeyOther, and no step, half or ex flag. Nominativ and Genitiv return the German forms for
 * Male and Female, and the neutral word Schwiegerkind for Unknown.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder.schwiegerkinder
{
   /// <summary>
   /// Defines a Schwiegerkind
   /// </summary>
   public class Schwiegerkind : RoleOfRelationship
   {
      public const string RoleId = "Schwiegerkind";
      #region - Static Data -

      private static readonly Schwiegerkind StaticObject;
      #endregion

      public Schwiegerkind()
         : base(RelationAttributes.None())
      { }


      static Schwiegerkind()
      {
         StaticObject = new Schwiegerkind();
         // Registration happens in the static constructor, so it runs only once, even if more
         // instances are later created through the public constructor.
         Register(StaticObject);
      }

      public override string Key
      {
         get { return RoleKeyOther; }
      }

      public override int Degree
      {
         get { return 1; }
      }

      public override bool Consanguine
      {
         // False, the same as SchwagerBase, because the link is by marriage rather than by
         // descent.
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
               return "Schwiegersohn";
            case Gender.Female:
               return "Schwiegertochter";
            case Gender.Unknown:
               // Unknown gives the neutral noun, so the Genitiv for Unknown becomes "des
               // Schwiegerkindes".
               return "Schwiegerkind";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Schwiegersohnes";
            case Gender.Female:
               return "der Schwiegertochter";
            case Gender.Unknown:
               return "des Schwiegerkindes";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static Schwiegerkind Objekt { get { return StaticObject; } }
   }
}
