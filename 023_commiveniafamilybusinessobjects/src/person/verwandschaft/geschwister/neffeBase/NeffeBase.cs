/*
 * Defines the nephew or niece role as a single instance that the static constructor creates and
 * passes to the inherited Register. Objekt returns that instance. The properties are constant:
 * RoleKeyOther, degree 1, consanguine, and no step, half or ex flag. Nominativ and Genitiv map
 * Gender to German wording, with a combined form for Unknown.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase
{
   /// <summary>
   /// Defines a Neffe or a Nichte
   /// </summary>
   public class NeffeBase : RoleOfRelationship
   {
      public const string RoleId = "NeffeBase";
      #region - Static Data -

      private static readonly NeffeBase StaticObject;
      #endregion

      public NeffeBase()
         : base(RelationAttributes.None())
      { }


      static NeffeBase()
      {
         StaticObject = new NeffeBase();
         // The instance is already fully built when it is registered, because Register only runs
         // after the constructor call has returned.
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
               return "Neffe";
            case Gender.Female:
               return "Nichte";
            case Gender.Unknown:
               return "Neffe / Nichte";
            default:
               // Reached only by a Gender value outside the three named cases.
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return "des Neffen";
            case Gender.Female:
               return "der Nichte";
            case Gender.Unknown:
               return "des Neffen / der Nichte";
            default:
               throw new ArgumentOutOfRangeException("gender");
         }
      }

      public static NeffeBase Objekt { get { return StaticObject; } }
   }
}
