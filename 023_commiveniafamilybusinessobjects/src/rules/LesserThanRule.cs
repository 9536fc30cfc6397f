using System;
using System.Runtime.CompilerServices;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules
{
    /// <summary>
    /// Prüfklasse abgeleitet von der Ganzzahlverkehrsprüfung: zeigt an, ob das uns übergebene Objekt unter der Grenze iegt.
    /// </summary>
    /// <typeparam name="T">Typ des zu prüfenden Objektes</typeparam>
    public abstract class LesserThanRule<T> : Rule<T>
    {
        /// <summary>
        /// Not readonly because SetIntLimit can change the limit after construction.
        /// </summary>
        private int _upperLimit;
        private readonly Func<T, int> _getValue;

        protected LesserThanRule(string name, string validationDescr, string violationDescr, int upperLimit, Func<T, int> getValue)
            : base(name, validationDescr, violationDescr)
        {
            _upperLimit = upperLimit;
            _getValue = getValue;
        }

        protected LesserThanRule(string name, string validationDescr, string violationDescr, Severity severity, int upperLimit, Func<T, int> getValue)
            : base(name, validationDescr, violationDescr, severity)
        {
            _upperLimit = upperLimit;
            _getValue = getValue;
        }
        
        protected LesserThanRule(string name, string validationDescr, string violationDescr, Severity severity, bool enabled, int upperLimit, Func<T, int> getValue)
            : base(name, validationDescr, violationDescr, severity, enabled)
        {
            _upperLimit = upperLimit;
            _getValue = getValue;
        }

        /// <value>Wahrheitswert, ob die Gleichheit im Sinne koorekter Abweisung von Fehlern zählt: x < n, falls x != n.
        /// Wird für von hier abgeleitete Regeln verwendet, um Abweichungen zu steuern (z.B. ListType: die zu erwartende
        /// Auflistungslänge darf auch bei Gleichheit der Mindestanzahl vorkommen.</value>
        public bool EqualsAllowed { get; set; }

        /// <summary>
        /// Technische Überprüfung des zu überprüfenden Objektes entlang der Regelstruktur. Analog zu den anderen Regel-Definierungen.
        /// </summary>
        /// <param name="objectToValidate">zu überprüfendes Objekt</param>
        /// <returns>Wahrheitswert, ob das übergebene Objekt dem entspricht, was die Regel erwartet hat</returns>
        protected override bool IsValid(T objectToValidate)
        {
            var objectValue = _getValue(objectToValidate);
            // Strictly less passes; equality passes only with EqualsAllowed. Example: limit 5,
            // value 5 fails by default, value 4 passes.
            return objectValue < _upperLimit || (objectValue == _upperLimit && EqualsAllowed);
        }

        /// <summary>
        /// Liest den aktuellen Wert des übergebenen Objektes aus dem zu überprüfenden Objekt aus.
        /// </summary>
        /// <param name="objectToValidate">das zu prüfende Objekt</param>
        /// <returns>der aktuelle Wert als generisches Objekt</returns>
        protected override object CurrentValue(T objectToValidate)
        {
            // The delegate is read a second time after IsValid, so it should return the same value
            // both times.
            return _getValue(objectToValidate);
        }

        /// <value>Schranke bezieht sich immer auf ganzzahlige Werte - liefert immer <b>wahr</b> zurück.</value>
        /// <returns>immer wahr</returns>
        public override bool HasIntLimit
        {
            get { return true; }
        }

        /// <summary>
        /// Setzt die aktuelle Schranke auf einen neuen Wert.
        /// </summary>
        /// <param name="i">neuer Wert der Schranke</param>
        public override void SetIntLimit(int i)
        {
            // The new limit also changes ValidationDescr, which formats the limit into the text.
            _upperLimit = i;
        }

        /// <summary>
        /// Liest die aktuelle Schranke aus.
        /// </summary>
        /// <returns>aktueller Wert</returns>
        public override int? GetIntLimit()
        {
            return _upperLimit;
        }

    }
}
