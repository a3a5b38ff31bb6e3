// Stand-in for the Valbetra API server: convert to PDF. Images (png, jpeg, gif, bmp, tiff) become
// one page each and plain text becomes A4 pages, drawn with PDFsharp; SkiaSharp and
// Sdcb.SimdCodecs.Tiff decode the images. Other formats are refused.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Sdcb.SimdCodecs.Abstractions;
using Sdcb.SimdCodecs.Tiff;
using SkiaSharp;
using WelvoTec;

namespace ValbetraApi.Operations
{
    internal static class ConvertOperations
    {
        public static Document ConvertToPdf(Document doc, ConvertToPdfAction action)
        {
            var data = PdfTools.Data(doc);
            PdfDocument pdf;
            if (Starts(data, "%PDF-"))
                pdf = PdfTools.Open(doc, PdfDocumentOpenMode.Modify);
            else if (Starts(data, "\xFF\xD8\xFF") || Starts(data, "\x89PNG") || Starts(data, "GIF8") || Starts(data, "BM")
                || Starts(data, "II*\0") || Starts(data, "MM\0*"))
                pdf = FromImage(doc, data);
            else if (TryText(data, out var text))
                pdf = FromText(text);
            else
                throw new OperationException($"'{doc.Name}' cannot be converted to PDF: only images (png, jpeg, gif, bmp, tiff) and plain text can");
            var conformance = action?.PdfConformance;
            if (conformance != null && conformance != ConvertToPdfActionPdfConformance.Pdf17)
                pdf.SetPdfA();
            return PdfTools.Result(doc, pdf);
        }

        private static bool Starts(byte[] data, string magic)
        {
            return data.Length >= magic.Length && magic.Select((c, i) => data[i] == (byte)c).All(b => b);
        }

        private static PdfDocument FromImage(Document doc, byte[] data)
        {
            XImage image;
            if (Starts(data, "\xFF\xD8\xFF"))
                image = XImage.FromStream(new MemoryStream(data));
            else
            {
                using var bitmap = Decode(doc, data);
                using var rgba = bitmap.Copy(SKColorType.Rgba8888);
                image = XImage.FromStream(new MemoryStream(SKImage.FromBitmap(rgba).Encode(SKEncodedImageFormat.Png, 100).ToArray()));
            }
            var pdf = new PdfDocument();
            var page = pdf.AddPage();
            // Pixels at 96 per inch, as the image would show on screen.
            page.Width = XUnit.FromPoint(image.PixelWidth * 0.75);
            page.Height = XUnit.FromPoint(image.PixelHeight * 0.75);
            using (var g = XGraphics.FromPdfPage(page))
                g.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
            return pdf;
        }

        private static SKBitmap Decode(Document doc, byte[] data)
        {
            SKBitmap bitmap;
            if (!Starts(data, "II*\0") && !Starts(data, "MM\0*"))
                return SKBitmap.Decode(data) ?? throw new OperationException($"'{doc.Name}' is not a readable image");
            if (!TiffImageDecoder.TryReadInfo(data, out var info))
                throw new OperationException($"'{doc.Name}' is not a readable image");
            var pixels = new byte[info.Width * info.Height * 4];
            if (!TiffImageDecoder.TryDecodeInto(data, pixels, info.Width * 4, PixelFormat.Rgba32))
                throw new OperationException($"'{doc.Name}' is not a readable image");
            bitmap = new SKBitmap(new SKImageInfo(info.Width, info.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul));
            Marshal.Copy(pixels, 0, bitmap.GetPixels(), pixels.Length);
            return bitmap;
        }

        /// <summary>Plain text: valid UTF-8 with no control characters but tabs, line and page breaks.</summary>
        private static bool TryText(byte[] data, out string text)
        {
            text = null;
            try
            {
                text = new UTF8Encoding(false, true).GetString(data).TrimStart('\uFEFF');
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
            return !text.Any(c => char.IsControl(c) && c != '\t' && c != '\r' && c != '\n' && c != '\f');
        }

        private static PdfDocument FromText(string text)
        {
            var pdf = new PdfDocument();
            var font = new XFont("Arial", 10);
            const double margin = 50, lineHeight = 13;
            XGraphics g = null;
            double y = 0, width = 0;
            foreach (var line in text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\t", "    ").Split('\n'))
            {
                var rest = line;
                do
                {
                    if (g == null || y + lineHeight > g.PageSize.Height - margin || rest.StartsWith("\f"))
                    {
                        g?.Dispose();
                        g = XGraphics.FromPdfPage(pdf.AddPage());
                        y = margin;
                        width = g.PageSize.Width - 2 * margin;
                        rest = rest.TrimStart('\f');
                    }
                    var n = rest.Length;
                    while (n > 1 && g.MeasureString(rest.Substring(0, n), font).Width > width)
                        n = rest.LastIndexOf(' ', n - 1) > 0 ? rest.LastIndexOf(' ', n - 1) : n - 1;
                    if (n > 0)
                        g.DrawString(rest.Substring(0, n), font, XBrushes.Black, margin, y, XStringFormats.TopLeft);
                    y += lineHeight;
                    rest = rest.Substring(n).TrimStart(' ');
                }
                while (rest.Length > 0);
            }
            g?.Dispose();
            return pdf;
        }
    }
}
