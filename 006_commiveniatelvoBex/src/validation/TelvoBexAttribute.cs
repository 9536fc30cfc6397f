using System;
using System.Windows.Forms;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui;
using com.mivenia.telvoBex.setting;
using com.mivenia.settinginterface;

namespace com.mivenia.telvoBex.validation
{
    /// <summary>
    ///     Liefert für einen Link von Validierung auf Einstellung Hinweise auf den Text der Einstellung und die
    ///     Möglichkeit der automatischen Erzeugung der Hinweistextes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class TelvoBexAttribute : Attribute
    {
        #region Felder

        private static readonly ILog Logger = LogManager.GetLogger(typeof (TelvoBexAttribute));
        /// <summary>
        /// Cached on first access to MessageTemplate, so the flags a subclass reads in
        /// CreateMessageTemplate must already be set by its constructor.
        /// </summary>
        private string _messageTemplate;
        // Parameter für Einstellung
        private ISetting _setting;

        #endregion

        public abstract bool IsValid(Control control);
        public abstract string CreateMessageTemplate();

        #region Eigenschaften

        // Platzhalter: Caption, CurrentValue
        public string MessageTemplate
        {
            get
            {
                if (String.IsNullOrEmpty(_messageTemplate))
                {
                    _messageTemplate = CreateMessageTemplate();
                }
                return _messageTemplate;
            }
        }

        public string AppName { get; set; }
        public string ComponentName { get; set; }

        /// <summary>
        /// Looked up once and cached, so the first Control assigned decides which setting this
        /// attribute belongs to; later controls do not change it.
        /// </summary>
        public ISetting Setting => _setting ?? (_setting = SettingRegistry.Instanz.GetSetting(AppName, ComponentName, Control.Name));

        protected Control Control { get; set; }

        /// <summary>
        /// Prefers the registered setting's caption, then the label of an XTextBox, and otherwise
        /// the control name.
        /// </summary>
        protected string Caption
        {
            get
            {
                if (Setting != null)
                {
                    return Setting.Caption;
                }
                if (Control is XTextBox)
                {
                    return (Control as XTextBox).Label.Text;
                }
                return Control.Name;
            }
        }

        /// <summary>
        /// The registered setting's current value, and otherwise the control's text.
        /// </summary>
        protected string CurrentValue => Setting != null ? Setting.CurrentValueAsString : Control.Text;

        #endregion

        protected bool IsNumber(bool needsInteger, bool needsPositive)
        {
            // Checks the setting's stored value when a setting is registered, and only otherwise
            // the control's text.
            return NumberAttribute.IsNumber(CurrentValue, needsInteger,
                                            needsPositive);
        }

        /// <summary>
        /// Subclasses whose templates use more than {0} and {1} must override this to supply the
        /// extra arguments.
        /// </summary>
        public virtual string GetMessage(Control control)
        {
            using (LogManager.GetTracer(Logger))
            {
                Control = control;
                // Falls back to the control's text when no setting is registered, as Caption
                // allows a missing setting.
                return String.Format(MessageTemplate, Caption, CurrentValue);
            }
        }
    }
}
