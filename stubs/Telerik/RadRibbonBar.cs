// Stand-in for Telerik UI for WinForms (not served here): RadRibbonBar with its command tabs,
// groups and hosted controls, drawn plainly as a strip of tab buttons over a group area. When
// minimised, a clicked tab shows its groups in a popup laid over the form below the strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>An item that shows a WinForms control where the element tree puts it.</summary>
    public class RadHostItem : RadItem
    {
        public RadHostItem(Control hostedControl)
        {
            HostedControl = hostedControl;
            Name = hostedControl?.Name ?? "";
        }

        public Control HostedControl { get; }
    }
}

namespace Telerik.WinControls.UI
{
    public class CommandTabSelectingEventArgs : CancelEventArgs
    {
        public CommandTabSelectingEventArgs(RibbonTab oldCommandTab, RibbonTab newCommandTab)
        {
            OldCommandTab = oldCommandTab;
            NewCommandTab = newCommandTab;
        }

        public RibbonTab OldCommandTab { get; }
        public RibbonTab NewCommandTab { get; }
    }

    public delegate void CommandTabSelectingEventHandler(object sender, CommandTabSelectingEventArgs args);

    public delegate void RadPopupOpenedEventHandler(object sender, EventArgs args);

    /// <summary>A button element that stays pressed or released; each click flips it.</summary>
    public class RadToggleButtonElement : RadButtonElement
    {
        /// <summary>
        /// IsChecked is a plain flag that no event reports. Telerik's toggle button element also
        /// has a three-way ToggleState and raises ToggleStateChanged when it flips.
        /// </summary>
        public bool IsChecked { get; set; }

        protected internal override void OnClick(EventArgs e)
        {
            IsChecked = !IsChecked;
            base.OnClick(e);
        }
    }

    /// <summary>A command tab; its Items are the ribbon groups shown while it is selected.</summary>
    public class RibbonTab : RadItem
    {
        private bool isSelected;

        public RibbonTab()
        {
            Items.ItemsChanged += (s, e) =>
            {
                Children.Clear();
                foreach (var item in Items)
                    Children.Add(item);
            };
        }

