/*
 * Edits one job flow, made of a name and a list of PDF processing actions shown in a grid inside a
 * host ActionForm. showJobFlow stores the caller's JobFlow and keeps a JSON round-trip copy in
 * _jobFlowTemp, so adding, configuring, deleting and renaming all act on that copy. Adding or
 * configuring an action opens a modal ActionForm, whose GetControlValue event writes the editor's
 * settings back into the matching action as a JSON string. Save reorders the copy's actions to
 * match the grid, sends the copy through the job client and makes it the result of GetJobFlow;
 * Cancel makes that result null. Both buttons close the host form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using WelvoTec;
using System.Reflection;
using log4net;
using Valbetra.Common.AiLogging;
using Valbetra.App;
using Newtonsoft.Json;

namespace PdfApp
{
    public partial class JobFlowControl : UserControl
    {
        #region "Variables"

        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection; each
        /// catch block below writes the full exception here and a shorter message to AiLogger.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Host form that contains this control; its title and DataUpdated flag are set here, and
        /// it is closed on Save or Cancel.
        /// </summary>
        private ActionForm _actionForm = null;
        /// <summary>
        /// Value the caller gets from GetJobFlow: the object passed to showJobFlow, the saved copy
        /// after Save, or null after Cancel.
        /// </summary>
        private JobFlow _jobFlow = new JobFlow();
        /// <summary>
        /// Working copy that receives every edit; it starts as an empty JobFlow, and
        /// configureActionAdd_Click rebuilds it, its ActionFlow or its Actions set when any of them
        /// is null.
        /// </summary>
        private JobFlow _jobFlowTemp = new JobFlow();
        /// <summary>
        /// Grid context menu built once in InitGridMenu; gvActions_ContextMenuOpening depends on
        /// its item order Configure, Add, Delete.
        /// </summary>
        private RadContextMenu actionContextMenu;
        #endregion
        public JobFlowControl(ActionForm actionForm)
        {
            // The designer controls must exist before InitGrid adds columns to gvActions.
            InitializeComponent();
            _actionForm = actionForm;
            InitGrid();
            InitGridMenu();
        }

        #region "Initialization"

        /// <summary>
        /// Init Grid view
        /// </summary>
        private void InitGrid()
        {

            // Visible column holding the display name of each action's type.
            GridViewTextBoxColumn gridViewActionNameColumn = new GridViewTextBoxColumn("Action", "Action");
            gridViewActionNameColumn.HeaderText = "Action";
            gridViewActionNameColumn.Width = 150;

            // Hidden column holding each action's Guid; it is the second column, so btSave_Click
            // reads it as Cells[1], while DeleteAction and OpenActionConfigure read it by name and
            // cast it straight to Guid.
            GridViewTextBoxColumn gridViewActionIdColumn = new GridViewTextBoxColumn("ActionId", "ActionId");
            gridViewActionIdColumn.HeaderText = "ActionId";
            gridViewActionIdColumn.IsVisible = false;
            gridViewActionIdColumn.DataType = typeof(System.Guid);

            gvActions.Columns.Add(gridViewActionNameColumn);
            gvActions.Columns.Add(gridViewActionIdColumn);
        }

        /// <summary>
        /// Init Grid Menu
        /// </summary>
        private void InitGridMenu()
        {
            actionContextMenu = new RadContextMenu();

            RadMenuItem configureAction = new RadMenuItem("Configure");
            configureAction.Click += configureAction_Click;

            RadMenuItem addAction = new RadMenuItem("Add");
            // The ten action types offered for adding; btnAdd_Click repeats the same list for its
            // own menu.
            ValbetraActionActionType[] actionType = new ValbetraActionActionType[]
            {
                ValbetraActionActionType.ConvertToPdf,
                ValbetraActionActionType.PdfA,
                ValbetraActionActionType.Optimize,
                ValbetraActionActionType.ConvertFromPdf,
                ValbetraActionActionType.Stamp,
                ValbetraActionActionType.Split,
                ValbetraActionActionType.Image,
                ValbetraActionActionType.Extract,
                ValbetraActionActionType.ReadBarcode,
                ValbetraActionActionType.SplitByBarcode
            };
            foreach (var action_type in actionType)
            {
                // ConvertFromPdf is labelled "Ocr", and configureActionAdd_Click maps that label
                // back; every other label is the enum name, so it parses directly.
                RadMenuItem actionConfigure = new RadMenuItem(action_type == ValbetraActionActionType.ConvertFromPdf ? "Ocr" : action_type.ToString());
                actionConfigure.Click += configureActionAdd_Click;
                addAction.Items.Add(actionConfigure);
            }

            RadMenuItem delAction = new RadMenuItem("Delete");
            delAction.Click += delAction_Click;

            // Adding in this order fixes the indexes used in gvActions_ContextMenuOpening: 0 is
            // Configure, 1 is Add, 2 is Delete.
            actionContextMenu.Items.Add(configureAction);
            actionContextMenu.Items.Add(addAction);
            actionContextMenu.Items.Add(delAction);
        }

        #endregion

        #region "Methods Event"

        /// <summary>
        /// Shared click handler for every action-type item, from both the grid menu and the Add
        /// button menu; the clicked item's text selects the type of the new action.
        /// </summary>
        private void configureActionAdd_Click(object sender, EventArgs e)
        {
            try
            {
                var actionType = (sender as RadMenuItem).Text;
                // Reverses the "Ocr" label. For example, "Stamp" parses unchanged, while "Ocr"
                // becomes ConvertFromPdf before Enum.Parse, which ignores case here.
                if (actionType == "Ocr")
                    actionType = "ConvertFromPdf";

                // Each new action gets a fresh Guid; the grid rows, the delete and configure
                // lookups and the dialog callback all find the action by it later.
                ValbetraAction action = new ValbetraAction()
                {
                    ActionId = Guid.NewGuid(),
                    ActionType = (ValbetraActionActionType)Enum.Parse(
                                    typeof(ValbetraActionActionType),
                                    actionType,
                                    true),
                };

                // Together with the two checks that follow, this makes sure the copy, its
                // ActionFlow and its Actions set exist before the add, whatever showJobFlow left
                // behind.
                if (_jobFlowTemp == null)
                {
                    _jobFlowTemp = new JobFlow()
                    {
                        JobFlowId = Guid.NewGuid(),
                        ActionFlow = new ActionFlow()
                        {
                            Actions = new HashSet<ValbetraAction>()
                        }
                    };
                }

                if (_jobFlowTemp.ActionFlow == null)
                    _jobFlowTemp.ActionFlow = new ActionFlow()
                    {
                        Actions = new HashSet<ValbetraAction>()
                    };

                if (_jobFlowTemp.ActionFlow.Actions == null)
                    _jobFlowTemp.ActionFlow.Actions = new HashSet<ValbetraAction>();

                // The action joins the copy before its dialog opens, and nothing here removes it
                // afterwards, so it stays listed even if the dialog closes without reporting
                // settings.
                _jobFlowTemp.ActionFlow.Actions.Add(action);

                UpdateActionGrid(_jobFlowTemp.ActionFlow.Actions);

                // This dialog edits only the new action. When it reports values,
                // ActionForm_GetControlValue stores them in the matching entry of _jobFlowTemp.
                // ShowDialog blocks until the dialog closes, and the form is then disposed.
                ActionForm actionForm = new ActionForm(true);

                actionForm.SetControl(_jobFlowTemp, action);
                actionForm.GetControlValue += ActionForm_GetControlValue;
                actionForm.StartPosition = FormStartPosition.CenterParent;
                actionForm.ShowDialog();
                actionForm.Dispose();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("configureActionAdd_Click Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl configureActionAdd_Click  "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch, one row per action in the set's enumeration order, then
        /// enables Configure and Delete only when at least one row exists.
        /// </summary>
        private void UpdateActionGrid(HashSet<ValbetraAction> actions)
        {
            gvActions.Rows.Clear();

            foreach (var action in actions)
            {
                // A null ActionId is shown as Guid.Empty, so the hidden column always holds a
                // Guid.
                gvActions.Rows.Add(action.ActionType == ValbetraActionActionType.ConvertFromPdf ? "Ocr" : action.ActionType.ToString(),
                     action.ActionId == null ? Guid.Empty : action.ActionId);
            }
            btnConfigure.Enabled = btnDeleteAction.Enabled = gvActions.Rows.Count == 0 ? false : true;
        }

        /// <summary>
        /// Finds which action the dialog edited. The active control's name minus "Control" must
        /// equal the enum name ignoring case, for example "SplitControl" matches split. The
        /// ActionId check keeps other actions of the same type from being overwritten.
        /// </summary>
        private void ActionForm_GetControlValue(ActionForm sender, ActionFormEventArgs e)
        {
            var actionControlName = sender.ActiveControl.Name;
            // The OCR and barcode editors are named differently from their enum values, so their
            // names are mapped onto ConvertFromPdf and ReadBarcode before matching.
            if (actionControlName == "OcrDocumentControl")
                actionControlName = "ConvertFromPdfControl";
            if (actionControlName == "BarCodeControl")
                actionControlName = "ReadBarcodeControl";

            // Both checks must pass: the type must match the control name, and the Guid must match
            // the action the dialog was opened for.
            foreach (var action in _jobFlowTemp.ActionFlow.Actions)
            {
                if (string.Equals(action.ActionType.Value.ToString(), actionControlName.Replace("Control", ""), StringComparison.OrdinalIgnoreCase)
                    && e.EventAction.ActionId == action.ActionId)
                {
                    // Each type has its own properties object on the event args, which is
                    // serialized to JSON into ActionConfig; a name without a case leaves the
                    // config unchanged. For example, "BarCodeControl" was mapped to
                    // "ReadBarcodeControl", so this switch sees "ReadBarcode" and stores
                    // BarCodeProperties.
                    switch (actionControlName.Replace("Control", ""))
                    {
                        case "Optimize":
                            action.ActionConfig = JsonConvert.SerializeObject(e.OptimizeProperties);
                            break;
                        case "ConvertToPdf":
                            action.ActionConfig = JsonConvert.SerializeObject(e.ConvertToPdfProperties);
                            break;
                        case "PdfA":
                            action.ActionConfig = JsonConvert.SerializeObject(e.PdfAProperties);
                            break;
                        case "Image":
                            action.ActionConfig = JsonConvert.SerializeObject(e.ImageProperties);
                            break;
                        case "Split":
                            action.ActionConfig = JsonConvert.SerializeObject(e.SplitProperties);
                            break;
                        case "Extract":
                            action.ActionConfig = JsonConvert.SerializeObject(e.ExtractProperties);
                            break;
                        case "Stamp":
                            action.ActionConfig = JsonConvert.SerializeObject(e.StampProperties);
                            break;
                        case "ConvertFromPdf":
                            action.ActionConfig = JsonConvert.SerializeObject(e.OcrProperties);
                            break;
                        case "ReadBarcode":
                            action.ActionConfig = JsonConvert.SerializeObject(e.BarCodeProperties);
                            break;
                        case "SplitByBarcode":
                            action.ActionConfig = JsonConvert.SerializeObject(e.SplitByBarcodeProperties);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Context-menu Delete; it does the same work and the same failure logging as
        /// btnDeleteAction_Click.
        /// </summary>
        private void delAction_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteAction();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("delAction_Click Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl delAction_Click  "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Removes the action of the first selected row from the working copy and redraws the grid;
        /// the caller's job flow is untouched until Save.
        /// </summary>
        private void DeleteAction()
        {
            GridViewSelectedRowsCollection selectedRows = gvActions.SelectedRows;

            GridViewRowInfo rowToDel = selectedRows.FirstOrDefault();
            // With no selection there is nothing to delete.
            if (rowToDel == null) return;
            Guid actionId = (Guid)rowToDel.Cells["ActionId"].Value;

            // The action is looked up by Guid rather than by row index, because rows can be
            // dragged into an order that differs from the set.
            var action = _jobFlowTemp.ActionFlow.Actions.FirstOrDefault(a => a.ActionId == actionId);

            _jobFlowTemp.ActionFlow.Actions.Remove(action);

            UpdateActionGrid(_jobFlowTemp.ActionFlow.Actions);
        }

        private void configureAction_Click(object sender, EventArgs e)
        {
            try
            {
                OpenActionConfigure();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("gvJobFlowPlan_CellDoubleClick Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl configureAction_Click "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Show Job flow
        /// </summary>
        /// <param name="jobFlow"></param>
        public void showJobFlow(JobFlow jobFlow)
        {
            // _jobFlow keeps the caller's object, and edits go only to _jobFlowTemp, so Cancel
            // leaves the caller's object as it was.
            _jobFlow = jobFlow;
            if (jobFlow != null)
            {
                // Serializing and then deserializing produces an independent copy, so edits to the
                // actions and their configs do not reach the original.
                var serialisedJobFlow = JsonConvert.SerializeObject(jobFlow);
                _jobFlowTemp = JsonConvert.DeserializeObject<JobFlow>(serialisedJobFlow);
            }
            // The title defaults to Add and switches to Edit only when a job flow is given.
            _actionForm.Text = "Add Job Flow";
            if (jobFlow != null)
            {
                _actionForm.Text = "Edit Job Flow";
                txtJobFlowId.Text = _jobFlowTemp.JobFlowId.ToString();
                txtName.Text = _jobFlowTemp.Name;

                // Rows are filled here directly rather than through UpdateActionGrid, because
                // ActionFlow or Actions may be null on a loaded job flow.
                gvActions.Rows.Clear();
                if (_jobFlowTemp.ActionFlow?.Actions != null)
                {
                    foreach (var action in _jobFlowTemp.ActionFlow.Actions)
                    {
                        gvActions.Rows.Add(action.ActionType == ValbetraActionActionType.ConvertFromPdf ? "Ocr" : action.ActionType.ToString(),
                            action.ActionId == null ? Guid.Empty : action.ActionId);
                    }
                }

            }
            else
            {
                // With null input the fields are cleared but _jobFlowTemp keeps its current value;
                // configureActionAdd_Click and btSave_Click create what they need when it is null.
                gvActions.Rows.Clear();
                txtJobFlowId.Text = string.Empty;
                txtName.Text = string.Empty;
            }
            // Configure and Delete stay disabled until the grid has a row.
            btnConfigure.Enabled = btnDeleteAction.Enabled = gvActions.Rows.Count == 0 ? false : true;
        }

        /// <summary>
        /// Save action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or blank name stops the save and marks the field. A valid name clears any
                // earlier mark.
                if (string.IsNullOrWhiteSpace(txtName.Text))
                {
                    errorProvider1.SetError(txtName, "Name required");
                    txtName.Focus();
                    return;
                }
                else
                {
                    errorProvider1.Clear();
                }

                // Guards against a null copy before the name is written to it.
                if (_jobFlowTemp == null) _jobFlowTemp = new JobFlow();

                _jobFlowTemp.Name = txtName.Text.Trim();
                // DataUpdated is set before the save call, so it stays true even if the save
                // throws.
                _actionForm.DataUpdated = true;

                // Rebuilds the action set in the current grid order, since rows can be reordered
                // by drag and the set has no index. Each row's hidden Guid in Cells[1] picks its
                // action out of the copy. With no rows, the existing set is left as it is.
                if (gvActions.Rows.Count > 0)
                {
                    var actions = new HashSet<ValbetraAction>();
                    foreach (GridViewRowInfo row in gvActions.Rows)
                    {
                        Guid actionId = Guid.Parse(row.Cells[1].Value.ToString());

                        var action = _jobFlowTemp.ActionFlow.Actions.FirstOrDefault(a => a.ActionId == actionId);
                        actions.Add(action);
                    }
                    _jobFlowTemp.ActionFlow.Actions = actions;
                }

                // The asynchronous save is waited on synchronously on the UI thread;
                // GetAwaiter().GetResult() rethrows the original exception rather than an
                // AggregateException, so the catch below receives it directly.
                WelvoTec.Valbetra.Instance.JobClient.SaveJobFlowAsync(_jobFlowTemp).GetAwaiter().GetResult();

                // Only after a successful save does the copy become what GetJobFlow returns; on
                // failure the error is only logged and the host form stays open.
                _jobFlow = _jobFlowTemp;

                if (_actionForm != null) _actionForm.Close();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("btSave_Click Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl btSave_Click  "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Result for the host once it closes: the saved job flow, null after Cancel, or the object
        /// passed to showJobFlow if neither button was used.
        /// </summary>
        public JobFlow GetJobFlow()
        {
            return _jobFlow;
        }

        /// <summary>
        /// Cancel Actions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Null tells whoever calls GetJobFlow that the edit was cancelled.
            _jobFlow = null;
            if (_actionForm != null) _actionForm.Close();
        }

        /// <summary>
        /// Replaces the grid's built-in menu with the job flow menu; Configure and Delete are
        /// disabled on an empty grid, while Add is always available.
        /// </summary>
        private void gvActions_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            if (gvActions.Rows.Count == 0)
            {
                actionContextMenu.Items[0].Enabled = false;
                actionContextMenu.Items[2].Enabled = false;
            }
            else
            {
                actionContextMenu.Items[0].Enabled = true;
                actionContextMenu.Items[2].Enabled = true;
            }

            if (actionContextMenu != null)
            {
                e.ContextMenu = actionContextMenu.DropDown;
            }
        }

        /// <summary>
        /// Double-clicking any cell opens the editor for the first selected row, the same as the
        /// Configure button and menu item.
        /// </summary>
        private void GvActions_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                OpenActionConfigure();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("gvJobFlowPlan_CellDoubleClick Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl GvActions_CellDoubleClick "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Edits an existing action the same way an added one is edited: the first selected row's
        /// Guid finds the action in the working copy, and a modal ActionForm edits it. With no
        /// selection, nothing happens.
        /// </summary>
        private void OpenActionConfigure()
        {
            GridViewSelectedRowsCollection selectedRows = gvActions.SelectedRows;

            GridViewRowInfo selectedRow = selectedRows.FirstOrDefault();

            if (selectedRow != null)
            {
                Guid actionId = (Guid)selectedRow.Cells["ActionId"].Value;

                var action = _jobFlowTemp.ActionFlow.Actions.FirstOrDefault(a => a.ActionId == actionId);

                ActionForm actionForm = new ActionForm(true);

                actionForm.SetControl(_jobFlowTemp, action);
                actionForm.GetControlValue += ActionForm_GetControlValue;
                actionForm.StartPosition = FormStartPosition.CenterParent;
                actionForm.ShowDialog();
                actionForm.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Same path as the context-menu Configure, with its own log text.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                OpenActionConfigure();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("btnConfigure_Click Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl btnConfigure_Click "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Button form of the context-menu Delete; both paths call DeleteAction.
        /// </summary>
        private void btnDeleteAction_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteAction();
            }
            catch (Exception exp)
            {
                _logger.Error(string.Format("delAction_Click Exception  -> {0}", exp));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowControl delAction_Click  "
                       + exp.Message);
            }
        }

        /// <summary>
        /// Builds a fresh menu on every click, separate from the grid menu, listing the same ten
        /// types with the same handler.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var actionContextMenu = new RadContextMenu();
            ValbetraActionActionType[] actionType = new ValbetraActionActionType[]
            {
                ValbetraActionActionType.ConvertToPdf,
                ValbetraActionActionType.PdfA,
                ValbetraActionActionType.Optimize,
                ValbetraActionActionType.ConvertFromPdf,
                ValbetraActionActionType.Stamp,
                ValbetraActionActionType.Split,
                ValbetraActionActionType.Image,
                ValbetraActionActionType.Extract,
                ValbetraActionActionType.ReadBarcode,
                ValbetraActionActionType.SplitByBarcode
            };
            foreach (var action_type in actionType)
            {
                RadMenuItem actionConfigure = new RadMenuItem(action_type == ValbetraActionActionType.ConvertFromPdf ? "Ocr" : action_type.ToString());
                actionConfigure.Click += configureActionAdd_Click;
                actionContextMenu.Items.Add(actionConfigure);
            }

            // The button's location is converted to screen coordinates through this control, then
            // moved 210 pixels right and to just below the button. For example, a screen point of
            // (1000, 400) with the 25-pixel button height gives (1210, 430).
            var mainFormLocation = this.PointToScreen(btnAdd.Location);

            var location = new System.Drawing.Point(mainFormLocation.X + 210, mainFormLocation.Y + btnAdd.Height + 5);

            actionContextMenu.Show(location);
        }
    }
}
