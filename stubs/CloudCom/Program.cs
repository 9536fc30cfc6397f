// Stands in for CloudCom.exe, the archive's own program for cloud storage (Dropbox, Google Drive, Amazon S3) and
// social media (Facebook, Twitter, Flickr, Tumblr) that telvoBex's transfer tool calls with switches such as
// -Provider -User -List -Upload -Post (RemoteFileSystemWrapper); the build copies it beside telvoBex.exe as
// CloudCom.exe and CloudComMock.exe. It reaches no provider: it appends its arguments (secrets masked) to <name>.log
// beside itself and exits 0 without an answer, so no user counts as authorized and nothing is listed, uploaded or posted.
using System;
using System.IO;
using System.Reflection;

namespace CloudCom
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var logged = (string[])args.Clone();
            for (int i = 1; i < logged.Length; i++)
            {
                if (Array.IndexOf(new[] { "-ClientSecret", "-AccessToken", "-AccessSecret", "-SetAuthenticationCode" }, logged[i - 1]) >= 0)
                {
                    logged[i] = "***";
                }
            }
            string log = Path.ChangeExtension(Assembly.GetEntryAssembly().Location, ".log");
            File.AppendAllText(log, DateTime.Now.ToString("s") + " " + string.Join(" ", logged) + Environment.NewLine);
            return 0;
        }
    }
}
