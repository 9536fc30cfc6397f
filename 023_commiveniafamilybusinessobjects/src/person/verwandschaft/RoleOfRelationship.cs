/*
 * Defines the shared base for relationship roles such as partner or parent-in-law. Each subclass
 * supplies a category key, a degree, blood/step/half/ex flags and German nominative and genitive
 * labels per gender. Subclasses create shared instances in their static constructors and pass them
 * to Register, which files them by their gender-neutral nominative, and FromString looks them up
 * by that label. The role's RelationAttributes is its only serialized state and is written as a
 * single child node.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.gui;
using RelationAttributes=com.mivenia.family.businessobjects.person.routing.RelationAttributes;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
   public abstract class RoleOfRelationship : SerializableObject
   {
      /// <summary>
      /// Category keys; each subclass returns one of these from Key, for example PartnerBase
      /// returns RoleKeyPartner and Schwiegereltern returns RoleKeyOther.
      /// </summary>
      public const string RoleKeyChild = "CHLD";
      public const string RoleKeyParent = "PRNT";
      public const string RoleKeySibling = "SIBL";
      public const string RoleKeyPartner = "PART";
      public const string RoleKeyOther = "OTHR";
      public abstract string Key { get; }
      public abstract int Degree { get; }
      public abstract bool Consanguine { get; }
      public abstract bool Step { get; }
      public abstract bool Half { get; }
      public abstract bool Ex { get; }

      public abstract string Nominativ(Gender gender);
      public abstract string Genitiv(Gender gender);
      /// <summary>
      /// Starts as None and is replaced by the constructor; during deserialization CreateFor swaps
      /// in a fresh RelationAttributes for the reader to fill.
      /// </summary>
      private RelationAttributes
         _roleAttributes = RelationAttributes.None();

      protected RoleOfRelationship(RelationAttributes roleAttributes)
      {
         _roleAttributes = roleAttributes;
      }

      public RelationAttributes RoleAttributes { get { return _roleAttributes; } }

      /// <summary>
      /// A blood relation that is not a step relation; half relations count as biological.
      /// </summary>
      public bool IsBiological { get { return Consanguine && !Step; } }

      /// <summary>
      /// True when this role is of the searched role's kind (or a kind derived from it). A step or
      /// half search role matches only step or half roles; a plain search role matches all variants.
      /// </summary>
      public bool IsSimilar(RoleOfRelationship roleToFind)
      {
         // The type test accepts subclasses, so searching with a base-class role also matches
         // roles of derived classes.
         return roleToFind.GetType().IsAssignableFrom(GetType())
                && (!roleToFind.Step || Step)
                && (!roleToFind.Half || Half);
      }

      /// <summary>
      /// Overrides object.ToString, so it applies through any reference to the role.
      /// </summary>
      public override string ToString()
      {
         return Nominativ(Gender.Unknown);
      }

      /// <summary>
      /// Filled only from subclass static constructors, so a label can be found only after its
      /// class has been initialised.
      /// </summary>
      private static readonly Dictionary<string, RoleOfRelationship>
         MapName2Role = new Dictionary<string, RoleOfRelationship>();

      public static RoleOfRelationship FromString(string roleAsString)
      {
         // A label that was never registered yields null rather than an exception.
         if (!MapName2Role.ContainsKey(roleAsString)) {
            return null;
         }
         return MapName2Role[roleAsString];
      }

      protected static void Register(RoleOfRelationship role)
      {
         // The key is the Gender.Unknown label, for example "Partner / Partnerin"; a second role
         // with the same label replaces the first.
         MapName2Role[role.Nominativ(Gender.Unknown)] = role;
      }

      /// <summary>
      /// Does nothing here; subclasses may override it to adjust the role to the two persons
      /// involved.
      /// </summary>
      public virtual void SubstantiateGender(IPersonData ego, IPersonData relative)
      {
      }



      #region - ISerializable implementation -


      public override ObjectVersion Version { get { return new ObjectVersion("1.0.0"); } }

      public override IEnumerable<IAttribute> Attributes {
         get {
            // Roles have no attributes of their own; everything is carried by the RoleAttributes
            // node.
            return new IAttribute[] {
            };
         }
      }

      public override IEnumerable<ISerializable> Nodes {
         get {
            yield return new SerializableReference(
               "RoleAttributes", _roleAttributes);
         }
      }


      public override ISerializable CreateFor(string nodeName)
      {
         switch (nodeName) {
            case "RoleAttributes":
               // Unknown node names throw, so only "RoleAttributes" can be read back.
               return new SerializableReference(nodeName,
                  t => _roleAttributes = new RelationAttributes());

            default:
               throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}",
                  nodeName, GetType().Name));
         }

      }

      #endregion
   }
}
