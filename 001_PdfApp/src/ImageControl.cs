/*
 * Edits image export settings (format, page list and pixel width) for either the shared WorkingSet
 * image action or one job-flow action. Without SetAction, each control's change event writes its
 * value straight into WorkingSet.Instance.ImageAction. Once SetAction has run, the handlers stop
 * doing that, and the values are only collected when btSave_Click builds a new ImageAction. That
 * method serializes the action to JSON into the job-flow action's config and closes the owning
 * form.
 */
using log4net;
using Newtonsoft.Json;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PdfApp
{
    public partial class ImageControl : UserControl
    {
        private ActionForm _actionForm;
        /// <summary>
        /// True after SetAction; all three change handlers check it so that editing a job-flow
        /// action leaves WorkingSet untouched. InitValues sets it back to false.
        /// </summary>
        bool _jfCall = false;
        WelvoTec.ValbetraAction _action;
        ImageAction _imageAction;
        JobFlow _jobConfig;
        private static readonly ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public ImageControl(ActionForm actionForm)
        {
            InitializeComponent();
            _actionForm = actionForm;
            // The list holds the enum member names, which is what lets the handlers turn
            // SelectedValue back into the enum with Enum.Parse.
            ddImageFormat.DataSource = new string[]{
                ImageActionImageExtension.Png.ToString(),
                ImageActionImageExtension.Jpeg.ToString(),
                ImageActionImageExtension.Gif.ToString(),
                ImageActionImageExtension.Tiff.ToString(),
                ImageActionImageExtension.Bmp.ToString()
            };
            // Fills the controls before the change handlers are attached, so doing so does not
            // echo the same values back into WorkingSet.
            InitValues();
            this.ddImageFormat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdImageFormat_SelectedIndexChanged);
            this.seWidth.ValueChanged += SeWidth_ValueChanged;
            tbPages.TextChanged += TbPages_TextChanged;
        }

        private void SeWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                // The spin editor holds a decimal; the width stored is its Int32 conversion.
                WorkingSet.Instance.ImageAction.WidthPixel = Convert.ToInt32(seWidth.Value);
            }
        }

        private void TbPages_TextChanged(object sender, EventArgs e)
        {
            if (!_jfCall)
            {
                var entries = tbPages.Text.Split(',');

                var pages = new List<int>();
                foreach (var s in entries)
                {
                    // An unparsable entry leaves result at 0 and, like a typed 0, is not added;
                    // "1, 2,a,2" gives {1, 2}.
                    int.TryParse(s.Trim(), out var result);
                    if (result != 0)
                        pages.Add(result);
                }

                WorkingSet.Instance.ImageAction.PageSelection.PageNrs = new HashSet<int>(pages);
            }
        }

        private void DdImageFormat_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (!_jfCall)
            {
                WorkingSet.Instance.ImageAction.ImageExtension = (ImageActionImageExtension)Enum.Parse(typeof(ImageActionImageExtension), ddImageFormat.SelectedValue.ToString());
            }
        }

        public void InitValues()
        {
            // Returns the control to standalone mode and discards any job-flow action before
            // loading WorkingSet's values into the controls.
            _action = null;
            _imageAction = null;
            _jfCall = false;
            var action = WorkingSet.Instance.ImageAction;
            ddImageFormat.SelectedValue = action.ImageExtension.ToString();
            tbPages.Text = string.Join(",", action.PageSelection.PageNrs);
            seWidth.Value = Convert.ToDecimal(action.WidthPixel);
        }

        public void SetAction(JobFlow jobConfig, WelvoTec.ValbetraAction action)
        {
            // Must be set before the controls are filled below, so the change events raised by
            // those assignments skip WorkingSet.
            _jfCall = true;
            _jobConfig = jobConfig;
            _action = action;
            if (!string.IsNullOrEmpty(action.ActionConfig))
            {
                _imageAction = JsonConvert.DeserializeObject<ImageAction>(action.ActionConfig);
                ddImageFormat.SelectedValue = _imageAction.ImageExtension.ToString();
                tbPages.Text = string.Join(",", _imageAction.PageSelection.PageNrs);
                // Falls back to the stored point width when no pixel width was saved; the editor
                // shows only one number, so Save writes it back as WidthPixel either way.
                seWidth.Value = Convert.ToDecimal(_imageAction.WidthPixel ?? _imageAction.WidthPoint);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Quality and compression are fixed here rather than taken from the UI.
            _imageAction = new ImageAction
            {
                ImageQuality = 100,
                Compression = ImageActionCompression.None
            };
            var entries = tbPages.Text.Split(',');

            var pages = new List<int>();
            foreach (var s in entries)
            {
                int.TryParse(s.Trim(), out var result);
                if (result != 0)
                    pages.Add(result);
            }
            _imageAction.WidthPixel = Convert.ToInt32(seWidth.Value);
            _imageAction.ImageExtension = (ImageActionImageExtension)Enum.Parse(typeof(ImageActionImageExtension), ddImageFormat.SelectedValue.ToString());
            _imageAction.PageSelection = new PageSelection { PageNrs = new HashSet<int>(pages) };
            // Unlike the other handlers, this replaces the WorkingSet image action in both modes,
            // including after SetAction.
            WorkingSet.Instance.ImageAction = _imageAction;
            if (_action != null)
            {
                _action.ActionConfig = JsonConvert.SerializeObject(_imageAction);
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
