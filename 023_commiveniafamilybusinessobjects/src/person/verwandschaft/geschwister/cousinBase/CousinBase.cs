/*
 * Provides one shared cousin role instance. The static constructor builds it and passes it to the
 * inherited Register, and Objekt hands out that same instance. The overrides return fixed values:
 * degree 1, consanguine, and not step, half or ex. Nominativ and Genitiv turn a Gender into the
 * German noun or genitive phrase.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase
{
   /// <summary>
   /// Defines a Cousin or a Cousine
   /// </summary>
   public class CousinBase : RoleOfRelationship
   {
      public const string RoleId = "CousinBase";
      #region - Static Data -

      /// <summary>
      /// Assigned only in the static constructor, which C# runs once before the class is first
      /// used, so Objekt returns this instance once the type is initialized.
      /// </summary>
      private static readonly CousinBase StaticObject;
      #endregion

      public CousinBase()
         : base(RelationAttributes.None())
      { }


      static CousinBase()
      {
         StaticObject = new CousinBase();
         Register(StaticObject);
      }

      public override string Key
      {
         // Returns the inherited RoleKeyOther; among the roles here only Kind returns RoleKeyChild
         // instead.
         get { return RoleKeyOther; }
      }

      public override int Degree
      {
         get { return 1; }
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
               return "Cousin";
            case Gender.Female:
               return "Cousine";
            case Gender.Unknown:
               // Unknown gives both forms joined by " / ". Any Gender value other than Male,
               // Female or Unknown, such as an unnamed cast integer, reaches default and throws
               // ArgumentOutOfRangeException.
               return "Cousin / Cousine";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Cousins";
            case Gender.Female:
               return "der Cousine";
            case Gender.Unknown:
               return "des Cousins / der Cousine";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static CousinBase Objekt { get { return StaticObject; } }
   }
}
