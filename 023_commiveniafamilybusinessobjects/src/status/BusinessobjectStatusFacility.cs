using System.Collections.Generic;
using System.Linq;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.status
{
    /// <summary>
    /// Das Statusableitungsobjekt benachrichtigt durch ein Event die Welt bei Zahländerung - 
    /// allerdings bei Zu- oder Abnahme der Fehler und Warnungen
    /// </summary>
    public class BusinessobjectStatusFacility<T> : IBusinessobjectStatusFacility<T>, IBusinessService, IApplicationService where T : class
    {
        /// <summary>
        /// Holds every current status; duplicates of same object, severity and description are kept
        /// out by AddState.
        /// </summary>
        private readonly List<ObjectStatus<T>>  _objectStati = new List<ObjectStatus<T>>();

        /// <summary>
        /// Event bei Änderung der Anzahl der Fehler. Der Entgegennehmer muss die aktuelle Zahl als Parameter dranhängen
        /// </summary>
        /// <param name="count">Fehleranzahl [Eigenschaft]</param>
        public delegate void CountErrorsChanged(int count);


        /// <summary>
        /// Event bei Änderung der Anzahl der Warnungen. Der Entgegennehmer muss die aktuelle Anzahl als Parameter anhängen
        /// </summary>
        /// <param name="count">Anzahl Warnungen [Eigenschaft]</param>
        public delegate void CountWarningsChanged(int count);

        public delegate void CountInformationsChanged(int count);

        public event CountErrorsChanged CountErrorsChangedEvent;
        public event CountInformationsChanged CountInformationsChangedEvent;

        public event CountWarningsChanged CountWarningsChangedEvent;

        private void OnCountErrorsChanged()
        {
            // The handler receives the recomputed count, not the change.
            if (CountErrorsChangedEvent != null)
            {
                CountErrorsChangedEvent(CountErrors);
            }
        }

        private void OnCountInformationsChanged()
        {
            if (CountInformationsChangedEvent != null)
            {
                CountInformationsChangedEvent(CountInformations);
            }
        }

        private void OnCountWarningsChanged()
        {
            if (CountWarningsChangedEvent != null)
            {
                CountWarningsChangedEvent(CountWarnings);
            }
        }

        /// <value>Anzahl aktueller Fehler</value>
        public int CountErrors
        {
            get
            {
                var result = 0;
                // Counts are recomputed on every read by a full scan, so each event raise costs
                // one pass over the list.
                foreach (var status in _objectStati)
                {
                    if (status.Severity == Severity.Error)
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <value>Anzahl aktueller Warnungen</value>
        public int CountWarnings
        {
            get
            {
                var result = 0;
                foreach (var status in _objectStati)
                {
                    if (status.Severity == Severity.Warning)
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <value>Anzahl aktueller Informationen</value>
        public int CountInformations
        {
            get
            {
                var result = 0;
                foreach (var status in _objectStati)
                {
                    if (status.Severity == Severity.Info)
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        /// <value>Anzahl der vorhandenen Fehlerobjekte</value>
        public int Count
        {
            get { return _objectStati.Count; }
        }

        //informiert interne Subscriber durch einen Event über die Zahländerung
        private void RaiseEvent(Severity severity)
        {
            // Ok raises nothing; an undefined enum value throws.
            switch (severity)
            {
                case Severity.Info:
                    OnCountInformationsChanged();
                    break;
                case Severity.Warning:
                    OnCountWarningsChanged();
                    break;
                case Severity.Error:
                    OnCountErrorsChanged();
                    break;
                case Severity.Ok:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("severity");
            }
        }

        /// <summary>
        /// Prüft intern für die Evaluierung, ob die vom Typ T in der Sammlung der Fehlerobjekte von akutell be-
        /// stehenden Objekten schon vorhanden ist.
        /// </summary>
        /// <param name="status">zu überprüfendes Fehlerobjekt</param>
        /// <returns>Antwort</returns>
        private bool Contains(ObjectStatus<T> status)
        {
            return FindStatus(status.Object, status.Severity, status.Description) != null;
        }

        /// <summary>
        /// Prüft intern für die Evaluierung, ob die vom Typ T in der Sammlung der Fehlerobjekte von akutell be-
        /// stehenden Objekten schon vorhanden ist.
        /// </summary>
        /// <returns>Antwort</returns>
        private IEnumerable<ObjectStatus<T>> FindStatus(T obj)
        {
            foreach (var status in _objectStati)
            {
                // obj must not be null; Equals is called on it.
                if (obj.Equals(status.Object))
                {
                    yield return status;
                }
            }
        }

        /// <summary>
        /// Prüft intern für die Evaluierung, ob die vom Typ T in der Sammlung der Fehlerobjekte von akutell be-
        /// stehenden Objekten schon vorhanden ist und wenn schon, ob es auch schon mal mit derselben Schwere vor-
        /// handen ist
        /// </summary>
        /// <returns>Antwort</returns>
        private IEnumerable<ObjectStatus<T>> FindStatus(T obj, Severity severity)
        {
            foreach (var status in _objectStati)
            {
                if (obj.Equals(status.Object) && severity == status.Severity)
                {
                    yield return status;
                }
            }
        }

        /// <summary>
        /// Prüft intern für die Evaluierung, ob die vom Typ T in der Sammlung der Fehlerobjekte von akutell be-
        /// stehenden Objekten schon vorhanden ist und wenn schon, ob es auch schon mal mit derselben Schwere oder der-
        /// selben Regelbezeichnung vorhanden ist
        /// </summary>
        /// <returns>Antwort</returns>
        private ObjectStatus<T> FindStatus(T obj, Severity severity, string description)
        {
            foreach (var status in _objectStati)
            {
                // Equality here uses Equals on the object plus severity and the formatted
                // description, which depends on the rule's current limit.
                if (obj.Equals(status.Object) && description == status.Description && severity == status.Severity)
                {
                    return status;
                }
            }
            return null;
        }

        /// <summary>
        /// Verweilt auf den Fehlerobjekten nicht, falls das übergebene Objekt
        /// nicht vorhanden ist.
        /// </summary>
        /// <param name="obj">das zu entfernemde Objekt</param>
        /// <param name="severity">Schwere des Fehlerobjekts</param>
        /// <param name="description">Bezeichnung der zu entfernenden Regel</param>
        public bool RemoveState(T obj, Severity severity, string description)
        {
            var status = FindStatus(obj, severity, description);
            if (status != null)
            {
                _objectStati.Remove(status);
                RaiseEvent(severity);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Entfernt die Zustände, die für das Objekt obj zu der gewünschten Schwere severity vorhanden sind.
        /// </summary>
        /// <param name="obj">das zu entfernemde Objekt</param>
        /// <param name="severity">Schwere des Fehlerobjekts</param>
        /// <returns>ture falls etwas entfernt wurde</returns>
        public bool RemoveStates(T obj, Severity severity)
        {
            var result = false;
            // ToList snapshots the matches first, because removing from the list while the lazy
            // iterator runs would throw.
            var foundObjects = FindStatus(obj, severity).ToList();
            foreach (var objectStatus in foundObjects)
            {
                _objectStati.Remove(objectStatus);
                // One event is raised per removed status, so subscribers may see several
                // intermediate counts.
                RaiseEvent(severity);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entfernt alle Zustände zu einem Objekt
        /// </summary>
        /// <param name="obj">zu entfernendes Objekt</param>
        /// <returns>wahr, falls wenigstens ein Zustand entfernt wurde</returns>
        public bool RemoveStates(T obj)
        {
            var result = false;
            var foundObjects = FindStatus(obj).ToList();
            foreach (var objectStatus in foundObjects)
            {
                _objectStati.Remove(objectStatus);
                // Each event uses the removed status's own severity, so only the affected counts
                // are reported.
                RaiseEvent(objectStatus.Severity);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Entfernt alle aktuellen Evaluierungen
        /// </summary>
        public void RemoveAll()
        {
            _objectStati.Clear();
            // All three events fire even when the list was already empty.
            RaiseEvent(Severity.Error);
            RaiseEvent(Severity.Info);
            RaiseEvent(Severity.Warning);
        }

        /// <summary>
        /// Hängt das Objekt zum Fehlerobjekt an und informiert die internen Subscriber über die Zahlenänderung
        /// </summary>
        /// <param name="obj">zu speicherndes Objekt</param>
        /// <param name="rule">die Regel, die das Fehlerobjekt hatte</param>
        /// <param name="memberToCheck">aktueller Wert, der geprüft wurde</param>
        public void AddState(T obj, IRule<T> rule, object memberToCheck)
        {
            var status = new ObjectStatus<T>(obj, rule, memberToCheck);
            // A status equal to one already present is ignored without raising an event.
            if (Contains(status))
            {
                return;
            }
            // ggf. das Gegenobjekt laden, um bei Mehrfachlösung korrekt zu evaluieren
            var counterObject = rule.HasCounterObject ? rule.CounterObject(obj) : default(T);
            // wenn wir ein Gegenobjekt haben, gucken, ob sie den gleichen Status hat (auch aus dem vorigen Lauf), aber
            // nur dann unterdrücken, wenn der Name der Regel auch übereinstimmt, weil in der zweiten Regel ja eine
            // andere Info darinstecken kann.
            if (counterObject != null && _objectStati.Any(s => s.Object == counterObject && s.Rulename == status.Rulename))
            {
                return;
            }
            _objectStati.Add(status);
            // The event uses the rule's severity, which equals the stored status's severity at
            // this point.
            RaiseEvent(rule.Severity);
        }

        /// <value>Alle aktuellen Zustände aller Objekte des Matches</value>
        public IEnumerable<IObjectStatus<T>> States { get { foreach (var status in _objectStati) yield return status; } }
    }
}
