using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using WelvoTec;

namespace PdfApp
{
    /// <summary>
    /// The backstage settings page of an action whose page does what its ribbon control does: the
    /// ribbon control (same fields, same working-set values and preference) sits on the page's
    /// top panel, and the action's MenuNavigation below it, laid out as the other Adv pages are.
    /// </summary>
    public class AdvActionPage : UserControl
    {
        private readonly Action _initValues;
        private readonly MenuNavigation menuNavigation1;
        private readonly RadPanel radPanel1;
        private readonly RadPanel radPanel2;

        protected AdvActionPage(UserControl settingsControl, Action initValues, ValbetraActionActionType actionType)
        {
            _initValues = initValues;
            Color pageColor = Color.FromArgb(32, 32, 32);
            radPanel1 = new RadPanel { Name = "radPanel1", BackColor = pageColor, Location = new Point(0, 0), Size = new Size(621, 106), ThemeName = "VisualStudio2012Dark" };
            // The ribbon control is wider than the page; it moves left, where it has room, so that
            // its last field is seen whole.
            int left = settingsControl.Controls.Cast<Control>().Select(c => c.Left).DefaultIfEmpty(0).Min();
            int right = settingsControl.Controls.Cast<Control>().Select(c => c.Right).DefaultIfEmpty(0).Max();
            settingsControl.Location = new Point(-Math.Max(0, Math.Min(left - 10, right - 610)), 0);
            settingsControl.BackColor = pageColor;
            foreach (RadCheckBox checkBox in settingsControl.Controls.OfType<RadCheckBox>())
                checkBox.ForeColor = Color.White;
            radPanel1.Controls.Add(settingsControl);
            radPanel2 = new RadPanel { Name = "radPanel2", BackColor = pageColor, Location = new Point(0, 107), Size = new Size(621, 346), ThemeName = "VisualStudio2012Dark" };
            menuNavigation1 = new MenuNavigation { Name = "menuNavigation1", BackColor = pageColor, Location = new Point(339, 409), Margin = new Padding(0) };
            Controls.Add(menuNavigation1);
            Controls.Add(radPanel1);
            Controls.Add(radPanel2);
            BackColor = pageColor;
            Name = GetType().Name;
            Size = new Size(621, 617);
            menuNavigation1.InitValues(actionType, this);
        }

        /// <summary>Shows the working set's values again and refreshes the navigation buttons.</summary>
        internal void SetControlValues()
        {
            _initValues();
            menuNavigation1.ToggleButtons();
        }
    }

    public class AdvPdfAControl : AdvActionPage
    {
        public AdvPdfAControl(ActionForm actionForm) : this(new PdfAControl(actionForm)) { }
        private AdvPdfAControl(PdfAControl control) : base(control, control.InitValues, ValbetraActionActionType.PdfA) { }
    }

    public class AdvSplitControl : AdvActionPage
    {
        public AdvSplitControl(ActionForm actionForm) : this(new SplitControl(actionForm)) { }
        private AdvSplitControl(SplitControl control) : base(control, control.InitValues, ValbetraActionActionType.Split) { }
    }

    public class AdvSplitByBarcodeControl : AdvActionPage
    {
        public AdvSplitByBarcodeControl(ActionForm actionForm) : this(new SplitByBarcodeControl(actionForm)) { }
        private AdvSplitByBarcodeControl(SplitByBarcodeControl control) : base(control, control.InitValues, ValbetraActionActionType.SplitByBarcode) { }
    }

    public class AdvBarCodeControl : AdvActionPage
    {
        public AdvBarCodeControl(ActionForm actionForm) : this(new BarCodeControl(actionForm)) { }
        private AdvBarCodeControl(BarCodeControl control) : base(control, control.InitValues, ValbetraActionActionType.Barcode) { }
    }

    public class AdvOcrDocumentControl : AdvActionPage
    {
        public AdvOcrDocumentControl() : this(new OcrDocumentControl()) { }
        private AdvOcrDocumentControl(OcrDocumentControl control) : base(control, control.InitValues, ValbetraActionActionType.OcrAsync) { }
    }

    public class AdvJobFlowsControl : AdvActionPage
    {
        public AdvJobFlowsControl(ActionForm actionForm) : this(new JobFlowsControl(actionForm)) { }
        private AdvJobFlowsControl(JobFlowsControl control) : base(control, control.InitValues, ValbetraActionActionType.Workflow) { }
    }
}
