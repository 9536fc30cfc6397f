/*
 * Holds the half, step and ex flags of one relation and makes them serializable through
 * SerializableObject. Each static factory sets at most one flag. The internal parameterless
 * constructor leaves all three flags false, and the serializer can then fill them through the
 * setter lambdas in Attributes, so the fields cannot be readonly. The object has no child nodes,
 * and CreateFor returns null for any name.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.routing
{
	public class RelationAttributes : SerializableObject
	{
		private bool _isHalf;
		private bool _isStep;
		private bool _isEx;

		private RelationAttributes(bool isHalf, bool isStep, bool isEx)
		{
			_isHalf = isHalf;
			_isStep = isStep;
			_isEx = isEx;
		}

		internal RelationAttributes()
		{}

		public static RelationAttributes Half() { return new RelationAttributes(true, false, false);}
		public static RelationAttributes Step() { return new RelationAttributes(false, true, false); }
		public static RelationAttributes Ex() { return new RelationAttributes(false, false, true); }
		public static RelationAttributes None() { return new RelationAttributes(false, false, false); }

		public bool IsHalf { get { return _isHalf; } }
		public bool IsStep { get { return _isStep; } }
		public bool IsEx { get { return _isEx; } }

		public override ObjectVersion Version
		{
			get { return new ObjectVersion("1.0.0"); }
		}

		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				yield return new BoolAttribute("isHalf", true, _isHalf, b => _isHalf = b);
				yield return new BoolAttribute("isStep", true, _isStep, b => _isStep = b);
				yield return new BoolAttribute("isEx", true, _isEx, b => _isEx = b);
			}
		}

		public override IEnumerable<ISerializable> Nodes
		{
			get { yield break; }
		}

		public override ISerializable CreateFor(string nodeName)
		{
			return null;
		}
	}
}
