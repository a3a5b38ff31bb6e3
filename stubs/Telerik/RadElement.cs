// Stand-in for Telerik UI for WinForms (not served here): the element base that the stand-in's
// controls, items and elements share. Elements keep their values in a property store, so
// ResetValue works; a RadControl holds a RootRadElement whose children are its parts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    [Flags]
    public enum ValueResetFlags { None = 0, Local = 1, Style = 2, Animation = 4, Inherited = 8, Binding = 16, All = 31 }

    /// <summary>A named value slot of an element; the element stores values by it.</summary>
    public class RadProperty
    {
        public RadProperty(string name, Type propertyType, Type ownerType, object defaultValue)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            DefaultValue = defaultValue;
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public Type OwnerType { get; }
        public object DefaultValue { get; }

        public static RadProperty Register(string name, Type propertyType, Type ownerType, object defaultValue)
            => new RadProperty(name, propertyType, ownerType, defaultValue);
    }

    public class RadElement : INotifyPropertyChanged
    {
        public static readonly RadProperty VisibilityProperty = RadProperty.Register("Visibility", typeof(ElementVisibility), typeof(RadElement), ElementVisibility.Visible);
        public static readonly RadProperty EnabledProperty = RadProperty.Register("Enabled", typeof(bool), typeof(RadElement), true);
        public static readonly RadProperty PaddingProperty = RadProperty.Register("Padding", typeof(Padding), typeof(RadElement), Padding.Empty);
        public static readonly RadProperty BorderThicknessProperty = RadProperty.Register("BorderThickness", typeof(Padding), typeof(RadElement), Padding.Empty);
        public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(RadElement), Color.Empty);
        public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(RadElement), Color.Empty);
        public static readonly RadProperty FontProperty = RadProperty.Register("Font", typeof(Font), typeof(RadElement), null);
        public static readonly RadProperty SizeProperty = RadProperty.Register("Size", typeof(Size), typeof(RadElement), Size.Empty);
        public static readonly RadProperty StretchVerticallyProperty = RadProperty.Register("StretchVertically", typeof(bool), typeof(RadElement), true);
        public static readonly RadProperty AutoSizeProperty = RadProperty.Register("AutoSize", typeof(bool), typeof(RadElement), true);
        public static readonly RadProperty ZIndexProperty = RadProperty.Register("ZIndex", typeof(int), typeof(RadElement), 0);
        public static readonly RadProperty ToolTipTextProperty = RadProperty.Register("ToolTipText", typeof(string), typeof(RadElement), "");

        private readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();
        private RadElementCollection children;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; } = "";
        public RadElement Parent { get; internal set; }

        public RadElementCollection Children => children ?? (children = new RadElementCollection(this));

        /// <summary>The control whose element tree holds this element, or null while it is detached.</summary>
        public virtual Control ElementTreeControl => Parent?.ElementTreeControl;

        /// <summary>
        /// Element values are only stored here and raise PropertyChanged. Unlike Telerik, where
        /// setting Visibility, Padding or a colour changes how the element is drawn, nothing in
        /// this stub draws or lays out an element. A value shows only where a control reads it
        /// back, as the grid does with its cell elements' colours and tooltip.
        /// </summary>
        public ElementVisibility Visibility { get => (ElementVisibility)GetValue(VisibilityProperty); set => SetValue(VisibilityProperty, value); }
        public bool Enabled { get => (bool)GetValue(EnabledProperty); set => SetValue(EnabledProperty, value); }
        public Padding Padding { get => (Padding)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public Padding BorderThickness { get => (Padding)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Color ForeColor { get => (Color)GetValue(ForeColorProperty); set => SetValue(ForeColorProperty, value); }
        public Color BackColor { get => (Color)GetValue(BackColorProperty); set => SetValue(BackColorProperty, value); }
        public Font Font { get => (Font)GetValue(FontProperty) ?? ElementTreeControl?.Font ?? Control.DefaultFont; set => SetValue(FontProperty, value); }
        public Size Size { get => (Size)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
        public bool StretchVertically { get => (bool)GetValue(StretchVerticallyProperty); set => SetValue(StretchVerticallyProperty, value); }
        public bool AutoSize { get => (bool)GetValue(AutoSizeProperty); set => SetValue(AutoSizeProperty, value); }
        public int ZIndex { get => (int)GetValue(ZIndexProperty); set => SetValue(ZIndexProperty, value); }
        public string ToolTipText { get => (string)GetValue(ToolTipTextProperty); set => SetValue(ToolTipTextProperty, value); }

        public RadElement GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        public T As<T>() where T : RadElement => this as T;

        public object GetValue(RadProperty property)
            => values.TryGetValue(property, out var value) ? value : property.DefaultValue;

        public void SetValue(RadProperty property, object value)
        {
            if (values.TryGetValue(property, out var old) && Equals(old, value))
                return;
            values[property] = value;
            OnPropertyChanged(property.Name);
        }

        public void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            // Any flag other than None removes the one stored value in this stub. Telerik's
            // element resets only the value layers that the flags name, such as the local value or
            // the style value, and keeps the others.
            if (flags != ValueResetFlags.None && values.Remove(property))
                OnPropertyChanged(property.Name);
        }

        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected internal virtual void OnChildrenChanged() { }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement owner;

        public RadElementCollection(RadElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, RadElement item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
            owner.OnChildrenChanged();
        }

        protected override void SetItem(int index, RadElement item)
        {
            this[index].Parent = null;
            item.Parent = owner;
            base.SetItem(index, item);
            owner.OnChildrenChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            owner.OnChildrenChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.Parent = null;
            base.ClearItems();
            owner.OnChildrenChanged();
        }
    }

    /// <summary>An element the user acts on: it has a text, an image and a Click.</summary>
    public class RadItem : RadElement
    {
        public static readonly RadProperty TextProperty = RadProperty.Register("Text", typeof(string), typeof(RadItem), "");
        public static readonly RadProperty ImageProperty = RadProperty.Register("Image", typeof(Image), typeof(RadItem), null);

        public RadItem() { }
        public RadItem(string text) { Text = text; }

        public event EventHandler Click;
        public event EventHandler MouseHover;
        public event EventHandler MouseLeave;

        public virtual string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value ?? ""); }
        public Image Image { get => (Image)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }

        public void PerformClick() => OnClick(EventArgs.Empty);

        protected internal virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);
        protected internal virtual void OnMouseHover(EventArgs e) => MouseHover?.Invoke(this, e);
        protected internal virtual void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);

        public override string ToString() => Text;
    }

    /// <summary>The items of a control or menu (status strip, context menu, menu item).</summary>
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        public event EventHandler ItemsChanged;

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }

        private void Changed() => ItemsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The top of a control's element tree.</summary>
    public class RootRadElement : RadElement
    {
        private readonly Control control;

        public RootRadElement(Control control) { this.control = control; }

        public override Control ElementTreeControl => control;

        public Rectangle ControlBounds { get; set; }
        /// <summary>
        /// Only stored in this stub. In Telerik, setting this on the root element makes the
        /// control's region follow the element's shape.
        /// </summary>
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>The element trees of the controls built on a WinForms control other than RadControl.</summary>
    internal static class ElementTrees
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, RootRadElement> roots =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Control, RootRadElement>();

        public static RootRadElement Of(Control control) => roots.GetValue(control, c => new RootRadElement(c));
    }

    /// <summary>Base of the controls that are not built on a WinForms control of their own.</summary>
    public class RadControl : Control, ISupportInitialize
    {
        public RootRadElement RootElement => ElementTrees.Of(this);

        public virtual string ThemeName { get; set; } = "";

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>An element that shows a text and an image, with an optional line under it.</summary>
    public class LightVisualElement : RadItem
    {
        public static readonly RadProperty ShowHorizontalLineProperty = RadProperty.Register("ShowHorizontalLine", typeof(bool), typeof(LightVisualElement), false);
        public static readonly RadProperty HorizontalLineWidthProperty = RadProperty.Register("HorizontalLineWidth", typeof(int), typeof(LightVisualElement), 1);

        public bool ShowHorizontalLine { get => (bool)GetValue(ShowHorizontalLineProperty); set => SetValue(ShowHorizontalLineProperty, value); }
        public int HorizontalLineWidth { get => (int)GetValue(HorizontalLineWidthProperty); set => SetValue(HorizontalLineWidthProperty, value); }
    }
}
