namespace PdfApp
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using log4net;
    using WelvoTec;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Data;

    /// <summary>
    /// Advanced text stamping control 
    /// </summary>
    public partial class AdvStampControl : UserControl
    {
        /// <summary> the logger </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary> The action form </summary>
        private ActionForm _actionForm;

        /// <summary> The action </summary>
        private ValbetraAction _action;

        /// <summary> The stamp action </summary>
        private StampAction _stampAction;

        /// <summary> The job configuration</summary>
        private JobFlow _jobConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvStampControl"/> class.
        /// </summary>
        public AdvStampControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
            ddAlignX.DataSource = Enum.GetNames(typeof(StampActionAlignX));
            ddAlignY.DataSource = Enum.GetNames(typeof(StampActionAlignY));
            ddlpageSequenceType.SelectedIndex = 0;
            InitValues();

            // Handlers are attached only after InitValues, so loading the initial values neither
            // writes back into WorkingSet nor saves a preference. Anything set on a control above
            // this point stays silent.
            ddAlignX.SelectedIndexChanged += ddAlignX_SelectedIndexChanged;
            ddAlignY.SelectedIndexChanged += ddAlignY_SelectedIndexChanged;
            tbText.TextChanged += TbText_TextChanged;
            tbPages.TextChanged += TbPages_TextChanged;
            seFontSize.ValueChanged += SeFontSize_ValueChanged;
            seRotate.ValueChanged += seRotate_ValueChanged;
            seAlpha.ValueChanged += SeAlpha_ValueChanged;
            ddlpageSequenceType.SelectedIndexChanged += ddlpageSequenceType_SelectedIndexChanged;
        }

        /// <summary>
        /// Handles the ValueChanged event of the seRotate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void seRotate_ValueChanged(object sender, EventArgs e)
        {
            // A new RotateConfig replaces the old one on every change. The designer limits the
            // angle to -360..360.
            WorkingSet.Instance.StampAction.Text.Rotate = new RotateConfig() { Angle = Convert.ToInt32(seRotate.Value) };
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddlpageSequenceType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PositionChangedEventArgs"/> instance containing the event data.</param>
        private void ddlpageSequenceType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (ddlpageSequenceType.SelectedIndex == 0)
            {
                tbPages.Visible = false;
                WorkingSet.Instance.StampAction.PageSequence = "all";
            }
            else
            {
                tbPages.Visible = true;
                WorkingSet.Instance.StampAction.PageSequence = tbPages.Text;
            }
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the ValueChanged event of the SeAlpha control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SeAlpha_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits opacity to 0..1 with two decimal places, in steps of 0.05
            // (increment 5 with scale 2).
            WorkingSet.Instance.StampAction.Alpha = Convert.ToDouble(seAlpha.Value);
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the ValueChanged event of the SeFontSize control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SeFontSize_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits font size to 1..1000 and defaults it to 30.
            WorkingSet.Instance.StampAction.Text.Size = Convert.ToInt32(seFontSize.Value);
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the TextChanged event of the TbText control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TbText_TextChanged(object sender, EventArgs e)
        {
            WorkingSet.Instance.StampAction.Text.Value = tbText.Text;
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the TextChanged event of the TbPages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TbPages_TextChanged(object sender, EventArgs e)
        {
            WorkingSet.Instance.StampAction.PageSequence = tbPages.Text;
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddAlignX control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PositionChangedEventArgs"/> instance containing the event data.</param>
        private void ddAlignX_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // The selected name is parsed into two different enums. StampActionAlignX and
            // TextAlignX must therefore share member names, or Enum.Parse throws
            // ArgumentException.
            WorkingSet.Instance.StampAction.AlignX = (StampActionAlignX)Enum.Parse(typeof(StampActionAlignX), ddAlignX.SelectedValue.ToString());
            WorkingSet.Instance.StampAction.Text.AlignX = (TextAlignX)Enum.Parse(typeof(TextAlignX), ddAlignX.SelectedValue.ToString());
            SaveUserPreference();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddAlignY control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PositionChangedEventArgs"/> instance containing the event data.</param>
        private void ddAlignY_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // As with the horizontal list, StampActionAlignY and TextAlignY must share member
            // names for both parses to succeed.
            WorkingSet.Instance.StampAction.AlignY = (StampActionAlignY)Enum.Parse(typeof(StampActionAlignY), ddAlignY.SelectedValue.ToString());
            WorkingSet.Instance.StampAction.Text.AlignY = (TextAlignY)Enum.Parse(typeof(TextAlignY), ddAlignY.SelectedValue.ToString());
            SaveUserPreference();
        }

        /// <summary>
        /// Saves the preference
        /// </summary>
        private void SaveUserPreference()
        {
            // A local, not the field: SetAction is still reading the step's settings from the
            // field when the handlers it sets off call this.
            StampAction stampAction = WorkingSet.Instance.StampAction;
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(stampAction);
            Helper.SaveUserPref("WelvoTec_Stamp", json);
        }

        /// <summary>
        /// Initialize values
        /// </summary>
        public void InitValues()
        {
            // Clearing _action means a later save only updates WorkingSet and neither writes a
            // config nor closes the form until SetAction is called again.
            _action = null;
            _stampAction = null;

            StampAction stampAction = WorkingSet.Instance.StampAction;

            ddAlignX.SelectedValue = stampAction.AlignX.ToString();
            ddAlignY.SelectedValue = stampAction.AlignY.ToString();
            tbText.Text = stampAction.Text.Value;
            if (stampAction.PageSequence != "all")
            {
                tbPages.Text = stampAction.PageSequence;
                // The pages text must be set before the index changes. Once the handlers are
                // attached, the index change copies tbPages.Text into PageSequence, so reversing
                // these lines would store the old text.
                ddlpageSequenceType.SelectedIndex = 1;
                tbPages.Visible = true;
            }
            else
            {
                ddlpageSequenceType.SelectedIndex = 0;
                tbPages.Visible = false;
            }
            seFontSize.Value = Convert.ToInt32(stampAction.Text.Size);
            // A stamp saved without rotation loads as 0 degrees.
            seRotate.Value = stampAction.Text.Rotate == null ? 0 : Convert.ToInt32(stampAction.Text.Rotate.Angle);
            seAlpha.Value = Convert.ToDecimal(stampAction.Alpha);
            // The cast keeps the numeric value, so EnumActionName.stamp and the matching
            // ValbetraActionActionType member must have the same underlying number.
            menuNavigation1.InitValues((ValbetraActionActionType)EnumActionName.stamp, this);
        }

        /// <summary>
        /// Sets the action
        /// </summary>
        /// <param name="jobConfig">The job Configuration</param>
        /// <param name="action">The action</param>
        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jobConfig = jobConfig;
            _action = action;

            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                // Text that is not valid JSON for StampAction makes this throw. With the handlers
                // attached, each control set below also updates WorkingSet and saves a preference.
                _stampAction = Newtonsoft.Json.JsonConvert.DeserializeObject<StampAction>(action.ActionConfig);

                ddAlignX.SelectedValue = _stampAction.AlignX.ToString();
                ddAlignY.SelectedValue = _stampAction.AlignY.ToString();
                if (_stampAction.PageSequence != "all") tbPages.Text = _stampAction.PageSequence;
                // After the pages text, as in InitValues: the index change copies it into PageSequence.
                ddlpageSequenceType.SelectedIndex = _stampAction.PageSequence != "all" ? 1 : 0;
                tbText.Text = _stampAction.Text.Value;
                seFontSize.Value = Convert.ToInt32(_stampAction.Text.Size);
                seRotate.Value = _stampAction.Text.Rotate == null ? 0 : Convert.ToInt32(_stampAction.Text.Rotate.Angle);
                seAlpha.Value = Convert.ToDecimal(_stampAction.Alpha);
            }
        }

        /// <summary>
        /// Handles the Click event of the btSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btSave_Click(object sender, EventArgs e)
        {
            _stampAction = new StampAction();
            _stampAction.Text = new Text();
            _stampAction.Alpha = 1;
            _stampAction.PageSequence = ddlpageSequenceType.SelectedIndex == 0 ? "all" : tbPages.Text;
            _stampAction.Text.Value = tbText.Text;
            _stampAction.Text.Size = Convert.ToInt32(seFontSize.Value);
            _stampAction.Text.Rotate = new RotateConfig() { Angle = Convert.ToInt32(seRotate.Value) };
            // The list items are the enum names from the DataSource, so the item text parses back.
            // The match ignores case.
            _stampAction.AlignX = (StampActionAlignX)Enum.Parse(typeof(StampActionAlignX), ddAlignX.SelectedItem.Text, true);
            _stampAction.AlignY = (StampActionAlignY)Enum.Parse(typeof(StampActionAlignY), ddAlignY.SelectedItem.Text, true);
            _stampAction.Text.AlignX = (TextAlignX)Enum.Parse(typeof(TextAlignX), ddAlignX.SelectedItem.Text, true);
            _stampAction.Text.AlignY = (TextAlignY)Enum.Parse(typeof(TextAlignY), ddAlignY.SelectedItem.Text, true);
            _stampAction.Alpha = Convert.ToDouble(seAlpha.Value);

            // This replaces the shared object, so later edits from the handlers change this new
            // instance.
            WorkingSet.Instance.StampAction = _stampAction;

            if (_action != null)
            {
                _action.ActionConfig = Newtonsoft.Json.JsonConvert.SerializeObject(_stampAction);
                // An id is assigned only once, so saving an existing action again keeps its
                // identity.
                if (_action.ActionId == Guid.Empty) _action.ActionId = Guid.NewGuid();
                // The form closes only when editing a job action; without one, the settings go
                // only to WorkingSet.
                if (_actionForm != null) _actionForm.Close();
            }
        }

        /// <summary>
        /// Sets the control values
        /// </summary>
        internal void SetControlValues()
        {
            // InitValues runs here with the handlers already attached. Each control assignment
            // fires its handler, which writes the same value back and saves the preference again.
            InitValues();
            menuNavigation1.ToggleButtons();
        }
    }
}
