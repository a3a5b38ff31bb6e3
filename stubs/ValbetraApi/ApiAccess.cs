// Stand-in for the Valbetra API server: the accounts of seed.json, the token check of each call, the count of
// document operations against the subscription, and the one way every route reads its body and answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using WelvoTec;

namespace ValbetraApi
{
    /// <summary>An account of seed.json, and its data held while the server runs.</summary>
    public sealed class Account
    {
        public Guid TenantId { get; set; }
        public CustomerBO Customer { get; set; }
        /// <summary>The account's apps; each app's token is an API token of the account.</summary>
        public List<AppToken> Apps { get; set; } = new List<AppToken>();
        public long SubscriptionTotal { get; set; }

        [JsonIgnore] public long OperationCount { get; set; }
        [JsonIgnore] public List<UserPreference> Preferences { get; } = new List<UserPreference>();
        [JsonIgnore] public List<JobFlow> JobFlows { get; } = new List<JobFlow>();
        [JsonIgnore] public List<JobFlowPlan> JobFlowPlans { get; } = new List<JobFlowPlan>();
        [JsonIgnore] public List<Machine> Machines { get; } = new List<Machine>();
    }

    public static class ApiAccess
    {
        private sealed class Seed
        {
            public Package Update { get; set; }
            public List<Account> Accounts { get; set; } = new List<Account>();
        }

        private static Dictionary<string, Account> _byToken = new Dictionary<string, Account>();
        private static Package _update = new Package();

        public static void Load(string seedFile)
        {
            var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedFile));
            _update = seed.Update ?? new Package();
            _byToken = seed.Accounts.SelectMany(a => a.Apps.Select(app => (app.Token, a))).ToDictionary(p => p.Token, p => p.a);
        }

        /// <summary>The account whose API token the request carries, or null.</summary>
        public static Account FindAccount(HttpRequest request)
        {
            var token = request.Headers[Valbetra.TokenHeader].ToString();
            return token.Length > 0 && _byToken.TryGetValue(token, out var account) ? account : null;
        }

        /// <summary>Counts one document operation toward the account's subscription; gives the usage after it.</summary>
        public static SubscriptionUsage CountOperation(Account account)
        {
            lock (account)
            {
                account.OperationCount++;
                return Usage(account);
            }
        }

        public static SubscriptionUsage Usage(Account account)
        {
            return new SubscriptionUsage { SubCostCurrent = account.OperationCount, SubCostTotal = account.SubscriptionTotal };
        }

        public static Package LatestPackage(HttpRequest request)
        {
            var url = _update.Url;
            if (url != null && !Uri.IsWellFormedUriString(url, UriKind.Absolute))
                url = request.Scheme + "://" + request.Host + "/" + url.TrimStart('/');
            return new Package { Version = _update.Version, Url = url, Mandatory = _update.Mandatory };
        }

        /// <summary>The update manifest in AutoUpdater's XML form.</summary>
        public static string UpdateManifest(HttpRequest request)
        {
            var package = LatestPackage(request);
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<item>\n  <version>" + SecurityElement.Escape(package.Version)
                + "</version>\n  <url>" + SecurityElement.Escape(package.Url) + "</url>\n  <mandatory>"
                + (package.Mandatory == true ? "true" : "false") + "</mandatory>\n</item>\n";
        }

        /// <summary>
        /// Answers one call: refuses a missing or unknown token, reads a POST's JSON body as TBody, runs the handler
        /// with the account locked and answers its result as JSON (no result: an empty 200). A handler's exception
        /// answers 400 with its message. Errors carry a ValbetraException body.
        /// </summary>
        public static async Task<IResult> Call<TBody>(HttpContext context, Func<Account, TBody, object> handle)
        {
            var account = FindAccount(context.Request);
            if (account == null)
                return Error(StatusCodes.Status401Unauthorized,
                    context.Request.Headers.ContainsKey(Valbetra.TokenHeader) ? "Unknown API token" : "Missing API token");
            var body = default(TBody);
            if (HttpMethods.IsPost(context.Request.Method))
            {
                using (var reader = new StreamReader(context.Request.Body))
                {
                    try { body = JsonConvert.DeserializeObject<TBody>(await reader.ReadToEndAsync()); }
                    catch (JsonException e) { return Error(StatusCodes.Status400BadRequest, "Invalid request body: " + e.Message); }
                }
                if (body == null)
                    return Error(StatusCodes.Status400BadRequest, "Missing request body");
            }
            try
            {
                object result;
                lock (account)
                    result = handle(account, body);
                return result == null ? Results.Ok() : Json(result);
            }
            catch (Exception e)
            {
                return Error(StatusCodes.Status400BadRequest, e.Message);
            }
        }

        public static IResult Json(object value)
        {
            return Results.Text(JsonConvert.SerializeObject(value), "application/json");
        }

        public static IResult Error(int statusCode, string message)
        {
            return Results.Text(JsonConvert.SerializeObject(new ValbetraException { ErrorMessage = message }), "application/json", null, statusCode);
        }

        /// <summary>Maps a POST route whose JSON body is a TBody. (The casts keep MapPost/MapGet from taking the
        /// handler for a RequestDelegate, which would drop its result.)</summary>
        public static void MapApiPost<TBody>(this IEndpointRouteBuilder app, string route, Func<Account, TBody, object> handle)
        {
            app.MapPost(route, (Func<HttpContext, Task<IResult>>)(context => Call(context, handle)));
        }

        /// <summary>Maps a GET route; the handler gets the request (its query string).</summary>
        public static void MapApiGet(this IEndpointRouteBuilder app, string route, Func<Account, HttpRequest, object> handle)
        {
            app.MapGet(route, (Func<HttpContext, Task<IResult>>)(context => Call<object>(context, (account, _) => handle(account, context.Request))));
        }
    }
}
