/*
 * Edits the optimize settings of a step: either a named profile, or five manual options for fonts,
 * redundant objects, resources and a DPI threshold. The Use profile checkbox decides which group
 * is enabled, and cbOptimizeProfile.Enabled stands for that choice when settings are read back.
 * WorkingSet.Instance.OptimizeAction is the shared model: InitValues loads the controls from it,
 * and each control handler writes its own field into it and then saves a preference snapshot of
 * all controls. SetAction shows a step's stored JSON settings. btSave_Click builds a new object
 * that replaces the working-set one and, when a step is set, goes into that step before the form
 * closes.
 */
using log4net;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace PdfApp
{
    public partial class AdvOptimizeControl : UserControl
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Form hosting this control; btSave_Click closes it after writing the settings into a
        /// step.
        /// </summary>
        private ActionForm _actionForm;
        /// <summary>
        /// Step being edited, set by SetAction and cleared by InitValues; while it is null,
        /// btSave_Click updates only the working set.
        /// </summary>
        private ValbetraAction _action;
        /// <summary>
        /// Settings last read from the step by SetAction or built by btSave_Click.
        /// </summary>
        private OptimizeAction _optAction;
        private JobFlow _jobConfig;
        public AdvOptimizeControl(ActionForm actionForm)
        {
            // Any exception during setup is logged to log4net and AiLogger and not rethrown, so
            // the control is still created, possibly without some handlers attached.
            try
            {
                InitializeComponent();

                _actionForm = actionForm;
                cbOptimizeProfile.DataSource = Enum.GetValues(typeof(OptimizeActionProfile));

                // Initial values are loaded before the handlers below are attached, so filling the
                // controls does not write back to the working set or the preference.
                InitValues();

                cbOptimizeProfile.SelectedIndexChanged += cbOptimizeProfile_SelectedIndexChanged;

                chkMergeEmbeddedFonts.ToggleStateChanged += chkMergeEmbeddedFonts_ToggleStateChanged;
                chkUseProfile.ToggleStateChanged += chkUseProfile_ToggleStateChanged;
                chkOptimizeResources.ToggleStateChanged += chkOptimizeResources_ToggleStateChanged;
                chkRemoveReduantObjects.ToggleStateChanged += chkRemoveReduantObjects_ToggleStateChanged;
                chkSubsetFonts.ToggleStateChanged += chkSubsetFonts_ToggleStateChanged;
                tbThresholdDPI.TextChanged += tbThresholdDPI_TextChanged;
            }
            catch (Exception ex)
            {
                _logger.Error($"AdvOptimizeControl Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl  " + ex.Message);
            }
        }


        public void InitValues()
        {
            // Clearing the step reference means a later btSave_Click updates only the working set
            // until SetAction is called again.
            _action = null;
            _optAction = null;

            var optimizeaction = WorkingSet.Instance.OptimizeAction;

            // Profile must hold a value here, since .Value on an empty nullable throws
            // InvalidOperationException.
            if (optimizeaction.Profile.Value.ToString() == "Default")
                cbOptimizeProfile.SelectedValue = OptimizeActionProfile.Default;
            else
                cbOptimizeProfile.SelectedValue = optimizeaction.Profile.Value;

            chkUseProfile.Checked = optimizeaction.UseProfile;
            // Unset nullable options show as unchecked, because GetValueOrDefault gives false.
            chkSubsetFonts.Checked = optimizeaction.SubsetFonts.GetValueOrDefault();
            chkRemoveReduantObjects.Checked = optimizeaction.RemoveRedundantObjects.GetValueOrDefault();
            chkOptimizeResources.Checked = optimizeaction.OptimizeResources.GetValueOrDefault();
            chkMergeEmbeddedFonts.Checked = optimizeaction.MergeEmbeddedFonts.GetValueOrDefault();
            tbThresholdDPI.Text = optimizeaction.ThresholdDPI.ToString();

            // Profile mode enables only the dropdown, and manual mode enables only the five option
            // controls; their checked values are kept either way.
            if (chkUseProfile.Checked)
            {
                cbOptimizeProfile.Enabled = true;
                setOptionsEnabled(false);
            }
            else
            {
                cbOptimizeProfile.Enabled = false;
                setOptionsEnabled(true);
            }

            // Runs on each InitValues call, including from SetControlValues, where the handlers
            // are already attached; there, any control that changes above raises its handler,
            // which writes the value back and saves the preference.
            menuNavigation1.InitValues(ValbetraActionActionType.Optimize, this);
            
        }


        private void chkUseProfile_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
              {
                 // Enable states are switched before saving because SaveUserPreference takes
                 // UseProfile from cbOptimizeProfile.Enabled; saving first would record the
                 // previous mode.
                 if (chkUseProfile.Checked)
                 {
                      cbOptimizeProfile.Enabled = true;
                      setOptionsEnabled(false);
                 }
                 else
                 {
                     cbOptimizeProfile.Enabled = false;
                     setOptionsEnabled(true);
                 }

                WorkingSet.Instance.OptimizeAction.UseProfile = chkUseProfile.Checked;
                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"chkUseProfile_ToggleStateChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl chkUseProfile_ToggleStateChanged  " + ex.Message);
            }
           

        }

        /// <summary>
        /// Enables or disables the five manual option controls together; their checked states and
        /// text are left as they are.
        /// </summary>
        private void setOptionsEnabled(bool enable)
        {
            chkSubsetFonts.Enabled = enable;
            chkRemoveReduantObjects.Enabled = enable;
            chkOptimizeResources.Enabled = enable;
            chkMergeEmbeddedFonts.Enabled = enable;
            tbThresholdDPI.Enabled = enable;
        }

        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jobConfig = jobConfig;
            _action = action;
            
            // With a null or empty ActionConfig the controls keep what they showed. Otherwise,
            // every assignment below that changes a control raises its handler, which also updates
            // the working set and saves the preference.
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                _optAction = JsonConvert.DeserializeObject<OptimizeAction>(action.ActionConfig);
                // Setting the checkbox raises chkUseProfile_ToggleStateChanged only when the state
                // changes. Enabled is then set directly as well, so it matches UseProfile even
                // when no event fired.
                chkUseProfile.Checked = _optAction.UseProfile;
                cbOptimizeProfile.Enabled = _optAction.UseProfile;

                if (_optAction.UseProfile)
                {
                    // Marks the item whose enum text matches the stored profile as selected and
                    // clears the rest; Profile must have a value when UseProfile is true.
                    foreach (var item in cbOptimizeProfile.Items)
                        item.Selected = item.Value.ToString() == _optAction.Profile.Value.ToString();

                    // In profile mode the manual options are shown unchecked; the DPI text below
                    // is still copied in both modes.
                    chkSubsetFonts.Checked = false ;
                    chkRemoveReduantObjects.Checked = false;
                    chkOptimizeResources.Checked = false;
                    chkMergeEmbeddedFonts.Checked = false;
                }
                else
                {
                    chkSubsetFonts.Checked = _optAction.SubsetFonts.GetValueOrDefault();
                    chkRemoveReduantObjects.Checked = _optAction.RemoveRedundantObjects.GetValueOrDefault();
                    chkOptimizeResources.Checked = _optAction.OptimizeResources.GetValueOrDefault();
                    chkMergeEmbeddedFonts.Checked = _optAction.MergeEmbeddedFonts.GetValueOrDefault();
                }
                tbThresholdDPI.Text = _optAction.ThresholdDPI.ToString();
            }
            
        }

        private void cbOptimizeProfile_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            try
            {
                // Unlike the other readers, this casts SelectedValue directly instead of parsing
                // the item text; an exception from the cast or the save is logged, not rethrown.
                WorkingSet.Instance.OptimizeAction.Profile = (OptimizeActionProfile)cbOptimizeProfile.SelectedValue;
                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"cbOptimizeProfile_SelectedIndexChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl cbOptimizeProfile_SelectedIndexChanged  " + ex.Message);
            }

        }

        private void OptimizeControl_Leave(object sender, EventArgs e)
        {

        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // A fresh object, so any fields the controls do not cover take OptimizeAction
            // defaults.
            _optAction = new OptimizeAction();

            // The dropdown's enabled state mirrors the Use profile checkbox through the toggle
            // handler, so it stands for UseProfile.
            _optAction.UseProfile = cbOptimizeProfile.Enabled;
            _optAction.Profile  = (OptimizeActionProfile)Enum.Parse(typeof(OptimizeActionProfile), cbOptimizeProfile.SelectedItem.Text, true);
            _optAction.SubsetFonts = chkSubsetFonts.Checked;
            _optAction.RemoveRedundantObjects = chkRemoveReduantObjects.Checked;
            _optAction.OptimizeResources = chkOptimizeResources.Checked;
            _optAction.MergeEmbeddedFonts = chkMergeEmbeddedFonts.Checked;
            // Empty text leaves ThresholdDPI at its default. Text that does not parse, such as
            // "abc" or "99999999999", becomes 0, while "150" gives 150.
            if (!string.IsNullOrEmpty(tbThresholdDPI.Text))
            {
                int dpi = 0;
                int.TryParse(tbThresholdDPI.Text, out dpi);
                _optAction.ThresholdDPI = dpi;
            }

            // Replaces the shared object, so later handler writes go to this new instance.
            WorkingSet.Instance.OptimizeAction = _optAction;
            // Writing into the step and closing the form happen only when SetAction supplied a
            // step; otherwise the form stays open.
            if (_action != null)
            {
                _action.ActionConfig = JsonConvert.SerializeObject(_optAction);
                // A step without an id gets a new one on its first save.
                if (_action.ActionId == Guid.Empty)
                    _action.ActionId = Guid.NewGuid();

                if (_actionForm != null)
                    _actionForm.Close();
            }
        }

        /// <summary>
        /// Saves a snapshot built from the controls, not from WorkingSet, under the key
        /// "WelvoTec_Optimize". Fields that the controls do not cover take their defaults from
        /// new OptimizeAction.
        /// </summary>
        private void SaveUserPreference()
        {
            // A local, not the field: SetAction is still reading the step's settings from the
            // field when the handlers it sets off call this.
            var optAction = new OptimizeAction();

            optAction.UseProfile = cbOptimizeProfile.Enabled;
            optAction.Profile = (OptimizeActionProfile)Enum.Parse(typeof(OptimizeActionProfile), cbOptimizeProfile.SelectedItem.Text, true);
            optAction.SubsetFonts = chkSubsetFonts.Checked;
            optAction.RemoveRedundantObjects = chkRemoveReduantObjects.Checked;
            optAction.OptimizeResources = chkOptimizeResources.Checked;
            optAction.MergeEmbeddedFonts = chkMergeEmbeddedFonts.Checked;
            if (!string.IsNullOrEmpty(tbThresholdDPI.Text))
            {
                int dpi = 0;
                int.TryParse(tbThresholdDPI.Text, out dpi);
                optAction.ThresholdDPI = dpi;
            }

            string configString = JsonConvert.SerializeObject(optAction);

            // Written on every handler call, so the preference follows each single change.
            Helper.SaveUserPref("WelvoTec_Optimize", configString);
            
        }


        /// <summary>
        /// Like the other option handlers, this writes one field into the working set and then
        /// saves a snapshot of all controls; errors are logged, not rethrown.
        /// </summary>
        private void chkSubsetFonts_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                WorkingSet.Instance.OptimizeAction.SubsetFonts = chkSubsetFonts.Checked;
                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"chkSubsetFonts_ToggleStateChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl chkSubsetFonts_ToggleStateChanged  " + ex.Message);
            }
           
        }

        private void chkRemoveReduantObjects_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                WorkingSet.Instance.OptimizeAction.RemoveRedundantObjects = chkRemoveReduantObjects.Checked;
                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"chkRemoveReduantObjects_ToggleStateChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl  chkRemoveReduantObjects_ToggleStateChanged  " + ex.Message);
            }
            

        }

        private void chkOptimizeResources_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                WorkingSet.Instance.OptimizeAction.OptimizeResources = chkOptimizeResources.Checked;
                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"chkOptimizeResources_ToggleStateChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl chkOptimizeResources_ToggleStateChanged  " + ex.Message);
            }
           
        }

        private void chkMergeEmbeddedFonts_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            try
            {
                WorkingSet.Instance.OptimizeAction.MergeEmbeddedFonts = chkMergeEmbeddedFonts.Checked;
                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"chkMergeEmbeddedFonts_ToggleStateChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl chkMergeEmbeddedFonts_ToggleStateChanged  " + ex.Message);
            }
            

        }
        private void tbThresholdDPI_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text such as "" or "12a", and on
                // values beyond int range. The catch then skips both the working-set update and
                // the save, unlike btSave_Click, which stores 0.
                WorkingSet.Instance.OptimizeAction.ThresholdDPI = Convert.ToInt32(tbThresholdDPI.Text);

                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error($"tbThresholdDPI_TextChanged Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvOptimizeControl tbThresholdDPI_TextChanged  " + ex.Message);
            }
            
        }

        internal void SetControlValues()
        {
            // Reloads the controls from the working set with the handlers attached, and drops the
            // step reference, because InitValues clears _action.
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

        private System.ComponentModel.IContainer components = null;
        private RadDropDownList cbOptimizeProfile;
        private RadCheckBox chkUseProfile;
        private RadCheckBox chkSubsetFonts;
        private RadCheckBox chkRemoveReduantObjects;
        private RadCheckBox chkOptimizeResources;
        private RadCheckBox chkMergeEmbeddedFonts;
        private RadTextBox tbThresholdDPI;
        private RadLabel radLabel1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme;
        private RadPanel radPanel1;
        private MenuNavigation menuNavigation1;
        private RadPanel radPanel2;
        #endregion
    }
}
