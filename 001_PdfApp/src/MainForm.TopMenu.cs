/*
 * Implements part of the main form: opening files picked in the grid, rebuilding the window after
 * profile, network or sign-in changes, backstage tab colours, starting an update, stopping a
 * service, and adding or removing ribbon tabs for each action type. Grid rows map by index onto
 * the ddFiles list, and child rows map onto each entry's InnerFiles. RefreshWindow reloads data
 * first, then hides the form and uses a one-shot timer to rebuild the panels and show it again.
 * ShowHideTopMenu keeps the shared menus list in step with the ribbon's command tabs and can store
 * that list as a JSON user preference. The hover, leave and selection handlers share the
 * darkRedColor and darkGreyColor fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using Newtonsoft.Json;
using WelvoTec;
using PdfApp.Model;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.ServiceProcess;
using Telerik.WinControls.Elements;
using log4net;
using Microsoft.Win32;
using System.Runtime;
using System.Net.Http;

namespace PdfApp
{
    public partial class MainForm : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Collects full paths for the selected rows and opens each one. A selection in the
        /// top-level view maps rowIndex straight onto ddFiles. A selection in a child view maps
        /// onto the InnerFiles of that view's parent row. If neither finds a path, the current row
        /// of a child view is used as a fallback. The user gets a prompt when the grid is empty or
        /// when no row matched.
        /// </summary>
        private void radGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var gridSelection = this.radGridView1.Selection;
            var actualFileList = new List<string>();
            // An empty grid skips all selection handling and asks the user to drop files instead.
            if (radGridView1.RowCount > 0)
            {
                // This flag only drives the "select files" prompt. It is set when a row matched,
                // which is tracked apart from whether any path was collected.
                bool rowSelected = false;
                // The loop bound is the row count of the selected region's own view. For a child
                // view this is the child row count, not radGridView1.RowCount.
                for (int rowIndex = 0; rowIndex < gridSelection.SelectedRegion.ViewInfo.RowCount; ++rowIndex)
                {
                    // RowContainsSelection is checked against the selected region's view, over
                    // that view's rows. At level 0, rowIndex lines up one-to-one with ddFiles.
                    if (gridSelection.RowContainsSelection(rowIndex, gridSelection.SelectedRegion.ViewInfo))
                    {
                        rowSelected = true;
                        if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel == 0)
                        {
                            actualFileList.Add(ddFiles[rowIndex].FullPath);
                        }
                        else if (gridSelection.SelectedRegion.ViewInfo.HierarchyLevel > 0 && gridSelection.SelectedRegion.ViewInfo.ParentRowIndex > -1)
                        {
                            // This reassigns the outer loop variable to the parent index. The
                            // break below ends the outer loop, so the scan does not resume from it.
                            rowIndex = gridSelection.SelectedRegion.ViewInfo.ParentRowIndex;
                            // The child indexes are tested against the same child view info.
                            // Example: the selection is in the child view of parent row 2, and
                            // children 0 and 1 are selected. The first matching rowIndex triggers
                            // this branch, rowIndex becomes 2, and InnerFiles[0] and InnerFiles[1]
                            // of ddFiles[2] are added.
                            for (int childRowIndex = 0; childRowIndex < ddFiles[rowIndex].InnerFiles.Count; ++childRowIndex)
                            {
                                if (gridSelection.RowContainsSelection(childRowIndex, gridSelection.SelectedRegion.ViewInfo))
                                {
                                    actualFileList.Add(ddFiles[rowIndex].InnerFiles[childRowIndex].FullPath);
                                }
                            }
                            // Only one parent's children are gathered per double-click, because
                            // the first match in a child view ends the scan.
                            break;
                        }
                    }
                }

                // The fallback needs three things: nothing collected so far, a current row index
                // above 0, and a current view that has a parent row. Example: ParentRowIndex 1 and
                // CurrentRowIndex 2 add ddFiles[1].InnerFiles[2], as long as that entry has at
                // least 3 inner files.
                if (actualFileList.Count < 1 && gridSelection.CurrentRowIndex > 0 && gridSelection.CurrentViewInfo != null && gridSelection.CurrentViewInfo.ParentRowIndex > -1)
                {
                    // The null check and the count check keep the InnerFiles index inside the list
                    // before it is read.
                    if (this.ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles != null && this.ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles.Count > gridSelection.CurrentRowIndex)
                    {
                        rowSelected = true;
                        actualFileList.Add(this.ddFiles[gridSelection.CurrentViewInfo.ParentRowIndex].InnerFiles[gridSelection.CurrentRowIndex].FullPath);
                    }
                }
                // Each path is opened separately.
                foreach (var filePath in actualFileList)
                {
                    // The files open one by one, in the order they were collected.
                    Helper.OpenAnyDoc(filePath, false);
                }
                // The prompt runs after any opening. It appears only when neither the scan nor the
                // fallback matched a row.
                if (!rowSelected)
                    RadMessageBox.Show(this, "Please select files for action");
            }
            else
            {
                RadMessageBox.Show(this, "Please drag && drop files.");
            }
        }

        /// <summary>
        /// This handler, the network handler and the profile handler below all lead to the same
        /// full window rebuild.
        /// </summary>
        private void mainform_authenticaterefresh(AuthenticateControl sender, EventArgs e)
        {
            RefreshWindow();
        }

        private void mainform_NetworkRefresh(NetworkControl sender, EventArgs e)
        {
            RefreshWindow();
        }

        private void mainform_refresh(ProfileControl sender, EventArgs e)
        {
            RefreshWindow();
        }

        /// <summary>
        /// Data and menus are reloaded synchronously first, in this order. _tokenValidated is set
        /// only after those calls return, and before the update check runs. The form is then
        /// hidden. The visual rebuild is deferred to a Windows Forms timer tick, which runs on the
        /// UI thread after the current message is processed.
        /// </summary>
        private void RefreshWindow()
        {
            HideTopMenu();
            GetCustomerInfo();
            LoadUserPreferences(true);
            LoadSideMenu();
            ApiUsageUpdator();
            InitBackStageView();
            _tokenValidated = true;
            // The false argument is passed straight to CheckUpdateAvailable. Its effect is defined
            // there.
            CheckUpdateAvailable(false);
            Visible = false;
            // A new timer is created on each call. An interval of 1 ms only defers the work to the
            // next tick.
            var refreshTimer = new System.Windows.Forms.Timer() { Interval = 1 };
            refreshTimer.Tick += (s, e) =>
            {
                // Stopping the timer first makes the tick body run exactly once.
                refreshTimer.Stop();
                // The backstage popup is opened and then closed at once, before the ribbon is made
                // visible.
                radRibbonBar1.BackstageControl.ShowPopup(radRibbonBar1.RibbonBarElement);
                radRibbonBar1.BackstageControl.HidePopup();
                radRibbonBar1.Visible = true;
                // Clearing innerPanel before re-adding radGridView1 leaves the grid as the panel's
                // only control.
                innerPanel.Controls.Clear();
                innerPanel.Controls.Add(radGridView1);
                radPanelMain.Visible = true;
                // The splash panel is swapped for the main panel, and the status strip is enabled,
                // before the form is shown again.
                radPanelSplash.Visible = false;
                radStatusStrip1.Enabled = true;
                this.Visible = true;
            };
            refreshTimer.Start();
        }

        /// <summary>
        /// The hover/leave handlers below all follow one rule. Hover turns a backstage tab dark red.
        /// Leave turns it dark grey again unless that tab is the selected one, so the selected tab keeps
        /// its dark red highlight.
        /// </summary>
        private void backstageTabAppSettings_MouseLeave(object sender, EventArgs e)
        {
            // The AppSettings handlers act on backstageTabSettings, not on a control named after
            // the handler.
            if (!backstageTabSettings.Selected)
                backstageTabSettings.BackColor = darkGreyColor;
        }

        /// <summary>
        /// Hover sets dark red without checking the selection, so an already selected tab simply
        /// stays dark red.
        /// </summary>
        private void backstageTabAppSettings_MouseHover(object sender, EventArgs e)
        {
            backstageTabSettings.BackColor = darkRedColor;
        }
        private void backstageTabActions_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabActions.Selected)
                backstageTabActions.BackColor = darkGreyColor;
        }

        private void backstageTabActions_MouseHover(object sender, EventArgs e)
        {
            backstageTabActions.BackColor = darkRedColor;
        }

        private void backstageTabOptimize_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabOptimize.Selected)
                backstageTabOptimize.BackColor = darkGreyColor;
        }

        private void backstageTabOptimize_MouseHover(object sender, EventArgs e)
        {
            backstageTabOptimize.BackColor = darkRedColor;
        }

        private void backstageTabConvertToPDF_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabConvertToPDF.Selected)
                backstageTabConvertToPDF.BackColor = darkGreyColor;
        }

        private void backstageTabConvertToPDF_MouseHover(object sender, EventArgs e)
        {
            backstageTabConvertToPDF.BackColor = darkRedColor;
        }

        private void backstageTabPdfA_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabPdfA.Selected)
                backstageTabPdfA.BackColor = darkGreyColor;
        }

        private void backstageTabPdfA_MouseHover(object sender, EventArgs e)
        {
            backstageTabPdfA.BackColor = darkRedColor;
        }

        private void backstageTabStamp_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabStamp.Selected)
                backstageTabStamp.BackColor = darkGreyColor;
        }

        private void backstageTabStamp_MouseHover(object sender, EventArgs e)
        {
            backstageTabStamp.BackColor = darkRedColor;
        }

        private void backstageTabOcr_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabOcr.Selected)
                backstageTabOcr.BackColor = darkGreyColor;
        }

        private void backstageTabOcr_MouseHover(object sender, EventArgs e)
        {
            backstageTabOcr.BackColor = darkRedColor;
        }

        private void backstageTabImage_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabImage.Selected)
                backstageTabImage.BackColor = darkGreyColor;
        }

        private void backstageTabImage_MouseHover(object sender, EventArgs e)
        {
            backstageTabImage.BackColor = darkRedColor;
        }

        private void backstageTabExtract_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabExtract.Selected)
                backstageTabExtract.BackColor = darkGreyColor;
        }

        private void backstageTabExtract_MouseHover(object sender, EventArgs e)
        {
            backstageTabExtract.BackColor = darkRedColor;
        }

        private void backstageTabSplit_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabSplit.Selected)
                backstageTabSplit.BackColor = darkGreyColor;
        }

        private void backstageTabSplit_MouseHover(object sender, EventArgs e)
        {
            backstageTabSplit.BackColor = darkRedColor;
        }

        private void backstageTabBarcode_MouseLeave(object sender, EventArgs e)
        {
            if (!backstageTabBarcode.Selected)
                backstageTabBarcode.BackColor = darkGreyColor;
        }

        private void backstageTabBarcode_MouseHover(object sender, EventArgs e)
        {
            backstageTabBarcode.BackColor = darkRedColor;
        }

        /// <summary>
        /// The update only starts when the label text contains the exact, case-sensitive phrase
        /// "update available". Clicks at any other time do nothing.
        /// </summary>
        private void rlUpdatesAvailble_Click(object sender, EventArgs e)
        {
            if (rlUpdatesAvailble.Text.Contains("update available"))
            {
                // In AutoUpdater.NET, Mandatory set to true makes the update non-optional.
                // Mode.Normal keeps the library's usual dialog flow. The update feed is read from
                // updateXmlPath.
                AutoUpdater.Mandatory = true;
                AutoUpdater.UpdateMode = Mode.Normal;
                AutoUpdater.Start(updateXmlPath);
            }
        }

        /// <summary>
        /// Stops the ValbetraService Windows service through sc.exe. The "runas" verb asks for
        /// elevation. WaitForExit blocks the calling thread, which is the UI thread if this is
        /// called from a handler.
        /// </summary>
        private void StopService()
        {
            Process cmd = new Process();
            cmd.StartInfo.FileName = "sc.exe ";
            cmd.StartInfo.Arguments = "stop ValbetraService";
            // With CreateNoWindow false, the sc.exe console window may be visible while it runs.
            cmd.StartInfo.CreateNoWindow = false;
            cmd.StartInfo.Verb = "runas";
            cmd.Start();
            // The exit code of sc.exe is not read, so the caller cannot tell whether the stop
            // succeeded.
            cmd.WaitForExit();
        }
        /// <summary>
        /// Only the Settings and Actions tabs are recoloured here. Picking any other backstage tab
        /// leaves these two as they were, and that tab keeps whatever colour its own hover and
        /// leave handlers set.
        /// </summary>
        private void RadRibbonBarBackstageView1_SelectedItemChanged(object sender, Telerik.WinControls.UI.BackstageItemChangeEventArgs e)
        {
            if (radRibbonBarBackstageView1.SelectedItem == backstageTabSettings)
            {
                backstageTabSettings.BackColor = darkRedColor;
                backstageTabActions.BackColor = darkGreyColor;
            }
            else if (radRibbonBarBackstageView1.SelectedItem == backstageTabActions)
            {
                backstageTabSettings.BackColor = darkGreyColor;
                backstageTabActions.BackColor = darkRedColor;
            }
        }

        /// <summary>
        /// Adds or removes the pair of ribbon tabs for one action type, an action tab and its
        /// settings tab, and keeps the menus list in step with them. When save is true, it stores
        /// menus as JSON under "WelvoTec_TopMenu". It returns false only when the tab limit
        /// blocks an add. Otherwise it returns true, even if an exception was swallowed.
        /// </summary>
        internal bool ShowHideTopMenu(ValbetraActionActionType actionType, bool show, bool save = true)
        {
            try
            {
                // The limit applies only when adding with save set to true. A call with save false
                // can add tabs past the limit. The single & means all three operands are
                // evaluated. Count > 18 blocks the add once 19 or more tabs exist, and each add
                // inserts two tabs. Example: with 19 tabs, a show-and-save call shows the message
                // and returns false, and nothing changes.
                if (this.radRibbonBar1.CommandTabs.Count > 18 & show & save)
                {
                    RadMessageBox.Show(this, "You have added maximum allowed menu's.",
                    "Valbetra", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return false;
                }
                // The CommandTabSelecting handler is detached while tabs are inserted, removed and
                // deselected, so it does not run for these changes. It is attached again after the
                // switch. Removing before adding keeps it from being attached twice.
                this.radRibbonBar1.CommandTabSelecting -= new CommandTabSelectingEventHandler(this.radRibbonBar1_CommandTabSelecting);

                // The action tab goes in at Count-1 and its settings tab at Count, so both land
                // just before the last existing tab. Example: tabs [A, B, Z] give a count of 3.
                // The action tab goes in at index 2, giving [A, B, Act, Z]. The settings tab goes
                // in at index 3, giving [A, B, Act, Set, Z].
                int tabInsertIndex = this.radRibbonBar1.CommandTabs.Count;
                switch (actionType)
                {
                    // Each case follows one pattern. On show, it adds the enum name to menus,
                    // inserts the action and settings tabs, and clears their selection. On hide,
                    // it removes the name and both tabs. An action type without a case changes
                    // neither menus nor the ribbon.
                    case ValbetraActionActionType.Optimize:
                        if (show)
                        {
                            // The stored entry is the enum name, not the tab's name. Whatever
                            // reads "WelvoTec_TopMenu" back has to match these names.
                            menus.Add(ValbetraActionActionType.Optimize.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabOptimize);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabOptimizeSettings);
                            // Clearing IsSelected on both new tabs keeps the insert from switching
                            // the ribbon to them.
                            this.ribbonTabOptimize.IsSelected = false;
                            this.ribbonTabOptimizeSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.Optimize.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOptimize);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOptimizeSettings);
                            break;
                        }
                    case ValbetraActionActionType.ConvertToPdf:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.ConvertToPdf.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabConvertToPdf);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabConvertToPdfSettings);
                            this.ribbonTabConvertToPdf.IsSelected = false;
                            this.ribbonTabConvertToPdfSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.ConvertToPdf.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabConvertToPdf);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabConvertToPdfSettings);
                            break;
                        }
                    case ValbetraActionActionType.PdfA:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.PdfA.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabPdfA);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabPdfASettings);
                            this.ribbonTabPdfA.IsSelected = false;
                            this.ribbonTabPdfASettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.PdfA.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabPdfA);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabPdfASettings);
                            break;
                        }
                    case ValbetraActionActionType.Stamp:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.Stamp.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabStamp);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabStampSettings);
                            this.ribbonTabStamp.IsSelected = false;
                            this.ribbonTabStampSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.Stamp.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabStamp);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabStampSettings);
                            break;
                        }
                    // OcrAsync maps to the OcrDocument tab pair, so the stored name and the tab
                    // name differ.
                    case ValbetraActionActionType.OcrAsync:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.OcrAsync.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabOcrDocument);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabOcrDocumentSettings);
                            this.ribbonTabOcrDocument.IsSelected = false;
                            this.ribbonTabOcrDocumentSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.OcrAsync.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOcrDocument);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOcrDocumentSettings);
                            break;
                        }
                    // CreateImage maps to the ribbonTabCreateImage pair. Its backstage counterpart
                    // is backstageTabImage.
                    case ValbetraActionActionType.CreateImage:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.CreateImage.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabCreateImage);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabCreateImageSettings);
                            this.ribbonTabCreateImage.IsSelected = false;
                            this.ribbonTabCreateImageSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.CreateImage.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabCreateImage);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabCreateImageSettings);
                            break;
                        }
                    case ValbetraActionActionType.Extract:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.Extract.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabExtract);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabExtractSettings);
                            this.ribbonTabExtract.IsSelected = false;
                            this.ribbonTabExtractSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.Extract.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabExtract);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabExtractSettings);
                            break;
                        }
                    case ValbetraActionActionType.Split:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.Split.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabSplit);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabSplitSettings);
                            this.ribbonTabSplit.IsSelected = false;
                            this.ribbonTabSplitSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.Split.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplit);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplitSettings);
                            break;
                        }
                    // Barcode maps to the ribbonTabBarCode pair, which differs only in
                    // capitalisation.
                    case ValbetraActionActionType.Barcode:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.Barcode.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabBarCode);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabBarCodeSettings);
                            this.ribbonTabBarCode.IsSelected = false;
                            this.ribbonTabBarCodeSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.Barcode.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabBarCode);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabBarCodeSettings);
                            break;
                        }
                    case ValbetraActionActionType.SwissQRBill:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.SwissQRBill.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabSwissQRBill);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabSwissQRBillSettings);
                            this.ribbonTabSwissQRBill.IsSelected = false;
                            this.ribbonTabSwissQRBillSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.SwissQRBill.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSwissQRBill);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSwissQRBillSettings);
                            break;
                        }
                    case ValbetraActionActionType.SplitByBarcode:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.SplitByBarcode.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabSplitByBarcode);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabSplitByBarcodeSettings);
                            this.ribbonTabSplitByBarcode.IsSelected = false;
                            this.ribbonTabSplitByBarcodeSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.SplitByBarcode.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplitByBarcode);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplitByBarcodeSettings);
                            break;
                        }
                    // Workflow maps to the JobFlow tab pair, and "Workflow" is the name stored in
                    // menus.
                    case ValbetraActionActionType.Workflow:
                        if (show)
                        {
                            menus.Add(ValbetraActionActionType.Workflow.ToString());
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex - 1, this.ribbonTabJobFlow);
                            this.radRibbonBar1.CommandTabs.Insert(tabInsertIndex, this.ribbonTabJobFlowSettings);
                            this.ribbonTabJobFlow.IsSelected = false;
                            this.ribbonTabJobFlowSettings.IsSelected = false; break;
                        }
                        else
                        {
                            menus.Remove(ValbetraActionActionType.Workflow.ToString());
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabJobFlow);
                            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabJobFlowSettings);
                            break;
                        }
                }
                // The backstage popup is shown after every call that gets past the limit check,
                // whatever the action type or direction.
                this.radRibbonBar1.BackstageControl.ShowPopup(this.radRibbonBar1.RibbonBarElement);
                this.radRibbonBar1.CommandTabSelecting += new CommandTabSelectingEventHandler(this.radRibbonBar1_CommandTabSelecting);
                // The whole menus list is written on each save, not just the change. Example:
                // ["Optimize", "Split"] is stored as that JSON array. An empty list is stored as
                // the literal "[]".
                if (save)
                    Helper.SaveUserPref("WelvoTec_TopMenu", menus.Count > 0 ? JsonConvert.SerializeObject(menus) : "[]");

            }
            catch (Exception)
            {
                // Any exception is swallowed here. The action type's name is appended to menus
                // whether show was true or false, nothing is saved in this path, and the method
                // still returns true below.
                menus.Add(actionType.ToString());
            }
            // True is returned for every path except the tab-limit refusal, including hides and
            // swallowed exceptions.
            return true;
        }
    }
}
