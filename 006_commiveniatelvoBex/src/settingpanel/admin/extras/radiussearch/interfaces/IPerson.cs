namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.interfaces
{
    /// <summary>
    /// A person shown with a map item (the persons a marker concerns).
    /// </summary>
    public interface IPerson : IImageProvider
    {
    }
}
