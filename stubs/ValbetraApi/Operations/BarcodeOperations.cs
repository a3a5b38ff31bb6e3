// Stand-in for the Valbetra API server: read barcodes and split by barcode. PDFtoImage renders each
// page and ZXing.Net reads the barcodes on it.
using System;
using System.Collections.Generic;
using System.Linq;
using SkiaSharp;
using WelvoTec;
using ZXing;

namespace ValbetraApi.Operations
{
    internal static class BarcodeOperations
    {
        private const int Dpi = 200;

        /// <summary>The barcodes of each page, in page order.</summary>
        public static List<ScanPage> ReadBarcodes(Document doc, ReadBarcodeAction action)
        {
            var formats = action?.BarcodeTypes?.Select(t => Format(t.ToString())).ToList();
            var pages = new List<ScanPage>();
            var count = PdfTools.Open(doc).PageCount;
            for (var n = 1; n <= count; n++)
                pages.Add(new ScanPage { Barcodes = Scan(doc.DocData, n, formats).Select(Barcode).ToList() });
            return pages;
        }

        /// <summary>Starts a new document at each page carrying a matching barcode; that page is
        /// dropped, or kept on the document before or after it.</summary>
        public static HashSet<Document> SplitByBarcode(Document doc, SplitByBarcodeAction action)
        {
            action = action ?? new SplitByBarcodeAction();
            var source = PdfTools.Open(doc);
            var type = action.BarcodeType ?? SplitByBarcodeActionBarcodeType.All;
            var formats = type == SplitByBarcodeActionBarcodeType.All ? null : new List<BarcodeFormat> { Format(type.ToString()) };
            var keep = action.SplitBarcodePage ?? SplitByBarcodeActionSplitBarcodePage.Remove;
            var parts = new List<List<int>> { new List<int>() };
            for (var n = 1; n <= source.PageCount; n++)
            {
                if (!Scan(doc.DocData, n, formats).Any(text => Matches(text, action)))
                    parts.Last().Add(n);
                else if (keep == SplitByBarcodeActionSplitBarcodePage.KeepOnPreviousDocument)
                {
                    parts.Last().Add(n);
                    parts.Add(new List<int>());
                }
                else
                    parts.Add(keep == SplitByBarcodeActionSplitBarcodePage.KeepOnNextDocument ? new List<int> { n } : new List<int>());
            }
            var result = new HashSet<Document>();
            foreach (var part in parts.Where(p => p.Count > 0))
                result.Add(PdfTools.Result(doc, PdfTools.Copy(source, part), "_" + (result.Count + 1)));
            return result;
        }

        private static bool Matches(string text, SplitByBarcodeAction action)
        {
            var wanted = action.BarcodeString ?? "";
            switch (action.BarcodeFilter ?? SplitByBarcodeActionBarcodeFilter.All)
            {
                case SplitByBarcodeActionBarcodeFilter.StartsWith: return text.StartsWith(wanted, StringComparison.Ordinal);
                case SplitByBarcodeActionBarcodeFilter.Equals: return text == wanted;
                case SplitByBarcodeActionBarcodeFilter.Contains: return text.Contains(wanted);
                default: return true;
            }
        }

        public static ScanBarcode Barcode(string text)
        {
            return new ScanBarcode { BarcodeData = System.Text.Encoding.UTF8.GetBytes(text) };
        }

        /// <summary>The texts of the barcodes on a 1-based page; no formats means every format.</summary>
        private static List<string> Scan(byte[] pdf, int pageNumber, List<BarcodeFormat> formats)
        {
            using var bitmap = ImageOperations.Render(pdf, pageNumber, Dpi);
            using var bgra = bitmap.Copy(SKColorType.Bgra8888);
            var reader = new BarcodeReaderGeneric { AutoRotate = true };
            reader.Options.TryHarder = true;
            if (formats != null && formats.Count > 0)
                reader.Options.PossibleFormats = formats;
            var found = reader.DecodeMultiple(new RGBLuminanceSource(bgra.Bytes, bgra.Width, bgra.Height, RGBLuminanceSource.BitmapFormat.BGRA32));
            return found?.Select(r => r.Text).ToList() ?? new List<string>();
        }

        /// <summary>The ZXing format of a barcode type name of the API (Code39, Ean13, QrCode, ...).</summary>
        private static BarcodeFormat Format(string name)
        {
            switch (name)
            {
                case "Code39": return BarcodeFormat.CODE_39;
                case "Code128": return BarcodeFormat.CODE_128;
                case "Ean13": return BarcodeFormat.EAN_13;
                case "Pdf417": return BarcodeFormat.PDF_417;
                case "QrCode": return BarcodeFormat.QR_CODE;
                case "DataMatrix": return BarcodeFormat.DATA_MATRIX;
                default: throw new OperationException($"Barcode type '{name}' cannot be read");
            }
        }
    }
}
