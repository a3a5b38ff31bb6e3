// Stand-in for Telerik UI for WinForms (not served here): RadPageView and its pages, drawn
// plainly as a strip of item buttons beside the selected page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons { None = 0, Scroll = 1, Close = 2, ItemList = 4, All = Scroll | Close | ItemList }

    public enum StripViewAlignment { Top, Bottom, Left, Right }

    /// <summary>The strip of a page view (child 0 of RadPageView): where its item buttons sit.</summary>
    public class RadPageViewStripElement : RadElement
    {
        private StripViewAlignment stripAlignment = StripViewAlignment.Top;

        /// <summary>
        /// This stub only stores these flags and draws no scroll, close or item-list buttons; in
        /// Telerik they choose which of those buttons the strip shows.
        /// </summary>
        public StripViewButtons StripButtons { get; set; } = StripViewButtons.Scroll;

        public StripViewAlignment StripAlignment
        {
            get => stripAlignment;
            set { stripAlignment = value; OnPropertyChanged(nameof(StripAlignment)); }
        }
    }

    /// <summary>The strip item of a page; hiding it hides the page's button.</summary>
    public class RadPageViewItem : RadItem
    {
        internal RadPageViewItem(RadPageViewPage page) { Page = page; }

        public RadPageViewPage Page { get; }
    }

    public class RadPageViewPage : Panel
    {
        public RadPageViewPage()
        {
            Item = new RadPageViewItem(this);
            Item.PropertyChanged += (s, e) => Owner?.UpdateStrip();
        }

        public RadPageViewItem Item { get; }

        public SizeF ItemSize { get; set; }

        public RadPageView Owner => Parent as RadPageView;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Item.Text = Text;
        }
    }

    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView owner;
        private readonly List<RadPageViewPage> pages = new List<RadPageViewPage>();

        internal RadPageViewPageCollection(RadPageView owner) { this.owner = owner; }

        public int Count => pages.Count;
        public RadPageViewPage this[int index] => pages[index];

        public void Add(RadPageViewPage page) => owner.Controls.Add(page);
        public void Remove(RadPageViewPage page) => owner.Controls.Remove(page);
        public bool Contains(RadPageViewPage page) => pages.Contains(page);
        public int IndexOf(RadPageViewPage page) => pages.IndexOf(page);

        internal void AddPage(RadPageViewPage page) { if (!pages.Contains(page)) pages.Add(page); }
        internal void RemovePage(RadPageViewPage page) => pages.Remove(page);

        public IEnumerator<RadPageViewPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    /// <summary>
    /// Pages join by Controls.Add (as the designer adds them) or Pages.Add; only the selected page
    /// shows. A page whose Item is hidden loses its button, and the selection moves off it.
    /// </summary>
    public class RadPageView : RadControl
    {
        private readonly RadPageViewStripElement strip = new RadPageViewStripElement();
        private readonly FlowLayoutPanel stripPanel = new FlowLayoutPanel { WrapContents = false, AutoSize = false };
        private RadPageViewPage selectedPage;

        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(this);
            RootElement.Children.Add(strip);
            strip.PropertyChanged += (s, e) => PerformLayout();
            stripPanel.BackColor = SystemColors.ControlLight;
            Controls.Add(stripPanel);
            Size = new Size(400, 300);
        }

        public RadPageViewPageCollection Pages { get; }

        public RadPageViewPage DefaultPage { get; set; }

        public event EventHandler SelectedPageChanged;

        public RadPageViewPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (value == selectedPage || (value != null && !Pages.Contains(value)))
                    return;
                selectedPage = value;
                foreach (var page in Pages)
                    page.Visible = page == selectedPage;
                UpdateStrip();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RadPageViewPage page)
            {
                Pages.AddPage(page);
                page.Visible = false;
                if (selectedPage == null)
                    SelectedPage = page;
                UpdateStrip();
                PerformLayout();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is RadPageViewPage page)
            {
                Pages.RemovePage(page);
                if (page == selectedPage)
                {
                    selectedPage = null;
                    SelectedPage = FirstShownPage();
                }
                UpdateStrip();
            }
        }

        private RadPageViewPage FirstShownPage()
        {
            foreach (var page in Pages)
                if (page.Item.Visibility == ElementVisibility.Visible)
                    return page;
            return null;
        }

        internal void UpdateStrip()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)UpdateStrip);
                return;
            }
            if (selectedPage != null && selectedPage.Item.Visibility != ElementVisibility.Visible)
                SelectedPage = FirstShownPage();
            var items = new List<RadItem>();
            foreach (var page in Pages)
                items.Add(page.Item);
            ItemButton.Sync(stripPanel, items, selectedPage?.Item, item => SelectedPage = ((RadPageViewItem)item).Page);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var area = ClientRectangle;
            // The strip keeps a fixed size here: 30 pixels high at the top or bottom, and 160
            // pixels wide at the left or right. Telerik instead sizes the strip to fit its items.
            const int across = 30, side = 160;
            switch (strip.StripAlignment)
            {
                case StripViewAlignment.Left:
                    stripPanel.FlowDirection = FlowDirection.TopDown;
                    stripPanel.Bounds = new Rectangle(area.Left, area.Top, side, area.Height);
                    area = Rectangle.FromLTRB(area.Left + side, area.Top, area.Right, area.Bottom);
                    break;
                case StripViewAlignment.Right:
                    stripPanel.FlowDirection = FlowDirection.TopDown;
                    stripPanel.Bounds = new Rectangle(area.Right - side, area.Top, side, area.Height);
                    area = Rectangle.FromLTRB(area.Left, area.Top, area.Right - side, area.Bottom);
                    break;
                case StripViewAlignment.Bottom:
                    stripPanel.FlowDirection = FlowDirection.LeftToRight;
                    stripPanel.Bounds = new Rectangle(area.Left, area.Bottom - across, area.Width, across);
                    area = Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - across);
                    break;
                default:
                    stripPanel.FlowDirection = FlowDirection.LeftToRight;
                    stripPanel.Bounds = new Rectangle(area.Left, area.Top, area.Width, across);
                    area = Rectangle.FromLTRB(area.Left, area.Top + across, area.Right, area.Bottom);
                    break;
            }
            foreach (var page in Pages)
                page.Bounds = area;
        }
    }

    /// <summary>A plain button standing for an item of a strip: its text, colours, selection and mouse events.</summary>
    internal class ItemButton : Button
    {
        private readonly Font normalFont;

        private ItemButton(RadItem item, Action<RadItem> select)
        {
            Item = item;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Margin = new Padding(1);
            Padding = new Padding(6, 2, 6, 2);
            TabStop = false;
            normalFont = Font;
            Click += (s, e) => { select?.Invoke(Item); Item.OnClick(e); };
            MouseHover += (s, e) => Item.OnMouseHover(e);
            MouseLeave += (s, e) => Item.OnMouseLeave(e);
        }

        public RadItem Item { get; }

        private void ShowItem(bool selected)
        {
            Text = (Item.Text ?? "").Replace("&", "&&");
            Visible = Item.Visibility == ElementVisibility.Visible;
            Enabled = Item.Enabled;
            Image = Item.Image;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            var color = Item.BackColor;
            BackColor = color != Color.Empty && color != Color.Transparent ? color
                : selected ? SystemColors.ControlDark : SystemColors.ControlLight;
            ForeColor = Item.ForeColor != Color.Empty ? Item.ForeColor
                : BackColor.GetBrightness() < 0.4f ? Color.White : SystemColors.ControlText;
            Font = selected ? new Font(normalFont, FontStyle.Bold) : normalFont;
        }

        /// <summary>Makes the panel show one button per item, in order, reusing the buttons it has.</summary>
        public static void Sync(Control panel, IList<RadItem> items, RadItem selected, Action<RadItem> select)
        {
            var existing = new Dictionary<RadItem, ItemButton>();
            foreach (Control control in panel.Controls)
                if (control is ItemButton button)
                    existing[button.Item] = button;
            panel.SuspendLayout();
            for (int i = 0; i < items.Count; i++)
            {
                if (!existing.TryGetValue(items[i], out var button))
                {
                    button = new ItemButton(items[i], select);
                    panel.Controls.Add(button);
                }
                existing.Remove(items[i]);
                button.ShowItem(items[i] == selected);
                panel.Controls.SetChildIndex(button, i);
            }
            foreach (var stale in existing.Values)
            {
                panel.Controls.Remove(stale);
                stale.Dispose();
            }
            panel.ResumeLayout();
        }
    }
}
