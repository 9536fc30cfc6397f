namespace com.mivenia.telvoBex.settingpanel.@base
{
    using com.mivenia.framework.common.logging;

    /// <summary>
    /// This class emulates an using context. While it this class is alive the autoapply changes are paused.
    /// </summary>
    public class PauseSettingChanges : System.IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(PauseSettingChanges));
        private static PauseSettingChanges _context;

        /// <summary>
        /// This constructor emulates an using context. While it this class is alive the autoapply changes are paused.
        /// </summary>
        protected PauseSettingChanges()
        {
            // Unregistering here means any setting change made while this object is alive is not
            // auto-applied until Dispose registers the events again.
            DlgCfgManager.Instanz.UnRegisterSettingsChangeEvents();
        }

        /// <summary>
        /// Gets a value indicating whether Gets a value indicating is this class in using context.
        /// </summary>
        public static bool IsIncontext
        {
            // True from PauseChanges until Dispose; a single static slot, so nested or overlapping
            // pauses share one flag and the first Dispose clears it.
            get { return _context != null; }
        }

        /// <summary>
        /// Emulates a using context. While it this class is alive the autoapply changes are paused.
        /// </summary>
        /// <returns>The context object</returns>
        public static PauseSettingChanges PauseChanges()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Each call replaces the previous static context without restoring it, so calls
                // must not overlap.
                _context = new PauseSettingChanges();

                return _context;
            }
        }

        /// <summary>
        /// Removes the using context
        /// </summary>
        public void Dispose()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Re-registering before clearing the flag means IsIncontext stays true until
                // events are live again.
                DlgCfgManager.Instanz.RegisterSettingsChangeEvents();
                _context = null;
            }
        }
    }
}
