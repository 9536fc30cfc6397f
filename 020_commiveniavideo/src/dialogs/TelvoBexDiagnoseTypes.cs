// elbeLio's side of the telvoBex types that the shared DlgDiagnose (006 commondialog/, linked into elbeLio) reads.
// elbeLio has no cockpit options panel: the contact data entered in the dialog are kept for the run.
// The upload goes to elbeLio's own debug service URL (Properties.Settings).
using System.Net;
using com.mivenia.video.Properties;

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

namespace com.mivenia.telvoBex.debugservice
{
    public class DebugInfo
    {
        public string Author;
        public string AuthorMail;
        public string Description;
        public string ModuleName;
        public bool InformAuthorOnProcessing;
        public bool ErrorIsReproducable;
    }

    public class MiveniaDebugService
    {
        /// <summary>Sends the diagnose ZIP; a server that can't be reached gives a WebException.</summary>
        public void Upload(byte[] data, DebugInfo info)
        {
            using (var client = new WebClient())
            {
                client.QueryString["author"] = info.Author;
                client.QueryString["mail"] = info.AuthorMail;
                client.QueryString["description"] = info.Description;
                client.QueryString["module"] = info.ModuleName;
                client.QueryString["inform"] = info.InformAuthorOnProcessing.ToString();
                client.QueryString["reproducable"] = info.ErrorIsReproducable.ToString();
                client.UploadData(Settings.Default.elbeLio_com_mivenia_debugservice_MiveniaDebugService, data);
            }
        }
    }
}
