// Stands in for System.ServiceProcess.ServiceController (the Windows service control manager; Mono's copy is not
// implemented on Linux). A service is installed when HKLM\SYSTEM\CurrentControlSet\Services\<name> exists (Mono's
// file-emulated registry; the sc.exe stand-in writes it). Start runs the key's ImagePath as a process and keeps its
// id in the key; the service runs while that process lives; Stop ends it. Only the members the callers use.
using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public enum ServiceStartMode
    {
        Boot = 0,
        System = 1,
        Automatic = 2,
        Manual = 3,
        Disabled = 4
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message) { }
    }

    public class ServiceController : Component
    {
        internal const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";
        private const string ProcessIdValue = "StandInProcessId";

        public ServiceController()
        {
            MachineName = ".";
        }

        public ServiceController(string name) : this()
        {
            ServiceName = name;
        }

        public string ServiceName { get; set; }

        public string MachineName { get; set; }

        /// <summary>
        /// Only Running or Stopped is ever reported here, depending on whether the process recorded
        /// in the key still lives. The real class also reports the pending and paused states that
        /// the service control manager gives.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                using (var key = OpenKey(false))
                    return RunningProcess(key) != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>
        /// Here this is just whether Status is Running. The real class reads whether the running
        /// service accepts the stop control.
        /// </summary>
        public bool CanStop
        {
            get { return Status == ServiceControllerStatus.Running; }
        }

        public void Start()
        {
            using (var key = OpenKey(true))
            {
                if (Convert.ToInt32(key.GetValue("Start", 3)) == (int)ServiceStartMode.Disabled)
                    throw Fail("Cannot start service " + ServiceName, 1058, "The service cannot be started, either because it is disabled or because it has no enabled devices associated with it");
                if (RunningProcess(key) != null)
                    throw Fail("Cannot start service " + ServiceName, 1056, "An instance of the service is already running");
                var imagePath = Convert.ToString(key.GetValue("ImagePath", string.Empty)).Trim();
                string file = imagePath, arguments = string.Empty;
                if (imagePath.StartsWith("\""))
                {
                    int end = imagePath.IndexOf('"', 1);
                    file = imagePath.Substring(1, end - 1);
                    arguments = imagePath.Substring(end + 1).Trim();
                }
                Process process;
                try
                {
                    process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Cannot start service " + ServiceName + " on computer '" + MachineName + "'.", ex);
                }
                key.SetValue(ProcessIdValue, process.Id);
            }
        }

        /// <summary>
        /// This stub kills the process and waits for it to exit before returning. The real Stop
        /// only sends the stop request and returns without waiting for the service to stop.
        /// </summary>
        public void Stop()
        {
            using (var key = OpenKey(true))
            {
                var process = RunningProcess(key);
                if (process == null)
                    throw Fail("Cannot stop service " + ServiceName, 1062, "The service has not been started");
                process.Kill();
                process.WaitForExit();
                key.DeleteValue(ProcessIdValue, false);
            }
        }

        /// <summary>Status is read live from the registry and the service's process, so no cached state is left to drop.</summary>
        public void Refresh()
        {
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (Status != desiredStatus)
            {
                if (watch.Elapsed > timeout)
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                System.Threading.Thread.Sleep(250);
            }
        }

        private RegistryKey OpenKey(bool writable)
        {
            var key = Registry.LocalMachine.OpenSubKey(ServicesKey + ServiceName, writable);
            if (key == null)
                throw Fail("Service " + ServiceName + " was not found", 1060, "The specified service does not exist as an installed service");
            return key;
        }

        /// <summary>The service's process while it lives, else null.</summary>
        private static Process RunningProcess(RegistryKey key)
        {
            var id = key.GetValue(ProcessIdValue);
            if (id == null) return null;
            try
            {
                var process = Process.GetProcessById(Convert.ToInt32(id));
                return process.HasExited ? null : process;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private InvalidOperationException Fail(string what, int error, string message)
        {
            return new InvalidOperationException(what + " on computer '" + MachineName + "'.", new Win32Exception(error, message));
        }
    }
}
