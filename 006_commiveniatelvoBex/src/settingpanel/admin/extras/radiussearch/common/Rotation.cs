namespace com.mivenia.telvoBex.settingpanel.admin.extras.radiussearch.common
{
    /// <summary>
    /// Direction of a quarter turn of a picture.
    /// </summary>
    public enum Rotation
    {
        ToTheRight,
        ToTheLeft
    }
}
