namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// Lets a null object (e.g. a missing place) be told apart without a null reference.
    /// </summary>
    public interface INullable
    {
        bool IsNotNull { get; }
    }
}
