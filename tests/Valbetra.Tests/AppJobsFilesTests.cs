using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PdfApp;
using Telerik.WinControls.UI;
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
    }
}
