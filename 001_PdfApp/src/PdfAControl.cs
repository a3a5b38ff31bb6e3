/*
 * A WinForms control for editing PDF/A settings: output intent profile, compliance level, and
 * whether upgrade and downgrade are allowed. By default it loads these from the shared WorkingSet
 * PdfAAction. Each user change is written back there and saved as a JSON user preference. Once
 * SetAction is called, it instead shows a job flow action's stored config and no longer writes
 * anything. The constructor loads values before attaching the change handlers, so that first load
 * saves nothing.
 */
using log4net;
using WelvoTec;
using Newtonsoft.Json;
using System;
using System.Reflection;
using Telerik.WinControls.UI.Data;

namespace PdfApp
{
    public class PdfAControl : System.Windows.Forms.UserControl
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by SetAction and never cleared in this class; while true, every change handler does
        /// nothing.
        /// </summary>
        private bool _jfCall = false;
        private ActionForm _actionForm;
        private ValbetraAction _action;
        private PdfAAction _pdfAAction;
        private JobFlow _jobConfig;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadCheckBox cbAllowDowngrade;
        private Telerik.WinControls.UI.RadCheckBox cbAllowUpgrade;
        private Telerik.WinControls.UI.RadDropDownList cbOutputIntentProfile;
        private Telerik.WinControls.UI.RadDropDownList cbCompliance;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel5;

        public PdfAControl(ActionForm actionForm)
        {
            InitializeComponent();
            // The lists hold every member of each enum, so the handlers can parse the selected
            // item's text back into a member.
            cbOutputIntentProfile.DataSource = Enum.GetValues(typeof(PdfAActionOutputIntentProfile));
            cbCompliance.DataSource = Enum.GetValues(typeof(PdfAActionCompliance));
            // Must run before the handlers below are attached; otherwise each assignment would
            // trigger SaveUserPreference.
            InitValues();

            cbAllowUpgrade.ToggleStateChanged += cbAllowUpgrade_ToggleStateChanged;
            cbAllowDowngrade.ToggleStateChanged += cbAllowDowngrade_ToggleStateChanged;
            
            cbOutputIntentProfile.SelectedIndexChanged += cbOutputIntentProfile_SelectedIndexChanged;
            cbCompliance.SelectedIndexChanged += cbCompliance_SelectedIndexChanged;
        }

        internal void InitValues()
        {
            PdfAAction action = WorkingSet.Instance.PdfAAction;

            cbOutputIntentProfile.SelectedValue = action.OutputIntentProfile;
            cbCompliance.SelectedValue = action.Compliance;
            // A null flag is shown as unchecked, because GetValueOrDefault on a bool? yields
            // false.
            cbAllowDowngrade.Checked = action.AllowDowngrade.GetValueOrDefault();
            cbAllowUpgrade.Checked = action.AllowUpgrade.GetValueOrDefault();
        }

        /// <summary>
        /// Setting _jfCall first matters: the assignments below raise the change handlers, which
        /// then skip saving. If ActionConfig is null or empty, the controls keep the WorkingSet
        /// values loaded by the constructor.
        /// </summary>
        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;

