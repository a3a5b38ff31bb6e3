/*
 * Runs the API server for every test of the "ApiServer" collection. The constructor first walks up
 * to the repository root and takes the built ValbetraApi.dll. It then picks a free loopback port,
 * starts the server with dotnet, and collects everything the server prints. It returns only once
 * /ping answers with success. If the server exits or 60 seconds pass first, it stops the process
 * and throws with the collected output. Dispose kills the server; xUnit calls it after the
 * collection's last test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>
    /// Starts the API stand-in (stubs/ValbetraApi, built before the tests) on a free port of 127.0.0.1 for the
    /// tests of the "ApiServer" collection, and stops it after them.
    /// </summary>
    public sealed class ApiServerFixture : IDisposable
    {
        /// <summary>The API token of the account in stubs/ValbetraApi/seed.json.</summary>
        public const string SeedToken = "vbt-seed-4f8a2c9e71d3";

        private readonly Process _server;

        public string BaseUri { get; }

        public ApiServerFixture()
        {
            var repo = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries' folder to the folder holding Valbetra.sln.
            while (!File.Exists(Path.Combine(repo, "Valbetra.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            // The path is fixed to the Debug build for net10.0, so the server must be built that
            // way before the tests run.
            var dll = Path.Combine(repo, "stubs", "ValbetraApi", "bin", "Debug", "net10.0", "ValbetraApi.dll");
            // Port 0 lets the operating system choose a free port. The listener is stopped at once
            // so that the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUri = "http://127.0.0.1:" + port + "/";

            var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            var output = new System.Text.StringBuilder();
            _server = Process.Start(start);
            // Output events arrive on other threads, so the lock keeps appends and the final read
            // of the text apart.
            _server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            _server.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();

            using (var client = new HttpClient())
            {
                // Polls every 200 ms. While the server is still starting, a refused connection
                // throws HttpRequestException, which is ignored so the loop tries again.
                for (var deadline = DateTime.UtcNow.AddSeconds(60); ; Thread.Sleep(200))
                {
                    try
                    {
                        if (client.GetAsync(BaseUri + "ping").GetAwaiter().GetResult().IsSuccessStatusCode)
                            return;
                    }
                    catch (HttpRequestException) { }
                    if (_server.HasExited || DateTime.UtcNow > deadline)
                    {
                        // Stops the server before throwing, since no Dispose follows a failed
                        // constructor.
                        Dispose();
                        lock (output)
                            throw new InvalidOperationException("The API stand-in did not start: " + output);
                    }
                }
            }
        }

        /// <summary>An HttpClient for the server with the given token, as Valbetra.Init builds it.</summary>
        public HttpClient Client(string token = SeedToken)
        {
            var client = new HttpClient { BaseAddress = new Uri(BaseUri) };
            // The token travels in the header named by TokenHeader; the caller owns the client and
            // disposes it.
            client.DefaultRequestHeaders.Add(WelvoTec.Valbetra.TokenHeader, token);
            return client;
        }

        public void Dispose()
        {
            try
            {
                // Kill only a process still running, then wait up to five seconds for it to end;
                // an InvalidOperationException from these calls is ignored.
                if (!_server.HasExited)
                    _server.Kill();
                _server.WaitForExit(5000);
            }
            catch (InvalidOperationException) { }
        }
    }

    /// <summary>
    /// xUnit creates one ApiServerFixture for all classes marked with this collection and disposes
    /// it after them.
    /// </summary>
    [CollectionDefinition("ApiServer")]
    public class ApiServerCollection : ICollectionFixture<ApiServerFixture>
    {
    }
}
