/*
 * Relationship links an ego person to a relative through a role object and lazily builds the
 * description of that relation. RelationshipHelper reads such links back from grid rows bound
 * either to a Relationship or to a PartnerRelationship, and switches the active partner from a
 * row. Only Role and Relative are serialized. On reading, the internal constructor makes an empty
 * instance and CreateFor fills _role and _relative through SerializableReference callbacks. The
 * ego must then be supplied with SetEgo, or a Clone made for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase.grossNeffeBase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister.schwager;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder.schwiegerkinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase.grossOnkelBase;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    public static class RelationshipHelper
    {
        /// <summary>
        /// Returns the bound Relationship itself, or the Relationship wrapped by a bound
        /// PartnerRelationship; a null row or any other bound item gives null.
        /// </summary>
        public static Relationship Relationship(this DataGridViewRow row)
        {
            var result = (row == null ? null : (row.DataBoundItem as Relationship));
            if (result != null)
                return result;
            var pr = row == null ? null : (row.DataBoundItem as PartnerRelationship);
            return pr == null ? null : pr.Relationship;
        }

        /// <summary>
        /// Returns false and changes nothing when ego is null or the row carries no relationship.
        /// Otherwise it sets or clears the relative as ego's active partner and redraws dgv, which
        /// must then not be null.
        /// </summary>
        public static bool ActivatePartnership( this DataGridViewRow row, IPerson ego, bool activate, DataGridView dgv )
        {
            var rel = row.Relationship();
            if (ego == null || rel == null) 
                return false;

            ego.SetActivePartner(rel.Relative, activate);
            dgv.Update();
            dgv.Refresh();

            return true;
        }
    }

    public class Relationship : SerializableObject
    {
        private IPerson _ego;
        private RoleOfRelationship _role;
        private Person _relative;
        /// <summary>
        /// Cached description, built from Ego on first read and not recomputed afterwards.
        /// </summary>
        private RelationDescription _relationDescription;

        public Relationship(IPerson ego, Person relative, RoleOfRelationship role)
        {
            _role = role;
            _relative = relative;
            _ego = ego;
        }

        /// <summary>
        /// Used when deserializing: all fields start null, CreateFor callbacks set role and
        /// relative, and SetEgo sets the ego.
        /// </summary>
        internal Relationship()
        { }

        /// <summary>
        /// Copies relative and role for another ego; the cached description is not copied, so it is
        /// built anew for the new ego.
        /// </summary>
        internal Relationship Clone(IPerson ego)
        {
            return new Relationship(ego, _relative, _role);
        }

        /// <summary>
        /// Changes only the ego; a description already cached for the former ego is kept.
        /// </summary>
        internal void SetEgo(IPerson ego)
        {
            _ego = ego;
        }

        public RoleOfRelationship Role
        {
            get { return _role; }
        }
        /// <summary>
        /// RoleAsString and RelativeAsString dereference their fields, so they need a role and a
        /// relative to be set.
        /// </summary>
        public string RoleAsString
        {
            get { return _role.ToString(); }
        }

        public Person Relative
        {
            get { return _relative; }
        }

        public string RelativeAsString
        {
            get { return _relative.ToString(); }
        }

        public RelationDescription RelationDescription
        {
            // Needs Ego to be set, since DescribRelationToPerson is called on it at the first
            // read.
            get { return _relationDescription ?? (_relationDescription = Ego.DescribRelationToPerson(_relative)); }
        }
        public string RelationDescriptionShort
        {
            get { return RelationDescription.Short; }
        }
        public bool? Alive
        {
            get { return _relative.Lebt; }
        }
        public int? Age
        {
            get { return _relative.Age; }
        }
        public IPerson Ego
        {
            get { return _ego; }
        }

        /// <summary>
        /// Yields "&lt;relative name&gt; is &lt;short description&gt; of &lt;ego name&gt;"; reading
        /// RelationDescription here also fills the cache.
        /// </summary>
        public override string ToString()
        {
            return _relative.Name + " is " + RelationDescription.Short + " of " + Ego.Name;
        }

        #region serializing

        public override ObjectVersion Version
        {
            get { return new ObjectVersion("1.0.0"); }
        }

        /// <summary>
        /// No plain attributes are written; all state goes through the two reference nodes.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                return new IAttribute[0];
            }
        }

        /// <summary>
        /// Ego and the cached description are not written, which is why a read Relationship needs
        /// SetEgo before its description is used.
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                yield return new SerializableReference("Role", _role);
                yield return new SerializableReference("Relative", _relative);
            }
        }

        /// <summary>
        /// Builds the reader for a node name written by Nodes; any other name throws
        /// ArgumentException.
        /// </summary>
        public override ISerializable CreateFor(string nodeName)
        {
            switch (nodeName)
            {
                case "Role":
                    // The factory maps the stored type name to a role object and stores it in
                    // _role as it returns it. Gendered and neutral names share one class:
                    // "Schwester" and "Geschwister" both give new Geschwister(false). An unlisted
                    // name throws ArgumentException naming the type, the node and this class.
                    return new SerializableReference(nodeName, (string t) =>
                            {
                                switch (t)
                                {
                                    case "Bruder":
                                    case "Schwester":
                                    case "Geschwister":
                                        return _role = new Geschwister(false);
                                    case "Cousin":
                                    case "Cousine":
                                    case "CousinBase":
                                        return _role = new CousinBase();
                                    case "Enkel":
                                    case "Enkelin":
                                    case "Enkelkind":
                                        return _role = new Enkelkind();
                                    case "Grossmutter":
                                    case "Grossvater":
                                    case "Grosseltern":
                                        return _role = new Grosseltern();
                                    case "GrossNeffe":
                                    case "GrossNichte":
                                    case "GrossNeffeBase":
                                        return _role = new GrossNeffeBase();
                                    case "GrossOnkel":
                                    case "GrossTante":
                                    case "GrossOnkelBase":
                                        return _role = new GrossOnkelBase();
                                    case "Mutter":
                                    case "Vater":
                                    case "Eltern":
                                        return _role = new Eltern(false);
                                    case "Neffe":
                                    case "Nichte":
                                    case "NeffeBase":
                                        return _role = new NeffeBase();
                                    case "Onkel":
                                    case "Tante":
                                    case "OnkelBase":
                                        return _role = new OnkelBase();
                                    case "Partner":
                                    case "Partnerin":
                                    case "PartnerBase":
                                        return _role = new PartnerBase(false);
                                    case "Schwager":
                                    case "Schwaegerin":
                                    case "SchwagerBase":
                                        return _role = new SchwagerBase();
                                    case "Schwiegervater":
                                    case "Schwiegermutter":
                                    case "Schwiegereltern":
                                        return _role = new Schwiegereltern();
                                    case "Schwiegersohn":
                                    case "Schwiegertochter":
                                    case "Schwiegerkind":
                                        return _role = new Schwiegerkind();
                                    case "Sohn":
                                    case "Tochter":
                                    case "Kind":
                                        return _role = new Kind(false);
                                }
                                throw new ArgumentException(
                                    string.Format("type <{0}> unknown for <{1}> in {2}",
                                        t, nodeName, GetType().Name));
                            }, null);
                case "Relative":
                    // The factory makes an empty Person as _relative; the second callback then
                    // replaces _relative with the resolved object, which becomes null if that
                    // object is not a Person.
                    return new SerializableReference(nodeName,
                        (string t) =>
                            {
                                return _relative = new Person();
                            }, r =>
                                {
                                    _relative = r as Person;
                                });
                default:
                    throw new ArgumentException(string.Format("nodeName=<{0}> unknown for {1}", nodeName, GetType().Name));
            }
        }
        #endregion
    }
}
