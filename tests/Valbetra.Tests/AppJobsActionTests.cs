using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PdfApp;
using PdfApp.Model;
using Telerik.WinControls;
using WelvoTec;
using Xunit;
using PdfReader = UglyToad.PdfPig.PdfDocument;

namespace Valbetra.Tests
{
    /// <summary>Job 3: each action run on a selected row from its ribbon tab, with its settings; Merge from the grid menu.</summary>
    [Collection("App")]
    public class AppJobsActionTests
    {
        private readonly AppFixture _app;

        public AppJobsActionTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>What a result holds: a PDF's page count and text (and "PDF/A" when so marked), a text file's text, else its extension.</summary>
        private static string Content(string path)
        {
            switch (Path.GetExtension(path))
            {
                case ".pdf":
                    using (var pdf = PdfReader.Open(path))
                        return pdf.NumberOfPages + ": " + string.Join("|", pdf.GetPages().Select(p => p.Text))
                            + (File.ReadAllText(path).Contains("pdfaid:part") ? " PDF/A" : "");
                case ".txt":
                    return File.ReadAllText(path).Replace("\r", "");
                default:
                    return Path.GetExtension(path);
            }
        }

        public static TheoryData<string, string, Action<MainForm>, string[]> Actions => new TheoryData<string, string, Action<MainForm>, string[]>
        {
            { "ribbonTabOptimize", "report.pdf", f => WorkingSet.Instance.OptimizeAction = new OptimizeAction { UseProfile = true, Profile = OptimizeActionProfile.web }, new[] { "3: Page 1|Page 2|Page 3" } },
            { "ribbonTabConvertToPdf", "notes.txt", f => { }, new[] { "1: First line" } },
            { "ribbonTabPdfA", "report.pdf", f => { }, new[] { "3: Page 1|Page 2|Page 3 PDF/A" } },
            { "ribbonTabOcrDocument", "report.pdf", f => WorkingSet.Instance.ConvertFromPdfAction = new ConvertFromPdfAction { OutputFormat = ConvertFromPdfActionOutputFormat.TextOcr }, new[] { "Page 1\n\nPage 2\n\nPage 3" } },
            { "ribbonTabExtract", "report.pdf", f => WorkingSet.Instance.ExtractAction = new ExtractAction { ExtractPages = new HashSet<int> { 2 } }, new[] { "1: Page 2" } },
            { "ribbonTabCreateImage", "report.pdf", f => { }, new[] { ".png", ".png", ".png" } },
            // The stamp's text typed in the Stamp settings tab.
            { "ribbonTabStamp", "report.pdf", f => AppFixture.Field<Telerik.WinControls.UI.RadTextBox>(AppFixture.Field<StampControl>(f, "stampControl"), "tbText").Text = "APPROVED", new[] { "APPROVED" } },
            { "ribbonTabSplit", "five.pdf", f => WorkingSet.Instance.SplitAction = new SplitAction { SplitAfterPage = 2 }, new[] { "2: Page 1|Page 2", "3: Page 3|Page 4|Page 5" } },
            { "ribbonTabBarCode", "barcode.pdf", f => { }, new[] { "SEP-1" } },
            { "ribbonTabSplitByBarcode", "barcode.pdf", f => WorkingSet.Instance.SplitByBarcodeAction = new SplitByBarcodeAction { BarcodeFilter = SplitByBarcodeActionBarcodeFilter.StartsWith, BarcodeString = "SEP", SplitBarcodePage = SplitByBarcodeActionSplitBarcodePage.Remove }, new[] { "2: Page 1|Page 2", "1: Page 4" } },
        };

        [Theory]
        [MemberData(nameof(Actions))]
        public void ActionTab_RunsOnTheSelectedRow_ResultsAreChildRowsInTheTempFolder(string tab, string source, Action<MainForm> settings, string[] results)
        {
            var files = new Dictionary<string, byte[]>
            {
                ["report.pdf"] = ApiOperationTests.Pdf(3),
                ["five.pdf"] = ApiOperationTests.Pdf(5),
                ["barcode.pdf"] = ApiOperationTests.Pdf(4, new Dictionary<int, string> { [3] = "SEP-1" }),
                ["notes.txt"] = Encoding.UTF8.GetBytes("First line\nSecond line"),
            };
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile(source, files[source]));
            _app.Ui(settings);
            _app.Select(row);
            _app.ClickTab(tab);

            var children = Done(row);
            Assert.Equal(results.Length, children.Count);
            for (var i = 0; i < results.Length; i++)
            {
                Assert.Equal("Finished", children[i].Status);
                Assert.StartsWith(WorkingSet.Instance.TempFolder, children[i].FullPath);
                Assert.Contains(results[i], Content(children[i].FullPath));
            }
        }

        /// <summary>Waits until the row is no longer worked on and each child is done; gives the children by name.</summary>
        private List<PdfFile> Done(int row)
        {
            _app.WaitFor(f =>
            {
                var r = _app.Rows[row];
                return r.Status != "uploading" && r.InnerFiles?.Count > 0 && r.InnerFiles.All(c => c.Status == "Finished" || c.Status?.StartsWith("Error") == true);
            }, "the results of row " + row);
            return _app.Rows[row].InnerFiles.OrderBy(c => c.Name).ToList();
        }
    }
}
