/*
 * Defines the grandparent role as a single instance with no half, step or ex flags. The static
 * constructor creates it and registers it with the base class, and Objekt exposes it. It counts as
 * a consanguine relation of degree 2 under the generic other-role key, and supplies the German
 * nominative and genitive nouns by gender.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern
{
   /// <summary>
   /// Defines a Grosselternteil
   /// </summary>
   public class Grosseltern : RoleOfRelationship
   {
      public const string RoleId = "Grosseltern";
      #region - Static Data -

      private static readonly Grosseltern StaticObject;
      #endregion

      public Grosseltern()
         : base(RelationAttributes.None())
      { }


      static Grosseltern()
      {
         StaticObject = new Grosseltern();
         Register(StaticObject);
      }

      public override string Key
      {
         // Shares RoleKeyOther rather than having a key of its own.
         get { return RoleKeyOther; }
      }

      public override int Degree
      {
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

      /// <summary>
      /// Gender.Unknown gives the neutral Grosselternteil; a gender value outside the three handled
      /// ones throws.
      /// </summary>
      public override string Nominativ(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "Grossvater";
            case Gender.Female:
               return "Grossmutter";
            case Gender.Unknown:
               return "Grosselternteil";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      /// <summary>
      /// Each genitive carries its article, for example der Grossmutter for Gender.Female.
      /// </summary>
      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Grossvaters";
            case Gender.Female:
               return "der Grossmutter";
            case Gender.Unknown:
               return "des Grosselternteils";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static Grosseltern Objekt { get { return StaticObject; } }
   }
}
