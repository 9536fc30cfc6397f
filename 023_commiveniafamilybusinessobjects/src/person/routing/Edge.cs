/*
 * Models one directed hop in a relationship route: from one person to another, with its kind, its
 * half/step/ex attributes, and the distance and degree passed to the type descriptions. Route
 * keeps edges in order and asks each edge whether it is a blood relation. Route builds its text by
 * calling Describe on each edge from last to first, and it uses Invert to read a route in the
 * opposite direction.
 */
using System;
using System.Text;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing.descriptions;

namespace com.mivenia.family.businessobjects.person.routing
{
	internal class Edge
	{
		public Edge(IPersonRouting fromPerson, IPersonRouting toPerson, TypeOfEdge type, RelationAttributes relationAttributes, int distance, int degree)
		{
			_fromPerson = fromPerson;
			_toPerson = toPerson;
			_type = type;
			_relationAttributes = relationAttributes;
			_distance = distance;
			_degree = degree;
		}

		public TypeOfEdge Type
		{
			get { return _type; }
		}

		public IPersonRouting FromPerson
		{
			get { return _fromPerson; }
		}

		public IPersonRouting ToPerson
		{
			get { return _toPerson; }
		}

		public RelationAttributes Attributes { get { return _relationAttributes; } }

		public int Distance { get { return _distance; } }

		/// <summary>
		/// An edge counts as a blood relation unless it is marked as step, and only IsStep is
		/// tested, so half relations still count. Siblings, children, parents, nephews, uncles and
		/// cousins qualify this way, while partners, friends, the in-law kinds and Schwippschwager
		/// never do. A type outside the listed cases throws, whereas TypeDescription falls back to
		/// NullTypeDescription.
		/// </summary>
		public bool Consanguine
		{
			get
			{
				switch (_type)
				{
					case TypeOfEdge.Sibling: return !_relationAttributes.IsStep;
					case TypeOfEdge.Partner: return false;
					case TypeOfEdge.Child: return !_relationAttributes.IsStep;
					case TypeOfEdge.Parent: return !_relationAttributes.IsStep;
					case TypeOfEdge.Friend: return false;
					case TypeOfEdge.SiblingInLaw: return false;
					case TypeOfEdge.ParentInLaw: return false;
					case TypeOfEdge.ChildInLaw: return false;
					case TypeOfEdge.Nephew: return !_relationAttributes.IsStep;
					case TypeOfEdge.Uncle: return !_relationAttributes.IsStep;
					case TypeOfEdge.Cousin: return !_relationAttributes.IsStep;
					case TypeOfEdge.Schwippschwager: return false;
					default: throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Builds this edge's part of a route's text. The first edge written, which is the route's
		/// last edge, gets no separator and no article. Every later edge gets a leading space in
		/// short form or a comma in long form, and a genitive form with "des" or "der". Long form
		/// also appends " von " and the from-person's display name.
		/// </summary>
		public string Describe(bool shortForm, bool first)
		{
			var type = new StringBuilder();

			if (!first)
			{
				type.Append(shortForm ? " " : ", ");
			}

			type.Append(SpellCheck(TypeString(!first)));

			if (!shortForm)
			{
				type.Append(string.Format(" von {0}", _fromPerson.DisplayingName));
			}

			return type.ToString();
		}

		/// <summary>
		/// Swaps the two persons and flips Child and Parent. Every other type reads the same both
		/// ways, so the attributes, distance and degree are kept.
		/// </summary>
		public Edge Invert()
		{
			return new Edge(_toPerson, _fromPerson, InvertType(), _relationAttributes, _distance, _degree);
		}

		private TypeOfEdge InvertType()
		{
			if (_type == TypeOfEdge.Child) { return TypeOfEdge.Parent; }
			if (_type == TypeOfEdge.Parent) { return TypeOfEdge.Child; }
			return _type;
		}

		/// <summary>
		/// Joins a "Stief-" or "Halb-" prefix to the following word by dropping the hyphen and
		/// lowercasing its first letter, so "Stief-S..." becomes "Stiefs...". Only the listed
		/// initial letters are handled, and an "Ex-" prefix keeps its hyphen.
		/// </summary>
		private string SpellCheck(string typeString)
		{
			return typeString.Replace("Stief-V", "Stiefv").
				Replace("Stief-M", "Stiefm").
				Replace("Stief-S", "Stiefs").
				Replace("Stief-T", "Stieft").
				Replace("Stief-B", "Stiefb").
				Replace("Stief-O", "Stiefo").
				Replace("Halb-S", "Halbs").
				Replace("Halb-B", "Halbb").
				Replace("Halb-T", "Halbt").
				Replace("Halb-O", "Halbo").
				Replace("Halb-N", "Halbn").
				Replace("Halb-C", "Halbc");
		}

		private string TypeString(bool genitiv)
		{
			var type = new StringBuilder();
			// The article and the word form follow the gender of the target person, not the
			// source.
			bool maskulin = _toPerson.IsMale;

			if (genitiv) { type.Append(maskulin ? "des " : "der "); }
			// At most one prefix is written: half takes precedence over step, and step over ex.
			if (_relationAttributes.IsHalf) {type.Append("Halb-");}
			else if (_relationAttributes.IsStep) { type.Append("Stief-");}
			else if (_relationAttributes.IsEx) { type.Append("Ex-"); }

			type.Append(TypeDescription(maskulin, genitiv).Describe());

			return type.ToString();
		}

		private ITypeDescription TypeDescription(bool maskulin, bool genitiv)
		{
			switch (_type)
			{
				case TypeOfEdge.Sibling: return new SiblingDescription(maskulin, genitiv);
				case TypeOfEdge.Partner: return new PartnerDescription(maskulin, genitiv);
				case TypeOfEdge.Child: return new ChildDescription(maskulin, genitiv, _distance);
				case TypeOfEdge.Parent: return new ParentDescription(maskulin, genitiv, _distance);
				case TypeOfEdge.Friend: return new FriendDescription(maskulin, genitiv);
				case TypeOfEdge.SiblingInLaw: return new SiblingInLawDescription(maskulin, genitiv);
				case TypeOfEdge.ParentInLaw: return new ParentInLawDescription(maskulin, genitiv);
				case TypeOfEdge.ChildInLaw: return new ChildInLawDescription(maskulin, genitiv);
				case TypeOfEdge.Nephew: return new NephewDescription(maskulin, genitiv, _distance, _degree);
				case TypeOfEdge.Uncle: return new UncleDescription(maskulin, genitiv, _distance, _degree);
				case TypeOfEdge.Cousin: return new CousinDescription(maskulin, genitiv, _degree);
				case TypeOfEdge.Schwippschwager: return new SchwippSchwagerDescription(maskulin, genitiv);
				default: return new NullTypeDescription();
			}
		}

		private readonly TypeOfEdge _type;
		private readonly RelationAttributes _relationAttributes;
		private readonly int _distance;
		private readonly int _degree;
		private readonly IPersonRouting _fromPerson;
		private readonly IPersonRouting _toPerson;
	}
}
