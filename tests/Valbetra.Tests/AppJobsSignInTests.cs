/*
 * Tests the start screens that come before the main window. These are the sign-in control with its
 * token checks, a saved token the API refuses, and the network screen with its Retry button. Sign
 * returns whatever control the splash panel shows first. _app.Message returns the text of the
 * message box an action raises.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using PdfApp;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>Job 1: sign in, then the main window; the network screen and its retry.</summary>
    [Collection("App")]
    public class AppJobsSignInTests
    {
        private readonly AppFixture _app;

        public AppJobsSignInTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// FirstOrDefault gives null when the splash panel holds no control.
        /// </summary>
        private static Control Sign(MainForm f) => AppFixture.Field<Control>(f, "radPanelSplash").Controls.Cast<Control>().FirstOrDefault();

        [Fact]
        public void SignIn_RefusesEmptyAndWrongTokens_ThenOpensTheMainWindowWithTheSeedToken()
        {
            _app.Start(signedIn: false);
            Assert.IsType<AuthenticateControl>(_app.Ui(Sign));

            // Each pair is a typed token and the start of the message it should raise: an empty
            // token and then a wrong one.
            foreach (var (token, told) in new[] { ("", "Please enter"), ("vbt-wrong", "The API token was refused") })
            {
                var message = _app.Message(f =>
                {
                    var control = Sign(f);
                    AppFixture.Field<Control>(control, "txtToken").Text = token;
                    AppFixture.Field<Telerik.WinControls.UI.RadButton>(control, "btnSignIn").PerformClick();
                });
                Assert.StartsWith(told, message);
                // A refused token must leave no saved token behind.
                Assert.Null(Helper.GetValbetraSettings().ApiToken);
            }

            _app.Ui(f =>
            {
                var control = Sign(f);
                AppFixture.Field<Control>(control, "txtToken").Text = ApiServerFixture.SeedToken;
                AppFixture.Field<Telerik.WinControls.UI.RadButton>(control, "btnSignIn").PerformClick();
            });
            _app.WaitFor(f => AppFixture.Field<Control>(f, "radPanelMain").Visible, "the main window");
            Assert.Equal(ApiServerFixture.SeedToken, Helper.GetValbetraSettings().ApiToken);
        }

        /// <summary>A saved token that the API no longer takes fails the start: the main window stays closed.</summary>
        [Fact]
        public void ASavedTokenTheApiRefuses_DoesNotOpenTheMainWindow()
        {
            // Writes a saved token into the settings file the app reads at start, pointing at the
            // test server.
            File.WriteAllText(Path.Combine(_app.Temp, "ValbeTra", "clientsettings.json"),
                JsonConvert.SerializeObject(new ValbetraSettings { ApiToken = "vbt-revoked", ApiUri = _app.Server.BaseUri }));
            var form = _app.Ui(f =>
            {
                // A separate form is built so that its start reads the file written above.
                var started = new MainForm(null, new List<string>());
                started.Show();
                return started;
            });
            // The border turning FixedSingle marks the start's end, after which the panel's
            // visibility is settled.
            _app.WaitFor(f => form.FormBorderStyle == FormBorderStyle.FixedSingle, "the start's end");
            var opened = _app.Ui(f => AppFixture.Field<Control>(form, "radPanelMain").Visible);
            _app.Ui(f => form.Close());
            // The fixture's window is restarted before the assertion, so a failure still leaves
            // the app started for later tests.
            _app.Start();
            Assert.False(opened);
        }

        [Fact]
        public void NoConnection_ShowsTheNetworkScreen_RetryGoesOnOnceTheApiAnswers()
        {
            var check = ConfigurationManager.AppSettings["ConnectivityCheckUrl"];
            // Appending "-unreachable" makes the connectivity check fail, so the start shows the
            // network screen.
            AppFixture.SetAppSetting("ConnectivityCheckUrl", check + "-unreachable");
            try
            {
                _app.Start();
                Assert.IsType<NetworkControl>(_app.Ui(Sign));
                var retry = AppFixture.Field<Telerik.WinControls.UI.RadButton>(_app.Ui(Sign), "btnRetry");
                Assert.StartsWith("The Valbetra API still cannot be reached", _app.Message(f => retry.PerformClick()));
            }
            finally
            {
                // Restored in finally so that later tests reach the API even if an assertion
                // fails.
                AppFixture.SetAppSetting("ConnectivityCheckUrl", check);
            }
            // With the setting restored, the same Retry button now goes on to the main window.
            _app.Ui(f => AppFixture.Field<Telerik.WinControls.UI.RadButton>(Sign(f), "btnRetry").PerformClick());
            _app.WaitFor(f => AppFixture.Field<Control>(f, "radPanelMain").Visible, "the main window");
        }
    }
}
