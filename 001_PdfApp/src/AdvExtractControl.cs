/*
 * Provides a page-selection control for an extract action: the user types comma-separated page
 * numbers, which are parsed into a set and stored both in the shared WorkingSet extract settings
 * and, on save, in the ValbetraAction being edited. The constructor fills the text box from the
 * shared settings before hooking TextChanged, so that first fill does not save anything. Every
 * later text change, including the one made by SetAction, rewrites the shared page set and saves
 * it as JSON under a user preference. Saving also serializes the pages into the action's config,
 * gives the action an ID if it has none, and closes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using log4net;
using WelvoTec;
using Valbetra.Common.AiLogging;

namespace PdfApp
{
    public class AdvExtractControl : UserControl
    {
        /// <summary>
        /// Last page settings built from the text box or read from an action's JSON config.
        /// </summary>
        private ExtractAction _extractAction;
        private ActionForm _actionForm;
        private JobFlow _jobConfig;
        /// <summary>
        /// Action being edited; btSave_Click writes into it only when SetAction has supplied one.
        /// </summary>
        private ValbetraAction _action;

        private RadTextBox tbExtractPage;
        private RadLabel radLabel5;
        private RadLabel radLabel1;
        private ToolTip toolTip1;
        private RadPanel radPanel1;
        private MenuNavigation menuNavigation1;
        private RadPanel radPanel2;
        private IContainer components = null;

        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public AdvExtractControl(ActionForm actionForm)
        {
            try
            {
                InitializeComponent();
                InitValues();
                // Hooked after InitValues, so filling the box there does not write preferences; an
                // exception before this line leaves _actionForm unset.
                tbExtractPage.TextChanged += TbExtractPage_TextChanged;
                _actionForm = actionForm;
            }
            catch (Exception ex)
            {
               _logger.Error($"AdvExtractControl Exception  -> {ex}");
               AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvExtractControl Exception " + ex.Message);
            }
        }
        private void TbExtractPage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Entries that do not parse leave num at 0 and are dropped, so "3, x, 5,3" yields
                // the set {3, 5}.
                string[] numbers = tbExtractPage.Text.Split(',');
                List<int> numberlist = new List<int>();
                foreach (var number in numbers)
                {
                    int num;
                    int.TryParse(number.Trim(), out num);
                    if (num != 0)
                        numberlist.Add(num);
                }
                // Replaces the page set on the shared ExtractAction object itself, so other
                // readers of WorkingSet see the change at once.
                WorkingSet.Instance.ExtractAction.ExtractPages = new HashSet<int>(numberlist);
                _extractAction = WorkingSet.Instance.ExtractAction;
                var configString = Newtonsoft.Json.JsonConvert.SerializeObject(_extractAction);
                Helper.SaveUserPref("WelvoTec_Extract", configString);
            }
            catch (Exception ex)
            {
                _logger.Error($"TbExtractPage_TextChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvExtractControl TbExtractPage_TextChanged Exception " + ex.Message);
            }
        }

        public void InitValues()
        {
            ExtractAction extractAction = WorkingSet.Instance.ExtractAction;
            // Shows the pages comma-joined without spaces, for example {3, 5} becomes "3,5".
            tbExtractPage.Text = string.Join(",", extractAction.ExtractPages.ToArray());

            menuNavigation1.InitValues(ValbetraActionActionType.Extract, this);
        }

        internal void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jobConfig = jobConfig;
            _action = action;
            // With no stored config the box keeps its current text; otherwise setting Text here
            // fires TextChanged and overwrites the shared settings and the saved preference.
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                _extractAction = JsonConvert.DeserializeObject<ExtractAction>(action.ActionConfig);
                tbExtractPage.Text = string.Join(",", _extractAction.ExtractPages.ToArray());
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a fresh object instead of changing the shared one, then installs it in
                // WorkingSet.
                _extractAction = new ExtractAction();
                string[] numbers = tbExtractPage.Text.Split(',');
                List<int> numberlist = new List<int>();
                foreach (var number in numbers)
                {
                    int num;
                    int.TryParse(number.Trim(), out num);
                    if (num != 0)
                        numberlist.Add(num);
                }
                _extractAction.ExtractPages = new HashSet<int>(numberlist);
                WorkingSet.Instance.ExtractAction = _extractAction;
                if (_action != null)
                {
                    _action.ActionConfig = JsonConvert.SerializeObject(_extractAction);
                    // new Guid() and Guid.Empty are the same all-zero value, so this assigns a new
                    // ID only to an action that has none.
                    if (_action.ActionId == new Guid() || _action.ActionId == Guid.Empty)
                        _action.ActionId = Guid.NewGuid();

                    if (_actionForm != null)
                        _actionForm.Close();

                }
            }
            catch (Exception ex)
            {
                _logger.Error($"btSave_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvExtractControl btSave_Click Exception " + ex.Message);
            }
        }

        internal void SetControlValues()
        {
            // Reloads from the shared settings before the navigation buttons update their state.
            InitValues();
            menuNavigation1.ToggleButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tbExtractPage = new RadTextBox();
            this.radLabel5 = new RadLabel();
            this.radLabel1 = new RadLabel();
            this.toolTip1 = new ToolTip(this.components);
            this.radPanel1 = new RadPanel();
            this.menuNavigation1 = new MenuNavigation();
            this.radPanel2 = new RadPanel();
            ((ISupportInitialize)(this.tbExtractPage)).BeginInit();
            ((ISupportInitialize)(this.radLabel5)).BeginInit();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((ISupportInitialize)(this.radPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // tbExtractPage
            // 
            this.tbExtractPage.Location = new Point(83, 26);
            this.tbExtractPage.Margin = new Padding(4, 5, 4, 5);
            this.tbExtractPage.Name = "tbExtractPage";
            this.tbExtractPage.RootElement.ControlBounds = new Rectangle(83, 26, 100, 20);
            this.tbExtractPage.RootElement.StretchVertically = true;
            this.tbExtractPage.Size = new Size(158, 28);
            this.tbExtractPage.TabIndex = 14;
            this.tbExtractPage.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel5
            // 
            this.radLabel5.ForeColor = Color.White;
            this.radLabel5.Location = new Point(32, 29);
            this.radLabel5.Margin = new Padding(4, 5, 4, 5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.RootElement.ControlBounds = new Rectangle(32, 29, 100, 18);
            this.radLabel5.Size = new Size(36, 18);
            this.radLabel5.TabIndex = 13;
            this.radLabel5.Text = "Pages";
            this.radLabel5.ThemeName = "VisualStudio2012Dark";
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = SystemColors.ControlLightLight;
            this.radLabel1.Location = new Point(50, 50);
            this.radLabel1.Margin = new Padding(4, 5, 4, 5);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.ControlBounds = new Rectangle(50, 50, 100, 18);
            this.radLabel1.Size = new Size(103, 18);
            this.radLabel1.TabIndex = 13;
            this.radLabel1.Text = "enter page number";
            this.radLabel1.ThemeName = "VisualStudio2012Dark";
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = Color.FromArgb(32, 32, 32);
            this.radPanel1.Controls.Add(this.radLabel5);
            this.radPanel1.Controls.Add(this.tbExtractPage);
            this.radPanel1.Location = new Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new Size(586, 80);
            this.radPanel1.TabIndex = 15;
            this.radPanel1.ThemeName = "VisualStudio2012Dark";
            // 
            // menuNavigation1
            // 
            this.menuNavigation1.BackColor = Color.FromArgb(32, 32, 32);
            this.menuNavigation1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.menuNavigation1.Location = new Point(339, 409);
            this.menuNavigation1.Margin = new Padding(4, 5, 4, 5);
            this.menuNavigation1.Name = "menuNavigation1";
            this.menuNavigation1.Size = new Size(244, 39);
            this.menuNavigation1.TabIndex = 19;
            // 
            // radPanel2
            // 
            this.radPanel2.BackColor = Color.FromArgb(32, 32, 32);
            this.radPanel2.ForeColor = Color.Black;
            this.radPanel2.Location = new Point(0, 81);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new Size(586, 372);
            this.radPanel2.TabIndex = 22;
            this.radPanel2.ThemeName = "VisualStudio2012Dark";
            // 
            // AdvExtractControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(32, 32, 32);
            this.Controls.Add(this.menuNavigation1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel2);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "AdvExtractControl";
            this.Size = new Size(621, 617);
            ((ISupportInitialize)(this.tbExtractPage)).EndInit();
            ((ISupportInitialize)(this.radLabel5)).EndInit();
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((ISupportInitialize)(this.radPanel2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
