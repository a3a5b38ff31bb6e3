/*
 * Edits the PDF conformance and conversion mode of a convert-to-PDF step, using two dropdowns
 * filled from their enums. The shared WorkingSet.Instance.ConvertToPdfAction is the model.
 * InitValues copies it into the dropdowns, and each selection change parses the item's text back
 * into it and writes the whole object to the user preferences. SetAction shows the settings stored
 * in a step's JSON ActionConfig instead. The selection handlers are attached only at the end of
 * the constructor, so the first filling of the dropdowns does not write anything back.
 */
using log4net;
using Newtonsoft.Json;
using WelvoTec;
using System;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace PdfApp
{
    public class AdvConvertToPdfControl : UserControl
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ValbetraAction _action;
        /// <summary>
        /// Same object as WorkingSet.Instance.ConvertToPdfAction, reassigned each time
        /// SaveUserPreference runs.
        /// </summary>
        private ConvertToPdfAction _configAction;
        private JobFlow _jobConfig;
        public AdvConvertToPdfControl(ActionForm actionForm)
        {
            InitializeComponent();

            // Binding the enum values fills each list with every member; InitValues then selects
            // one by value.
            cbConformance.DataSource = Enum.GetValues(typeof(ConvertToPdfActionPdfConformance));
            cbConversionMode.DataSource = Enum.GetValues(typeof(ConvertToPdfActionConversionMode));

            InitValues();

            menuNavigation1.InitValues(ValbetraActionActionType.ConvertToPdf, this);
            cbConformance.SelectedIndexChanged += cbConformance_SelectedIndexChanged;
            cbConversionMode.SelectedIndexChanged += cbConversionMode_SelectedIndexChanged;
        }

        private void cbConversionMode_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Parses the shown text case-insensitively back to the enum, then saves the whole
            // working-set object, not only this field.
            WorkingSet.Instance.ConvertToPdfAction.ConversionMode = (ConvertToPdfActionConversionMode)Enum.Parse(typeof(ConvertToPdfActionConversionMode), cbConversionMode.SelectedItem.Text, true);
            SaveUserPreference();
        }

        private void cbConformance_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            WorkingSet.Instance.ConvertToPdfAction.PdfConformance = (ConvertToPdfActionPdfConformance)Enum.Parse(typeof(ConvertToPdfActionPdfConformance), cbConformance.SelectedItem.Text, true);
            SaveUserPreference();
        }

        /// <summary>
        /// Serializes the working set object as it is, under the key "WelvoTec_ConvertToPdf".
        /// It is not rebuilt from the controls.
        /// </summary>
        private void SaveUserPreference()
        {
            _configAction = WorkingSet.Instance.ConvertToPdfAction;
            string configString = JsonConvert.SerializeObject(_configAction);
            Helper.SaveUserPref("WelvoTec_ConvertToPdf", configString);
        }


        internal void InitValues()
        {
            var convertToPdfAction = WorkingSet.Instance.ConvertToPdfAction;
            // A missing action or unset value falls back to
            // default(ConvertToPdfActionPdfConformance), the enum's zero value, while conversion
            // mode falls back to the named Default member.
            cbConformance.SelectedValue = convertToPdfAction != null && convertToPdfAction.PdfConformance.HasValue ? convertToPdfAction.PdfConformance  : default(ConvertToPdfActionPdfConformance);
            cbConversionMode.SelectedValue = convertToPdfAction != null && convertToPdfAction.ConversionMode.HasValue ? convertToPdfAction.ConversionMode : ConvertToPdfActionConversionMode.Default;
        }

        /// <summary>
        /// Stores the job and action references and shows the action's stored config. The
        /// handlers are wired, so as in AdvOptimizeControl.SetAction the shown values also go to
        /// the working set and the preference.
        /// </summary>
        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jobConfig = jobConfig;
            _action = action;
            // With a null or empty ActionConfig, or a property that has no value, the dropdown
            // keeps whatever it showed before.
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                var stepAction = JsonConvert.DeserializeObject<ConvertToPdfAction>(action.ActionConfig);
                if (stepAction.PdfConformance.HasValue)
                    cbConformance.SelectedValue = stepAction.PdfConformance;
                if (stepAction.ConversionMode.HasValue)
                    cbConversionMode.SelectedValue = stepAction.ConversionMode;
            }
        }

        internal void SetControlValues()
        {
            // Runs after the handlers are wired, so a selection that changes here raises its
            // handler and is written back to the working set and the preference.
            InitValues();
            menuNavigation1.ToggleButtons();
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.cbConversionMode = new Telerik.WinControls.UI.RadDropDownList();
            this.cbConformance = new Telerik.WinControls.UI.RadDropDownList();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.menuNavigation1 = new MenuNavigation();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConversionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConformance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.radPanel1.Controls.Add(this.radLabel2);
            this.radPanel1.Controls.Add(this.radLabel5);
            this.radPanel1.Controls.Add(this.cbConversionMode);
            this.radPanel1.Controls.Add(this.cbConformance);
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(586, 169);
            this.radPanel1.TabIndex = 13;
            this.radPanel1.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.White;
            this.radLabel2.Location = new System.Drawing.Point(24, 29);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.RootElement.ControlBounds = new System.Drawing.Rectangle(24, 29, 100, 18);
            this.radLabel2.Size = new System.Drawing.Size(36, 18);
            this.radLabel2.TabIndex = 21;
            this.radLabel2.Text = "Mode";
            this.radLabel2.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(24, 82);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.RootElement.ControlBounds = new System.Drawing.Rectangle(24, 82, 100, 18);
            this.radLabel5.Size = new System.Drawing.Size(73, 18);
            this.radLabel5.TabIndex = 22;
            this.radLabel5.Text = "Conformance";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";
            // 
            // cbConversionMode
            // 
            this.cbConversionMode.DropDownAnimationEnabled = false;
            this.cbConversionMode.DropDownHeight = 159;
            this.cbConversionMode.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbConversionMode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbConversionMode.Location = new System.Drawing.Point(105, 29);
            this.cbConversionMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbConversionMode.Name = "cbConversionMode";
            this.cbConversionMode.Size = new System.Drawing.Size(188, 20);
            this.cbConversionMode.TabIndex = 19;
            this.cbConversionMode.ThemeName = "VisualStudio2012Dark";
            // 
            // cbConformance
            // 
            this.cbConformance.DropDownAnimationEnabled = false;
            this.cbConformance.DropDownHeight = 159;
            this.cbConformance.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbConformance.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbConformance.Location = new System.Drawing.Point(105, 82);
            this.cbConformance.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbConformance.Name = "cbConformance";
            this.cbConformance.Size = new System.Drawing.Size(188, 20);
            this.cbConformance.TabIndex = 20;
            this.cbConformance.ThemeName = "VisualStudio2012Dark";
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.radPanel2.ForeColor = System.Drawing.Color.Black;
            this.radPanel2.Location = new System.Drawing.Point(0, 170);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(586, 283);
            this.radPanel2.TabIndex = 22;
            this.radPanel2.ThemeName = "VisualStudio2012Dark";
            // 
            // menuNavigation1
            // 
            this.menuNavigation1.BackColor = System.Drawing.Color.Black;
            this.menuNavigation1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuNavigation1.Location = new System.Drawing.Point(339, 409);
            this.menuNavigation1.Margin = new System.Windows.Forms.Padding(0);
            this.menuNavigation1.Name = "menuNavigation1";
            this.menuNavigation1.Size = new System.Drawing.Size(244, 39);
            this.menuNavigation1.TabIndex = 19;
            // 
            // AdvConvertToPdfControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.Controls.Add(this.menuNavigation1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AdvConvertToPdfControl";
            this.Size = new System.Drawing.Size(621, 617);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConversionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConformance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private RadPanel radPanel1;
        private MenuNavigation menuNavigation1;
        private RadPanel radPanel2;
        private RadLabel radLabel2;
        private RadLabel radLabel5;
        private RadDropDownList cbConversionMode;
        private RadDropDownList cbConformance;
        #endregion
    }
}
