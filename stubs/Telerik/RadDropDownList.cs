// Stand-in for Telerik UI for WinForms (not served here): RadDropDownList, its list items, its
// element and the checked drop-down list, built on the WinForms ComboBox. Items are
// RadListDataItems; a data source gives one item per entry, with DisplayMember and ValueMember
// naming the entry's properties for the item's text and value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs { }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
    public class RadListDataItem
    {
        private string text;
        private object value;
        private bool hasValue;

        public RadListDataItem() { }
        public RadListDataItem(string text) { this.text = text; }

        public RadDropDownList Owner { get; internal set; }

        /// <summary>The data source entry the item shows, or null for an item added by hand.</summary>
        internal object DataBoundItem { get; set; }

        public string Text
        {
            get => text ?? (DataBoundItem == null ? "" : Convert.ToString(Member(DataBoundItem, Owner?.DisplayMember)));
            set { text = value; Owner?.RefreshItem(this); }
        }

        public object Value
        {
            get => hasValue ? value : DataBoundItem != null ? Member(DataBoundItem, Owner?.ValueMember) : Text;
            set { this.value = value; hasValue = true; }
        }

        public bool Selected
        {
            get => Owner != null && Owner.SelectedItem == this;
            set
            {
                if (Owner == null)
                    return;
                if (value)
                    Owner.SelectedItem = this;
                else if (Selected)
                    Owner.SelectedIndex = -1;
            }
        }

        internal static object Member(object entry, string member)
        {
            if (string.IsNullOrEmpty(member))
                return entry;
            PropertyDescriptor property = TypeDescriptor.GetProperties(entry).Find(member, true);
            return property == null ? entry : property.GetValue(entry);
        }

        /// <summary>What the list shows for the item.</summary>
        public override string ToString() => Text;
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        private bool isChecked;

        public RadCheckedListDataItem() { }
        public RadCheckedListDataItem(string text) : base(text) { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Owner?.RefreshItem(this);
                (Owner as RadCheckedDropDownList)?.OnItemCheckedChanged(this);
            }
        }

        public override string ToString() => (Checked ? "[x] " : "[ ] ") + Text;
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly RadDropDownList owner;

        internal RadListDataItemCollection(RadDropDownList owner) { this.owner = owner; }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.ShownItems.Insert(index, item);
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            item.Owner = owner;
            base.SetItem(index, item);
            owner.ShownItems[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.ShownItems.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.ShownItems.Clear();
        }
    }

    /// <summary>Child 0 of a RadDropDownList; its style and font are the control's.</summary>
    public class RadDropDownListElement : RadItem
    {
        private readonly RadDropDownList owner;

        public RadDropDownListElement(RadDropDownList owner) { this.owner = owner; }

        public RadDropDownStyle DropDownStyle { get => owner.DropDownStyle; set => owner.DropDownStyle = value; }

        public override string Text { get => owner.Text; set => owner.Text = value; }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == FontProperty.Name && GetValue(FontProperty) is System.Drawing.Font font)
                owner.Font = font;
        }
    }

    /// <summary>A row of the drop-down list, as handed to item formatting.</summary>
    public class RadListVisualItem : LightVisualElement
    {
        public bool UseDefaultDisabledPaint { get; set; } = true;
    }

    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem visualItem) { VisualItem = visualItem; }

        public RadListVisualItem VisualItem { get; }
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(this);
            RootElement.Children.Add(new RadDropDownListElement(this));
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        public new RadListDataItemCollection Items { get; }

        internal ObjectCollection ShownItems => base.Items;

        public RootRadElement RootElement => ElementTrees.Of(this);
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        /// <summary>
        /// ThemeName is only stored in this stub, unlike Telerik, where setting it applies that
        /// theme to the control.
        /// </summary>
        public string ThemeName { get; set; } = "";
        /// <summary>
        /// DropDownAnimationEnabled is stored but read nowhere in this stub, so the list never
        /// animates, unlike Telerik, which animates the drop-down when this is true.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; } = true;

        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// The list to show, one item per entry. The getter returns the object that was set.
        /// Binding a non-empty list selects its first entry.
        /// </summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                // The stub builds items from the entries once, when the source is set, so later
                // changes to a bound list do not show, unlike Telerik, which follows the list
                // changes of its binding.
                dataSource = value;
                SelectedIndex = -1;
                Items.Clear();
                if (value is IListSource listSource)
                    value = listSource.GetList();
                if (value is IEnumerable entries)
                {
                    foreach (object entry in entries)
                    {
                        RadListDataItem item = CreateItem(null);
                        item.DataBoundItem = entry;
                        Items.Add(item);
                    }
                }
                if (Items.Count > 0)
                    SelectedIndex = 0;
            }
        }

        public new string DisplayMember
        {
            get => displayMember;
            set { displayMember = value ?? ""; RefreshAllItems(); }
        }

        public new string ValueMember
        {
            get => valueMember;
            set => valueMember = value ?? "";
        }

        public new RadListDataItem SelectedItem
        {
            get => Items != null && SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }

        /// <summary>
        /// The selected item's value. Setting it selects the first item whose value equals the
        /// given one, or failing that whose value reads the same as text; none matching clears
        /// the selection.
        /// </summary>
        public new object SelectedValue
        {
            get => SelectedItem?.Value;
            set
            {
                RadListDataItem match = value == null ? null
                    : Items.FirstOrDefault(i => Equals(i.Value, value))
                      ?? Items.FirstOrDefault(i => Convert.ToString(i.Value) == Convert.ToString(value));
                SelectedItem = match;
            }
        }

        public override string Text
        {
            get => DropDownStyle == RadDropDownStyle.DropDownList ? SelectedItem?.Text ?? "" : base.Text;
            set
            {
                RadListDataItem match = Items.FirstOrDefault(i => i.Text == value);
                if (match != null)
                    SelectedItem = match;
                else if (DropDownStyle == RadDropDownStyle.DropDown)
                    base.Text = value;
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike Telerik's controls, which hold
        /// back layout and binding work between these calls.
        /// </summary>
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        internal virtual RadListDataItem CreateItem(string text) => new RadListDataItem(text);

        internal void RefreshItem(RadListDataItem item)
        {
            int index = Items.IndexOf(item);
            if (index >= 0)
                ShownItems[index] = item;
        }

        private void RefreshAllItems()
        {
            foreach (RadListDataItem item in Items)
                RefreshItem(item);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
        }
    }

    public class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { Item = item; }

        public RadCheckedListDataItem Item { get; }
    }

    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);

    /// <summary>
    /// A drop-down list whose items have check marks. Picking an item in the list checks or
    /// unchecks it.
    /// </summary>
    public class RadCheckedDropDownList : RadDropDownList
    {
        public RadCheckedDropDownList()
        {
            DropDownStyle = RadDropDownStyle.DropDownList;
        }

        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;

        public IEnumerable<RadCheckedListDataItem> CheckedItems
            => Items.OfType<RadCheckedListDataItem>().Where(i => i.Checked).ToList();

        internal override RadListDataItem CreateItem(string text) => new RadCheckedListDataItem(text);

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (SelectedItem is RadCheckedListDataItem item)
                item.Checked = !item.Checked;
        }

        internal void OnItemCheckedChanged(RadCheckedListDataItem item)
            => ItemCheckedChanged?.Invoke(this, new RadCheckedListDataItemEventArgs(item));
    }
}
