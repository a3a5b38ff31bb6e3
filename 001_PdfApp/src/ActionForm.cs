/*
 * Hosts one settings control, for a chosen PDF action, a job flow plan or a job flow, inside a
 * themed dialog, and turns that control's widgets back into typed action objects when the dialog
 * closes. A caller first calls SetControl, SetJobFlowPlan or SetJobFlow, which builds the matching
 * control and adds it to panelAction. On FormClosed, unless Cancel was pressed, the form fills an
 * ActionFormEventArgs and hands it to GetControlValue subscribers. If a plan control was set, the
 * arguments carry that plan; otherwise they carry per-action properties read by a process method
 * chosen on the action type. Each process method finds child widgets by name with Controls.Find
 * and copies their values into a new action object, parsing drop-down text into enum members.
 */
using Valbetra.App;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace PdfApp
{
    public partial class ActionForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// showButtons only makes the Ok and Cancel buttons visible, since the designer creates
        /// both hidden. Without them the user can only close the window, which leaves
        /// cancelConfigure false, so closing still reports values.
        /// </summary>
        public ActionForm(bool showButtons = false)
        {
            InitializeComponent();
            DataUpdated = false;

            if (showButtons)
                btnOk.Visible = btnClose.Visible = true;
        }

        /// <summary>
        /// This form only initialises the flag to false, and nothing in it sets it to true; callers
        /// read and write it through the public setter.
        /// </summary>
        public bool DataUpdated { get; set; }

        /// <summary>
        /// Raised from ActionForm_FormClosed with the collected settings. It is invoked without a
        /// null check, so a handler has to be attached before the form closes, unless Cancel was
        /// used or SetJobFlow was called.
        /// </summary>
        public event JobForm_ReloadDelegate GetControlValue;
        public delegate void JobForm_ReloadDelegate(ActionForm sender, ActionFormEventArgs e);

        /// <summary>
        /// Holds the action being edited. SetControl replaces this default instance, and FormClosed
        /// copies it into EventAction and switches on its ActionType.
        /// </summary>
        ValbetraAction pdf4meaction = new ValbetraAction();
        /// <summary>
        /// Set only by SetJobFlowPlan. When non-null, closing reports the plan instead of
        /// per-action properties.
        /// </summary>
        JobFlowPlanControl jobFlowPlanControl = null;
        /// <summary>
        /// Set only by SetJobFlow. When non-null, closing raises no event at all.
        /// </summary>
        JobFlowControl jobFlowControl = null;

        /// <summary>
        /// True only after Cancel is clicked, and Ok resets it to false. FormClosed skips all
        /// reporting while it is true.
        /// </summary>
        bool cancelConfigure = false;

        /// <summary>
        /// Builds the settings control that matches action.ActionType, lets it load its current
        /// values from jobConfig and action, and adds it to panelAction. Action types without a
        /// case add nothing, so the panel stays empty.
        /// </summary>
        public void SetControl(JobFlow jobConfig, ValbetraAction action)
        {
            pdf4meaction = action;
            switch (action.ActionType)
            {
                case ValbetraActionActionType.optimize:
                    OptimizeControl optimizeControl = new OptimizeControl(this);
                    optimizeControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(optimizeControl);
                    break;
                case ValbetraActionActionType.convertToPdf:
                    ConvertToPdfControl convertToPdfControl = new ConvertToPdfControl(this);
                    convertToPdfControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(convertToPdfControl);
                    break;
                // convertFromPdf and ocr share one control. Unlike the other controls, it is given
                // no reference to this form.
                case ValbetraActionActionType.convertFromPdf:
                case ValbetraActionActionType.ocr:

                    OcrDocumentControl ocrDocumentControl = new OcrDocumentControl();
                    ocrDocumentControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(ocrDocumentControl);
                    break;
                case ValbetraActionActionType.pdfA:
                    PdfAControl pdfAControl = new PdfAControl(this);
                    pdfAControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(pdfAControl);
                    break;
                case ValbetraActionActionType.extract:
                    ExtractControl extractControl = new ExtractControl(this);
                    extractControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(extractControl);
                    break;
                case ValbetraActionActionType.stamp:
                    StampControl stampControl = new StampControl(this);
                    stampControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(stampControl);
                    break;
                case ValbetraActionActionType.image:
                    ImageControl imageControl = new ImageControl(this);
                    imageControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(imageControl);
                    break;
                case ValbetraActionActionType.split:
                    SplitControl splitControl = new SplitControl(this);
                    splitControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(splitControl);
                    break;
                case ValbetraActionActionType.readBarcode:
                    BarCodeControl barCodeControl = new BarCodeControl(this);
                    barCodeControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(barCodeControl);
                    break;
                case ValbetraActionActionType.splitByBarcode:
                    SplitByBarcodeControl splitByBarcodeControl = new SplitByBarcodeControl(this);
                    splitByBarcodeControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(splitByBarcodeControl);
                    break;
                case ValbetraActionActionType.swissQrCreator:
                    SwissQRBillControl swissQrBillControl = new SwissQRBillControl(this);
                    swissQrBillControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(swissQrBillControl);
                    break;
                case ValbetraActionActionType.jobFlow:
                    // This local shadows the jobFlowControl field, so the field stays null. On
                    // close no switch case matches jobFlow, and GetControlValue receives arguments
                    // that carry only EventAction.
                    JobFlowsControl jobFlowControl = new JobFlowsControl(this);
                    jobFlowControl.SetAction(jobConfig, action);
                    panelAction.Controls.Add(jobFlowControl);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows a job flow plan editor, given the lists it can choose from. Storing the control in
        /// the field switches FormClosed to plan reporting.
        /// </summary>
        public void SetJobFlowPlan(JobFlowPlan plan, List<Machine> machines, List<JobFlow> jobFlows, List<JobFlowPlan> jobFlowPlans)
        {
            jobFlowPlanControl = new JobFlowPlanControl(this);
            jobFlowPlanControl.showJobFlowPlan(plan, machines, jobFlows, jobFlowPlans);
            panelAction.Controls.Add(jobFlowPlanControl);
        }

        /// <summary>
        /// Shows a single job flow. Because the field becomes non-null, FormClosed returns before
        /// raising GetControlValue, so nothing is reported back.
        /// </summary>
        public void SetJobFlow(JobFlow jobFlow)
        {
            jobFlowControl = new JobFlowControl(this);
            jobFlowControl.showJobFlow(jobFlow);
            panelAction.Controls.Add(jobFlowControl);
        }
        private void ActionForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs after the dialog closes by any route: Ok, Cancel or the window's close box. Only
        /// Cancel sets cancelConfigure, so the close box behaves like Ok.
        /// </summary>
        private void ActionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            btnOk.Visible = btnClose.Visible = false;
            if (!cancelConfigure)
            {
                ActionFormEventArgs evtArgs = new ActionFormEventArgs();
                evtArgs.EventAction = pdf4meaction;

                // A plan control takes precedence over action settings: the arguments carry the
                // plan from GetFlowPlan together with pdf4meaction.
                if (jobFlowPlanControl != null)
                {
                    evtArgs.JobFlowPlan = jobFlowPlanControl.GetFlowPlan();
                    GetControlValue(this, evtArgs);
                }
                else
                {
                    if (null != jobFlowControl)
                        return;
                    // Each case casts the form's ActiveControl to the control type that SetControl
                    // created for that action, so that control must be the active one when the
                    // form closes. jobFlow and any other type match no case and leave all
                    // properties unset.
                    switch (evtArgs.EventAction.ActionType)
                    {
                        case ValbetraActionActionType.optimize:
                            // sender is this form, because the handler is attached to the form's
                            // own FormClosed event.
                            evtArgs.OptimizeProperties = processOptimizeControl((OptimizeControl)((ActionForm)sender).ActiveControl);
                            break;
                        case ValbetraActionActionType.convertToPdf:
                            evtArgs.ConvertToPdfProperties = processConvertToPdfControl((ConvertToPdfControl)((ActionForm)sender).ActiveControl);
                            break;
                        case ValbetraActionActionType.pdfA:
                            evtArgs.PdfAProperties = processPdfAControl((PdfAControl)((ActionForm)sender).ActiveControl);
                            break;
                        case ValbetraActionActionType.stamp:
                            evtArgs.StampProperties = processStampControl((StampControl)((ActionForm)sender).ActiveControl);
                            break;
                        case ValbetraActionActionType.image:
                            evtArgs.ImageProperties = processImageControl((ImageControl)((ActionForm)sender).ActiveControl);
                            break;

                        case ValbetraActionActionType.extract:
                            evtArgs.ExtractProperties = processExtractControl((ExtractControl)((ActionForm)sender).ActiveControl);
                            break;

                        case ValbetraActionActionType.split:
                            evtArgs.SplitProperties = processSplitControl((SplitControl)((ActionForm)sender).ActiveControl);
                            break;

                        case ValbetraActionActionType.readBarcode:
                            evtArgs.BarCodeProperties = processBarCodeControl((BarCodeControl)((ActionForm)sender).ActiveControl);
                            break;

                        case ValbetraActionActionType.convertFromPdf:
                        case ValbetraActionActionType.ocr:
                            evtArgs.OcrProperties = processOcrControl((OcrDocumentControl)((ActionForm)sender).ActiveControl);
                            break;

                        case ValbetraActionActionType.splitByBarcode:
                            evtArgs.SplitByBarcodeProperties = processSplitByBarcodeControl((SplitByBarcodeControl)((ActionForm)sender).ActiveControl);
                            break;

                        case ValbetraActionActionType.swissQrCreator:
                            evtArgs.SwissQrCreatorProperties = processSwissQRBillControl((SwissQRBillControl)((ActionForm)sender).ActiveControl);
                            break;
                    }
                    GetControlValue(this, evtArgs);
                }
            }
        }

        /// <summary>
        /// Reads only the output type drop-down. Its item text must name a
        /// ConvertFromPdfActionOutputFormat member, compared without regard to case, or Enum.Parse
        /// throws. QualityType is fixed and not taken from the control.
        /// </summary>
        private ConvertFromPdfAction processOcrControl(OcrDocumentControl control)
        {
            ConvertFromPdfAction action = new ConvertFromPdfAction();
            RadDropDownList cbOutputType = (RadDropDownList)control.Controls.Find("cbOutputType", true).FirstOrDefault();

            action.OutputFormat = (ConvertFromPdfActionOutputFormat)Enum.Parse(typeof(ConvertFromPdfActionOutputFormat), cbOutputType.SelectedItem.Text, true);
            action.QualityType = ConvertFromPdfActionQualityType.OmnipageProfessional;
            return action;
        }

        /// <summary>
        /// All three widgets are looked up by name in the control's whole subtree, since
        /// searchAllChildren is true. Filter and type come from drop-down text parsed
        /// case-insensitively into enum members, and the barcode string is copied as typed, even
        /// when empty.
        /// </summary>
        private SplitByBarcodeAction processSplitByBarcodeControl(SplitByBarcodeControl control)
        {
            SplitByBarcodeAction action = new SplitByBarcodeAction();
            RadDropDownList cbSeperatorFilterBy = (RadDropDownList)control.Controls.Find("ddBarcodeFilter", true).FirstOrDefault();
            RadDropDownList cbSeperatorTypeSelect = (RadDropDownList)control.Controls.Find("ddBarcodeType", true).FirstOrDefault();
            RadTextBox tbSeperatorByText = (RadTextBox)control.Controls.Find("txtBarcodeString", true).FirstOrDefault();

            action.BarcodeFilter = (SplitByBarcodeActionBarcodeFilter)Enum.Parse(typeof(SplitByBarcodeActionBarcodeFilter), cbSeperatorFilterBy.SelectedItem.Text, true);

            action.BarcodeType = (SplitByBarcodeActionBarcodeType)Enum.Parse(typeof(SplitByBarcodeActionBarcodeType), cbSeperatorTypeSelect.SelectedItem.Text, true);
            action.BarcodeString = tbSeperatorByText.Text;
            return action;
        }

        /// <summary>
        /// Only language, currency and separator line are taken from the control. Currency is
        /// written into action.BillingData, so that object must already exist on a freshly
        /// constructed SwissQrCreatorAction.
        /// </summary>
        private SwissQrCreatorAction processSwissQRBillControl(SwissQRBillControl control)
        {
            SwissQrCreatorAction action = new SwissQrCreatorAction();
            RadDropDownList ddlDocumentLanguageType = (RadDropDownList)control.Controls.Find("ddlLanguage", true).FirstOrDefault();
            RadDropDownList ddlAmountCurrency = (RadDropDownList)control.Controls.Find("ddlCurrency", true).FirstOrDefault();
            RadDropDownList ddlSeparatorLines = (RadDropDownList)control.Controls.Find("ddlSeparatorLines", true).FirstOrDefault();
            action.LanguageType = (SwissQrCreatorActionLanguageType)Enum.Parse(typeof(SwissQrCreatorActionLanguageType), ddlDocumentLanguageType.SelectedItem.Text, true);
            action.BillingData.Currency = (BillingDataCurrency)Enum.Parse(typeof(BillingDataCurrency), ddlAmountCurrency.SelectedItem.Text, true);
            action.SeperatorLine = (SwissQrCreatorActionSeperatorLine)Enum.Parse(typeof(SwissQrCreatorActionSeperatorLine), ddlSeparatorLines.SelectedItem.Text, true);

            return action;
        }

        /// <summary>
        /// Find matches by Name, so the strings passed here must equal the widget names inside
        /// PdfAControl exactly. The two check boxes give the allow flags, and the two drop-downs
        /// are parsed case-insensitively.
        /// </summary>
        private PdfAAction processPdfAControl(PdfAControl control)
        {
            PdfAAction action = new PdfAAction();
            RadCheckBox cbAllowDowngradeProfile = (RadCheckBox)control.Controls.Find("cbAllowDowngrade", true).FirstOrDefault();
            RadCheckBox cbAllowUpgradeProfile = (RadCheckBox)control.Controls.Find("cbAllowUpgrade", true).FirstOrDefault();
            RadDropDownList cbOutputIntentProfile = (RadDropDownList)control.Controls.Find("cbOutputIntentProfile", true).FirstOrDefault();
            RadDropDownList cbComplianceProfile = (RadDropDownList)control.Controls.Find("cbCompliance", true).FirstOrDefault();
            action.AllowDowngrade = cbAllowDowngradeProfile.Checked;
            action.AllowUpgrade = cbAllowUpgradeProfile.Checked;
            action.OutputIntentProfile = (PdfAActionOutputIntentProfile)Enum.Parse(typeof(PdfAActionOutputIntentProfile), cbOutputIntentProfile.SelectedItem.Text, true);
            action.Compliance = (PdfAActionCompliance)Enum.Parse(typeof(PdfAActionCompliance), cbComplianceProfile.SelectedItem.Text, true);

            return action;
        }
        /// <summary>
        /// UseProfile mirrors cbUseProfile and decides which of the two exclusive groups of
        /// settings is read.
        /// </summary>
        private OptimizeAction processOptimizeControl(OptimizeControl control)
        {
            OptimizeAction action = new OptimizeAction();
            RadCheckBox cbUseProfile = (RadCheckBox)control.Controls.Find("cbUseProfile", true).FirstOrDefault();
            RadCheckBox cbSubsetFontsProfile = (RadCheckBox)control.Controls.Find("cbSubsetFonts", true).FirstOrDefault();
            RadCheckBox cbRemoveReduantObjectsProfile = (RadCheckBox)control.Controls.Find("cbRemoveReduantObjects", true).FirstOrDefault();
            RadCheckBox cbOptimizeResourcesProfile = (RadCheckBox)control.Controls.Find("cbOptimizeResources", true).FirstOrDefault();
            RadCheckBox cbMergeEmbeddedFontsProfile = (RadCheckBox)control.Controls.Find("cbMergeEmbeddedFonts", true).FirstOrDefault();
            RadTextBox tbThresholdDPIProfile = (RadTextBox)control.Controls.Find("tbThresholdDPI", true).FirstOrDefault();

            action.UseProfile = cbUseProfile.Checked;
            // With a profile in use, the four individual flags are forced to false and
            // ThresholdDPI is never set. Profile is only assigned when the drop-down is enabled
            // and shows web, print or max; otherwise it keeps its default.
            if (cbUseProfile.Checked)
            {
                RadDropDownList cbOptimizeProfile = (RadDropDownList)control.Controls.Find("cbOptimizeProfile", true).FirstOrDefault();
                if (cbOptimizeProfile.Enabled)
                {
                    // The items show the profile names, which are lower case ("web").
                    switch (cbOptimizeProfile.SelectedItem.Text.ToLowerInvariant())
                    {
                        case "web":
                            action.Profile = OptimizeActionProfile.web;
                            break;

                        case "print":
                            action.Profile = OptimizeActionProfile.print;
                            break;

                        case "max":
                            action.Profile = OptimizeActionProfile.max;
                            break;
                    }
                }
                action.SubsetFonts = false;
                action.RemoveRedundantObjects = false;
                action.OptimizeResources = false;
                action.MergeEmbeddedFonts = false;
            }
            else
            {
                action.SubsetFonts = cbSubsetFontsProfile.Checked;
                action.RemoveRedundantObjects = cbRemoveReduantObjectsProfile.Checked;
                action.OptimizeResources = cbOptimizeResourcesProfile.Checked;
                action.MergeEmbeddedFonts = cbMergeEmbeddedFontsProfile.Checked;
                // An empty box leaves ThresholdDPI unset. Non-empty text that does not parse, such
                // as "abc" or " ", leaves DPIValue at 0, so ThresholdDPI becomes 0, while "150"
                // gives 150.
                if (!string.IsNullOrEmpty(tbThresholdDPIProfile.Text))
                {
                    int DPIValue = 0;
                    int.TryParse(tbThresholdDPIProfile.Text, out DPIValue);
                    action.ThresholdDPI = DPIValue;
                }
            }
            return action;
        }

        /// <summary>
        /// The item text of both drop-downs must name members of the matching enums, compared
        /// without regard to case.
        /// </summary>
        private ConvertToPdfAction processConvertToPdfControl(ConvertToPdfControl control)
        {
            ConvertToPdfAction action = new ConvertToPdfAction();
            RadDropDownList cbConversionModeProfile = (RadDropDownList)control.Controls.Find("cbConversionMode", true).FirstOrDefault();
            RadDropDownList cbConformanceProfile = (RadDropDownList)control.Controls.Find("cbConformance", true).FirstOrDefault();

            action.ConversionMode = (ConvertToPdfActionConversionMode)Enum.Parse(typeof(ConvertToPdfActionConversionMode), cbConversionModeProfile.SelectedItem.Text, true);
            action.PdfConformance = (ConvertToPdfActionPdfConformance)Enum.Parse(typeof(ConvertToPdfActionPdfConformance), cbConformanceProfile.SelectedItem.Text, true);
            return action;
        }

        private StampAction processStampControl(StampControl control)
        {
            // Starts from an empty Text object and full opacity (Alpha 1.0), and every field is
            // then overwritten from the control.
            StampAction action = new StampAction
            {
                Text = new Text
                {
                },
                Alpha = 1.0
            };
            RadTextBox tbPages = (RadTextBox)control.Controls.Find("tbPages", true).FirstOrDefault();

            RadTextBox tbText = (RadTextBox)control.Controls.Find("tbText", true).FirstOrDefault();
            RadSpinEditor seFontSize = (RadSpinEditor)control.Controls.Find("seFontSize", true).FirstOrDefault();
            RadSpinEditor seAlpha = (RadSpinEditor)control.Controls.Find("seAlpha", true).FirstOrDefault();
            RadDropDownList ddAlignX = (RadDropDownList)control.Controls.Find("ddAlignX", true).FirstOrDefault();
            RadDropDownList ddAlignY = (RadDropDownList)control.Controls.Find("ddAlignY", true).FirstOrDefault();
            RadSpinEditor seRotate = (RadSpinEditor)control.Controls.Find("seRotate", true).FirstOrDefault();

            // A hidden pages box means every page: the sequence becomes "all" whatever text is
            // left in the box.
            action.PageSequence = tbPages.Visible ? tbPages.Text : "all";
            action.Text.Value = tbText.Text;
            // Convert.ToInt32 rounds the spin value to the nearest integer, with halves going to
            // even: 12.5 gives 12 and 13.5 gives 14.
            action.Text.Size = Convert.ToInt32(seFontSize.Value);
            action.Alpha = Convert.ToDouble(seAlpha.Value);
            action.AlignX = (StampActionAlignX)Enum.Parse(typeof(StampActionAlignX), ddAlignX.SelectedItem.Text, true);
            action.AlignY = (StampActionAlignY)Enum.Parse(typeof(StampActionAlignY), ddAlignY.SelectedItem.Text, true);
            // The rotation angle is rounded the same way and wrapped in a new RotateConfig.
            action.Text.Rotate = new RotateConfig { Angle = Convert.ToInt32(seRotate.Value) };
            return action;
        }

        private ImageAction processImageControl(ImageControl control)
        {
            // ImageQuality 100 and no compression are fixed here, so the control supplies only
            // pages, width and format.
            ImageAction action = new ImageAction
            {
                ImageQuality = 100,
                Compression = ImageActionCompression.None
            };
            RadTextBox tbPages = (RadTextBox)control.Controls.Find("tbPages", true).FirstOrDefault();
            RadSpinEditor seWidth = (RadSpinEditor)control.Controls.Find("seWidth", true).FirstOrDefault();
            RadDropDownList ddImageFormat = (RadDropDownList)control.Controls.Find("ddImageFormat", true).FirstOrDefault();

            // Parses a comma list of page numbers. Entries that fail to parse become 0, and zeros
            // are dropped, while negatives are kept. For example, "1, 3, x, 0, 3" parses to 1, 3,
            // 0, 0, 3, keeps 1, 3, 3, and the set below holds {1, 3}. An empty box gives an empty
            // set.
            string[] tempValues = tbPages.Text.Split(',');
            var pagesList = new List<int>();
            foreach (var val in tempValues)
            {
                int intVal;
                int.TryParse(val.Trim(), out intVal);
                if (intVal != 0)
                    pagesList.Add(intVal);
            }

            action.WidthPoint = Convert.ToInt32(seWidth.Value);
            // Unlike the other parses, this one uses SelectedValue and is case-sensitive, so the
            // value must spell an ImageActionImageExtension member exactly.
            action.ImageExtension = (ImageActionImageExtension)Enum.Parse(typeof(ImageActionImageExtension), ddImageFormat.SelectedValue.ToString());
            action.PageSelection = new PageSelection { PageNrs = new HashSet<int>(pagesList) };

            return action;
        }

        /// <summary>
        /// Uses the same comma-list parsing as processImageControl: "2,5,5" gives {2, 5}, and text
        /// with no valid non-zero number gives an empty set.
        /// </summary>
        private ExtractAction processExtractControl(ExtractControl control)
        {
            ExtractAction action = new ExtractAction();
            RadTextBox tbExtractPage = (RadTextBox)control.Controls.Find("tbExtractPage", true).FirstOrDefault();
            string[] tempValues = tbExtractPage.Text.Split(',');
            var pagesList = new List<int>();
            foreach (var val in tempValues)
            {
                int intVal;
                int.TryParse(val.Trim(), out intVal);
                if (intVal != 0)
                    pagesList.Add(intVal);
            }

            action.ExtractPages = new HashSet<int>(pagesList);
            return action;
        }

        private SplitAction processSplitControl(SplitControl control)
        {
            SplitAction action = new SplitAction();
            RadTextBox tbSequence = (RadTextBox)control.Controls.Find("tbSequence", true).FirstOrDefault();
            RadSpinEditor sePageNo = (RadSpinEditor)control.Controls.Find("sePageNo", true).FirstOrDefault();
            RadDropDownList ddSplitType = (RadDropDownList)control.Controls.Find("ddSplitType", true).FirstOrDefault();

            // The split mode comes from the drop-down's exact display text. Each branch sets one
            // of the three modes and clears the other two, so at most one is active. Text that
            // matches none of the three returns the action untouched.
            if (ddSplitType.Text == "Split After Page")
            {
                // The after-page and recurring modes share sePageNo, and its value is rounded as
                // in processStampControl.
                action.SplitAfterPage = Convert.ToInt32(sePageNo.Value);
                action.RecurringSplitAfterPage = null;
                action.SplitSequence = new HashSet<int>();
            }
            else if (ddSplitType.Text == "Recurring")
            {
                action.SplitAfterPage = null;
                action.RecurringSplitAfterPage = Convert.ToInt32(sePageNo.Value);
                action.SplitSequence = new HashSet<int>();
            }
            else if (ddSplitType.Text == "Sequence")
            {
                // Sequence parsing drops zero and unparsable entries, so "3,6,x" gives {3, 6}.
                string[] tempValues = tbSequence.Text.Split(',');
                var pagesList = new List<int>();
                foreach (var val in tempValues)
                {
                    int intVal;
                    int.TryParse(val.Trim(), out intVal);
                    if (intVal != 0)
                        pagesList.Add(intVal);
                }
                action.SplitSequence = new HashSet<int>(pagesList);
                action.SplitAfterPage = null;
                action.RecurringSplitAfterPage = null;
            }
            return action;
        }

        /// <summary>
        /// Only checked items are read. Texts that do not name a BarcodeTypes member (case ignored)
        /// are skipped instead of throwing, and the HashSet removes duplicates; with nothing
        /// checked the set is empty.
        /// </summary>
        private ReadBarcodeAction processBarCodeControl(BarCodeControl control)
        {
            ReadBarcodeAction action = new ReadBarcodeAction();
            RadCheckedDropDownList cddlBarCodeTypes = (RadCheckedDropDownList)control.Controls.Find("cddlBarCodeTypes", true).FirstOrDefault();
            IEnumerable<string> selectedItems = cddlBarCodeTypes.CheckedItems.Select(x => x.Text);
            var barCodeTypesList = new List<BarcodeTypes>();
            BarcodeTypes barcodeType;
            foreach (string val in selectedItems)
            {
                if (Enum.TryParse(val, true, out barcodeType))
                    barCodeTypesList.Add(barcodeType);
            }
            action.BarcodeTypes = new HashSet<BarcodeTypes>(barCodeTypesList);

            return action;
        }

        /// <summary>
        /// Clears the cancel flag before closing, so FormClosed reports the settings.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            cancelConfigure = false;
            Close();
        }

        /// <summary>
        /// The flag must be set before Close, because FormClosed reads it during closing; set
        /// afterwards, the values would already have been reported.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            cancelConfigure = true;
            Close();
        }
    }
}
