using System.Drawing;

namespace Valbetra.App.Properties
{
    /// <summary>
    /// The bitmaps the app shows. The art is not in the repository, so each is a blank
    /// (transparent) 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Running { get; } = Blank();
        internal static Bitmap Stopped { get; } = Blank();
        internal static Bitmap _checked { get; } = Blank();
        internal static Bitmap upload__1_ { get; } = Blank();
        internal static Bitmap cancel_icon { get; } = Blank();

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
