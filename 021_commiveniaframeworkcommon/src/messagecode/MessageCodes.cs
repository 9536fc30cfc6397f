/*
 * Groups the framework's message code strings as constants in nested classes, one per prefix.
 * These are the codes passed to ErrorMessage, InfoMessage and WarningMessage and compared by
 * Message.Equals. For example, UnsupportedCodeException builds its ErrorMessage from
 * SYSTEM_UNSUPPORTED_CODE.
 */
namespace com.mivenia.framework.common.messagecode
{
    /// <summary>
    /// Declaration of all framework message codes.
    /// A message code must respect a formalism : [Category]_[Number] (ex. Session_0042)
    /// Categories are : System, Application, Common and Authorization.
    /// </summary>
    public class MessageCodes
    {
        /// <summary>
        /// Inside MessageCodes this nested class hides the System namespace, so code added within
        /// MessageCodes must write global::System to reach framework types.
        /// </summary>
        public class System
        {
            /// <summary>
            /// Because these are const, their values are copied into calling assemblies at compile
            /// time, so changing one requires rebuilding every assembly that uses it.
            /// </summary>
            public const string SYSTEM_EXCEPTION = "System_0001";
            public const string SYSTEM_UNSUPPORTED_CODE = "System_0002";
        }


        public class Application
        {
            public const string CONFIGURATION_SETTING_NOT_FOUND = "Application_0001";
            public const string CONFIGURATION_VALUE_WRONG_FORMAT = "Application_0002";
            public const string CONFIGURATION_FAILED = "Application_0003";
        }

        public class Common
        {            
            public const string ASYNC_SERVICE_ABORT = "Common_0001";

        }

        /// <summary>
        /// Message.Equals and GetHashCode look only at the code and the category, so each constant
        /// here must stay distinct, or two different errors of one category would compare equal.
        /// </summary>
        public class Authorization
        {
            public const string ACCESS_ID_INVALID = "Authorization_0001";
            public const string RESOURCE_ID_INVALID = "Authorization_0002";
            public const string USER_NOT_FOUND = "BAuthorization_0003";
            public const string CATEGORY_NOT_FOUND = "Authorization_0004";
            public const string ROLE_NOT_FOUND = "Authorization_0005";

            public const string DUPLICATE_CATEGORY = "Authorization_0006";
            public const string DUPLICATE_ROLE = "Authorization_0007";
            public const string GUARD_CONNECTION_ERROR = "Authorization_0008";
            public const string GUARD_ADMIN_ERROR = "Authorization_0009";
            public const string GUARD_ENTRY_NOT_FOUND = "Authorization_0010";
            public const string GUARD_ENTRY_ALREADY_EXISTS = "Authorization_0011";
            public const string GUARD_GETTING_ROLES = "Authorization_0012";
            public const string GUARD_GETTING_MEMBERS = "Authorization_0013";
            public const string GUARD_ERROR = "Authorization_0014";
            public const string GUARD_ENTRY_NOT_UNIQUE = "Authorization_0015";

            public const string XMLFILE_MALFORMED = "Authorization_0016";
            public const string XSDFILE_INVALID = "Authorization_0017";

            public const string PERMISSION_FILE_NOT_FOUND = "Authorization_0018";
            public const string PERMISSION_FILE_IO_ERROR = "Authorization_0019";

            public const string ROLE_FILE_IO_ERROR = "Authorization_0020";

            public const string COLUMN_NOT_FOUND = "Authorization_0021";
        }
    }
}
