/*
 * Holds the single great-nephew or great-niece role, built and registered once in the static
 * constructor and returned by Objekt. It differs from NeffeBase only in its wording and a Degree
 * of 2 instead of 1. The other flags are the same fixed values: consanguine, and not step, half or
 * ex.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase.grossNeffeBase
{
   /// <summary>
   /// Defines a Grossneffe or a Grossnichte
   /// </summary>
   public class GrossNeffeBase : RoleOfRelationship
   {
      public const string RoleId = "GrossNeffeBase";
      #region - Static Data -

      private static readonly GrossNeffeBase StaticObject;
      #endregion

      public GrossNeffeBase()
         : base(RelationAttributes.None())
      { }


      static GrossNeffeBase()
      {
         StaticObject = new GrossNeffeBase();
         Register(StaticObject);
      }

      public override string Key
      {
         get { return RoleKeyOther; }
      }

      public override int Degree
      {
         // Degree 2 is the one value that separates this role from NeffeBase, apart from the
         // wording.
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
               return "Grossneffe";
            case Gender.Female:
               return "Grossnichte";
            case Gender.Unknown:
               // Unknown joins both forms, so Nominativ(Unknown) is "Grossneffe / Grossnichte" and
               // Genitiv(Unknown) is "des Grossneffen / der Grossnichte".
               return "Grossneffe / Grossnichte";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Grossneffen";
            case Gender.Female:
               return "der Grossnichte";
            case Gender.Unknown:
               return "des Grossneffen / der Grossnichte";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static GrossNeffeBase Objekt { get { return StaticObject; } }
   }
}
