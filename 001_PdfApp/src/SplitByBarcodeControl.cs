/*
 * Edits a split-by-barcode action through three enum drop-downs and a text box. While _jfCall is
 * false, each edit is written into the shared WorkingSet.Instance.SplitByBarcodeAction and saved
 * at once as a JSON user preference. SetAction binds a job action, turns that write-back off and
 * shows the action's stored JSON config. btnSave_Click builds a new action from the controls,
 * installs it in WorkingSet and, when an action is bound, stores its JSON there and closes the
 * host form.
 */
using log4net;
using Newtonsoft.Json;
using WelvoTec;
using System;
using System.Windows.Forms;

namespace PdfApp
{
    public partial class SplitByBarcodeControl : UserControl
    {
        private ActionForm _actionForm;
        private WelvoTec.ValbetraAction _action;
        private SplitByBarcodeAction _splitByBarcodeAction;
        private JobFlow _jobConfig;
        /// <summary>
        /// SetAction sets this, and no code here resets it; while true, the four change handlers
        /// neither update WorkingSet nor save a preference.
        /// </summary>
        private bool _jfCall = false;

        public SplitByBarcodeControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
            // Binding each list to the enum's values makes SelectedValue the enum value itself,
            // which is why the handlers can cast it straight back.
            ddBarcodeFilter.DataSource = Enum.GetValues(typeof(SplitByBarcodeActionBarcodeFilter));
            ddBarcodeType.DataSource = Enum.GetValues(typeof(SplitByBarcodeActionBarcodeType));
            ddBarcodePage.DataSource = Enum.GetValues(typeof(SplitByBarcodeActionSplitBarcodePage));
            // Runs before the handlers are attached below, so filling the controls from the saved
            // settings does not write them back or save a preference.
            InitValues();

            ddBarcodeFilter.SelectedIndexChanged += ddBarcodeFilter_SelectedIndexChanged;
            ddBarcodeType.SelectedIndexChanged += ddBarcodeType_SelectedIndexChanged;
            ddBarcodePage.SelectedIndexChanged += ddBarcodePage_SelectedIndexChanged;
            txtBarcodeString.TextChanged += txtBarcodeString_TextChanged;
        }

        private void ddBarcodePage_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if(!_jfCall)
            {
                WorkingSet.Instance.SplitByBarcodeAction.SplitBarcodePage =(SplitByBarcodeActionSplitBarcodePage)ddBarcodePage.SelectedValue;
                this.SaveUserPreference();
            }
        }

        private void txtBarcodeString_TextChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.SplitByBarcodeAction.BarcodeString = txtBarcodeString.Text.Trim();
                this.SaveUserPreference();
            }
        }

        private void ddBarcodeFilter_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.SplitByBarcodeAction.BarcodeFilter = (SplitByBarcodeActionBarcodeFilter)ddBarcodeFilter.SelectedValue;
                this.SaveUserPreference();
            }            
        }

        private void ddBarcodeType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.SplitByBarcodeAction.BarcodeType = (SplitByBarcodeActionBarcodeType)ddBarcodeType.SelectedValue;
                this.SaveUserPreference();
            }                
        }

        /// <summary>
        /// Serializes the whole shared action, not just the changed field, and passes it to
        /// Helper.SaveUserPref under a fixed key, so every edit rewrites the full preference.
        /// </summary>
        private void SaveUserPreference()
        {
            this._splitByBarcodeAction = WorkingSet.Instance.SplitByBarcodeAction;
            var jsonStr = JsonConvert.SerializeObject(this._splitByBarcodeAction);
            Helper.SaveUserPref("WelvoTec_SplitByBarcode", jsonStr);
        }

        /// <summary>
        /// BarcodeFilter and BarcodeType must hold values, because reading .Value of an empty
        /// nullable throws; an empty SplitBarcodePage leaves the page list as it was.
        /// </summary>
        internal void InitValues()
        {
            this._action = null;
            this._splitByBarcodeAction = null;
            var userConfig = WorkingSet.Instance.SplitByBarcodeAction;
            txtBarcodeString.Text = userConfig.BarcodeString;
            ddBarcodeFilter.SelectedValue = userConfig.BarcodeFilter.Value;
            ddBarcodeType.SelectedValue = userConfig.BarcodeType.Value;
            if(userConfig.SplitBarcodePage.HasValue)
                ddBarcodePage.SelectedValue = userConfig.SplitBarcodePage.Value;
        }

        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            // Set before the controls are assigned, so the change events those assignments raise
            // do not copy the job's config into the user preference.
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            // With a null or empty config the controls keep their current values, but the action
            // is still bound.
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                this._splitByBarcodeAction = JsonConvert.DeserializeObject<SplitByBarcodeAction>(action.ActionConfig);
                txtBarcodeString.Text = this._splitByBarcodeAction.BarcodeString;
                ddBarcodeFilter.SelectedValue = this._splitByBarcodeAction.BarcodeFilter.Value;
                ddBarcodeType.SelectedValue = this._splitByBarcodeAction.BarcodeType.Value;
                if (this._splitByBarcodeAction.SplitBarcodePage.HasValue)
                    ddBarcodePage.SelectedValue = this._splitByBarcodeAction.SplitBarcodePage.Value;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new object is built and installed instead of editing the shared one, so anything
            // still holding the old object keeps the old values.
            _splitByBarcodeAction = new SplitByBarcodeAction();
            this._splitByBarcodeAction.BarcodeFilter = (SplitByBarcodeActionBarcodeFilter)ddBarcodeFilter.SelectedValue;
            this._splitByBarcodeAction.BarcodeType = (SplitByBarcodeActionBarcodeType)ddBarcodeType.SelectedValue;
            this._splitByBarcodeAction.BarcodeString = txtBarcodeString.Text.Trim();
            this._splitByBarcodeAction.SplitBarcodePage = (SplitByBarcodeActionSplitBarcodePage)ddBarcodePage.SelectedValue;
            WorkingSet.Instance.SplitByBarcodeAction = this._splitByBarcodeAction;

            if (_action != null)
            {
                _action.ActionConfig = JsonConvert.SerializeObject(this._splitByBarcodeAction);
                // An id is generated only when the action has none yet; an existing id is kept.
                if (_action.ActionId == Guid.Empty)
                    _action.ActionId = Guid.NewGuid();

                if (_actionForm != null)
                    _actionForm.Close();
            }
        }

        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
