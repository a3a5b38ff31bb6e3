/*
 * Checks that Download, with no row selected but a split part left current, offers that part's
 * name in the save dialog. A 2-page file is split after every page into two parts. The second part
 * is made current and then unselected. After the download handler opens the dialog, its combo
 * boxes' texts are read and the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PdfApp;
using Telerik.WinControls.UI;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>Job 4: the grid menu on the results listed under a file.</summary>
    [Collection("App")]
    public class AppJobsGridTests
    {
        private readonly AppFixture _app;

        public AppJobsGridTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void Download_OfTheCurrentPartWithNoRowSelected_OffersThePartsName()
        {
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile("halves.pdf", AppFixture.Pdf(2)));
            WorkingSet.Instance.SplitAction = new SplitAction { RecurringSplitAfterPage = 1 };
            _app.Select(row);
            _app.ClickTab("ribbonTabSplit");
            _app.WaitFor(f => _app.Rows[row].InnerFiles?.Count == 2 && _app.Rows[row].InnerFiles.All(c => c.Status == "Finished"), "the two parts");

            // The second part made current and then unselected (Ctrl+click).
            _app.Ui(f =>
            {
                var grid = AppFixture.Field<RadVirtualGrid>(f, "radGridView1");
                grid.VirtualGridElement.ExpandRow(row);
                // Selecting row 1 in the child view of the expanded row makes the second part
                // current; clearing the selected regions then leaves nothing selected.
                AppFixture.Call(grid.Selection, "Select", 1, 0, grid.MasterViewInfo.GetChildViewInfo(row), false, false);
                grid.Selection.ClearSelectedRegions();
            });
            _app.Later(f => AppFixture.Call(f, "menuDownload_Click", null, EventArgs.Empty));
            var dialog = _app.Window(w => w.GetType().Name == "DialogForm", "the save dialog");
            var names = _app.Ui(f => AppFixture.All(dialog).OfType<ComboBox>().Select(c => c.Text).ToList());
            // The dialog is cancelled before the assertion so it does not stay open.
            _app.Ui(f => AppFixture.All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Cancel").PerformClick());
            Assert.Contains(_app.Rows[row].InnerFiles[1].Name, names);
        }
    }
}
