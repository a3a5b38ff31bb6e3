using System.Drawing;

namespace PdfApp
{
    /// <summary>
    /// The convert-to-PDF settings on the ribbon and in a job flow step's dialog. It is the
    /// settings page with the same logic and child names, cut to the ribbon's size, so only its
    /// settings panel shows.
    /// </summary>
    public class ConvertToPdfControl : AdvConvertToPdfControl
    {
        public ConvertToPdfControl(ActionForm actionForm) : base(actionForm)
        {
            Name = "ConvertToPdfControl";
            Size = new Size(780, 106);
        }
    }
}
