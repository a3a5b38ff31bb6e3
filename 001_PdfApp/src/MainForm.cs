/*
 * Runs the main window: it shows a splash panel, then does the real startup on a one-tick timer so
 * the splash can paint first. InitMainForm builds the grid, menus and tray icon and reads the
 * stored client settings. It then shows a network notice, starts a forced update, shows the
 * profile screen, or opens the full working view, depending on connectivity, the update manifest
 * and whether the stored API token and API URL match the application configuration. Only the full
 * path sets up the shared WorkingSet, customer data, preferences, side menu and usage updates and
 * returns true, which is what lets the constructor swap the splash for the main panel. Ribbon
 * command tabs are removed at start, leaving the dummy tab and the backstage view as the working
 * surface.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using Newtonsoft.Json;
using Valbetra.App.Properties;
using Valbetra.Common.AiLogging;
using PdfApp.Model;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using log4net;
using WelvoTec;
using AuthType = WelvoTec.AuthType;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace PdfApp
{
    /// <summary>
    /// MainForm
    /// </summary>
    /// <seealso cref="Telerik.WinControls.UI.RadForm" />
    public partial class MainForm : RadForm
    {
        #region controls
        private RadContextMenu iconContextMenu;
        private RadContextMenu gridContextMenu;
        public RadMenuItem SvcMenuStart;
        public RadMenuItem SvcMenuStop;
        private RadMenuItem _menuMerge;
        private RadMenuItem menuThumbnail;
        private Size initSize;
        private Size containerSize;
        private Size controlSize;
        private Size initControlSize;
        private OptimizeControl optimizeControl;
        private ConvertToPdfControl convertToPdfControl;
        private PdfAControl pdfAControl;
        private OcrDocumentControl ocrDocumentControl;
        private ImageControl imageControl;
        private ExtractControl extractControl;
        private StampControl stampControl;
        private SplitControl splitControl;
        private BarCodeControl barcodeControl;
        private SwissQRBillControl swissQRBillControl;
        private SplitByBarcodeControl splitByBarcodeControl;
        private JobFlowsControl jobFlowsControl;
        private JobFlowControl jobFlowControl;
        private AdvBarCodeControl advBarCodeControl;
        private AdvConvertToPdfControl advConvertToPdfControl;
        private AdvExtractControl advExtractControl;
        private AdvImageControl advImageControl;
        private AdvOcrDocumentControl advOcrDocumentControl;
        private AdvOptimizeControl advOptimizeControl;
        private AdvPdfAControl advPdfAControl;
        private AdvSplitControl advSplitControl;
        private AdvStampControl advStampControl;
        private AdvSwissQRBillControl advSwissQRBillControl;
        private AdvSplitByBarcodeControl advSplitByBarcodeControl;
        private AdvJobFlowsControl advJobFlowsControl;
        private JobControl jobControl;
        private RibbonTab currentTab;
        private BackgroundWorker backgroundWorker1;
        private BindingSource ddFileBindingSource;
        private RadContextMenu radContextMenu1;
        private RadMenuItem radMenuItem1;
        private RadMenuItem radMenuItem2;
        private NotifyIcon notifyIcon1;
        private MaterialBlueGreyTheme materialBlueGreyTheme1;
        private Office2013DarkTheme office2013DarkTheme;
        private VisualStudio2012DarkTheme visualStudio2012DarkTheme;
        private RadMenuItem topMenuItem;
        private RadButtonElement radButtonSettings;
        private RadButtonElement radButtonElement;
        private ChamferedRectShape chamferedRectShape1;
        private RadPanel innerPanel;
        private RadRibbonBar radRibbonBar1;
        private RibbonTab ribbonTabOptimize;
        private RadRibbonBarGroup radRibbonBarChunkOptimize;
        private RadRibbonBarGroup radRibbonBarChunkPdfA;
        private RadRibbonBarGroup radRibbonBarChunkConvertToPdf;
        private RadRibbonBarGroup radRibbonBarChunkStampSettings;
        private RadRibbonBarGroup radRibbonBarChunkOcrDocumentSettings;
        private RadRibbonBarGroup radRibbonBarChunkCreateImageSettings;
        private RadRibbonBarGroup radRibbonBarChunkExtractSettings;
        private RadRibbonBarGroup radRibbonBarChunkSplitSettings;
        private RadRibbonBarGroup radRibbonBarChunkBarCodeSettings;
        private RadRibbonBarGroup radRibbonBarChunkSwissQRBillSettings;
        private RadRibbonBarGroup radRibbonBarChunkSplitByBarcodeSettings;
        private RadRibbonBarGroup radRibbonBarChunkJobFlowSettings;
        private Panel OptionPanel;
        private RibbonTab ribbonTabOptimizeSettings;
        private RibbonTab ribbonTabConvertToPdf;
        private RibbonTab ribbonTabConvertToPdfSettings;
        private RibbonTab ribbonTabPdfA;
        private RibbonTab ribbonTabPdfASettings;
        private RibbonTab ribbonTabStamp;
        private RibbonTab ribbonTabStampSettings;
        private RibbonTab ribbonTabOcrDocument;
        private RibbonTab ribbonTabOcrDocumentSettings;
        private RibbonTab ribbonTabCreateImage;
        private RibbonTab ribbonTabCreateImageSettings;
        private RibbonTab ribbonTabExtract;
        private RibbonTab ribbonTabExtractSettings;
        private RibbonTab ribbonTabSplit;
        private RibbonTab ribbonTabSplitSettings;
        private RibbonTab ribbonTabBarCode;
        private RibbonTab ribbonTabBarCodeSettings;
        private RadMenuItem radMenuItem3;
        private RadRibbonBarBackstageView radRibbonBarBackstageView1;
        private BackstageViewPage backstageViewSettings;
        private BackstageViewPage backstageViewActions;
        private RadPageView radPageViewSettings;
        private RadPageView radPageViewActions;
        private RadPageViewPage radPageViewAppSettings;
        private RadPageViewPage radPageViewJobConfig;
        private RadPageViewPage radPageViewOptimize;
        private RadPageViewPage radPageViewConvertToPdf;
        private RadPageViewPage radPageViewPdfA;
        private RadPageViewPage radPageViewStamp;
        private RadPageViewPage radPageViewOcr;
        private RadPageViewPage radPageViewImage;
        private RadPageViewPage radPageViewExtract;
        private RadPageViewPage radPageViewSplit;
        private RadPageViewPage radPageViewBarcode;
        private BackstageTabItem backstageTabSettings;
        private BackstageTabItem backstageTabActions;
        private BackstageTabItem backstageTabOptimize;
        private BackstageTabItem backstageTabConvertToPDF;
        private BackstageTabItem backstageTabPdfA;
        private BackstageTabItem backstageTabStamp;
        private BackstageTabItem backstageTabOcr;
        private BackstageTabItem backstageTabImage;
        private BackstageTabItem backstageTabExtract;
        private BackstageTabItem backstageTabSplit;
        private BackstageTabItem backstageTabBarcode;
        private RibbonTab ribbonTabDummy;
        private RadStatusStrip radStatusStrip1;
        private RadLabelElement rLCopyRight;
        private RadLabelElement rLUsage;
        private RadLabelElement rlUpdatesAvailble;
        private RadPanel PanelTop;
        private RadPanel PanelBottom;
        private RadVirtualGrid radGridView1;
        private RadDesktopAlert UpdateAlert;
        private RadLabelElement helpLbl;
        private RadLabelElement rLService;
        private RadLabelElement rLServiceStatusButton;
        private RadLabelElement rLServiceStatus;
        private RadLabelElement rLVersion;
        private RadPageViewPage radPageViewSwissQRBill;
        private RibbonTab ribbonTabSwissQRBill;
        private RibbonTab ribbonTabSwissQRBillSettings;
        private RibbonTab ribbonTabSplitByBarcode;
        private RibbonTab ribbonTabSplitByBarcodeSettings;
        private RibbonTab ribbonTabJobFlow;
        private RibbonTab ribbonTabJobFlowSettings;
        private RadPageViewPage radPageViewSplitByBarcode;
        private RadPageViewPage radPageViewJobFlow;
        private RadPanel radPanelMain;
        private RadPanel radPanelSplash;
        private IContainer components = null;
        #endregion

        #region private variables
        /// <summary>
        /// Logger named after the declaring type, found through reflection at type load.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private bool IsOptimizeProcessOpen;
        private UserControl control = null;
        /// <summary>
        /// Null until InitMainForm reads it from Helper; a null value or an empty ApiToken sends
        /// startup to the profile screen instead of the working view.
        /// </summary>
        internal ValbetraSettings _clientConfig = null;
        private bool IsPopupOpened = false;
        private List<PdfFile> ddFiles = new List<PdfFile>();
        private string[] columnNames = { "Name", "Action", "Status", "PageNr","Size" };

        private string[] innercolumnNames = { "Name", "Action", "Status", "PageNr","Size" };
        private string CountryCode = string.Empty;
        /// <summary>
        /// Read once at type load from the app configuration; CheckUpdateAvailable passes it to
        /// AutoUpdater both to check and to start an update.
        /// </summary>
        private static readonly string updateXmlPath = ConfigurationManager.AppSettings["UpdateManifestUrl"];
        private Timer usageTimer = new Timer();

        internal List<string> menus = new List<string>();
        private List<InValidFile> inValidFiles = new List<InValidFile>();
        /// <summary>
        /// Set only on the full startup path, after the token and API URL check passes.
        /// </summary>
        private bool _tokenValidated = false;
        private static bool IsProcessing = false;
        internal string selectedAppName = string.Empty;
        /// <summary>
        /// Static, so one trace is shared by every MainForm and kept for the life of the process
        /// once built.
        /// </summary>
        private static LogTrace logTrace = null;
        internal List<AppToken> appList;
        /// <summary>
        /// Guid.Empty until InitMainForm takes the tenant of the app entry whose token matches the
        /// stored API token.
        /// </summary>
        internal Guid UserTenantId = Guid.Empty;
        internal string MachineId = string.Empty; 
        internal string UserEmail = String.Empty;

        private Color darkRedColor
        {
            get { return Color.FromArgb(142, 0, 2); }
        }

        // Main = darkgrey
        private Color darkGreyColor
        {
            get { return Color.FromArgb(45, 45, 48); }
        }

        /// <summary>
        /// Null until InitMainForm fills it with nine fixed values.
        /// </summary>
        private int[] opacities;
        #endregion

        #region LoadCompleted Event Handler
        public event EventHandler<ProcessEventArgs> LoadCompleted;

        /// <summary>
        /// Builds the shared trace on first read and returns the cached one afterwards. It reads
        /// WorkingSet.Instance.MainForm, so the constructor must register the form there before
        /// anything logs.
        /// </summary>
        public LogTrace LogTrace
        {
            get
            {
                if (logTrace == null)
                {
                    // The tenant id is captured only at this first read, and later changes to
                    // UserTenantId do not reach the cached trace. InitMainForm logs before it sets
                    // UserTenantId.
                    logTrace = new LogTrace(WorkingSet.Instance.MainForm.UserTenantId, Guid.NewGuid());
                }
                return logTrace;
            }
        }

        #endregion

        /// <summary>
        /// Runs once, before the first MainForm is created, so the resolver setting is in place
        /// before InitializeComponent builds any Telerik control.
        /// </summary>
        static MainForm()
        {
            // Added to solve a performance issue by enumerating all assemblies of the CurrentDomain.
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        public MainForm(String actionName, List<String> filePaths)
        {
            // Must come first, since every following line touches controls the designer code
            // creates.
            this.InitializeComponent();
            // RunActions repaints currentTab when a file is done; until a tab is clicked (a merge
            // from the grid menu, the files given at start) that is the dummy tab.
            currentTab = ribbonTabDummy;
            // Sets the localization provider for all RadVirtualGrid instances, before InitMainForm
            // builds the grid.
            Telerik.WinControls.Localization.LocalizationProvider<Telerik.WinControls.UI.Localization.RadVirtualGridLocalizationProvider>.CurrentProvider = new MyRadVirtualGridLocalizationProvider();
            this.radPanelMain.Visible = false;
            this.radPanelSplash.Visible = true;
            // Registered before InitMainForm runs, because LogTrace and the logging calls in
            // InitMainForm reach the form through WorkingSet.Instance.MainForm.
            WorkingSet.Instance.MainForm = this;

            // This local variable hides the control field of the same name; the splash is pinned
            // to the panel origin.
            SplashNew control = new SplashNew();
            this.radPanelSplash.Controls.Add(control);
            this.radPanelSplash.Controls[0].Location = new System.Drawing.Point(0, 0);
            // Borderless while the splash is shown; the timer tick restores a fixed border.
            this.FormBorderStyle = FormBorderStyle.None;

            // A 1 ms WinForms timer ticks on the UI thread once the message loop runs, so the
            // constructor returns and the splash paints before the slow startup work.
            Timer initTimer = new Timer { Interval = 1 };
            initTimer.Tick += (s, e) =>
            {
                // Stopped first, so the startup runs exactly once.
                initTimer.Stop();
                // Only a true result swaps the panels. On false (no network, forced update,
                // profile screen or an exception), the main panel stays hidden and the splash
                // panel stays shown.
                if(this.InitMainForm(actionName, filePaths))
                {
                    this.radPanelMain.Visible = true;
                    this.radPanelSplash.Visible = false;
                }
                // The same show-then-hide backstage pair as BackstageControl_ShowPopup, run once
                // here whatever InitMainForm returned.
                radRibbonBar1.BackstageControl.ShowPopup(radRibbonBar1.RibbonBarElement);
                radRibbonBar1.BackstageControl.HidePopup();
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Visible = true;
            };
            initTimer.Start();
        }

        /// <summary>
        /// Returns true only when the stored token and API URL check passes and the whole try block
        /// then finishes; any exception is logged and yields false.
        /// </summary>
        internal Boolean InitMainForm(string actionName, List<String> filePaths)
        {
            Boolean retVal = false;
            try
            {
                AiLogger.LogInfo(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec InitMainForm MachineName > " + Environment.MachineName);
                RadMessageBox.ThemeName = "VisualStudio2012Dark";
                InitGrid();
                InitGridMenu();
                InitNotifyIcon();

                // Nine fixed values, stored in this order.
                opacities = new int[9];
                opacities[0] = 100;
                opacities[1] = 75;
                opacities[2] = 100;
                opacities[3] = 75;
                opacities[4] = 20;
                opacities[5] = 50;
                opacities[6] = 75;
                opacities[7] = 10;
                opacities[8] = 75;

                // Removes the ribbon command tabs before any settings are read, so the ribbon is
                // stripped even when startup stops at the network or profile screen.
                HideTopMenu();
                _clientConfig = Helper.GetValbetraSettings();
                // Appends to the designer text, so a second call would add the year again.
                this.rLCopyRight.Text += DateTime.Today.Year.ToString() + " ValbeTra";
                var versionString = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                this.rlUpdatesAvailble.Text = "Version " + versionString.Substring(0, versionString.LastIndexOf("."));
                
                // Checks run in order: without internet only the network screen is shown and the
                // update check is skipped. A forced update returns true from CheckUpdateAvailable
                // and skips the token check. Otherwise the stored settings decide between the
                // working view and the profile screen.
                if (!Helper.CheckForInternetConnection())
                {
                    setMainControl("network");
                    _logger.Debug("No internet connection");
                }
                else if (!CheckUpdateAvailable(true))
                {
                    // A non-empty API token is required before the API URL comparison.
                    if (_clientConfig != null && !string.IsNullOrEmpty(_clientConfig.ApiToken))
                    {
                        // cfg.ApiUri has always lower case.
                        if(ConfigurationManager.AppSettings["ValbetraApiUrl"] != null && ConfigurationManager.AppSettings["ValbetraApiUrl"].ToLower() == _clientConfig.ApiUri) 
                        {
                            // Set before the remaining setup; an exception in any later step of
                            // the try block still returns false through the catch.
                            retVal = true;
                            // WorkingSet is initialised with the settings before the customer
                            // data, preferences and usage calls that follow.
                            WorkingSet.Instance.Init(_clientConfig);
                            this._tokenValidated = true;
                            this.innerPanel.Controls.Clear();
                            // Replaces whatever setMainControl may have placed in the inner panel
                            // with the file grid.
                            this.innerPanel.Controls.Add(this.radGridView1);

                            GetCustomerInfo();
                            LoadUserPreferences(false);
                            LoadSideMenu();
                            InitBackStageView();
                            ApiUsageUpdator();
                            // Takes the first appList entry whose Token equals the stored
                            // ApiToken, so appList must hold such an entry by this point.
                            WorkingSet.Instance.MainForm.UserTenantId = appList.Where(o => o.Token == _clientConfig.ApiToken).FirstOrDefault().TenantId;
                        }
                        else
                        {
                            setMainControl("profile");
                        }
                    }
                    else
                    {
                        setMainControl("profile");
                    }
                }

                // Kept hidden through the rest of setup; the constructor's timer tick makes the
                // form visible.
                this.Visible = false;

                Helper.CheckNewVersion();
                // The theme package must be loaded from the embedded resource before its name is
                // assigned below.
                ThemeResolutionService.LoadPackageResource("Valbetra.App.Themes.valbetra_Windows8.tssp");

                this.ThemeName = "valbetra_Windows8";               
          
                // The grid uses a different theme from the form.
                this.radGridView1.ThemeName = "VisualStudio2012Dark";
                this.FormElement.ThemeRole = "valbetra_Windows8";
            
                // Reaches the grid's table element by fixed child positions and sets the text
                // shown while the grid is empty. A change in the control's element tree would
                // shift these indices.
                this.radGridView1.GetChildAt(0).GetChildAt(0).As<VirtualGridTableElement>().Text = "<html>" + "Start by Drag && Drop Documents here ..."  + "</html>";
                // Clicks, then hides, the toggle button at a fixed position in the ribbon's
                // element tree. The click takes effect before the button is hidden.
                this.radRibbonBar1.GetChildAt(0).GetChildAt(6).GetChildAt(0).As<RadToggleButtonElement>().PerformClick();
                this.radRibbonBar1.GetChildAt(0).GetChildAt(6).GetChildAt(0).As<RadToggleButtonElement>().Visibility = ElementVisibility.Hidden;

                
                radRibbonBar1.RibbonBarElement.Popup.PopupOpened += this.radRibbonBar1_PopupOpened;
             

                // Popup animation is switched off as well as the PopupOpened handler being
                // attached.
                this.radRibbonBar1.RibbonBarElement.Popup.AnimationEnabled = false;
             

                this.radGridView1.AllowDrop = true;
                // Each settings control is created with a null argument, except the OCR control,
                // whose constructor takes none.
                optimizeControl = new OptimizeControl(null);
                convertToPdfControl = new ConvertToPdfControl(null);

                pdfAControl = new PdfAControl(null);
                extractControl = new ExtractControl(null);
                ocrDocumentControl = new OcrDocumentControl();
                imageControl = new ImageControl(null);
                stampControl = new StampControl(null);
                splitControl = new SplitControl(null);
                barcodeControl = new BarCodeControl(null);
                swissQRBillControl = new SwissQRBillControl(null);
                jobFlowControl = new JobFlowControl(null);
                splitByBarcodeControl = new SplitByBarcodeControl(null);
                jobFlowsControl = new JobFlowsControl(null);

                this.radPageViewActions.SelectedPage = radPageViewOptimize;
                CheckforUpdateAlert();
                // Receives the action name and file paths passed to the constructor.
                LoadDocument(actionName, filePaths);
                // The status image is set from the current service state; SetServiceStatus
                // switches the same image later.
                ProcessStatus state = GetProcessServiceStatus();
                if (state == ProcessStatus.Running)
                    rLServiceStatusButton.Image = Valbetra.App.Properties.Resources.Running;
                else
                    rLServiceStatusButton.Image = Valbetra.App.Properties.Resources.Stopped;

            }
            catch (Exception ex)
            {
                // The full exception goes to log4net, while only its message goes to the AI log.
                _logger.Error(string.Format("InitMainForm Exception  -> {0}", ex));
                AiLogger.LogError(WorkingSet.Instance.MainForm.LogTrace, "WelvoTec InitMainForm Exception  " + ex.Message);
                retVal = false;
            }
            return retVal;
        }

        private bool CheckUpdateAvailable(bool startUp = false)
        {
            var curVers = Assembly.GetExecutingAssembly().GetName().Version;

            KeyValuePair<Version, bool> checkUpdateResp = AutoUpdater.CheckforUpdate(updateXmlPath);
            if(checkUpdateResp.Key > curVers)
            {
                this.rlUpdatesAvailble.Text = "Version " + curVers.ToString().Substring(0, curVers.ToString().LastIndexOf(".")) + " / update available";
                this.rlUpdatesAvailble.Font = new Font(this.rlUpdatesAvailble.Font.Name, this.rlUpdatesAvailble.Font.SizeInPoints, FontStyle.Underline);
            }

            // Hides the panels and status strip, then starts a mandatory forced update. Returning
            // true makes InitMainForm skip the token check, so it returns false.
            if (startUp && checkUpdateResp.Value == true && checkUpdateResp.Key > curVers)
            {
                this.BackColor = Color.DarkGray;
                this.PanelTop.Visible = this.PanelBottom.Visible = this.radStatusStrip1.Visible = false;
                AutoUpdater.Mandatory = true;
                AutoUpdater.UpdateMode = Mode.Forced;
                AutoUpdater.Start(updateXmlPath);
                return true;
            }
            return false;
        }

        // fix, because of wrong resizing of form.
        private void BackstageControl_ShowPopup()
        {
            // The popup pair is deferred by a one-tick timer so it runs after the current event
            // handler returns. Activate brings the form back to the front after the hide.
            Timer popupTimer = new Timer { Interval = 1 };
            popupTimer.Tick += (s, e) =>
            {
                popupTimer.Stop();
                radRibbonBar1.BackstageControl.ShowPopup(radRibbonBar1.RibbonBarElement);
                radRibbonBar1.BackstageControl.HidePopup();
                this.Activate();
            };
            popupTimer.Start();
        }
        #region GetCustomerInfo
        /// <summary>
        /// The email may be null when no customer data is returned. CountryCode is stored only for
        /// the ISO code CH, and only then is the Swiss QR bill page shown.
        /// </summary>
        private void GetCustomerInfo()
        {
            CustomerBO customerbo = Helper.GetCustomerInfo();
            this.UserEmail = customerbo?.Email;
            if (customerbo != null && customerbo.CountryCode == "CH")
            {
                CountryCode = customerbo.CountryCode;
                this.radPageViewSwissQRBill.Item.Visibility = ElementVisibility.Visible;
            }
            else
                this.radPageViewSwissQRBill.Item.Visibility = ElementVisibility.Hidden;
        }
        #endregion
   
        /// <summary>
        /// Makes both backstage tabs visible and opens the settings page.
        /// </summary>
        internal void LoadSideMenu() 
        {
            backstageTabSettings.Visibility = backstageTabActions.Visibility = ElementVisibility.Visible;
            backstageViewSettings.Show();
        }

        #region SetServiceStatus
        /// <summary>
        /// Switches the status-strip image between the running and stopped resources.
        /// </summary>
        internal void SetServiceStatus(bool status)
        {
            if (status)
            {
                this.rLServiceStatusButton.Image = Valbetra.App.Properties.Resources.Running;
                
            }
            else
            {
                this.rLServiceStatusButton.Image = Valbetra.App.Properties.Resources.Stopped;
            }
        }
        #endregion

        private void HideTopMenu()
        {
            // The handler is detached while tabs are removed so it does not run during the
            // removals. Detaching before re-attaching also keeps a single subscription if this
            // method runs more than once. The dummy tab is not removed.
            this.radRibbonBar1.CommandTabSelecting -= new Telerik.WinControls.UI.CommandTabSelectingEventHandler(this.radRibbonBar1_CommandTabSelecting);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabBarCode);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabBarCodeSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabConvertToPdf);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabConvertToPdfSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabCreateImage);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabCreateImageSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabExtract);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabExtractSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOcrDocument);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOcrDocumentSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOptimize);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabOptimizeSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabPdfA);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabPdfASettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplit);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplitSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabStamp);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabStampSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSwissQRBill);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSwissQRBillSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplitByBarcode);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabSplitByBarcodeSettings);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabJobFlow);
            this.radRibbonBar1.CommandTabs.Remove(this.ribbonTabJobFlowSettings);

            this.radRibbonBar1.CommandTabSelecting += new Telerik.WinControls.UI.CommandTabSelectingEventHandler(this.radRibbonBar1_CommandTabSelecting);
        }

        #region GetAppsUsage

        /// <summary>
        /// Returns current and total subscription cost as "current/total", for example "12/100", or
        /// an empty string when no usage data comes back.
        /// </summary>
        internal string GetAppUsage()
        {
            SubscriptionUsage usage = Helper.GetSubscriptionUsage();
            if (usage != null)
                return usage.SubCostCurrent.ToString() + "/" + usage.SubCostTotal.ToString();
            else
                return "";
        }

        #endregion
    }
}
