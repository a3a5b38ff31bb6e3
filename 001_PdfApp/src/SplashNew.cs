/*
 * Shows the app title, a loading note and the assembly version as major.minor.build on a dark
 * 1000x680 page.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace PdfApp
{
    /// <summary>The start screen, shown while MainForm sets itself up.</summary>
    public class SplashNew : UserControl
    {
        private RadLabel radLabelTitle;
        private RadLabel radLabelLoading;
        private RadLabel radLabelVersion;

        public SplashNew()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            radLabelTitle = DarkControls.Label("radLabelTitle", "ValbeTra", 400, 250, new Font("Segoe UI", 28F, FontStyle.Bold));
            radLabelLoading = DarkControls.Label("radLabelLoading", "Loading ...", 405, 320, new Font("Segoe UI", 11F));
            radLabelVersion = DarkControls.Label("radLabelVersion", "Version " + version.ToString(3), 405, 350, null);
            DarkControls.Fill(this, new Size(1000, 680), radLabelTitle, radLabelLoading, radLabelVersion);
        }
    }
}