            if (!String.IsNullOrEmpty(action.ActionConfig))
            {
                _pdfAAction = JsonConvert.DeserializeObject<PdfAAction>(action.ActionConfig);

                cbOutputIntentProfile.SelectedValue = _pdfAAction.OutputIntentProfile;
                cbCompliance.SelectedValue = _pdfAAction.Compliance;
                cbAllowDowngrade.Checked = _pdfAAction.AllowDowngrade.GetValueOrDefault();
                cbAllowUpgrade.Checked = _pdfAAction.AllowUpgrade.GetValueOrDefault();
            }
        }

        private void cbOutputIntentProfile_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!_jfCall)
            { 
                // Case-insensitive parse of the displayed member name; Enum.Parse throws if the
                // text names no member.
                WorkingSet.Instance.PdfAAction.OutputIntentProfile = (PdfAActionOutputIntentProfile)Enum.Parse(typeof(PdfAActionOutputIntentProfile), cbOutputIntentProfile.SelectedItem.Text, true);
                SaveUserPreference();
            }
        }

        private void cbCompliance_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!_jfCall)
            { 
                WorkingSet.Instance.PdfAAction.Compliance = (PdfAActionCompliance)Enum.Parse(typeof(PdfAActionCompliance), cbCompliance.SelectedItem.Text, true);
                SaveUserPreference();
            }
        }

        private void cbAllowDowngrade_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (!_jfCall)
            { 
                WorkingSet.Instance.PdfAAction.AllowDowngrade = cbAllowDowngrade.Checked;
                SaveUserPreference();
            }
        }

        private void cbAllowUpgrade_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (!_jfCall)
            { 
                WorkingSet.Instance.PdfAAction.AllowUpgrade = cbAllowUpgrade.Checked;
                SaveUserPreference();
            }
        }

        /// <summary>
        /// Serializes the whole shared PdfAAction, all four settings, not just the changed one. It
        /// stores the result under one fixed key and keeps the instance in _pdfAAction.
        /// </summary>
        private void SaveUserPreference()
        {
            _pdfAAction = WorkingSet.Instance.PdfAAction;

            string optionsConfig = Newtonsoft.Json.JsonConvert.SerializeObject(_pdfAAction);
            Helper.SaveUserPref("WelvoTec_PdfA", optionsConfig);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout wrap the setup, so the six controls'
        /// properties are applied in one batch before layout runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbAllowDowngrade = new Telerik.WinControls.UI.RadCheckBox();
            this.cbAllowUpgrade = new Telerik.WinControls.UI.RadCheckBox();
            this.cbOutputIntentProfile = new Telerik.WinControls.UI.RadDropDownList();
            this.cbCompliance = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowDowngrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutputIntentProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCompliance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAllowDowngrade
            // 
            this.cbAllowDowngrade.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbAllowDowngrade.Location = new System.Drawing.Point(482, 23);
            this.cbAllowDowngrade.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbAllowDowngrade.Name = "cbAllowDowngrade";
            this.cbAllowDowngrade.Size = new System.Drawing.Size(112, 18);
            this.cbAllowDowngrade.TabIndex = 1;
            this.cbAllowDowngrade.Text = "Allow Downgrade";
            this.cbAllowDowngrade.ThemeName = "VisualStudio2012Dark";
            // 
            // cbAllowUpgrade
            // 
            this.cbAllowUpgrade.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbAllowUpgrade.Location = new System.Drawing.Point(482, 65);
            this.cbAllowUpgrade.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbAllowUpgrade.Name = "cbAllowUpgrade";
            this.cbAllowUpgrade.Size = new System.Drawing.Size(97, 18);
            this.cbAllowUpgrade.TabIndex = 1;
            this.cbAllowUpgrade.Text = "Allow Upgrade";
            this.cbAllowUpgrade.ThemeName = "VisualStudio2012Dark";
            // 
            // cbOutputIntentProfile
            // 
            this.cbOutputIntentProfile.DropDownAnimationEnabled = false;
            this.cbOutputIntentProfile.DropDownHeight = 159;
            this.cbOutputIntentProfile.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbOutputIntentProfile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbOutputIntentProfile.Location = new System.Drawing.Point(184, 20);
            this.cbOutputIntentProfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbOutputIntentProfile.Name = "cbOutputIntentProfile";
            this.cbOutputIntentProfile.Size = new System.Drawing.Size(188, 24);
            this.cbOutputIntentProfile.TabIndex = 2;
            this.cbOutputIntentProfile.ThemeName = "VisualStudio2012Dark";
            // 
            // cbCompliance
            // 
            this.cbCompliance.DropDownAnimationEnabled = false;
            this.cbCompliance.DropDownHeight = 159;
            this.cbCompliance.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbCompliance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbCompliance.Location = new System.Drawing.Point(184, 62);
            this.cbCompliance.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCompliance.Name = "cbCompliance";
            this.cbCompliance.Size = new System.Drawing.Size(188, 24);
            this.cbCompliance.TabIndex = 3;
            this.cbCompliance.Text = "PDF Compliance";
            this.cbCompliance.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(54, 23);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.ControlBounds = new System.Drawing.Rectangle(54, 23, 100, 18);
            this.radLabel1.Size = new System.Drawing.Size(109, 18);
            this.radLabel1.TabIndex = 15;
            this.radLabel1.Text = "Output Intent Profile";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(54, 62);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.RootElement.ControlBounds = new System.Drawing.Rectangle(54, 62, 100, 18);
            this.radLabel5.Size = new System.Drawing.Size(65, 18);
            this.radLabel5.TabIndex = 16;
            this.radLabel5.Text = "Compliance";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";
            // 
            // PdfAControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.cbCompliance);
            this.Controls.Add(this.cbOutputIntentProfile);
            this.Controls.Add(this.cbAllowUpgrade);
            this.Controls.Add(this.cbAllowDowngrade);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PdfAControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowDowngrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOutputIntentProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCompliance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
