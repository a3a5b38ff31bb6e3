using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace PdfApp
{
    /// <summary>
    /// Shown when the Valbetra API cannot be reached. Retry checks the connection again; once it is
    /// back, the app goes on as at start: with a stored token for the configured API, WorkingSet
    /// is set up and GoRefresh has MainForm build the main window, otherwise the sign-in screen
    /// opens.
    /// </summary>
    public class NetworkControl : UserControl
    {
        public event GoRefreshEventHandler<NetworkControl> GoRefresh;

        public NetworkControl()
        {
            InitializeComponent();
            btnRetry.Click += btnRetry_Click;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            if (!Helper.CheckForInternetConnection())
            {
                RadMessageBox.Show(this, "The Valbetra API still cannot be reached.", "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            ValbetraSettings settings = Helper.GetValbetraSettings();
            string apiUrl = ConfigurationManager.AppSettings["ValbetraApiUrl"];
            if (settings == null || string.IsNullOrEmpty(settings.ApiToken) || apiUrl == null || apiUrl.ToLower() != settings.ApiUri)
            {
                WorkingSet.Instance.MainForm.setMainControl("profile");
                return;
            }
            WorkingSet.Instance.Init(settings);
            GoRefresh?.Invoke(this, EventArgs.Empty);
        }

        #region Designer

        private RadLabel radLabelTitle;
        private RadLabel radLabelHint;
        private RadButton btnRetry;

        private void InitializeComponent()
        {
            radLabelTitle = DarkControls.Label("radLabelTitle", "No connection", 165, 90, new Font("Segoe UI", 16F, FontStyle.Bold));
            radLabelHint = DarkControls.Label("radLabelHint", "The Valbetra API cannot be reached. Check the network connection and retry.", 165, 145, null);
            btnRetry = DarkControls.Button("btnRetry", "Retry", 165, 185, 100);
            DarkControls.Fill(this, new Size(1000, 680), radLabelTitle, radLabelHint, btnRetry);
        }

        #endregion
    }
}
