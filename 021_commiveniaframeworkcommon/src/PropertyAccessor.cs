/*
 * Reads and writes a property that is reached through a dot-separated path such as "A.B.C",
 * walking the segments from left to right. The constructor that takes a type resolves one
 * PropertyDescriptor per segment in advance. It also allows access without an object, starting
 * from a public static property of that type. The constructor that takes only a path resolves each
 * descriptor on every call, from the runtime type of each intermediate object. Setting a value
 * walks to the object one segment before the end and assigns the last property there.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    public sealed class PropertyAccessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PropertyAccessor));
        private readonly bool _staticInfo;
        private readonly PropertyDescriptor[] _propertyDescriptorArray;
        private readonly PropertyInfo _propertyInfo;

        /// <summary>
        /// PropertyAccessor which needs an object / instance in later methods (Set / Get).
        /// </summary>
        /// <param name="propertyPath">PropertyPath.</param>
        public PropertyAccessor(string propertyPath) :
            this(null, propertyPath, false)
        {
        }

        /// <summary>
        /// PropertyAccessor which stores needed information for performance improvement for later calls.
        /// </summary>
        /// <param name="type">Object type.</param>
        /// <param name="propertyPath">Path to the property.</param>
        public PropertyAccessor(Type type, string propertyPath) :
            this(type, propertyPath, true)
        {
        }

        /// <summary>
        /// staticInfo is true only through the type-taking constructor, which is why type may be
        /// null only when it is false.
        /// </summary>
        private PropertyAccessor(Type type, string propertyPath, bool staticInfo)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (propertyPath == null)
                {
                    throw new ArgumentNullException("propertyPath");
                }
                if (propertyPath.Length == 0)
                {
                    throw new ArgumentException("Length must be > 0", "propertyPath");
                }
                if (staticInfo && type == null)
                {
                    throw new ArgumentNullException("type");
                }

                Type = type;
                PropertyPath = propertyPath;
                _staticInfo = staticInfo;
                // Split keeps empty segments, so "A..B" gives three entries with an empty middle
                // one, and no property lookup will match it.
                PropertyPathList = PropertyPath.Split(new[] {'.'});
                if (_staticInfo)
                {
                    _propertyDescriptorArray = new PropertyDescriptor[PropertyPathList.Length];
                    Type currentType = type;
                    // The static lookup covers only the first segment and only public static
                    // members declared on the type itself, so inherited static properties are not
                    // found.
                    _propertyInfo = currentType.GetProperty(PropertyPathList[0],
                        BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Static);
                    for (int index = 0; index < PropertyPathList.Length; index++)
                    {
                        // Each segment is resolved on the current type, and the property's type
                        // becomes the next current type. For type T and path "A.B", index 0 finds
                        // A on T and moves to A's type, then index 1 finds B there.
                        _propertyDescriptorArray[index] = GetPropertyDescriptor(currentType, PropertyPathList[index]);
                        if (_propertyDescriptorArray[index] != null)
                        {
                            currentType = _propertyDescriptorArray[index].PropertyType;
                        }
                        else if (_propertyInfo != null)
                        {
                            // TypeDescriptor lists instance properties, so a static first segment
                            // has no descriptor; the walk then continues with the type of the
                            // static PropertyInfo.
                            currentType = _propertyInfo.PropertyType;
                        }
                        else
                        {
                            // A segment that resolves neither as a descriptor nor through the
                            // static first property stops construction with this exception.
                            throw new
                                InvalidOperationException(
                                    "Access of non existing Property: Type: '" + Type + "'. PropertyPath: '" + PropertyPath + "'");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Type type of the objects which should be accessed (Static info mode).
        /// </summary>
        public Type Type { get; private set; }

        /// <summary>
        /// PropertyPath to the property.
        /// </summary>
        public string PropertyPath { get; private set; }

        /// <summary>
        /// PropertyPathList to the property splitted.
        /// </summary>
        private string[] PropertyPathList { get; set; }

        private int PropertyCount
        {
            get { return PropertyPathList.Length; }
        }

        /// <summary>
        /// Get the properties value for an given object.  
        /// </summary>
        /// <param name="obj">Object object.</param>
        /// <returns>Value.</returns>
        public object GetValue(object obj)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Passing the full segment count walks every segment. The result is the final
                // value, or null as soon as any intermediate value is null.
                return GetValue(obj, PropertyPathList.Length);
            }
        }

        /// <summary>
        /// Get the properties value (Static info mode).  
        /// </summary>
        /// <returns>Value.</returns>
        public object GetValue()
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_staticInfo)
                {
                    throw new
                        InvalidOperationException("Access without object needs static PropertyAccessor. Type: '" + Type +
                                                  "'. PropertyPath: '" + PropertyPath + "'");
                }

                // The object-free walk starts from the static first property's value rather than
                // from an instance.
                return GetValue(PropertyPathList.Length);
            }
        }

        /// <summary>
        /// Set the properties value for an given object. 
        /// </summary>
        /// <param name="obj">Object object.</param>
        /// <param name="val">Value.</param>
        public void SetValue(object obj, object val)
        {
            using (LogManager.GetTracer(Logger))
            {
                // CheckObject runs first, so a null object, or in cached mode an object of the
                // wrong type, is rejected before any walking. For path "A.B" the walk reads only
                // A, then sets B on the object that A returned.
                CheckObject(obj);
                object preLast = GetValue(obj, PropertyPathList.Length - 1);
                // A null parent cannot receive the assignment, so this case throws instead of
                // doing nothing.
                if (preLast == null)
                {
                    throw new
                        InvalidOperationException("Got null for the preLast value. Object: '" + obj +
                                                  "'. PropertyPath: '" + PropertyPath + "'");
                }
                // For a one-segment path, preLast is obj itself, because walking zero segments
                // returns the start object. In cached mode the descriptor comes from the array;
                // otherwise it is looked up on preLast's runtime type.
                PropertyDescriptor pd = GetPropertyDescriptor(preLast, PropertyPathList.Length - 1);
                pd.SetValue(preLast, val);
            }
        }

        /// <summary>
        /// Set the properties value (ONLY static info).
        /// </summary>
        /// <param name="val">Value.</param>
        public void SetValue(object val)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (!_staticInfo)
                {
                    throw new
                        InvalidOperationException("Access without object needs static PropertyAccessor. Type: '" +
                                                  Type + "'. PropertyPath: '" + PropertyPath + "'");
                }
                // For a one-segment path, GetValue(0) still returns the static property's value,
                // because the static read happens before the loop in that overload.
                object preLast = GetValue(PropertyPathList.Length - 1);
                if (preLast == null)
                {
                    throw new
                        InvalidOperationException("Got null for the preLast value. Type: '" + Type + "'. PropertyPath: '" +
                                                  PropertyPath + "'");
                }
                PropertyDescriptor pd = GetPropertyDescriptor(preLast, PropertyPathList.Length - 1);

                // A null descriptor here comes from a one-segment path that names a static
                // property, so the value is written through the static PropertyInfo with no
                // instance.
                if (pd == null)
                {
                    _propertyInfo.SetValue(null, val, null);
                    return;
                }
                pd.SetValue(preLast, val);
            }
        }


        /// <summary>
        /// Walks segments 0 to index-1 starting at obj. index may equal the segment count, and
        /// index 0 returns obj unchanged.
        /// </summary>
        private object GetValue(object obj, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckObject(obj);
                if (index < 0 || index > PropertyPathList.Length)
                {
                    throw new
                        IndexOutOfRangeException("index must be between 0 and PropertyCount (currently " + PropertyCount +
                                                 ")!");
                }

                object currentObj = obj;
                for (int i = 0; i < index; i++)
                {
                    PropertyDescriptor pd = GetPropertyDescriptor(currentObj, i);

                    if (i == 0 && pd == null)
                        currentObj = _propertyInfo.GetValue(null, null);
                    else
                        currentObj = pd.GetValue(currentObj);

                    // A null intermediate value ends the walk early with null instead of
                    // dereferencing it on the next segment.
                    if (currentObj == null)
                    {
                        return null;
                    }
                }
                return currentObj;
            }
        }

        /// <summary>
        /// Reading the static property stands in for segment 0, so the loop starts at 1. Index 0 or
        /// 1 returns the static value, and index 2 returns the value one level below it.
        /// </summary>
        private object GetValue(int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (index < 0 || index > PropertyPathList.Length)
                {
                    throw new
                        IndexOutOfRangeException("index must be between 0 and PropertyCount (currently " + PropertyCount +
                                                 ")!");
                }
                object currentObj = _propertyInfo.GetValue(null, null);
                for (int i = 1; i < index; i++)
                {
                    PropertyDescriptor pd = GetPropertyDescriptor(currentObj, i);
                    currentObj = pd.GetValue(currentObj);
                    if (currentObj == null)
                    {
                        return null;
                    }
                }
                return currentObj;
            }
        }

        /// <summary>
        /// The collection's string indexer returns null for an unknown name, and callers treat null
        /// as "not found".
        /// </summary>
        private static PropertyDescriptor GetPropertyDescriptor(Type type, string propertyName)
        {
            using (LogManager.GetTracer(Logger))
            {
                return TypeDescriptor.GetProperties(type)[propertyName];
            }
        }

        private PropertyDescriptor GetPropertyDescriptor(object obj, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                return GetPropertyDescriptor(obj.GetType(), index);
            }
        }

        private PropertyDescriptor GetPropertyDescriptor(Type type, int index)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Cached mode ignores the type argument and returns the descriptor precomputed for
                // that segment index. Only path-only mode resolves the descriptor from the given
                // runtime type.
                return _staticInfo ? _propertyDescriptorArray[index] : GetPropertyDescriptor(type, PropertyPathList[index]);
            }
        }

        private void CheckObject(object obj)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (obj == null)
                {
                    throw new
                        ArgumentNullException("obj");
                }
                // The type check applies only in cached mode. IsInstanceOfType also accepts
                // subclasses and types that implement the type as an interface.
                if (_staticInfo && !Type.IsInstanceOfType(obj))
                {
                    throw new
                        ArgumentException("Wrong type: exptected '" + Type + "', but got '" + obj.GetType() + "'!", "obj");
                }
            }
        }
    }
}
