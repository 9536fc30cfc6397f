/*
 * Provides the partner role, whose only state is whether the partnership is ex, kept in
 * RelationAttributes. The static constructor creates and registers one current-partner and one
 * ex-partner instance, exposed as PartnerObjekt and ExPartnerObjekt. The two get distinct labels,
 * so FromString can return either.
 */
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
   public class PartnerBase : RoleOfRelationship
   {
      public const string RoleId = "PartnerBase";

      #region - Static Data -



      private static readonly PartnerBase StaticPartnerObject;
      private static readonly PartnerBase StaticExPartnerObject;

      #endregion


      /// <summary>
      /// Instances made with this public constructor are not registered; only the two static ones
      /// can be found by label.
      /// </summary>
      public PartnerBase(bool exPartner)
         : base(exPartner ?
           RelationAttributes.Ex() : RelationAttributes.None())
      { }


      /// <summary>
      /// The labels differ ("Partner / Partnerin" and "Ex-Partner / Ex-Partnerin"), so both
      /// instances get their own map entry.
      /// </summary>
      static PartnerBase()
      {
         StaticPartnerObject = new PartnerBase(false);
         StaticExPartnerObject = new PartnerBase(true);

         Register(StaticPartnerObject);
         Register(StaticExPartnerObject);

      }

      public override string Key
      {
         get { return RoleKeyPartner; }
      }

      public override int Degree
      {
         get { return 1; }
      }

      public override bool Consanguine
      {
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
         // Derived from the stored attributes, so it matches IstExPartner.
         get { return IstExPartner; }
      }

      public override string Nominativ(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return (!IstExPartner) ? "Partner" : "Ex-Partner";
            case Gender.Female:
               return (!IstExPartner) ? "Partnerin" : "Ex-Partnerin";
            case Gender.Unknown:
               return (!IstExPartner) ? "Partner / Partnerin" : "Ex-Partner / Ex-Partnerin";
            default:
               // Any Gender value other than the three handled throws.
               throw new System.ArgumentOutOfRangeException("gender");
         }
      }

      public override string Genitiv(Gender gender)
      {
         switch (gender) {
            case Gender.Male:
               return (!IstExPartner) ? "des Partners" : "des Ex-Partners";
            case Gender.Female:
               return (!IstExPartner) ? "der Partnerin" : "der Ex-Partnerin";
            case Gender.Unknown:
               return (!IstExPartner) ? "des Partners / der Partnerin" : "des Ex-Partners / der Ex-Partnerin";
            default:
               throw new System.ArgumentOutOfRangeException("gender");
         }
      }

      public static PartnerBase PartnerObjekt { get { return StaticPartnerObject; } }
      public static PartnerBase ExPartnerObjekt { get { return StaticExPartnerObject; } }

      public bool IstExPartner
      {
         get { return RoleAttributes.IsEx; }
      }
   }
}
