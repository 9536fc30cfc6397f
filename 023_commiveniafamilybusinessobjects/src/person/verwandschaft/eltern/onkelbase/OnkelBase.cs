/*
 * Defines the uncle or aunt role as one registered instance without half, step or ex flags,
 * exposed as Objekt. It is consanguine, uses the generic other-role key and reports degree 1. It
 * gives German nouns by gender, with a combined form when the gender is unknown.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase
{
   /// <summary>
   /// Defines an Onkel or a Tante
   /// </summary>
   public class OnkelBase : RoleOfRelationship
   {
      public const string RoleId = "OnkelBase";
      #region - Static Data -

      private static readonly OnkelBase StaticObject;
      #endregion

      public OnkelBase()
         : base(RelationAttributes.None())
      { }


      static OnkelBase()
      {
         StaticObject = new OnkelBase();
         Register(StaticObject);
      }

      public override string Key
      {
         get { return RoleKeyOther; }
      }

      /// <summary>
      /// Reports 1, the same degree the parent and sibling roles report, not the grandparent role's
      /// 2.
      /// </summary>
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

      /// <summary>
      /// Gender.Unknown yields the combined text Onkel / Tante; an unhandled gender value throws.
      /// </summary>
      public override string Nominativ(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "Onkel";
            case Gender.Female:
               return "Tante";
            case Gender.Unknown:
               return "Onkel / Tante";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      /// <summary>
      /// For Gender.Unknown both genitive forms are joined: des Onkels / der Tante.
      /// </summary>
      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Onkels";
            case Gender.Female:
               return "der Tante";
            case Gender.Unknown:
               return "des Onkels / der Tante";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static OnkelBase Objekt { get { return StaticObject; } }
   }
}
