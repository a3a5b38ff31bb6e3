using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WelvoTec;
using Xunit;
using ZXing;
using PdfReader = UglyToad.PdfPig.PdfDocument;

namespace Valbetra.Tests
{
    /// <summary>The document operations of the API stand-in, called through the WelvoTec clients with documents
    /// made here; each result is read back (pages, text, barcode value, image size).</summary>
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
        public async Task OptimizeShrinksAPdfWithRedundantContentAndCountsTheOperation()
        {
            var input = Pdf(2, repeat: 200);

            var res = await new OptimizeClient(_http).OptimizeAsync(new Optimize { Document = Doc(input), OptimizeAction = new OptimizeAction { UseProfile = true, Profile = OptimizeActionProfile.web } });

            Assert.True(res.Document.DocData.Length < input.Length / 4);
            Assert.Equal(2, Pages(res.Document.DocData).Count);
            Assert.Equal(2, res.Document.DocMetadata.PageCount);
            Assert.True(res.SubscriptionUsage.SubCostCurrent > 0);
        }

        [Fact]
        public async Task MergeJoinsThePagesInOrder()
        {
            var res = await new MergeClient(_http).MergeAsync(new Merge { Documents = new HashSet<Document> { Doc(Pdf(2)), Doc(Pdf(1)) } });

            Assert.Equal(new[] { "Page 1", "Page 2", "Page 1" }, Pages(res.Document.DocData));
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
        public async Task PdfAMarksThePdfAsPdfA()
        {
            var res = await new PdfAClient(_http).PdfAAsync(new CreatePdfA { Document = Doc(Pdf(1)), PdfAAction = new PdfAAction() });

            Assert.Contains("pdfaid:part", Encoding.ASCII.GetString(res.Document.DocData));
            Assert.Equal(new[] { "Page 1" }, Pages(res.Document.DocData));
        }

        [Fact]
        public async Task ConvertFromPdfGivesTheTextOfThePdf()
        {
            var res = await new ConvertFromPdfClient(_http).ConvertFromPdfAsync(new ConvertFromPdf
            {
                Document = Doc(Pdf(2)),
                ConvertFromPdfAction = new ConvertFromPdfAction { OutputFormat = ConvertFromPdfActionOutputFormat.TextOcr },
            });

            Assert.EndsWith(".txt", res.Document.Name);
            Assert.Equal("Page 1\n\nPage 2", Encoding.UTF8.GetString(res.Document.DocData).Replace("\r", ""));
        }

        [Fact]
        public async Task ExtractTakesTheChosenPages()
        {
            var res = await new ExtractClient(_http).ExtractAsync(new Extract { Document = Doc(Pdf(4)), ExtractAction = new ExtractAction { ExtractPages = new HashSet<int> { 2, 4 } } });

            Assert.Equal(new[] { "Page 2", "Page 4" }, Pages(res.Document.DocData));
        }

        [Fact]
        public async Task CreateImagesGivesOnePngPerChosenPageAtTheWidthAsked()
        {
            var res = await new ImageClient(_http).CreateImagesAsync(new CreateImages
            {
                Document = Doc(Pdf(3)),
                ImageAction = new ImageAction { ImageExtension = ImageActionImageExtension.Png, WidthPixel = 200, PageSelection = new PageSelection { PageNrs = new HashSet<int> { 1, 3 } } },
            });

            Assert.Equal(new int?[] { 1, 3 }, res.Document.Pages.Select(p => p.PageNumber));
            foreach (var page in res.Document.Pages)
            {
                Assert.Equal("png", page.ImageFormat);
                // The PNG header holds width and height, big-endian, at bytes 16 and 20.
                Assert.Equal(200, (page.Thumbnail[18] << 8) | page.Thumbnail[19]);
                Assert.Equal(258, (page.Thumbnail[22] << 8) | page.Thumbnail[23]);
            }
        }

        [Fact]
        public async Task StampPutsTheTextOnTheChosenPagesOnly()
        {
            var res = await new StampClient(_http).StampAsync(new Stamp
            {
                Document = Doc(Pdf(3)),
                StampAction = new StampAction { Text = new Text { Value = "APPROVED", Size = 30, Rotate = new RotateConfig { Angle = 45 } }, PageSequence = "2-3", Alpha = 0.5 },
            });

            var pages = Pages(res.Document.DocData);
            Assert.DoesNotContain("APPROVED", pages[0]);
            Assert.Contains("APPROVED", pages[1]);
            Assert.Contains("APPROVED", pages[2]);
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
        public async Task ReadBarcodesGivesTheValueOfTheBarcode()
        {
            var res = await new BarcodeClient(_http).ReadBarcodesAsync(new ReadBarcodes
            {
                Document = Doc(Pdf(2, new Dictionary<int, string> { [2] = "VB-4711" })),
                ReadBarcodeAction = new ReadBarcodeAction { BarcodeTypes = new HashSet<BarcodeTypes> { BarcodeTypes.Code128 } },
            });

            Assert.Equal(new[] { "VB-4711" }, res.Barcodes.Select(b => Encoding.UTF8.GetString(b.BarcodeData)));
        }

        [Fact]
        public async Task SplitByBarcodeStartsANewDocumentAtTheBarcodePage()
        {
            var res = await new BarcodeClient(_http).SplitByBarcodeAsync(new SplitByBarcodeReq
            {
                Document = Doc(Pdf(4, new Dictionary<int, string> { [3] = "SEP-1" })),
                SplitByBarcodeAction = new SplitByBarcodeAction
                {
                    BarcodeFilter = SplitByBarcodeActionBarcodeFilter.StartsWith,
                    BarcodeString = "SEP",
                    SplitBarcodePage = SplitByBarcodeActionSplitBarcodePage.Remove,
                },
            });

            Assert.Equal(new[] { "Page 1,Page 2", "Page 4" }, res.SplittedDocuments.Select(d => string.Join(",", Pages(d.DocData))));
        }

        [Fact]
        public async Task SwissQrBillAddsAPageWhoseQrCodeHoldsTheBill()
        {
            var action = new SwissQrCreatorAction { LanguageType = SwissQrCreatorActionLanguageType.English, SwissQrOnPdfRequired = true };
            action.BillingData = new BillingData
            {
                Iban = "CH4431999123000889012",
                Cr_AddressType = BillingDataCr_AddressType.S,
                Cr_Name = "Robert Schneider AG",
                Cr_StreetOrAddressLine1 = "Rue du Lac",
                Cr_BuildNoOrAddressLine2 = "1268",
                Cr_PostalCode = "2501",
                Cr_City = "Biel",
                Cr_Country = BillingDataCr_Country.CH,
                Amount = 1949.75,
                Currency = BillingDataCurrency.CHF,
                ReferenceType = BillingDataReferenceType.QRR,
                Reference = "210000000003139471430009017",
            };

            var bill = await new SwissQRClient(_http).CreateSwissQrBillAsync(new SwissQrCreatorReq { Document = Doc(Pdf(1)), SwissQrCreatorAction = action });
            var qr = await new BarcodeClient(_http).ReadBarcodesAsync(new ReadBarcodes
            {
                Document = Doc(bill.Document.DocData),
                ReadBarcodeAction = new ReadBarcodeAction { BarcodeTypes = new HashSet<BarcodeTypes> { BarcodeTypes.QrCode } },
            });

            Assert.Equal(2, Pages(bill.Document.DocData).Count);
            var lines = Encoding.UTF8.GetString(qr.Barcodes.Single().BarcodeData).Split('\n').Select(l => l.Trim()).ToList();
            Assert.Equal(new[] { "SPC", "0200", "1", "CH4431999123000889012", "S", "Robert Schneider AG" }, lines.Take(6));
            Assert.Contains("1949.75", lines);
            Assert.Contains("210000000003139471430009017", lines);
        }

        [Fact]
        public async Task RunJobFlowRunsTheActionsInOrderOnTheOutputOfTheOneBefore()
        {
            var flow = new ActionFlow
            {
                Actions = new HashSet<ValbetraAction>
                {
                    new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.Stamp, ActionConfig = JsonConvert.SerializeObject(new StampAction { Text = new Text { Value = "FLOW" }, PageSequence = "all" }) },
                    new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.Split, ActionConfig = JsonConvert.SerializeObject(new SplitAction { SplitAfterPage = 1 }) },
                },
            };

            var res = await new JobClient(_http).RunJobFlowAsync(new RunJobFlow { Documents = new HashSet<Document> { Doc(Pdf(3)) }, ActionFlow = flow });

            Assert.Equal(new[] { 1, 2 }, res.Documents.Select(d => Pages(d.DocData).Count));
            Assert.All(res.Documents.SelectMany(d => Pages(d.DocData)), text => Assert.Contains("FLOW", text));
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
