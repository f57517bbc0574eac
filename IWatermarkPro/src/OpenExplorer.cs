/*
 * Turns a path into a folder, either the path itself or its parent, and opens it in explorer.exe
 * on Windows NT or in xdg-open elsewhere; an empty path or a folder that doesn't exist does
 * nothing.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace IWatermarkPro
{
    /// <summary>
    /// Shows a folder (or the folder of a file) in the desktop's file browser.
    /// </summary>
    public static class OpenExplorer
    {
        public static void OpenWindowsExplorer(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The quotes keep a folder with spaces as one argument.
                Process.Start("explorer.exe", "\"" + folder + "\"");
            }
            else
            {
                Process.Start("xdg-open", "\"" + folder + "\"");
            }
        }
    }
}
