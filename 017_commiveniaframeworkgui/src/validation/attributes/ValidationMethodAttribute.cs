using System;
using com.mivenia.framework.common;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.framework.gui.validation.attributes
{
    /// <summary>
    /// Marks a method that validates the named properties; a failed check is reported with the
    /// Severity and the MessageTemplate.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ValidationMethodAttribute : Attribute
    {
        public ValidationMethodAttribute(Severity severity, params string[] propertiesToValidate)
        {
            Severity = severity;
            PropertiesToValidate = propertiesToValidate;
        }

        /// <summary>
        /// The application's resource manager, for the texts of derived attributes.
        /// </summary>
        protected static IResourceManager ResourceManager
        {
            get { return Application.Instanz.GetRootService<IResourceManager>(); }
        }

        public Severity Severity { get; }

        public string[] PropertiesToValidate { get; }

        public string MessageTemplate { get; set; }
    }
}
