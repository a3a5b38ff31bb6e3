// Stand-in for the Valbetra API server: the account and data calls (customer, apps, preferences, job flows,
// job flow plans, machines, subscription usage, latest package), on the data of the caller's account.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using WelvoTec;

namespace ValbetraApi
{
    public static class AccountRoutes
    {
        public static void MapAccountRoutes(this IEndpointRouteBuilder app)
        {
            app.MapApiGet("api/user/getcustomer", (a, r) => a.Customer);
            app.MapApiGet("api/user/getapps", (a, r) => a.Apps);
            app.MapApiGet("api/user/getuserpreference", (a, r) => new GetUserPrefRes { UserPreferences = a.Preferences });
            app.MapApiPost<UserPreference>("api/user/saveuserpreference", (a, pref) =>
            {
                if (string.IsNullOrEmpty(pref.PrefKey))
                    throw new ArgumentException("A preference needs a key");
                Upsert(a.Preferences, pref, p => p.PrefKey == pref.PrefKey);
                return null;
            });

            app.MapApiGet("api/job/getjobflows", (a, r) =>
                new HashSet<JobFlow>(a.JobFlows.Where(f => r.Query["correlationId"].Count == 0 || f.JobFlowId.ToString() == r.Query["correlationId"])));
            app.MapApiGet("api/job/getalljobflows", (a, r) => new GetJobFlowRes { JobFlows = new HashSet<JobFlow>(a.JobFlows) });
            app.MapApiGet("api/job/getjobflowsbymachine", (a, r) => new GetJobFlowRes
            {
                JobFlows = new HashSet<JobFlow>(a.JobFlows.Where(f => PlansOf(a, r).Any(p => p.JobFlowId == f.JobFlowId)))
            });
            app.MapApiPost<JobFlow>("api/job/savejobflow", (a, flow) =>
            {
                flow.JobFlowId = flow.JobFlowId ?? Guid.NewGuid();
                Upsert(a.JobFlows, flow, f => f.JobFlowId == flow.JobFlowId);
                return new SaveJobFlowRes();
            });
            app.MapApiPost<JobFlow>("api/job/deletejobflow", (a, flow) =>
            {
                // The flow's plans go with it, as the app tells the user.
                a.JobFlowPlans.RemoveAll(p => p.JobFlowId == flow.JobFlowId);
                return new DeleteJobFlowRes { Success = a.JobFlows.RemoveAll(f => f.JobFlowId == flow.JobFlowId) > 0 };
            });

            app.MapApiGet("api/job/getalljobflowplans", (a, r) => new GetJobFlowPlanRes { JobFlowPlans = new HashSet<JobFlowPlan>(a.JobFlowPlans) });
            app.MapApiGet("api/job/getjobflowplansbymachine", (a, r) => new GetJobFlowPlanRes { JobFlowPlans = new HashSet<JobFlowPlan>(PlansOf(a, r)) });
            app.MapApiPost<JobFlowPlan>("api/job/savejobflowplan", (a, plan) =>
            {
                plan.JobFlowPlanId = plan.JobFlowPlanId ?? Guid.NewGuid();
                Upsert(a.JobFlowPlans, plan, p => p.JobFlowPlanId == plan.JobFlowPlanId);
                return new SaveJobFlowPlanRes();
            });
            app.MapApiPost<JobFlowPlan>("api/job/deletejobflowplan", (a, plan) =>
                new DeleteJobFlowPlanRes { Success = a.JobFlowPlans.RemoveAll(p => p.JobFlowPlanId == plan.JobFlowPlanId) > 0 });

            app.MapApiGet("api/job/getmachines", (a, r) => new GetMachineRes { Machines = a.Machines });
            app.MapApiPost<Machine>("api/job/savemachine", (a, machine) => SeeMachine(a, machine, true));
            app.MapApiPost<Machine>("api/job/sendheartbeat", (a, machine) => SeeMachine(a, machine, false));

            app.MapApiGet("api/management/getsubscriptionusage", (a, r) => ApiAccess.Usage(a));
            app.MapApiGet("api/management/getlatestpackage", (a, r) => ApiAccess.LatestPackage(r));
        }

        private static IEnumerable<JobFlowPlan> PlansOf(Account account, HttpRequest request)
        {
            return account.JobFlowPlans.Where(p => p.MachineId == request.Query["machineId"]);
        }

        /// <summary>Replaces the item that matches in place, or adds it at the end.</summary>
        private static void Upsert<T>(List<T> items, T item, Predicate<T> match)
        {
            var index = items.FindIndex(match);
            if (index < 0)
                items.Add(item);
            else
                items[index] = item;
        }

        /// <summary>Save stores the machine with its flags; a heartbeat only updates the last-seen time (adding a
        /// machine not seen before). Both set LastUpdate to now.</summary>
        private static object SeeMachine(Account account, Machine machine, bool save)
        {
            if (string.IsNullOrEmpty(machine.MachineIdExt))
                throw new ArgumentException("A machine needs an id");
            var known = account.Machines.Find(m => m.MachineIdExt == machine.MachineIdExt);
            if (save || known == null)
                Upsert(account.Machines, machine, m => m.MachineIdExt == machine.MachineIdExt);
            (save || known == null ? machine : known).LastUpdate = DateTime.UtcNow;
            return null;
        }
    }
}
