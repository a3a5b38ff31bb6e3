/*
 * Edits the text stamp settings in a Telerik WinForms panel: text, font size, rotation, opacity,
 * horizontal and vertical alignment, and which pages. In normal use each control change is written
 * straight into the shared WorkingSet.Instance.StampAction, and then SaveUserPreference rebuilds a
 * StampAction from the controls. SetAction switches to job-flow mode by raising _jfCall and loads
 * a ValbetraAction's JSON config into the controls; from then on the change handlers leave
 * WorkingSet alone. btSave_Click gathers the controls into a new StampAction and stores it in
 * WorkingSet. In job-flow mode it also serializes the settings into the action and closes the
 * owning ActionForm.
 */
using System;
using System.Drawing;
using System.Reflection;
using WelvoTec;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using System.Windows.Forms;
using log4net;

namespace PdfApp
{
    public class StampControl : UserControl
    {
        /// <summary>
        /// Form that btSave_Click closes after a job-flow action has been written; if null, nothing
        /// is closed.
        /// </summary>
        private ActionForm _actionForm;
        /// <summary>
        /// Job-flow action set by SetAction, whose ActionConfig receives the saved JSON; while
        /// null, btSave_Click only updates WorkingSet.
        /// </summary>
        private ValbetraAction _action = null;
        /// <summary>
        /// Stamp settings last read from the action's JSON or last built by btSave_Click.
        /// </summary>
        private StampAction _stampAction = null;
        private static readonly ILog _logger =
               LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private JobFlow _jobConfig = null;
        /// <summary>
        /// Set to true by SetAction and not reset anywhere in this class. While true, the change
        /// handlers stop copying control values into WorkingSet and stop calling
        /// SaveUserPreference, so loading an action into the controls does not overwrite the shared
        /// settings.
        /// </summary>
        private bool _jfCall = false;

        private System.ComponentModel.IContainer components = null;
        private RadDropDownList ddAlignX;
        private RadDropDownList ddAlignY;
        private RadLabel radLabel1;
        private RadLabel radLabel2;
        private RadTextBox tbPages;
        private RadLabel radLabel3;
        private RadLabel radLabel4;
        private RadTextBox tbText;
        private RadSpinEditor seFontSize;
        private RadLabel radLabel5;
        private RadButton btSave;
        private RadSpinEditor seAlpha;
        private RadLabel radLabel6;
        private RadSpinEditor seRotate;
        private RadLabel radLabel7;
        private RadDropDownList ddlpageSequenceType;

        /// <summary>
        /// The align lists are bound to the enum member names before InitValues, so that setting
        /// SelectedValue from an enum's ToString finds a matching entry. Handlers are attached only
        /// after InitValues, so filling the controls from WorkingSet does not immediately write the
        /// same values back.
        /// </summary>
        public StampControl(ActionForm actionForm)
        {
            _actionForm = actionForm;
            InitializeComponent();
            ddAlignX.DataSource = Enum.GetNames(typeof(StampActionAlignX));
            ddAlignY.DataSource = Enum.GetNames(typeof(StampActionAlignY));
            InitValues();
            ddAlignX.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddAlignX_SelectedIndexChanged);
            ddAlignY.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddAlignY_SelectedIndexChanged);
            this.tbText.TextChanged += new System.EventHandler(this.TbText_TextChanged);
            this.tbPages.TextChanged += new System.EventHandler(this.TbPages_TextChanged);
            this.seFontSize.ValueChanged += new System.EventHandler(this.SeFontSize_ValueChanged);
            this.seRotate.ValueChanged += seRotate_ValueChanged;

            this.seAlpha.ValueChanged += new System.EventHandler(this.SeAlpha_ValueChanged);

