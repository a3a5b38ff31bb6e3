// Stand-in for the Valbetra API server: create images, one per chosen page. PDFtoImage (PDFium)
// renders the pages; SkiaSharp writes png and jpeg, Sdcb.SimdCodecs gif, bmp and tiff. An svg is
// the rendered png inside an svg image element.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFtoImage;
using Sdcb.SimdCodecs.Abstractions;
using Sdcb.SimdCodecs.Bmp;
using Sdcb.SimdCodecs.Gif;
using Sdcb.SimdCodecs.Tiff;
using SkiaSharp;
using WelvoTec;

namespace ValbetraApi.Operations
{
    internal static class ImageOperations
    {
        public static Document CreateImages(Document doc, ImageAction action)
        {
            action = action ?? new ImageAction();
            var pdf = PdfTools.Open(doc);
            var numbers = action.PageSelection?.PageNrs;
            var pages = numbers != null && numbers.Count > 0 ? PdfTools.Pages(numbers, pdf.PageCount) : Enumerable.Range(1, pdf.PageCount).ToList();
            var format = action.ImageExtension ?? ImageActionImageExtension.Png;
            var dpi = action.Dpi > 0 ? action.Dpi.Value : 150;
            var width = action.WidthPixel > 0 ? action.WidthPixel : action.WidthPoint > 0 ? action.WidthPoint * dpi / 72 : null;
            var result = new Document
            {
                DocumentId = Guid.NewGuid().ToString(),
                Name = doc.Name ?? PdfTools.BaseName(doc) + ".pdf",
                DocMetadata = new DocMetadata { PageCount = pdf.PageCount },
                Pages = new List<Page>(),
            };
            foreach (var n in pages)
            {
                using var bitmap = Render(doc.DocData, n, dpi, width);
                result.Pages.Add(new Page
                {
                    PageId = Guid.NewGuid().ToString(),
                    PageNumber = n,
                    ImageFormat = format.ToString().ToLowerInvariant(),
                    Thumbnail = Encode(bitmap, format, action.ImageQuality > 0 ? action.ImageQuality.Value : 90, dpi),
                });
            }
            return result;
        }

        /// <summary>A 1-based page as a bitmap, at a dpi or scaled to a width in pixels.</summary>
        public static SKBitmap Render(byte[] pdf, int pageNumber, int dpi, int? width = null)
        {
            return Conversion.ToImage(pdf, pageNumber - 1, options: new RenderOptions(Dpi: dpi, Width: width, WithAspectRatio: width != null, BackgroundColor: SKColors.White));
        }

        private static byte[] Encode(SKBitmap bitmap, ImageActionImageExtension format, int quality, int dpi)
        {
            using var rgba = bitmap.Copy(SKColorType.Rgba8888);
            var png = SKImage.FromBitmap(rgba).Encode(SKEncodedImageFormat.Png, 100).ToArray();
            switch (format)
            {
                case ImageActionImageExtension.Jpeg:
                    return SKImage.FromBitmap(rgba).Encode(SKEncodedImageFormat.Jpeg, Math.Min(quality, 100)).ToArray();
                case ImageActionImageExtension.Gif:
                    return GifEncoder.Encode(rgba.Bytes, rgba.Width, rgba.Height, 4);
                case ImageActionImageExtension.Bmp:
                    return BmpEncoder.Encode(rgba.Bytes, rgba.Width, rgba.Height, PixelFormat.Rgba32);
                case ImageActionImageExtension.Tiff:
                    var ms = new MemoryStream();
                    var writer = TiffWriter.Create(ms);
                    writer.AddPngPageAsync(png, dpi).GetAwaiter().GetResult();
                    writer.DisposeAsync().AsTask().GetAwaiter().GetResult();
                    return ms.ToArray();
                case ImageActionImageExtension.Svg:
                    return System.Text.Encoding.UTF8.GetBytes(
                        $"<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{rgba.Width}\" height=\"{rgba.Height}\">" +
                        $"<image width=\"{rgba.Width}\" height=\"{rgba.Height}\" href=\"data:image/png;base64,{Convert.ToBase64String(png)}\"/></svg>");
                default:
                    return png;
            }
        }
    }
}
