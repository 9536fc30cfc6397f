/*
 * Describes the child role in two shared instances, a plain one and a step one, both built and
 * registered in the static constructor. Objekt and StiefKindObjekt return them. Every flag and
 * every word choice depends on IstStiefKind, which reads IsStep from the attributes passed to the
 * base constructor. Key is RoleKeyChild, where the other roles here use RoleKeyOther.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
   /// <summary>
   /// Child role; a step-child is the same class with the step flag in its RelationAttributes.
   /// </summary>
   public class Kind : RoleOfRelationship
   {
      public const string RoleId = "Kind";

      #region - Static Data -

      private static readonly Kind StaticObject;
      private static readonly Kind StaticStiefObject;

      #endregion

      /// <summary>
      /// Passes true to get RelationAttributes.Step() and false to get RelationAttributes.None().
      /// That choice is the only state that separates the two instances.
      /// </summary>
      public Kind(bool stiefKind)
         : base(stiefKind ? RelationAttributes.Step() : RelationAttributes.None())
      { }

      static Kind()
      {
         // Both instances are constructed before either is registered, so the two objects exist by
         // the time Register is first called.
         StaticObject = new Kind(false);
         StaticStiefObject = new Kind(true);
         Register(StaticObject);
         Register(StaticStiefObject);
      }

      public override string Key
      {
         get { return RoleKeyChild; }
      }

      public override int Degree
      {
         get { return 1; }
      }

      public override bool Consanguine
      {
         // Always the opposite of Step. For Kind(true), Step is true and Consanguine is false, and
         // for Kind(false) it is the reverse.
         get { return !IstStiefKind; }
      }

      public override bool Step
      {
         get { return IstStiefKind; }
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
               // Each case picks its word from IstStiefKind. For example,
               // StiefKindObjekt.Nominativ(Gender.Female) returns "Stieftochter" and
               // Objekt.Nominativ(Gender.Female) returns "Tochter".
               return IstStiefKind ? "Stiefsohn" : "Sohn";
            case Gender.Female:
               return IstStiefKind ? "Stieftochter" : "Tochter";
            case Gender.Unknown:
               return IstStiefKind ? "Stiefkind" : "Kind";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return IstStiefKind ? "des Stiefsohnes" : "des Sohnes";
            case Gender.Female:
               return IstStiefKind ? "der Stieftochter" : "der Tochter";
            case Gender.Unknown:
               // Unknown uses the neuter word Kind instead of joining two forms, so the result is
               // "des Stiefkindes" or "des Kindes".
               return IstStiefKind ? "des Stiefkindes" : "des Kindes";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static Kind Objekt { get { return StaticObject; } }
      public static Kind StiefKindObjekt { get { return StaticStiefObject; } }

      public bool IstStiefKind
      {
         get { return RoleAttributes.IsStep; }
      }
   }
}