        public RibbonTab(string text) : this() { Text = text; }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value)
                    return;
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            Ribbon?.OnTabChanged(this, propertyName);
        }

        protected internal override void OnChildrenChanged() => Ribbon?.OnContentChanged();

        internal RadRibbonBar Ribbon => ElementTreeControl as RadRibbonBar;
    }

    /// <summary>
    /// A group of a command tab. Child 2 holds the group's items (RadHostItem shows its control);
    /// children 0 and 1 stand for its fill and border.
    /// </summary>
    public class RadRibbonBarGroup : RadItem
    {
        public RadRibbonBarGroup()
        {
            Children.Add(new RadElement { Name = "Fill" });
            Children.Add(new RadElement { Name = "Border" });
            Children.Add(new RibbonContentElement { Name = "Items" });
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            (ElementTreeControl as RadRibbonBar)?.OnContentChanged();
        }
    }

    /// <summary>An element of the ribbon whose changes are shown at once.</summary>
    internal class RibbonContentElement : RadElement
    {
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            (ElementTreeControl as RadRibbonBar)?.OnContentChanged();
        }

        protected internal override void OnChildrenChanged() => (ElementTreeControl as RadRibbonBar)?.OnContentChanged();
    }

    /// <summary>The popup that shows the selected tab's groups while the ribbon is minimised.</summary>
    public class RibbonBarPopup
    {
        /// <summary>
        /// This value is only stored, so the popup here appears and disappears at once. Telerik
        /// plays an opening animation while it is true.
        /// </summary>
        public bool AnimationEnabled { get; set; } = true;

        public bool IsPopupOpen { get; internal set; }

        public event RadPopupOpenedEventHandler PopupOpened;
        public event EventHandler PopupClosed;

        internal void RaiseOpened() => PopupOpened?.Invoke(this, EventArgs.Empty);
        internal void RaiseClosed() => PopupClosed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The ribbon's element (child 0 of the control). Its children, in order: the application
    /// button, the quick access bar, the caption, the command tab strip, the group area, the
    /// help area, and the holder of the minimise toggle (child 6, toggle at 0).
    /// </summary>
    public class RadRibbonBarElement : RadItem
    {
        public RadRibbonBarElement()
        {
            ApplicationButtonElement = new RadButtonElement("File");
            TabStripElement = new RadElement { Name = "CommandTabStrip" };
            ExpandButton = new RadToggleButtonElement { Name = "ExpandButton" };
            var expandHolder = new RadElement { Name = "ExpandButtonHolder" };
            expandHolder.Children.Add(ExpandButton);
            Children.Add(ApplicationButtonElement);
            // The quick access bar is an empty element here, and nothing put in it is drawn. In
            // Telerik it holds items that show next to the ribbon's caption.
            Children.Add(new RadElement { Name = "QuickAccessToolBar" });
            Children.Add(new RadElement { Name = "Caption" });
            Children.Add(TabStripElement);
            Children.Add(new RadElement { Name = "GroupArea" });
            Children.Add(new RadElement { Name = "HelpArea" });
            Children.Add(expandHolder);
        }

        public RadButtonElement ApplicationButtonElement { get; }

        public RadToggleButtonElement ExpandButton { get; }

        public RibbonBarPopup Popup { get; } = new RibbonBarPopup();

        internal RadElement TabStripElement { get; }
    }

    public class RadRibbonBar : RadControl, IMessageFilter
    {
        private const int StripHeight = 30;
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { WrapContents = false, Dock = DockStyle.Fill };
        /// <summary>
        /// Its text stays File because no element draws this button, so a Text or Image set on
        /// ApplicationButtonElement does not show here. Telerik draws that element itself.
        /// </summary>
        private readonly Button appButton = new Button { Text = "File", FlatStyle = FlatStyle.Flat, AutoSize = true, TabStop = false };
        private readonly Button expandButton = new Button { FlatStyle = FlatStyle.Flat, Dock = DockStyle.Right, Width = 28, TabStop = false };
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = StripHeight };
        private readonly Panel content = new Panel { BorderStyle = BorderStyle.FixedSingle };
        private bool expanded = true;
        private bool contentDirty = true;
        private RadRibbonBarBackstageView backstage;

        public RadRibbonBar()
        {
            RibbonBarElement = new RadRibbonBarElement();
            RootElement.Children.Add(RibbonBarElement);
            CommandTabs.ItemsChanged += (s, e) => OnCommandTabsChanged();
            RibbonBarElement.ExpandButton.Click += (s, e) => Expanded = !RibbonBarElement.ExpandButton.IsChecked;
            RibbonBarElement.ExpandButton.PropertyChanged += (s, e) => UpdateStrip();

            appButton.Click += (s, e) =>
            {
                BackstageControl?.ShowPopup(RibbonBarElement);
                OnClick(e);
            };
            expandButton.Click += (s, e) => RibbonBarElement.ExpandButton.PerformClick();
            strip.Controls.Add(appButton);
            header.Controls.Add(strip);
            header.Controls.Add(expandButton);
            header.BackColor = strip.BackColor = SystemColors.ControlLight;
            content.BackColor = SystemColors.Control;
            Controls.Add(content);
            Controls.Add(header);
            Dock = DockStyle.Top;
            Height = StripHeight + 130;
            UpdateStrip();
        }

        public RadRibbonBarElement RibbonBarElement { get; }

        public RadItemOwnerCollection CommandTabs { get; } = new RadItemOwnerCollection();

        public event CommandTabSelectingEventHandler CommandTabSelecting;

        /// <summary>The view shown by the application button (ShowPopup/HidePopup).</summary>
        public RadRibbonBarBackstageView BackstageControl
        {
            get => backstage;
            set
            {
                backstage = value;
                if (value != null)
                    value.Ribbon = this;
                UpdateStrip();
            }
        }

        /// <summary>False when minimised: only the strip shows, and a clicked tab opens the popup.</summary>
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value)
                    return;
                expanded = value;
                RibbonBarElement.ExpandButton.IsChecked = !value;
                ClosePopup();
                UpdateLayoutState();
                UpdateStrip();
            }
        }

        private RibbonTab SelectedTab
        {
            get
            {
                foreach (RadItem item in CommandTabs)
                    if (item is RibbonTab tab && tab.IsSelected)
                        return tab;
                return null;
            }
        }

        private void OnCommandTabsChanged()
        {
            var tabs = RibbonBarElement.TabStripElement.Children;
            tabs.Clear();
            foreach (var item in CommandTabs)
                tabs.Add(item);
            if (SelectedTab == null)
                foreach (RadItem item in CommandTabs)
                    if (item is RibbonTab tab && tab.Visibility == ElementVisibility.Visible)
                    {
                        tab.IsSelected = true;
                        break;
                    }
            UpdateStrip();
            OnContentChanged();
        }

        internal void OnTabChanged(RibbonTab tab, string propertyName)
        {
            if (propertyName == nameof(RibbonTab.IsSelected) && tab.IsSelected)
            {
                foreach (RadItem item in CommandTabs)
                    if (item is RibbonTab other && other != tab)
                        other.IsSelected = false;
                OnContentChanged();
            }
            UpdateStrip();
        }

        private void UpdateStrip()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)UpdateStrip);
                return;
            }
            var items = new List<RadItem>();
            foreach (var item in CommandTabs)
                items.Add(item);
            var selected = SelectedTab;
            strip.SuspendLayout();
            ItemButton.Sync(strip, items, selected, item => SelectTab((RibbonTab)item));
            strip.Controls.SetChildIndex(appButton, 0);
            strip.ResumeLayout();
            appButton.Visible = backstage != null;
            expandButton.Text = expanded ? "\u25B2" : "\u25BC";
            expandButton.Visible = RibbonBarElement.ExpandButton.Visibility == ElementVisibility.Visible;
        }

        /// <summary>A click on a tab: CommandTabSelecting may cancel the change; a minimised ribbon opens or closes the popup.</summary>
        private void SelectTab(RibbonTab tab)
        {
            var old = SelectedTab;
            if (tab != old)
            {
                var args = new CommandTabSelectingEventArgs(old, tab);
                CommandTabSelecting?.Invoke(this, args);
                if (args.Cancel)
                {
                    OnClick(EventArgs.Empty);
                    return;
                }
                tab.IsSelected = true;
            }
            if (!expanded)
            {
                if (RibbonBarElement.Popup.IsPopupOpen && tab == old)
                    ClosePopup();
                else
                    BeginInvoke((MethodInvoker)OpenPopup);
            }
            OnClick(EventArgs.Empty);
        }

        internal void OnContentChanged()
        {
            contentDirty = true;
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)UpdateContent);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateContent();
        }

        /// <summary>Lays the selected tab's groups side by side, each with its items and its caption below.</summary>
        private void UpdateContent()
        {
            if (!contentDirty)
                return;
            contentDirty = false;
            foreach (Control old in ToList(content.Controls))
            {
                old.Controls.Clear();
                content.Controls.Remove(old);
                old.Dispose();
            }
            var tab = SelectedTab;
            // Groups are placed side by side with no limit, so any group past the right edge is
            // cut off. Telerik shrinks groups, or collapses them into drop-downs, when the ribbon
            // is too narrow.
            int x = 2;
            if (tab != null)
            {
                foreach (var item in tab.Items)
                {
                    if (!(item is RadRibbonBarGroup group) || group.Visibility != ElementVisibility.Visible)
                        continue;
                    var box = BuildGroup(group);
                    box.Location = new Point(x, 2);
                    content.Controls.Add(box);
                    x += box.Width + 4;
                }
            }
            UpdateLayoutState();
        }

        private static List<Control> ToList(ControlCollection controls)
        {
            var list = new List<Control>();
            foreach (Control control in controls)
                list.Add(control);
            return list;
        }

        private static Panel BuildGroup(RadRibbonBarGroup group)
        {
            var box = new Panel { BorderStyle = BorderStyle.FixedSingle };
            var itemsElement = group.GetChildAt(2);
            var pad = itemsElement.Padding;
            int x = pad.Left, height = 0;
            foreach (var child in itemsElement.Children)
            {
                if (child.Visibility != ElementVisibility.Visible)
                    continue;
                Control control;
                if (child is RadHostItem host && host.HostedControl != null)
                    control = host.HostedControl;
                else if (child is RadItem item)
                {
                    // Any other item, of whatever kind, becomes a flat button with only its text.
                    // Its image and any items nested in it are not drawn, while Telerik draws each
                    // kind of item in its own way.
                    control = new Button { Text = item.Text, AutoSize = true, FlatStyle = FlatStyle.Flat };
                    control.Click += (s, e) => item.PerformClick();
                }
                else
                    continue;
                control.Location = new Point(x, pad.Top);
                box.Controls.Add(control);
                x += control.Width + 2;
                height = Math.Max(height, control.Height);
            }
            var caption = new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            box.Controls.Add(caption);
            box.Size = new Size(Math.Max(x + pad.Right, caption.PreferredWidth + 8), height + pad.Vertical + caption.Height + 2);
            return box;
        }

        private int ContentHeight()
        {
            int height = 100;
            foreach (Control box in content.Controls)
                height = Math.Max(height, box.Bottom + 4);
            return height;
        }

        private void UpdateLayoutState()
        {
            if (expanded)
            {
                if (content.Parent != this)
                {
                    Controls.Add(content);
                    Controls.SetChildIndex(content, 0);
                }
                content.Dock = DockStyle.Fill;
                content.Visible = true;
                Height = StripHeight + ContentHeight();
            }
            else
            {
                if (!RibbonBarElement.Popup.IsPopupOpen)
                    content.Visible = false;
                else
                    PlacePopup();
                Height = StripHeight;
            }
        }

        private void OpenPopup()
        {
            var form = FindForm();
            if (form == null || expanded)
                return;
            UpdateContent();
            content.Dock = DockStyle.None;
            form.Controls.Add(content);
            if (!RibbonBarElement.Popup.IsPopupOpen)
                Application.AddMessageFilter(this);
            RibbonBarElement.Popup.IsPopupOpen = true;
            PlacePopup();
            content.Visible = true;
            content.BringToFront();
            RibbonBarElement.Popup.RaiseOpened();
        }

        private void PlacePopup()
        {
            var form = content.Parent;
            if (form == null)
                return;
            var topLeft = form.PointToClient(PointToScreen(new Point(0, StripHeight)));
            content.Bounds = new Rectangle(topLeft, new Size(Width, ContentHeight()));
        }

        private void ClosePopup()
        {
            if (!RibbonBarElement.Popup.IsPopupOpen)
                return;
            Application.RemoveMessageFilter(this);
            RibbonBarElement.Popup.IsPopupOpen = false;
            content.Visible = false;
            Controls.Add(content);
            Controls.SetChildIndex(content, 0);
            RibbonBarElement.Popup.RaiseClosed();
        }

        /// <summary>A press on the form outside the popup and the ribbon closes the popup.</summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204;
            if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN)
                return false;
            var target = Control.FromHandle(m.HWnd);
            if (target == null || target.FindForm() != FindForm())
                return false;
            for (var c = target; c != null; c = c.Parent)
                if (c == content || c == this)
                    return false;
            BeginInvoke((MethodInvoker)ClosePopup);
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }
    }
}
