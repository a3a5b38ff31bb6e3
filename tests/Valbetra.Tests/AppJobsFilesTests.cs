using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PdfApp;
using Telerik.WinControls.UI;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>Job 2: files added by drag and drop or Ctrl+V; a file an action cannot take is refused with the reason.</summary>
    [Collection("App")]
    public class AppJobsFilesTests
    {
        private readonly AppFixture _app;

        public AppJobsFilesTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void DropAndCtrlV_PutRowsWithNameAndSize()
        {
            var dropped = _app.WriteFile("dropped.pdf", AppFixture.Pdf(2));
            var pasted = _app.WriteFile("pasted.txt", Encoding.UTF8.GetBytes("pasted text"));
            // A folder dropped or pasted with the files is left out.
            var folder = Path.GetDirectoryName(dropped);
            var before = _app.Rows.Count;

            _app.Drop(folder, dropped);
            _app.Ui(f =>
            {
                Clipboard.SetFileDropList(new StringCollection { folder, pasted });
                AppFixture.Call(f, "MainForm_KeyUp", f, new KeyEventArgs(Keys.Control | Keys.V));
            });
            // The tray menu's red "Drag And Drop" item only tells how files are added: the selected rows stay.
            _app.Select(before, before + 1);
            _app.Ui(f => AppFixture.Field<RadContextMenu>(f, "iconContextMenu").Items[0].PerformClick());

            var rows = _app.Rows.Skip(before).Select(r => r.Name + " " + r.SizeStr);
            Assert.Equal(new[] { "dropped.pdf " + new System.IO.FileInfo(dropped).Length + " B", "pasted.txt 11 B" }, rows);
        }

        [Fact]
        public void AFileTheActionCannotTake_IsRefusedWithTheReason_TheOthersRun()
        {
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile("letter.pdf", AppFixture.Pdf(1)), _app.WriteFile("memo.txt", Encoding.UTF8.GetBytes("memo")));

            _app.Select(row, row + 1);
            var toPdf = _app.Message(f => _app.ClickTab("ribbonTabConvertToPdf"));
            _app.Select(row, row + 1);
            var pdfA = _app.Message(f => _app.ClickTab("ribbonTabPdfA"));

            Assert.EndsWith("letter.pdf: this document type is not supported", toPdf);
            Assert.EndsWith("memo.txt: not a PDF file", pdfA);
            _app.WaitFor(f => _app.Rows[row].InnerFiles?.Count == 1 && _app.Rows[row + 1].InnerFiles?.Count == 1, "one result each");
        }

        /// <summary>
        /// A double click opens the selected rows (handed to the desktop by Helper.OpenAnyDoc, which shows in the
        /// app's log): the selected parts of a split, each once, past the count of top-level rows; with no row
        /// selected it asks for one.
        /// </summary>
        [Fact]
        public void DoubleClick_OpensTheSelectedPartsOnce_WithoutASelectionAsksForOne()
        {
            var log = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log);
            _app.Start();
            _app.Drop(_app.WriteFile("pages.pdf", AppFixture.Pdf(4)), _app.WriteFile("single.pdf", AppFixture.Pdf(1)));
            WorkingSet.Instance.SplitAction = new SplitAction { RecurringSplitAfterPage = 1 };
            _app.Select(0);
            _app.ClickTab("ribbonTabSplit");
            _app.WaitFor(f => _app.Rows[0].InnerFiles?.Count == 4 && _app.Rows[0].InnerFiles.All(c => c.Status == "Finished"), "the four parts");
            var grid = _app.Ui(f => AppFixture.Field<RadVirtualGrid>(f, "radGridView1"));
            var doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);

            // Parts 3 and 4 of the first row (of two), as a click and a Shift+click on them select them.
            _app.Ui(f =>
            {
                grid.VirtualGridElement.ExpandRow(0);
                AppFixture.Call(grid.Selection, "Select", 2, 0, grid.MasterViewInfo.GetChildViewInfo(0), false, false);
                AppFixture.Call(grid.Selection, "Select", 3, 0, grid.MasterViewInfo.GetChildViewInfo(0), true, false);
                AppFixture.Call(f, "radGridView1_MouseDoubleClick", null, doubleClick);
            });
            var parts = _app.Rows[0].InnerFiles.Skip(2).Select(c => "Helper > OpenAnyDoc > filename > " + c.FullPath + " sync > False");
            Assert.Equal(parts, log.GetEvents().Select(e => e.RenderedMessage).Where(m => m.StartsWith("Helper > OpenAnyDoc")));
            log4net.LogManager.ResetConfiguration();

            // The second row made current and then unselected (Ctrl+click).
            _app.Select(1);
            _app.Ui(f => grid.Selection.ClearSelectedRegions());
            Assert.Equal("Please select files for action", _app.Message(f => AppFixture.Call(f, "radGridView1_MouseDoubleClick", null, doubleClick)));
        }
    }
}
