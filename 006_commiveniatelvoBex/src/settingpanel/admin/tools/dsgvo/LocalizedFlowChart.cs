namespace com.mivenia.telvoBex.settingpanel.admin.tools.dsgvo
{
    /// <summary>
    /// Image counter of the DSGVO process chart. A run over the marked images resets it and flags
    /// that the shown count must be refreshed.
    /// </summary>
    public static class LocalizedFlowChart
    {
        public static int CountImagesCurrent { get; set; }

        public static bool NeedUpdatingImageCount { get; set; }
    }
}
