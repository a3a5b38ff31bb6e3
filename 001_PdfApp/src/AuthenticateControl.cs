using log4net;
using System;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using WelvoTec;

namespace PdfApp
{
    /// <summary>
    /// The sign-in screen. The user enters the API token of a Valbetra app; the token is checked
    /// with a call to the API, then saved with the settings, WorkingSet is set up with it and
    /// GoRefresh has MainForm build the main window. An empty or refused token is told to the user
    /// and nothing is saved. (A plain stand-in for the sign-in service: the token is entered, not
    /// fetched from an identity provider.)
    /// </summary>
    public class AuthenticateControl : UserControl
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public event GoRefreshEventHandler<AuthenticateControl> GoRefresh;

        public AuthenticateControl()
        {
            InitializeComponent();
            btnSignIn.Click += (s, e) => SignIn();
            txtToken.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    SignIn();
                }
            };
        }

        private void SignIn()
        {
            string token = txtToken.Text.Trim();
            if (token.Length == 0)
            {
                RadMessageBox.Show(this, "Please enter the API token of your Valbetra app.", "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            ValbetraSettings settings = Helper.GetValbetraSettings() ?? new ValbetraSettings();
            settings.ApiToken = token;
            // MainForm compares the stored address with the configured one in lower case.
            settings.ApiUri = ConfigurationManager.AppSettings["ValbetraApiUrl"].ToLower();
            try
            {
                WorkingSet.Instance.Init(settings);
                WelvoTec.Valbetra.Instance.UserClient.GetCustomerAsync().GetAwaiter().GetResult();
            }
            catch (ValbetraApiException<ValbetraException> ex)
            {
                _logger.Error($"AuthenticateControl SignIn refused -> {ex.Result?.ErrorMessage ?? ex.Message}");
                RadMessageBox.Show(this, "The API token was refused: " + (ex.Result?.ErrorMessage ?? ex.Message), "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                _logger.Error($"AuthenticateControl SignIn Exception  -> {ex}");
                RadMessageBox.Show(this, "The Valbetra API could not be reached: " + ex.Message, "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            Helper.SaveValbetraSettings(settings);
            GoRefresh?.Invoke(this, EventArgs.Empty);
        }

        #region Designer

        private RadLabel radLabelTitle;
        private RadLabel radLabelHint;
        private RadLabel radLabel1;
        private RadTextBox txtToken;
        private RadButton btnSignIn;

        private void InitializeComponent()
        {
            radLabelTitle = DarkControls.Label("radLabelTitle", "Sign in to ValbeTra", 40, 40, new Font("Segoe UI", 16F, FontStyle.Bold));
            radLabelHint = DarkControls.Label("radLabelHint", "Enter the API token of your Valbetra app.", 40, 95, null);
            radLabel1 = DarkControls.Label("radLabel1", "API token", 40, 138, null);
            txtToken = DarkControls.TextBox("txtToken", 130, 135, false);
            txtToken.Size = new Size(420, 24);
            btnSignIn = DarkControls.Button("btnSignIn", "Sign in", 130, 175, 100);
            DarkControls.Fill(this, new Size(750, 400), radLabelTitle, radLabelHint, radLabel1, txtToken, btnSignIn);
        }

        #endregion
    }
}
