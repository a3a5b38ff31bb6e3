/*
 * Checks that settings show up where the user edits them: the Optimize page's profile drop-down
 * after the session's OptimizeAction changes, and a job flow step's Swiss QR bill dialog after the
 * flow is saved on the server. The second test reaches the step through the job flows page. It
 * refreshes the flow grid, selects the flow's row, and opens the flow editor and then the step. It
 * deletes the saved flow whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using PdfApp;
using Telerik.WinControls.UI;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>Job 3: an action's settings as its settings page and a job flow step's dialog show them.</summary>
    [Collection("App")]
    public class AppJobsActionSettingsTests
    {
        /// <summary>
        /// Given by xUnit to the classes of the "App" collection, so rows and session settings from
        /// earlier tests remain.
        /// </summary>
        private readonly AppFixture _app;

        public AppJobsActionSettingsTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Reads the member of the given name from owner through AppFixture.Field; here that is the
        /// form's and the controls' named fields.
        /// </summary>
        private static T F<T>(object owner, string name) => AppFixture.Field<T>(owner, name);

        [Fact]
        public void OptimizeSettingsPage_SelectsTheSessionsProfile()
        {
            // Default is set with UseProfile false and print with true, so both a chosen profile
            // and no profile are read back.
            foreach (var profile in new[] { OptimizeActionProfile.print, OptimizeActionProfile.Default })
            {
                WorkingSet.Instance.OptimizeAction = new OptimizeAction { UseProfile = profile != OptimizeActionProfile.Default, Profile = profile };
                Assert.Equal(profile, _app.Ui(f =>
                {
                    var pages = F<RadPageView>(f, "radPageViewActions");
                    // Another page is selected first so that Optimize becomes the newly selected
                    // page after the session's action has changed; the drop-down's value is then
                    // compared with the profile set.
                    pages.SelectedPage = F<RadPageViewPage>(f, "radPageViewPdfA");
                    pages.SelectedPage = F<RadPageViewPage>(f, "radPageViewOptimize");
                    return F<RadDropDownList>(F<AdvOptimizeControl>(f, "advOptimizeControl"), "cbOptimizeProfile").SelectedValue;
                }));
            }
        }

        [Fact]
        public void JobFlowStep_OpenedForEditing_ShowsItsStoredSettings()
        {
            // The session's bill differs from the step's in language, currency and separator.
            WorkingSet.Instance.SwissQrCreatorAction = new SwissQrCreatorAction { LanguageType = SwissQrCreatorActionLanguageType.English,
                SeperatorLine = SwissQrCreatorActionSeperatorLine.None, BillingData = new BillingData { Currency = BillingDataCurrency.CHF } };
            // The stored step differs from the session's bill in all three values, so a dialog
            // filled from the session would fail the comparison.
            var stored = new SwissQrCreatorAction { LanguageType = SwissQrCreatorActionLanguageType.French,
                SeperatorLine = SwissQrCreatorActionSeperatorLine.LineWithScissors, BillingData = new BillingData { Currency = BillingDataCurrency.EUR } };
            var flow = new JobFlow { JobFlowId = Guid.NewGuid(), Name = "bill", ActionFlow = new ActionFlow { Actions = new HashSet<ValbetraAction>
            {
                new ValbetraAction { ActionId = Guid.NewGuid(), ActionType = ValbetraActionActionType.swissQrCreator, ActionConfig = JsonConvert.SerializeObject(stored) },
            } } };
            var jobs = new JobClient(_app.Server.Client());
            jobs.SaveJobFlowAsync(flow).GetAwaiter().GetResult();
            // From here on the flow exists on the server, and the finally block deletes it so
            // other tests see the account's flows as before.
            try
            {
                var job = _app.Ui(f => F<JobControl>(f, "jobControl"));
                _app.Ui(f => AppFixture.Call(job, "BtnRefreshJobFlow_Click", null, EventArgs.Empty));
                // The wait lasts until the refreshed grid has a row whose first cell holds the
                // flow's id; that row is then selected.
                _app.WaitFor(f => F<RadGridView>(job, "gvJobFlow").Rows.Any(r => r.Cells[0].Value?.ToString() == flow.JobFlowId.ToString()), "the flow's row");
                _app.Ui(f => { var flows = F<RadGridView>(job, "gvJobFlow"); AppFixture.SelectRow(flows, flows.Rows.First(r => r.Cells[0].Value?.ToString() == flow.JobFlowId.ToString()).Index); });
                // The edit and configure handlers open dialogs, so they go through Later and each
                // dialog is then picked up by Dialog<T>.
                _app.Later(f => AppFixture.Call(job, "btnEditJobFlow_Click", null, EventArgs.Empty));
                var editor = _app.Dialog<JobFlowControl>();
                _app.Ui(f => AppFixture.SelectRow(F<RadGridView>(editor, "gvActions"), 0));
                _app.Later(f => AppFixture.Call(editor, "OpenActionConfigure"));
                var step = _app.Dialog<SwissQRBillControl>();

                // The values are read in the order language, currency, separator, matching the
                // expected array below.
                var shown = _app.Ui(f => new[] { "ddlLanguage", "ddlCurrency", "ddlSeparatorLines" }.Select(d => F<RadDropDownList>(step, d).SelectedValue).ToArray());
                // Both dialogs are closed before the assertion, so a mismatch does not leave them
                // open for the next test.
                _app.Ui(f => { F<RadButton>(step.FindForm(), "btnClose").PerformClick(); F<RadButton>(editor, "btnCancel").PerformClick(); });
                Assert.Equal(new object[] { stored.LanguageType, stored.BillingData.Currency, stored.SeperatorLine }, shown);
            }
            finally
            {
                jobs.DeleteJobFlowAsync(flow).GetAwaiter().GetResult();
            }
        }
    }
}
