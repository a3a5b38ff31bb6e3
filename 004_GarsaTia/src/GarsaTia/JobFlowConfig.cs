using System.Collections.Generic;
using Newtonsoft.Json;
using WelvoTec;

namespace GarsaTia
{
    /// <summary>
    /// A job flow as the service holds it in JobConfigRepo.JobFlowConfigs: with this machine's
    /// plans of the flow, so that the folders to watch come from the configs and a changed plan
    /// changes the flow's JSON, which WinService compares to decide on a reload.
    /// </summary>
    public class JobFlowConfig : JobFlow
    {
        [JsonProperty("jobFlowPlans", NullValueHandling = NullValueHandling.Ignore)]
        public HashSet<JobFlowPlan> JobFlowPlans { get; set; }
    }
}
