/*
 * Saves the current values of chosen properties of an object, or of a type's static properties,
 * and writes them back when the scope is disposed. Each saved property is a StoredProperty, which
 * builds a PropertyAccessor and reads the value at construction; Dispose restores them in the
 * order they were listed. The keyed overloads return nothing and instead store the scope in a
 * static map. RestoreProperty then restores and removes it later using the same key.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    public class Scope : IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Scope));
        /// <summary>
        /// The first entry is the primary property, followed by one entry per extra name; this
        /// order is also the order of restoration.
        /// </summary>
        private readonly List<StoredProperty> _lstStoredProperties = new List<StoredProperty>();
        /// <summary>
        /// The map is a shared Dictionary; every access locks on the map itself.
        /// </summary>
        private static readonly Dictionary<string, Scope> MapOfScopes = new Dictionary<string, Scope>();

        /// <summary>
        /// Each extra name is checked for null and passed on as a string. An entry that is not a
        /// string reaches StoredProperty as null, and PropertyAccessor then rejects the null path.
        /// </summary>
        private Scope(string key, object myControlledObject, string propertyNameOfType, params object[] parameters)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstStoredProperties.Add(new StoredProperty(myControlledObject, propertyNameOfType));
                foreach (object value in parameters)
                {
                    string strParameter = value as string;
                    if (value == null)
                    {
                        throw new ArgumentOutOfRangeException("parameters");
                    }
                    _lstStoredProperties.Add(new StoredProperty(myControlledObject, strParameter));
                }
                // A null or empty key gives an unregistered scope. Registration happens only after
                // all values were captured, so a failing capture adds nothing to the map.
                if (!string.IsNullOrEmpty(key))
                {
                    lock (MapOfScopes)
                    {
                        // The check and the insertion run under the same lock, so two threads
                        // cannot both pass the check for one key.
                        Assert.AssertFalse(MapOfScopes.ContainsKey(key),
                            "Duplicate usage of multithreaded scope not allowed: " + key);
                        MapOfScopes[key] = this;
                    }
                }
            }
        }

        private Scope(string key, Type myControlledType, string propertyNameOfType, params object[] parameters)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lstStoredProperties.Add(new StoredProperty(myControlledType, propertyNameOfType));
                foreach (object value in parameters)
                {
                    string strParameter = value as string;
                    if (value == null)
                    {
                        throw new ArgumentOutOfRangeException("parameters");
                    }
                    _lstStoredProperties.Add(new StoredProperty(myControlledType, strParameter));
                }
                if (!string.IsNullOrEmpty(key))
                {
                    lock (MapOfScopes)
                    {
                        Assert.AssertFalse(MapOfScopes.ContainsKey(key),
                            "Duplicate usage of multithreaded scope not allowed: " + key);
                        MapOfScopes[key] = this;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps and restores the value of a property at the end of scope
        /// </summary>
        /// <param name="myObject">Object with the property that should be backed up</param>
        /// <param name="propertyName">Name of the property that should be backet up</param>
        /// <param name="morePropertyNames">Additional names of properties that should be backed up</param>
        /// <returns>A new scope</returns>
        public static Scope KeepProperty(object myObject, string propertyName, params object[] morePropertyNames)
        {
            // The caller owns the returned scope and restores the values by disposing it, for
            // example at the end of a using block.
            return new Scope(null, myObject, propertyName, morePropertyNames);
        }

        public static void KeepProperty(string key, object myObject, string propertyName, params object[] morePropertyNames)
        {
            // The scope is not returned, so it can be reached only through the map until
            // RestoreProperty is called with this key.
            new Scope(key, myObject, propertyName, morePropertyNames);
        }

        public static Scope KeepProperty(Type myControlledType, string propertyName, params object[] morePropertyNames)
        {
            return new Scope(null, myControlledType, propertyName, morePropertyNames);
        }

        public static void KeepProperty(string key, Type myControlledType, string propertyName, params object[] morePropertyNames)
        {
            new Scope(key, myControlledType, propertyName, morePropertyNames);
        }

        public static void RestoreProperty(string key)
        {
            using (LogManager.GetTracer(Logger))
            {
                Assert.AssertNotNullOrEmpty(key, "Key must not be null / empty");
                lock (MapOfScopes)
                {
                    Assert.AssertTrue(MapOfScopes.ContainsKey(key), "Multithreaded scope not found: " + key);
                    // Restoration runs before removal, so if a restore throws, the entry stays in
                    // the map.
                    MapOfScopes[key].Dispose();
                    MapOfScopes.Remove(key);
                }
            }
        }

        /// <summary>
        /// The list is not cleared, so disposing twice writes the saved values back a second time.
        /// </summary>
        public void Dispose()
        {
            using (LogManager.GetTracer(Logger))
            {
                foreach (StoredProperty sproperty in _lstStoredProperties)
                {
                    sproperty.Restore();
                }
            }
        }

        // Klasse zum Erzeugen + Merken. Instanzbasierte oder Statische Ankerhaken
        private class StoredProperty
        {
            // Accessor zur zu merkenden bzw. wiederherzustellenden Property
            private readonly PropertyAccessor _propertyAccessor;

            // und der Wert davon (vor dem Return)
            private readonly Object _valueBefore;

            // benötigt bei Instanzbasierter Merkerei
            private readonly object _controlledObject;

            /// <summary>
            /// No controlled object is stored here, which is how Restore later chooses the
            /// object-free SetValue.
            /// </summary>
            public StoredProperty(Type myControlledType, String propertyNameOfType)
            {
                _propertyAccessor = new PropertyAccessor(myControlledType, propertyNameOfType);
                _valueBefore = _propertyAccessor.GetValue();
            }

            public StoredProperty(object myControlledObject, String propertyNameOfType)
            {
                // The accessor is built for the object's runtime type, so its cached descriptors
                // and type check match exactly that type.
                _propertyAccessor = new PropertyAccessor(myControlledObject.GetType(), propertyNameOfType);
                _controlledObject = myControlledObject;
                _valueBefore = _propertyAccessor.GetValue(_controlledObject);
            }

            public void Restore()
            {
                // A stored object means instance mode; null means the static form built from a
                // Type.
                if (_controlledObject != null)
                {
                    // Instanzbasierter Aufruf, Wert muss für die Instanz gesetzt werden
                    _propertyAccessor.SetValue(_controlledObject,_valueBefore);
                }
                else
                {
                    // statischer Aufruf, es muss keine Instanz am Start sein
                    _propertyAccessor.SetValue(_valueBefore);
                }
            }
        }
    }
}
