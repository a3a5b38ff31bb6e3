/*
 * Drops sample files, runs each ribbon action on the selected row and checks the results that
 * appear as its child rows in the temp folder; further tests cover a merge from the grid menu and
 * errors the server refuses with. Content turns a result file into a comparable string. Actions
 * gives, per tab, the file to drop, the settings to set on the UI thread first and the expected
 * text of each result. Done waits for the row's children and sorts them by name so they line up
 * with that list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PdfApp;
using PdfApp.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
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
            // The extension picks the check: a PDF gives its page count and page texts, a text
            // file its text, and anything else only its extension, so images are checked by type
            // alone.
            switch (Path.GetExtension(path))
            {
                case ".pdf":
                    // For a 3-page file with the texts Page 1 to Page 3 this gives "3: Page 1|Page
                    // 2|Page 3"; " PDF/A" is appended when the raw file contains the pdfaid:part
                    // marker.
                    using (var pdf = PdfReader.Open(path))
                        return pdf.NumberOfPages + ": " + string.Join("|", pdf.GetPages().Select(p => p.Text))
                            + (File.ReadAllText(path).Contains("pdfaid:part") ? " PDF/A" : "");
                case ".txt":
                    // Carriage returns are dropped so the expected text can be written with line
                    // feeds alone.
                    return File.ReadAllText(path).Replace("\r", "");
                default:
                    return Path.GetExtension(path);
            }
        }

        /// <summary>
        /// Each entry holds a ribbon tab, the file dropped from the test's files, a setup run on
        /// the UI thread before the tab is clicked, and one expected substring per result in name
        /// order. For Split, SplitAfterPage 2 on five.pdf expects parts of 2 and 3 pages. For
        /// SplitByBarcode, barcode.pdf has SEP-1 on page 3, which starts with SEP and is removed,
        /// so the parts expected are pages 1-2 and page 4. The job flow extracts pages 2 and 3 and
        /// stamps FLOW on each.
        /// </summary>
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
            { "ribbonTabSplitByBarcode", "barcode.pdf", f => WorkingSet.Instance.SplitByBarcodeAction = new SplitByBarcodeAction { BarcodeFilter = SplitByBarcodeActionBarcodeFilter.StartsWith, BarcodeType = SplitByBarcodeActionBarcodeType.All, BarcodeString = "SEP", SplitBarcodePage = SplitByBarcodeActionSplitBarcodePage.Remove }, new[] { "2: Page 1|Page 2", "1: Page 4" } },
            // The Swiss QR bill tab is offered to a CH customer (the seed account's).
            { "ribbonTabSwissQRBill", "report.pdf", f => { Assert.Equal(ElementVisibility.Visible, AppFixture.Field<RadPageViewPage>(f, "radPageViewSwissQRBill").Item.Visibility); WorkingSet.Instance.SwissQrCreatorAction = Bill(); }, new[] { "4: Page 1|Page 2|Page 3|Receipt" } },
            { "ribbonTabJobFlow", "report.pdf", f => WorkingSet.Instance.JobFlowAction.Id = ExtractThenStamp(), new[] { "2: Page 2FLOW|Page 3FLOW" } },
        };

        /// <summary>
        /// A complete bill in English with a QRR reference; with SwissQrOnPdfRequired set, the
        /// expected result is the three pages plus a fourth page with the receipt.
        /// </summary>
        private static SwissQrCreatorAction Bill() => new SwissQrCreatorAction
        {
            LanguageType = SwissQrCreatorActionLanguageType.English,
            SwissQrOnPdfRequired = true,
            BillingData = new BillingData
            {
                Iban = "CH4431999123000889012", Cr_AddressType = BillingDataCr_AddressType.S, Cr_Name = "Robert Schneider AG", Cr_StreetOrAddressLine1 = "Rue du Lac",
                Cr_BuildNoOrAddressLine2 = "1268", Cr_PostalCode = "2501", Cr_City = "Biel", Cr_Country = BillingDataCr_Country.CH, Amount = 1949.75, Currency = BillingDataCurrency.CHF,
                ReferenceType = BillingDataReferenceType.QRR, Reference = "210000000003139471430009017",
            },
        };

        /// <summary>A saved job flow that takes pages 2 and 3, then stamps "FLOW" on them.</summary>
        private static Guid ExtractThenStamp()
        {
            var flow = new JobFlow
            {
                JobFlowId = Guid.NewGuid(),
                Name = "extract then stamp",
                ActionFlow = new ActionFlow
                {
                    Actions = new HashSet<ValbetraAction>
                    {
                        new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.Extract, ActionConfig = Newtonsoft.Json.JsonConvert.SerializeObject(new ExtractAction { ExtractPages = new HashSet<int> { 2, 3 } }) },
                        new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.Stamp, ActionConfig = Newtonsoft.Json.JsonConvert.SerializeObject(new StampAction { Text = new Text { Value = "FLOW" }, PageSequence = "all" }) },
                    },
                },
            };
            // Saved through the app's own job client so the running app can find it by id; the
            // theory deletes it after its run.
            WelvoTec.Valbetra.Instance.JobClient.SaveJobFlowAsync(flow).GetAwaiter().GetResult();
            return flow.JobFlowId.Value;
        }

        [Theory]
        [MemberData(nameof(Actions))]
        public void ActionTab_RunsOnTheSelectedRow_ResultsAreChildRowsInTheTempFolder(string tab, string source, Action<MainForm> settings, string[] results)
        {
            // barcode.pdf is a 4-page PDF with SEP-1 on page 3, the page the barcode actions are
            // expected to find.
            var files = new Dictionary<string, byte[]>
            {
                ["report.pdf"] = AppFixture.Pdf(3),
                ["five.pdf"] = AppFixture.Pdf(5),
                ["barcode.pdf"] = AppFixture.Pdf(4, new Dictionary<int, string> { [3] = "SEP-1" }),
                ["notes.txt"] = Encoding.UTF8.GetBytes("First line\nSecond line"),
            };
            // The dropped file becomes the row at the current count, so rows left by earlier tests
            // do not shift the index.
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile(source, files[source]));
            // Settings are applied before the row is selected and the tab clicked, so the action
            // runs with them.
            _app.Ui(settings);
            _app.Select(row);
            _app.ClickTab(tab);

            // Done waits for at least results.Length children, and the count assertion then
            // catches any extra ones.
            var children = Done(row, results.Length);
            Assert.Equal(results.Length, children.Count);
            for (var i = 0; i < results.Length; i++)
            {
                Assert.Equal("Finished", children[i].Status);
                // Each result must lie in the session's temp folder and contain its expected text.
                Assert.StartsWith(WorkingSet.Instance.TempFolder, children[i].FullPath);
                Assert.Contains(results[i], Content(children[i].FullPath));
            }
            // The flow saved for the run goes again, so the account's job flows are as the other tests left them.
            if (tab == "ribbonTabJobFlow")
                WelvoTec.Valbetra.Instance.JobClient.DeleteJobFlowAsync(new JobFlow { JobFlowId = WorkingSet.Instance.JobFlowAction.Id }).Wait();
        }

        [Fact]
        public void MergeOfTwoRowsFromTheGridMenu_GivesARowInTheTempFolder_ThatOpensOnDoubleClick()
        {
            // The double click hands the file to the desktop (Helper.OpenAnyDoc), which Mono cannot do for a
            // document; that it was handed on shows in the app's log.
            var log = new log4net.Appender.MemoryAppender();
            // A memory appender collects the app's log4net messages so that the hand-off to the
            // desktop can be checked.
            log4net.Config.BasicConfigurator.Configure(log);
            // A fresh app has no rows, so the two dropped files are rows 0 and 1 and the merged
            // result is expected as row 2.
            _app.Start();
            _app.Drop(_app.WriteFile("first.pdf", AppFixture.Pdf(2)), _app.WriteFile("second.pdf", AppFixture.Pdf(1)));

            _app.Select(0, 1);
            // The merge runs from the grid's context menu on both selected rows and adds a
            // top-level row rather than a child.
            _app.Ui(f => AppFixture.Field<RadMenuItem>(f, "_menuMerge").PerformClick());
            _app.WaitFor(f => _app.Rows.Count == 3 && _app.Rows[2].Status == "Finished", "the merged row");
            _app.Select(2);
            // The double-click handler is called directly with a left double click on the selected
            // merged row.
            _app.Ui(f => AppFixture.Call(f, "radGridView1_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));

            var merged = _app.Rows[2];
            Assert.Equal("merged.pdf", merged.Name);
            Assert.StartsWith(WorkingSet.Instance.TempFolder, merged.FullPath);
            // first.pdf's two pages come before second.pdf's one, giving "3: Page 1|Page 2|Page
            // 1".
            Assert.Equal("3: Page 1|Page 2|Page 1", Content(merged.FullPath));
            // The logged message has the full path followed by a space, so a longer path with the
            // same beginning does not match.
            _app.WaitFor(f => log.GetEvents().Any(e => e.RenderedMessage.StartsWith("Helper > OpenAnyDoc > filename > " + merged.FullPath + " ")), "the merged file to be opened");
            // Resetting the log configuration stops this appender from collecting other tests'
            // messages.
            log4net.LogManager.ResetConfiguration();
        }

        [Fact]
        public void ARefusalOfTheApi_ShowsOnTheRowAsError()
        {
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile("short.pdf", AppFixture.Pdf(2)), _app.WriteFile("whole.pdf", AppFixture.Pdf(2)));
            // Page 5 of a 2-page file and a split with no split point set are both expected to be
            // refused by the server.
            WorkingSet.Instance.ExtractAction = new ExtractAction { ExtractPages = new HashSet<int> { 5 } };
            WorkingSet.Instance.SplitAction = new SplitAction();

            _app.Select(row);
            _app.ClickTab("ribbonTabExtract");
            _app.Select(row + 1);
            _app.ClickTab("ribbonTabSplit");

            // The Extract refusal is expected on the row's single child and the Split refusal on
            // the row itself; the wait needs both before the exact texts are compared.
            _app.WaitFor(f => _app.Rows[row].InnerFiles?.Single().Status?.StartsWith("Error") == true && _app.Rows[row + 1].Status?.StartsWith("Error") == true, "the errors");
            Assert.Equal("Error: Page 5 does not exist: the document has 2 page(s)", _app.Rows[row].InnerFiles.Single().Status);
            Assert.Equal("Error: No split point given", _app.Rows[row + 1].Status);
        }

        /// <summary>
        /// Waits until the row is no longer worked on and has the given number of children, each done (a worker
        /// adds the results one by one); gives the children by name.
        /// </summary>
        private List<PdfFile> Done(int row, int count)
        {
            _app.WaitFor(f =>
            {
                var r = _app.Rows[row];
                // The wait goes on while the row is still uploading, has too few children, or has
                // a child that is neither Finished nor in error.
                return r.Status != "uploading" && r.InnerFiles?.Count >= count && r.InnerFiles.All(c => c.Status == "Finished" || c.Status?.StartsWith("Error") == true);
            }, "the results of row " + row);
            // Sorting by name lines the children up with the expected results, as with the two
            // parts of a split.
            return _app.Rows[row].InnerFiles.OrderBy(c => c.Name).ToList();
        }
    }
}
