using Telerik.WinControls.UI.Localization;

namespace PdfApp
{
    /// <summary>The texts of the file grid: an empty grid asks for files to be dropped on it.</summary>
    public class MyRadVirtualGridLocalizationProvider : RadVirtualGridLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadVirtualGridStringId.NoDataText:
                    return "Start by Drag & Drop Documents here ...";
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
