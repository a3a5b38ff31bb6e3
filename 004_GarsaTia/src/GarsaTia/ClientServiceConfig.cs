/*
 * Holds a client's folder paths, API credentials, endpoint, token and cancellation token; setters
 * marked internal are settable only within this assembly.
 */
namespace GarsaTia
{
    public class ClientServiceConfig
    {
        public string FolderUpLoadLocation { get; set; }
        public string FolderDownloadLocation { get; internal set; }
        public string ApiClientId { get; internal set; }
        public string ApiSecret { get; internal set; }
        public string ApiUri { get; internal set; }
        public System.Threading.CancellationToken CancellationToken { get; set; }

        public string ApiToken { get; set; }
    }
}
