// Stand-in for the Valbetra API server, which can't be had here: a web app on 127.0.0.1 that answers the
// WelvoTec client with the accounts of seed.json, their data held while it runs, and the document operations.
// Start: dotnet ValbetraApi.dll --port 5080
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using ValbetraApi;
using ValbetraApi.Operations;

var port = 5080;
var portIndex = Array.IndexOf(args, "--port");
if (portIndex >= 0 && portIndex + 1 < args.Length)
    port = int.Parse(args[portIndex + 1]);

ApiAccess.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
builder.WebHost.UseUrls("http://127.0.0.1:" + port);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

// The app's connectivity check and its update check.
app.MapGet("ping", () => "pong");
app.MapGet("update/manifest.xml", (HttpRequest request) => Results.Text(ApiAccess.UpdateManifest(request), "application/xml"));

app.MapAccountRoutes();
app.MapOperations();

Console.WriteLine("ValbetraApi listening on http://127.0.0.1:" + port + "/");
app.Run();
