namespace com.mivenia.telvoBex.settingpanel.@base
{
    using System.Collections.Generic;

    using com.mivenia.framework.common.logging;
    using com.mivenia.settinginterface;

    /// <summary>
    /// Stores the settings that are used to undo changes made by a user in a setting panel.
    /// </summary>
    public class SettingPanelContext : System.IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SettingPanelContext));
        private static SettingPanelContext _context;
        private readonly Dictionary<string, object> _storedSettings = new Dictionary<string, object>();
        private readonly SettingPanelBase _panel;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingPanelContext"/> class.
        /// Constructor is protected - Object can only be created via KeepState function.
        /// </summary>
        /// <param name="panel">The setting panel.</param>
        protected SettingPanelContext(SettingPanelBase panel)
        {
            using (LogManager.GetTracer(Logger))
            {
                _panel = panel;

                // Storing values of the settings in the panel
                foreach (ISetting setting in panel.Settings)
                {
                    // Each setting writes its own entries into the shared dictionary; settings
                    // using the same key overwrite each other, last one wins.
                    setting.CopyTo(_storedSettings);
                }
            }
        }

        /// <summary>
        /// Factory function: Stores the state of all related settings in a panel.
        /// </summary>
        /// <param name="panel">The setting panel with settings to store.</param>
        /// <returns>The SettingPanelContext instance.</returns>
        public static SettingPanelContext KeepState(SettingPanelBase panel)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Replaces any earlier panel context; the static field is not read here and is
                // never cleared on Dispose.
                _context = new SettingPanelContext(panel);

                return _context;
            }
        }

        /// <summary>
        /// Restores saved states of all settings.
        /// </summary>
        public void Dispose()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Dispose always restores the snapshot, so keeping a user's edits requires not
                // disposing this context, or saving them some other way.
                _panel.RestoreFrom(_storedSettings);
            }
        }
    }
}
