namespace com.mivenia.framework.gui.dialog
{
    /// <summary>
    /// An info panel; it counts its reported errors, warnings and infos for itself.
    /// </summary>
    public class InfoPanelDialog : DialogBase
    {
    }
}
