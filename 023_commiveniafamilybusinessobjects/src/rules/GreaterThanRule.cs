using System;
using System.Runtime.CompilerServices;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules
{
    /// <summary>
    /// Prüft, ob die als ganzzahlig prüfbare Eigenschaft eines Objektes größer als ein übergebener Wert ist
    /// (bei <see cref="EqualsAllowed"/> auch gleich).
    /// </summary>
    public abstract class GreaterThanRule<T> : Rule<T>
    {
        /// <summary>
        /// Not readonly because SetIntLimit can change the limit after construction.
        /// </summary>
        private int _lowerLimit;
        private readonly Func<T, int> _getValue;

        protected GreaterThanRule(string name, string validationDescr, string violationDescr, int lowerLimit, Func<T, int> getValue)
            : base(name, validationDescr, violationDescr)
        {
            _lowerLimit = lowerLimit;
            _getValue = getValue;
        }

        protected GreaterThanRule(string name, string validationDescr, string violationDescr, Severity severity, int lowerLimit, Func<T, int> getValue)
            : base(name, validationDescr, violationDescr, severity)
        {
            _lowerLimit = lowerLimit;
            _getValue = getValue;
        }

        /// <value>Dürfen die Werte auch gleich sein (Wert == lowerlimit)</value>
        public bool EqualsAllowed { get; set; }

        /// <summary>
        /// Ist die Evaluierung erfolgreich?
        /// </summary>
        /// <param name="objectToValidate">zur überprüfendes Objekt, das gefunden wurde</param>
        /// <returns>Antwort auf die Frage, ob das Objekt wahr ist</returns>
        protected override bool IsValid(T objectToValidate)
        {
            var objectValue = _getValue(objectToValidate);
            // Strictly greater passes; equality passes only with EqualsAllowed. Example: limit 3,
            // value 3 fails unless EqualsAllowed is set.
            return objectValue > _lowerLimit || (objectValue == _lowerLimit && EqualsAllowed);
        }

        /// <summary>
        /// Hole den aktuellen Wert heraus
        /// </summary>
        /// <param name="objectToValidate">der zu überprüfende Wert</param>
        /// <returns>ein Objekt, das den aktuellen Wert darstellt</returns>
        protected override object CurrentValue(T objectToValidate)
        {
            // The value is read again through the delegate, so the delegate is called twice per
            // failing check.
            return _getValue(objectToValidate);
        }

        /// <value>Wert ist wahr, falls der aktuelle Wert ganzzahlig ist.</value>
        /// <returns>immer wahr</returns>
        public override bool HasIntLimit
        {
            get { return true; }
        }

        /// <summary>
        /// Setzt die Schranke auf einen neuen Wert.
        /// </summary>
        /// <param name="i">neuer Wert für die Schranke</param>
        public override void SetIntLimit(int i)
        {
            _lowerLimit = i;
        }

        /// <summary>
        /// Liest die aktuelle Schranke aus
        /// </summary>
        /// <returns>aktueller Wert der Schranke</returns>
        public override int? GetIntLimit()
        {
            return _lowerLimit;
        }
    }
}
