/*
 * Reports a person who has a relationship whose relative does not relate back. For each
 * relationship it asks the relation engine for the relative's role toward the person, stops at the
 * first missing role, and stores a description of that relative. The message places the person at
 * {0} and the relative at {1}, and the rule starts enabled with error severity.
 */
using System;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public class BackLinks : Assertion<IPerson>
    {
        #region cache & co

        private readonly Person.RelationEngine _relationEngine = new Person.RelationEngine();
        private String _otherPersonDescr;

        #endregion

        public BackLinks()
            : base(Assertions.BackLinks, ResourceManager.GetLabel("erzeugt_0_wenn_zur_person_eine_beziehung_ohne_rueckbeziehung_besteht"),
                   ResourceManager.GetLabel("_0_hat_zu_1_keine_rueckbeziehung"))
        {
            Enabled = true;
            Severity = Severity.Error;
        }

        protected override bool HasToAssert(IPerson person)
        {
            foreach (Relationship relationship  in person.Relationships)
            {
                var relativ = relationship.Relative;
                if (_relationEngine.Verwandtschaftsrolle(relativ, person) == null)
                {
                    // When the person's gender is Unknown, the relative is described through a
                    // message label instead of the relative's own text.
                    _otherPersonDescr = person.Geschlecht == Gender.Unknown
                        ? ResourceManager.GetMessage("person_unbekannten_geschlechts_0_", relativ)
                        : relativ.ToString();
                    return true;
                }
            }
            return false;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return String.Format(violationDescr, objectToAssert, _otherPersonDescr);
        }

    }
}
