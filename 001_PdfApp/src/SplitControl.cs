/*
 * Edits a split action of one of three kinds: after a page, a recurring page, or a sequence of
 * pages. The type list decides which input is shown: the spin editor for the first two kinds, or
 * the text box for the sequence. Every change rebuilds WorkingSet.Instance.SplitAction through
 * SetSplitAction and clears the fields of the other kinds. InitValues fills the controls from that
 * shared action. SetAction binds a job action and selects the type that matches its JSON config,
 * and btSave_Click writes that config back and closes the host form.
 */
using log4net;
using PdfApp;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace PdfApp
{
    public partial class SplitControl : UserControl
    {
        private ActionForm _actionForm;
        private WelvoTec.ValbetraAction _action;
        private SplitAction _splitAction;
        private JobFlow _jobConfig;

        /// <summary>
        /// While true, the input and type handlers skip SetSplitAction.
        /// </summary>
        private bool _jfCall = false;

        public SplitControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
            // Runs before the handlers are attached below, so setting SelectedIndex and the inputs
            // from saved settings does not run SetSplitAction.
            InitValues();
            
            this.ddSplitType.SelectedIndexChanged += ddSplitType_SelectedIndexChanged;
            this.btnSave.Click += btSave_Click;
            this.tbSequence.TextChanged += tbSequence_TextChanged;
            this.sePageNo.ValueChanged += SePageNo_ValueChanged;
        }

        private void SePageNo_ValueChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
                this.SetSplitAction();
        }

        private void tbSequence_TextChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
                this.SetSplitAction();
        }

        /// <summary>
        /// Branches on ddSplitType.Text, which must match the item texts set in the designer; text
        /// that matches no branch leaves the shared action untouched. The page kinds clear the
        /// sequence with an empty set, not null.
        /// </summary>
        private void SetSplitAction()
        {
            if (ddSplitType.Text == "Split After Page")
            {
                // The designer limits sePageNo to 1 through 1000, so the stored page stays in that
                // range.
                WorkingSet.Instance.SplitAction.SplitAfterPage = Convert.ToInt32(sePageNo.Value);
                WorkingSet.Instance.SplitAction.RecurringSplitAfterPage = null;
                WorkingSet.Instance.SplitAction.SplitSequence = new HashSet<int>();
            }
            else if (ddSplitType.Text == "Recurring")
            {
                WorkingSet.Instance.SplitAction.SplitAfterPage = null;
                WorkingSet.Instance.SplitAction.RecurringSplitAfterPage = Convert.ToInt32(sePageNo.Value);
                WorkingSet.Instance.SplitAction.SplitSequence = new HashSet<int>();
            }
            else if (ddSplitType.Text == "Sequence")
            {
                // Example: "3, 7,x,0,7" splits into five parts; "x" fails to parse and "0" parses
                // as 0, so both are dropped, leaving 3, 7, 7, which the HashSet reduces to {3, 7}.
                // Negative numbers parse and are kept.
                var strPages = tbSequence.Text.Split(',');
                List<int> seqPages = new List<int>();
                foreach (var strPage in strPages)
                {
                    var iPageNo = 0;
                    int.TryParse(strPage.Trim(), out iPageNo);
                    if (iPageNo != 0)
                        seqPages.Add(iPageNo);
                }
                WorkingSet.Instance.SplitAction.SplitSequence = new HashSet<int>(seqPages);
                WorkingSet.Instance.SplitAction.SplitAfterPage = null;
                WorkingSet.Instance.SplitAction.RecurringSplitAfterPage = null;
            }
        }

        /// <summary>
        /// Switching type swaps the visible input and stores the new kind right away, even if no
        /// value is edited.
        /// </summary>
        private void ddSplitType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if(!_jfCall)
            {
                if(ddSplitType.Text == "Sequence")
                {
                    tbSequence.Visible = true;
                    sePageNo.Visible = false;
                }
                else
                {
                    tbSequence.Visible = false;
                    sePageNo.Visible = true;
                }
                this.SetSplitAction();
            }
                        
        }

        /// <summary>
        /// Takes the kind from the first field that is set, in the order after-page, recurring,
        /// sequence; if none is set, the controls keep their current state.
        /// </summary>
        internal void InitValues()
        {
            this._action = null;
            this._splitAction = null;

            var userConfig = WorkingSet.Instance.SplitAction;
            if (userConfig.SplitAfterPage.HasValue)
            {
                ddSplitType.SelectedIndex = 0;
                sePageNo.Value = Convert.ToInt32(userConfig.SplitAfterPage);
                tbSequence.Visible = false;
                sePageNo.Visible = true;
            }
            else if (userConfig.RecurringSplitAfterPage.HasValue)
            {
                ddSplitType.SelectedIndex = 1;
                sePageNo.Value = Convert.ToInt32(userConfig.RecurringSplitAfterPage);
                tbSequence.Visible = false;
                sePageNo.Visible = true;
            }
            else if(userConfig.SplitSequence != null)
            {
                tbSequence.Visible = true;
                sePageNo.Visible = false;
                ddSplitType.SelectedIndex = 2;
                var strSeq = string.Join(",", userConfig.SplitSequence.ToArray());
                // Example: a set holding 4 and 9 joins to "4,9"; an empty set gives an empty text
                // box.
                tbSequence.Text = strSeq.Trim(',').Trim();
            }
        }

        /// <summary>
        /// Only the type list is set from the stored config, not the page number or the sequence
        /// text; _splitAction keeps the deserialized config for btSave_Click.
        /// </summary>
        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                this._splitAction = JsonConvert.DeserializeObject<SplitAction>(action.ActionConfig);
                if (_splitAction.SplitAfterPage.HasValue)
                {
                    this.ddSplitType.SelectedIndex = 0;
                }
                else if(_splitAction.RecurringSplitAfterPage.HasValue)
                {
                    this.ddSplitType.SelectedIndex = 1;
                }
                else if(_splitAction.SplitSequence != null)
                {
                    this.ddSplitType.SelectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// Serializes _splitAction, which only SetAction fills from a stored config, into the bound
        /// action, then closes the host form.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (_action != null)
            {
                _action.ActionConfig = JsonConvert.SerializeObject(this._splitAction);
                if (_action.ActionId == Guid.Empty)
                    _action.ActionId = Guid.NewGuid();
                
                if (_actionForm != null)
                    _actionForm.Close();
            }
        }

        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
