using System;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace IWatermarkPro
{
    /// <summary>
    /// Network checks made before the Dropbox calls.
    /// </summary>
    public static class UtilsInternet
    {
        /// <summary>
        /// True when a network interface other than loopback or tunnel is up.
        /// </summary>
        public static bool IsConnectionAvailable()
        {
            try
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
                return false;
            }
        }

        /// <summary>
        /// Opens a web address in the default browser. Mono's Process.Start(url) throws
        /// "Cannot find the specified file" on Linux, so there xdg-open is started directly.
        /// </summary>
        public static void OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + url + "\"");
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
