// Stand-in for the Valbetra API server: optimize, merge, extract, split and stamp, done with PDFsharp.
// Optimize recompresses the streams and drops unused objects; it does not downsample images or subset fonts.
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WelvoTec;

namespace ValbetraApi.Operations
{
    internal static class PdfOperations
    {
        /// <summary>Re-saves the PDF with every stream compressed; PDFsharp drops the objects nothing
        /// refers to. A result larger than the input gives the input back.</summary>
        public static Document Optimize(Document doc, OptimizeAction action)
        {
            action = action ?? new OptimizeAction();
            var pdf = PdfTools.Open(doc, PdfDocumentOpenMode.Modify);
            var strong = action.UseProfile
                ? action.Profile != OptimizeActionProfile.print && action.Profile != OptimizeActionProfile.OptimizeAction_Print
                : action.OptimizeResources.GetValueOrDefault() || action.RemoveRedundantObjects.GetValueOrDefault();
            pdf.Options.FlateEncodeMode = strong ? PdfFlateEncodeMode.BestCompression : PdfFlateEncodeMode.Default;
            pdf.Options.EnableCcittCompressionForBilevelImages = strong;
            // PDFsharp compresses only what it writes itself: the streams read unfiltered are zipped here.
            foreach (var dict in pdf.Internals.GetAllObjects().OfType<PdfDictionary>())
                if (dict.Stream != null && !dict.Stream.IsFiltered())
                    dict.Stream.Zip();
            var pageCount = pdf.PageCount;
            var data = PdfTools.Save(pdf);
            if (data.Length > doc.DocData.Length)
                data = doc.DocData;
            return PdfTools.Result(doc, data, pageCount);
        }

        public static Document Merge(ICollection<Document> docs)
        {
            if (docs == null || docs.Count == 0)
                throw new OperationException("No documents to merge");
            var target = new PdfDocument();
            foreach (var doc in docs)
            {
                var source = PdfTools.Open(doc);
                foreach (var page in source.Pages)
                    target.AddPage(page);
            }
            return PdfTools.Result(docs.First(), target, "_merged");
        }

        public static Document Extract(Document doc, ExtractAction action)
        {
            var source = PdfTools.Open(doc);
            var pages = PdfTools.Pages(action?.ExtractPages, source.PageCount);
            if (pages.Count == 0)
                throw new OperationException("No pages to extract");
            return PdfTools.Result(doc, PdfTools.Copy(source, pages), "_extract");
        }

        /// <summary>Splits after page N, every N pages, or after each page of a sequence.</summary>
        public static HashSet<Document> Split(Document doc, SplitAction action)
        {
            var source = PdfTools.Open(doc);
            var count = source.PageCount;
            List<int> cuts;
            if (action?.SplitAfterPage != null)
                cuts = PdfTools.Pages(new[] { action.SplitAfterPage.Value }, count);
            else if (action?.RecurringSplitAfterPage != null)
            {
                if (action.RecurringSplitAfterPage.Value < 1)
                    throw new OperationException("Split every N pages needs N of 1 or more");
                cuts = Enumerable.Range(1, count).Where(n => n % action.RecurringSplitAfterPage.Value == 0).ToList();
            }
            else if (action?.SplitSequence != null && action.SplitSequence.Count > 0)
                cuts = PdfTools.Pages(action.SplitSequence, count);
            else
                throw new OperationException("No split point given");

            var result = new HashSet<Document>();
            var start = 1;
            foreach (var cut in cuts.Append(count).Distinct().OrderBy(n => n))
            {
                if (cut < start)
                    continue;
                result.Add(PdfTools.Result(doc, PdfTools.Copy(source, Enumerable.Range(start, cut - start + 1)), "_" + (result.Count + 1)));
                start = cut + 1;
            }
            return result;
        }

        public static Document Stamp(Document doc, StampAction action)
        {
            var text = action?.Text?.Value;
            if (string.IsNullOrEmpty(text))
                throw new OperationException("The stamp has no text");
            var pdf = PdfTools.Open(doc, PdfDocumentOpenMode.Modify);
            var pages = PdfTools.Sequence(action.PageSequence, pdf.PageCount);
            var size = (double?)action.Text.Size ?? 0;
            if (size <= 0)
                size = 24;
            var alpha = (double?)action.Alpha ?? 1;
            if (alpha <= 0 || alpha > 1)
                alpha = 1;
            var font = new XFont("Arial", size, XFontStyleEx.Bold);
            var brush = new XSolidBrush(XColor.FromArgb((int)Math.Round(alpha * 255), 200, 0, 0));
            var alignX = action.AlignX?.ToString() ?? action.Text.AlignX?.ToString() ?? "Center";
            var alignY = action.AlignY?.ToString() ?? action.Text.AlignY?.ToString() ?? "Middle";
            const double margin = 20;
            foreach (var n in pages)
            {
                var page = pdf.Pages[n - 1];
                using (var g = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                {
                    var box = g.MeasureString(text, font);
                    var x = alignX == "Left" ? margin + box.Width / 2 : alignX == "Right" ? g.PageSize.Width - margin - box.Width / 2 : g.PageSize.Width / 2;
                    var y = alignY == "Top" ? margin + box.Height / 2 : alignY == "Bottom" ? g.PageSize.Height - margin - box.Height / 2 : g.PageSize.Height / 2;
                    g.TranslateTransform(x, y);
                    g.RotateTransform(-((double?)action.Text.Rotate?.Angle ?? 0));
                    g.DrawString(text, font, brush, 0, 0, XStringFormats.Center);
                }
            }
            return PdfTools.Result(doc, pdf, "_stamped");
        }
    }
}
