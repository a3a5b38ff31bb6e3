using WelvoTec;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace PdfApp
{
    /// <summary>
    /// Edits which barcode types the read-barcode action looks for. Outside a workflow each check
    /// goes to the session's action; after SetAction it shows the step's saved types, and
    /// ActionForm reads the checked items of cddlBarCodeTypes when the dialog closes.
    /// </summary>
    public partial class BarCodeControl : UserControl
    {
        private ActionForm _actionForm;
        private bool _jfCall = false;
        private ValbetraAction _action;
        private JobFlow _jobConfig;

        public BarCodeControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
            cddlBarCodeTypes.DataSource = Enum.GetNames(typeof(BarcodeTypes));
            // Runs before the handler is attached, so loading the session's types does not write
            // them back.
            InitValues();
            cddlBarCodeTypes.ItemCheckedChanged += cddlBarCodeTypes_ItemCheckedChanged;
        }

        internal void InitValues()
        {
            ShowTypes(WorkingSet.Instance.ReadBarcodeAction.BarcodeTypes);
        }

        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            // Set before the items change, so the handler leaves the session's action alone.
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
                ShowTypes(JsonConvert.DeserializeObject<ReadBarcodeAction>(action.ActionConfig).BarcodeTypes);
        }

        /// <summary>
        /// Checks the items of the given types and unchecks the others; null checks none.
        /// </summary>
        private void ShowTypes(HashSet<BarcodeTypes> types)
        {
            foreach (RadCheckedListDataItem item in cddlBarCodeTypes.Items)
                item.Checked = types != null && types.Any(t => t.ToString() == item.Text);
        }

        private void cddlBarCodeTypes_ItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.ReadBarcodeAction.BarcodeTypes = new HashSet<BarcodeTypes>(
                    cddlBarCodeTypes.CheckedItems.Select(x => (BarcodeTypes)Enum.Parse(typeof(BarcodeTypes), x.Text, true)));
            }
        }
    }
}
