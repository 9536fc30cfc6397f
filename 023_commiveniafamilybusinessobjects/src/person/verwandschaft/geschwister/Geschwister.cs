/*
 * Defines the sibling role as three registered instances, plain, half and step, told apart only by
 * the RelationAttributes given to the base. The public constructor can make just plain or step
 * siblings; the half instance comes from the private constructor, called in the static
 * constructor. Key, degree, blood flag and the German nouns all derive from the half and step
 * flags.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister
{
   /// <summary>
   /// Sibling role; half- and step-siblings are the same class with the half or step flag in its
   /// RelationAttributes.
   /// </summary>
   public class Geschwister : RoleOfRelationship
   {
      public const string RoleId = "Geschwister";

      #region - Static Data -

      private static readonly Geschwister StaticObject;
      private static readonly Geschwister StaticHalbObject;
      private static readonly Geschwister StaticStiefObject;

      #endregion

      public Geschwister(bool stiefGeschwister)
         : this(stiefGeschwister ? RelationAttributes.Step() : RelationAttributes.None())
      { }

      /// <summary>
      /// Lets the static constructor pass RelationAttributes.Half(), which the bool constructor
      /// cannot express.
      /// </summary>
      private Geschwister(RelationAttributes roleAttributes)
         : base(roleAttributes)
      { }

      static Geschwister()
      {
         StaticObject = new Geschwister(false);
         StaticHalbObject = new Geschwister(RelationAttributes.Half());
         StaticStiefObject = new Geschwister(true);
         Register(StaticObject);
         Register(StaticHalbObject);
         Register(StaticStiefObject);
      }

      public override string Key
      {
         get { return RoleKeySibling; }
      }

      public override int Degree
      {
         get { return 1; }
      }

      public override bool Consanguine
      {
         // Half siblings stay consanguine; only step siblings are not.
         get { return !IstStiefGeschwister; }
      }

      public override bool Step
      {
         get { return IstStiefGeschwister; }
      }

      public override bool Half
      {
         get { return IstHalbGeschwister; }
      }

      public override bool Ex
      {
         get { return false; }
      }

      private string Prefix
      {
         // Step is tested before half, so an instance carrying both flags is named with Stief.
         get { return IstStiefGeschwister ? "Stief" : IstHalbGeschwister ? "Halb" : string.Empty; }
      }

      public override string Nominativ(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               // With a prefix the noun is lower-cased to join it, so Halb plus bruder gives
               // Halbbruder, while the plain form is Bruder.
               return Prefix + (Prefix.Length > 0 ? "bruder" : "Bruder");
            case Gender.Female:
               return Prefix + (Prefix.Length > 0 ? "schwester" : "Schwester");
            case Gender.Unknown:
               return Prefix + (Prefix.Length > 0 ? "geschwister" : "Geschwister");
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               // Built on Nominativ: male appends s (des Stiefbruders), female takes der (der
               // Halbschwester), and unknown takes des with no ending (des Geschwister).
               return "des " + Nominativ(gender) + "s";
            case Gender.Female:
               return "der " + Nominativ(gender);
            case Gender.Unknown:
               return "des " + Nominativ(gender);
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static Geschwister GeschwisterObjekt { get { return StaticObject; } }
      public static Geschwister HalbGeschwisterObjekt { get { return StaticHalbObject; } }
      public static Geschwister StiefGeschwisterObjekt { get { return StaticStiefObject; } }

      public bool IstHalbGeschwister
      {
         get { return RoleAttributes.IsHalf; }
      }

      public bool IstStiefGeschwister
      {
         get { return RoleAttributes.IsStep; }
      }
   }
}
