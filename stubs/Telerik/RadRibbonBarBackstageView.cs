// Stand-in for Telerik UI for WinForms (not served here): the ribbon's backstage view, drawn
// plainly as a panel over the form with its tab items listed on the left and the selected
// item's page on the right.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class BackstageItemChangeEventArgs : EventArgs
    {
        public BackstageItemChangeEventArgs(BackstageTabItem newItem, BackstageTabItem oldItem)
        {
            NewItem = newItem;
            OldItem = oldItem;
        }

        public BackstageTabItem NewItem { get; }
        public BackstageTabItem OldItem { get; }
    }

    public delegate void BackstageItemChangeEventHandler(object sender, BackstageItemChangeEventArgs e);

    /// <summary>The page a backstage tab item shows.</summary>
    public class BackstageViewPage : Panel
    {
    }

    public class BackstageTabItem : RadItem
    {
        public BackstageTabItem() { }
        public BackstageTabItem(string text) : base(text) { }

        public BackstageViewPage Page { get; set; }

        public bool Selected => Owner != null && Owner.SelectedItem == this;

        internal RadRibbonBarBackstageView Owner => ElementTreeControl as RadRibbonBarBackstageView;

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            Owner?.UpdateList();
        }
    }

    /// <summary>
    /// Hidden until ShowPopup; Show() alone does not open it. Items join by Items.Add, pages by
    /// Controls.Add; selecting an item shows its page and hides the others.
    /// </summary>
    public class RadRibbonBarBackstageView : RadControl
    {
        private const int ListWidth = 170;
        private readonly FlowLayoutPanel list = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly Button backButton = new Button { Text = "\u2190", FlatStyle = FlatStyle.Flat, Size = new Size(40, 30), TabStop = false };
        private readonly RadElement itemsElement = new RadElement { Name = "Items" };
        private BackstageTabItem selectedItem;
        private bool shown;

        public RadRibbonBarBackstageView()
        {
            RootElement.Children.Add(itemsElement);
            Items.ItemsChanged += (s, e) =>
            {
                itemsElement.Children.Clear();
                foreach (var item in Items)
                    itemsElement.Children.Add(item);
                UpdateList();
            };
            backButton.FlatAppearance.BorderSize = 0;
            backButton.ForeColor = Color.White;
            backButton.Click += (s, e) => HidePopup();
            list.BackColor = Color.FromArgb(45, 45, 48);
            list.Controls.Add(backButton);
            Controls.Add(list);
            BackColor = SystemColors.Control;
            Visible = false;
        }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public event BackstageItemChangeEventHandler SelectedItemChanged;

        public bool IsShown => shown;

        internal RadRibbonBar Ribbon { get; set; }

        public BackstageTabItem SelectedItem
        {
            get => selectedItem;
            set
            {
                if (value == selectedItem)
                    return;
                var old = selectedItem;
                selectedItem = value;
                ShowSelectedPage();
                UpdateList();
                SelectedItemChanged?.Invoke(this, new BackstageItemChangeEventArgs(value, old));
            }
        }

        /// <summary>Lays the view over the form that holds the ribbon element's control.</summary>
        public void ShowPopup(RadRibbonBarElement owner)
        {
            // Neither showing nor hiding raises an event here. Telerik's view raises
            // BackstageViewOpening and BackstageViewClosing, which can cancel, and then
            // BackstageViewOpened and BackstageViewClosed.
            var form = (owner?.ElementTreeControl ?? Ribbon)?.FindForm();
            if (form == null)
                return;
            if (Parent != form)
                form.Controls.Add(this);
            Bounds = form.ClientRectangle;
            shown = true;
            Visible = true;
            BringToFront();
        }

        public void HidePopup()
        {
            shown = false;
            Visible = false;
        }

        protected override void SetVisibleCore(bool value) => base.SetVisibleCore(value && shown);

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BackstageViewPage page)
            {
                page.Visible = selectedItem?.Page == page;
                PerformLayout();
            }
        }

        private void ShowSelectedPage()
        {
            foreach (Control control in Controls)
                if (control is BackstageViewPage page)
                    page.Visible = selectedItem?.Page == page;
        }

        internal void UpdateList()
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)UpdateList);
                return;
            }
            var items = new List<RadItem>();
            foreach (var item in Items)
                items.Add(item);
            ItemButton.Sync(list, items, selectedItem, item =>
            {
                if (item is BackstageTabItem tab)
                    SelectedItem = tab;
            });
            list.Controls.SetChildIndex(backButton, 0);
            foreach (Control control in list.Controls)
                if (control != backButton)
                    control.MinimumSize = new Size(ListWidth - 6, 32);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var area = ClientRectangle;
            list.Bounds = new Rectangle(area.Left, area.Top, ListWidth, area.Height);
            foreach (Control control in Controls)
                if (control is BackstageViewPage page)
                    page.Bounds = Rectangle.FromLTRB(area.Left + ListWidth, area.Top, area.Right, area.Bottom);
        }
    }
}
