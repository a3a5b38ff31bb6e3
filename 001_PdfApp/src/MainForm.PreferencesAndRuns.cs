using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using PdfApp.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Valbetra.Common.AiLogging;
using WelvoTec;

namespace PdfApp
{
    public partial class MainForm : RadForm
    {
        /// <summary>
        /// Reads the user's saved preferences into WorkingSet: each action's settings, whether the
        /// original file is kept, and the action tabs shown on the ribbon (WelvoTec_TopMenu), which
        /// are put back through ShowHideTopMenu without saving them again. On a reload the tabs
        /// were taken away by HideTopMenu, so the names of the old ones are dropped first.
        /// </summary>
        internal void LoadUserPreferences(bool reload)
        {
            try
            {
                if (reload)
                    menus.Clear();
                GetUserPrefRes res = Helper.GetUserPref();
                WorkingSet.Instance.UserPreferences = res?.UserPreferences ?? new List<UserPreference>();
                foreach (UserPreference pref in WorkingSet.Instance.UserPreferences)
                {
                    if (string.IsNullOrEmpty(pref.PreferenceData))
                        continue;
                    string data = pref.PreferenceData;
                    WorkingSet ws = WorkingSet.Instance;
                    switch (pref.PrefKey)
                    {
                        case "WelvoTec_Optimize": ws.OptimizeAction = Read(data, ws.OptimizeAction); break;
                        case "WelvoTec_ConvertToPdf": ws.ConvertToPdfAction = Read(data, ws.ConvertToPdfAction); break;
                        case "WelvoTec_PdfA": ws.PdfAAction = Read(data, ws.PdfAAction); break;
                        case "WelvoTec_Extract": ws.ExtractAction = Read(data, ws.ExtractAction); break;
                        case "WelvoTec_Image": ws.ImageAction = Read(data, ws.ImageAction); break;
                        case "WelvoTec_Stamp": ws.StampAction = Read(data, ws.StampAction); break;
                        case "WelvoTec_SplitByBarcode": ws.SplitByBarcodeAction = Read(data, ws.SplitByBarcodeAction); break;
                        case "WelvoTec_SwissQRBill": ws.SwissQrCreatorAction = Read(data, ws.SwissQrCreatorAction); break;
                        case "WelvoTec_KeepFile": ws.KeepOriginalFile = bool.TryParse(data, out bool keep) && keep; break;
                        case "WelvoTec_TopMenu":
                            foreach (string name in Read(data, new List<string>()))
                                if (Enum.TryParse(name, out ValbetraActionActionType actionType))
                                    ShowHideTopMenu(actionType, true, false);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"LoadUserPreferences Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec MainForm LoadUserPreferences Exception  {ex.Message}");
            }
        }

        private static T Read<T>(string json, T current) where T : class
            => JsonConvert.DeserializeObject<T>(json) ?? current;

        /// <summary>
        /// Fills the backstage pages: the app settings (ProfileControl, whose GoRefresh rebuilds the
        /// window), the job configuration and one settings control per action. The user's apps
        /// and this machine's id are read first, since those pages show and use them.
        /// </summary>
        internal void InitBackStageView()
        {
            try
            {
                appList = WelvoTec.Valbetra.Instance.UserClient.GetAppsAsync().GetAwaiter().GetResult();
                MachineId = MachineIdentity.GetMachineId();

                ProfileControl profileControl = new ProfileControl();
                profileControl.GoRefresh += mainform_refresh;
                SetPageControl(radPageViewAppSettings, profileControl);
                SetPageControl(radPageViewJobConfig, jobControl = new JobControl());
                SetPageControl(radPageViewOptimize, advOptimizeControl = new AdvOptimizeControl(null));
                SetPageControl(radPageViewConvertToPdf, advConvertToPdfControl = new AdvConvertToPdfControl(null));
                SetPageControl(radPageViewPdfA, advPdfAControl = new AdvPdfAControl(null));
                SetPageControl(radPageViewStamp, advStampControl = new AdvStampControl(null));
                SetPageControl(radPageViewOcr, advOcrDocumentControl = new AdvOcrDocumentControl());
                SetPageControl(radPageViewImage, advImageControl = new AdvImageControl(null));
                SetPageControl(radPageViewExtract, advExtractControl = new AdvExtractControl(null));
                SetPageControl(radPageViewSplit, advSplitControl = new AdvSplitControl(null));
                SetPageControl(radPageViewBarcode, advBarCodeControl = new AdvBarCodeControl(null));
                SetPageControl(radPageViewSwissQRBill, advSwissQRBillControl = new AdvSwissQRBillControl(null));
                SetPageControl(radPageViewSplitByBarcode, advSplitByBarcodeControl = new AdvSplitByBarcodeControl(null));
                SetPageControl(radPageViewJobFlow, advJobFlowsControl = new AdvJobFlowsControl(null));
            }
            catch (Exception ex)
            {
                _logger.Error($"InitBackStageView Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec MainForm InitBackStageView Exception  {ex.Message}");
            }
        }

        /// <summary>A refresh builds the controls anew, so the page's old one is disposed.</summary>
        private static void SetPageControl(RadPageViewPage page, Control control)
        {
            while (page.Controls.Count > 0)
                page.Controls[0].Dispose();
            page.Controls.Add(control);
        }

        /// <summary>
        /// Runs the action given at start (the Explorer menu's switch) on the files given at start:
        /// they become rows as dropped files do, and the action runs on them as from its tab. The
        /// menu says createimage, ocr and split where the tabs run image, convertfrompdf and Split;
        /// with no switch, UploadFile's default, optimize, runs.
        /// </summary>
        internal void LoadDocument(string actionName, List<string> filePaths)
        {
            if (filePaths == null || filePaths.Count == 0)
                return;
            string option = actionName == "createimage" ? "image" : actionName == "ocr" ? "convertfrompdf" : actionName == "split" ? "Split" : string.IsNullOrEmpty(actionName) ? "optimize" : actionName;
            List<PdfFile> files = filePaths.Select(p => new PdfFile { JobId = WorkingSet.Instance.CurrentJobId, DocumentId = Guid.NewGuid(), FullPath = p, Name = System.IO.Path.GetFileName(p), Status = "" }).ToList();
            UpdateData(files, true, null);
            RunRows(ddFiles.Where(r => files.Any(f => f.DocumentId == r.DocumentId)).ToList(), option);
        }

        /// <summary>Tells the user which files were refused for the last action, and why.</summary>
        private void raiseMessages()
        {
            if (inValidFiles.Count == 0)
                return;
            string text = "These files were not processed:" + Environment.NewLine;
            foreach (InValidFile file in inValidFiles)
                text += Environment.NewLine + System.IO.Path.GetFileName(file.fileName) + ": "
                    + (file.errorType == InValidFileType.InValidPdf ? "not a PDF file" : "this document type is not supported");
            RadMessageBox.Show(this, text, "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        /// <summary>
        /// A settings tab opens as selected. An action tab is not selected: it runs its action on
        /// the rows selected in the grid, and shows dark red while they run (RunActions resets it).
        /// </summary>
        private void radRibbonBar1_CommandTabSelecting(object sender, CommandTabSelectingEventArgs args)
        {
            currentTab = args.NewCommandTab;
            string action;
            switch (currentTab?.Name)
            {
                case "ribbonTabOptimize": action = "optimize"; break;
                case "ribbonTabConvertToPdf": action = "converttopdf"; break;
                case "ribbonTabPdfA": action = "pdfa"; break;
                case "ribbonTabStamp": action = "stamp"; break;
                case "ribbonTabOcrDocument": action = "convertfrompdf"; break;
                case "ribbonTabCreateImage": action = "image"; break;
                case "ribbonTabExtract": action = "extract"; break;
                case "ribbonTabSplit": action = "Split"; break;
                case "ribbonTabBarCode": action = "readbarcode"; break;
                case "ribbonTabSwissQRBill": action = "swissqrcode"; break;
                case "ribbonTabSplitByBarcode": action = "SplitByBarcode"; break;
                case "ribbonTabJobFlow": action = "jobflow"; break;
                default: return;
            }
            args.Cancel = true;
            RunSelectedRows(action);
        }

        /// <summary>
        /// Each selected row's file goes through UploadFile, which lists the run under the row and
        /// starts it. Split results replace the row's children, so a split goes to RunActions with
        /// the row as the parent, as its Split branch expects.
        /// </summary>
        private void RunSelectedRows(string action)
        {
            try
            {
                inValidFiles.Clear();
                if (radGridView1.RowCount == 0)
                {
                    RadMessageBox.Show(this, "Please drag && drop files.");
                    return;
                }
                VirtualGridViewInfo view = radGridView1.Selection.SelectedRegion.ViewInfo;
                List<PdfFile> rows = new List<PdfFile>();
                if (view != null && view.HierarchyLevel == 0)
                {
                    for (int i = 0; i < ddFiles.Count; i++)
                        if (radGridView1.Selection.RowContainsSelection(i, view))
                            rows.Add(ddFiles[i]);
                }
                else if (view != null && view.ParentRowIndex > -1 && ddFiles[view.ParentRowIndex].InnerFiles != null)
                {
                    List<PdfFile> children = ddFiles[view.ParentRowIndex].InnerFiles;
                    for (int j = 0; j < children.Count; j++)
                        if (radGridView1.Selection.RowContainsSelection(j, view))
                            rows.Add(children[j]);
                }
                if (rows.Count == 0)
                {
                    RadMessageBox.Show(this, "Please select files for action");
                    return;
                }
                RunRows(rows, action);
            }
            catch (Exception ex)
            {
                _logger.Error($"RunSelectedRows Exception  -> {ex}");
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, $"WelvoTec MainForm RunSelectedRows Exception  {ex.Message}");
            }
        }

        private void RunRows(List<PdfFile> rows, string action)
        {
            foreach (PdfFile row in rows.Where(r => IsProcessAllowable(r.FullPath, action)))
            {
                IsProcessing = true;
                currentTab.BackColor = Color.DarkRed;
                if (action == "Split" || action == "SplitByBarcode")
                    RunActions(new List<PdfFile> { new PdfFile { JobId = WorkingSet.Instance.CurrentJobId, DocumentId = Guid.NewGuid(), FullPath = row.FullPath, Name = row.Name, Size = row.Size } }, action, row);
                else
                    UploadFile(row.FullPath, new List<string> { action }, row);
            }
            raiseMessages();
            inValidFiles.Clear();
        }

        /// <summary>The ribbon is minimised, so a settings tab's group opens in this popup.</summary>
        private void radRibbonBar1_PopupOpened(object sender, EventArgs e)
        {
            IsPopupOpened = true;
        }
    }
}
