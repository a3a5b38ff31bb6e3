using System;
using System.Collections.Generic;

namespace PdfApp.Model
{
    /// <summary>
    /// One row of the document grid: a source file or a result, with its progress.
    /// </summary>
    public class PdfFile
    {
        public Guid JobId { get; set; }
        public Guid DocumentId { get; set; }
        public string FullPath { get; set; }
        public string Name { get; set; }
        public string Action { get; set; }
        public string Status { get; set; }
        public int PageNr { get; set; }
        /// <summary>
        /// Size in bytes.
        /// </summary>
        public int Size { get; set; }
        public int UploadPercent { get; set; }
        public List<PdfFile> InnerFiles { get; set; }
        public PdfFile Parent { get; set; }
        public PdfFile ReferedFile { get; set; }

        /// <summary>
        /// Page count for the grid; empty while it is not known.
        /// </summary>
        public string PageNrStr
        {
            get { return PageNr > 0 ? PageNr.ToString() : string.Empty; }
        }

        /// <summary>
        /// Size for the grid, e.g. "512 B", "12.3 KB", "4.5 MB"; empty while it is not known.
        /// </summary>
        public string SizeStr
        {
            get
            {
                if (Size <= 0)
                    return string.Empty;
                if (Size < 1024)
                    return Size + " B";
                if (Size < 1024 * 1024)
                    return (Size / 1024.0).ToString("0.#") + " KB";
                return (Size / (1024.0 * 1024.0)).ToString("0.#") + " MB";
            }
        }
    }
}
