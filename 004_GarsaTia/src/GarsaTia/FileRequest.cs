/*
 * Carries a file's original and current names, its bytes and a processed flag.
 */
namespace GarsaTia
{
    public class FileRequest
    {
        public string OriginalFileName { get; set; }
        public string FileName { get; set; }
        public byte[] DocData { get; set; }
        public bool IsProcessed { get; set; }
    }
}
