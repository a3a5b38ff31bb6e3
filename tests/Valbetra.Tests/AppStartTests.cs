using System;
using System.Diagnostics;
using System.IO;
using Newtonsoft.Json;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Valbetra.Tests
{
    [Collection("ApiServer")]
    public class AppStartTests
    {
        private readonly ApiServerFixture _server;

        public AppStartTests(ApiServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ExplorerDirectSwitch_RunsTheActionWithNoWindow_ResultsBesideTheSource()
        {
            // The saved settings sit in <temp>\ValbeTra\clientsettings.json; TMPDIR gives the app its own temp.
            var temp = Path.Combine(Path.GetTempPath(), "valbetra-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(temp, "ValbeTra"));
            File.WriteAllText(Path.Combine(temp, "ValbeTra", "clientsettings.json"),
                JsonConvert.SerializeObject(new { ApiToken = ApiServerFixture.SeedToken, ApiUri = _server.BaseUri }));
            var builder = new PdfDocumentBuilder();
            builder.AddPage(PageSize.A4);
            builder.AddPage(PageSize.A4);
            var source = Path.Combine(temp, "report.pdf");
            File.WriteAllBytes(source, builder.Build());

            // As the Explorer menu starts it: Valbetra.exe "<file>" -<switch>.
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Valbetra.exe");
            var start = new ProcessStartInfo("mono", $"\"{exe}\" \"{source}\" -split_direct_recurring_1") { UseShellExecute = false };
            start.EnvironmentVariables["TMPDIR"] = temp;
            start.EnvironmentVariables["HOME"] = temp;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                Assert.True(process.WaitForExit(120000), "Valbetra.exe did not end (a window was opened?)");
                Assert.Equal(0, process.ExitCode);
            }

            foreach (var part in new[] { "report_1.pdf", "report_2.pdf" })
            {
                using (var pdf = PdfDocument.Open(Path.Combine(temp, part)))
                    Assert.Equal(1, pdf.NumberOfPages);
            }
        }
    }
}
