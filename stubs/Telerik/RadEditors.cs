// Stand-in for Telerik UI for WinForms (not served here): the check box, the spin editor and the
// toggle switch, built on CheckBox and NumericUpDown.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs { }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    /// <summary>
    /// A check box that sizes itself to its text and also reports each change, by code or by the
    /// user, as ToggleStateChanged.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox() { AutoSize = true; }

        public event StateChangedEventHandler ToggleStateChanged;

        /// <summary>Set through CheckState, so that CheckStateChanged is raised under Mono too.</summary>
        public new bool Checked
        {
            get => base.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }
    }

    /// <summary>A numeric editor whose Value is held between Minimum and Maximum instead of throwing.</summary>
    public class RadSpinEditor : NumericUpDown
    {
        public new decimal Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public decimal? NullableValue
        {
            get => Value;
            set { if (value.HasValue) Value = value.Value; }
        }

        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
    }

    /// <summary>An on/off switch shown as a push button labelled with OnText or OffText.</summary>
    public class RadToggleSwitch : CheckBox, ISupportInitialize
    {
        private string onText = "ON";
        private string offText = "OFF";

        public RadToggleSwitch()
        {
            Appearance = Appearance.Button;
            BackColor = System.Drawing.SystemColors.Control;
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.Text = offText;
        }

        public bool Value { get => Checked; set => Checked = value; }

        public string OnText { get => onText; set { onText = value; ShowState(); } }
        public string OffText { get => offText; set { offText = value; ShowState(); } }

        public RootRadElement RootElement => ElementTrees.Of(this);
        public string ThemeName { get; set; } = "";
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ShowState();
        }

        private void ShowState() => base.Text = Checked ? onText : offText;
    }
}
