/*
 * Holds one record as eight settable string properties with no behavior of its own.
 */
namespace com.mivenia.telvoBex.settingpanel.admin
{
    public class TOActiveUser
    {
        /// <summary>
        /// Every property starts null, so any value never set reads as null rather than an empty
        /// string.
        /// </summary>
        public string Login { get; set; } = null;
        public string Client { get; set; } = null;
        public string Since { get; set; } = null;
        public string Answer { get; set; } = null;
        public string Shown { get; set; } = null;
        public string Veto { get; set; } = null;
        public string Locked { get; set; } = null;
        public string MustChangePwd { get; set; } = null;
    }
}
