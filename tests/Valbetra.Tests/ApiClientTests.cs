/*
 * Checks that a job flow saved through the WelvoTec client reads back unchanged. The shared client
 * instance is pointed at the fixture's server, a flow with a Stamp action and an optimize action
 * is saved, and the flow is fetched again by its id. The action configs are stored as JSON
 * strings, so the final comparison of the two serializations also checks those strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>The WelvoTec client against the API stand-in, set up as the app does it (Valbetra.Init).</summary>
    [Collection("ApiServer")]
    public class ApiClientTests
    {
        private readonly ApiServerFixture _server;

        public ApiClientTests(ApiServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task SavedJobFlowReadsBackAsTheSameJson()
        {
            // Instance is shared by the whole process, so the test sets the address and token
            // itself before any client call.
            WelvoTec.Valbetra.Instance.Init(_server.BaseUri, ApiServerFixture.SeedToken);
            var flow = new JobFlow
            {
                JobFlowId = Guid.NewGuid(),
                Name = "Stamp and optimize",
                ActionFlow = new ActionFlow
                {
                    Actions = new HashSet<ValbetraAction>
                    {
                        new ValbetraAction
                        {
                            ActionId = Guid.NewGuid(),
                            ActionType = ValbetraActionActionType.Stamp,
                            ActionConfig = JsonConvert.SerializeObject(new StampAction { Alpha = 0.5, PageSequence = "all", Text = new Text { Value = "Copy", Size = 24 } }),
                        },
                        new ValbetraAction
                        {
                            ActionId = Guid.NewGuid(),
                            ActionType = ValbetraActionActionType.optimize,
                            ActionConfig = JsonConvert.SerializeObject(new OptimizeAction { UseProfile = true, Profile = OptimizeActionProfile.web }),
                        },
                    },
                },
            };

            await WelvoTec.Valbetra.Instance.JobClient.SaveJobFlowAsync(flow);
            // Single fails the test if the query by id gives no flow, or more than one.
            var read = (await WelvoTec.Valbetra.Instance.JobClient.GetJobFlowsAsync(flow.JobFlowId.ToString())).Single();

            // Comparing the serializations checks every serialized property at once, the nested
            // action configs included.
            Assert.Equal(JsonConvert.SerializeObject(flow), JsonConvert.SerializeObject(read));
        }
    }
}
