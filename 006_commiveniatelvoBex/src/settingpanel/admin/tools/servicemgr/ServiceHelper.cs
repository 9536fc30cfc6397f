using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using com.mivenia.framework.common.logging;

namespace com.mivenia.telvoBex.settingpanel.admin.tools.servicemgr
{
    public static class ServiceHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ServiceHelper));

        /// <summary>
        /// Sets the start mode of an installed service with "sc.exe config", the tool the service
        /// manager also installs services with. A failure (e.g. exit code 5, missing Windows
        /// rights) throws a Win32Exception with sc.exe's exit code.
        /// </summary>
        public static void ChangeStartMode(ServiceController svc, ServiceStartMode mode)
        {
            using (LogManager.GetTracer(Logger))
            {
                string start = mode == ServiceStartMode.Automatic ? "auto" : mode == ServiceStartMode.Disabled ? "disabled" : "demand";
                using (var process = new Process())
                {
                    process.StartInfo.FileName = "sc.exe";
                    process.StartInfo.Arguments = " config \"" + svc.ServiceName + "\" start= " + start;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                        throw new Win32Exception(process.ExitCode);
                }
                Logger.InfoFormat("Start Art des Dienstes {0} gesetzt auf {1}", svc.ServiceName, mode);
            }
        }
    }
}
