using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using WelvoTec;

namespace GarsaTia
{
    /// <summary>
    /// Starts the service's work: reads the settings the app saved for the service, registers this
    /// machine with the API, loads its job flows and watches the source folders of their plans.
    /// </summary>
    public class ServiceManager
    {
        public static ServiceManager Instance { get; } = new ServiceManager();

        private readonly object sync = new object();
        private readonly Dictionary<string, FileSystemWatcher> watchers = new Dictionary<string, FileSystemWatcher>(StringComparer.OrdinalIgnoreCase);
        private readonly FolderWatcher folderWatcher = new FolderWatcher();
        private Worker worker;

        public ClientServiceConfig Config { get; private set; }

        /// <summary>
        /// The second copy of the settings that Helper.SaveValbetraSettings writes, built the same
        /// way: the drive root of the local app data folder, then Temp\ValbeTra. Run as
        /// LocalSystem, the service finds there what the app saved; where the folder has no
        /// backslash (Mono on Linux) both resolve it from their working folder.
        /// </summary>
        public static string SettingsFilePath
        {
            get
            {
                string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                return Path.GetFullPath(localAppData.Substring(0, localAppData.IndexOf("\\") + 1) + @"Temp\ValbeTra\clientsettings.json");
            }
        }

        /// <summary>
        /// False while there are no settings with a token or the API cannot be reached; the timer
        /// then calls it again. Calling it again after a success reloads and watches nothing twice.
        /// </summary>
        public bool StartService(CancellationToken cancellationToken)
        {
            lock (sync)
            {
                try
                {
                    if (!File.Exists(SettingsFilePath))
                        return false;
                    var settings = JsonConvert.DeserializeAnonymousType(File.ReadAllText(SettingsFilePath), new { ApiToken = "", ApiUri = "" });
                    if (string.IsNullOrWhiteSpace(settings?.ApiToken))
                        return false;

                    Valbetra.Instance.Init(settings.ApiUri, settings.ApiToken);
                    Config = new ClientServiceConfig { ApiToken = settings.ApiToken, ApiUri = settings.ApiUri, CancellationToken = cancellationToken };

                    if (!SaveMachine(true))
                        return false;
                    JobConfigRepo.Instance.JobFlowConfigs = GetJobFlows();
                    ReloadServiceData(cancellationToken, watchers.Keys.ToList());
                    return true;
                }
                catch (Exception ex)
                {
                    Log("StartService", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Saves this machine with its running flag (Enabled) and the time of the call.
        /// </summary>
        public bool SaveMachine(bool alive)
        {
            try
            {
                Valbetra.Instance.JobClient.SaveMachineAsync(CurrentMachine(alive)).GetAwaiter().GetResult();
                return true;
            }
            catch (Exception ex)
            {
                Log("SaveMachine", ex);
                return false;
            }
        }

        /// <summary>
        /// The heartbeat: tells the API this machine is still running.
        /// </summary>
        public void IsAlive()
        {
            try
            {
                Valbetra.Instance.JobClient.SendHeartbeatAsync(CurrentMachine(true)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Log("IsAlive", ex);
            }
        }

        /// <summary>
        /// This machine's job flows, each with this machine's plans, ordered by id (the timer
        /// compares the lists by position). When the API fails, the flows already loaded.
        /// </summary>
        public List<JobFlow> GetJobFlows()
        {
            try
            {
                string machineId = MachineIdentity.GetMachineId();
                var flows = Valbetra.Instance.JobClient.GetJobFlowsByMachineAsync(machineId).GetAwaiter().GetResult().JobFlows ?? new HashSet<JobFlow>();
                var plans = Valbetra.Instance.JobClient.GetJobFlowPlansByMachineAsync(machineId).GetAwaiter().GetResult().JobFlowPlans ?? new HashSet<JobFlowPlan>();
                return flows.OrderBy(flow => flow.JobFlowId).Select(flow =>
                {
                    var config = JsonConvert.DeserializeObject<JobFlowConfig>(JsonConvert.SerializeObject(flow));
                    config.JobFlowPlans = new HashSet<JobFlowPlan>(plans.Where(plan => plan.JobFlowId == flow.JobFlowId).OrderBy(plan => plan.JobFlowPlanId));
                    return (JobFlow)config;
                }).ToList();
            }
            catch (Exception ex)
            {
                Log("GetJobFlows", ex);
                return JobConfigRepo.Instance.JobFlowConfigs;
            }
        }

        /// <summary>
        /// Stops watching the old folders that no plan uses any more, watches the folders of the
        /// current job flows and queues the files already in them.
        /// </summary>
        public void ReloadServiceData(CancellationToken cancellationToken, List<string> oldFolders)
        {
            lock (sync)
            {
                if (worker == null || worker.IsStopped)
                {
                    if (worker != null)
                        folderWatcher.FolderChanged -= worker.OnFolderChanged;
                    worker = new Worker(cancellationToken);
                    folderWatcher.FolderChanged += worker.OnFolderChanged;
                    cancellationToken.Register(StopWatching);
                }

                List<string> folders = JobConfigRepo.Instance.GetFolderLocationsToTrigger();
                foreach (string folder in oldFolders.Where(old => !folders.Contains(old, StringComparer.OrdinalIgnoreCase)))
                {
                    if (watchers.TryGetValue(folder, out FileSystemWatcher old))
                    {
                        old.Dispose();
                        watchers.Remove(folder);
                    }
                }
                foreach (string folder in folders)
                {
                    if (!watchers.ContainsKey(folder) && Directory.Exists(folder))
                        watchers[folder] = Watch(folder);
                    folderWatcher.FolderModified(folder);
                }
            }
        }

        private FileSystemWatcher Watch(string folder)
        {
            var watcher = new FileSystemWatcher(folder) { IncludeSubdirectories = false };
            watcher.Created += (s, e) => folderWatcher.FolderModified(folder);
            watcher.Changed += (s, e) => folderWatcher.FolderModified(folder);
            watcher.Renamed += (s, e) => folderWatcher.FolderModified(folder);
            watcher.EnableRaisingEvents = true;
            return watcher;
        }

        private void StopWatching()
        {
            lock (sync)
            {
                foreach (var watcher in watchers.Values)
                    watcher.Dispose();
                watchers.Clear();
            }
        }

        private static Machine CurrentMachine(bool alive)
        {
            return new Machine
            {
                MachineIdExt = MachineIdentity.GetMachineId(),
                MachineName = Environment.MachineName,
                Active = true,
                Enabled = alive,
                LastUpdate = DateTime.UtcNow
            };
        }

        internal static void Log(string where, Exception ex)
        {
            Console.Error.WriteLine("GarsaTia " + where + "> " + ex.Message);
        }
    }
}
