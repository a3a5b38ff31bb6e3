/*
 * Shows and edits three lists from WelvoTec.Valbetra.Instance.JobClient on three tabs: job flows,
 * job flow plans and machines. Construction starts a background pass that loads machines, then job
 * flows, then plans, so plan rows can look up flow names and machine names from the cached
 * _jobFlows and _machines. Edits and additions go through a modal ActionForm, and a step's
 * settings come back through the ActionForm_GetControlValue callback, which writes into the cached
 * flow object. When the dialog reports DataUpdated, the affected grid is fetched again on the UI
 * thread. Rows are found again by hidden id cells: cell 0 in the flow grid and cell 1 in the plan
 * grid.
 */
using log4net;
using Newtonsoft.Json;
using Valbetra;
using Valbetra.App;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace PdfApp
{
    public class JobControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Read once in the constructor. WorkingSet is initialised from it only when it exists and
        /// carries a non-empty ApiToken.
        /// </summary>
        private ValbetraSettings _clientConfig = null;
        /// <summary>
        /// Only OpenJobFlowControl assigns this. ActionForm_GetControlValue walks its
        /// ActionFlow.Actions to store step settings.
        /// </summary>
        private WelvoTec.JobFlow _jobConfig;
        private static readonly log4net.ILog _logger =
                  log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Flows sorted by Name and filled by every flow-grid loader. Plan rows are added only
        /// while this is non-null, and they take their flow name from it by JobFlowId.
        /// </summary>
        List<WelvoTec.JobFlow> _jobFlows;
        /// <summary>
        /// Machines sorted newest LastUpdate first. It is assigned only when a response holds at
        /// least one machine, so an empty response keeps the previous list. While it is null, plan
        /// rows show the local Environment.MachineName.
        /// </summary>
        List<Machine> _machines;
        /// <summary>
        /// The plan list exactly as the server returned it. It is assigned only when the response
        /// is non-empty and _jobFlows is loaded, otherwise it keeps its earlier contents. Delete
        /// warnings, editing and the Enabled toggle search it by id.
        /// </summary>
        HashSet<JobFlowPlan> _jobFlowPlans;
        /// <summary>
        /// One menu is shared by the flow and plan grids. Its items decide what to act on from
        /// pvJob.SelectedPage, not from the grid that was right-clicked.
        /// </summary>
        RadContextMenu cMenu;
        /// <summary>
        /// Set at the start of each polling pass in LoadMachines. The loop only repeats once more
        /// than 30 seconds have passed since then.
        /// </summary>
        DateTime _lastUpdated;
        /// <summary>
        /// Kept by pvJob_SelectedPageChanged. Besides the first pass, the machine polling loop
        /// keeps running only while this is true.
        /// </summary>
        bool isMachineTab = false;

        public JobControl()
        {
            try
            {
                InitializeComponent();

                _clientConfig = Helper.GetValbetraSettings();

                // Init runs only with usable settings. Without them the control still builds its
                // menu and starts loading.
                if (_clientConfig != null && !string.IsNullOrEmpty(_clientConfig.ApiToken))
                {
                    WorkingSet.Instance.Init(_clientConfig);
                }
                
                InitContextMenu();
                // firstTime=true makes the worker run one pass whatever tab is shown, and that
                // pass goes on to load flows and plans.
                LoadMachines(true);
                chkKeepOriginal.Checked = WorkingSet.Instance.KeepOriginalFile;
                // The handler is attached only after Checked has been set from WorkingSet. That
                // first assignment therefore does not call SaveUserPref and write the stored value
                // straight back.
                this.chkKeepOriginal.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(chkKeepOriginal_ToggleStateChanged);

            }
            catch (Exception ex)
            {
                // Any failure during construction is logged and swallowed, so the control stays
                // usable with whatever state was reached.
                _logger.Error($"Constructor Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl Constructor  " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the shared Edit/Delete menu. Both grids' ContextMenuOpening handlers hand out its
        /// DropDown.
        /// </summary>
        private void InitContextMenu()
        {
            cMenu = new RadContextMenu();
            cMenu.ThemeName = "VisualStudio2012Dark";
            RadMenuItem menuItemEdit = new Telerik.WinControls.UI.RadMenuItem("Edit");
            menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
            RadMenuItem menuItemRemove = new Telerik.WinControls.UI.RadMenuItem("Delete");
            menuItemRemove.Click += new System.EventHandler(this.menuItemDelete_Click);
            cMenu.Items.Add(menuItemEdit);
            cMenu.Items.Add(menuItemRemove);
        }

        /// <summary>
        /// The target is chosen by the selected page. On the Machines page neither branch runs, so
        /// Edit does nothing.
        /// </summary>
        private void menuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (pvJob.SelectedPage == this.pvJobFlow)
                {
                    OpenJobFlowControl();
                }
                else if (pvJob.SelectedPage == this.pvJobFlowPlan)
                {
                    OpenJobFlowPlanControl();
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"MenuItemEdit_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec JobControl MenuItemEdit_Click Exception {ex.Message}");
            }
        }

        /// <summary>
        /// Chosen by page in the same way as Edit. On the Machines page nothing is deleted.
        /// </summary>
        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (pvJob.SelectedPage == this.pvJobFlow)
                {
                    DeleteJobFlow();
                }
                else if (pvJob.SelectedPage == this.pvJobFlowPlan)
                {
                    DeleteJobFlowPlan();
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"MenuItemDelete_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl MenuItemDelete_Click Exception  " + ex.Message);
            }
        }

        /// <summary>
        /// Only the first selected row is used. Its flow id comes from hidden cell 0, which holds
        /// JobFlowId as filled by the flow-grid loaders.
        /// </summary>
        private void DeleteJobFlow()
        {
            GridViewSelectedRowsCollection selectedRows = gvJobFlow.SelectedRows;
            GridViewRowInfo gridrow = selectedRows.FirstOrDefault();
            if (gridrow == null) return;
            Guid flowId = new Guid(gridrow.Cells[0].Value.ToString());
            // The plan check uses the cached _jobFlowPlans, not a fresh query. A flow with a plan
            // gets the longer warning that its plans go too.
            string msg = _jobFlowPlans != null && _jobFlowPlans.Any(o => o.JobFlowId?.Equals(flowId) ?? false) ?
                "Deleting job flow will also delete the associated job flow plans, do you want to continue ?" : "Do you want to delete ?";

            if (Telerik.WinControls.RadMessageBox.Show(this, msg,
                    "Delete",
                    MessageBoxButtons.YesNo,
                    RadMessageIcon.Question) == DialogResult.Yes)
            {


                if (gridrow != null)
                {
                    // The request carries only the id. No other flow fields are sent for a delete.
                    var job = new WelvoTec.JobFlow()
                    {
                        JobFlowId = flowId
                    };
                    // Blocks the UI thread until the service answers.
                    WelvoTec.DeleteJobFlowRes delJobFlow = WelvoTec.Valbetra.Instance.JobClient.DeleteJobFlowAsync(job).GetAwaiter().GetResult();
                    if (delJobFlow.Success.Value)
                    {
                        // Flows are reloaded before plans because plan rows are skipped while
                        // _jobFlows is null and take their flow names from it.
                        LoadJobFlowGrid();
                        LoadJobFlowPlanGrid();
                    }
                }

            }
        }

        /// <summary>
        /// Unlike DeleteJobFlow, the question comes before the selection is read, so confirming
        /// with no row selected does nothing. The plan id is read from hidden cell 1 (column10).
        /// </summary>
        private void DeleteJobFlowPlan()
        {
            if (Telerik.WinControls.RadMessageBox.Show(this, "Do you want to delete ?",
                   "Delete",
                    MessageBoxButtons.YesNo,
                    RadMessageIcon.Question) == DialogResult.Yes)
            {
                GridViewSelectedRowsCollection selectedRows = gvJobFlowPlan.SelectedRows;
                GridViewRowInfo gridrow = selectedRows.FirstOrDefault();
                if (gridrow != null)
                {
                    Guid planId = new Guid(gridrow.Cells[1].Value.ToString());
                    var jobPlan = new WelvoTec.JobFlowPlan()
                    {
                        JobFlowPlanId = planId,
                    };

                    WelvoTec.DeleteJobFlowPlanRes delPlan = WelvoTec.Valbetra.Instance.JobClient.DeleteJobFlowPlanAsync(jobPlan).GetAwaiter().GetResult();
                    // Only the plan grid is reloaded; flows and machines are unaffected by a plan
                    // delete.
                    if (delPlan.Success.Value) LoadJobFlowPlanGrid();
                }
            }
        }

        /// <summary>
        /// Polls machines on a thread-pool task. Its UI updates go through Invoke when called off
        /// the UI thread, as they always are here. With firstTime false the loop body runs only if
        /// the Machines tab is shown and visible and more than 30 seconds have passed since
        /// _lastUpdated, so a second call within 30 s of a pass returns without fetching.
        /// </summary>
        internal void LoadMachines(bool firstTime = false, bool isCalled = false)
        {

            Task.Run(() =>
            {
                // Example: a pass starts at t=0, the fetch takes 2 s and the finally sleeps 30 s.
                // At t=32 the check sees 32 > 30 and runs again if the Machines tab is still up.
                // Once firstTime is cleared, leaving the tab ends the loop at the next check.
                while (firstTime || (isMachineTab && gvMachines.Visible && (DateTime.Now - _lastUpdated).TotalSeconds > 30))
                {
                    // Stamped before the fetch, so the 30-second gap counts from the start of the
                    // pass.
                    _lastUpdated = DateTime.Now;
                    // isCalled delays only the first pass, by 30 s, before anything is fetched.
                    if (isCalled)
                    {
                        isCalled = false;
                        Thread.Sleep(30000);
                    }
                    try
                    {
                        GetMachineRes machineRes = WelvoTec.Valbetra.Instance.JobClient.GetMachinesAsync().GetAwaiter().GetResult();
                        if (gvMachines.InvokeRequired)
                        {
                            // Forces a window handle so Invoke has a target to marshal onto.
                            if (!gvMachines.IsHandleCreated) gvMachines.CreateControl();
                            gvMachines.Invoke((MethodInvoker)delegate ()
                            {

                                // The grid is cleared even for an empty or null response, which
                                // leaves the grid empty while _machines keeps its earlier list.
                                gvMachines.Rows.Clear();
                                if (machineRes != null && machineRes.Machines != null && machineRes.Machines.Count > 0)
                                {
                                    // Row order is newest LastUpdate first. The five values match
                                    // the grid's column order: id, name, Active, Enabled,
                                    // LastUpdate.
                                    _machines = machineRes.Machines.OrderByDescending(o => o.LastUpdate).ToList();
                                    foreach (var machine in _machines)
                                    {
                                        gvMachines.Rows.Add(new object[]
                                        {
                                               machine.MachineIdExt,
                                               machine.MachineName,
                                               machine.Active,
                                               machine.Enabled,
                                               machine.LastUpdate
                                        });
                                    }
                                }
                            });
                        }
                        else
                        {
                            gvMachines.Rows.Clear();
                            if (machineRes != null && machineRes.Machines != null && machineRes.Machines.Count > 0)
                            {
                                _machines = machineRes.Machines.OrderByDescending(o => o.LastUpdate).ToList();
                                foreach (var machine in _machines)
                                {
                                    gvMachines.Rows.Add(new object[]
                                    {
                                               machine.MachineIdExt,
                                               machine.MachineName,
                                               machine.Active,
                                               machine.Enabled,
                                               machine.LastUpdate
                                    });
                                }
                            }
                        }
                        // Runs only on the first pass, on this worker thread. Machines are in
                        // _machines by then, so plan rows can show machine names.
                        if (firstTime)
                        {
                            firstTime = false;
                            LoadJobFlowGridAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error($"LoadMachines Exception  -> {ex}");
                        AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl LoadMachines  " + ex.Message);
                    }
                    finally
                    {
                        // Runs after every pass, failed ones too, so each pass is followed by 30 s
                        // of sleep before the loop condition is checked again.
                        Thread.Sleep(30000);
                    }
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread for the Refresh button. Unlike LoadMachines, an empty or null
        /// response leaves both the grid and _machines unchanged, because Clear sits inside the
        /// check.
        /// </summary>
        private void BindMachines()
        {
            GetMachineRes machineRes = WelvoTec.Valbetra.Instance.JobClient.GetMachinesAsync().GetAwaiter().GetResult();
            if (machineRes != null && machineRes.Machines != null && machineRes.Machines.Count > 0)
            {
                gvMachines.Rows.Clear();
                _machines = machineRes.Machines.OrderByDescending(o => o.LastUpdate).ToList();
                foreach (var machine in _machines)
                {
                    gvMachines.Rows.Add(new object[]
                    {
                        machine.MachineIdExt,
                        machine.MachineName,
                        machine.Active,
                        machine.Enabled,
                        machine.LastUpdate
                    });
                }
            }
        }

        /// <summary>
        /// Adds five machine columns in code, in the same order LoadMachines fills its row arrays.
        /// LastUpdate is a text column typed as DateTime.
        /// </summary>
        private void InitGrid()
        {
            GridViewTextBoxColumn textColumn = new GridViewTextBoxColumn();
            textColumn.DataType = typeof(System.String);
            textColumn.Name = "MachineID";
            textColumn.FieldName = "MachineID";
            textColumn.HeaderText = "Machine ID";
            textColumn.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            textColumn.TextAlignment = ContentAlignment.MiddleCenter;
            textColumn.Width = 150;
            this.gvMachines.MasterTemplate.Columns.Add(textColumn);

            textColumn = new GridViewTextBoxColumn();
            textColumn.DataType = typeof(System.String);
            textColumn.Name = "MachineName";
            textColumn.FieldName = "MachineName";
            textColumn.HeaderText = "Machine Name";
            textColumn.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            textColumn.TextAlignment = ContentAlignment.MiddleCenter;
            textColumn.Width = 150;
            this.gvMachines.MasterTemplate.Columns.Add(textColumn);


            GridViewCheckBoxColumn chkInstalled = new GridViewCheckBoxColumn();
            chkInstalled.DataType = typeof(System.Boolean);
            chkInstalled.Name = "Active";
            chkInstalled.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            chkInstalled.TextAlignment = ContentAlignment.MiddleCenter;
            chkInstalled.FieldName = "Active";
            chkInstalled.Width = 65;
            chkInstalled.HeaderText = "Installed";
            this.gvMachines.MasterTemplate.Columns.Add(chkInstalled);

            chkInstalled = new GridViewCheckBoxColumn();
            chkInstalled.DataType = typeof(System.Boolean);
            chkInstalled.Name = "Enabled";
            chkInstalled.Width = 65;
            chkInstalled.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            chkInstalled.TextAlignment = ContentAlignment.MiddleCenter;
            chkInstalled.FieldName = "Enabled";
            chkInstalled.HeaderText = "Running";
            this.gvMachines.MasterTemplate.Columns.Add(chkInstalled);


            textColumn = new GridViewTextBoxColumn();
            textColumn.DataType = typeof(System.DateTime);
            textColumn.Name = "LastUpdate";
            textColumn.Width = 115;
            textColumn.HeaderTextAlignment = ContentAlignment.MiddleCenter;
            textColumn.TextAlignment = ContentAlignment.MiddleCenter;
            textColumn.FieldName = "LastUpdate";
            textColumn.HeaderText = "Last Synced";
            this.gvMachines.MasterTemplate.Columns.Add(textColumn);
        }

        /// <summary>
        /// Runs synchronously on the calling thread, the polling worker here, and marshals each
        /// grid change through Invoke. It reuses WorkingSet.Instance.JobFlows when that is set and
        /// does not store a fetched result there; only LoadJobFlowGrid fills that cache.
        /// </summary>
        private void LoadJobFlowGridAsync()
        {
            try
            {
                GetJobFlowRes jobFlowRes = WorkingSet.Instance.JobFlows == null ? WelvoTec.Valbetra.Instance.JobClient.GetAllJobFlowsAsync().GetAwaiter().GetResult() : WorkingSet.Instance.JobFlows;

                // A handle is needed for InvokeRequired and Invoke to target the UI thread.
                if (!gvJobFlow.IsHandleCreated) gvJobFlow.CreateControl();
                if (gvJobFlow.InvokeRequired)
                {
                    // Clearing and filling use two separate Invoke calls. An empty response leaves
                    // the grid cleared and _jobFlows unchanged.
                    gvJobFlow.Invoke((MethodInvoker)delegate () { gvJobFlow.Rows.Clear(); });
                    if (jobFlowRes != null && jobFlowRes.JobFlows != null && jobFlowRes.JobFlows.Count > 0)
                    {
                        // Sorted by name for display. Lookups elsewhere go by JobFlowId, so the
                        // order only affects what the user sees.
                        _jobFlows = jobFlowRes.JobFlows.OrderBy(o => o.Name).ToList();
                        gvJobFlow.Invoke((MethodInvoker)delegate ()
                        {
                            foreach (var jobFlow in _jobFlows)
                            {
                                // The hidden JobFlowId goes in cell 0, which edit and delete read
                                // back. Actions read like "ConvertToPdf,Ocr,Stamp", with
                                // OcrDocument shortened to Ocr. A flow without an ActionFlow or
                                // without its Actions set shows an empty string.
                                gvJobFlow.Rows.Add(new object[]
                                {
                                jobFlow.JobFlowId,
                                jobFlow.Name,
                                jobFlow.ActionFlow?.Actions == null ? string.Empty  : string.Join(",",jobFlow.ActionFlow.Actions.Select(o=> o.ActionType == WelvoTec.ValbetraActionActionType.OcrDocument ? "Ocr" :  o.ActionType.ToString()))
                                });
                            }

                        });
                    }

                }
                else
                {
                    // Same filling as the Invoke branch, done directly when already on the UI
                    // thread.
                    gvJobFlow.Rows.Clear();
                    if (jobFlowRes != null && jobFlowRes.JobFlows != null && jobFlowRes.JobFlows.Count > 0)
                    {
                        _jobFlows = jobFlowRes.JobFlows.OrderBy(o => o.Name).ToList();
                        foreach (var jobFlow in _jobFlows)
                        {
                            gvJobFlow.Rows.Add(new object[]
                                {
                                jobFlow.JobFlowId,
                                jobFlow.Name,
                                jobFlow.ActionFlow?.Actions == null ? string.Empty :  string.Join(",",jobFlow.ActionFlow.Actions.Select(o=> o.ActionType == WelvoTec.ValbetraActionActionType.OcrDocument ? "Ocr" : o.ActionType.ToString())),

                                });
                        }
                    }
                }
                // Plans load last because their rows need _jobFlows, which was just set above.
                LoadJobFlowPlanGridAsync();
            }
            catch (Exception ex)
            {
                _logger.Error($"LoadJobFlowGridAsync Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl LoadJobFlowGridAsync " + ex.Message);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Synchronous like LoadJobFlowGridAsync and reached from it. Both grids live on the same
        /// UI thread, so checking gvJobFlow.InvokeRequired decides marshaling for gvJobFlowPlan as
        /// well.
        /// </summary>
        private void LoadJobFlowPlanGridAsync()
        {
            try
            {
                GetJobFlowPlanRes jobFlowPlanRes = WelvoTec.Valbetra.Instance.JobClient.GetAllJobFlowPlansAsync().GetAwaiter().GetResult();
                if (!gvJobFlowPlan.IsHandleCreated) gvJobFlowPlan.CreateControl();
                if (gvJobFlow.InvokeRequired)
                {
                    gvJobFlowPlan.Invoke((MethodInvoker)delegate ()
                    {
                        gvJobFlowPlan.Rows.Clear();
                        // With _jobFlows still null no rows are added, and the grid stays empty
                        // after the Clear.
                        if (jobFlowPlanRes != null && jobFlowPlanRes.JobFlowPlans != null && jobFlowPlanRes.JobFlowPlans.Count > 0 && _jobFlows != null)
                        {
                            _jobFlowPlans = jobFlowPlanRes.JobFlowPlans;
                            foreach (var jobFlowPlan in jobFlowPlanRes.JobFlowPlans)
                            {
                                // Seven values fill the designer columns in order: flow name,
                                // hidden plan id, Enabled, MachineId, machine name, source folder,
                                // target folder. Machine name: with _machines null it is this PC's
                                // name, and with a list but no MachineIdExt match it is null,
                                // shown as an empty cell.
                                gvJobFlowPlan.Rows.Add(new object[]
                                {
                                _jobFlows.FirstOrDefault(o => o.JobFlowId == jobFlowPlan.JobFlowId).Name,
                                jobFlowPlan.JobFlowPlanId,
                                jobFlowPlan.Enabled,
                                jobFlowPlan.MachineId,
                                _machines == null ? Environment.MachineName : _machines.FirstOrDefault(o=> o.MachineIdExt == jobFlowPlan.MachineId) != null ? _machines.FirstOrDefault(o=> o.MachineIdExt == jobFlowPlan.MachineId).MachineName : null ,
                                jobFlowPlan.SourceFolder?.FolderName,
                                jobFlowPlan.TargetFolder?.FolderName,
                                });
                            }
                        }
                    });
                }
                else
                {
                    gvJobFlowPlan.Rows.Clear();
                    if (jobFlowPlanRes != null && jobFlowPlanRes.JobFlowPlans != null && jobFlowPlanRes.JobFlowPlans.Count > 0 && _jobFlows != null)
                    {
                        _jobFlowPlans = jobFlowPlanRes.JobFlowPlans;
                        foreach (var jobFlowPlan in jobFlowPlanRes.JobFlowPlans)
                        {
                            gvJobFlowPlan.Rows.Add(new object[]
                                {
                                _jobFlows.FirstOrDefault(o => o.JobFlowId == jobFlowPlan.JobFlowId).Name,
                                jobFlowPlan.JobFlowPlanId,
                                jobFlowPlan.Enabled,
                                jobFlowPlan.MachineId,
                                _machines == null ? Environment.MachineName : _machines.FirstOrDefault(o=> o.MachineIdExt == jobFlowPlan.MachineId) != null ? _machines.FirstOrDefault(o=> o.MachineIdExt == jobFlowPlan.MachineId).MachineName : null ,
                                jobFlowPlan.SourceFolder?.FolderName,
                                jobFlowPlan.TargetFolder?.FolderName,
                                });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"LoadJobFlowGridAsync Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl LoadJobFlowGridAsync  " + ex.Message);
            }
            finally
            {

            }

        }

        /// <summary>
        /// UI-thread load that always fetches fresh and stores the response in
        /// WorkingSet.Instance.JobFlows. LoadJobFlowGridAsync later reads that cache instead of
        /// fetching. It does not reload plans itself.
        /// </summary>
        private void LoadJobFlowGrid()
        {

            GetJobFlowRes jobFlowRes = WelvoTec.Valbetra.Instance.JobClient.GetAllJobFlowsAsync().GetAwaiter().GetResult();
            WorkingSet.Instance.JobFlows = jobFlowRes;
            gvJobFlow.Rows.Clear();
            // An empty or null response leaves the grid cleared and _jobFlows holding the previous
            // list.
            if (jobFlowRes != null && jobFlowRes.JobFlows != null && jobFlowRes.JobFlows.Count > 0)
            {
                _jobFlows = jobFlowRes.JobFlows.OrderBy(o => o.Name).ToList();
                foreach (var jobFlow in _jobFlows)
                {
                    gvJobFlow.Rows.Add(new object[]
                    {
                        jobFlow.JobFlowId,
                        jobFlow.Name,
                        jobFlow.ActionFlow?.Actions == null ? string.Empty  : string.Join(",",jobFlow.ActionFlow.Actions.Select(o=> o.ActionType == WelvoTec.ValbetraActionActionType.OcrDocument ? "Ocr" :  o.ActionType.ToString())),

                    });
                }
            }
            gvJobFlow.Refresh();
        }

        /// <summary>
        /// UI-thread counterpart of LoadJobFlowPlanGridAsync, with the same guard on _jobFlows and
        /// the same column order.
        /// </summary>
        private void LoadJobFlowPlanGrid()
        {
            GetJobFlowPlanRes jobFlowPlanRes = WelvoTec.Valbetra.Instance.JobClient.GetAllJobFlowPlansAsync().GetAwaiter().GetResult();
            gvJobFlowPlan.Rows.Clear();
            if (jobFlowPlanRes != null && jobFlowPlanRes.JobFlowPlans != null && jobFlowPlanRes.JobFlowPlans.Count > 0 && _jobFlows != null)
            {
                _jobFlowPlans = jobFlowPlanRes.JobFlowPlans;
                foreach (var jobFlowPlan in jobFlowPlanRes.JobFlowPlans)
                {
                    gvJobFlowPlan.Rows.Add(new object[]
                        {
                        _jobFlows.FirstOrDefault(o => o.JobFlowId == jobFlowPlan.JobFlowId).Name,
                        jobFlowPlan.JobFlowPlanId,
                        jobFlowPlan.Enabled,
                        jobFlowPlan.MachineId,
                        _machines == null ? Environment.MachineName : _machines.FirstOrDefault(o=> o.MachineIdExt == jobFlowPlan.MachineId) != null ? _machines.FirstOrDefault(o=> o.MachineIdExt == jobFlowPlan.MachineId).MachineName : null ,
                        jobFlowPlan.SourceFolder?.FolderName,
                        jobFlowPlan.TargetFolder?.FolderName,
                        });
                }
            }
        }

        /// <summary>
        /// Maps an enum member name to ValbetraActionActionType by exact, case-sensitive match. Any
        /// other text, including the grid label "Ocr", gives Unknown.
        /// </summary>
        private WelvoTec.ValbetraActionActionType getValbetraActionActionType(string actionType)
        {
            if (actionType == "ConvertToPdf")
                return WelvoTec.ValbetraActionActionType.ConvertToPdf;
            else if (actionType == "Image")
                return WelvoTec.ValbetraActionActionType.Image;
            else if (actionType == "Thumbnail")
                return WelvoTec.ValbetraActionActionType.Thumbnail;
            else if (actionType == "Extract")
                return WelvoTec.ValbetraActionActionType.Extract;
            else if (actionType == "Merge")
                return WelvoTec.ValbetraActionActionType.Merge;
            else if (actionType == "OcrDocument")
                return WelvoTec.ValbetraActionActionType.OcrDocument;
            else if (actionType == "Optimize")
                return WelvoTec.ValbetraActionActionType.Optimize;
            else if (actionType == "Split")
                return WelvoTec.ValbetraActionActionType.Split;
            else if (actionType == "Stamp")
                return WelvoTec.ValbetraActionActionType.Stamp;
            else
                return WelvoTec.ValbetraActionActionType.Unknown;
        }

        /// <summary>
        /// Runs "sc.exe query ValbetraService" and reads its output. Returns Stopped or Running from
        /// the line starting with "state", and NotInstalled when sc reports the service missing.
        /// Returns undef when neither appears.
        /// </summary>
        public ProcessStatus GetProcessServiceStatus()
        {

            // undef survives when no line matches or when starting or reading the process throws.
            ProcessStatus result = ProcessStatus.undef;

            try
            {
                using Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = "sc.exe ";
                proc.StartInfo.Arguments = "query ValbetraService";
                proc.StartInfo.CreateNoWindow = false;
                proc.StartInfo.Verb = "runas";
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                proc.WaitForExit();

                string txt = string.Empty;
                while (!proc.StandardOutput.EndOfStream)
                {
                    string line = proc.StandardOutput.ReadLine();
                    txt = txt + line + Environment.NewLine;
                    // Lines are trimmed and lower-cased so matching ignores sc's spacing and case.
                    // A line such as "STATE : 4 RUNNING" becomes "state : 4 running" and gives
                    // Running. A later matching line overwrites an earlier result.
                    string line_lc = line.Trim().ToLower();
                    if (line_lc.StartsWith("state"))
                    {
                        if (line_lc.Contains("stopped"))
                        {
                            result = ProcessStatus.Stopped;
                        }
                        else if (line_lc.Contains("running"))
                        {
                            result = ProcessStatus.Running;
                        }
                    }
                    else if (line_lc.Contains("the specified service does not exist as an installed service"))
                    {
                        result = ProcessStatus.NotInstalled;
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("GetProcessServiceStatus Exception  -> " + e.Message);
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl GetProcessServiceStatus " + e.Message);
                // Failures are shown to the user as well as logged, and the method still returns
                // the value held so far.
                RadMessageBox.Show(this, e.Message + " " + e.StackTrace, "Valbetra",
                 MessageBoxButtons.OK, RadMessageIcon.Error);
            }

            return result;
        }

        private void gvJobFlow_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            OpenJobFlowControl();
        }

        /// <summary>
        /// Finds the selected flow in the cached _jobFlows by the id in hidden cell 0 and hands
        /// that same object to the dialog. Settings written by ActionForm_GetControlValue therefore
        /// change the cached flow in place. After DataUpdated, only the flow grid is fetched again.
        /// </summary>
        private void OpenJobFlowControl()
        {
            GridViewSelectedRowsCollection selectedRows = gvJobFlow.SelectedRows;
            GridViewRowInfo gridrow = selectedRows.FirstOrDefault();
            if (gridrow != null)
            {
                Guid flowId = new Guid(gridrow.Cells[0].Value.ToString());
                WelvoTec.JobFlow jobFlow = _jobFlows.FirstOrDefault(a => a.JobFlowId?.Equals(flowId) ?? false);
                // The flow whose step settings ActionForm_GetControlValue copies in.
                _jobConfig = jobFlow;
                var jobForm = new ActionForm(false);
                jobForm.StartPosition = FormStartPosition.CenterParent;
                jobForm.SetJobFlow(jobFlow);
                // The handler is attached to each new form instance, so it fires only for the
                // dialog opened here.
                jobForm.GetControlValue += new ActionForm.JobForm_ReloadDelegate(ActionForm_GetControlValue);
                jobForm.ShowDialog();
                if (jobForm.DataUpdated) LoadJobFlowGrid();
            }

        }

        /// <summary>
        /// The plan id comes from hidden cell 1 and the plan from the cached _jobFlowPlans. The
        /// dialog gets the cached machines and flows plus a new list copied from the plan set.
        /// </summary>
        private void OpenJobFlowPlanControl()
        {
            GridViewSelectedRowsCollection selectedRows = gvJobFlowPlan.SelectedRows;
            GridViewRowInfo gridrow = selectedRows.FirstOrDefault();
            if (gridrow != null)
            {
                Guid planId = new Guid(gridrow.Cells[1].Value.ToString());
                WelvoTec.JobFlowPlan jobFlowPlan = _jobFlowPlans.FirstOrDefault(a => a.JobFlowPlanId?.Equals(planId) ?? false);
                var jobForm = new ActionForm(false);
                jobForm.StartPosition = FormStartPosition.CenterParent;
                jobForm.SetJobFlowPlan(jobFlowPlan, _machines, _jobFlows, _jobFlowPlans?.ToList());
                jobForm.GetControlValue += new ActionForm.JobForm_ReloadDelegate(ActionForm_GetControlValue);
                jobForm.ShowDialog();
                if (jobForm.DataUpdated)
                {
                    // This LoadMachines call fetches only if the Machines page is shown and 30 s
                    // have passed since the last pass. The plan grid itself is fetched
                    // synchronously just after.
                    LoadMachines();
                    LoadJobFlowPlanGrid();
                }
            }
        }

        /// <summary>
        /// Callback from ActionForm. The active control's name minus "Control" names the step type,
        /// and only the action whose type and ActionId both match receives the serialized settings
        /// as JSON. Example: control "StampControl" and an action of type Stamp whose ActionId
        /// equals e.EventAction.ActionId gives ActionConfig = JSON of e.StampProperties. Step types
        /// without a case below are left unchanged.
        /// </summary>
        private void ActionForm_GetControlValue(ActionForm sender, Valbetra.App.ActionFormEventArgs e)
        {
            int i = 0;
            string controlName = sender.ActiveControl.Name;
            // The plan editor's control sends nothing to store here.
            if (controlName == "JobFlowPlanControl") { }
            else
            {
                foreach (WelvoTec.ValbetraAction valbeTraAction in _jobConfig.ActionFlow.Actions)
                {
                    i++;
                    // ActionType is compared by its enum name, so "ConvertToPdfControl" matches
                    // ConvertToPdf but not the grid label "Ocr".
                    if (valbeTraAction.ActionType.Value.ToString() == controlName.Replace("Control", "") && e.EventAction.ActionId == valbeTraAction.ActionId)
                    {
                        switch (controlName.Replace("Control", ""))
                        {
                            case "Optimize":
                                valbeTraAction.ActionConfig = JsonConvert.SerializeObject(e.OptimizeProperties);
                                break;
                            case "ConvertToPdf":
                                valbeTraAction.ActionConfig = JsonConvert.SerializeObject(e.ConvertToPdfProperties);
                                break;
                            case "PdfA":
                                valbeTraAction.ActionConfig = JsonConvert.SerializeObject(e.PdfAProperties);
                                break;
                            case "Image":
                                valbeTraAction.ActionConfig = JsonConvert.SerializeObject(e.ImageProperties);
                                break;
                            case "Extract":
                                valbeTraAction.ActionConfig = JsonConvert.SerializeObject(e.ExtractProperties);
                                break;
                            case "Stamp":
                                valbeTraAction.ActionConfig = JsonConvert.SerializeObject(e.StampProperties);
                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// SetJobFlow(null) opens the dialog for a new flow. The flow grid is fetched again only if
        /// the dialog saved something.
        /// </summary>
        private void btnAddJobFlow_Click(object sender, EventArgs e)
        {
            try
            {
                var jobForm = new ActionForm(false);
                jobForm.SetJobFlow(null);
                jobForm.StartPosition = FormStartPosition.CenterParent;
                jobForm.GetControlValue += new ActionForm.JobForm_ReloadDelegate(ActionForm_GetControlValue);
                jobForm.ShowDialog();
                if (jobForm.DataUpdated) LoadJobFlowGrid();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnAddJobFlow_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl btnAddJobFlow_Click " + ex.Message);
            }
        }

        private void btnEditJobFlow_Click(object sender, EventArgs e)
        {
            try
            {
                OpenJobFlowControl();
            }
            catch (Exception ex)
            {
                _logger.Error($"EditJobFlow Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl EditJobFlow  " + ex.Message);
            }
        }

        /// <summary>
        /// New plan dialog. It gets the same cached lists as editing, with null as the plan.
        /// </summary>
        private void btnAddJobFlowPlan_Click(object sender, EventArgs e)
        {
            try
            {
                var jobForm = new ActionForm(false);
                jobForm.SetJobFlowPlan(null, _machines, _jobFlows, _jobFlowPlans?.ToList());
                jobForm.StartPosition = FormStartPosition.CenterParent;
                jobForm.GetControlValue += new ActionForm.JobForm_ReloadDelegate(ActionForm_GetControlValue);
                jobForm.ShowDialog();
                if (jobForm.DataUpdated)
                {
                    // As after editing, machines refresh only under LoadMachines' tab and
                    // 30-second conditions, and plans reload synchronously.
                    LoadMachines();
                    LoadJobFlowPlanGrid();
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"AddJobFlowPlan Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl AddJobFlowPlan  " + ex.Message);
            }
        }

        private void btnEditJobFlowPlan_Click(object sender, EventArgs e)
        {
            try
            {
                OpenJobFlowPlanControl();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnEditJobFlowPlan_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl btnEditJobFlowPlan_Click  " + ex.Message);
            }
        }

        private void gvJobFlowPlan_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                OpenJobFlowPlanControl();
            }
            catch (Exception ex)
            {
                _logger.Error($"gvJobFlowPlan_CellDoubleClick Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl gvJobFlowPlan_CellDoubleClick " + ex.Message);
            }

        }

        private void btnDeleteJobFlowPlan_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteJobFlowPlan();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnDeleteJobFlowPlan_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl btnDeleteJobFlowPlan_Click  " + ex.Message);
            }
        }

        /// <summary>
        /// The flag is set before LoadMachines so the worker's loop condition can pass. Any other
        /// page clears it, which stops a running loop at its next check.
        /// </summary>
        private void pvJob_SelectedPageChanged(object sender, EventArgs e)
        {
            if (pvJob.SelectedPage == pvMachinePage)
            {
                isMachineTab = true;
                LoadMachines();
            }
            else
                isMachineTab = false;
        }

        /// <summary>
        /// The plan grid's handler returns this same DropDown, so the items act by selected page.
        /// </summary>
        private void gvJobFlow_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu = cMenu.DropDown;
        }

        private void gvJobFlowPlan_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            e.ContextMenu = cMenu.DropDown;
        }

        private void btnDeleteJobFlow_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteJobFlow();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnDeleteJobFlow_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl btnDeleteJobFlow_Click " + ex.Message);
            }
        }

        /// <summary>
        /// Reacts only to checkbox editors, which in this grid is the Enabled column; its
        /// OnValueChange mode makes each click count. The plan is found by the hidden id in cell 1
        /// of the current row. It is updated in the cached set and saved synchronously, and the
        /// save result is not read.
        /// </summary>
        private void GvJobFlowPlan_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is RadCheckBoxEditor editor)
                {
                    radWaitingBar1.AssociatedControl = this.gvJobFlowPlan;
                    radWaitingBar1.StartWaiting();
                    int rowIndex = gvJobFlowPlan.CurrentCell.RowIndex;
                    GridViewRowInfo row = gvJobFlowPlan.Rows[rowIndex];
                    if (row != null)
                    {
                        Guid planId = new Guid(row.Cells[1].Value.ToString());
                        var jobPlan = _jobFlowPlans.FirstOrDefault(a => a.JobFlowPlanId?.Equals(planId) ?? false);
                        if (jobPlan != null)
                        {
                            ToggleState toggleState = (ToggleState)editor.Value;
                            // ToggleState.On maps to true. Off and Indeterminate both map to
                            // false.
                            jobPlan.Enabled = toggleState == ToggleState.On ? true : false;
                            WelvoTec.Valbetra.Instance.JobClient.SaveJobFlowPlanAsync(jobPlan).GetAwaiter().GetResult();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here go only to AiLogger, not to the log4net logger.
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl GvJobFlowPlan_ValueChanged " + ex.Message);
            }
            finally
            {
                // The waiting bar is stopped and detached in finally, so it clears on both success
                // and failure.
                radWaitingBar1.StopWaiting();
                radWaitingBar1.AssociatedControl = null;
            }
        }

        /// <summary>
        /// Refreshes machines synchronously through BindMachines, not through the polling worker,
        /// while the waiting bar covers gvMachines.
        /// </summary>
        private void BtnRefreshMachines_Click(object sender, EventArgs e)
        {
            try
            {
                radWaitingBar1.AssociatedControl = this.gvMachines;
                radWaitingBar1.StartWaiting();
                BindMachines();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnDeleteJobFlow_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl BtnRefreshMachines_Click " + ex.Message);
            }
            finally
            {
                radWaitingBar1.StopWaiting();
                radWaitingBar1.AssociatedControl = null;
            }
        }

        /// <summary>
        /// Reloads plans only, using the current cached _jobFlows and _machines for the name
        /// columns.
        /// </summary>
        private void BtnRefreshFlowPlan_Click(object sender, EventArgs e)
        {
            try
            {
                radWaitingBar1.AssociatedControl = this.gvJobFlowPlan;
                radWaitingBar1.StartWaiting();
                LoadJobFlowPlanGrid();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnDeleteJobFlow_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl BtnRefreshFlowPlan_Click " + ex.Message);
            }
            finally
            {
                radWaitingBar1.StopWaiting();
                radWaitingBar1.AssociatedControl = null;
            }
        }

        /// <summary>
        /// Reloads flows and refreshes the WorkingSet cache. The plan grid keeps its rows until it
        /// is reloaded separately.
        /// </summary>
        private void BtnRefreshJobFlow_Click(object sender, EventArgs e)
        {
            try
            {
                radWaitingBar1.AssociatedControl = this.gvJobFlow;
                radWaitingBar1.StartWaiting();
                LoadJobFlowGrid();
            }
            catch (Exception ex)
            {
                _logger.Error($"btnDeleteJobFlow_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobControl BtnRefreshJobFlow_Click " + ex.Message);
            }
            finally
            {
                radWaitingBar1.StopWaiting();
                radWaitingBar1.AssociatedControl = null;
            }
        }
        /// <summary>
        /// Stores the preference as bool.ToString(), which is "True" or "False".
        /// </summary>
        private void chkKeepOriginal_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            Helper.SaveUserPref("WelvoTec_KeepFile", chkKeepOriginal.Checked.ToString());
        }

        /// <summary>
        /// Marks SourceFolder cells red with a tooltip when the path does not exist on this PC,
        /// even for plans of other machines. Other columns and existing paths have the local
        /// ForeColor reset, because Telerik reuses cell elements while scrolling and would
        /// otherwise carry the red over.
        /// </summary>
        private void gvJobFlowPlan_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            try
            {
                if (e.CellElement.ColumnInfo.Name == "SourceFolder")
                {
                    var cellValue = e.CellElement.Value;
                    if (cellValue != null && !System.IO.Directory.Exists(cellValue.ToString()))
                    {
                        e.CellElement.ForeColor = Color.Red;
                        e.CellElement.ToolTipText = "Source folder does not exists";
                    }
                    else
                    {
                        e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                        e.CellElement.ToolTipText = null;
                    }
                }
                else
                {
                    e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Releases designer components, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The plan grid's column order here sets the cell indexes the code relies
        /// on, such as hidden column10 at index 1. Loaders fill only the first seven plan columns.
        /// SelectedPage starts on the Job Plan page.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.visualStudio2012DarkTheme = new Telerik.WinControls.Themes.VisualStudio2012DarkTheme();
            this.pvJob = new Telerik.WinControls.UI.RadPageView();
            this.pvJobFlow = new Telerik.WinControls.UI.RadPageViewPage();
            this.chkKeepOriginal = new Telerik.WinControls.UI.RadCheckBox();
            this.btnRefreshJobFlow = new Telerik.WinControls.UI.RadButton();
            this.btnDeleteJobFlow = new Telerik.WinControls.UI.RadButton();
            this.btnAddJobFlow = new Telerik.WinControls.UI.RadButton();
            this.btnEditJobFlow = new Telerik.WinControls.UI.RadButton();
            this.gvJobFlow = new Telerik.WinControls.UI.RadGridView();
            this.pvJobFlowPlan = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnRefreshFlowPlan = new Telerik.WinControls.UI.RadButton();
            this.gvJobFlowPlan = new Telerik.WinControls.UI.RadGridView();
            this.btnDeleteJobFlowPlan = new Telerik.WinControls.UI.RadButton();
            this.btnAddJobFlowPlan = new Telerik.WinControls.UI.RadButton();
            this.btnEditJobFlowPlan = new Telerik.WinControls.UI.RadButton();
            this.pvMachinePage = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnRefreshMachines = new Telerik.WinControls.UI.RadButton();
            this.gvMachines = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.segmentedRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.SegmentedRingWaitingBarIndicatorElement();
            ((System.ComponentModel.ISupportInitialize)(this.pvJob)).BeginInit();
            this.pvJob.SuspendLayout();
            this.pvJobFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshJobFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteJobFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddJobFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditJobFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlow.MasterTemplate)).BeginInit();
            this.pvJobFlowPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshFlowPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlowPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlowPlan.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteJobFlowPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddJobFlowPlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditJobFlowPlan)).BeginInit();
            this.pvMachinePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachines.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // pvJob
            // 
            this.pvJob.Controls.Add(this.pvJobFlow);
            this.pvJob.Controls.Add(this.pvJobFlowPlan);
            this.pvJob.Controls.Add(this.pvMachinePage);
            this.pvJob.DefaultPage = this.pvJobFlow;
            this.pvJob.Location = new System.Drawing.Point(0, 23);
            this.pvJob.Name = "pvJob";
            this.pvJob.SelectedPage = this.pvJobFlowPlan;
            this.pvJob.Size = new System.Drawing.Size(590, 421);
            this.pvJob.TabIndex = 15;
            this.pvJob.ThemeName = "VisualStudio2012Dark";
            this.pvJob.SelectedPageChanged += new System.EventHandler(this.pvJob_SelectedPageChanged);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pvJob.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pvJob.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Top;
            // 
            // pvJobFlow
            // 
            this.pvJobFlow.Controls.Add(this.chkKeepOriginal);
            this.pvJobFlow.Controls.Add(this.btnRefreshJobFlow);
            this.pvJobFlow.Controls.Add(this.btnDeleteJobFlow);
            this.pvJobFlow.Controls.Add(this.btnAddJobFlow);
            this.pvJobFlow.Controls.Add(this.btnEditJobFlow);
            this.pvJobFlow.Controls.Add(this.gvJobFlow);
            this.pvJobFlow.ItemSize = new System.Drawing.SizeF(61F, 24F);
            this.pvJobFlow.Location = new System.Drawing.Point(5, 30);
            this.pvJobFlow.Name = "pvJobFlow";
            this.pvJobFlow.Size = new System.Drawing.Size(580, 386);
            this.pvJobFlow.Text = "Job Flows";
            // 
            // chkKeepOriginal
            // 
            this.chkKeepOriginal.Location = new System.Drawing.Point(458, 350);
            this.chkKeepOriginal.Name = "chkKeepOriginal";
            this.chkKeepOriginal.Size = new System.Drawing.Size(104, 18);
            this.chkKeepOriginal.TabIndex = 28;
            this.chkKeepOriginal.Text = "Keep original file";
            // 
            // btnRefreshJobFlow
            // 
            this.btnRefreshJobFlow.Location = new System.Drawing.Point(281, 346);
            this.btnRefreshJobFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefreshJobFlow.Name = "btnRefreshJobFlow";
            this.btnRefreshJobFlow.Size = new System.Drawing.Size(76, 25);
            this.btnRefreshJobFlow.TabIndex = 27;
            this.btnRefreshJobFlow.Text = "Refresh";
            this.btnRefreshJobFlow.ThemeName = "VisualStudio2012Dark";
            this.btnRefreshJobFlow.Click += new System.EventHandler(this.BtnRefreshJobFlow_Click);
            // 
            // btnDeleteJobFlow
            // 
            this.btnDeleteJobFlow.Location = new System.Drawing.Point(189, 346);
            this.btnDeleteJobFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteJobFlow.Name = "btnDeleteJobFlow";
            this.btnDeleteJobFlow.Size = new System.Drawing.Size(76, 25);
            this.btnDeleteJobFlow.TabIndex = 25;
            this.btnDeleteJobFlow.Text = "Delete";
            this.btnDeleteJobFlow.ThemeName = "VisualStudio2012Dark";
            this.btnDeleteJobFlow.Click += new System.EventHandler(this.btnDeleteJobFlow_Click);
            // 
            // btnAddJobFlow
            // 
            this.btnAddJobFlow.Location = new System.Drawing.Point(5, 346);
            this.btnAddJobFlow.Name = "btnAddJobFlow";
            this.btnAddJobFlow.Size = new System.Drawing.Size(76, 25);
            this.btnAddJobFlow.TabIndex = 21;
            this.btnAddJobFlow.Text = "New";
            this.btnAddJobFlow.ThemeName = "VisualStudio2012Dark";
            this.btnAddJobFlow.Click += new System.EventHandler(this.btnAddJobFlow_Click);
            // 
            // btnEditJobFlow
            // 
            this.btnEditJobFlow.Location = new System.Drawing.Point(97, 346);
            this.btnEditJobFlow.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditJobFlow.Name = "btnEditJobFlow";
            this.btnEditJobFlow.Size = new System.Drawing.Size(76, 25);
            this.btnEditJobFlow.TabIndex = 20;
            this.btnEditJobFlow.Text = "Edit";
            this.btnEditJobFlow.ThemeName = "VisualStudio2012Dark";
            this.btnEditJobFlow.Click += new System.EventHandler(this.btnEditJobFlow_Click);
            // 
            // gvJobFlow
            // 
            this.gvJobFlow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gvJobFlow.Location = new System.Drawing.Point(5, 10);
            this.gvJobFlow.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.gvJobFlow.MasterTemplate.AllowAddNewRow = false;
            this.gvJobFlow.MasterTemplate.AllowColumnChooser = false;
            this.gvJobFlow.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn1.FieldName = "JobFlowId";
            gridViewTextBoxColumn1.HeaderText = "JobFlowId";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "JobFlowId";
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.FieldName = "Name";
            gridViewTextBoxColumn2.HeaderText = "Name";
            gridViewTextBoxColumn2.Name = "Name";
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.FieldName = "Actions";
            gridViewTextBoxColumn3.HeaderText = "Actions";
            gridViewTextBoxColumn3.Name = "Actions";
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 400;
            this.gvJobFlow.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.gvJobFlow.MasterTemplate.ShowFilteringRow = false;
            this.gvJobFlow.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gvJobFlow.Name = "gvJobFlow";
            this.gvJobFlow.ReadOnly = true;
            // 
            // 
            // 
            this.gvJobFlow.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 10, 240, 150);
            this.gvJobFlow.ShowGroupPanel = false;
            this.gvJobFlow.ShowGroupPanelScrollbars = false;
            this.gvJobFlow.Size = new System.Drawing.Size(570, 318);
            this.gvJobFlow.TabIndex = 6;
            this.gvJobFlow.ThemeName = "VisualStudio2012Dark";
            this.gvJobFlow.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gvJobFlow_CellDoubleClick);
            this.gvJobFlow.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.gvJobFlow_ContextMenuOpening);
            // 
            // pvJobFlowPlan
            // 
            this.pvJobFlowPlan.Controls.Add(this.btnRefreshFlowPlan);
            this.pvJobFlowPlan.Controls.Add(this.gvJobFlowPlan);
            this.pvJobFlowPlan.Controls.Add(this.btnDeleteJobFlowPlan);
            this.pvJobFlowPlan.Controls.Add(this.btnAddJobFlowPlan);
            this.pvJobFlowPlan.Controls.Add(this.btnEditJobFlowPlan);
            this.pvJobFlowPlan.ItemSize = new System.Drawing.SizeF(54F, 24F);
            this.pvJobFlowPlan.Location = new System.Drawing.Point(5, 30);
            this.pvJobFlowPlan.Name = "pvJobFlowPlan";
            this.pvJobFlowPlan.Size = new System.Drawing.Size(580, 386);
            this.pvJobFlowPlan.Text = "Job Plan";
            // 
            // btnRefreshFlowPlan
            // 
            this.btnRefreshFlowPlan.Location = new System.Drawing.Point(281, 346);
            this.btnRefreshFlowPlan.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefreshFlowPlan.Name = "btnRefreshFlowPlan";
            this.btnRefreshFlowPlan.Size = new System.Drawing.Size(76, 25);
            this.btnRefreshFlowPlan.TabIndex = 26;
            this.btnRefreshFlowPlan.Text = "Refresh";
            this.btnRefreshFlowPlan.ThemeName = "VisualStudio2012Dark";
            this.btnRefreshFlowPlan.Click += new System.EventHandler(this.BtnRefreshFlowPlan_Click);
            // 
            // gvJobFlowPlan
            // 
            this.gvJobFlowPlan.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gvJobFlowPlan.Location = new System.Drawing.Point(5, 10);
            this.gvJobFlowPlan.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            // 
            // 
            // 
            this.gvJobFlowPlan.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.gvJobFlowPlan.MasterTemplate.AllowAddNewRow = false;
            this.gvJobFlowPlan.MasterTemplate.AllowColumnChooser = false;
            this.gvJobFlowPlan.MasterTemplate.AllowDragToGroup = false;
            this.gvJobFlowPlan.MasterTemplate.AllowRowReorder = true;
            gridViewTextBoxColumn4.HeaderText = "Job Flow name";
            gridViewTextBoxColumn4.Name = "column6";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn5.HeaderText = "JobFlowPlanId";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "column10";
            gridViewCheckBoxColumn1.EditMode = Telerik.WinControls.UI.EditMode.OnValueChange;
            gridViewCheckBoxColumn1.FieldName = "Enabled";
            gridViewCheckBoxColumn1.HeaderText = "Enabled";
            gridViewCheckBoxColumn1.Name = "column2";
            gridViewCheckBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.FieldName = "MachineId";
            gridViewTextBoxColumn6.HeaderText = "Machine Id";
            gridViewTextBoxColumn6.Name = "column1";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.Width = 80;
            gridViewTextBoxColumn7.FieldName = "SourceHost";
            gridViewTextBoxColumn7.HeaderText = "Machine Name";
            gridViewTextBoxColumn7.Name = "column4";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn7.Width = 100;
            gridViewTextBoxColumn8.FieldName = "SourceFolder";
            gridViewTextBoxColumn8.HeaderText = "Source Folder";
            gridViewTextBoxColumn8.Name = "SourceFolder";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.Width = 120;
            gridViewTextBoxColumn9.FieldName = "TargetFolder";
            gridViewTextBoxColumn9.HeaderText = "Target Folder";
            gridViewTextBoxColumn9.Name = "column5";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn9.Width = 120;
            gridViewDateTimeColumn1.HeaderText = "Execution StartTime";
            gridViewDateTimeColumn1.IsVisible = false;
            gridViewDateTimeColumn1.Name = "column7";
            gridViewDateTimeColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDateTimeColumn1.VisibleInColumnChooser = false;
            gridViewTextBoxColumn10.HeaderText = "Execution Cron";
            gridViewTextBoxColumn10.IsVisible = false;
            gridViewTextBoxColumn10.Name = "column8";
            gridViewTextBoxColumn10.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn10.VisibleInColumnChooser = false;
            this.gvJobFlowPlan.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn10});
            this.gvJobFlowPlan.MasterTemplate.ShowFilteringRow = false;
            this.gvJobFlowPlan.MasterTemplate.ShowRowHeaderColumn = false;
            this.gvJobFlowPlan.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gvJobFlowPlan.Name = "gvJobFlowPlan";
            // 
            // 
            // 
            this.gvJobFlowPlan.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 10, 240, 150);
            this.gvJobFlowPlan.ShowGroupPanel = false;
            this.gvJobFlowPlan.ShowGroupPanelScrollbars = false;
            this.gvJobFlowPlan.Size = new System.Drawing.Size(570, 318);
            this.gvJobFlowPlan.TabIndex = 25;
            this.gvJobFlowPlan.ThemeName = "VisualStudio2012Dark";
            this.gvJobFlowPlan.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gvJobFlowPlan_CellFormatting);
            this.gvJobFlowPlan.ValueChanged += new System.EventHandler(this.GvJobFlowPlan_ValueChanged);
            this.gvJobFlowPlan.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gvJobFlowPlan_CellDoubleClick);
            this.gvJobFlowPlan.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.gvJobFlowPlan_ContextMenuOpening);
            // 
            // btnDeleteJobFlowPlan
            // 
            this.btnDeleteJobFlowPlan.Location = new System.Drawing.Point(189, 346);
            this.btnDeleteJobFlowPlan.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteJobFlowPlan.Name = "btnDeleteJobFlowPlan";
            this.btnDeleteJobFlowPlan.Size = new System.Drawing.Size(76, 25);
            this.btnDeleteJobFlowPlan.TabIndex = 24;
            this.btnDeleteJobFlowPlan.Text = "Delete";
            this.btnDeleteJobFlowPlan.ThemeName = "VisualStudio2012Dark";
            this.btnDeleteJobFlowPlan.Click += new System.EventHandler(this.btnDeleteJobFlowPlan_Click);
            // 
            // btnAddJobFlowPlan
            // 
            this.btnAddJobFlowPlan.Location = new System.Drawing.Point(5, 346);
            this.btnAddJobFlowPlan.Name = "btnAddJobFlowPlan";
            this.btnAddJobFlowPlan.Size = new System.Drawing.Size(76, 25);
            this.btnAddJobFlowPlan.TabIndex = 23;
            this.btnAddJobFlowPlan.Text = "New";
            this.btnAddJobFlowPlan.ThemeName = "VisualStudio2012Dark";
            this.btnAddJobFlowPlan.Click += new System.EventHandler(this.btnAddJobFlowPlan_Click);
            // 
            // btnEditJobFlowPlan
            // 
            this.btnEditJobFlowPlan.Location = new System.Drawing.Point(97, 346);
            this.btnEditJobFlowPlan.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditJobFlowPlan.Name = "btnEditJobFlowPlan";
            this.btnEditJobFlowPlan.Size = new System.Drawing.Size(76, 25);
            this.btnEditJobFlowPlan.TabIndex = 22;
            this.btnEditJobFlowPlan.Text = "Edit";
            this.btnEditJobFlowPlan.ThemeName = "VisualStudio2012Dark";
            this.btnEditJobFlowPlan.Click += new System.EventHandler(this.btnEditJobFlowPlan_Click);
            // 
            // pvMachinePage
            // 
            this.pvMachinePage.Controls.Add(this.btnRefreshMachines);
            this.pvMachinePage.Controls.Add(this.gvMachines);
            this.pvMachinePage.ItemSize = new System.Drawing.SizeF(60F, 24F);
            this.pvMachinePage.Location = new System.Drawing.Point(5, 30);
            this.pvMachinePage.Name = "pvMachinePage";
            this.pvMachinePage.Size = new System.Drawing.Size(580, 386);
            this.pvMachinePage.Text = "Machines";
            // 
            // btnRefreshMachines
            // 
            this.btnRefreshMachines.Location = new System.Drawing.Point(488, 346);
            this.btnRefreshMachines.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefreshMachines.Name = "btnRefreshMachines";
            this.btnRefreshMachines.Size = new System.Drawing.Size(76, 25);
            this.btnRefreshMachines.TabIndex = 28;
            this.btnRefreshMachines.Text = "Refresh";
            this.btnRefreshMachines.ThemeName = "VisualStudio2012Dark";
            this.btnRefreshMachines.Click += new System.EventHandler(this.BtnRefreshMachines_Click);
            // 
            // gvMachines
            // 
            this.gvMachines.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.gvMachines.Location = new System.Drawing.Point(5, 10);
            this.gvMachines.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.gvMachines.MasterTemplate.AllowAddNewRow = false;
            this.gvMachines.MasterTemplate.AllowColumnChooser = false;
            this.gvMachines.MasterTemplate.AllowDragToGroup = false;
            gridViewTextBoxColumn11.HeaderText = "Machine ID";
            gridViewTextBoxColumn11.Name = "MachineID";
            gridViewTextBoxColumn11.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn11.Width = 120;
            gridViewTextBoxColumn12.HeaderText = "Machine Name";
            gridViewTextBoxColumn12.Name = "MachineName";
            gridViewTextBoxColumn12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn12.Width = 170;
            gridViewCheckBoxColumn2.HeaderText = "Installed";
            gridViewCheckBoxColumn2.Name = "Active";
            gridViewCheckBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn2.Width = 65;
            gridViewCheckBoxColumn3.HeaderText = "Running";
            gridViewCheckBoxColumn3.Name = "Enabled";
            gridViewCheckBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn3.Width = 75;
            gridViewTextBoxColumn13.HeaderText = "Last Synced";
            gridViewTextBoxColumn13.Name = "LastUpdate";
            gridViewTextBoxColumn13.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn13.Width = 120;
            this.gvMachines.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn11,
            gridViewTextBoxColumn12,
            gridViewCheckBoxColumn2,
            gridViewCheckBoxColumn3,
            gridViewTextBoxColumn13});
            this.gvMachines.MasterTemplate.ShowFilteringRow = false;
            this.gvMachines.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gvMachines.Name = "gvMachines";
            this.gvMachines.ReadOnly = true;
            // 
            // 
            // 
            this.gvMachines.RootElement.ControlBounds = new System.Drawing.Rectangle(5, 10, 240, 150);
            this.gvMachines.ShowGroupPanel = false;
            this.gvMachines.ShowGroupPanelScrollbars = false;
            this.gvMachines.Size = new System.Drawing.Size(570, 318);
            this.gvMachines.TabIndex = 29;
            this.gvMachines.ThemeName = "VisualStudio2012Dark";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(147, 450);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(70, 70);
            this.radWaitingBar1.TabIndex = 16;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.WaitingIndicators.Add(this.segmentedRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 20;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.SegmentedRing;
            // 
            // segmentedRingWaitingBarIndicatorElement1
            // 
            this.segmentedRingWaitingBarIndicatorElement1.Name = "segmentedRingWaitingBarIndicatorElement1";
            // 
            // JobControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.pvJob);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "JobControl";
            this.Size = new System.Drawing.Size(780, 530);
            ((System.ComponentModel.ISupportInitialize)(this.pvJob)).EndInit();
            this.pvJob.ResumeLayout(false);
            this.pvJobFlow.ResumeLayout(false);
            this.pvJobFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshJobFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteJobFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddJobFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditJobFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlow)).EndInit();
            this.pvJobFlowPlan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshFlowPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlowPlan.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJobFlowPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteJobFlowPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddJobFlowPlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEditJobFlowPlan)).EndInit();
            this.pvMachinePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachines.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMachines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Telerik.WinControls.Themes.VisualStudio2012DarkTheme visualStudio2012DarkTheme;
        private Telerik.WinControls.UI.RadPageView pvJob;
        private Telerik.WinControls.UI.RadPageViewPage pvMachinePage;
        private Telerik.WinControls.UI.RadPageViewPage pvJobFlow;
        private Telerik.WinControls.UI.RadPageViewPage pvJobFlowPlan;
        /// <summary>
        /// Hidden cell 0 holds JobFlowId, which edit and delete read back.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView gvJobFlow;
        private Telerik.WinControls.UI.RadButton btnAddJobFlow;
        private Telerik.WinControls.UI.RadButton btnEditJobFlow;
        private Telerik.WinControls.UI.RadButton btnDeleteJobFlowPlan;
        private Telerik.WinControls.UI.RadButton btnAddJobFlowPlan;
        private Telerik.WinControls.UI.RadButton btnEditJobFlowPlan;
        private Telerik.WinControls.UI.RadButton btnDeleteJobFlow;
        /// <summary>
        /// Filled from the polling worker through Invoke and from the Refresh button on the UI
        /// thread.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView gvMachines;
        /// <summary>
        /// Hidden cell 1 holds JobFlowPlanId, read by edit, delete and the Enabled toggle.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView gvJobFlowPlan;
        /// <summary>
        /// Shared by three refresh buttons and the Enabled toggle. Each sets AssociatedControl
        /// before waiting and clears it in finally.
        /// </summary>
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.SegmentedRingWaitingBarIndicatorElement segmentedRingWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadButton btnRefreshJobFlow;
        private Telerik.WinControls.UI.RadButton btnRefreshFlowPlan;
        private Telerik.WinControls.UI.RadButton btnRefreshMachines;
        private Telerik.WinControls.UI.RadCheckBox chkKeepOriginal;
    }
}
