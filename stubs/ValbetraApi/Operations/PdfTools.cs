// Stand-in for the Valbetra API server: what the document operations share. PDFs are read and
// written with PDFsharp; text is drawn with a TrueType font found on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WelvoTec;

namespace ValbetraApi.Operations
{
    /// <summary>Bad input: the operation is refused with this message.</summary>
    public sealed class OperationException : Exception
    {
        public OperationException(string message) : base(message) { }
    }

    internal static class PdfTools
    {
        public static PdfDocument Open(Document doc, PdfDocumentOpenMode mode = PdfDocumentOpenMode.Import)
        {
            var data = Data(doc);
            var head = System.Text.Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 1024));
            if (!head.Contains("%PDF-"))
                throw new OperationException($"'{doc.Name}' is not a PDF document");
            try
            {
                return PdfReader.Open(new MemoryStream(data), mode);
            }
            catch (Exception e)
            {
                throw new OperationException($"'{doc.Name}' is not a readable PDF document: {e.Message}");
            }
        }

        public static byte[] Data(Document doc)
        {
            if (doc?.DocData == null || doc.DocData.Length == 0)
                throw new OperationException($"The document '{doc?.Name}' holds no data");
            return doc.DocData;
        }

        public static byte[] Save(PdfDocument pdf)
        {
            pdf.Options.CompressContentStreams = true;
            var ms = new MemoryStream();
            pdf.Save(ms, false);
            return ms.ToArray();
        }

        /// <summary>A PDF result: a new id (callers parse it as a Guid), the source name with ".pdf"
        /// and a suffix, and the page count the app reads.</summary>
        public static Document Result(Document source, byte[] pdf, int pageCount, string suffix = "")
        {
            return new Document
            {
                DocumentId = Guid.NewGuid().ToString(),
                Name = BaseName(source) + suffix + ".pdf",
                FileExtension = ".pdf",
                DocData = pdf,
                DocStatus = "Finished",
                DocMetadata = new DocMetadata { PageCount = pageCount },
            };
        }

        public static Document Result(Document source, PdfDocument pdf, string suffix = "")
        {
            var pageCount = pdf.PageCount;
            return Result(source, Save(pdf), pageCount, suffix);
        }

        public static string BaseName(Document doc)
        {
            var name = doc?.Name ?? doc?.FileName;
            if (string.IsNullOrEmpty(name))
                return "document";
            return Path.GetFileNameWithoutExtension(name.Substring(name.LastIndexOf('\\') + 1));
        }

        /// <summary>Checks 1-based page numbers against the page count.</summary>
        public static List<int> Pages(IEnumerable<int> numbers, int pageCount)
        {
            var pages = (numbers ?? Enumerable.Empty<int>()).ToList();
            foreach (var n in pages)
                if (n < 1 || n > pageCount)
                    throw new OperationException($"Page {n} does not exist: the document has {pageCount} page(s)");
            return pages;
        }

        /// <summary>"all" (or nothing) for every page, else numbers and ranges: "1,3-5".</summary>
        public static List<int> Sequence(string sequence, int pageCount)
        {
            if (string.IsNullOrWhiteSpace(sequence) || sequence.Trim().Equals("all", StringComparison.OrdinalIgnoreCase))
                return Enumerable.Range(1, pageCount).ToList();
            var pages = new List<int>();
            foreach (var part in sequence.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var ends = part.Split('-');
                if (ends.Length > 2 || !int.TryParse(ends[0].Trim(), out var from))
                    throw new OperationException($"'{part.Trim()}' is not a page number or range");
                var to = from;
                if (ends.Length == 2 && !int.TryParse(ends[1].Trim(), out to))
                    throw new OperationException($"'{part.Trim()}' is not a page number or range");
                for (var n = from; n <= to; n++)
                    pages.Add(n);
            }
            return Pages(pages.Distinct(), pageCount);
        }

        /// <summary>A new PDF holding the given 1-based pages of a document opened for import.</summary>
        public static PdfDocument Copy(PdfDocument source, IEnumerable<int> pages)
        {
            var target = new PdfDocument();
            foreach (var n in pages)
                target.AddPage(source.Pages[n - 1]);
            return target;
        }

        public static void UseSystemFonts()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new SystemFontResolver();
        }
    }

    /// <summary>PDFsharp draws text only with font files it is given: this takes a sans-serif
    /// TrueType font of the machine (DejaVu Sans comes with fontconfig on Debian, Arial on Windows).</summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        private static readonly string[] Regular = { "DejaVuSans.ttf", "LiberationSans-Regular.ttf", "FreeSans.ttf", "arial.ttf" };
        private static readonly string[] Bold = { "DejaVuSans-Bold.ttf", "LiberationSans-Bold.ttf", "FreeSansBold.ttf", "arialbd.ttf" };
        private readonly Lazy<List<string>> files = new Lazy<List<string>>(FindFonts);

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var wanted = bold ? Bold.Concat(Regular) : Regular;
            var file = wanted.Select(w => files.Value.FirstOrDefault(f => Path.GetFileName(f).Equals(w, StringComparison.OrdinalIgnoreCase)))
                .FirstOrDefault(f => f != null) ?? files.Value.FirstOrDefault();
            if (file == null)
                throw new OperationException("No TrueType font was found on the server to draw text with");
            return new FontResolverInfo(file);
        }

        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName);

        private static List<string> FindFonts()
        {
            var dirs = new[]
            {
                "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"),
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
            };
            return dirs.Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
                .SelectMany(d => Directory.EnumerateFiles(d, "*.ttf", SearchOption.AllDirectories))
                .OrderBy(f => f, StringComparer.Ordinal).ToList();
        }
    }
}
