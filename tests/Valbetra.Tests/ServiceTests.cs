/*
 * Tests the folder-watching service against a local API server. They seed job flows, plans, a user
 * preference and a settings file, then start the service and drop a PDF into a watched folder.
 * They also call the repository's folder and flow lookups directly with a swapped-in flow list,
 * and check how WinService.IsJobFlowUpdated compares two flow lists. The tests share process-wide
 * singletons, so any test that replaces their state puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using AlviRex;
using GarsaTia;
using Newtonsoft.Json;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>
    /// The service (004_GarsaTia) against the API stand-in: the folder job, which plans make a
    /// folder watched and which flows a dropped file runs, and when the timer reloads. The service's
    /// state is one per process, so these tests run in the server's collection, one at a time.
    /// </summary>
    [Collection("ApiServer")]
    public class ServiceTests
    {
        /// <summary>
        /// The fixture is shared across the ApiServer collection and supplies HTTP clients and the
        /// server's base address.
        /// </summary>
        private readonly ApiServerFixture _server;

        public ServiceTests(ApiServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task ADroppedPdfRunsThroughThePlansJobFlowIntoTheTargetFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "garsatia-" + Guid.NewGuid().ToString("N"));
            string source = Directory.CreateDirectory(Path.Combine(root, "in")).FullName;
            string target = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
            // The plan watches source and writes to target, and the flow's single action stamps
            // the text SERVICE.
            var flow = Flow("Stamp incoming", Plan(source, target));
            flow.ActionFlow.Actions.Add(new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.stamp, ActionConfig = "{\"text\":{\"value\":\"SERVICE\"}}" });
            var jobClient = new JobClient(_server.Client());
            // The flow is saved first, then its plan, which carries the flow's id so the server
            // can link the two.
            await jobClient.SaveJobFlowAsync(new JobFlow { JobFlowId = flow.JobFlowId, Name = flow.Name, ActionFlow = flow.ActionFlow });
            var plan = flow.JobFlowPlans.Single();
            plan.JobFlowId = flow.JobFlowId;
            await jobClient.SaveJobFlowPlanAsync(plan);
            // A second flow on the folder, not yet given its actions: the stamp flow stays the last that runs.
            var unfinished = Flow("Not set up yet", Plan(source));
            await jobClient.SaveJobFlowAsync(new JobFlow { JobFlowId = unfinished.JobFlowId, Name = unfinished.Name });
            unfinished.JobFlowPlans.Single().JobFlowId = unfinished.JobFlowId;
            await jobClient.SaveJobFlowPlanAsync(unfinished.JobFlowPlans.Single());
            // With this preference set to False, the test later expects the dropped file to be
            // gone from the source folder.
            await new UserClient(_server.Client()).SaveUserPreferenceAsync(new UserPreference { PrefKey = "WelvoTec_KeepFile", PreferenceData = "False" });
            // The settings the app saves for the service (Helper.SaveValbetraSettings' second copy).
            string settings = ServiceManager.SettingsFilePath;
            // Creates the settings file's folder so the write below does not fail on a fresh
            // machine.
            Directory.CreateDirectory(settings.Substring(0, settings.LastIndexOf('\\')));
            File.WriteAllText(settings, JsonConvert.SerializeObject(new { ApiToken = ApiServerFixture.SeedToken, ApiUri = _server.BaseUri }));
            // Reads this machine's Enabled flag from the server: the test expects true while the
            // service runs and false after Stop.
            Func<Task<bool?>> running = async () => (await jobClient.GetMachinesAsync()).Machines
                .Single(m => m.MachineIdExt == MachineIdentity.GetMachineId()).Enabled;

            var service = new WinService();
            // After this call the test expects the service to be running; the Stop in the finally
            // block is what should turn it off.
            service.TestStartupAndStop(new string[0]);
            try
            {
                Assert.True(await running());
                // The timer's tick after a good start does not start the service again.
                var config = ServiceManager.Instance.Config;
                // Invokes the service's timer handler by name with null arguments. Assert.Same
                // then shows the config object was not rebuilt.
                AppFixture.Call(service, "timer_Elapsed", null, null);
                Assert.Same(config, ServiceManager.Instance.Config);
                // False here means the flows the service holds match the repository's, so the tick
                // found nothing to reload.
                Assert.False(WinService.IsJobFlowUpdated(ServiceManager.Instance.GetJobFlows(), JobConfigRepo.Instance.JobFlowConfigs));
                byte[] pdf = AppFixture.Pdf(1);
                File.WriteAllBytes(Path.Combine(source, "report.pdf"), pdf);
                // Polls every 250 ms, at most 120 times (about 30 seconds), until the source file
                // has vanished and the target has at least one file.
                for (int i = 0; i < 120 && (File.Exists(Path.Combine(source, "report.pdf")) || Directory.GetFiles(target).Length == 0); i++)
                    await Task.Delay(250);

                string result = Assert.Single(Directory.GetFiles(target));
                // The output keeps the input's base name with a suffix after report_. It must
                // still begin with a PDF header and differ from the input bytes, which shows the
                // stamp was applied.
                Assert.StartsWith("report_", Path.GetFileName(result));
                Assert.EndsWith(".pdf", result);
                byte[] stamped = File.ReadAllBytes(result);
                Assert.StartsWith("%PDF", Encoding.ASCII.GetString(stamped, 0, 4));
                Assert.NotEqual(pdf, stamped);
                Assert.False(File.Exists(Path.Combine(source, "report.pdf")));
                // A flow that fails on its file (no PDF) leaves it not processed.
                string broken = Path.Combine(source, "broken.pdf");
                // Calls the processor directly with bytes that are not a PDF, and expects Process
                // to return false.
                Assert.False(await new FileProcessor(null).Process(new FileRequest { OriginalFileName = broken, FileName = broken, DocData = Encoding.ASCII.GetBytes("no PDF") }));
            }
            finally
            {
                service.Stop();
            }
            Assert.False(await running());
            Directory.Delete(root, true);
        }
        /// <summary>
        /// Builds a flow with an empty action set, holding the given plans.
        /// </summary>
        internal static JobFlowConfig Flow(string name, params JobFlowPlan[] plans) => new JobFlowConfig
        {
            JobFlowId = Guid.NewGuid(),
            Name = name,
            ActionFlow = new ActionFlow { Actions = new HashSet<ValbetraAction>() },
            JobFlowPlans = new HashSet<JobFlowPlan>(plans),
        };

        /// <summary>
        /// Plans default to enabled and active on this machine. A null target leaves TargetFolder
        /// null.
        /// </summary>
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
            // The watched folder is registered as In with a trailing separator. The lookups below
            // use a different form of the same path.
            var watched = Flow("watched", Plan(Path.Combine(root, "In") + Path.DirectorySeparatorChar));
            var disabled = Flow("disabled", Plan(Path.Combine(root, "off"), enabled: false));
            var elsewhere = Flow("elsewhere", Plan(Path.Combine(root, "other"), machineId: Guid.NewGuid().ToString()));
            // The repository is a singleton, so its list is saved here and restored in finally for
            // the other tests.
            List<JobFlow> saved = JobConfigRepo.Instance.JobFlowConfigs;
            JobConfigRepo.Instance.JobFlowConfigs = new List<JobFlow> { watched, disabled, elsewhere };
            try
            {
                // Only the enabled plan for this machine is returned, and its folder comes back
                // exactly as registered.
                Assert.Equal(new[] { Path.Combine(root, "In") + Path.DirectorySeparatorChar }, JobConfigRepo.Instance.GetFolderLocationsToTrigger());
                // FileProcessor passes the file's directory: no trailing separator, any case.
                Assert.Equal(new JobFlow[] { watched }, JobConfigRepo.Instance.GetJobConfig(Path.GetDirectoryName(Path.Combine(root, "in", "a.pdf"))));
                // A disabled plan's folder and another machine's folder both yield no flows.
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
            // A JSON round trip gives new objects with equal content, so the comparisons below
            // cannot pass by reference identity alone.
            List<JobFlow> Reloaded() => JsonConvert.DeserializeObject<List<JobFlowConfig>>(json).Cast<JobFlow>().ToList();

            Assert.False(WinService.IsJobFlowUpdated(Reloaded(), new List<JobFlow> { a, b }));
            // The same flows in swapped order count as updated, and so does a shorter list.
            Assert.True(WinService.IsJobFlowUpdated(Reloaded(), new List<JobFlow> { b, a }));
            Assert.True(WinService.IsJobFlowUpdated(Reloaded(), new List<JobFlow> { a }));
            var planSwitchedOff = Reloaded();
            ((JobFlowConfig)planSwitchedOff[1]).JobFlowPlans.First().Enabled = false;
            Assert.True(WinService.IsJobFlowUpdated(planSwitchedOff, new List<JobFlow> { a, b }));
        }
    }
}
