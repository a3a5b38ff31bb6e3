namespace PdfApp
{
    /// <summary>
    /// State of the Windows service "ValbetraService" as sc.exe reports it.
    /// </summary>
    public enum ProcessStatus
    {
        undef,
        Stopped,
        Running,
        NotInstalled
    }
}
