using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.status
{
    /// <summary>
    /// Record, das ein Objekt des Typs T aufnehmen kann, in dem der Regelstatz der Regel steht,
    /// die das Objekt validiert hat und nun in dieser Verpackung abgelegt ist zur späteren Anzeige
    /// eines Validierungsergebnisses
    /// </summary>
    /// <typeparam name="T">Typ des Objektes, innerhalb dessen die Prüfung vorgenommen wurde</typeparam>
    public class ObjectStatus<T> : IObjectStatus<T>
    {
        private readonly IRule<T> _rule;
        private readonly object _memberToCheck;
        private readonly T _object;

        /// <summary>
        /// The status keeps a reference to the rule, so Severity, Description and Rulename reflect
        /// later changes to the rule, not its state at validation time.
        /// </summary>
        public ObjectStatus(T obj, IRule<T> rule, object memberToCheck)
        {
            _rule = rule;
            _memberToCheck = memberToCheck;
            _object = obj;
        }

        /// <summary>
        /// Read through the rule on each access; changing the rule's severity moves this status to
        /// another count.
        /// </summary>
        public Severity Severity { get { return _rule.Severity; } }

        /// <value>Beschreibung, was die Regel erwartet hat, wird nun in die Regel ausgelagert</value>
        public string Description { get { return _rule.ValidationDescr; } }

        /// <value>zu überprüfendes Objekt</value>
        public T Object { get { return _object; } }

        /// <value>die Regel, die den Prüfauftrag erledigt</value>
        public IRule<T> Rule { get { return _rule; } }

        /// <value>Membername, der falsch war (z.B. "List-Count" etc.)</value>
        public object MemberToCheck { get { return _memberToCheck; } }

        /// <value>Name der Regel, die zur Abwehr geführt hat</value>
        public string Rulename { get { return _rule.Name; } }
    }
}
