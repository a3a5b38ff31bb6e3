// Stand-in for Telerik UI for WinForms (not served here): the form and the plain controls
// (panel, label, button, text box, group box), each the WinForms control of the same kind with
// a ThemeName, an element tree and ISupportInitialize.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The element that draws a RadForm's frame.</summary>
    public class RadFormElement : RadElement
    {
        public string ThemeRole { get; set; } = "";
    }

    public class RadForm : Form, ISupportInitialize
    {
        public RadForm()
        {
            FormElement = new RadFormElement();
            RootElement.Children.Add(FormElement);
        }

        public RadFormElement FormElement { get; }
        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>
    /// A Panel, not a container control: the form's ActiveControl then stays the user control
    /// that the panel holds.
    /// </summary>
    public class RadPanel : Panel, ISupportInitialize
    {
        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>A label that sizes itself to its text.</summary>
    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel() { AutoSize = true; }

        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>
    /// A button that takes no focus when clicked, so a dialog's ActiveControl stays the control
    /// being edited when its Ok or Cancel button closes it. Its face keeps the button colours
    /// instead of taking the parent's.
    /// </summary>
    public class RadButton : Button, ISupportInitialize
    {
        public RadButton()
        {
            SetStyle(ControlStyles.Selectable, false);
            BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>Raises Click; the WinForms one does nothing for a button that takes no focus.</summary>
        public new void PerformClick() => OnClick(System.EventArgs.Empty);

        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string HeaderText { get => Text; set => Text = value; }

        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
