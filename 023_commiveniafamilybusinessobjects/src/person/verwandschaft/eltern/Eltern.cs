/*
 * Defines the parent role and its step variant as one class, with the step flag held in the
 * RelationAttributes passed to the base. Every role property and the German nouns derive from that
 * flag. The static constructor builds one plain and one step instance and registers both with the
 * base class; Objekt and StiefElternObjekt hand out those two instances.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern
{
   /// <summary>
   /// Parent role; a step-parent is the same class with the step flag in its RelationAttributes.
   /// </summary>
   public class Eltern : RoleOfRelationship
   {
      public const string RoleId = "Eltern";

      #region - Static Data -

      private static readonly Eltern StaticObject;
      private static readonly Eltern StaticStiefObject;

      #endregion

      public Eltern(bool stiefEltern)
         : base(stiefEltern ? RelationAttributes.Step() : RelationAttributes.None())
      { }

      static Eltern()
      {
         StaticObject = new Eltern(false);
         StaticStiefObject = new Eltern(true);
         Register(StaticObject);
         Register(StaticStiefObject);
      }

      public override string Key
      {
         // Both instances return the same parent key, so Key does not tell plain and step parents
         // apart.
         get { return RoleKeyParent; }
      }

      public override int Degree
      {
         get { return 1; }
      }

      /// <summary>
      /// Consanguine and Step are always opposite: the plain instance is consanguine, the step
      /// instance is not.
      /// </summary>
      public override bool Consanguine
      {
         get { return !IstStiefEltern; }
      }

      public override bool Step
      {
         get { return IstStiefEltern; }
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
      /// Example: Gender.Female gives Mutter, or Stiefmutter for the step instance; any value
      /// outside the three handled genders throws.
      /// </summary>
      public override string Nominativ(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return IstStiefEltern ? "Stiefvater" : "Vater";
            case Gender.Female:
               return IstStiefEltern ? "Stiefmutter" : "Mutter";
            case Gender.Unknown:
               return IstStiefEltern ? "Stiefelternteil" : "Elternteil";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return IstStiefEltern ? "des Stiefvaters" : "des Vaters";
            case Gender.Female:
               return IstStiefEltern ? "der Stiefmutter" : "der Mutter";
            case Gender.Unknown:
               return IstStiefEltern ? "des Stiefelternteils" : "des Elternteils";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static Eltern Objekt { get { return StaticObject; } }
      public static Eltern StiefElternObjekt { get { return StaticStiefObject; } }

      public bool IstStiefEltern
      {
         get { return RoleAttributes.IsStep; }
      }
   }
}
