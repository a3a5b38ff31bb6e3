/*
 * Tests how the main window runs actions on grid rows, driving the shared app fixture the way a
 * user would. Each test writes a PDF, uploads or drops it, selects its rows and clicks a ribbon
 * tab. It then polls the rows until their inner files report "Finished" and checks the files the
 * run wrote. Options the actions read are set on WorkingSet.Instance before the click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using PdfApp;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>Job 3, how the actions run: an upload with the split option, several rows at once, and what a run writes.</summary>
    [Collection("App")]
    public class AppJobsRunTests
    {
        private readonly AppFixture _app;

        public AppJobsRunTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void UploadWithTheSplitOption_ListsThePartsUnderTheFilesRow()
        {
            var source = _app.WriteFile("upload.pdf", AppFixture.Pdf(5));
            // With 5 pages and a split after page 2, the test expects exactly two parts,
            // upload_1.pdf and upload_2.pdf.
            WorkingSet.Instance.SplitAction = new SplitAction { SplitAfterPage = 2 };
            _app.Ui(f => f.UploadFile(source, new List<string> { "Split" }, null));

            // The row keeps the status "uploading" until the upload ends, so waiting for any other
            // status means the split has finished.
            _app.WaitFor(f => _app.Rows.Any(r => r.FullPath == source && r.Status != "uploading"), "the file's row");
            var row = _app.Rows.Single(r => r.FullPath == source);
            Assert.Equal("", row.Status);
            // The names are sorted so that the order in which the parts finish does not matter.
            Assert.Equal(new[] { "upload_1.pdf", "upload_2.pdf" }, row.InnerFiles.Select(c => c.Name).OrderBy(n => n));
            Assert.All(row.InnerFiles, c => Assert.True(c.Status == "Finished" && File.Exists(c.FullPath)));
        }

        [Fact]
        public void AnActionOnTwoRows_ChangesTheRowsOnlyOnTheUiThread()
        {
            // Rows left by earlier tests stay in the grid, so the count before the drop is the
            // index of the first new row.
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile("one.pdf", AppFixture.Pdf(1)), _app.WriteFile("two.pdf", AppFixture.Pdf(2)));
            _app.Select(row, row + 1);
            // The UI thread clicks the tab, which lists a run under each row (no status yet), and
            // stays busy for a while: a worker that wrote the rows itself would change them under it.
            var written = _app.Ui(f =>
            {
                // For up to 10 seconds, every 50 ms, this reads the private row list directly
                // while holding the UI thread. Any status seen here could only have been written
                // by another thread, so the loop returns true on the first one.
                _app.ClickTab("ribbonTabOptimize");
                for (var deadline = DateTime.UtcNow.AddSeconds(10); DateTime.UtcNow < deadline; Thread.Sleep(50))
                    if (AppFixture.Field<List<PdfApp.Model.PdfFile>>(f, "ddFiles").Skip(row).Any(r => r.InnerFiles.Any(c => c.Status != null)))
                        return true;
                return false;
            });
            // False means no status was written while the UI thread was busy.
            Assert.False(written);
            // Once the UI thread is free, each of the two rows should get one finished result.
            _app.WaitFor(f => _app.Rows.Skip(row).All(r => r.InnerFiles?.Count == 1 && r.InnerFiles[0].Status == "Finished"), "the results of both rows");
        }

        [Fact]
        public void ReadBarcodesOfSeveralPages_ListsEachBarcodeWithItsOwnFile()
        {
            // D2 pads the numbers so that text order matches number order: "CODE-02" sorts before
            // "CODE-10", whereas "CODE-2" would sort after it.
            var codes = Enumerable.Range(1, 12).ToDictionary(n => n, n => "CODE-" + n.ToString("D2"));
            // Old codes_*.txt files are removed so that the check on the temp folder sees only
            // this run's barcodes.
            foreach (var old in Directory.GetFiles(WorkingSet.Instance.TempFolder, "codes_*.txt"))
                File.Delete(old);
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile("codes.pdf", AppFixture.Pdf(12, codes)));
            _app.Select(row);
            _app.ClickTab("ribbonTabBarCode");

            _app.WaitFor(f => _app.Rows[row].InnerFiles?.Count >= codes.Count && _app.Rows[row].InnerFiles.All(c => c.Status == "Finished"), "the barcodes");
            Assert.Equal(codes.Values, _app.Rows[row].InnerFiles.Select(c => File.ReadAllText(c.FullPath)).OrderBy(t => t));
            Assert.Equal(codes.Values, Directory.GetFiles(WorkingSet.Instance.TempFolder, "codes_*.txt").Select(File.ReadAllText).OrderBy(t => t));
        }

        [Fact]
        public void AJobFlowGivingAnImage_ListsTheImageFileWritten()
        {
            var flow = new JobFlow
            {
                JobFlowId = Guid.NewGuid(),
                Name = "image",
                ActionFlow = new ActionFlow { Actions = new HashSet<ValbetraAction> { new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.Image, ActionConfig = "{}" } } },
            };
            // The flow is saved through the API client before the tab is used, and the finally
            // block deletes it even when an assertion fails.
            WelvoTec.Valbetra.Instance.JobClient.SaveJobFlowAsync(flow).GetAwaiter().GetResult();
            try
            {
                // Points the job flow tab at the flow just saved.
                WorkingSet.Instance.JobFlowAction.Id = flow.JobFlowId;
                var row = _app.Rows.Count;
                _app.Drop(_app.WriteFile("flowimage.pdf", AppFixture.Pdf(1)));
                _app.Select(row);
                _app.ClickTab("ribbonTabJobFlow");

                _app.WaitFor(f => _app.Rows[row].InnerFiles?.SingleOrDefault()?.Status == "Finished", "the image");
                var image = _app.Rows[row].InnerFiles.Single().FullPath;
                Assert.StartsWith(WorkingSet.Instance.TempFolder, image);
                Assert.True(File.Exists(image), image);
            }
            finally
            {
                WelvoTec.Valbetra.Instance.JobClient.DeleteJobFlowAsync(flow).GetAwaiter().GetResult();
            }
        }
    }
}
