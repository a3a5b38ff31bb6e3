using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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

        /// <summary>
        /// Runs Valbetra.exe "&lt;temp&gt;/report.pdf" "&lt;temp&gt;/letter.pdf" -&lt;switch&gt; (PDFs of two A4 pages and of one
        /// Letter page) as the Explorer menu starts it,
        /// with its own temp folder, signed in (the saved token) or not; gives that folder.
        /// </summary>
        private string RunExplorerSwitch(string switchName, bool signedIn)
        {
            // The saved settings sit in <temp>\ValbeTra\clientsettings.json; TMPDIR gives the app its own temp.
            var temp = Path.Combine(Path.GetTempPath(), "valbetra-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(temp, "ValbeTra"));
            if (signedIn)
                File.WriteAllText(Path.Combine(temp, "ValbeTra", "clientsettings.json"),
                    JsonConvert.SerializeObject(new { ApiToken = ApiServerFixture.SeedToken, ApiUri = _server.BaseUri }));
            var builder = new PdfDocumentBuilder();
            builder.AddPage(PageSize.A4);
            builder.AddPage(PageSize.A4);
            File.WriteAllBytes(Path.Combine(temp, "report.pdf"), builder.Build());
            builder = new PdfDocumentBuilder();
            builder.AddPage(PageSize.Letter);
            File.WriteAllBytes(Path.Combine(temp, "letter.pdf"), builder.Build());

            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Valbetra.exe");
            var start = new ProcessStartInfo("mono", $"\"{exe}\" \"{Path.Combine(temp, "report.pdf")}\" \"{Path.Combine(temp, "letter.pdf")}\" -{switchName}") { UseShellExecute = false };
            start.EnvironmentVariables["TMPDIR"] = temp;
            start.EnvironmentVariables["HOME"] = temp;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                Assert.True(process.WaitForExit(120000), "Valbetra.exe did not end (a window was opened?)");
                Assert.Equal(0, process.ExitCode);
            }
            return temp;
        }

        /// <summary>
        /// A direct switch runs its action with no window: a split on each file, its parts beside it; a merge of
        /// all the files in their order, written to the app's temp folder (ValbeTra/Temp). Each result is given
        /// as its file (a pattern) and the widths of its pages (A4 595, Letter 612).
        /// </summary>
        [Theory]
        [InlineData("split_direct_recurring_1", "report_1.pdf:595", "report_2.pdf:595", "letter_1.pdf:612")]
        [InlineData("direct_merge", "ValbeTra/Temp/Merged_*.pdf:595,595,612")]
        public void ExplorerDirectSwitch_RunsTheActionWithNoWindow(string switchName, params string[] results)
        {
            var temp = RunExplorerSwitch(switchName, true);
            foreach (var result in results.Select(r => r.Split(':')))
            {
                var file = Directory.GetFiles(Path.Combine(temp, Path.GetDirectoryName(result[0])), Path.GetFileName(result[0])).Single();
                using (var pdf = PdfDocument.Open(file))
                    Assert.Equal(result[1], string.Join(",", pdf.GetPages().Select(p => Math.Round(p.Width))));
            }
        }

        /// <summary>A direct switch with no saved token (not signed in), or one the app doesn't know, writes nothing.</summary>
        [Theory]
        [InlineData("split_direct_recurring_1", false)]
        [InlineData("split_direct_recuring_1", true)]
        public void ExplorerDirectSwitch_NotSignedInOrUnknown_WritesNothing(string switchName, bool signedIn)
        {
            var temp = RunExplorerSwitch(switchName, signedIn);
            Assert.Equal(new[] { "letter.pdf", "report.pdf" }, Directory.GetFiles(temp).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}

namespace Valbetra.Tests
{
    /// <summary>Job 10: an app switch of the Explorer menu opens the window with the file in the grid and the action run.</summary>
    [Collection("App")]
    public class AppStartSwitchTests
    {
        private readonly AppFixture _app;

        public AppStartSwitchTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void ExplorerAppSwitch_OpensWithTheFileInTheGrid_AndRunsTheAction()
        {
            var builder = new PdfDocumentBuilder();
            for (var i = 0; i < 3; i++)
                builder.AddPage(PageSize.A4);
            var source = _app.WriteFile("explorer.pdf", builder.Build());

            // Program hands Valbetra.exe "<file>" -createimage to MainForm as the action and the
            // files; the app's name for it is image, whose results are listed under the file's row.
            _app.Start(true, "createimage", source);
            _app.WaitFor(f =>
            {
                var rows = _app.Rows;
                return rows.Count == 1 && rows[0].InnerFiles?.Count > 0 && rows[0].InnerFiles.All(c => c.Status == "Finished");
            }, "the images under the row");
            var row = _app.Rows.Single();
            Assert.Equal("explorer.pdf", row.Name);
            // The images (as many as the saved image settings ask for) are written to the temp folder.
            Assert.All(row.InnerFiles, c => Assert.True(c.Name.StartsWith("explorer_") && c.FullPath.StartsWith(Path.Combine(_app.Temp, "ValbeTra")) && File.Exists(c.FullPath)));
        }
    }
}
