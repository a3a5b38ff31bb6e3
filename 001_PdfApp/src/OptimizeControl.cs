using System.Drawing;

namespace PdfApp
{
    /// <summary>
    /// The optimize settings on the ribbon and in a job flow step's dialog. It is the settings
    /// page with the same logic, cut to the ribbon's size, so only its settings panel shows. Its
    /// check boxes take the cb* names that ActionForm reads them by.
    /// </summary>
    public class OptimizeControl : AdvOptimizeControl
    {
        public OptimizeControl(ActionForm actionForm) : base(actionForm)
        {
            foreach (string setting in new[] { "UseProfile", "SubsetFonts", "RemoveReduantObjects", "OptimizeResources", "MergeEmbeddedFonts" })
                Controls.Find("chk" + setting, true)[0].Name = "cb" + setting;
            Name = "OptimizeControl";
            Size = new Size(780, 106);
        }
    }
}
