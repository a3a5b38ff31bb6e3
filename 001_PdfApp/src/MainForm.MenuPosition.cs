/*
 * Reorders the main window's ribbon and persists that order, refreshes the settings control for
 * the selected action page, shows API usage, checks hourly for a newer version, reads the Windows
 * service state through sc.exe, and formats status cells in the job grid. ChangeMenuPosition keeps
 * the string list menus and the ribbon's CommandTabs in step, relying on each menu entry owning
 * two adjacent tabs (action, then settings), and saves menus as JSON to user preferences. Timer
 * and task callbacks reach the UI thread through Invoke or BeginInvoke before they touch controls.
 * InValidFile pairs a file path with the reason it was rejected and the action involved.
 */
using AutoUpdaterDotNET;
using Newtonsoft.Json;
using Valbetra.App;
using Valbetra.Common.AiLogging;
using WelvoTec;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Timer = System.Timers.Timer;

namespace PdfApp
{
    public partial class MainForm : RadForm
    {
        /// <summary>
        /// Moves an action's tab pair one position left or right and returns whether the action now
        /// sits between the first and last menu entries; it returns false when nothing moved or an
        /// exception was caught. The index arithmetic expects a neighbouring pair in the requested
        /// direction, so callers should only ask for a move that has one.
        /// </summary>
        internal bool ChangeMenuPosition(ValbetraActionActionType actionType, bool isLeft)
        {
            // Stays false unless the move completes and the action ends up neither first nor last
            // in menus.
            bool isInMiddle = false;
            try
            {
                // The guard needs at least five tabs (maxIndex 4 or more). With fewer, nothing is
                // moved, nothing is saved and false is returned.
                int maxIndex = radRibbonBar1.CommandTabs.Count - 1;
                if (maxIndex > 3)
                {
                    // Detached so the removes and inserts below don't fire tab-selection handling
                    // mid-move; it is reattached at the end of this branch, so an exception
                    // before that leaves the handler detached.
                    radRibbonBar1.CommandTabSelecting -= radRibbonBar1_CommandTabSelecting;
                    switch (actionType)
                    {
                        case ValbetraActionActionType.Optimize:
                            // Each case first deselects the action's settings tab, then removes
                            // both tabs of the pair and reinserts them together.
                            ribbonTabOptimizeSettings.IsSelected = false;
                            // The tab index is read before any removal, because every insert
                            // position below is worked out from where the pair started.
                            int index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabOptimize);
                            menus.Remove(ValbetraActionActionType.Optimize.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabOptimize);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabOptimizeSettings);
                            // The menu position is the tab index halved, since each entry owns two
                            // tabs. Example: a tab at index 4 is entry 2. Moving left inserts at
                            // 1, ahead of the old entry 1. Moving right inserts at 3: once entry 2
                            // is removed the old entry 3 shifts to 2, so position 3 lands after
                            // it.
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.Optimize.ToString());
                            // The tab indices follow the same shift. With the action tab at 4,
                            // moving left reinserts it at 2. Moving right reinserts it at 6,
                            // because removing tabs 4 and 5 moved the next pair down to 4 and 5.
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabOptimize);
                            // The settings tab always goes directly after its action tab: index-1
                            // follows index-2, and index+3 follows index+2.
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabOptimizeSettings);
                            break;
                        case ValbetraActionActionType.ConvertToPdf:
                            ribbonTabConvertToPdfSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabConvertToPdf);
                            menus.Remove(ValbetraActionActionType.ConvertToPdf.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabConvertToPdf);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabConvertToPdfSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.ConvertToPdf.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabConvertToPdf);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabConvertToPdfSettings);
                            break;
                        case ValbetraActionActionType.PdfA:
                            ribbonTabPdfASettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabPdfA);
                            menus.Remove(ValbetraActionActionType.PdfA.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabPdfA);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabPdfASettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.PdfA.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabPdfA);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabPdfASettings);
                            break;
                        case ValbetraActionActionType.Stamp:
                            ribbonTabStampSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabStamp);
                            menus.Remove(ValbetraActionActionType.Stamp.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabStamp);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabStampSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.Stamp.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabStamp);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabStampSettings);
                            break;
                        case ValbetraActionActionType.OcrAsync:
                            ribbonTabOcrDocumentSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabOcrDocument);
                            menus.Remove(ValbetraActionActionType.OcrAsync.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabOcrDocument);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabOcrDocumentSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.OcrAsync.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabOcrDocument);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabOcrDocumentSettings);
                            break;
                        case ValbetraActionActionType.CreateImage:
                            ribbonTabCreateImageSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabCreateImage);
                            menus.Remove(ValbetraActionActionType.CreateImage.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabCreateImage);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabCreateImageSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.CreateImage.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabCreateImage);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabCreateImageSettings);
                            break;
                        case ValbetraActionActionType.Extract:
                            ribbonTabExtractSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabExtract);
                            menus.Remove(ValbetraActionActionType.Extract.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabExtract);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabExtractSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.Extract.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabExtract);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabExtractSettings);
                            break;
                        case ValbetraActionActionType.Split:
                            ribbonTabSplitSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabSplit);
                            menus.Remove(ValbetraActionActionType.Split.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabSplit);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabSplitSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.Split.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabSplit);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabSplitSettings);
                            break;
                        case ValbetraActionActionType.Barcode:
                            ribbonTabBarCodeSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabBarCode);
                            menus.Remove(ValbetraActionActionType.Barcode.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabBarCode);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabBarCodeSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.Barcode.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabBarCode);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabBarCodeSettings);
                            break;
                        case ValbetraActionActionType.SplitByBarcode:
                            ribbonTabSplitByBarcodeSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabSplitByBarcode);
                            menus.Remove(ValbetraActionActionType.SplitByBarcode.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabSplitByBarcode);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabSplitByBarcodeSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.SplitByBarcode.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabSplitByBarcode);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabSplitByBarcodeSettings);
                            break;
                        case ValbetraActionActionType.Workflow:
                            ribbonTabJobFlowSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabJobFlow);
                            menus.Remove(ValbetraActionActionType.Workflow.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabJobFlow);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabJobFlowSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.Workflow.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabJobFlow);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabJobFlowSettings);
                            break;
                        case ValbetraActionActionType.SwissQRBill:
                            ribbonTabSwissQRBillSettings.IsSelected = false;
                            index = radRibbonBar1.CommandTabs.IndexOf(ribbonTabSwissQRBill);
                            menus.Remove(ValbetraActionActionType.SwissQRBill.ToString());
                            radRibbonBar1.CommandTabs.Remove(ribbonTabSwissQRBill);
                            radRibbonBar1.CommandTabs.Remove(ribbonTabSwissQRBillSettings);
                            menus.Insert(isLeft ? index / 2 - 1 : index / 2 + 1, ValbetraActionActionType.SwissQRBill.ToString());
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 2) : (index + 2), ribbonTabSwissQRBill);
                            radRibbonBar1.CommandTabs.Insert(isLeft ? (index - 1) : (index + 3), ribbonTabSwissQRBillSettings);
                            break;
                    }
                    // The backstage popup is shown after the reorder, and the tab-selection
                    // handler is reattached only after that.
                    radRibbonBar1.BackstageControl.ShowPopup(radRibbonBar1.RibbonBarElement);
                    radRibbonBar1.CommandTabSelecting += radRibbonBar1_CommandTabSelecting;
                    // The whole order is saved under one preference key. An empty list is written
                    // as "[]", and any other list is serialised as a JSON array of action names.
                    Helper.SaveUserPref("WelvoTec_TopMenu", menus.Count > 0 ? JsonConvert.SerializeObject(menus) : "[]");
                    // isInMiddle is true for a middle position, so the caller can tell whether both
                    // directions are still possible.
                    if (menus.IndexOf(actionType.ToString()) != 0 && menus.IndexOf(actionType.ToString()) != (menus.Count - 1))
                        isInMiddle = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged both to the local logger and to AiLogger and then
                // swallowed, so the caller simply gets false. Changes to menus or the tabs made
                // before the failure are not rolled back.
                _logger.Error($"ChangeMenuPosition Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec MainForm ChangeMenuPosition Exception  {ex.Message}");
            }
            return isInMiddle;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void radPageViewSettings_SelectedPageChanged(object sender, EventArgs e)
        {

        }

        private void radPageViewActions_SelectedPageChanged(object sender, EventArgs e)
        {
            SetControlValues();
        }

        /// <summary>
        /// Refreshes the embedded control for whichever of the twelve action pages is selected. If
        /// no branch matches the selected page, nothing is refreshed.
        /// </summary>
        private void SetControlValues()
        {
            if (radPageViewActions.SelectedPage == radPageViewOptimize)
                advOptimizeControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewConvertToPdf)
                advConvertToPdfControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewPdfA)
                advPdfAControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewStamp)
                advStampControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewOcr)
                advOcrDocumentControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewImage)
                advImageControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewExtract)
                advExtractControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewSplit)
                advSplitControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewBarcode)
                advBarCodeControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewSwissQRBill)
                advSwissQRBillControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewSplitByBarcode)
                advSplitByBarcodeControl.SetControlValues();
            else if (radPageViewActions.SelectedPage == radPageViewJobFlow)
                advJobFlowsControl.SetControlValues();
        }

        private void helpLbl_Click(object sender, EventArgs e)
        {
            // Opens the help page in the default handler for web addresses. The F1 key in
            // MainForm_KeyDown opens the same address.
            Process.Start("https://developer.example/docs/api/getting-started/");
        }

        private void ApiUsageUpdator()
        {
            // Reads the usage text synchronously on the calling thread and shows it with a fixed
            // prefix. UpdateSubscriptionUsage writes the same format from a background task.
            string usage = GetAppUsage();
            rLUsage.Text = $"Api Usage {usage}";
        }

        internal void UpdateSubscriptionUsage(string newUsage)
        {
            // The label update is queued from a thread-pool task, so callers on any thread return
            // at once. Any exception from the marshalling is discarded.
            Task.Run(() =>
            {
                try
                {
                    // BeginInvoke posts the label write to the UI thread without waiting. It
                    // throws if the form's window handle does not exist, which the empty catch
                    // absorbs.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        rLUsage.Text = $"Api Usage {newUsage}";
                    }));
                }
                catch (Exception)
                {

                }
            });
        }

        private void RLService_Click(object sender, EventArgs e)
        {
            ShowAppSettings();
        }

        private void RLServiceStatusButton_Click(object sender, EventArgs e)
        {
            ShowAppSettings();
        }

        /// <summary>
        /// Both the service label and the status button lead here. The backstage tab is chosen
        /// before the popup opens, then the application settings page is selected inside it.
        /// </summary>
        private void ShowAppSettings()
        {
            radRibbonBar1.BackstageControl.SelectedItem = backstageTabSettings;
            radRibbonBar1.BackstageControl.ShowPopup(radRibbonBar1.RibbonBarElement);
            radPageViewSettings.SelectedPage = radPageViewAppSettings;
        }

        private void RadGridView1_Click(object sender, EventArgs e)
        {

        }

        private void CheckforUpdateAlert()
        {
            // A System.Timers.Timer raises Elapsed on a thread-pool thread and repeats by default,
            // so DeskTopAlertEvent runs once an hour for as long as the timer stays alive. The
            // first check happens one hour after this call, not immediately.
            var timer = new Timer();
            timer.Elapsed += new ElapsedEventHandler(DeskTopAlertEvent);
            // 1 × 60 × 60 × 1000 = 3,600,000 ms.
            timer.Interval = 1*60*60*1000; // 1 hour
            timer.Enabled = true;
            timer.Start();
        }

        /// <summary>
        /// Runs on the timer thread. It compares the running assembly's version with the version
        /// reported from updateXmlPath and, when that version is newer, updates the label and shows
        /// the desktop alert on the UI thread. The alert is shown again on each hourly tick while a
        /// newer version exists.
        /// </summary>
        private void DeskTopAlertEvent(object sender, ElapsedEventArgs e)
        {
            try
            {
                var installedVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                var result = AutoUpdater.CheckforUpdate(updateXmlPath);
                // The check is a strict greater-than between versions, so an equal or older
                // reported version does nothing.
                if (result.Key > installedVersion)
                {
                    MethodInvoker methodInvokerDelegate = delegate ()
                    {
                        _logger.Debug($"New version found  -> {result.Key}");
                        rlUpdatesAvailble.Text = $"Version {installedVersion.ToString().Substring(0, installedVersion.ToString().LastIndexOf("."))}/update available";
                        UpdateAlert.CaptionText = $"<html><span style = \"font-family: segoe ui;font-size: 9pt\" ><span>ValbeTra update available</span></span></html>";
                        UpdateAlert.ContentText = $"<html><br><span style = \"font-family: segoe ui;font-size: 8pt; padding-top: 25px;\"> A new version of <span><b>ValbeTra {result.Key}</b></span> is now available</span></html>";
                        UpdateAlert.Show();
                    };
                    // Invoke blocks the timer thread until the UI thread has run the delegate,
                    // because the label and the alert may only be touched from the UI thread.
                    this.Invoke(methodInvokerDelegate);
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"DeskTopAlertEvent Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec MainForm DeskTopAlertEvent Exception  {ex.Message}");
            }
        }

        /// <summary>
        /// Works out the service state by running "sc.exe query" for the service and parsing its
        /// text output. It returns undef when the output matches none of the known patterns or when
        /// anything throws.
        /// </summary>
        public ProcessStatus GetProcessServiceStatus()
        {
            ProcessStatus processStatus = ProcessStatus.undef;
            try
            {
                // The using declaration disposes the process when the try block ends, including
                // after an exception.
                using var p = new Process();
                p.StartInfo.FileName = "sc.exe ";
                p.StartInfo.Arguments = "query ValbetraService";
                p.StartInfo.CreateNoWindow = false;
                p.StartInfo.Verb = "runas";
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.Start();
                // All output is read only after the process has exited. Everything still buffered
                // in StandardOutput is read line by line until EndOfStream.
                p.WaitForExit();

                while (!p.StandardOutput.EndOfStream)
                {
                    string line = p.StandardOutput.ReadLine();
                    // Lines are trimmed and lower-cased, so a line such as "STATE : 4 RUNNING"
                    // matches "state" and "running" whatever its case or indentation.
                    string status = line.Trim().ToLower();
                    // Only stopped and running are recognised on the state line. Any other state,
                    // such as a pending one, leaves the result at its previous value, which is
                    // undef unless an earlier line set it.
                    if (status.StartsWith("state"))
                    {
                        if (status.Contains("stopped"))
                        {
                            processStatus = ProcessStatus.Stopped;
                        }
                        else if (status.Contains("running"))
                        {
                            processStatus = ProcessStatus.Running;
                        }

                    }
                    else if (status.Contains("the specified service does not exist as an installed service"))
                    {
                        // A not-installed result comes from matching sc.exe's message text, so it
                        // depends on that exact English wording.
                        processStatus = ProcessStatus.NotInstalled;
                    }
                }
            }
            catch (Exception)
            {
            }
            // A later matching line overwrites an earlier one, so the last recognised line decides
            // the result.
            return processStatus;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only for an explicit dispose, not when
            // the object is finalised, and then hands over to the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MainForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The key is compared through its enum name, which matches only the F1 key itself.
            // Marking the event handled stops further processing of that key press.
            if (e.KeyCode.ToString() == "F1")
            {
                Process.Start("https://developer.example/docs/api/getting-started/");
                e.Handled = true;
            }
        }

        private void radGridView1_CellClick(object sender, VirtualGridCellElementEventArgs e)
        {
            // A popup appears only for values longer than 7 characters that begin with "Error :".
            // A cell holding exactly "Error :" is ignored, and so is one where "Error" appears
            // later in the text.
            if (e.CellElement.Value != null && (e.CellElement.Value).ToString().Length > 7 && (e.CellElement.Value).ToString().Substring(0, 7) == "Error :")
                RadMessageBox.Show(e.CellElement.Value.ToString());
        }

        private void radGridView1_CellFormatting(object sender, VirtualGridCellElementEventArgs e)
        {
            // Negative row or column indices, as for header cells, are skipped before columnNames
            // is indexed.
            if (e.CellElement.RowIndex < 0 || e.CellElement.ColumnIndex < 0)
            {
                return;
            }
            e.CellElement.TextAlignment = ContentAlignment.MiddleLeft;
            // The column name is looked up by position, so columnNames has to stay in the grid's
            // column order. Only the "Status" column gets special formatting.
            var column = columnNames[e.CellElement.ColumnIndex];
            switch (column)
            {
                case "Status":
                    e.CellElement.Alignment = ContentAlignment.MiddleLeft;
                    if (e.CellElement.Value != null)
                    {
                        // An empty status clears any image the cell held, for example from a
                        // previous formatting pass.
                        if (e.CellElement.Value.ToString() == "")
                        {
                            e.CellElement.Image = null;
                        }
                        else if (e.CellElement.Value.ToString() == "Finished")
                        {
                            e.CellElement.Image = Valbetra.App.Properties.Resources._checked;
                            e.CellElement.ImageLayout = ImageLayout.None;
                            e.CellElement.Text = string.Empty;
                            // opacities holds a percentage for each row, so a value of 50 gives
                            // 0.5 opacity. Rows past the end of the array get 0.0, which leaves
                            // the icon fully transparent.
                            e.CellElement.ImageOpacity = e.CellElement.RowIndex < opacities.Length ? opacities[e.CellElement.RowIndex] / 100.00 : 0.00;
                        }
                        else if ((e.CellElement.Value.ToString() == "uploading"))
                        {
                            // The status strings are matched exactly and by case, so "uploading"
                            // is lower-case while "Finished" is capitalised.
                            e.CellElement.Image = Valbetra.App.Properties.Resources.upload__1_;
                            e.CellElement.ImageLayout = ImageLayout.None;
                            e.CellElement.Text = string.Empty;
                            e.CellElement.ImageOpacity = e.CellElement.RowIndex < opacities.Length ? opacities[e.CellElement.RowIndex] / 100.00 : 0.00;
                        }
                        else if (e.CellElement.Value.ToString() == "Spliting")
                        {
                            e.CellElement.Text = "Spliting";
                        }
                        else if ((e.CellElement.Value.ToString().Substring(0, (e.CellElement.Value.ToString().IndexOf("Error") > 0 ? 1 : 5)) == "Error"))
                        {
                            // This branch is reached for values that start with "Error". If
                            // "Error" appears after position 0, only the first character is
                            // compared, which can never equal "Error". For example, "Error :
                            // timeout" has IndexOf 0, so its first five characters give "Error"
                            // and it matches, while "Upload Error" has IndexOf 7 and compares only
                            // "U".
                            e.CellElement.Image = Valbetra.App.Properties.Resources.cancel_icon;
                            e.CellElement.ImageLayout = ImageLayout.None;
                            e.CellElement.Text = "";
                            // The icon replaces the text, so the full error message is kept in the
                            // tooltip. The same text can be opened through the cell click handler.
                            e.CellElement.ToolTipText = e.CellElement.Value?.ToString() ?? "";
                            e.CellElement.ImageOpacity = e.CellElement.RowIndex < opacities.Length ? opacities[e.CellElement.RowIndex] / 100.00 : 0.00;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

    }

    /// <summary>
    /// A plain data holder for a rejected file: its path, why it was rejected, and the action it
    /// was meant for.
    /// </summary>
    public class InValidFile
    {
        /// <summary>
        /// Full file path.
        /// </summary>
        public string fileName { get; set; }

        /// <summary>
        /// Format  not supported or Password protected.
        /// </summary>
        public InValidFileType errorType { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it keeps the enum's default value until it is
        /// assigned.
        /// </summary>
        public ValbetraActionActionType actionType { get; set; }

        /// <summary>
        /// Sets the path and rejection reason. actionType stays at its default.
        /// </summary>
        public InValidFile(string fileName, InValidFileType type)
        {
            this.fileName = fileName;
            this.errorType = type;
        }

        /// <summary>
        /// Leaves every property at its default value, for code that fills the properties after
        /// construction.
        /// </summary>
        public InValidFile()
        {

        }
    }
}
