// Stand-in for Telerik UI for WinForms (not served here): the waiting bar. While waiting it
// draws a turning ring of segments, centred over the AssociatedControl when one is set.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Empty in this stub, unlike Telerik UI for WinForms, where this element draws the segmented
    /// ring indicator; here RadWaitingBar draws its own ring in OnPaint, whatever WaitingStyle and
    /// WaitingIndicators hold.
    /// </summary>
    public class SegmentedRingWaitingBarIndicatorElement : RadElement { }

    public class RadWaitingBar : RadControl
    {
        private const int Segments = 8;
        private readonly Timer timer = new Timer();
        private int step;
        private Point restingLocation;

        public RadWaitingBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            timer.Tick += (s, e) => { step = (step + 1) % Segments; Invalidate(); };
            WaitingSpeed = 90;
        }

        public Control AssociatedControl { get; set; }

        public RadElementCollection WaitingIndicators => RootElement.Children;

        public WaitingBarStyles WaitingStyle { get; set; } = WaitingBarStyles.Indeterminate;

        /// <summary>0 (slowest) to 100 (fastest).</summary>
        public int WaitingSpeed
        {
            get => 100 - timer.Interval / 5;
            set => timer.Interval = Math.Max(1, (100 - Math.Max(0, Math.Min(100, value))) * 5 + 1);
        }

        private bool IsWaiting => timer.Enabled;

        public void StartWaiting()
        {
            if (IsWaiting)
                return;
            restingLocation = Location;
            if (AssociatedControl != null && Parent != null && AssociatedControl.IsHandleCreated && Parent.IsHandleCreated)
            {
                Point centre = AssociatedControl.PointToScreen(new Point(AssociatedControl.Width / 2, AssociatedControl.Height / 2));
                Point inParent = Parent.PointToClient(centre);
                Location = new Point(inParent.X - Width / 2, inParent.Y - Height / 2);
            }
            BringToFront();
            timer.Start();
            Invalidate();
        }

        public void StopWaiting()
        {
            if (!IsWaiting)
                return;
            timer.Stop();
            Location = restingLocation;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsWaiting)
                return;
            int size = Math.Min(Width, Height) - 4;
            var ring = new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
            using (var pen = new Pen(ForeColor == Color.Empty ? Color.SteelBlue : ForeColor, Math.Max(2, size / 8)))
            {
                for (int i = 0; i < Segments; i++)
                {
                    pen.Color = Color.FromArgb(40 + 215 * ((i + Segments - step) % Segments) / Segments, pen.Color);
                    e.Graphics.DrawArc(pen, ring, i * 360f / Segments, 360f / Segments - 8);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
