/*
 * Handles camera models and the per-camera focal length factor of the shared Core class. It
 * provides lazy model lists from marken_modelle, models filtered by make, reading and validated
 * saving of the factor, and deletion of a make or model. After a successful delete, the cleanup
 * runs. The list properties are iterators that stream rows with ExecuteQuery and ExecuteRunFetch
 * until the returned id is 0. The wrapper methods turn a zero return from the underlying call into
 * true, and they log exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core
{
    public partial class Core
    {
        /// <summary>
        /// Uses DISTINCT, so each model name appears once even when several makes share it. The
        /// iterator starts the query only on enumeration.
        /// </summary>
        public static IEnumerable<string> CameraModels
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    uint id = 0;
                    string returnValue = string.Empty;
                    id = ExecuteQuery("select DISTINCT modell from marken_modelle order by modell", out returnValue);
                    while (id > 0)
                    {
                        yield return returnValue;
                        id = ExecuteRunFetch(out returnValue);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike CameraModels, there is no DISTINCT here, so a model name that appears in several
        /// rows is yielded several times.
        /// </summary>
        public static IEnumerable<string> Models
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    uint id = 0;
                    string returnValue = string.Empty;

                    // needs to contain also XMP Metadata
                    id = ExecuteQuery("select modell from marken_modelle order by modell", out returnValue);
                    while (id > 0)
                    {
                        yield return returnValue;
                        id = ExecuteRunFetch(out returnValue);
                    }

                }
            }
        }

        public static IEnumerable<string> GetCameraModels()
        {
            return CameraModels;
        }

        /// <summary>
        /// Enumerates CameraModels, which uses the DISTINCT query, so this count covers unique
        /// model names and runs the query on every read.
        /// </summary>
        public static int CountCameraModels 
        {
            get
            {
                return CameraModels.Count();
            }
        }

        /// <summary>
        /// brennweitenVerlaengerung is set to 1.0 before the call, so a caller sees 1.0 whenever
        /// the lookup does not overwrite it, including when an exception occurs.
        /// </summary>
        public static bool ReadBrennweitenVerlaengerung(string marke, string modell, ref double brennweitenVerlaengerung)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    brennweitenVerlaengerung = 1.0;
                    return _getBrennweitenVerlaengerung(marke, modell, ref brennweitenVerlaengerung) == 0;
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("Problem bei _getBrennweitenVerlaengerung: {0}", exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// Rejects an empty make or model, and any factor outside the inclusive range 1.0 to 10.0,
        /// before anything is stored. For example, 0.5 and 12.0 are logged and give false, while
        /// 1.0, 1.6 and 10.0 pass.
        /// </summary>
        public static bool SaveBrennweitenVerlaengerung(string marke, string modell, double brennweitenVerlaengerung)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (String.IsNullOrEmpty(marke))
                    {
                        Logger.ErrorFormat("Keine Marke angegeben!");
                        return false;
                    }
                    if (String.IsNullOrEmpty(modell))
                    {
                        Logger.ErrorFormat("Kein Modell angegeben!");
                        return false;
                    }
                    // The non-short-circuit | evaluates both comparisons, which makes no
                    // difference here because both are plain comparisons.
                    if (brennweitenVerlaengerung < 1.0 | brennweitenVerlaengerung > 10.0)
                    {
                        Logger.ErrorFormat("Ungültiger Wert für die Brennweitenverlängerung: {0} für Marke: {1} Modell: {2}",
                                           brennweitenVerlaengerung, marke, modell);
                        return false;
                    }

                    return _storeBrennweitenVerlaengerung(marke, modell, brennweitenVerlaengerung) == 0;
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("Problem bei _storeBrennweitenVerlaengerung: {0}", exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// A null make is treated as empty, and every single quote is doubled before it is placed
        /// inside the quoted literal, so a name containing ' becomes ''. The iterator runs the
        /// query only when enumerated.
        /// </summary>
        public static IEnumerable<string> GetModelleForMarke(string marke)
        {
            using (LogManager.GetTracer(Logger))
            {
                uint id = 0;
                string returnValue = string.Empty;
                string escapedMarke = (marke ?? string.Empty).Replace("'", "''");
                id = ExecuteQuery(String.Format("select DISTINCT modell from marken_modelle where marke='{0}' order by modell", escapedMarke), out returnValue);
                while (id > 0)
                {
                    yield return returnValue;
                    id = ExecuteRunFetch(out returnValue);
                }
            }
        }

        /// <summary>
        /// Returns true only when _cleanupMarkenModelle returns 0. Exceptions are logged and give
        /// false.
        /// </summary>
        public static bool CleanupMarken()
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    return _cleanupMarkenModelle() == 0;
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("Problem bei _cleanupMarkenModelle: {0}", exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// CleanupMarken runs only after _deleteMarke returns 0, and its result becomes the return
        /// value. A nonzero delete or an exception gives false without cleanup.
        /// </summary>
        public static bool DeleteMarke(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_deleteMarke(name) == 0)
                        return CleanupMarken();
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("Problem bei DeleteMarke({0}) : {1}", name, exception.Message);
                }
                return false;
            }
        }

        /// <summary>
        /// The same order as DeleteMarke: a successful _deleteModell is followed by CleanupMarken,
        /// whose result is returned. Otherwise the result is false.
        /// </summary>
        public static bool DeleteModell(string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    if (_deleteModell(name) == 0)
                        return CleanupMarken();
                }
                catch (Exception exception)
                {
                    Logger.ErrorFormat("Problem bei DeleteModell({0}) : {1}", name, exception.Message);
                }
                return false;
            }
        }
    }
}
