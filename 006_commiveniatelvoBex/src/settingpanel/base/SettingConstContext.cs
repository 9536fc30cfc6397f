namespace com.mivenia.telvoBex.settingpanel.@base
{
    using com.mivenia.framework.common.logging;
    using com.mivenia.settinginterface;
    using telvoBex.setting;

    /// <summary>
    /// Provides a using context that keeps the current value of a setting.
    /// On context exit the stored value is restored
    /// </summary>
    public class SettingConstContext : System.IDisposable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SettingConstContext));
        private static SettingConstContext _constContext;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingConstContext"/> class.
        /// Constructor is protected - Object can only be created via KeepState(setting) function.
        /// </summary>
        /// <param name="setting">The setting whose value is stored in the context.</param>
        protected SettingConstContext(Setting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                this.KeptSetting = setting;
                // Only the reference or value held at construction is captured; later changes
                // inside the context are overwritten on Dispose.
                this.StoredSettingValue = setting.Value;
            }
        }

        /// <summary>
        /// Gets The setting that will be keept.
        /// </summary>
        public Setting KeptSetting { get; private set; }

        /// <summary>
        /// Gets the setting value stored.
        /// </summary>
        public object StoredSettingValue { get; private set; }

        /// <summary>
        /// Gets or sets validation error message.
        /// </summary>
        public string ValidationErrorMessage { get; set; }

        /// <summary>
        /// Emulates a using statement. Inside the context setting changes do not change the setting.
        /// </summary>
        /// <param name="setting">The setting that will be kept.</param>
        /// <returns>An instance of the using context</returns>
        public static SettingConstContext KeepState(Setting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Overwrites any earlier context, so IsInContext and KeepMessage only ever see the
                // most recent KeepState call.
                _constContext = new SettingConstContext(setting);

                return _constContext;
            }
        }

        /// <summary>
        /// Determines if an setting is in the same using context.
        /// </summary>
        /// <param name="setting">The setting to determine.</param>
        /// <returns>Boolean value: true if the setting is in the same using context.</returns>
        public static bool IsInContext(ISetting setting)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Reference comparison on purpose: only the exact setting instance passed to
                // KeepState counts, not an equal one. Becomes false once that context is disposed.
                return _constContext != null && (object)_constContext.KeptSetting == (object)setting;
            }
        }

        /// <summary>
        /// Stores a validation message that can be shown in an error dialog.
        /// </summary>
        /// <param name="validationMessage">Validation message put in the context.</param>
        public static void KeepMessage(string validationMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Requires a prior KeepState call; with no context yet, this throws a
                // NullReferenceException.
                _constContext.ValidationErrorMessage = validationMessage;
            }
        }

        /// <summary>
        /// Restores the previous kept state.
        /// </summary>
        public void Dispose()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Writing the stored value back undoes every change made inside the context,
                // including valid ones.
                this.KeptSetting.Value = this.StoredSettingValue;
                // Called after the value is reset so dependants are refreshed from the restored
                // value rather than the discarded one.
                this.KeptSetting.UpdateFromSetting();
                if (_constContext == this)
                {
                    _constContext = null;
                }
            }
        }
    }
}
