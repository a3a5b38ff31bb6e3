namespace PdfApp
{
    /// <summary>
    /// Why a dropped file was refused for an action.
    /// </summary>
    public enum InValidFileType
    {
        InValidPdf,
        InValidDocument
    }
}
