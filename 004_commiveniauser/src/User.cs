/*
 * Keeps the logged-on user name and a superuser flag as static state shared across the process,
 * and logs every read and write of the flag with the current name.
 */
using System.Security.Principal;
using com.mivenia.framework.common.logging;

namespace com.mivenia.user
{
    public class User
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(User));
        
        /// <summary>
        /// Stays false until the IsSuperuser setter is called.
        /// </summary>
        private static bool _isSuperuser = false;
        
        public static string LoggedOnUser { get; set; }
        
        public static bool IsSuperuser
        {
            get
            {
                // LoggedOnUser may still be null if no name was set.
                Logger.DebugFormat("User {0} ist Superuser:{1}", LoggedOnUser, _isSuperuser);
                return _isSuperuser;
            }
            set
            {
                Logger.DebugFormat("User {0} set Superuser:{1}", LoggedOnUser, value);
                _isSuperuser = value;
            }
        }


    }
}
