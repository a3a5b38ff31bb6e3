// Stand-in for Telerik UI for WinForms (not served here): context menus, menu items, the status
// strip with its label and button elements, and the desktop alert. Items are RadItems; each
// menu or strip shows them through WinForms tool strip items that follow the RadItem's values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Builds the WinForms tool strip item that shows a RadItem and keeps it in step.</summary>
    internal static class ToolStripMirror
    {
        public static ToolStripItem Create(RadItem item, bool statusStrip)
        {
            ToolStripItem shown;
            if (item is RadMenuItem menuItem)
            {
                var dropDownItem = new ToolStripMenuItem();
                foreach (RadItem child in menuItem.Items)
                    dropDownItem.DropDownItems.Add(Create(child, false));
                shown = dropDownItem;
            }
            else if (item is RadButtonElement && statusStrip)
                shown = new ToolStripButton();
            else
                shown = statusStrip ? new ToolStripStatusLabel() : (ToolStripItem)new ToolStripLabel();

            shown.Name = item.Name;
            Apply(item, shown);
            shown.Click += (s, e) => item.PerformClick();
            shown.MouseHover += (s, e) => item.OnMouseHover(e);
            shown.MouseLeave += (s, e) => item.OnMouseLeave(e);
            PropertyChangedEventHandler changed = (s, e) => Run(shown, () => Apply(item, shown));
            item.PropertyChanged += changed;
            shown.Disposed += (s, e) => item.PropertyChanged -= changed;
            return shown;
        }

        /// <summary>Replaces the shown items by new ones for the given RadItems.</summary>
        public static void Refill(ToolStripItemCollection shownItems, RadItemOwnerCollection items, bool statusStrip)
        {
            foreach (ToolStripItem old in new System.Collections.ArrayList(shownItems))
                old.Dispose();
            shownItems.Clear();
            foreach (RadItem item in items)
                shownItems.Add(Create(item, statusStrip));
        }

        private static void Apply(RadItem item, ToolStripItem shown)
        {
            shown.Text = item.Text;
            shown.Image = item.Image;
            shown.Enabled = item.Enabled;
            shown.Visible = item.Visibility == ElementVisibility.Visible;
            shown.ToolTipText = item.ToolTipText;
            if (item.GetValue(RadElement.FontProperty) is Font font)
                shown.Font = font;
            if (item.ForeColor != Color.Empty)
                shown.ForeColor = item.ForeColor;
            if (item.BackColor != Color.Empty)
                shown.BackColor = item.BackColor;
        }

        /// <summary>Runs an update on the thread of the strip that shows the item.</summary>
        internal static void Run(ToolStripItem shown, Action update)
        {
            ToolStrip strip = shown.Owner ?? shown.GetCurrentParent();
            if (strip != null && strip.IsHandleCreated && strip.InvokeRequired)
                strip.BeginInvoke(update);
            else
                update();
        }
    }

    public class RadMenuItem : RadItem
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) : base(text) { }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
    }

    /// <summary>The popup of a context menu: a ContextMenuStrip rebuilt from Items each time it opens.</summary>
    public class RadDropDownMenu : ContextMenuStrip
    {
        public RadDropDownMenu()
        {
            // An empty strip does not open, so it is filled once before it is first shown.
            Items.ItemsChanged += (s, e) => { if (!Visible) Rebuild(); };
        }

        public new RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public string ThemeName { get; set; } = "";

        protected override void OnOpening(CancelEventArgs e)
        {
            Rebuild();
            base.OnOpening(e);
        }

        private void Rebuild() => ToolStripMirror.Refill(base.Items, Items, false);
    }

    public class RadContextMenu : Component
    {
        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }

        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();

        public RadItemOwnerCollection Items => DropDown.Items;

        public string ThemeName { get => DropDown.ThemeName; set => DropDown.ThemeName = value; }

        public void Show(Point screenLocation) => DropDown.Show(screenLocation);

        public void Show(Control control, Point location) => DropDown.Show(control, location);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DropDown.Dispose();
            base.Dispose(disposing);
        }
    }

    public class RadLabelElement : RadItem { }

    public class RadButtonElement : RadItem
    {
        public RadButtonElement() { }
        public RadButtonElement(string text) : base(text) { }
    }

    /// <summary>A status strip whose Items are RadItems.</summary>
    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip()
        {
            Items.ItemsChanged += (s, e) => Rebuild();
        }

        public new RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public string ThemeName { get; set; } = "";

        public void BeginInit() { }
        public void EndInit() { }

        private void Rebuild() => ToolStripMirror.Refill(base.Items, Items, true);
    }

    /// <summary>
    /// A small topmost window at the bottom right of the screen showing a caption and a text;
    /// the HTML-like markup of both is shown as plain text. It closes on a click or after ten
    /// seconds.
    /// </summary>
    public class RadDesktopAlert : Component
    {
        private Form window;

        public RadDesktopAlert() { }
        public RadDesktopAlert(IContainer container) { container?.Add(this); }

        public string CaptionText { get; set; } = "";
        public string ContentText { get; set; } = "";
        public string ThemeName { get; set; } = "";

        public void Show()
        {
            Hide();
            window = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                TopMost = true,
                Text = PlainText(CaptionText),
                Size = new Size(329, 120),
            };
            var content = new Label { Dock = DockStyle.Fill, Text = PlainText(ContentText), Padding = new Padding(8) };
            content.Click += (s, e) => Hide();
            window.Controls.Add(content);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            window.Location = new Point(area.Right - window.Width - 8, area.Bottom - window.Height - 8);
            var timer = new Timer { Interval = 10000 };
            timer.Tick += (s, e) => { timer.Dispose(); Hide(); };
            window.FormClosed += (s, e) => timer.Dispose();
            timer.Start();
            window.Show();
        }

        public void Hide()
        {
            Form shown = window;
            window = null;
            if (shown != null && !shown.IsDisposed)
                shown.Close();
        }

        internal static string PlainText(string markup)
        {
            string text = Regex.Replace(markup ?? "", @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(text).Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Hide();
            base.Dispose(disposing);
        }
    }
}
