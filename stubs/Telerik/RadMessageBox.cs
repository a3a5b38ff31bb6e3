// Stand-in for Telerik UI for WinForms (not served here): RadMessageBox and the enums of the
// part-1 controls. The message box is the WinForms MessageBox; "&&" in a text shows as "&".
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadDropDownStyle { DropDown, DropDownList }

    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    public static class RadMessageBox
    {
        public static string ThemeName { get; set; } = "";

        public static DialogResult Show(string text)
            => Show(null, text, "", MessageBoxButtons.OK, RadMessageIcon.None);

        public static DialogResult Show(IWin32Window parent, string text)
            => Show(parent, text, "", MessageBoxButtons.OK, RadMessageIcon.None);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            // Unlike Telerik's RadMessageBox, which shows its own themed dialog, this stub passes
            // every call to the standard WinForms MessageBox.
            text = (text ?? "").Replace("&&", "&");
            caption = (caption ?? "").Replace("&&", "&");
            return parent == null
                ? MessageBox.Show(text, caption, buttons, ToMessageBoxIcon(icon))
                : MessageBox.Show(parent, text, caption, buttons, ToMessageBoxIcon(icon));
        }

        private static MessageBoxIcon ToMessageBoxIcon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return MessageBoxIcon.Information;
                case RadMessageIcon.Question: return MessageBoxIcon.Question;
                case RadMessageIcon.Exclamation: return MessageBoxIcon.Warning;
                case RadMessageIcon.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.None;
            }
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }

    public enum WaitingBarStyles { Indeterminate, Throbber, Dash, LineRing, SegmentedRing, DotsRing, DotsLine, DotsSpinner, DotsFading }
}
