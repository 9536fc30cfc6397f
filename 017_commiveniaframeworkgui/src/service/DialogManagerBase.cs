using com.mivenia.framework.gui.dialog;

namespace com.mivenia.framework.gui.service
{
    /// <summary>
    /// Base of the application's dialog manager; the last one created is Instanz. It knows the
    /// dialog the user works in.
    /// </summary>
    public class DialogManagerBase
    {
        public DialogManagerBase()
        {
            Instanz = this;
        }

        public static DialogManagerBase Instanz { get; private set; }

        public virtual DialogBase CurrentDialog { get; set; }
    }
}
