namespace PdfApp
{
    /// <summary>
    /// The client settings kept as JSON in %TEMP%\ValbeTra\clientsettings.json.
    /// </summary>
    public class ValbetraSettings
    {
        public string ApiToken { get; set; }
        public string ApiUri { get; set; }
        public string AppPath { get; set; }
        public string ValbetraVersion { get; set; }
    }
}
