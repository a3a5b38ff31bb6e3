using log4net;
using Newtonsoft.Json;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace PdfApp
{
    /// <summary>
    /// Picks the job flow that the job flow action runs (WorkingSet.JobFlowAction.Id, read by
    /// Helper.CallJobFlow). In a job flow step ActionForm has no reader for it, so the choice is
    /// saved into the step's ActionConfig here, as the other controls' Save does.
    /// </summary>
    public partial class JobFlowsControl : UserControl
    {
        private static readonly ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ActionForm _actionForm;
        private bool _jfCall = false;
        private ValbetraAction _action;
        private JobFlow _jobConfig;

        public JobFlowsControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
            // InitValues attaches the handler once the list is filled.
            InitValues();
        }

        /// <summary>
        /// Lists the job flows, from the cache JobControl fills or else from the API (which then
        /// fills the cache), and selects the session's job flow.
        /// </summary>
        internal void InitValues()
        {
            // Unhooked while rebinding, so the list being refilled does not change the choice.
            ddlJobFlows.SelectedIndexChanged -= ddlJobFlows_SelectedIndexChanged;
            try
            {
                if (WorkingSet.Instance.JobFlows == null)
                    WorkingSet.Instance.JobFlows = WelvoTec.Valbetra.Instance.JobClient.GetAllJobFlowsAsync().GetAwaiter().GetResult();

                ddlJobFlows.DataSource = (WorkingSet.Instance.JobFlows?.JobFlows ?? new HashSet<JobFlow>()).OrderBy(o => o.Name).ToList();
                ddlJobFlows.DisplayMember = "Name";
                ddlJobFlows.ValueMember = "JobFlowId";
                ddlJobFlows.SelectedValue = WorkingSet.Instance.JobFlowAction.Id;
            }
            catch (Exception ex)
            {
                _logger.Error($"JobFlowsControl InitValues Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec JobFlowsControl InitValues " + ex.Message);
            }
            ddlJobFlows.SelectedIndexChanged += ddlJobFlows_SelectedIndexChanged;
        }

        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            // Set before the list changes, so the handler writes the step and not the session.
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
                ddlJobFlows.SelectedValue = JsonConvert.DeserializeObject<JobFlowAction>(action.ActionConfig).Id;
        }

        private void ddlJobFlows_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            var jobFlowAction = new JobFlowAction { Id = (Guid?)ddlJobFlows.SelectedValue };
            if (!_jfCall)
            {
                WorkingSet.Instance.JobFlowAction = jobFlowAction;
            }
            else if (_action != null)
            {
                _action.ActionConfig = JsonConvert.SerializeObject(jobFlowAction);
                if (_action.ActionId == Guid.Empty)
                    _action.ActionId = Guid.NewGuid();
            }
        }
    }
}
