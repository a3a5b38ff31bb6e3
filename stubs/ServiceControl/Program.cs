// Stand-in for Windows' service control tool (sc.exe), so that the app's service calls work on
// Linux under Mono. It knows one service, ValbetraService: the background service of
// 004_GarsaTia (ServiceName "VelraBex"), run by mono-service with the lock file
// 004_GarsaTia/bin/<configuration>/net48/VelraBex.lock, which holds the service's process id while
// it runs. "query" prints the STATE line the app reads, "start" starts mono-service from the
// current folder, "stop" ends the process (mono-service then runs the service's OnStop).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ServiceControl
{
    static class Program
    {
        const string ServiceName = "ValbetraService";

        static int Main(string[] args)
        {
            if (args.Length < 2 || !(args[0] == "query" || args[0] == "start" || args[0] == "stop"))
            {
                Console.WriteLine("Usage: sc.exe query|start|stop ValbetraService");
                return 1;
            }
            if (!string.Equals(args[1], ServiceName, StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("[SC] OpenService FAILED 1060:");
                Console.WriteLine();
                Console.WriteLine("The specified service does not exist as an installed service.");
                return 1060;
            }

            string config = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            string serviceFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "004_GarsaTia", "bin", config, "net48"));
            string lockFile = Path.Combine(serviceFolder, "VelraBex.lock");
            int? pid = RunningPid(lockFile);

            if (args[0] == "start")
            {
                if (pid != null)
                {
                    Console.WriteLine("[SC] StartService FAILED 1056:");
                    Console.WriteLine();
                    Console.WriteLine("An instance of the service is already running.");
                    return 1056;
                }
                File.Delete(lockFile);
                Process.Start(new ProcessStartInfo("mono-service", $"\"-l:{lockFile}\" -n:VelraBex \"{Path.Combine(serviceFolder, "GarsaTia.exe")}\"") { UseShellExecute = false }).WaitForExit();
                pid = WaitFor(() => RunningPid(lockFile), p => p != null);
            }
            else if (args[0] == "stop")
            {
                if (pid == null)
                {
                    Console.WriteLine("[SC] ControlService FAILED 1062:");
                    Console.WriteLine();
                    Console.WriteLine("The service has not been started.");
                    return 1062;
                }
                Process.Start(new ProcessStartInfo("kill", pid.ToString()) { UseShellExecute = false }).WaitForExit();
                pid = WaitFor(() => RunningPid(lockFile), p => p == null);
            }

            Console.WriteLine();
            Console.WriteLine("SERVICE_NAME: " + ServiceName);
            Console.WriteLine("        TYPE               : 10  WIN32_OWN_PROCESS");
            Console.WriteLine(pid != null ? "        STATE              : 4  RUNNING" : "        STATE              : 1  STOPPED");
            return 0;
        }

        /// <summary>
        /// The process id in the lock file, when that process is alive.
        /// </summary>
        static int? RunningPid(string lockFile)
        {
            try
            {
                int pid = int.Parse(File.ReadAllText(lockFile).Trim());
                return Process.GetProcessById(pid).HasExited ? (int?)null : pid;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Polls for up to 30 seconds until the state is reached, and returns the last state seen.
        /// </summary>
        static int? WaitFor(Func<int?> read, Func<int?, bool> reached)
        {
            int? value = read();
            for (int i = 0; i < 60 && !reached(value); i++)
            {
                Thread.Sleep(500);
                value = read();
            }
            return value;
        }
    }
}
