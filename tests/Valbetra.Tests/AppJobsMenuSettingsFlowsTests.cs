/*
 * Drives the main form's grid menu, the settings pages and the job flows page, and checks the
 * results both in the UI and on the server through JobClient and UserClient. Small helpers do the
 * dialog work: Open clicks a job page button and returns the dialog it opens, Step fills a step's
 * ActionForm and leaves it with Ok, Answer presses a message box button, and WaitFor polls a
 * condition on the test thread. The flow tests expect no flows on the server beforehand and delete
 * the flow they saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarsaTia;
using Newtonsoft.Json;
using PdfApp;
using PdfApp.Model;
using Telerik.WinControls.UI;
using WelvoTec;
using Xunit;

namespace Valbetra.Tests
{
    /// <summary>
    /// Job 4 (the grid menu), job 5 (settings pages kept as user preferences) and job 6 (the job
    /// flows page: flows, plans, machines), and the refusals they rest on.
    /// </summary>
    [Collection("App")]
    public class AppJobsMenuSettingsFlowsTests
    {
        private readonly AppFixture _app;

        public AppJobsMenuSettingsFlowsTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Reads the named member of owner through AppFixture.Field.
        /// </summary>
        private static T F<T>(object owner, string name) => AppFixture.Field<T>(owner, name);

        /// <summary>Answers the open message box with the button of the given result.</summary>
        private void Answer(DialogResult answer)
        {
            var box = _app.Window(w => w.GetType().Name == "MessageBoxForm", "the question");
            // Presses the button whose text, without the accelerator ampersand, equals the
            // result's name, as "&Yes" does for DialogResult.Yes; empty slots in the buttons array
            // are skipped.
            _app.Ui(f => F<Button[]>(box, "buttons").First(b => b != null && b.Text.Replace("&", "") == answer.ToString()).PerformClick());
        }

        /// <summary>A step's settings set in its ActionForm, which the user leaves with Ok.</summary>
        private void Step<T>(Action<T> settings) where T : Control
        {
            var step = _app.Dialog<T>();
            _app.Ui(f =>
            {
                settings(step);
                // The cast expects the step control to sit in an ActionForm, and Ok is clicked on
                // that form in the same UI call that applies the settings.
                var form = (ActionForm)step.FindForm();
                form.ActiveControl = step;
                F<RadButton>(form, "btnOk").PerformClick();
            });
        }

        /// <summary>The job flows page of a freshly started app.</summary>
        private JobControl JobPage()
        {
            // Restarting gives a job page with freshly loaded grids.
            _app.Start();
            return _app.Ui(f => F<JobControl>(f, "jobControl"));
        }

        /// <summary>Clicks a button of the job flows page that opens a dialog, and gives the dialog's control.</summary>
        private T Open<T>(JobControl job, string click) where T : Control
        {
            // The handler opens a dialog, so it is called through Later and the dialog is then
            // fetched with Dialog<T>.
            _app.Later(f => AppFixture.Call(job, click, null, EventArgs.Empty));
            return _app.Dialog<T>();
        }

        /// <summary>
        /// Each access builds a new client on the test server, used to check what the app saved.
        /// </summary>
        private JobClient Jobs => new JobClient(_app.Server.Client());

        private void WaitFor(Func<bool> condition, string what)
        {
            // Polls every 200 ms for up to 30 seconds. A condition that is already true returns at
            // once. One still false after the deadline throws a TimeoutException naming what was
            // awaited.
            for (var deadline = DateTime.UtcNow.AddSeconds(30); !condition(); Thread.Sleep(200))
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException("Waited in vain for " + what);
        }

        [Fact]
        public void GridMenu_CopiesARow_SavesItElsewhere_MakesAThumbnail_DeletesTheCopy()
        {
            var row = _app.Rows.Count;
            _app.Drop(_app.WriteFile("menu.pdf", AppFixture.Pdf(2)));
            // The original row object is kept so the test can check that the same object stays at
            // its index.
            var original = _app.WaitForRows()[row];

            _app.Select(row);
            // The copy is expected as a new last row with its own DocumentId but the same file
            // path, and the original stays where it was, so the count is row + 2.
            Assert.Equal("Successfully Copied", _app.Message(f => AppFixture.Call(f, "copyMenu_Click", null, EventArgs.Empty)));
            var copy = _app.Rows.Last();
            Assert.Equal(row + 2, _app.Rows.Count);
            Assert.NotSame(original, copy);
            Assert.NotEqual(original.DocumentId, copy.DocumentId);
            Assert.Equal(original.FullPath, copy.FullPath);
            Assert.Same(original, _app.Rows[row]);

            // Download: the save dialog, given another folder.
            var target = Path.Combine(_app.Temp, "saved-" + Guid.NewGuid().ToString("N"), "copy.pdf");
            // A unique folder keeps the saved file apart from other runs; the file name combo,
            // found by the copy's name, gets the full target path before Save.
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            _app.Select(row + 1);
            _app.Later(f => AppFixture.Call(f, "menuDownload_Click", null, EventArgs.Empty));
            var dialog = _app.Window(w => w.GetType().Name == "DialogForm", "the save dialog");
            _app.Ui(f =>
            {
                AppFixture.All(dialog).OfType<ComboBox>().First(c => c.Text == copy.Name).Text = target;
                AppFixture.All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            });
            WaitFor(() => File.Exists(target), "the saved file");
            // The saved file must match the copy's file byte for byte.
            Assert.Equal(File.ReadAllBytes(copy.FullPath), File.ReadAllBytes(target));

            // Thumbnail: an image of the first page in the temp folder.
            var before = Directory.GetFiles(WorkingSet.Instance.TempFolder, "*.png");
            // Only PNG files that are new since the listing above count, so thumbnails from other
            // tests are ignored. The one found must be named after the source file plus an
            // underscore and be taller than it is wide.
            _app.Select(row);
            _app.Ui(f => AppFixture.Call(f, "menuThumbnail_Click", null, EventArgs.Empty));
            string[] thumbnails = null;
            WaitFor(() => (thumbnails = Directory.GetFiles(WorkingSet.Instance.TempFolder, "*.png").Except(before).ToArray()).Length > 0, "the thumbnail");
            Assert.StartsWith(Path.GetFileNameWithoutExtension(original.FullPath) + "_", Path.GetFileName(thumbnails.Single()));
            using (var image = Image.FromFile(thumbnails.Single()))
                Assert.True(image.Width > 0 && image.Height > image.Width, "a portrait page");

            _app.Select(row + 1);
            // Deleting the copy brings the count back to row + 1 and leaves the original in place.
            _app.Ui(f => AppFixture.Call(f, "deleteMenu_Click", null, EventArgs.Empty));
            Assert.Equal(row + 1, _app.Rows.Count);
            Assert.Same(original, _app.Rows[row]);
        }

        [Fact]
        public void GridMenu_WithoutRowsOrWithoutASelection_TellsTheUser()
        {
            _app.Start();
            // With no rows the copy handler asks for files. With a row but nothing selected it
            // asks for a selection and copies nothing, which Assert.Single checks.
            Assert.Equal("Please drag & drop files.", _app.Message(f => AppFixture.Call(f, "copyMenu_Click", null, EventArgs.Empty)));

            _app.Drop(_app.WriteFile("unselected.pdf", AppFixture.Pdf(1)));
            _app.WaitForRows();
            _app.Ui(f => F<RadVirtualGrid>(f, "radGridView1").VirtualGridElement.Selection.ClearSelection());
            Assert.Equal("Please select files for action", _app.Message(f => AppFixture.Call(f, "copyMenu_Click", null, EventArgs.Empty)));
            Assert.Single(_app.Rows);
        }

        /// <summary>
        /// Finds the one MenuNavigation control inside the named settings page; it holds that
        /// page's show-in-menu switch and move buttons.
        /// </summary>
        private static MenuNavigation Nav(MainForm f, string page) => AppFixture.All(F<Control>(f, page)).OfType<MenuNavigation>().Single();

        /// <summary>
        /// Gives the stored text of a user preference key from the server, or null when there are
        /// no preferences or no such key.
        /// </summary>
        private string Preference(string key)
            => new UserClient(_app.Server.Client()).GetUserPreferenceAsync().Result.UserPreferences?.FirstOrDefault(p => p.PrefKey == key)?.PreferenceData;

        [Fact]
        public void SettingsPages_ChangedSettingAndRibbonTabs_AreBackAfterARestart()
        {
            _app.Start();
            _app.Ui(f =>
            {
                // The threshold and font merging are changed on the Optimize page so they can be
                // read back after the restart.
                var optimize = F<AdvOptimizeControl>(f, "advOptimizeControl");
                F<RadTextBox>(optimize, "tbThresholdDPI").Text = "150";
                F<RadCheckBox>(optimize, "chkMergeEmbeddedFonts").Checked = true;
                // Shown: Optimize, Stamp, PdfA; PdfA moved left of Stamp; Optimize hidden again.
                foreach (var page in new[] { "advOptimizeControl", "advStampControl", "advPdfAControl" })
                    F<RadCheckBox>(Nav(f, page), "chkShowInMenu").Checked = true;
                // With all three shown, moving PdfA left and hiding Optimize should leave the
                // saved menu as ["PdfA","Stamp"].
                F<RadButton>(Nav(f, "advPdfAControl"), "btnLeft").PerformClick();
                F<RadCheckBox>(Nav(f, "advOptimizeControl"), "chkShowInMenu").Checked = false;
            });
            // The preferences are sent a few seconds after the last change.
            WaitFor(() => Preference("WelvoTec_TopMenu") == "[\"PdfA\",\"Stamp\"]"
                && JsonConvert.DeserializeObject<OptimizeAction>(Preference("WelvoTec_Optimize") ?? "{}").ThresholdDPI == 150, "the saved preferences");

            // After the restart, the tabs, the menus list, the session's OptimizeAction and the
            // page's controls are all expected to show the saved preferences.
            _app.Start();
            var tabs = _app.Ui(f => F<RadRibbonBar>(f, "radRibbonBar1").CommandTabs.Cast<object>().ToList());
            // Gives a tab's position among the ribbon's command tabs, looked up by the form's
            // field of that name, or -1 when it is not among them.
            var tab = new Func<string, int>(name => tabs.IndexOf(_app.Ui(f => F<object>(f, name))));
            Assert.Equal(new[] { "PdfA", "Stamp" }, _app.Ui(f => F<List<string>>(f, "menus").ToArray()));
            Assert.True(tab("ribbonTabPdfA") >= 0 && tab("ribbonTabPdfA") < tab("ribbonTabStamp"), "PdfA's tab left of Stamp's");
            Assert.Equal(-1, tab("ribbonTabOptimize"));
            Assert.Equal(150, WorkingSet.Instance.OptimizeAction.ThresholdDPI);
            _app.Ui(f =>
            {
                var optimize = F<AdvOptimizeControl>(f, "advOptimizeControl");
                Assert.Equal("150", F<RadTextBox>(optimize, "tbThresholdDPI").Text);
                Assert.True(F<RadCheckBox>(optimize, "chkMergeEmbeddedFonts").Checked);
            });
        }

        [Fact]
        public void RibbonTabs_PastTheLimit_AreRefused_AndTheSwitchGoesBack()
        {
            _app.Start();
            // The tabs shown beforehand are kept so the finally block can wait until the saved
            // menu matches them again.
            var before = _app.Ui(f => F<List<string>>(f, "menus").ToList());
            var shown = new List<MenuNavigation>();
            string refused = null;
            try
            {
                foreach (var page in new[] { "advOptimizeControl", "advConvertToPdfControl", "advPdfAControl", "advStampControl", "advOcrDocumentControl", "advImageControl",
                    "advExtractControl", "advSplitControl", "advBarCodeControl", "advSwissQRBillControl", "advSplitByBarcodeControl", "advJobFlowsControl" })
                {
                    // Pages already shown are skipped, and only the pages this test switches on
                    // are recorded for undoing.
                    var show = _app.Ui(f => F<RadCheckBox>(Nav(f, page), "chkShowInMenu"));
                    if (_app.Ui(f => show.Checked))
                        continue;
                    // Once the ribbon holds more than 18 command tabs, switching on one more page
                    // is expected to bring the refusal message and turn the switch back off.
                    if (_app.Ui(f => F<RadRibbonBar>(f, "radRibbonBar1").CommandTabs.Count) > 18)
                    {
                        refused = _app.Message(f => show.Checked = true);
                        _app.WaitFor(f => !show.Checked, "the switch back off");
                        break;
                    }
                    _app.Ui(f => show.Checked = true);
                    shown.Add(_app.Ui(f => Nav(f, page)));
                }
                // If the twelve pages never push the count past the limit, refused stays null and
                // this assertion fails.
                Assert.Equal("You have added maximum allowed menu's.", refused);
            }
            finally
            {
                // Only this test's pages are switched off, and then the test waits until the saved
                // top menu equals the list read at the start.
                _app.Ui(f => shown.ForEach(nav => F<RadCheckBox>(nav, "chkShowInMenu").Checked = false));
                WaitFor(() => JsonConvert.DeserializeObject<List<string>>(Preference("WelvoTec_TopMenu") ?? "[]").SequenceEqual(before), "the tabs as they were");
            }
        }

        [Fact]
        public void JobFlowAndPlanDialogs_RefuseWhatCannotBeSaved()
        {
            var job = JobPage();

            // A flow without a name.
            var editor = Open<JobFlowControl>(job, "btnAddJobFlow_Click");
            // Saving a flow with no name must keep the dialog open and save nothing on the server.
            _app.Ui(f => F<RadButton>(editor, "btnSave").PerformClick());
            Assert.True(_app.Ui(f => editor.FindForm().Visible), "the dialog stays open");
            _app.Ui(f => F<RadButton>(editor, "btnCancel").PerformClick());
            // The fallback to an empty set lets a reply with no flow set count as no flows.
            Assert.Empty(Jobs.GetAllJobFlowsAsync().Result.JobFlows ?? new HashSet<JobFlow>());

            // Plans: no flow chosen; the same source and target; a source another plan watches.
            // The flow has an ActionFlow without an Actions set, as the add handler expects one may.
            var flow = new JobFlow { JobFlowId = Guid.NewGuid(), Name = "Checked", ActionFlow = new ActionFlow() };
            // A flow with an empty ActionFlow and a plan for this machine watching the used folder
            // are saved straight to the server, and then both grids are refreshed.
            Jobs.SaveJobFlowAsync(flow).Wait();
            var used = Path.Combine(_app.Temp, "watched");
            Jobs.SaveJobFlowPlanAsync(new JobFlowPlan { JobFlowPlanId = Guid.NewGuid(), JobFlowId = flow.JobFlowId, MachineId = MachineIdentity.GetMachineId(),
                SourceFolder = new StorageFolder { FolderName = used }, TargetFolder = new StorageFolder { FolderName = used + "-out" } }).Wait();
            _app.Ui(f => { AppFixture.Call(job, "BtnRefreshJobFlow_Click", null, EventArgs.Empty); AppFixture.Call(job, "BtnRefreshFlowPlan_Click", null, EventArgs.Empty); });
            _app.Ui(f => AppFixture.SelectRow(F<RadGridView>(job, "gvJobFlow"), 0));
            editor = Open<JobFlowControl>(job, "btnEditJobFlow_Click");
            // The editor shows the saved flow's name and is cancelled without changes.
            Assert.Equal("Checked", _app.Ui(f => F<RadTextBox>(editor, "txtName").Text));
            _app.Ui(f => F<RadButton>(editor, "btnCancel").PerformClick());
            var plan = Open<JobFlowPlanControl>(job, "btnAddJobFlowPlan_Click");
            // These are the three plans to reject: no flow chosen (index -1), a source equal to
            // the target, and a source the saved plan already watches. Each Save must leave the
            // dialog open.
            foreach (var (chosen, source, target) in new[] { (-1, "a", "b"), (0, "same", "same"), (0, used, "b") })
            {
                _app.Ui(f =>
                {
                    F<RadDropDownList>(plan, "ddlJobFlow").SelectedIndex = chosen;
                    F<RadTextBox>(plan, "txtSource").Text = source;
                    F<RadTextBox>(plan, "txtTarget").Text = target;
                    F<RadButton>(plan, "btSave").PerformClick();
                });
                Assert.True(_app.Ui(f => plan.FindForm().Visible), "the dialog stays open");
            }
            _app.Ui(f => F<RadButton>(plan, "btCancel").PerformClick());
            // After cancelling, only the plan saved directly to the server remains.
            Assert.Single(Jobs.GetAllJobFlowPlansAsync().Result.JobFlowPlans);

            Jobs.DeleteJobFlowAsync(flow).Wait();
        }

        [Fact]
        public void JobFlowsPage_FlowOfTwoSteps_EditedAndDeleted_PlanForThisMachine_MachinesList()
        {
            var job = JobPage();

            // A new flow of two steps, each step's settings in its own ActionForm.
            var editor = Open<JobFlowControl>(job, "btnAddJobFlow_Click");
            // Each step type is added through the add handler with a menu item of that name as
            // sender, and the paired Step call then fills its ActionForm.
            foreach (var (type, settings) in new (string, Action)[]
            {
                ("PdfA", () => Step<PdfAControl>(s => F<RadCheckBox>(s, "cbAllowUpgrade").Checked = true)),
                ("Stamp", () => Step<StampControl>(s => F<RadTextBox>(s, "tbText").Text = "DRAFT")),
            })
            {
                _app.Later(f => AppFixture.Call(editor, "configureActionAdd_Click", new RadMenuItem(type), EventArgs.Empty));
                settings();
            }
            _app.Ui(f => { F<RadTextBox>(editor, "txtName").Text = "Archive"; F<RadButton>(editor, "btnSave").PerformClick(); });
            // The server is polled until the one saved flow appears.
            WaitFor(() => Jobs.GetAllJobFlowsAsync().Result.JobFlows?.Count == 1, "the saved flow");
            var flow = Jobs.GetAllJobFlowsAsync().Result.JobFlows.Single();
            Assert.Equal("Archive", flow.Name);
            // The steps are expected as PdfA then Stamp, each with the settings from its
            // ActionForm in its JSON config.
            Assert.Equal(new[] { "pdfa", "stamp" }, flow.ActionFlow.Actions.Select(a => a.ActionType.ToString().ToLower()));
            Assert.True(JsonConvert.DeserializeObject<PdfAAction>(flow.ActionFlow.Actions.First().ActionConfig).AllowUpgrade);
            Assert.Equal("DRAFT", JsonConvert.DeserializeObject<StampAction>(flow.ActionFlow.Actions.Last().ActionConfig).Text.Value);

            // Edited: renamed, and the stamp step's text changed.
            _app.WaitFor(f => F<RadGridView>(job, "gvJobFlow").Rows.Count == 1, "the flow's row");
            _app.Ui(f => AppFixture.SelectRow(F<RadGridView>(job, "gvJobFlow"), 0));
            editor = Open<JobFlowControl>(job, "btnEditJobFlow_Click");
            // Row 1 of the editor's step grid is the Stamp step; its text is changed to FINAL in a
            // new ActionForm.
            _app.Ui(f => AppFixture.SelectRow(F<RadGridView>(editor, "gvActions"), 1));
            _app.Later(f => AppFixture.Call(editor, "OpenActionConfigure"));
            Step<StampControl>(s => F<RadTextBox>(s, "tbText").Text = "FINAL");
            _app.Ui(f => { F<RadTextBox>(editor, "txtName").Text = "Archive v2"; F<RadButton>(editor, "btnSave").PerformClick(); });
            WaitFor(() => Jobs.GetAllJobFlowsAsync().Result.JobFlows.Single().Name == "Archive v2", "the edited flow");
            var edited = Jobs.GetAllJobFlowsAsync().Result.JobFlows.Single();
            // Editing keeps the flow's id and the untouched PdfA setting while the name and the
            // stamp text change.
            Assert.Equal(flow.JobFlowId, edited.JobFlowId);
            Assert.True(JsonConvert.DeserializeObject<PdfAAction>(edited.ActionFlow.Actions.First().ActionConfig).AllowUpgrade);
            Assert.Equal("FINAL", JsonConvert.DeserializeObject<StampAction>(edited.ActionFlow.Actions.Last().ActionConfig).Text.Value);

            // A plan for this machine with a source and a target folder, enabled in the grid.
            var source = Path.Combine(_app.Temp, "plan-in");
            var target = Path.Combine(_app.Temp, "plan-out");
            var planEditor = Open<JobFlowPlanControl>(job, "btnAddJobFlowPlan_Click");
            _app.Ui(f =>
            {
                // The only flow on the server is index 0 in the plan dialog's list.
                F<RadDropDownList>(planEditor, "ddlJobFlow").SelectedIndex = 0;
                F<RadTextBox>(planEditor, "txtSource").Text = source;
                F<RadTextBox>(planEditor, "txtTarget").Text = target;
                F<RadButton>(planEditor, "btSave").PerformClick();
            });
            WaitFor(() => Jobs.GetAllJobFlowPlansAsync().Result.JobFlowPlans?.Count == 1, "the saved plan");
            var plan = Jobs.GetAllJobFlowPlansAsync().Result.JobFlowPlans.Single();
            Assert.Equal(flow.JobFlowId, plan.JobFlowId);
            Assert.Equal(MachineIdentity.GetMachineId(), plan.MachineId);
            Assert.Equal(source, plan.SourceFolder.FolderName);
            Assert.Equal(target, plan.TargetFolder.FolderName);
            // A newly saved plan is expected to be disabled. Clicking the Enabled cell in the
            // grid's inner DataGridView should turn it on, as the server then reports.
            Assert.False(plan.Enabled);
            _app.WaitFor(f => F<RadGridView>(job, "gvJobFlowPlan").Rows.Count == 1, "the plan's row");
            _app.Ui(f =>
            {
                var grid = F<RadGridView>(job, "gvJobFlowPlan");
                var view = grid.Controls.OfType<DataGridView>().Single();
                // The Enabled column's index is looked up by field name, and the click event is
                // raised for that cell in row 0.
                var enabled = grid.Columns.First(c => c.FieldName == "Enabled").Index;
                AppFixture.Call(grid, "View_CellMouseClick", view, new DataGridViewCellMouseEventArgs(enabled, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
            });
            Assert.True(Jobs.GetAllJobFlowPlansAsync().Result.JobFlowPlans.Single().Enabled);

            // Deleted, each after a Yes: the plan, then the flow.
            _app.Ui(f => AppFixture.SelectRow(F<RadGridView>(job, "gvJobFlowPlan"), 0));
            // Each delete asks for confirmation, so the handler goes through Later and Answer
            // presses Yes; the plan is deleted before its flow.
            _app.Later(f => AppFixture.Call(job, "btnDeleteJobFlowPlan_Click", null, EventArgs.Empty));
            Answer(DialogResult.Yes);
            WaitFor(() => Jobs.GetAllJobFlowPlansAsync().Result.JobFlowPlans.Count == 0, "the plan gone");
            _app.Ui(f => AppFixture.SelectRow(F<RadGridView>(job, "gvJobFlow"), 0));
            _app.Later(f => AppFixture.Call(job, "btnDeleteJobFlow_Click", null, EventArgs.Empty));
            Answer(DialogResult.Yes);
            WaitFor(() => Jobs.GetAllJobFlowsAsync().Result.JobFlows.Count == 0, "the flow gone");
            _app.WaitFor(f => F<RadGridView>(job, "gvJobFlow").Rows.Count == 0, "the flow's row gone");

            // The machines list: this machine, and whether its service runs, as the service reports it.
            foreach (var running in new[] { true, false })
            {
                // SaveMachine reports this machine as running or not. After a refresh, the row
                // whose first cell holds the form's MachineId must show that state in its fourth
                // cell, and both states are checked.
                ServiceManager.Instance.SaveMachine(running);
                _app.Ui(f => AppFixture.Call(job, "BtnRefreshMachines_Click", null, EventArgs.Empty));
                var machine = _app.Ui(f => F<RadGridView>(job, "gvMachines").Rows.Single(r => (string)r.Cells[0].Value == F<string>(f, "MachineId")));
                Assert.Equal(running, machine.Cells[3].Value);
            }
        }
    }
}
