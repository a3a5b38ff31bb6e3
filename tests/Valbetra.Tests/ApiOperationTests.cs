using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using WelvoTec;
using Xunit;
using ZXing;
using PdfReader = UglyToad.PdfPig.PdfDocument;

namespace Valbetra.Tests
{
    /// <summary>The document operations of the API stand-in that no app test (AppJobsActionTests) takes, called
    /// through the WelvoTec clients with documents made here; each result is read back.</summary>
    [Collection("ApiServer")]
    public class ApiOperationTests
    {
        private readonly HttpClient _http;

        public ApiOperationTests(ApiServerFixture server)
        {
            _http = server.Client();
        }

        /// <summary>A PDF whose page n reads "Page n"; a page of barcodes also carries a Code 128 barcode.</summary>
        internal static byte[] Pdf(int pageCount, Dictionary<int, string> barcodes = null, int repeat = 1)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            for (var n = 1; n <= pageCount; n++)
            {
                var content = new StringBuilder();
                for (var i = 0; i < repeat; i++)
                    content.Append("BT /F1 24 Tf 72 700 Td (Page " + n + ") Tj ET\n");
                if (barcodes != null && barcodes.TryGetValue(n, out var code))
                {
                    var bars = new MultiFormatWriter().encode(code, BarcodeFormat.CODE_128, 0, 0);
                    for (var x = 0; x < bars.Width; x++)
                        if (bars[x, 0])
                            content.Append(72 + x * 2 + " 400 2 80 re\n");
                    content.Append("f\n");
                }
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + pageCount + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1 + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10") + " 00000 n \n"));
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static Document Doc(byte[] data, string name = "test.pdf")
        {
            return new Document { DocumentId = Guid.NewGuid().ToString(), Name = name, DocData = data };
        }

        /// <summary>The text of each page.</summary>
        private static List<string> Pages(byte[] pdf)
        {
            using (var reader = PdfReader.Open(pdf))
                return reader.GetPages().Select(p => p.Text).ToList();
        }

        [Fact]
        public async Task ConvertToPdfMakesAPageOfAnImageAndPagesOfText()
        {
            // A 40 x 20 bitmap, 24 bits, all white.
            var bmp = new byte[54 + 40 * 20 * 3];
            Encoding.ASCII.GetBytes("BM").CopyTo(bmp, 0);
            BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
            BitConverter.GetBytes(54).CopyTo(bmp, 10);
            BitConverter.GetBytes(40).CopyTo(bmp, 14);
            BitConverter.GetBytes(40).CopyTo(bmp, 18);
            BitConverter.GetBytes(20).CopyTo(bmp, 22);
            BitConverter.GetBytes((short)1).CopyTo(bmp, 26);
            BitConverter.GetBytes((short)24).CopyTo(bmp, 28);
            for (var i = 54; i < bmp.Length; i++)
                bmp[i] = 255;
            var client = new ConvertClient(_http);

            var image = await client.ConvertToPdfAsync(new ConvertToPdf { Document = Doc(bmp, "white.bmp"), ConvertToPdfAction = new ConvertToPdfAction() });
            var text = await client.ConvertToPdfAsync(new ConvertToPdf { Document = Doc(Encoding.UTF8.GetBytes("First line\nSecond line"), "notes.txt") });

            using (var reader = PdfReader.Open(image.Document.DocData))
            {
                Assert.Equal(1, reader.NumberOfPages);
                Assert.Equal(30, reader.GetPage(1).Width);
                Assert.Single(reader.GetPage(1).GetImages());
            }
            Assert.Contains("Second line", Pages(text.Document.DocData).Single());
        }

        [Fact]
        public async Task SplitCutsAfterAPageEveryNPagesOrAfterEachPageOfASequence()
        {
            var client = new SplitClient(_http);
            async Task<int[]> Split(SplitAction action) =>
                (await client.SplitAsync(new Split { Document = Doc(Pdf(5)), SplitAction = action })).Documents.Select(d => Pages(d.DocData).Count).ToArray();

            Assert.Equal(new[] { 2, 3 }, await Split(new SplitAction { SplitAfterPage = 2 }));
            Assert.Equal(new[] { 2, 2, 1 }, await Split(new SplitAction { RecurringSplitAfterPage = 2 }));
            Assert.Equal(new[] { 1, 3, 1 }, await Split(new SplitAction { SplitSequence = new HashSet<int> { 4, 1 } }));
        }

        [Fact]
        public async Task BadInputIsRefusedWithAMessage()
        {
            var notPdf = await Assert.ThrowsAsync<ValbetraApiException<ValbetraException>>(
                () => new OptimizeClient(_http).OptimizeAsync(new Optimize { Document = Doc(Encoding.ASCII.GetBytes("plain text"), "notes.pdf") }));
            var noPage = await Assert.ThrowsAsync<ValbetraApiException<ValbetraException>>(
                () => new ExtractClient(_http).ExtractAsync(new Extract { Document = Doc(Pdf(2)), ExtractAction = new ExtractAction { ExtractPages = new HashSet<int> { 3 } } }));
            var notConvertible = await Assert.ThrowsAsync<ValbetraApiException<ValbetraException>>(
                () => new ConvertClient(_http).ConvertToPdfAsync(new ConvertToPdf { Document = Doc(new byte[] { 0x50, 0x4B, 3, 4, 0, 0 }, "letter.docx") }));

            Assert.Equal("'notes.pdf' is not a PDF document", notPdf.Result.ErrorMessage);
            Assert.Equal("Page 3 does not exist: the document has 2 page(s)", noPage.Result.ErrorMessage);
            Assert.StartsWith("'letter.docx' cannot be converted to PDF", notConvertible.Result.ErrorMessage);
        }
    }
}
