/*
 * Shows and edits the settings of an image-conversion step: output format, pixel width and a
 * comma-separated page list, kept in step with the shared WorkingSet.Instance.ImageAction. Each
 * control change writes its one field into that shared object and saves the whole object as JSON
 * under the "WelvoTec_Image" user preference. SetAction loads a step's stored JSON config into the
 * controls. btSave_Click builds a fresh ImageAction from the controls, makes it the shared one
 * and, when a step is being edited, writes it into that step and closes the owning form.
 */
using log4net;
using Newtonsoft.Json;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PdfApp
{
    public partial class AdvImageControl : UserControl
    {
        readonly static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ActionForm _actionForm;
        /// <summary>
        /// The step being edited. When null, saving updates only the shared settings and writes no
        /// step config.
        /// </summary>
        private ValbetraAction _action;
        private ImageAction _imageAction;
        private WelvoTec.JobFlow _jobConfig;

        public AdvImageControl(ActionForm actionForm)
        {
            try
            {
                InitializeComponent();

                _actionForm = actionForm;

                // The list holds enum names as strings, so SelectedValue can be turned back into
                // the enum with Enum.Parse.
                ddImageFormat.DataSource = new String[] {
                        ImageActionImageExtension.Png.ToString(),
                        ImageActionImageExtension.Jpeg.ToString(),
                        ImageActionImageExtension.Tiff.ToString(),
                        ImageActionImageExtension.Bmp.ToString(),
                        ImageActionImageExtension.Svg.ToString()
                };
                // Runs before the handlers below are attached, so filling the controls from the
                // shared settings does not write them back or save a preference.
                InitValues();

                ddImageFormat.SelectedIndexChanged += DdImageFormat_SelectedIndexChanged;
                seWidth.ValueChanged += SeWidth_ValueChanged;
                tbPages.TextChanged += TbPages_TextChanged;
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("AdvImageControl Exception  -> {0}", ex));
                // Errors go both to the log4net logger and to the main form's trace.
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvImageControl Exception " + ex.Message);
            }

        }

        private void SeWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The spinner is bounded to 1–100000, so the decimal always fits an int.
                WorkingSet.Instance.ImageAction.WidthPixel = Convert.ToInt32(seWidth.Value);

                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("SeWidth_ValueChanged Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvImageControl SeWidth_ValueChanged Exception " + ex.Message);
            }
        }

        private void TbPages_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Entries that do not parse come back from TryParse as 0 and are dropped, as is an
                // explicit 0. For example "1, 3,x,3" gives {1,3}, because the HashSet merges the
                // repeated 3.
                string[] pageNrs = tbPages.Text.Split(',');
                List<int> pages = new List<int>();
                foreach (string pageNr in pageNrs)
                {
                    int pageNrInt = 0;
                    int.TryParse(pageNr.Trim(), out pageNrInt);
                    if (pageNrInt != 0)
                        pages.Add(pageNrInt);
                }

                WorkingSet.Instance.ImageAction.PageSelection.PageNrs = new HashSet<int>(pages);

                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("TbPages_TextChanged Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvImageControl TbPages_TextChanged Exception " + ex.Message);
            }
        }

        private void SaveUserPreference()
        {
            // A local, not the field: SetAction is still reading the step's settings from the
            // field when the handlers it sets off call this.
            var imageAction = WorkingSet.Instance.ImageAction;
            string configString = Newtonsoft.Json.JsonConvert.SerializeObject(imageAction);

            Helper.SaveUserPref("WelvoTec_Image", configString);
        }

        private void DdImageFormat_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                // With no selection, SelectedValue.ToString throws, and the catch logs it without
                // changing the shared settings.
                WorkingSet.Instance.ImageAction.ImageExtension = (ImageActionImageExtension)Enum.Parse(typeof(ImageActionImageExtension), ddImageFormat.SelectedValue.ToString());

                SaveUserPreference();
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("DdImageFormat_SelectedIndexChanged Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvImageControl DdImageFormat_SelectedIndexChanged " + ex.Message);
            }
        }

        public void InitValues()
        {
            // Drops any step loaded by SetAction, so a later save updates only the shared settings
            // and does not write into that step.
            _action = null;
            _imageAction = null;

            var imageAction = WorkingSet.Instance.ImageAction;

            ddImageFormat.SelectedValue = imageAction.ImageExtension.ToString();
            // The handlers are already attached when this runs again from SetControlValues, so
            // these assignments can fire them and re-save the same values.
            tbPages.Text = string.Join(",", imageAction.PageSelection.PageNrs.ToArray());
            seWidth.Value = Convert.ToDecimal(imageAction.WidthPixel);
            menuNavigation1.InitValues(ValbetraActionActionType.CreateImage, this);
        }

        public void SetAction(WelvoTec.JobFlow jobConfig, WelvoTec.ValbetraAction action)
        {
            _jobConfig = jobConfig;
            _action = action;
            // An empty config leaves the controls showing whatever they held before.
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                _imageAction = Newtonsoft.Json.JsonConvert.DeserializeObject<ImageAction>(action.ActionConfig);

                // Each assignment can fire its change handler, which copies the value into the
                // shared settings and saves the preference.
                ddImageFormat.SelectedValue = _imageAction.ImageExtension.ToString();
                tbPages.Text = string.Join(",", _imageAction.PageSelection.PageNrs.ToArray());
                seWidth.Value = Convert.ToDecimal(_imageAction.WidthPixel);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Quality 100 and LZW compression are fixed here. The panel has no control for
                // either, and any earlier values are not carried over.
                _imageAction = new ImageAction();
                _imageAction.ImageQuality = 100;
                _imageAction.Compression = ImageActionCompression.Lzw;

                string[] pageNrs = tbPages.Text.Split(',');
                List<int> pages = new List<int>();
                foreach (string pageNr in pageNrs)
                {
                    int pageNrInt = 0;
                    int.TryParse(pageNr.Trim(), out pageNrInt);
                    if (pageNrInt != 0)
                        pages.Add(pageNrInt);
                }

                _imageAction.WidthPixel = Convert.ToInt32(seWidth.Value);
                _imageAction.ImageExtension = (ImageActionImageExtension)Enum.Parse(typeof(ImageActionImageExtension), ddImageFormat.SelectedValue.ToString());
                _imageAction.PageSelection = new PageSelection();
                _imageAction.PageSelection.PageNrs = new HashSet<int>(pages);

                // Replaces the shared object rather than updating it, so anything holding the old
                // instance no longer sees changes.
                WorkingSet.Instance.ImageAction = _imageAction;

                if (_action != null)
                {
                    _action.ActionConfig = JsonConvert.SerializeObject(_imageAction);
                    // A new step gets an id the first time it is saved. An existing id is kept.
                    if (_action.ActionId == Guid.Empty) _action.ActionId = Guid.NewGuid();
                    if (_actionForm != null) _actionForm.Close();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(String.Format("btSave_Click Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec AdvImageControl btSave_Click Exception " + ex.Message);
            }
        }

        internal void SetControlValues()
        {
            // Reloads the controls from the shared settings and then refreshes the navigation
            // buttons.
            InitValues();
            menuNavigation1.ToggleButtons();
        }
    }
}
