using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace PdfApp
{
    static class Program
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Valbetra.exe ["&lt;file&gt;" ...] [-&lt;action&gt;], as the Explorer menu starts it. A direct
        /// action (its name holds "direct") runs through DirectCallManager with no window; any
        /// other start opens the main window with the action and files.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            XmlConfigurator.Configure();

            string actionName = null;
            List<string> filePaths = new List<string>();
            foreach (string arg in args)
            {
                if (arg.StartsWith("-"))
                    actionName = arg.Substring(1);
                else
                    filePaths.Add(arg);
            }

            if (actionName != null && actionName.ToLower().Contains("direct"))
            {
                ValbetraSettings settings = Helper.GetValbetraSettings();
                if (settings == null || string.IsNullOrEmpty(settings.ApiToken))
                {
                    _logger.Error("Program > " + actionName + " needs a saved API token; sign in with the app first");
                    return;
                }
                WorkingSet.Instance.Init(settings);
                DirectCallManager.CallAction(actionName, filePaths);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(actionName, filePaths));
        }
    }
}
