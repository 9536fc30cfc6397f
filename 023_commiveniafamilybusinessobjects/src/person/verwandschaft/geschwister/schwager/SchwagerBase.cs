/*
 * Registers a single brother-in-law or sister-in-law role instance when the type is initialized
 * and exposes it through Objekt. Unlike the cousin and nephew roles it reports Consanguine as
 * false. It keeps degree 1 and RoleKeyOther, and sets no step, half or ex flag. Nominativ and
 * Genitiv give the German forms per Gender.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.schwager
{
   /// <summary>
   /// Defines a Schwager or a Schwaegerin
   /// </summary>
   public class SchwagerBase : RoleOfRelationship
   {
      public const string RoleId = "SchwagerBase";
      #region - Static Data -

      private static readonly SchwagerBase StaticObject;
      #endregion

      public SchwagerBase()
         : base(RelationAttributes.None())
      { }


      static SchwagerBase()
      {
         // The same object is stored and registered, so any code that looks the role up after
         // registration gets the instance that Objekt returns.
         StaticObject = new SchwagerBase();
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
         // False because this role comes through a partnership rather than through blood.
         // Schwiegerkind uses the same value.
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
               return "Schwager";
            case Gender.Female:
               return "Schwaegerin";
            case Gender.Unknown:
               return "Schwager / Schwaegerin";
            default:
               // Only Male, Female and Unknown have wording; any other Gender value throws.
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Schwagers";
            case Gender.Female:
               return "der Schwaegerin";
            case Gender.Unknown:
               return "des Schwagers / der Schwaegerin";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static SchwagerBase Objekt { get { return StaticObject; } }
   }
}
