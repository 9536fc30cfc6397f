/*
 * Exercises the family business objects by building small families of persons, linking them as
 * parents and partners, and checking what the library derives. It checks the implied relatives and
 * their roles, the relation descriptions, the rule and assertion checks, the given-name gender
 * lookup and the round trip of picture frame descriptions. The static constructor registers the
 * root services before any test builds a person. Each test makes its own persons through Born, so
 * no two tests share a family. NameMachine.Instance and LogManager are process-wide, so the tests
 * that touch them undo their changes in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel;
using com.mivenia.family.businessobjects.rules;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.family.businessobjects.status;
using com.mivenia.family.businessobjects.tools;
using Application = com.mivenia.framework.common.Application;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.services.interfaces;
using Xunit;

namespace Tests
{
  public class FamilyTests
  {
    /// <summary>
    /// An empty subclass gives the tests an Application instance to assign when none is set yet.
    /// </summary>
    class FamilyApp : Application { }

    /// <summary>
    /// A resource manager that hands back the key for every label and message, so library texts
    /// fetched through it stay recognisable in assertions.
    /// </summary>
    class KeyTexts : IResourceManager
    {
      public event Action LanguageChangedEvent;
      public string GetLabel(string key) => key;
      /// <summary>
      /// The args are ignored, so placeholders such as _0_ and _1_ stay in the returned text, as
      /// the death-before-birth assertion relies on.
      /// </summary>
      public string GetMessage(string key, params object[] args) => key;
    }

    // The library's caller hands in the root services; another test class may have set the application first.
    static FamilyTests()
    {
      if (!Application.InstanzAssigned) Application.Instanz = new FamilyApp();
      var app = Application.Instanz;
      // Each service is registered only where it is missing, so the order in which test classes
      // start in one process does not matter.
      if (!app.HasRootService<IResourceManager>()) app.RegisterRootService<IResourceManager>(new KeyTexts());
      if (!app.HasRootService<IRulesEngine<IPerson>>()) app.RegisterRootService<IRulesEngine<IPerson>>(new RulesEngine<IPerson>());
      if (!app.HasRootService<IBusinessobjectStatusFacility<IPerson>>())
        app.RegisterRootService<IBusinessobjectStatusFacility<IPerson>>(new BusinessobjectStatusFacility<IPerson>());
    }

    /// <summary>
    /// Every person gets the surname "Meier", which is why the detailed description reads
    /// "Grossvater von Lena Meier". The birth event carries only a year, and the age checks work
    /// from that year: a mother born 1975 and a child born 1985 are ten years apart.
    /// </summary>
    static Person Born(string name, Gender gender, string year)
    {
      var person = new Person(name, "Meier", gender);
      person.AddPersonEvent(new GeneralEvent(EventType.Birth, new EventTime(year), ""));
      return person;
    }

    [Fact]
    public void RelationEngineFillsInImpliedRelatives()
    {
      var grandma = Born("Eva", Gender.Female, "1930");
      var mother = Born("Anna", Gender.Female, "1955");
      var aunt = Born("Rita", Gender.Female, "1958");
      var child = Born("Lena", Gender.Female, "1985");
      // The grandmother is linked to both daughters first, so the child's single link made below
      // must spread through links that already exist.
      mother.AddRelative(grandma, Eltern.Objekt);
      aunt.AddRelative(grandma, Eltern.Objekt);

      Assert.True(child.AddRelative(mother, Eltern.Objekt));

      // None of these relations except mother and child was added directly; the aunt's role is
      // expected to be of the OnkelBase type, and the two sisters become Geschwister through their
      // shared parent.
      Assert.IsType<Kind>(mother.FindRelationshipWith(child).Role);
      Assert.IsType<Grosseltern>(child.FindRelationshipWith(grandma).Role);
      Assert.IsType<Enkelkind>(grandma.FindRelationshipWith(child).Role);
      Assert.IsType<OnkelBase>(child.FindRelationshipWith(aunt).Role);
      Assert.IsType<Geschwister>(mother.FindRelationshipWith(aunt).Role);
    }

    [Fact]
    public void MaternalAncestorsLeaveOutTheFathersSide()
    {
      var grandpa = Born("Karl", Gender.Male, "1930");
      var grandma = Born("Erna", Gender.Female, "1932");
      var mother = Born("Anna", Gender.Female, "1955");
      var father = Born("Hans", Gender.Male, "1953");
      var child = Born("Lena", Gender.Female, "1985");
      // The grandfather is only the mother's parent and the grandmother only the father's, so the
      // maternal line must contain exactly one of them.
      mother.AddRelative(grandpa, Eltern.Objekt);
      father.AddRelative(grandma, Eltern.Objekt);
      child.AddRelative(mother, Eltern.Objekt);
      child.AddRelative(father, Eltern.Objekt);

      // VorfahrenMuetterlicherseits yields relationship objects, so they are mapped to the related
      // person before comparing.
      var maternal = child.VorfahrenMuetterlicherseits.Select(r => r.Relative).ToList();
      Assert.Contains(grandpa, maternal);
      Assert.DoesNotContain(grandma, maternal);
    }

    [Fact]
    public void DescribesRelationBetweenTwoPersons()
    {
      var grandpa = Born("Karl", Gender.Male, "1930");
      var mother = Born("Anna", Gender.Female, "1955");
      var partner = Born("Hans", Gender.Male, "1953");
      var child = Born("Lena", Gender.Female, "1985");
      mother.AddRelative(grandpa, Eltern.Objekt);
      // The partnership dated 1980 makes Hans the mother's current partner. Hans is related to
      // Karl by marriage only, so his view of Karl is "Schwiegervater" and is not consanguine,
      // while the child's view of Karl is by blood.
      mother.AddPartner(partner, new EventTime("1980"));
      child.AddRelative(mother, Eltern.Objekt);

      var description = child.DescribRelationToPerson(grandpa);
      Assert.Equal("Grossvater", description.Short);
      Assert.Equal("Grossvater von Lena Meier", description.Detailed);
      Assert.True(description.Consanguine);
      Assert.Equal("Schwiegervater", partner.SagtZu(grandpa));
      Assert.False(partner.DescribRelationToPerson(grandpa).Consanguine);
      Assert.Same(partner, mother.CurrentPartner);
    }

    [Fact]
    public void PersonRulesFlagMotherTooYoung()
    {
      // A mother born 1975 with a child born 1985 is ten years older, below the parentship minimum
      // age, so the check on the mother flags that rule with 10, the ten years between the birth
      // years.
      var mother = Born("Anna", Gender.Female, "1975");
      var child = Born("Lena", Gender.Female, "1985");
      child.AddRelative(mother, Eltern.Objekt);
      // A fresh status facility, not the registered root one, so the single error counted comes
      // from this check alone.
      var status = new BusinessobjectStatusFacility<IPerson>();

      mother.PlausibilityChecks(status);

      var flagged = status.States.Single(s => s.Rulename == Rules.MinimumAgeParentship);
      Assert.Equal(10, flagged.MemberToCheck);
      Assert.Same(mother, flagged.Object);
      Assert.Equal(1, status.CountErrors);
    }

    [Fact]
    public void AssertionReportsDeathBeforeBirth()
    {
      var person = Born("Otto", Gender.Male, "1950");
      var messages = new List<string>();
      LogManager.LoggingMessageEvent collect = m => { lock (messages) messages.Add(m); };
      // The handler is removed in finally because MessageCreated is static and would otherwise
      // keep collecting for later tests.
      LogManager.MessageCreated += collect;
      try
      {
        // A death in 1940 for a person born in 1950 is expected to be added without an exception
        // and reported as an error message ("[E]") through LogManager.
        person.AddPersonEvent(new Death(new EventTime("1940"), "", "", ""));
      }
      finally
      {
        LogManager.MessageCreated -= collect;
      }

      Assert.Contains(messages, m => m.StartsWith("[E]") && m.Contains("_0_ist_vor_der_eigenen_geburt_gestorben_1_"));
    }

    /// <summary>
    /// The lookup ignores case ("andrea" is found), a country can change the answer (Andrea is male
    /// for Italy), and an unlisted name gives Unknown.
    /// </summary>
    [Theory]
    [InlineData("Anna", null, NameMachine.Gender.Female)]
    [InlineData("andrea", null, NameMachine.Gender.UniSex)]
    [InlineData("Andrea", NameMachine.Country.Italy, NameMachine.Gender.Male)]
    [InlineData("Zorro", null, NameMachine.Gender.Unknown)]
    public void NameMachineTellsGenderOfGivenName(string name, NameMachine.Country? country, NameMachine.Gender expected)
    {
      Assert.Equal(expected, NameMachine.Instance.QueryGender(name, country));
    }

    [Fact]
    public void NameMachineAddsNameTypedWithTrailingSpace()
    {
      // The name is added in lower case with a trailing space and found as "Zorrina", so it is
      // stored trimmed and matched without regard to case.
      NameMachine.Instance.AddName("zorrina ", NameMachine.Gender.Female);
      try
      {
        Assert.Equal(NameMachine.Gender.Female, NameMachine.Instance.QueryGender("Zorrina", null));
      }
      finally
      {
        // NameMachine.Instance is shared, so the added name is removed even when the assertion
        // fails.
        NameMachine.Instance.RemoveName("Zorrina");
      }
    }

    [Fact]
    public void FrameAtTheImageBorderSurvivesItsDescription()
    {
      var view = new Size(140, 160);
      // Corners (10,20) and (70,80) in a 140×160 view with aspect 4/3; Describe serialises the
      // origin and the string constructor parses it back, and the frame descriptions must match.
      var frame = new RelativeFrame(new RelativePoint(new Point(10, 20), view, 4.0 / 3), new RelativePoint(new Point(70, 80), view, 4.0 / 3));
      var restored = new PictureOrigin(new PictureOrigin { FileName = "a.jpg", Frame = frame }.Describe).Frame;

      Assert.Equal(frame.Description, restored.Description);
    }

    [Fact]
    public void DescendantCannotBecomeParent()
    {
      var mother = Born("Anna", Gender.Female, "1955");
      var child = Born("Lena", Gender.Female, "1985");
      child.AddRelative(mother, Eltern.Objekt);

      // The child is already the mother's descendant, so making the child her parent is refused
      // and her existing child relation stays unchanged.
      Assert.False(mother.AddRelative(child, Eltern.Objekt));
      Assert.IsType<Kind>(mother.FindRelationshipWith(child).Role);
    }

    [Fact]
    public void SecondBirthIsRefused()
    {
      var person = Born("Otto", Gender.Male, "1950");

      Assert.Throws<ArgumentException>(() => person.AddPersonEvent(new GeneralEvent(EventType.Birth, new EventTime("1951"), "")));
    }

    [Fact]
    public void ParentMustBeOlderAndOfKnownGender()
    {
      var child = Born("Lena", Gender.Female, "1985");

      // A parent born after the child (1990 against 1985) is refused, and so is an older parent of
      // Unknown gender; only the 1950 male is accepted.
      Assert.False(child.CanBeChildOf(Born("Tim", Gender.Male, "1990"), RelationRoleContext.Normal));
      Assert.False(child.CanBeChildOf(Born("Kim", Gender.Unknown, "1950"), RelationRoleContext.Normal));
      Assert.True(child.CanBeChildOf(Born("Karl", Gender.Male, "1950"), RelationRoleContext.Normal));
    }

    [Fact]
    public void PartnersWithCommonChildCannotBeSeparated()
    {
      var mother = Born("Anna", Gender.Female, "1955");
      var father = Born("Hans", Gender.Male, "1953");
      var child = Born("Lena", Gender.Female, "1985");
      child.AddRelative(mother, Eltern.Objekt);
      child.AddRelative(father, Eltern.Objekt);

      // Sharing a child is expected to make the two parents partners, and removing that
      // partnership is refused while the common child exists.
      Assert.True(mother.IsPartnerOf(father));
      Assert.False(mother.RemovePartner(father));
      Assert.True(mother.IsPartnerOf(father));
    }
  }
}
