/*
 * Shows the signed-in account, switches to another of the account's apps, and starts or stops the
 * ValbetraService Windows service. On load, the page reads the e-mail and app list from MainForm
 * and the saved settings. The app list binds with Token as its value, so the selected value is the
 * app's token. Choosing an app writes its token to the saved settings, re-initialises WorkingSet
 * and raises GoRefresh. Each service command runs sc.exe, then reads the state back through
 * MainForm and updates this page, the status strip and the tray items.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Valbetra.Common.AiLogging;
using WelvoTec;

namespace PdfApp
{
    /// <summary>The signature of the GoRefresh events: the control asks MainForm to rebuild the window.</summary>
    public delegate void GoRefreshEventHandler<TSender>(TSender sender, EventArgs e);

    /// <summary>
    /// The app settings page of the backstage view: the signed-in account, the account's apps with
    /// their API tokens (choosing another app signs the app in with that app's token and raises
    /// GoRefresh), and the start and stop of the background service ValbetraService.
    /// </summary>
    public class ProfileControl : UserControl
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Passed to sc.exe as the service name, e.g. "sc.exe start ValbetraService".
        /// </summary>
        private const string ServiceName = "ValbetraService";

        public event GoRefreshEventHandler<ProfileControl> GoRefresh;

        public ProfileControl()
        {
            InitializeComponent();
            // The token box follows the selection: SelectedValue is the token because OnLoad sets
            // ValueMember to Token, and with no selection the box is empty.
            ddlApps.SelectedIndexChanged += (s, e) => txtToken.Text = ddlApps.SelectedValue as string ?? "";
            btnUseApp.Click += btnUseApp_Click;
            btnStart.Click += (s, e) => StartProcessService();
            btnStop.Click += (s, e) => StopProcessService();
        }

        /// <summary>The account and the apps are read when the page is first shown.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                MainForm mainForm = WorkingSet.Instance.MainForm;
                // With no saved settings an empty object is used, so the fields below show empty
                // text instead of throwing.
                ValbetraSettings settings = Helper.GetValbetraSettings() ?? new ValbetraSettings();
                txtEmail.Text = mainForm?.UserEmail ?? "";
                txtApiUri.Text = settings.ApiUri ?? "";
                ddlApps.DisplayMember = "Name";
                ddlApps.ValueMember = "Token";
                ddlApps.DataSource = mainForm?.appList ?? new List<AppToken>();
                // Preselects the app whose token matches the saved one; when none matches, nothing
                // is selected and the next line empties the token box.
                ddlApps.SelectedValue = settings.ApiToken;
                txtToken.Text = ddlApps.SelectedValue as string ?? "";
                ShowServiceStatus();
            }
            catch (Exception ex)
            {
                // Load failures are only logged; the page keeps whatever fields were filled before
                // the exception.
                _logger.Error($"ProfileControl OnLoad Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec ProfileControl OnLoad " + ex.Message);
            }
        }

        /// <summary>Signs the app in with the chosen app's token and has the window rebuilt for it.</summary>
        private void btnUseApp_Click(object sender, EventArgs e)
        {
            try
            {
                // Finds the app by the selected token, and with duplicate tokens the first one
                // wins. If the data source is not a List of AppToken or nothing matches, app is
                // null and the user is asked to choose.
                AppToken app = (ddlApps.DataSource as List<AppToken>)?.FirstOrDefault(a => a.Token == ddlApps.SelectedValue as string);
                if (app == null || string.IsNullOrEmpty(app.Token))
                {
                    RadMessageBox.Show(this, "Please select an app.");
                    return;
                }
                // The token is saved before Init, so later starts that read these settings use the
                // same app.
                ValbetraSettings settings = Helper.GetValbetraSettings() ?? new ValbetraSettings();
                settings.ApiToken = app.Token;
                Helper.SaveValbetraSettings(settings);
                // Init rebuilds the API client from the settings' ApiUri and the new token.
                WorkingSet.Instance.Init(settings);
                if (WorkingSet.Instance.MainForm != null)
                    WorkingSet.Instance.MainForm.UserTenantId = app.TenantId;
                // Raised last, after the client and tenant are switched, so the rebuilt window
                // belongs to the new app.
                GoRefresh?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _logger.Error($"ProfileControl btnUseApp_Click Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec ProfileControl btnUseApp_Click " + ex.Message);
            }
        }

        internal void StartProcessService() => RunServiceCommand("start");

        internal void StopProcessService() => RunServiceCommand("stop");

        /// <summary>
        /// Starts or stops the service through sc.exe, as MainForm.StopService does, then shows the
        /// state sc.exe reports on this page, in the status strip and in the tray menu.
        /// </summary>
        private void RunServiceCommand(string command)
        {
            try
            {
                Process cmd = new Process();
                cmd.StartInfo.FileName = "sc.exe ";
                cmd.StartInfo.Arguments = command + " " + ServiceName;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.Verb = "runas";
                cmd.StartInfo.UseShellExecute = false;
                cmd.Start();
                // sc.exe runs hidden and is waited on, so the UI thread blocks until it returns;
                // its exit code is not read, and the state is read back instead.
                cmd.WaitForExit();
            }
            catch (Exception ex)
            {
                _logger.Error($"ProfileControl {command} service Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec ProfileControl {command} service " + ex.Message);
            }
            // Runs even when starting sc.exe threw, so the page shows the current state either
            // way.
            ShowServiceStatus();
        }

        private void ShowServiceStatus()
        {
            MainForm mainForm = WorkingSet.Instance.MainForm;
            if (mainForm == null)
                return;
            ProcessStatus state = mainForm.GetProcessServiceStatus();
            bool running = state == ProcessStatus.Running;
            // For example undef shows "Unknown" and NotInstalled shows "Not installed".
            lblServiceStatus.Text = state == ProcessStatus.NotInstalled ? "Not installed" : running ? "Running" : state == ProcessStatus.Stopped ? "Stopped" : "Unknown";
            // Start is enabled only when Stopped, so with NotInstalled or undef both buttons are
            // disabled.
            btnStart.Enabled = state == ProcessStatus.Stopped;
            btnStop.Enabled = running;
            mainForm.SetServiceStatus(running);
            // The tray menu items may not exist, so each is checked for null before it is toggled.
            if (mainForm.SvcMenuStart != null)
                mainForm.SvcMenuStart.Enabled = !running;
            if (mainForm.SvcMenuStop != null)
                mainForm.SvcMenuStop.Enabled = running;
        }

        #region Designer

        private RadLabel radLabelAccount;
        private RadLabel radLabel1;
        private RadTextBox txtEmail;
        private RadLabel radLabel2;
        private RadTextBox txtApiUri;
        private RadLabel radLabelApps;
        private RadLabel radLabel3;
        private RadDropDownList ddlApps;
        private RadLabel radLabel4;
        private RadTextBox txtToken;
        private RadButton btnUseApp;
        private RadLabel radLabelService;
        private RadLabel radLabel5;
        private RadLabel lblServiceStatus;
        private RadButton btnStart;
        private RadButton btnStop;

        private void InitializeComponent()
        {
            Font heading = new Font("Segoe UI", 10F, FontStyle.Bold);
            radLabelAccount = DarkControls.Label("radLabelAccount", "Account", 24, 20, heading);
            radLabel1 = DarkControls.Label("radLabel1", "E-mail", 24, 55, null);
            txtEmail = DarkControls.TextBox("txtEmail", 130, 52);
            radLabel2 = DarkControls.Label("radLabel2", "API address", 24, 90, null);
            txtApiUri = DarkControls.TextBox("txtApiUri", 130, 87);
            radLabelApps = DarkControls.Label("radLabelApps", "Apps", 24, 135, heading);
            radLabel3 = DarkControls.Label("radLabel3", "App", 24, 170, null);
            ddlApps = new RadDropDownList { Name = "ddlApps", Location = new Point(130, 167), Size = new Size(300, 24), DropDownStyle = RadDropDownStyle.DropDownList, ThemeName = "VisualStudio2012Dark" };
            radLabel4 = DarkControls.Label("radLabel4", "Token", 24, 205, null);
            txtToken = DarkControls.TextBox("txtToken", 130, 202);
            btnUseApp = DarkControls.Button("btnUseApp", "Use this app", 130, 237, 110);
            radLabelService = DarkControls.Label("radLabelService", "Background service", 24, 290, heading);
            radLabel5 = DarkControls.Label("radLabel5", "Status", 24, 325, null);
            lblServiceStatus = DarkControls.Label("lblServiceStatus", "", 130, 325, null);
            btnStart = DarkControls.Button("btnStart", "Start", 130, 357, 76);
            btnStop = DarkControls.Button("btnStop", "Stop", 216, 357, 76);
            DarkControls.Fill(this, new Size(621, 617), radLabelAccount, radLabel1, txtEmail, radLabel2, txtApiUri, radLabelApps, radLabel3, ddlApps, radLabel4, txtToken, btnUseApp, radLabelService, radLabel5, lblServiceStatus, btnStart, btnStop);
        }

        #endregion
    }

    /// <summary>The labels, read-only text boxes and buttons of the account, sign-in and network pages.</summary>
    internal static class DarkControls
    {
        internal static RadLabel Label(string name, string text, int x, int y, Font font)
        {
            // Labels size to their text; a null font keeps the control's default font.
            var label = new RadLabel { Name = name, Text = text, ForeColor = Color.White, Location = new Point(x, y), AutoSize = true, ThemeName = "VisualStudio2012Dark" };
            if (font != null)
                label.Font = font;
            return label;
        }

        /// <summary>
        /// Read-only unless told otherwise; every call in this file uses the default.
        /// </summary>
        internal static RadTextBox TextBox(string name, int x, int y, bool readOnly = true)
            => new RadTextBox { Name = name, ReadOnly = readOnly, Location = new Point(x, y), Size = new Size(300, 24), ThemeName = "VisualStudio2012Dark" };

        internal static RadButton Button(string name, string text, int x, int y, int width)
            => new RadButton { Name = name, Text = text, Location = new Point(x, y), Size = new Size(width, 25), ThemeName = "VisualStudio2012Dark" };

        /// <summary>Puts the controls on the page, which is named after its class and has the dark background.</summary>
        internal static void Fill(UserControl page, Size size, params Control[] controls)
        {
            page.SuspendLayout();
            page.Controls.AddRange(controls);
            page.BackColor = Color.FromArgb(32, 32, 32);
            // The page takes its own class name, so a subclass is named after itself.
            page.Name = page.GetType().Name;
            page.Size = size;
            page.ResumeLayout(false);
        }
    }
}
