using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using PdfApp;
using Telerik.WinControls.UI;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>
    /// Job 7: the background service started and stopped from the settings page and the tray menu (sc.exe stand-in);
    /// job 8: the usage label; job 9: the update offers from the update manifest.
    /// </summary>
    [Collection("App")]
    public class AppJobsServiceTests
    {
        private readonly AppFixture _app;

        public AppJobsServiceTests(AppFixture app)
        {
            _app = app;
        }

        private static string Repo()
        {
            var repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "Valbetra.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            return repo;
        }

        /// <summary>The service's process while it runs (the pid mono-service keeps in its lock file), else null.</summary>
        private static Process ServiceProcess()
        {
            try
            {
                var lockFile = Path.Combine(Repo(), "004_GarsaTia", "bin", "Debug", "net48", "VelraBex.lock");
                var process = Process.GetProcessById(int.Parse(File.ReadAllText(lockFile).Trim()));
                return process.HasExited ? null : process;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Image Resource(string name)
        {
            return (Image)typeof(MainForm).Assembly.GetType("Valbetra.App.Properties.Resources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void Service_StartedFromTheSettingsPage_StoppedFromTheTrayMenu_TheStatusIconFollows()
        {
            // The app runs "sc.exe " from PATH, as on Windows; here the stand-in's launcher.
            var sc = Path.Combine(Repo(), "stubs", "ServiceControl", "bin", "Debug", "net48");
            Environment.SetEnvironmentVariable("PATH", sc + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Assert.Null(ServiceProcess());
            _app.Start();
            _app.Ui(f => Assert.Same(Resource("Stopped"), AppFixture.Field<RadLabelElement>(f, "rLServiceStatusButton").Image));

            // The status icon opens the settings page; its Start button starts the service.
            var page = _app.Ui(f =>
            {
                AppFixture.Call(f, "RLServiceStatusButton_Click", null, EventArgs.Empty);
                return AppFixture.Field<RadPageViewPage>(f, "radPageViewAppSettings").Controls.OfType<ProfileControl>().Single();
            });
            _app.Ui(f => AppFixture.Field<RadButton>(page, "btnStart").PerformClick());
            Assert.NotNull(ServiceProcess());
            _app.Ui(f =>
            {
                Assert.Equal("Running", AppFixture.Field<RadLabel>(page, "lblServiceStatus").Text);
                Assert.Same(Resource("Running"), AppFixture.Field<RadLabelElement>(f, "rLServiceStatusButton").Image);
                Assert.False(f.SvcMenuStart.Enabled);
                Assert.True(f.SvcMenuStop.Enabled);
            });

            // The tray menu's Stop ends it.
            _app.Ui(f => f.SvcMenuStop.PerformClick());
            Assert.Null(ServiceProcess());
            _app.Ui(f =>
            {
                Assert.Same(Resource("Stopped"), AppFixture.Field<RadLabelElement>(f, "rLServiceStatusButton").Image);
                Assert.True(f.SvcMenuStart.Enabled);
                Assert.False(f.SvcMenuStop.Enabled);
            });
        }

        [Fact]
        public void UsageLabel_ShowsTheSubscriptionUsage_AndCountsAnAction()
        {
            _app.Start();
            var usage = WelvoTec.Valbetra.Instance.ManagementClient.GetSubscriptionUsageAsync().Result;
            Func<MainForm, string> label = f => AppFixture.Field<RadLabelElement>(f, "rLUsage").Text;
            Assert.Equal($"Api Usage {usage.SubCostCurrent}/{usage.SubCostTotal}", _app.Ui(label));

            var builder = new PdfDocumentBuilder();
            builder.AddPage(PageSize.A4);
            _app.Drop(_app.WriteFile("usage.pdf", builder.Build()));
            _app.Select(_app.Rows.Count - 1);
            _app.ClickTab("ribbonTabOptimize");
            _app.WaitForRows();
            _app.WaitFor(f => label(f) == $"Api Usage {usage.SubCostCurrent + 1}/{usage.SubCostTotal}", "the usage after the action", 10);
        }

        /// <summary>
        /// Runs code with the app reading the update manifest from a file of the given version and mandatory flag
        /// (none: a manifest that can't be read), then points it back at the API stand-in's.
        /// </summary>
        private void WithManifest(string version, bool mandatory, Action run)
        {
            var field = typeof(MainForm).GetField("updateXmlPath", BindingFlags.NonPublic | BindingFlags.Static);
            var served = field.GetValue(null);
            var manifest = Path.Combine(_app.Temp, "manifest-" + Guid.NewGuid().ToString("N") + ".xml");
            if (version != null)
                File.WriteAllText(manifest, $"<item><version>{version}</version><url>{_app.Server.BaseUri}update/Valbetra.zip</url><mandatory>{mandatory.ToString().ToLower()}</mandatory></item>");
            field.SetValue(null, new Uri(manifest).AbsoluteUri);
            try
            {
                run();
            }
            finally
            {
                field.SetValue(null, served);
            }
        }

        private string VersionLabel() => _app.Ui(f => AppFixture.Field<RadLabelElement>(f, "rlUpdatesAvailble").Text);

        [Fact]
        public void Update_NewerVersion_TheVersionLabelAndTheHourlyAlertOfferIt()
        {
            WithManifest("1.2.0.0", false, () =>
            {
                _app.Start();
                Assert.Equal("Version 1.0.0 / update available", VersionLabel());

                // What the hourly timer runs, on a pool thread as its Elapsed does.
                Task.Run(() => AppFixture.Call(_app.Form, "DeskTopAlertEvent", null, null)).Wait();
                var alert = _app.Ui(f => Application.OpenForms.Cast<Form>().Single(o => o.Text == "ValbeTra update available"));
                _app.Ui(f => Assert.Contains("A new version of ValbeTra 1.2.0.0 is now available", alert.Controls[0].Text));
                _app.Ui(f => alert.Close());
            });
        }

        [Fact]
        public void Update_Mandatory_IsOfferedAtStart_AndTheAppStaysOnItsSplash()
        {
            WithManifest("1.2.0.0", true, () =>
            {
                MainForm started = null;
                var offer = _app.Message(f =>
                {
                    started = new MainForm(null, new List<string>());
                    started.Show();
                });
                try
                {
                    Assert.Equal($"Version 1.2.0.0 is available at {_app.Server.BaseUri}update/Valbetra.zip. This update is required.", offer);
                    // The offer's box runs inside the start; the window is closed only once the start has run.
                    _app.WaitFor(f => started.Visible && started.FormBorderStyle == FormBorderStyle.FixedSingle, "the window after the offer");
                    _app.Ui(f => Assert.False(AppFixture.Field<Control>(started, "radPanelMain").Visible));
                }
                finally
                {
                    _app.Ui(f => started?.Close());
                }
            });
        }

        /// <summary>No offer when the manifest's version is not newer, or when the manifest can't be read.</summary>
        [Theory]
        [InlineData("1.0.0.0")]
        [InlineData(null)]
        public void Update_NotNewerOrUnreadable_NothingIsOffered(string version)
        {
            WithManifest(version, true, () =>
            {
                _app.Start();
                Assert.Equal("Version 1.0.0", VersionLabel());
                Task.Run(() => AppFixture.Call(_app.Form, "DeskTopAlertEvent", null, null)).Wait();
                _app.Ui(f => Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o.Text == "ValbeTra update available"));
            });
        }
    }
}
