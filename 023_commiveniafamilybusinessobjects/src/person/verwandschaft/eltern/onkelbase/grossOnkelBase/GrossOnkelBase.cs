/*
 * Defines the role "Grossonkel"/"Grosstante" as a RoleOfRelationship: degree 2, consanguine, and
 * never step, half or ex. The static constructor creates one shared instance and passes it to
 * Register, and Objekt returns that instance. Nominativ and Genitiv give the German forms for each
 * gender. For Unknown they join both forms with " / ", and any other value throws.
 */
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase.grossOnkelBase
{
	public class GrossOnkelBase : RoleOfRelationship
	{

		public GrossOnkelBase() : base( RelationAttributes.None())
		{
		}

		/// <summary>
		/// Runs once, before the first static member access or instance creation, so Objekt never
		/// returns null.
		/// </summary>
		static GrossOnkelBase()
		{
			StaticObject = new GrossOnkelBase();
			Register(StaticObject);
		}

		public const string RoleId = "GrossOnkelBase";

		private static readonly GrossOnkelBase StaticObject;

		public override string Key
		{
			get { return RoleKeyOther; }
		}

		public override int Degree
		{
			get { return 2; }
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
			switch (gender)
			{
				case Gender.Male:
					return "Grossonkel";
				case Gender.Female:
					return "Grosstante";
				case Gender.Unknown:
					return "Grossonkel / Grosstante";
				default:
					throw new System.ArgumentOutOfRangeException("gender");
			}
		}

		public override string Genitiv(Gender gender)
		{
			switch (gender)
			{
				case Gender.Male:
					return "des Grossonkels";
				case Gender.Female:
					return "der Grosstante";
				case Gender.Unknown:
					return "des Grossonkels / der Grosstante";
				default:
					throw new System.ArgumentOutOfRangeException("gender");
			}
		}

		public static GrossOnkelBase Objekt
		{
			get { return StaticObject;}
		}
	}
}
