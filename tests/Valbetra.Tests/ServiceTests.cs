using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlviRex;
using GarsaTia;
using Newtonsoft.Json;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>
    /// The service's job flow configs: which plans make a folder watched, which flows a dropped
    /// file runs, and when the timer reloads. JobConfigRepo is one per process, so the service
    /// tests share a collection and run one at a time.
    /// </summary>
    [Collection("Service")]
    public class ServiceTests
    {
        internal static JobFlowConfig Flow(string name, params JobFlowPlan[] plans) => new JobFlowConfig
        {
            JobFlowId = Guid.NewGuid(),
            Name = name,
            ActionFlow = new ActionFlow { Actions = new HashSet<ValbetraAction>() },
            JobFlowPlans = new HashSet<JobFlowPlan>(plans),
        };

        internal static JobFlowPlan Plan(string source, string target = null, bool enabled = true, string machineId = null) => new JobFlowPlan
        {
            JobFlowPlanId = Guid.NewGuid(),
            Enabled = enabled,
            Active = true,
            MachineId = machineId ?? MachineIdentity.GetMachineId(),
            SourceFolder = new StorageFolder { FolderName = source },
            TargetFolder = target == null ? null : new StorageFolder { FolderName = target },
        };

        [Fact]
        public void OnlyEnabledPlansOfThisMachineAreWatched_AndADroppedFileFindsTheFlowOfItsFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "garsatia-" + Guid.NewGuid().ToString("N"));
            var watched = Flow("watched", Plan(Path.Combine(root, "In") + Path.DirectorySeparatorChar));
            var disabled = Flow("disabled", Plan(Path.Combine(root, "off"), enabled: false));
            var elsewhere = Flow("elsewhere", Plan(Path.Combine(root, "other"), machineId: Guid.NewGuid().ToString()));
            List<JobFlow> saved = JobConfigRepo.Instance.JobFlowConfigs;
            JobConfigRepo.Instance.JobFlowConfigs = new List<JobFlow> { watched, disabled, elsewhere };
            try
            {
                Assert.Equal(new[] { Path.Combine(root, "In") + Path.DirectorySeparatorChar }, JobConfigRepo.Instance.GetFolderLocationsToTrigger());
                // FileProcessor passes the file's directory: no trailing separator, any case.
                Assert.Equal(new JobFlow[] { watched }, JobConfigRepo.Instance.GetJobConfig(Path.GetDirectoryName(Path.Combine(root, "in", "a.pdf"))));
                Assert.Empty(JobConfigRepo.Instance.GetJobConfig(Path.Combine(root, "off")));
                Assert.Empty(JobConfigRepo.Instance.GetJobConfig(Path.Combine(root, "other")));
            }
            finally
            {
                JobConfigRepo.Instance.JobFlowConfigs = saved;
            }
        }

        [Fact]
        public void JobFlowsCountAsUpdatedByPositionAndByTheirPlans()
        {
            var a = Flow("a", Plan("in-a"));
            var b = Flow("b", Plan("in-b"));
            string json = JsonConvert.SerializeObject(new List<JobFlow> { a, b });
            List<JobFlow> Reloaded() => JsonConvert.DeserializeObject<List<JobFlowConfig>>(json).Cast<JobFlow>().ToList();

            Assert.False(WinService.IsJobFlowUpdated(Reloaded(), new List<JobFlow> { a, b }));
            Assert.True(WinService.IsJobFlowUpdated(Reloaded(), new List<JobFlow> { b, a }));
            Assert.True(WinService.IsJobFlowUpdated(Reloaded(), new List<JobFlow> { a }));
            var planSwitchedOff = Reloaded();
            ((JobFlowConfig)planSwitchedOff[1]).JobFlowPlans.First().Enabled = false;
            Assert.True(WinService.IsJobFlowUpdated(planSwitchedOff, new List<JobFlow> { a, b }));
        }
    }
}