            this.ddlpageSequenceType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddlpageSequenceType_SelectedIndexChanged);

        }

        /// <summary>
        /// Stores the spinner value as a fresh RotateConfig, for example 45 in the spinner gives
        /// Angle 45; the spinner range is -360 to 360.
        /// </summary>
        private void seRotate_ValueChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.Text.Rotate = new RotateConfig()
                {
                    Angle = Convert.ToInt32(this.seRotate.Value)
                } ;
                this.SaveUserPreference();
            }
        }

        /// <summary>
        /// Index 0 is the "All" item and index 1 is "Custom", in the order InitializeComponent adds
        /// them. All hides the page box and stores the literal "all"; Custom shows the box and
        /// stores whatever text it holds.
        /// </summary>
        private void ddlpageSequenceType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (this.ddlpageSequenceType.SelectedIndex == 0)
            {
                this.tbPages.Visible = false;
                if (!_jfCall)
                {
                    WorkingSet.Instance.StampAction.PageSequence = "all";
                    this.SaveUserPreference();
                }
            }
            else
            {
                this.tbPages.Visible = true;

                if (!_jfCall)
                {
                    WorkingSet.Instance.StampAction.PageSequence = this.tbPages.Text;
                    this.SaveUserPreference();
                }

            }
        }

        /// <summary>
        /// Copies opacity as a double; the spinner allows at most 1 in steps of 0.05, so 0.35 in
        /// the spinner becomes Alpha 0.35.
        /// </summary>
        private void SeAlpha_ValueChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.Alpha = Convert.ToDouble(this.seAlpha.Value);
                this.SaveUserPreference();
            }
        }

        /// <summary>
        /// The font size spinner runs from 1 to 1000 and starts at 30; its decimal value is
        /// converted to an int for Text.Size.
        /// </summary>
        private void SeFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.Text.Size = Convert.ToInt32(this.seFontSize.Value);
                this.SaveUserPreference();
            }
        }

        private void TbText_TextChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.Text.Value = this.tbText.Text;
                this.SaveUserPreference();
            }
        }

        private void TbPages_TextChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.PageSequence = this.tbPages.Text;
                this.SaveUserPreference();
            }
        }

        /// <summary>
        /// The same selected name is parsed into both the stamp and the text alignment enums, so
        /// every name in StampActionAlignX must also exist in TextAlignX, or Enum.Parse throws
        /// ArgumentException. Parsing here is case-sensitive, unlike in SaveUserPreference.
        /// </summary>
        private void ddAlignX_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.AlignX = (StampActionAlignX?)Enum.Parse(
                       typeof(StampActionAlignX), this.ddAlignX.SelectedValue.ToString());
                WorkingSet.Instance.StampAction.Text.AlignX = (TextAlignX?)Enum.Parse(
                    typeof(TextAlignX), this.ddAlignX.SelectedValue.ToString());
                this.SaveUserPreference();
            }
        }

        /// <summary>
        /// Mirrors the horizontal handler for the vertical axis, keeping StampAction.AlignY and
        /// Text.AlignY on the same name.
        /// </summary>
        private void ddAlignY_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.StampAction.AlignY = (StampActionAlignY?)Enum.Parse(
                      typeof(StampActionAlignY), this.ddAlignY.SelectedValue.ToString());
                WorkingSet.Instance.StampAction.Text.AlignY = (TextAlignY?)Enum.Parse(
                    typeof(TextAlignY), this.ddAlignY.SelectedValue.ToString());
                this.SaveUserPreference();
            }
        }

        /// <summary>
        /// Loads the controls from WorkingSet.Instance.StampAction. Clearing _action and
        /// _stampAction first means a later save only updates WorkingSet and no longer writes into
        /// a job-flow action set earlier.
        /// </summary>
        internal void InitValues()
        {
            _action = null;
            _stampAction = null;
            StampAction stampAction = WorkingSet.Instance.StampAction;
            this.ddAlignX.SelectedValue = stampAction.AlignX.ToString();
            this.ddAlignY.SelectedValue = stampAction.AlignY.ToString();
            this.tbText.Text = stampAction.Text.Value;
            // Only the exact lowercase string "all" selects the All item; any other value,
            // including "All" or an empty string, is shown as a Custom page list.
            if (stampAction.PageSequence != "all")
            {
                this.tbPages.Text = stampAction.PageSequence;
                this.ddlpageSequenceType.SelectedIndex = 1;
                this.tbPages.Visible = true;
            }
            else
            {
                this.ddlpageSequenceType.SelectedIndex = 0;
                this.tbPages.Visible = false;
            }

            this.seFontSize.Value = Convert.ToInt32(stampAction.Text.Size);
            // A missing Rotate config is shown as 0 degrees.
            this.seRotate.Value = stampAction.Text.Rotate == null ? 0 :Convert.ToInt32(stampAction.Text.Rotate.Angle);
            this.seAlpha.Value = Convert.ToDecimal(stampAction.Alpha);

        }

        /// <summary>
        /// Raises _jfCall before touching any control, because each assignment below fires a change
        /// handler that would otherwise copy the action's values into WorkingSet. With an empty
        /// ActionConfig the controls keep their current values, and btSave_Click still writes into
        /// this action.
        /// </summary>
        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                // The JSON must contain a Text object, since Text.Value, Text.Size and Text.Rotate
                // are read below without a null check.
                _stampAction = JsonConvert.DeserializeObject<StampAction>(action.ActionConfig);
                this.ddAlignX.SelectedValue = _stampAction.AlignX.ToString();
                this.ddAlignY.SelectedValue = _stampAction.AlignY.ToString();

                if (_stampAction.PageSequence != "all")
                {
                    this.tbPages.Text = _stampAction.PageSequence;
                    this.ddlpageSequenceType.SelectedIndex = 1;
                    this.tbPages.Visible = true;
                }
                else
                {
                    this.ddlpageSequenceType.SelectedIndex =0;
                    this.tbPages.Visible = false;
                }
                this.tbText.Text = _stampAction.Text.Value;

                this.seFontSize.Value = Convert.ToInt32(_stampAction.Text.Size);
                this.seRotate.Value = _stampAction.Text.Rotate == null ? 0 : Convert.ToInt32(_stampAction.Text.Rotate.Angle);
                this.seAlpha.Value = Convert.ToDecimal(_stampAction.Alpha);
            }
        }

        /// <summary>
        /// Applies saved preference JSON to the controls. The page-type dropdown is not changed
        /// here, and the page text is copied only when the sequence is not "all". With the handlers
        /// attached and _jfCall false, each assignment fires its handler, so the values also flow
        /// into WorkingSet one at a time.
        /// </summary>
        public void SetUserPreference(string preferenceData)
        {
            if (!string.IsNullOrEmpty(preferenceData))
            {
                StampAction stampAction = JsonConvert.DeserializeObject<StampAction>(preferenceData);
                this.ddAlignX.SelectedValue = stampAction.AlignX.ToString();
                this.ddAlignY.SelectedValue = stampAction.AlignY.ToString();
                if (stampAction.PageSequence != "all")
                    this.tbPages.Text = stampAction.PageSequence;
                this.tbText.Text = stampAction.Text.Value;
               
                this.seRotate.Value = stampAction.Text.Rotate==null? 0:Convert.ToInt32(stampAction.Text.Rotate.Angle);
                this.seFontSize.Value = Convert.ToInt32(stampAction.Text.Size);
                this.seAlpha.Value = Convert.ToDecimal(stampAction.Alpha);
            }
        }

        /// <summary>
        /// Builds a StampAction snapshot from the current controls and serializes it with Json.NET.
        /// Alpha starts at 1.0 but is overwritten from the spinner.
        /// </summary>
        private void SaveUserPreference()
        {
            StampAction stampAction = new StampAction()
            {
                Text = new Text(),
                Alpha = 1.0
            };

            stampAction.PageSequence = this.ddlpageSequenceType.SelectedIndex == 0 ? "all" : this.tbPages.Text;
            stampAction.Text.Value = this.tbText.Text;
            stampAction.Text.Size = Convert.ToInt32(this.seFontSize.Value);
            // Parses the displayed item text with ignoreCase set to true, so a name that differs
            // only in case still maps to the enum member.
            stampAction.AlignX = (StampActionAlignX?)Enum.Parse(
                typeof(StampActionAlignX), this.ddAlignX.SelectedItem.Text, true);
            stampAction.AlignY = (StampActionAlignY?)Enum.Parse(
                typeof(StampActionAlignY), this.ddAlignY.SelectedItem.Text, true);
            stampAction.Text.AlignX = (TextAlignX?)Enum.Parse(
                typeof(TextAlignX), this.ddAlignX.SelectedItem.Text, true);
            stampAction.Text.AlignY = (TextAlignY?)Enum.Parse(
                typeof(TextAlignY), this.ddAlignY.SelectedItem.Text, true);
            stampAction.Alpha = Convert.ToDouble(this.seAlpha.Value);
           
            string json = JsonConvert.SerializeObject(stampAction);
        }

        /// <summary>
        /// Builds a complete StampAction from the controls, rotation included, and makes it the
        /// shared WorkingSet value. In job-flow mode the same object also becomes the action's JSON
        /// config. The button starts hidden in the designer settings.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            _stampAction = new StampAction()
            {
                Text = new Text(),
                Alpha = 1.0
            };

            _stampAction.PageSequence = this.ddlpageSequenceType.SelectedIndex == 0 ? "all" : this.tbPages.Text;
            _stampAction.Text.Value = this.tbText.Text;
            _stampAction.Text.Size = Convert.ToInt32(this.seFontSize.Value);
            _stampAction.AlignX = (StampActionAlignX?)Enum.Parse(
                typeof(StampActionAlignX), this.ddAlignX.SelectedItem.Text, true);
            _stampAction.AlignY = (StampActionAlignY?)Enum.Parse(
                typeof(StampActionAlignY), this.ddAlignY.SelectedItem.Text, true);
            _stampAction.Text.AlignX = (TextAlignX?)Enum.Parse(
                typeof(TextAlignX), this.ddAlignX.SelectedItem.Text, true);
            _stampAction.Text.AlignY = (TextAlignY?)Enum.Parse(
                typeof(TextAlignY), this.ddAlignY.SelectedItem.Text, true);
            _stampAction.Alpha = Convert.ToDouble(this.seAlpha.Value);
            _stampAction.Text.Rotate = new RotateConfig()
            {
                Angle = Convert.ToInt32(this.seRotate.Value)
            };
            // Replaces the shared object rather than editing it, so any reference still held to
            // the old StampAction keeps the old values.
            WorkingSet.Instance.StampAction = _stampAction;
            if (_action != null)
            {
                // Uses Json.NET default settings, the same format that SetAction deserializes.
                _action.ActionConfig = JsonConvert.SerializeObject(_stampAction);
                //assign an action ID if it is empty
                if (_action.ActionId == Guid.Empty)
                    _action.ActionId = Guid.NewGuid();
                // The form is closed only when an action was being edited; with no action it stays
                // open after saving.
                if (_actionForm != null)
                    _actionForm.Close();
            }
        }

        /// <summary>
        /// The Telerik controls are children in Controls, so base.Dispose disposes them along with
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel. The page-type items are added All then Custom, which fixes the 0 and
        /// 1 index meanings the handlers rely on. Font size is bounded to 1 to 1000 and rotation to
        /// -360 to 360. Opacity goes up to 1 with two decimals. The Save button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.RadListDataItem itemAll = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem itemCustom = new Telerik.WinControls.UI.RadListDataItem();
            this.ddAlignX = new Telerik.WinControls.UI.RadDropDownList();
            this.ddAlignY = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.tbPages = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.tbText = new Telerik.WinControls.UI.RadTextBox();
            this.seFontSize = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.btSave = new Telerik.WinControls.UI.RadButton();
            this.seAlpha = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.seRotate = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.ddlpageSequenceType = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlpageSequenceType)).BeginInit();
            this.SuspendLayout();
            // 
            // ddAlignX
            // 
            this.ddAlignX.DropDownHeight = 159;
            this.ddAlignX.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddAlignX.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAlignX.Location = new System.Drawing.Point(460, 8);
            this.ddAlignX.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddAlignX.Name = "ddAlignX";
            this.ddAlignX.RootElement.AutoSize = false;
            this.ddAlignX.RootElement.ZIndex = 9999;
            this.ddAlignX.Size = new System.Drawing.Size(98, 24);
            this.ddAlignX.TabIndex = 1;
            this.ddAlignX.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignX.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignX.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // ddAlignY
            // 
            this.ddAlignY.DropDownHeight = 159;
            this.ddAlignY.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddAlignY.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ddAlignY.Location = new System.Drawing.Point(460, 40);
            this.ddAlignY.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddAlignY.Name = "ddAlignY";
            this.ddAlignY.RootElement.AutoSize = false;
            this.ddAlignY.RootElement.ZIndex = 9999;
            this.ddAlignY.Size = new System.Drawing.Size(98, 24);
            this.ddAlignY.TabIndex = 1;
            this.ddAlignY.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignY.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddAlignY.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // radLabel1
            // 
            this.radLabel1.ForeColor = System.Drawing.Color.White;
            this.radLabel1.Location = new System.Drawing.Point(16, 11);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(27, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "Text";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.White;
            this.radLabel2.Location = new System.Drawing.Point(16, 75);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(82, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Page Sequence";
            // 
            // tbPages
            // 
            this.tbPages.Location = new System.Drawing.Point(181, 72);
            this.tbPages.Name = "tbPages";
            this.tbPages.Size = new System.Drawing.Size(68, 24);
            this.tbPages.TabIndex = 4;
            this.tbPages.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel3
            // 
            this.radLabel3.ForeColor = System.Drawing.Color.White;
            this.radLabel3.Location = new System.Drawing.Point(366, 11);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(87, 18);
            this.radLabel3.TabIndex = 5;
            this.radLabel3.Text = "Horizontal Align";
            // 
            // radLabel4
            // 
            this.radLabel4.ForeColor = System.Drawing.Color.White;
            this.radLabel4.Location = new System.Drawing.Point(366, 43);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(72, 18);
            this.radLabel4.TabIndex = 6;
            this.radLabel4.Text = "Vertical Align";
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(103, 8);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(253, 24);
            this.tbText.TabIndex = 7;
            this.tbText.ThemeName = "VisualStudio2012Dark";
            // 
            // seFontSize
            // 
            this.seFontSize.Location = new System.Drawing.Point(103, 40);
            this.seFontSize.Maximum = 1000M;
            this.seFontSize.Minimum = 1M;
            this.seFontSize.Name = "seFontSize";
            this.seFontSize.NullableValue = 30M;
            this.seFontSize.Size = new System.Drawing.Size(64, 24);
            this.seFontSize.TabIndex = 3;
            this.seFontSize.ThemeName = "VisualStudio2012Dark";
            this.seFontSize.Value = 30M;
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = System.Drawing.Color.White;
            this.radLabel5.Location = new System.Drawing.Point(16, 43);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(52, 18);
            this.radLabel5.TabIndex = 8;
            this.radLabel5.Text = "Font Size";
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(603, 69);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(83, 24);
            this.btSave.TabIndex = 9;
            this.btSave.Text = "Save";
            this.btSave.ThemeName = "VisualStudio2012Dark";
            this.btSave.Visible = false;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // seAlpha
            // 
            this.seAlpha.DecimalPlaces = 2;
            this.seAlpha.Increment = 0.05M;
            this.seAlpha.Location = new System.Drawing.Point(460, 72);
            this.seAlpha.Maximum = 1M;
            this.seAlpha.Name = "seAlpha";
            this.seAlpha.Size = new System.Drawing.Size(64, 24);
            this.seAlpha.TabIndex = 10;
            this.seAlpha.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel6
            // 
            this.radLabel6.ForeColor = System.Drawing.Color.White;
            this.radLabel6.Location = new System.Drawing.Point(366, 75);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(44, 18);
            this.radLabel6.TabIndex = 11;
            this.radLabel6.Text = "Opacity";
            this.radLabel6.ThemeName = "VisualStudio2012Dark";
            // 
            // seRotate
            // 
            this.seRotate.Location = new System.Drawing.Point(622, 8);
            this.seRotate.Maximum = 360M;
            this.seRotate.Minimum = -360M;
            this.seRotate.Name = "seRotate";
            this.seRotate.Size = new System.Drawing.Size(64, 24);
            this.seRotate.TabIndex = 16;
            this.seRotate.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel7
            // 
            this.radLabel7.ForeColor = System.Drawing.Color.White;
            this.radLabel7.Location = new System.Drawing.Point(577, 11);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(39, 18);
            this.radLabel7.TabIndex = 15;
            this.radLabel7.Text = "Rotate";
            // 
            // ddlpageSequenceType
            // 
            this.ddlpageSequenceType.DropDownHeight = 159;
            this.ddlpageSequenceType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlpageSequenceType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            itemAll.Text = "All";
            itemCustom.Text = "Custom";
            this.ddlpageSequenceType.Items.Add(itemAll);
            this.ddlpageSequenceType.Items.Add(itemCustom);
            this.ddlpageSequenceType.Location = new System.Drawing.Point(103, 72);
            this.ddlpageSequenceType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ddlpageSequenceType.Name = "ddlpageSequenceType";
            this.ddlpageSequenceType.RootElement.AutoSize = false;
            this.ddlpageSequenceType.RootElement.ZIndex = 9999;
            this.ddlpageSequenceType.Size = new System.Drawing.Size(71, 24);
            this.ddlpageSequenceType.TabIndex = 17;
            this.ddlpageSequenceType.ThemeName = "VisualStudio2012Dark";
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlpageSequenceType.GetChildAt(0))).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            ((Telerik.WinControls.UI.RadDropDownListElement)(this.ddlpageSequenceType.GetChildAt(0))).Font = new System.Drawing.Font("Segoe UI", 8.25F);
            // 
            // StampControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.ddlpageSequenceType);
            this.Controls.Add(this.seRotate);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.radLabel7);
            this.Controls.Add(this.seAlpha);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.seFontSize);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.tbPages);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.ddAlignY);
            this.Controls.Add(this.ddAlignX);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "StampControl";
            this.Size = new System.Drawing.Size(780, 106);
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddAlignY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlpageSequenceType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
