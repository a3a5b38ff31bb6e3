// Stand-in for AutoUpdater.NET (AutoUpdaterDotNET), with only the members the app calls.
// It reads the update manifest (<item><version/><url/><mandatory/></item>) for real;
// Start offers a newer version in a plain message and runs no installer.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public enum Mode
    {
        Normal,
        Forced
    }

    public static class AutoUpdater
    {
        public static bool Mandatory;

        public static Mode UpdateMode;

        /// <summary>
        /// Newest version and mandatory flag from the manifest at appCast. An unreadable manifest
        /// gives a null version and false.
        /// </summary>
        public static KeyValuePair<Version, bool> CheckforUpdate(string appCast)
        {
            Read(appCast, out Version version, out string url, out bool mandatory);
            return new KeyValuePair<Version, bool>(version, mandatory);
        }

        /// <summary>
        /// Offers the manifest's version, and where to get it, when it is newer than the running
        /// application.
        /// </summary>
        public static void Start(string appCast)
        {
            Read(appCast, out Version version, out string url, out bool mandatory);
            var installed = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            if (version == null || version <= installed)
                return;
            string text = "Version " + version + " is available" + (string.IsNullOrEmpty(url) ? "" : " at " + url);
            text += Mandatory || mandatory || UpdateMode == Mode.Forced ? ". This update is required." : ".";
            MessageBox.Show(text, "Update available", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static void Read(string appCast, out Version version, out string url, out bool mandatory)
        {
            version = null;
            url = null;
            mandatory = false;
            try
            {
                var doc = new XmlDocument();
                using (var client = new WebClient())
                {
                    doc.LoadXml(client.DownloadString(appCast));
                }
                XmlNode item = doc.SelectSingleNode("item");
                version = new Version(item["version"].InnerText.Trim());
                url = item["url"]?.InnerText.Trim();
                mandatory = item["mandatory"]?.InnerText.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) == true;
            }
            catch (Exception)
            {
                version = null;
            }
        }
    }
}
