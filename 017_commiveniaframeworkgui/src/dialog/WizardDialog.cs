namespace com.mivenia.framework.gui.dialog
{
    /// <summary>
    /// A wizard; it counts its reported errors, warnings and infos for itself.
    /// </summary>
    public class WizardDialog : DialogBase
    {
    }
}
