// elbeLio's side of the telvoBex types that the shared DlgDiagnose (006 commondialog/, linked into elbeLio) reads.
// elbeLio has no cockpit options panel: the contact data entered in the dialog are kept for the run.
// The upload goes through telvoBex's debug service client (linked) to elbeLio's own debug service URL.

namespace com.mivenia.telvoBex.settingpanel.options
{
    public class DlgOptionCfgManager
    {
        public static DlgOptionCfgManager Instanz { get; } = new DlgOptionCfgManager();

        public string EmailAddress { get; set; } = string.Empty;
        public string Contact { get; set; } = string.Empty;
        public bool ContactAllowed { get; set; }
    }
}

namespace com.mivenia.telvoBex.Properties
{
    /// <summary>
    /// The debug service client linked from telvoBex (debugservice/Reference.cs) reads its URL here: elbeLio's own setting.
    /// </summary>
    internal sealed class Settings
    {
        public static Settings Default { get; } = new Settings();

        public string telvoBex_debugservice_MiveniaDebugService => com.mivenia.video.Properties.Settings.Default.elbeLio_com_mivenia_debugservice_MiveniaDebugService;
    }
}
