namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    /// <summary>
    /// Picture shown for an object without a photo: none, no picture at all, or the place icon.
    /// </summary>
    public enum Silhouette
    {
        None,
        NoImage,
        NoLocation
    }
}
