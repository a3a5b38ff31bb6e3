/*
 * Edits a set of page numbers that the user types as a comma-separated list, and works in one of
 * two modes. In standalone mode each edit is parsed straight into the shared WorkingSet extract
 * action. After SetAction, the control instead edits one job-flow action's configuration.
 * btSave_Click then serializes that configuration to JSON, stores it back on the action and closes
 * the owning form.
 */
using log4net;
using Newtonsoft.Json;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PdfApp
{
    public partial class ExtractControl : UserControl
    {
        ExtractAction _extractAction;
        ActionForm _actionForm;
        /// <summary>
        /// Set to true by SetAction; while true, text edits no longer write into WorkingSet, so a
        /// job-flow action's pages stay separate from the shared ones.
        /// </summary>
        bool _jfCall = false;
        JobFlow _jobConfig;
        WelvoTec.ValbetraAction _action;
        private static readonly ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public ExtractControl(ActionForm actionForm)
        {
            InitializeComponent();
            // Runs before the TextChanged handler is attached, so filling the box from WorkingSet
            // does not parse the same pages and write them straight back.
            InitValues();
            tbExtractPage.TextChanged += TbExtractPage_TextChanged;
            _actionForm = actionForm;
        }

        private void TbExtractPage_TextChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                var entries = tbExtractPage.Text.Split(',');

                var pages = new List<int>();
                // Entries that fail to parse are skipped, and the HashSet drops repeats, so "3,
                // 5,x,3" becomes {3, 5}.
                foreach (var s in entries)
                {
                    if (int.TryParse(s.Trim(), out var result))
                        pages.Add(result);
                }


                WorkingSet.Instance.ExtractAction.ExtractPages = new HashSet<int>(pages);
            }
        }

        public void InitValues()
        {
            var extractAction = WorkingSet.Instance.ExtractAction;
            tbExtractPage.Text = string.Join(",", extractAction.ExtractPages);
        }

        internal void SetAction(JobFlow jobConfig, WelvoTec.ValbetraAction action)
        {
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                _extractAction = JsonConvert.DeserializeObject<ExtractAction>(action.ActionConfig);
                tbExtractPage.Text = string.Join(",", _extractAction.ExtractPages);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Builds a fresh ExtractAction from the current text instead of reusing the WorkingSet
            // value, because in job-flow mode that value is not updated by edits.
            _extractAction = new ExtractAction();
            var entries = tbExtractPage.Text.Split(',');

            var pages = new List<int>();
            foreach (var s in entries)
            {
                // A failed parse leaves result at 0, so unreadable entries and a literal 0 are
                // both dropped here.
                int.TryParse(s.Trim(), out var result);
                if (result != 0)
                    pages.Add(result);
            }

            _extractAction.ExtractPages = new HashSet<int>(pages);
            if (!_jfCall)
                WorkingSet.Instance.ExtractAction = _extractAction;
            if (_action != null)
            {
                _action.ActionConfig = JsonConvert.SerializeObject(_extractAction);
                // Only the first save of an action with an empty id assigns one; later saves keep
                // it.
                if (_action.ActionId == Guid.Empty)
                    _action.ActionId = Guid.NewGuid();
                if(_actionForm != null)
                    _actionForm.Close();
            }

        }
    }
}
