using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace PdfApp
{
    /// <summary>
    /// The designer part of MainForm. The fields live in MainForm.cs and Dispose in MainForm.MenuPosition.cs.
    /// Controls that the code makes itself (the ribbon's action controls, the grid and tray menus,
    /// the backstage pages' controls) are not made here.
    /// </summary>
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.backgroundWorker1 = new BackgroundWorker();
            this.ddFileBindingSource = new BindingSource(this.components);
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.UpdateAlert = new RadDesktopAlert(this.components);
            this.materialBlueGreyTheme1 = new MaterialBlueGreyTheme();
            this.office2013DarkTheme = new Office2013DarkTheme();
            this.visualStudio2012DarkTheme = new VisualStudio2012DarkTheme();
            this.chamferedRectShape1 = new ChamferedRectShape();
            this.radContextMenu1 = new RadContextMenu(this.components);
            this.radMenuItem1 = new RadMenuItem("radMenuItem1");
            this.radMenuItem2 = new RadMenuItem("radMenuItem2");
            this.radMenuItem3 = new RadMenuItem("radMenuItem3");
            this.topMenuItem = new RadMenuItem("topMenuItem");
            this.radPanelSplash = new RadPanel();
            this.radPanelMain = new RadPanel();
            this.PanelTop = new RadPanel();
            this.PanelBottom = new RadPanel();
            this.innerPanel = new RadPanel();
            this.OptionPanel = new Panel();
            this.radGridView1 = new RadVirtualGrid();
            this.radStatusStrip1 = new RadStatusStrip();
            this.rLCopyRight = new RadLabelElement();
            this.rLUsage = new RadLabelElement();
            this.rlUpdatesAvailble = new RadLabelElement();
            this.helpLbl = new RadLabelElement();
            this.rLService = new RadLabelElement();
            this.rLServiceStatusButton = new RadLabelElement();
            this.rLServiceStatus = new RadLabelElement();
            this.rLVersion = new RadLabelElement();
            this.radButtonSettings = new RadButtonElement();
            this.radButtonElement = new RadButtonElement();
            this.radRibbonBar1 = new RadRibbonBar();
            this.ribbonTabOptimize = NewTab("ribbonTabOptimize", "Optimize");
            this.ribbonTabOptimizeSettings = NewTab("ribbonTabOptimizeSettings", SettingsTabText);
            this.ribbonTabConvertToPdf = NewTab("ribbonTabConvertToPdf", "Convert to PDF");
            this.ribbonTabConvertToPdfSettings = NewTab("ribbonTabConvertToPdfSettings", SettingsTabText);
            this.ribbonTabPdfA = NewTab("ribbonTabPdfA", "PDF/A");
            this.ribbonTabPdfASettings = NewTab("ribbonTabPdfASettings", SettingsTabText);
            this.ribbonTabStamp = NewTab("ribbonTabStamp", "Stamp");
            this.ribbonTabStampSettings = NewTab("ribbonTabStampSettings", SettingsTabText);
            this.ribbonTabOcrDocument = NewTab("ribbonTabOcrDocument", "OCR");
            this.ribbonTabOcrDocumentSettings = NewTab("ribbonTabOcrDocumentSettings", SettingsTabText);
            this.ribbonTabCreateImage = NewTab("ribbonTabCreateImage", "Create Image");
            this.ribbonTabCreateImageSettings = NewTab("ribbonTabCreateImageSettings", SettingsTabText);
            this.ribbonTabExtract = NewTab("ribbonTabExtract", "Extract");
            this.ribbonTabExtractSettings = NewTab("ribbonTabExtractSettings", SettingsTabText);
            this.ribbonTabSplit = NewTab("ribbonTabSplit", "Split");
            this.ribbonTabSplitSettings = NewTab("ribbonTabSplitSettings", SettingsTabText);
            this.ribbonTabBarCode = NewTab("ribbonTabBarCode", "Barcode");
            this.ribbonTabBarCodeSettings = NewTab("ribbonTabBarCodeSettings", SettingsTabText);
            this.ribbonTabSwissQRBill = NewTab("ribbonTabSwissQRBill", "Swiss QR Bill");
            this.ribbonTabSwissQRBillSettings = NewTab("ribbonTabSwissQRBillSettings", SettingsTabText);
            this.ribbonTabSplitByBarcode = NewTab("ribbonTabSplitByBarcode", "Split by Barcode");
            this.ribbonTabSplitByBarcodeSettings = NewTab("ribbonTabSplitByBarcodeSettings", SettingsTabText);
            this.ribbonTabJobFlow = NewTab("ribbonTabJobFlow", "Job Flow");
            this.ribbonTabJobFlowSettings = NewTab("ribbonTabJobFlowSettings", SettingsTabText);
            this.ribbonTabDummy = NewTab("ribbonTabDummy", " ");
            this.radRibbonBarChunkOptimize = NewGroup("radRibbonBarChunkOptimize", "Optimize");
            this.radRibbonBarChunkConvertToPdf = NewGroup("radRibbonBarChunkConvertToPdf", "Convert to PDF");
            this.radRibbonBarChunkPdfA = NewGroup("radRibbonBarChunkPdfA", "PDF/A");
            this.radRibbonBarChunkStampSettings = NewGroup("radRibbonBarChunkStampSettings", "Stamp");
            this.radRibbonBarChunkOcrDocumentSettings = NewGroup("radRibbonBarChunkOcrDocumentSettings", "OCR");
            this.radRibbonBarChunkCreateImageSettings = NewGroup("radRibbonBarChunkCreateImageSettings", "Create Image");
            this.radRibbonBarChunkExtractSettings = NewGroup("radRibbonBarChunkExtractSettings", "Extract");
            this.radRibbonBarChunkSplitSettings = NewGroup("radRibbonBarChunkSplitSettings", "Split");
            this.radRibbonBarChunkBarCodeSettings = NewGroup("radRibbonBarChunkBarCodeSettings", "Barcode");
            this.radRibbonBarChunkSwissQRBillSettings = NewGroup("radRibbonBarChunkSwissQRBillSettings", "Swiss QR Bill");
            this.radRibbonBarChunkSplitByBarcodeSettings = NewGroup("radRibbonBarChunkSplitByBarcodeSettings", "Split by Barcode");
            this.radRibbonBarChunkJobFlowSettings = NewGroup("radRibbonBarChunkJobFlowSettings", "Job Flow");
            this.radRibbonBarBackstageView1 = new RadRibbonBarBackstageView();
            this.backstageViewSettings = new BackstageViewPage();
            this.backstageViewActions = new BackstageViewPage();
            this.backstageTabSettings = NewBackstageItem("backstageTabSettings", "Settings", this.backstageViewSettings);
            this.backstageTabActions = NewBackstageItem("backstageTabActions", "Actions", this.backstageViewActions);
            this.backstageTabOptimize = NewBackstageItem("backstageTabOptimize", "Optimize", null);
            this.backstageTabConvertToPDF = NewBackstageItem("backstageTabConvertToPDF", "Convert to PDF", null);
            this.backstageTabPdfA = NewBackstageItem("backstageTabPdfA", "PDF/A", null);
            this.backstageTabStamp = NewBackstageItem("backstageTabStamp", "Stamp", null);
            this.backstageTabOcr = NewBackstageItem("backstageTabOcr", "OCR", null);
            this.backstageTabImage = NewBackstageItem("backstageTabImage", "Image", null);
            this.backstageTabExtract = NewBackstageItem("backstageTabExtract", "Extract", null);
            this.backstageTabSplit = NewBackstageItem("backstageTabSplit", "Split", null);
            this.backstageTabBarcode = NewBackstageItem("backstageTabBarcode", "Barcode", null);
            this.radPageViewSettings = new RadPageView();
            this.radPageViewAppSettings = NewPage("radPageViewAppSettings", "Application");
            this.radPageViewJobConfig = NewPage("radPageViewJobConfig", "Job Configuration");
            this.radPageViewActions = new RadPageView();
            this.radPageViewOptimize = NewPage("radPageViewOptimize", "Optimize");
            this.radPageViewConvertToPdf = NewPage("radPageViewConvertToPdf", "Convert to PDF");
            this.radPageViewPdfA = NewPage("radPageViewPdfA", "PDF/A");
            this.radPageViewStamp = NewPage("radPageViewStamp", "Stamp");
            this.radPageViewOcr = NewPage("radPageViewOcr", "OCR");
            this.radPageViewImage = NewPage("radPageViewImage", "Create Image");
            this.radPageViewExtract = NewPage("radPageViewExtract", "Extract");
            this.radPageViewSplit = NewPage("radPageViewSplit", "Split");
            this.radPageViewBarcode = NewPage("radPageViewBarcode", "Barcode");
            this.radPageViewSwissQRBill = NewPage("radPageViewSwissQRBill", "Swiss QR Bill");
            this.radPageViewSplitByBarcode = NewPage("radPageViewSplitByBarcode", "Split by Barcode");
            this.radPageViewJobFlow = NewPage("radPageViewJobFlow", "Job Flow");
            ((ISupportInitialize)(this.radPanelSplash)).BeginInit();
            ((ISupportInitialize)(this.radPanelMain)).BeginInit();
            ((ISupportInitialize)(this.radRibbonBar1)).BeginInit();
            ((ISupportInitialize)(this.radPageViewSettings)).BeginInit();
            ((ISupportInitialize)(this.radPageViewActions)).BeginInit();
            ((ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // notifyIcon1: shown while the form is minimised
            //
            this.notifyIcon1.Icon = SystemIcons.Application;
            this.notifyIcon1.Text = "ValbeTra";
            this.notifyIcon1.Visible = false;
            this.notifyIcon1.MouseDoubleClick += new MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            this.notifyIcon1.MouseDown += new MouseEventHandler(this.notifyIcon1_MouseDown);
            //
            // UpdateAlert, radContextMenu1
            //
            this.UpdateAlert.ThemeName = "VisualStudio2012Dark";
            this.radContextMenu1.Items.AddRange(new RadItem[] { this.radMenuItem1, this.radMenuItem2, this.radMenuItem3, this.topMenuItem });
            //
            // radRibbonBar1: each action has an action tab and a settings tab holding its group;
            // ribbonTabDummy stays last
            //
            this.ribbonTabOptimizeSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkOptimize });
            this.ribbonTabConvertToPdfSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkConvertToPdf });
            this.ribbonTabPdfASettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkPdfA });
            this.ribbonTabStampSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkStampSettings });
            this.ribbonTabOcrDocumentSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkOcrDocumentSettings });
            this.ribbonTabCreateImageSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkCreateImageSettings });
            this.ribbonTabExtractSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkExtractSettings });
            this.ribbonTabSplitSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkSplitSettings });
            this.ribbonTabBarCodeSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkBarCodeSettings });
            this.ribbonTabSwissQRBillSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkSwissQRBillSettings });
            this.ribbonTabSplitByBarcodeSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkSplitByBarcodeSettings });
            this.ribbonTabJobFlowSettings.Items.AddRange(new RadItem[] { this.radRibbonBarChunkJobFlowSettings });
            this.radRibbonBar1.CommandTabs.AddRange(new RadItem[] {
                this.ribbonTabOptimize, this.ribbonTabOptimizeSettings,
                this.ribbonTabConvertToPdf, this.ribbonTabConvertToPdfSettings,
                this.ribbonTabPdfA, this.ribbonTabPdfASettings,
                this.ribbonTabStamp, this.ribbonTabStampSettings,
                this.ribbonTabOcrDocument, this.ribbonTabOcrDocumentSettings,
                this.ribbonTabCreateImage, this.ribbonTabCreateImageSettings,
                this.ribbonTabExtract, this.ribbonTabExtractSettings,
                this.ribbonTabSplit, this.ribbonTabSplitSettings,
                this.ribbonTabBarCode, this.ribbonTabBarCodeSettings,
                this.ribbonTabSwissQRBill, this.ribbonTabSwissQRBillSettings,
                this.ribbonTabSplitByBarcode, this.ribbonTabSplitByBarcodeSettings,
                this.ribbonTabJobFlow, this.ribbonTabJobFlowSettings,
                this.ribbonTabDummy});
            foreach (RadItem tab in this.radRibbonBar1.CommandTabs)
            {
                if (tab == this.ribbonTabDummy)
                    continue;
                tab.MouseHover += new System.EventHandler(this.ribbonTab_MouseHover);
                tab.MouseLeave += new System.EventHandler(this.ribbonTab_Mouseleave);
            }
            this.ribbonTabOptimizeSettings.Click += new System.EventHandler(this.ribbonTabOptimize_Click);
            this.ribbonTabConvertToPdfSettings.Click += new System.EventHandler(this.ConvertToPdf_Click);
            this.ribbonTabPdfASettings.Click += new System.EventHandler(this.PdfA_Click);
            this.ribbonTabStampSettings.Click += new System.EventHandler(this.ribbonTabStampSettings_Click);
            this.ribbonTabOcrDocumentSettings.Click += new System.EventHandler(this.ribbonTabOcrDocumentSettings_Click);
            this.ribbonTabCreateImageSettings.Click += new System.EventHandler(this.ribbonTabCreateImageSettings_Click);
            this.ribbonTabExtractSettings.Click += new System.EventHandler(this.ribbonTabExtractSettings_Click);
            this.ribbonTabSplitSettings.Click += new System.EventHandler(this.ribbonTabSplitSettings_Click);
            this.ribbonTabBarCodeSettings.Click += new System.EventHandler(this.ribbonTabBarCodeSettings_Click);
            this.ribbonTabSwissQRBillSettings.Click += new System.EventHandler(this.ribbonTabSwissQRBillSettings_Click);
            this.ribbonTabSplitByBarcodeSettings.Click += new System.EventHandler(this.ribbonTabSplitByBarcodeSettings_Click);
            this.ribbonTabJobFlowSettings.Click += new System.EventHandler(this.ribbonTabJobFlowSettings_Click);
            this.ribbonTabDummy.Click += new System.EventHandler(this.ribbonTabDummy_Click);
            this.radRibbonBar1.BackstageControl = this.radRibbonBarBackstageView1;
            this.radRibbonBar1.Dock = DockStyle.Top;
            this.radRibbonBar1.Name = "radRibbonBar1";
            this.radRibbonBar1.ThemeName = "valbetra_Windows8";
            this.radRibbonBar1.Click += new System.EventHandler(this.radRibbonBar1_Click);
            //
            // radRibbonBarBackstageView1: Settings and Actions show once signed in (LoadSideMenu);
            // the per-action items are not shown
            //
            this.radRibbonBarBackstageView1.Controls.Add(this.backstageViewSettings);
            this.radRibbonBarBackstageView1.Controls.Add(this.backstageViewActions);
            this.radRibbonBarBackstageView1.Items.AddRange(new RadItem[] {
                this.backstageTabSettings, this.backstageTabActions, this.backstageTabOptimize, this.backstageTabConvertToPDF,
                this.backstageTabPdfA, this.backstageTabStamp, this.backstageTabOcr, this.backstageTabImage,
                this.backstageTabExtract, this.backstageTabSplit, this.backstageTabBarcode});
            this.radRibbonBarBackstageView1.Name = "radRibbonBarBackstageView1";
            this.radRibbonBarBackstageView1.SelectedItem = this.backstageTabSettings;
            this.radRibbonBarBackstageView1.SelectedItemChanged += new BackstageItemChangeEventHandler(this.RadRibbonBarBackstageView1_SelectedItemChanged);
            this.backstageTabSettings.BackColor = this.darkRedColor;
            this.backstageTabSettings.Visibility = ElementVisibility.Hidden;
            this.backstageTabActions.Visibility = ElementVisibility.Hidden;
            foreach (BackstageTabItem item in new[] { this.backstageTabOptimize, this.backstageTabConvertToPDF, this.backstageTabPdfA, this.backstageTabStamp,
                this.backstageTabOcr, this.backstageTabImage, this.backstageTabExtract, this.backstageTabSplit, this.backstageTabBarcode })
                item.Visibility = ElementVisibility.Collapsed;
            this.backstageTabSettings.MouseHover += new System.EventHandler(this.backstageTabAppSettings_MouseHover);
            this.backstageTabSettings.MouseLeave += new System.EventHandler(this.backstageTabAppSettings_MouseLeave);
            this.backstageTabActions.MouseHover += new System.EventHandler(this.backstageTabActions_MouseHover);
            this.backstageTabActions.MouseLeave += new System.EventHandler(this.backstageTabActions_MouseLeave);
            this.backstageTabOptimize.MouseHover += new System.EventHandler(this.backstageTabOptimize_MouseHover);
            this.backstageTabOptimize.MouseLeave += new System.EventHandler(this.backstageTabOptimize_MouseLeave);
            this.backstageTabConvertToPDF.MouseHover += new System.EventHandler(this.backstageTabConvertToPDF_MouseHover);
            this.backstageTabConvertToPDF.MouseLeave += new System.EventHandler(this.backstageTabConvertToPDF_MouseLeave);
            this.backstageTabPdfA.MouseHover += new System.EventHandler(this.backstageTabPdfA_MouseHover);
            this.backstageTabPdfA.MouseLeave += new System.EventHandler(this.backstageTabPdfA_MouseLeave);
            this.backstageTabStamp.MouseHover += new System.EventHandler(this.backstageTabStamp_MouseHover);
            this.backstageTabStamp.MouseLeave += new System.EventHandler(this.backstageTabStamp_MouseLeave);
            this.backstageTabOcr.MouseHover += new System.EventHandler(this.backstageTabOcr_MouseHover);
            this.backstageTabOcr.MouseLeave += new System.EventHandler(this.backstageTabOcr_MouseLeave);
            this.backstageTabImage.MouseHover += new System.EventHandler(this.backstageTabImage_MouseHover);
            this.backstageTabImage.MouseLeave += new System.EventHandler(this.backstageTabImage_MouseLeave);
            this.backstageTabExtract.MouseHover += new System.EventHandler(this.backstageTabExtract_MouseHover);
            this.backstageTabExtract.MouseLeave += new System.EventHandler(this.backstageTabExtract_MouseLeave);
            this.backstageTabSplit.MouseHover += new System.EventHandler(this.backstageTabSplit_MouseHover);
            this.backstageTabSplit.MouseLeave += new System.EventHandler(this.backstageTabSplit_MouseLeave);
            this.backstageTabBarcode.MouseHover += new System.EventHandler(this.backstageTabBarcode_MouseHover);
            this.backstageTabBarcode.MouseLeave += new System.EventHandler(this.backstageTabBarcode_MouseLeave);
            //
            // backstageViewSettings, radPageViewSettings
            //
            this.backstageViewSettings.Controls.Add(this.radPageViewSettings);
            this.backstageViewSettings.Name = "backstageViewSettings";
            this.radPageViewSettings.Controls.Add(this.radPageViewAppSettings);
            this.radPageViewSettings.Controls.Add(this.radPageViewJobConfig);
            this.radPageViewSettings.Dock = DockStyle.Fill;
            this.radPageViewSettings.Name = "radPageViewSettings";
            this.radPageViewSettings.SelectedPage = this.radPageViewAppSettings;
            this.radPageViewSettings.ThemeName = "VisualStudio2012Dark";
            this.radPageViewSettings.SelectedPageChanged += new System.EventHandler(this.radPageViewSettings_SelectedPageChanged);
            //
            // backstageViewActions, radPageViewActions: one settings page per action, listed on the left
            //
            this.backstageViewActions.Controls.Add(this.radPageViewActions);
            this.backstageViewActions.Name = "backstageViewActions";
            this.radPageViewActions.Controls.Add(this.radPageViewOptimize);
            this.radPageViewActions.Controls.Add(this.radPageViewConvertToPdf);
            this.radPageViewActions.Controls.Add(this.radPageViewPdfA);
            this.radPageViewActions.Controls.Add(this.radPageViewStamp);
            this.radPageViewActions.Controls.Add(this.radPageViewOcr);
            this.radPageViewActions.Controls.Add(this.radPageViewImage);
            this.radPageViewActions.Controls.Add(this.radPageViewExtract);
            this.radPageViewActions.Controls.Add(this.radPageViewSplit);
            this.radPageViewActions.Controls.Add(this.radPageViewBarcode);
            this.radPageViewActions.Controls.Add(this.radPageViewSwissQRBill);
            this.radPageViewActions.Controls.Add(this.radPageViewSplitByBarcode);
            this.radPageViewActions.Controls.Add(this.radPageViewJobFlow);
            this.radPageViewActions.Dock = DockStyle.Fill;
            this.radPageViewActions.Name = "radPageViewActions";
            this.radPageViewActions.SelectedPage = this.radPageViewOptimize;
            this.radPageViewActions.ThemeName = "VisualStudio2012Dark";
            ((RadPageViewStripElement)(this.radPageViewActions.GetChildAt(0))).StripAlignment = StripViewAlignment.Left;
            this.radPageViewActions.SelectedPageChanged += new System.EventHandler(this.radPageViewActions_SelectedPageChanged);
            //
            // radGridView1: the dropped files and their results
            //
            this.radGridView1.Dock = DockStyle.Fill;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.ThemeName = "VisualStudio2012Dark";
            this.radGridView1.ContextMenuOpening += new VirtualGridContextMenuOpeningEventHandler(this.radGridView1_ContextMenuOpening);
            this.radGridView1.QueryHasChildRows += new VirtualGridQueryHasChildRowsEventHandler(this.radGridView1_QueryHasChildRows);
            this.radGridView1.RowExpanding += new VirtualGridRowExpandingEventHandler(this.radGridView1_RowExpanding);
            this.radGridView1.RowFormatting += new VirtualGridRowElementEventHandler(this.radGridView1_rowformatting);
            this.radGridView1.CellValuePushed += new VirtualGridCellValuePushedEventHandler(this.radGridView1_CellValuePushed);
            this.radGridView1.CellClick += new VirtualGridCellElementEventHandler(this.radGridView1_CellClick);
            this.radGridView1.CellFormatting += new VirtualGridCellElementEventHandler(this.radGridView1_CellFormatting);
            this.radGridView1.DragEnter += new DragEventHandler(this.radGridView1_DragEnter);
            this.radGridView1.DragDrop += new DragEventHandler(this.radGridView1_DragDrop);
            this.radGridView1.MouseDoubleClick += new MouseEventHandler(this.radGridView1_MouseDoubleClick);
            this.radGridView1.Click += new System.EventHandler(this.RadGridView1_Click);
            //
            // radPanelMain: the ribbon (PanelTop) over the grid (PanelBottom, innerPanel)
            //
            this.innerPanel.Controls.Add(this.radGridView1);
            this.innerPanel.Dock = DockStyle.Fill;
            this.innerPanel.Name = "innerPanel";
            this.innerPanel.Paint += new PaintEventHandler(this.innerPanel_Paint);
            this.OptionPanel.Dock = DockStyle.Right;
            this.OptionPanel.Name = "OptionPanel";
            this.OptionPanel.Visible = false;
            this.PanelBottom.Controls.Add(this.innerPanel);
            this.PanelBottom.Controls.Add(this.OptionPanel);
            this.PanelBottom.Dock = DockStyle.Fill;
            this.PanelBottom.Name = "PanelBottom";
            this.PanelTop.AutoSize = true;
            this.PanelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PanelTop.Controls.Add(this.radRibbonBar1);
            this.PanelTop.Dock = DockStyle.Top;
            this.PanelTop.Name = "PanelTop";
            this.radPanelMain.Controls.Add(this.PanelBottom);
            this.radPanelMain.Controls.Add(this.PanelTop);
            this.radPanelMain.Dock = DockStyle.Fill;
            this.radPanelMain.Name = "radPanelMain";
            this.radPanelMain.MouseEnter += new System.EventHandler(this.panelMain_MouseEnter);
            this.radPanelMain.MouseLeave += new System.EventHandler(this.panelMain_MouseLeave);
            //
            // radPanelSplash: the splash, sign-in and no-network screens
            //
            this.radPanelSplash.Dock = DockStyle.Fill;
            this.radPanelSplash.Name = "radPanelSplash";
            //
            // radStatusStrip1
            //
            this.rLCopyRight.Name = "rLCopyRight";
            this.rLCopyRight.Text = "\u00A9 ";
            this.rLUsage.Name = "rLUsage";
            this.rlUpdatesAvailble.Name = "rlUpdatesAvailble";
            this.rlUpdatesAvailble.Click += new System.EventHandler(this.rlUpdatesAvailble_Click);
            this.helpLbl.Name = "helpLbl";
            this.helpLbl.Text = "Help";
            this.helpLbl.Click += new System.EventHandler(this.helpLbl_Click);
            this.rLService.Name = "rLService";
            this.rLService.Text = "Service";
            this.rLService.Click += new System.EventHandler(this.RLService_Click);
            this.rLServiceStatusButton.Name = "rLServiceStatusButton";
            this.rLServiceStatusButton.Click += new System.EventHandler(this.RLServiceStatusButton_Click);
            this.rLServiceStatus.Name = "rLServiceStatus";
            this.rLVersion.Name = "rLVersion";
            this.radButtonSettings.Name = "radButtonSettings";
            this.radButtonSettings.Text = "Account";
            this.radButtonSettings.Click += new System.EventHandler(this.radButtonSettings_Click);
            this.radButtonElement.Name = "radButtonElement";
            this.radStatusStrip1.Items.AddRange(new RadItem[] {
                this.rLCopyRight, this.rLUsage, this.rlUpdatesAvailble, this.helpLbl, this.rLService,
                this.rLServiceStatusButton, this.rLServiceStatus, this.rLVersion, this.radButtonSettings, this.radButtonElement});
            this.radStatusStrip1.Dock = DockStyle.Bottom;
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.ThemeName = "VisualStudio2012Dark";
            //
            // MainForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 720);
            this.Controls.Add(this.radRibbonBarBackstageView1);
            this.Controls.Add(this.radPanelMain);
            this.Controls.Add(this.radPanelSplash);
            this.Controls.Add(this.radStatusStrip1);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ValbeTra";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.KeyUp += new KeyEventHandler(this.MainForm_KeyUp);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            ((ISupportInitialize)(this.radPanelSplash)).EndInit();
            ((ISupportInitialize)(this.radPanelMain)).EndInit();
            ((ISupportInitialize)(this.radRibbonBar1)).EndInit();
            ((ISupportInitialize)(this.radPageViewSettings)).EndInit();
            ((ISupportInitialize)(this.radPageViewActions)).EndInit();
            ((ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private const string SettingsTabText = "\u2699";

        private static RibbonTab NewTab(string name, string text) => new RibbonTab { Name = name, Text = text };

        private static RadRibbonBarGroup NewGroup(string name, string text) => new RadRibbonBarGroup { Name = name, Text = text };

        private static BackstageTabItem NewBackstageItem(string name, string text, BackstageViewPage page)
            => new BackstageTabItem { Name = name, Text = text, Page = page, BackColor = Color.FromArgb(45, 45, 48) };

        private static RadPageViewPage NewPage(string name, string text) => new RadPageViewPage { Name = name, Text = text };
    }
}
