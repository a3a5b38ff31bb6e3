using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelvoTec;

namespace GarsaTia
{
    /// <summary>
    /// The job flows of this machine, with their plans, as last loaded from the API. A plan
    /// triggers when it is enabled and active, belongs to this machine and names a source folder.
    /// </summary>
    public class JobConfigRepo
    {
        public static JobConfigRepo Instance { get; } = new JobConfigRepo();

        public List<JobFlow> JobFlowConfigs { get; set; } = new List<JobFlow>();

        /// <summary>
        /// The distinct source folders of the triggering plans: the folders to watch.
        /// </summary>
        public List<string> GetFolderLocationsToTrigger()
        {
            return JobFlowConfigs
                .SelectMany(flow => (flow as JobFlowConfig)?.JobFlowPlans ?? new HashSet<JobFlowPlan>())
                .Where(IsTriggering)
                .Select(plan => plan.SourceFolder.FolderName)
                .GroupBy(NormalizeFolder, StringComparer.OrdinalIgnoreCase)
                .Select(g => g.First())
                .ToList();
        }

        /// <summary>
        /// The job flows with a triggering plan on the folder, which is a file's directory as
        /// FileProcessor passes it.
        /// </summary>
        public List<JobFlow> GetJobConfig(string folder)
        {
            return JobFlowConfigs.Where(flow => GetPlan(flow, folder) != null).ToList();
        }

        /// <summary>
        /// The flow's triggering plan on the folder, or null.
        /// </summary>
        internal JobFlowPlan GetPlan(JobFlow flow, string folder)
        {
            return (flow as JobFlowConfig)?.JobFlowPlans?.FirstOrDefault(plan => IsTriggering(plan) &&
                string.Equals(NormalizeFolder(plan.SourceFolder.FolderName), NormalizeFolder(folder), StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsTriggering(JobFlowPlan plan)
        {
            return plan.Enabled == true && plan.Active != false
                && plan.MachineId == MachineIdentity.GetMachineId()
                && !string.IsNullOrWhiteSpace(plan.SourceFolder?.FolderName);
        }

        private static string NormalizeFolder(string folder)
        {
            return Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }
    }
}
