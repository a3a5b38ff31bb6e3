/*
 * Edits one job flow plan inside an ActionForm host. showJobFlowPlan fills the dropdowns and
 * fields, either from an existing plan (edit) or with a fresh Guid and the local machine (add).
 * btSave_Click checks the form, builds a new plan from the fields, saves it through the job client
 * and closes the host; GetFlowPlan then returns that plan, or null after Cancel. The
 * current-machine checkbox switches between the local machine id and a dropdown of other machines.
 * Handlers are detached whenever code sets the checkbox or rebinds the dropdown, so only user
 * changes run them.
 */
using log4net;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PdfApp
{
    public partial class JobFlowPlanControl : UserControl
    {
        /// <summary>
        /// Host form: its title is set by mode, DataUpdated is flagged before saving, and it is
        /// closed on save or cancel.
        /// </summary>
        private ActionForm _actionForm;
        /// <summary>
        /// Holds the plan passed to showJobFlowPlan, is replaced by the newly built plan in
        /// btSave_Click, and is set to null on cancel; GetFlowPlan returns whatever it holds last.
        /// </summary>
        private JobFlowPlan _jobFlowPlan;
        /// <summary>
        /// Every known plan, used only by btSave_Click to reject a source or target folder already
        /// taken by a different plan.
        /// </summary>
        private List<JobFlowPlan> _jobFlowPlans;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btSourceFolder;
        private Telerik.WinControls.UI.RadButton btTargetFolder;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private TextBox tbTrigger;
        private Telerik.WinControls.UI.RadToggleSwitch toggleOnOff;
        private Telerik.WinControls.UI.RadButton btSave;
        private FolderBrowserDialog folderBrowserDialog1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme;
        private Telerik.WinControls.UI.RadTextBox tbJobFlowPlanId;
        private Telerik.WinControls.UI.RadTextBox txtMachineId;
        private Telerik.WinControls.UI.RadTextBox txtSource;
        private Telerik.WinControls.UI.RadTextBox txtMachineName;
        private Telerik.WinControls.UI.RadTextBox txtTarget;
        private Telerik.WinControls.UI.RadButton btCancel;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadCheckBox cbCurrentMachine;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadDropDownList ddlMachines;
        private Telerik.WinControls.UI.RadDropDownList ddlJobFlow;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private ErrorProvider errorProvider1;
        private ErrorProvider errorProvider2;
        private IContainer components = null;
        private static readonly ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public JobFlowPlanControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
        }

        /// <summary>
        /// A null jobFlowPlan selects add mode. A non-null one selects edit mode, where its id,
        /// flags, folders, trigger, machine and job flow are copied into the controls.
        /// </summary>
        public void showJobFlowPlan(JobFlowPlan jobFlowPlan, List<Machine> machines, List<JobFlow> jobFlows, List<JobFlowPlan> jobFlowPlans)
        {
            try
            {
                _jobFlowPlans = jobFlowPlans;
                _jobFlowPlan = jobFlowPlan;
                _actionForm.Text = "Add Job Plan";

                if (jobFlows != null && jobFlows.Count > 0)
                {
                    ddlJobFlow.DataSource = jobFlows;
                    ddlJobFlow.DisplayMember = "Name";
                    ddlJobFlow.ValueMember = "JobFlowId";
                    // Starts with no job flow chosen, so btSave_Click's SelectedIndex == -1 check
                    // forces the user to pick one.
                    ddlJobFlow.SelectedIndex = -1;
                }

                if (machines != null && machines.Count > 0)
                {
                    // Detached while rebinding so the handler's machine-name lookup does not run
                    // on the binding's own index changes; it is reattached after DataSource is
                    // set.
                    ddlMachines.SelectedIndexChanged -= ddlMachines_SelectedIndexChanged;
                    // Works on a copy so the caller's list is not changed; the local machine is
                    // removed because it is chosen through cbCurrentMachine instead.
                    var machineList = new List<Machine>(machines);
                    machineList.RemoveAll(o => o.MachineIdExt == WorkingSet.Instance.MainForm.MachineId);
                    ddlMachines.DataSource = machineList;
                    ddlMachines.DisplayMember = "MachineIdExt";
                    ddlMachines.ValueMember = "MachineIdExt";
                    ddlMachines.SelectedIndexChanged += ddlMachines_SelectedIndexChanged;
                }


                if (_jobFlowPlan != null)
                {
                    _actionForm.Text = "Edit Job Plan";
                    tbJobFlowPlanId.Text = _jobFlowPlan.JobFlowPlanId.ToString();
                    // Enabled is nullable; null shows as off.
                    toggleOnOff.Value = _jobFlowPlan.Enabled != null ? _jobFlowPlan.Enabled.GetValueOrDefault() : false;

                    txtTarget.Text = _jobFlowPlan.TargetFolder != null ? _jobFlowPlan.TargetFolder.FolderName : "";
                    tbTrigger.Text = _jobFlowPlan.ExecutionTrigger != null ? _jobFlowPlan.ExecutionTrigger.CronTrigger : "";

                    if (_jobFlowPlan.MachineId == WorkingSet.Instance.MainForm.MachineId)
                    {
                        txtMachineId.Text = _jobFlowPlan.MachineId;
                        txtMachineId.Visible = true;
                        // Setting Checked would otherwise run cbCurrentMachine_CheckStateChanged,
                        // which clears txtSource and txtTarget, including the target just filled
                        // above.
                        cbCurrentMachine.CheckStateChanged -= cbCurrentMachine_CheckStateChanged;
                        cbCurrentMachine.Checked = true;
                        cbCurrentMachine.CheckStateChanged += cbCurrentMachine_CheckStateChanged;
                        txtMachineName.Text = Environment.MachineName;
                        btSourceFolder.Enabled = btTargetFolder.Enabled = true;
                    }
                    else
                    {
                        // A plan owned by another machine is shown with the dropdown set to that
                        // machine. The checkbox is locked so the user cannot switch it to the
                        // local machine, and the folder browse buttons are disabled.
                        cbCurrentMachine.Enabled = false;
                        btSourceFolder.Enabled = btTargetFolder.Enabled = false;
                        txtMachineId.Visible = false;
                        ddlMachines.Visible = true;
                        ddlMachines.SelectedValue = _jobFlowPlan.MachineId;
                        // If the plan's machine is not in the dropdown list, FirstOrDefault yields
                        // null and reading MachineName throws. The catch below then logs it, and
                        // the fields after this line stay unfilled.
                        txtMachineName.Text = ((List<Machine>)ddlMachines.DataSource).FirstOrDefault(o => o.MachineIdExt == _jobFlowPlan.MachineId).MachineName;
                    }

                    if (_jobFlowPlan.SourceFolder != null)
                    {
                        txtSource.Text = _jobFlowPlan.SourceFolder.FolderName;
                    }

                    if (_jobFlowPlan.TargetFolder != null)
                    {
                        txtTarget.Text = _jobFlowPlan.TargetFolder.FolderName;
                    }

                    // Selects the job flow whose JobFlowId matches, using the ValueMember bound
                    // above.
                    ddlJobFlow.SelectedValue = _jobFlowPlan.JobFlowId;

                }
                else
                {
                    txtMachineId.Visible = true;
                    txtMachineId.Text = WorkingSet.Instance.MainForm.MachineId;
                    txtMachineName.Text = Environment.MachineName;
                    // A new plan gets its id here; btSave_Click parses this text back into a Guid,
                    // both for the id and to exclude the plan itself from the uniqueness check.
                    tbJobFlowPlanId.Text = Guid.NewGuid().ToString();
                    toggleOnOff.Value = false;

                    txtSource.Text = "";
                    txtTarget.Text = "";
                    tbTrigger.Text = "";

                    cbCurrentMachine.CheckStateChanged -= cbCurrentMachine_CheckStateChanged;
                    cbCurrentMachine.Checked = true;
                    cbCurrentMachine.CheckStateChanged += cbCurrentMachine_CheckStateChanged;
                    btSourceFolder.Enabled = btTargetFolder.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged to log4net and the AI log, not rethrown, so the control may
                // stay partly filled.
                _logger.Error(string.Format("showJobFlowPlan Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowPlanControl showJobFlowPlan " + ex.Message);
            }
        }

        private void btSourceFolder_Click(object sender, EventArgs e)
        {
            SelectFolder(txtSource);
        }

        private void btTargetFolder_Click(object sender, EventArgs e)
        {
            SelectFolder(txtTarget);
        }

        /// <summary>
        /// Select a folderpath
        /// </summary>
        private string SelectFolder(Telerik.WinControls.UI.RadTextBox tbox)
        {
            // Stays empty when the dialog is cancelled or returns a blank path, so the textbox
            // keeps its old value.
            string path = string.Empty;
            using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
            {
                // The dialog opens at the folder already in the textbox.
                folderBrowserDialog1.SelectedPath = tbox.Text;
                if ((folderBrowserDialog1.ShowDialog() == DialogResult.OK) && (!string.IsNullOrWhiteSpace(folderBrowserDialog1.SelectedPath)))
                    path = folderBrowserDialog1.SelectedPath;
            }
            if (tbox != null && !string.IsNullOrEmpty(path))
            {
                tbox.Text = path;
            }
            // Runs whatever the dialog result, so the machine name always shows the local name
            // after browsing.
            txtMachineName.Text = Environment.MachineName;
            return path;
        }

        /// <summary>
        /// Checks run in a fixed order: job flow chosen, machine chosen when not local, source
        /// differs from target, then folder uniqueness. The first failure marks its control,
        /// focuses it and returns, leaving the form open.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                errorProvider1.Clear();

                if (ddlJobFlow.SelectedIndex == -1)
                {
                    errorProvider1.SetError(ddlJobFlow, "Select job flow");
                    ddlJobFlow.Focus();
                    return;
                }

                if (cbCurrentMachine.Checked == false)
                {
                    if (ddlMachines.SelectedIndex == -1)
                    {
                        errorProvider1.SetError(ddlMachines, "Select machines");
                        ddlMachines.Focus();
                        return;
                    }
                }

                // This test is exact and case-sensitive, so "C:\In" against "c:\in" passes here.
                // Empty paths are skipped.
                if (!string.IsNullOrEmpty(txtSource.Text) && !string.IsNullOrEmpty(txtTarget.Text) && txtSource.Text == txtTarget.Text)
                {
                    errorProvider1.SetError(txtTarget, "Source && Target should not same");
                    txtTarget.Focus();
                    return;
                }

                if (_jobFlowPlans != null && _jobFlowPlans.Count > 0)
                {
                    foreach (JobFlowPlan jbplan in _jobFlowPlans)
                    {
                        // Compares lower-cased names after trimming the textbox, and skips the
                        // plan with this form's id so an edited plan does not clash with itself. A
                        // plan with no SourceFolder gives null, which never equals the string from
                        // the textbox. Because of the else, a plan's target is only checked when
                        // its source did not clash.
                        if (jbplan.SourceFolder?.FolderName?.ToLower() == txtSource.Text.Trim().ToLower() && jbplan.JobFlowPlanId != new Guid(tbJobFlowPlanId.Text))
                        {
                            errorProvider1.SetError(txtSource, "Source already used in other flow plan");
                            txtSource.Focus();
                            return;
                        }
                        else if (jbplan.TargetFolder?.FolderName?.ToLower() == txtTarget.Text.Trim().ToLower() && jbplan.JobFlowPlanId != new Guid(tbJobFlowPlanId.Text))
                        {
                            errorProvider1.SetError(txtTarget, "Target already used in other flow plan");
                            txtTarget.Focus();
                            return;
                        }
                    }
                }

                //create jobflowplan object new operation
                _jobFlowPlan = new JobFlowPlan()
                {
                    JobFlowPlanId = new Guid(tbJobFlowPlanId.Text),
                    ExecutionTrigger = new ExecutionTrigger() { Continues = true, CronTrigger = tbTrigger.Text },
                    Active = true,
                    Enabled = toggleOnOff.Value,
                    JobFlowId = Guid.Parse(ddlJobFlow.SelectedValue.ToString())
                };

                // A local plan takes the id from txtMachineId; otherwise the dropdown's
                // MachineIdExt is used.
                _jobFlowPlan.MachineId = cbCurrentMachine.Checked ? txtMachineId.Text : ddlMachines.SelectedValue.ToString();

                // Folders are created only for non-empty paths, and each is a Local folder whose
                // Host is the machine-name textbox.
                if (!string.IsNullOrEmpty(txtSource.Text))
                {
                    _jobFlowPlan.SourceFolder = new StorageFolder()
                    {
                        FolderName = txtSource.Text,
                        StorageType = StorageFolderStorageType.Local,
                        Host = txtMachineName.Text
                    };

                }
                if (!string.IsNullOrEmpty(txtTarget.Text))
                {
                    _jobFlowPlan.TargetFolder = new StorageFolder()
                    {
                        FolderName = txtTarget.Text,
                        StorageType = StorageFolderStorageType.Local,
                        Host = txtMachineName.Text
                    };
                }

                // Set before the save call, so it is already true if SaveJobFlowPlanAsync throws;
                // the catch then leaves the form open.
                _actionForm.DataUpdated = true;
                // Blocks the UI thread until the asynchronous save finishes, so Close only runs
                // after it returns.
                WelvoTec.Valbetra.Instance.JobClient.SaveJobFlowPlanAsync(_jobFlowPlan).GetAwaiter().GetResult();
                if (_actionForm != null) _actionForm.Close();
            }
            catch (Exception ex)
            {
                //Logging
                _logger.Error(string.Format("showJobFlowPlan Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowPlanControl showJobFlowPlan  " + ex.Message);
            }
        }


        /// <summary>
        /// Returns the plan built by the last save, the one passed to showJobFlowPlan if no save
        /// happened, or null after Cancel.
        /// </summary>
        public JobFlowPlan GetFlowPlan()
        {
            return _jobFlowPlan;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cleared so GetFlowPlan reports that nothing was saved.
            _jobFlowPlan = null;
            if (_actionForm != null) _actionForm.Close();
        }

        private void cbSourceHost_CheckStateChanged(object sender, EventArgs e)
        {
            // When checked, the machine-name box is filled with the local name and locked; when
            // unchecked, it is only re-enabled.
            if (cbCurrentMachine.Checked)
            {
                txtMachineName.Text = Environment.MachineName;
                txtMachineName.ReadOnly = true;
                txtMachineName.Enabled = false;
            }
            else
            {
                txtMachineName.Enabled = true;
            }
        }

        private void cbCurrentMachine_CheckStateChanged(object sender, EventArgs e)
        {
            // Switching to the local machine shows the local id and name, enables folder entry and
            // clears both paths.
            if (cbCurrentMachine.Checked)
            {
                txtMachineId.Text = WorkingSet.Instance.MainForm.MachineId;
                txtMachineId.Visible = true;
                ddlMachines.Visible = false;
                txtMachineName.Text = Environment.MachineName;
                btSourceFolder.Enabled = btTargetFolder.Enabled = true;
                txtSource.Enabled = txtTarget.Enabled = true;
                txtSource.Text = txtTarget.Text = string.Empty;
            }
            else
            {
                btSourceFolder.Enabled = btTargetFolder.Enabled = false;
                txtSource.Enabled = txtTarget.Enabled = false;
                txtMachineId.Visible = false;
                ddlMachines.Visible = true;
                // The cast and lookup run only when the dropdown has items; with an empty or
                // unbound list the name is left as it was.
                if ((ddlMachines.DataSource != null) && ((List<Machine>)ddlMachines.DataSource).Count > 0)
                    txtMachineName.Text = ((List<Machine>)ddlMachines.DataSource).FirstOrDefault(o => o.MachineIdExt == ddlMachines.SelectedValue.ToString()).MachineName;

                //Update folder from old lastknown values.
                if (_jobFlowPlan != null && _jobFlowPlan.SourceFolder != null)
                {
                    txtSource.Text = _jobFlowPlan.SourceFolder.FolderName;
                }

                if (_jobFlowPlan != null && _jobFlowPlan.TargetFolder != null)
                {
                    txtTarget.Text = _jobFlowPlan.TargetFolder.FolderName;
                }
            }
        }

        private void ddlMachines_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Keeps the machine name in step with the chosen MachineIdExt by looking it up in the
            // bound list.
            txtMachineName.Text = ((List<Machine>)ddlMachines.DataSource).FirstOrDefault(o => o.MachineIdExt == ddlMachines.SelectedValue.ToString()).MachineName;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container, if one was created, owns and disposes the child components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
