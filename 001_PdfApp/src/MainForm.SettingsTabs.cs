using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace PdfApp
{
    partial class MainForm
    {
        /// <summary>
        /// Supplies cell values to the virtual grid on demand. Master rows read ddFiles, and child
        /// rows read the parent row's InnerFiles.
        /// </summary>
        private void radGridView1_CellValueNeeded(object sender,
             VirtualGridCellValueNeededEventArgs e)
        {
            // Negative column indexes get no value.
            if (e.ColumnIndex < 0)
                return;
            // RowIndex -1 is the header row. Columns 0 to 4 are titled Name, Action, Status, Page
            // Count and Size, and any higher column index is titled InnerFiles. Data rows get no
            // value in those higher columns.
            if(e.RowIndex == -1)
            {
                if (e.ColumnIndex == 0)
                    e.Value = "Name";
                else if (e.ColumnIndex == 1)
                    e.Value = "Action";
                else if (e.ColumnIndex == 2)
                    e.Value = "Status";
                else  if (e.ColumnIndex == 3)
                    e.Value = "Page Count";
                else if (e.ColumnIndex == 4)
                    e.Value = "Size";
                else 
                    e.Value = "InnerFiles";
            }
            else if (e.RowIndex > -1)
            {
                // Master rows index ddFiles by RowIndex, so RowCount has to stay equal to
                // ddFiles.Count, as LoadOriginalFilesToVirtualGrid sets it. A RowIndex past the
                // end of the list throws.
                if (e.ViewInfo == this.radGridView1.MasterViewInfo)
                {
                    if (e.ColumnIndex == 0)
                        e.Value = ddFiles[e.RowIndex].Name;
                    else if (e.ColumnIndex == 1)
                        e.Value = ddFiles[e.RowIndex].Action;
                    else if (e.ColumnIndex == 2)
                        e.Value = ddFiles[e.RowIndex].Status;
                    else if (e.ColumnIndex == 3)
                        e.Value = ddFiles[e.RowIndex].PageNrStr;
                    else if (e.ColumnIndex == 4)
                        e.Value = ddFiles[e.RowIndex].SizeStr;
                }
                else if (e.ViewInfo.ParentRowIndex > -1 && e.RowIndex < ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles.Count)
                {
                    // Child rows are filled only while the parent row index is set and RowIndex is
                    // within that parent's InnerFiles. Rows beyond that count stay empty instead
                    // of throwing.
                    if (e.ColumnIndex == 0)
                        e.Value = ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].Name;
                    else if (e.ColumnIndex == 1)
                    {
                        // An inner file whose action is ConvertFromPdf is shown with the action
                        // Ocr. Every other action, null included, is shown as stored. Master rows
                        // show the stored action without this renaming.
                        if(ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].Action != null && ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].Action == "ConvertFromPdf")
                            e.Value = "Ocr";
                        else
                            e.Value = ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].Action;
                    }
                    else if (e.ColumnIndex == 2)
                        e.Value = ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].Status;
                    else if (e.ColumnIndex == 3)
                        e.Value = ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].PageNrStr;
                    else if (e.ColumnIndex == 4)
                        e.Value = ddFiles[e.ViewInfo.ParentRowIndex].InnerFiles[e.RowIndex].SizeStr;
                }
            }
        }

        /// <summary>
        /// Sizes the virtual grid to ddFiles, and radGridView1_CellValueNeeded supplies the values.
        /// Column 0, the name, is 400 wide and every other column 100, so with six columns the grid
        /// is 400 + 5 × 100 = 900 wide.
        /// </summary>
        private void LoadOriginalFilesToVirtualGrid()
        {
            radGridView1.RowCount = ddFiles.Count;
            radGridView1.TableElement.ColumnWidth = 100;
            radGridView1.TableElement.SetColumnWidth(0, 400);
            radGridView1.TableElement.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Unbinds the grid, then removes its rows and columns, which leaves it empty and without
        /// columns.
        /// </summary>
        private void ResetGrids(RadGridView grid)
        {
            grid.DataSource = null;
            grid.Rows.Clear();
            grid.Columns.Clear();
        }
        /// <summary>
        /// Show makes the form visible again, and the Normal state undoes a minimize.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Show();
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
        }
        /// <summary>
        /// On minimize the form stops being topmost and the tray icon appears, so a double-click on
        /// the icon can restore it. Other resizes change nothing here.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.TopMost = false;
                notifyIcon1.Visible = true;
            }
        }


        /// <summary>
        /// Only the right button opens the tray menu, and it opens at the current cursor position.
        /// </summary>
        private void notifyIcon1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Show your context menu
                this.iconContextMenu.Show(System.Windows.Forms.Control.MousePosition);
            }
        }

 

        /// <summary>
        /// Passes only a status and a document id on to UpdateDdFile, and no other field of the
        /// file is set. A null or empty DocumentId is sent as Guid.Empty. A string that is not a
        /// GUID makes new Guid throw FormatException, which is not caught here.
        /// </summary>
        public void UpdateDocStatus(WelvoTec.Document doc)
        {
            Model.PdfFile file = new Model.PdfFile()
            {
                Status = doc.DocStatus
            };
            if (string.IsNullOrEmpty(doc.DocumentId))
            {
                file.DocumentId = Guid.Empty;
            }
            else
            {
                file.DocumentId = new Guid(doc.DocumentId);
            }
            UpdateDdFile(file, null);

        }

        /// <summary>
        /// The settings button shows the profile page.
        /// </summary>
        private void radButtonSettings_Click(object sender, EventArgs e)
        {
            setMainControl("profile");
        }
        /// <summary>
        /// Replaces whatever page is shown. Both panels are cleared and control is reset first, so
        /// the mouse enter and leave handlers never resize a page that has been removed. ToLower
        /// makes the type case-insensitive, and an unknown type leaves both panels empty and
        /// control null.
        /// </summary>
        public void setMainControl(string controlType)
        {
            innerPanel.Controls.Clear();
            radPanelSplash.Controls.Clear();
            control = null;
            switch (controlType.ToLower())
            {
                case "profile":
                    AuthenticateControl authenticateControl = new AuthenticateControl();
                    radPanelSplash.Controls.Add  (authenticateControl);
                    // The panel was just cleared, so Controls[0] is the page added on the line
                    // above.
                    radPanelSplash.Controls[0].Location = new System.Drawing.Point(125, 50);
                    authenticateControl.GoRefresh += mainform_authenticaterefresh;
                    control = authenticateControl;

                    // While this page is shown, the status strip is disabled and the backstage
                    // view hidden.
                    radStatusStrip1.Enabled = false;
                    backstageViewSettings.Hide();
                    break;
                case "network":
                    NetworkControl networkControl = new NetworkControl();
                    radPanelSplash.Controls.Add(networkControl);
                    radPanelSplash.Controls[0].Location = new System.Drawing.Point(0, 0);
                    networkControl.GoRefresh += mainform_NetworkRefresh;
                    control = networkControl;
                    // The network page also turns off the sizing grip of the status strip.
                    radStatusStrip1.SizingGrip = false;
                    radStatusStrip1.Enabled = false;
                    backstageViewSettings.Hide();
                    break;
            }
        }
        /// <summary>
        /// Entering the main panel sets the shown page to initControlSize, and leaving it sets
        /// controlSize. With no page shown, both handlers do nothing.
        /// </summary>
        private void panelMain_MouseEnter(object sender, EventArgs e)
        {
            if(control != null)
            {
                control.Size = initControlSize;
            }
        }
        private void panelMain_MouseLeave(object sender, EventArgs e)
        {
            if(control != null)
            {
                control.Size = controlSize;
            }
        }
 
        private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.V)
            {
                // Check for From where it is copied
                if (System.Windows.Forms.Clipboard.ContainsFileDropList())
                {
                    // Retrieve the files from the Clipboard, that were copied from Windows
                    System.Collections.Specialized.StringCollection fileDropList = System.Windows.Forms.Clipboard.GetFileDropList();
                    // Each pasted file gets a new DocumentId and the current job. When every entry
                    // is a folder, an empty list is still passed on.
                    System.Collections.Generic.List<Model.PdfFile> ddFilesPaste = new System.Collections.Generic.List<Model.PdfFile>();
                    foreach (string filePath in fileDropList)
                    {
                        // A copied folder is no file and is left out, as in the drop handler.
                        if (System.IO.Directory.Exists(filePath))
                            continue;
                        Model.PdfFile f = new Model.PdfFile()
                        {
                            JobId = WorkingSet.Instance.CurrentJobId,
                            DocumentId = Guid.NewGuid(),
                            FullPath = filePath,
                            Name = System.IO.Path.GetFileName(filePath),
                            Size = (int)new System.IO.FileInfo(filePath).Length
                        };
                        ddFilesPaste.Add(f);
                    }
                    UpdateData(ddFilesPaste, false, null);
                }
            }
        }
        private void toolStripOptimize_Click(object sender, EventArgs e)
        {
        }

        private void OptionPanel_Expanded(object sender, EventArgs e)
        {
            
        }

        private void innerPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }




        /// <summary>
        /// Removes every tab highlight and puts the grid back in place of a profile or intro page.
        /// It refreshes the action values only when the actions tab is both visible and selected,
        /// and then opens the backstage view.
        /// </summary>
        private void radRibbonBar1_Click(object sender, EventArgs e)
        {
            ribbonTab_ResetBack();
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
            }
            if (backstageTabActions.Visibility == Telerik.WinControls.ElementVisibility.Visible &&  radRibbonBarBackstageView1.SelectedItem == backstageTabActions)
            {
                SetControlValues();
            }
            radRibbonBar1.BackstageControl.Show();
        }
        /// <summary>
        /// Highlights the clicked tab in dark red and sets every other tab to transparent. The
        /// sender has to be a RibbonTab or the cast throws, and tabs are told apart by Name.
        /// </summary>
        private void ribbonTab_SetBackColor(object sender)
        {
            RibbonTab myClickedTab = (RibbonTab)sender;
            foreach (RibbonTab t in radRibbonBar1.CommandTabs)
            {
                if (t.Name != myClickedTab.Name) {
                    t.BackColor = System.Drawing.Color.Transparent;
                }
            }
            myClickedTab.BackColor = System.Drawing.Color.DarkRed;

        }

        /// <summary>
        /// All settings tab handlers follow this order. InitValues loads the control's values, the
        /// tab is highlighted, and a profile or intro page in innerPanel is swapped for the grid.
        /// The settings control is then inserted as the first child of the chunk's third element.
        /// The insert happens only while that first child is not a host of a control with the
        /// expected Name, so repeated clicks do not add a second host. The chunk needs at least
        /// three children or Children[2] throws. When innerPanel is empty, the control is not
        /// hosted at all.
        /// </summary>
        private void ribbonTabOptimize_Click(object sender, EventArgs e)
        {
            optimizeControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                // The Name compared here must be the Name the settings control carries, or a new
                // host item is inserted on every click.
                if (radRibbonBarChunkOptimize.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkOptimize.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "OptimizeControl") {
                    radRibbonBarChunkOptimize.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(optimizeControl));
                    // Padding and border are set only when the host is first inserted.
                    radRibbonBarChunkOptimize.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkOptimize.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the convert to PDF settings.
        /// </summary>
        private void ConvertToPdf_Click(object sender, EventArgs e)
        {
            convertToPdfControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkConvertToPdf.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkConvertToPdf.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "ConvertToPdfControl")
                {
                    radRibbonBarChunkConvertToPdf.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(convertToPdfControl));
                    radRibbonBarChunkConvertToPdf.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkConvertToPdf.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the PDF/A settings.
        /// </summary>
        private void PdfA_Click(object sender, EventArgs e)
        {
            pdfAControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkPdfA.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkPdfA.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "PdfAControl")
                {
                    radRibbonBarChunkPdfA.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(pdfAControl));
                    radRibbonBarChunkPdfA.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkPdfA.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        private void ribbonTabDummy_Click(object sender, EventArgs e)
        {
            RibbonTab myClickedTab = (RibbonTab)sender;
            if (myClickedTab.IsSelected)
            {
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the stamp settings.
        /// </summary>
        private void ribbonTabStampSettings_Click(object sender, EventArgs e)
        {
            stampControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkStampSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkStampSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "StampControl")
                {
                    radRibbonBarChunkStampSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(stampControl));
                    radRibbonBarChunkStampSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkStampSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the job flow settings.
        /// </summary>
        private void ribbonTabJobFlowSettings_Click(object sender, EventArgs e)
        {
            jobFlowsControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                // The designer of JobFlowsControl names it JobFlowsControl, which is the Name this
                // test looks for.
                if (radRibbonBarChunkJobFlowSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkJobFlowSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "JobFlowsControl")
                {
                    radRibbonBarChunkJobFlowSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(jobFlowsControl));
                    radRibbonBarChunkJobFlowSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkJobFlowSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the image settings.
        /// </summary>
        private void ribbonTabCreateImageSettings_Click(object sender, EventArgs e)
        {
            imageControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkCreateImageSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkCreateImageSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "ImageControl")
                {
                    radRibbonBarChunkCreateImageSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(imageControl));
                    radRibbonBarChunkCreateImageSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkCreateImageSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the OCR document settings.
        /// </summary>
        private void ribbonTabOcrDocumentSettings_Click(object sender, EventArgs e)
        {
            ocrDocumentControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                // The designer of OcrDocumentControl names it OcrDocumentControl, which is the
                // Name this test looks for.
                if (radRibbonBarChunkOcrDocumentSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkOcrDocumentSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "OcrDocumentControl")
                {
                    radRibbonBarChunkOcrDocumentSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(ocrDocumentControl));
                    radRibbonBarChunkOcrDocumentSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkOcrDocumentSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the extract settings.
        /// </summary>
        private void ribbonTabExtractSettings_Click(object sender, EventArgs e)
        {
            extractControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkExtractSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkExtractSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "ExtractControl")
                {
                    radRibbonBarChunkExtractSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(extractControl));
                    radRibbonBarChunkExtractSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkExtractSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }

        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the split settings.
        /// </summary>
        private void ribbonTabSplitSettings_Click(object sender, EventArgs e)
        {
            splitControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkSplitSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkSplitSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "SplitControl")
                {
                    radRibbonBarChunkSplitSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(splitControl));
                    radRibbonBarChunkSplitSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkSplitSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the barcode settings.
        /// </summary>
        private void ribbonTabBarCodeSettings_Click(object sender, EventArgs e)
        {
            barcodeControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkBarCodeSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkBarCodeSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "BarCodeControl")
                {
                    radRibbonBarChunkBarCodeSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(barcodeControl));
                    radRibbonBarChunkBarCodeSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkBarCodeSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        private void ribbonTabSwissQRBillSettings_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same steps as ribbonTabOptimize_Click, for the split by barcode settings.
        /// </summary>
        private void ribbonTabSplitByBarcodeSettings_Click(object sender, EventArgs e)
        {
            splitByBarcodeControl.InitValues();
            ribbonTab_SetBackColor(sender);
            if (innerPanel.Controls.Count > 0)
            {
                var c = innerPanel.Controls[0];
                if (c.Name == "ProfileControl" || c.Name == "IntroControl")
                {
                    innerPanel.Controls.Clear();
                    innerPanel.Controls.Add(this.radGridView1);
                }
                if (radRibbonBarChunkSplitByBarcodeSettings.Children[2].Children.Count <= 0
                    || (radRibbonBarChunkSplitByBarcodeSettings.Children[2].Children[0] as Telerik.WinControls.RadHostItem)?.HostedControl?.Name != "SplitByBarcodeControl")
                {
                    radRibbonBarChunkSplitByBarcodeSettings.GetChildAt(2).Children.Insert(0, new Telerik.WinControls.RadHostItem(splitByBarcodeControl));
                    radRibbonBarChunkSplitByBarcodeSettings.GetChildAt(2).Padding = new System.Windows.Forms.Padding(5);
                    radRibbonBarChunkSplitByBarcodeSettings.GetChildAt(2).BorderThickness = new System.Windows.Forms.Padding(0);
                }
            }
        }

        /// <summary>
        /// The tray icon is hidden before it is disposed, so it does not stay in the notification
        /// area after the form closes.
        /// </summary>
        private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            notifyIcon1.Visible = false;
            notifyIcon1.Dispose();
        }
    }
}
