using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;
using System;

namespace com.mivenia.family.businessobjects.rules
{
    /// <summary>
    /// Basisklasse für die DoMatch-Regelstrukturen.
    /// </summary>
    /// <typeparam name="T">Typ der zu überprüfenden Objekte</typeparam>
    public abstract class Rule<T> : IRule<T>, IRuleData
    {
        /// <summary>
        /// Resolved once per closed generic type, when it is first used, so the application service
        /// must already be registered by then.
        /// </summary>
        protected static readonly IResourceManager ResourceManager =
            com.mivenia.framework.common.Application.Instanz.GetRootService<IResourceManager>();

        private string _shouldDescr;

        /// <summary>
        /// Without an explicit severity a rule counts as an error and is enabled.
        /// </summary>
        protected Rule(string name, string validationDescr, string violationDescr)
            : this(name, validationDescr, violationDescr, Severity.Error)
        {
        }

        protected Rule(string name, string validationDescr, string violationDescr, Severity severity)
            : this(name, validationDescr, violationDescr, severity, true)
        {
        }

        protected Rule(string name, string validationDescr, string violationDescr, Severity severity, bool enabled)
        {
            Name = name;
            ValidationDescr = validationDescr;
            ViolationDescr = violationDescr;
            Enabled = enabled;
            Severity = severity;
        }

        #region IRule<T> implementation

        /// <summary>
        /// Evaluierung des Zustands hinter der Regel
        /// </summary>
        /// <param name="bosf">Fassade für die Auswertung der Regeln</param>
        /// <param name="objectToValidate">eventuell schon beobachtetes Objekt unterhalb des Filternodes [from]</param>
        public void Validate(IBusinessobjectStatusFacility<T> bosf, T objectToValidate)
        {
            // Disabled rules and rules of severity Ok never add a status.
            if (!Enabled || Severity == Severity.Ok)
            {
                return;
            }
            if (IsValid(objectToValidate))
            {
                return;
            }
            // Only failing checks are recorded; a passing check does not remove an earlier status,
            // so callers must clear states themselves.
            bosf.AddState(objectToValidate, this, CurrentValue(objectToValidate));
        }

        /// <summary>
        /// Abgeleitete für den aktuellen Zustand, ausführende Struktur
        /// </summary>
        /// <param name="objectToValidate">live zu überprüfendes Objekt</param>
        /// <returns>wahr, falls es konsistent ist</returns>
        protected abstract bool IsValid(T objectToValidate);

        /// <summary>
        /// Abgeleitete für den aktuellen Zustand, lesende Struktur
        /// </summary>
        protected abstract object CurrentValue(T objectToValidate);

        /// <summary>
        /// Beschreibung der Regel: der hinterlegte Text wird als Label geladen und mit dem Schweregrad
        /// und der aktuellen Schranke formatiert.
        /// </summary>
        public string ValidationDescr
        {
            get
            {
                string severityLabel;
                switch (Severity)
                {
                    case Severity.Ok:
                        severityLabel = ResourceManager.GetLabel("nichts");
                        break;
                    case Severity.Info:
                        severityLabel = ResourceManager.GetLabel("eine_information");
                        break;
                    case Severity.Warning:
                        severityLabel = ResourceManager.GetLabel("eine_warnung");
                        break;
                    case Severity.Error:
                        severityLabel = ResourceManager.GetLabel("einen_fehler");
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // The stored text is a resource key; its label receives the severity label as {0}
                // and the limit as {1}, which is empty when GetIntLimit returns null.
                return string.Format(ResourceManager.GetLabel(_shouldDescr), severityLabel, GetIntLimit());
            }
            private set { _shouldDescr = value; }
        }

        /// <value>Falls die Regel nicht gültig ist, wird hier eine Nachricht für den Anwender
        /// hinterlegt, dass er sich dem Fehler stellen soll.
        /// Der Anwender soll sich einfach eine Regel definieren, die der Anwender selbst interpretieren
        /// kann</value>
        public string ViolationDescr { get; private set; }

        /// <value>wahr, falls die Regel ausgeführt werden soll</value>
        public bool Enabled { get; set; }

        /// <value>Bezeichner der Regel</value>
        public string Name { get; set; }

        /// <value>Schweregrad der Regel (Error, Warning, [Ok, Info])</value>
        public Severity Severity { get; set; }

        /// <value>Gibt an, ob das Objekt über eine ganzzahlige Eigenschaft prüfbar ist (z.B. die List-Länge)</value>
        public abstract bool HasIntLimit { get; }

        /// <summary>
        /// Setzt eine Ganzzahlanforderung auf einen neuen Wert
        /// </summary>
        /// <param name="i">neuer Wert</param>
        public abstract void SetIntLimit(int i);

        /// <summary>
        /// Liest den aktuellen Ganzzahlwert aus
        /// </summary>
        /// <returns>aktueller Wert</returns>
        public abstract int? GetIntLimit();

        /// <value>Gibt an, ob das Objekt eine zusätzliche Eigenschaft hat, die auch noch herangezogen werden muss</value>
        public abstract bool HasCounterObject { get; }


        /// <summary>
        /// Liest das Gegenobjekt als eine Art "Objekt 1..n" <=> "Objekt" heraus
        /// </summary>
        /// <param name="thisObject"><b>Das Hauptobjekt</b></param>
        public abstract T CounterObject(T thisObject);
        #endregion
    }
}
