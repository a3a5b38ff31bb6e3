using WelvoTec;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace PdfApp
{
    /// <summary>
    /// Edits the output format of the OCR (convert-from-PDF) action. Outside a workflow each change
    /// goes to the session's action; after SetAction it shows the step's saved settings, and
    /// ActionForm reads the choice back from cbOutputType when the dialog closes.
    /// </summary>
    public partial class OcrDocumentControl : UserControl
    {
        private bool _jfCall = false;
        private ValbetraAction _action;
        private JobFlow _jobConfig;

        public OcrDocumentControl()
        {
            InitializeComponent();
            cbOutputType.DataSource = Enum.GetValues(typeof(ConvertFromPdfActionOutputFormat));
            // Runs before the handler is attached, so loading the session value does not write it
            // back.
            InitValues();
            cbOutputType.SelectedIndexChanged += cbOutputType_SelectedIndexChanged;
        }

        internal void InitValues()
        {
            var action = WorkingSet.Instance.ConvertFromPdfAction;
            if (action.OutputFormat.HasValue)
                cbOutputType.SelectedValue = action.OutputFormat;
        }

        public void SetAction(JobFlow jobConfig, ValbetraAction action)
        {
            // Set before the list changes, so the handler leaves the session's action alone.
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                var stepAction = JsonConvert.DeserializeObject<ConvertFromPdfAction>(action.ActionConfig);
                if (stepAction.OutputFormat.HasValue)
                    cbOutputType.SelectedValue = stepAction.OutputFormat;
            }
        }

        private void cbOutputType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!_jfCall)
                WorkingSet.Instance.ConvertFromPdfAction.OutputFormat = (ConvertFromPdfActionOutputFormat)Enum.Parse(typeof(ConvertFromPdfActionOutputFormat), cbOutputType.SelectedItem.Text, true);
        }
    }
}
