using System.Drawing;

namespace Valbetra.App.Properties
{
    /// <summary>
    /// The bitmaps the app shows. The art is not in the repository, so each is a plain 16x16
    /// coloured dot: green for running and finished, red for stopped and error, blue for uploading.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Running { get; } = Dot(Color.ForestGreen);
        internal static Bitmap Stopped { get; } = Dot(Color.Firebrick);
        internal static Bitmap _checked { get; } = Dot(Color.ForestGreen);
        internal static Bitmap upload__1_ { get; } = Dot(Color.RoyalBlue);
        internal static Bitmap cancel_icon { get; } = Dot(Color.Firebrick);

        private static Bitmap Dot(Color color)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
                g.FillEllipse(brush, 2, 2, 12, 12);
            return bitmap;
        }
    }
}
