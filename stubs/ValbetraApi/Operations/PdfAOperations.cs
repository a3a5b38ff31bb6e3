// Stand-in for the Valbetra API server: PDF/A and convert from PDF (OCR). No served package converts
// to or validates PDF/A, recognizes text or writes Office files here, so this is a plain stand-in:
// PDF/A marks the PDF as PDF/A with PDFsharp (XMP metadata and an sRGB output intent) without
// converting its content; convert from PDF gives the PDF's own text (read with PdfPig) as a text
// file, or the PDF itself for the searchable-PDF format.
using System.Linq;
using PdfSharp.Pdf.IO;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using WelvoTec;

namespace ValbetraApi.Operations
{
    internal static class PdfAOperations
    {
        public static Document PdfA(Document doc, PdfAAction action)
        {
            var pdf = PdfTools.Open(doc, PdfDocumentOpenMode.Modify);
            pdf.SetPdfA();
            return PdfTools.Result(doc, pdf, "_pdfa");
        }

        public static Document ConvertFromPdf(Document doc, ConvertFromPdfAction action)
        {
            var pdf = PdfTools.Open(doc, PdfDocumentOpenMode.Modify);
            if (action?.OutputFormat == ConvertFromPdfActionOutputFormat.PdfOcr)
                return PdfTools.Result(doc, pdf, "_ocr");
            string text;
            using (var reader = UglyToad.PdfPig.PdfDocument.Open(doc.DocData))
                text = string.Join("\n\n", reader.GetPages().Select(p => ContentOrderTextExtractor.GetText(p)));
            var result = PdfTools.Result(doc, System.Text.Encoding.UTF8.GetBytes(text), pdf.PageCount, "_ocr");
            result.Name = PdfTools.BaseName(doc) + "_ocr.txt";
            result.FileExtension = ".txt";
            return result;
        }
    }
}
