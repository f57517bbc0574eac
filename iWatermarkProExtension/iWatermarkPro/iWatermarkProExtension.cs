/*
 * Adds a SharpShell context-menu entry for image files with the listed extensions. CreateMenu
 * builds one root item whose submenu holds an entry for each watermark file found in the
 * watermarks folder, each named by its file name without extension. Clicking an entry rebuilds
 * that file's path from the item text and reads the executable path from the registry. It then
 * starts the executable with -shellapply, followed by the quoted watermark path and each quoted
 * selected file.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Microsoft.Win32;

using SharpShell.Attributes;
using SharpShell.Diagnostics;
using SharpShell.SharpContextMenu;

using iWatermarkPro.Properties;

namespace iWatermarkPro
{
    /// <summary>
    /// The WatermarkPro Context Menu Handler.
    /// </summary>
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.FileExtension, ".jpeg", ".jpg", ".png", ".bmp", ".tiff", ".psd")]
    public class iWatermarkProExtension
        : SharpContextMenu
    {
        /// <summary>
        /// Returning true for any selection means the menu appears for every file with an
        /// associated extension, whatever the number of selected items.
        /// </summary>
        protected override bool CanShowMenu()
        {
            return true;
        }
        protected override ContextMenuStrip CreateMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(GetMenu(""));
            return menu;
        }

        private ToolStripMenuItem GetMenu(string dir)
        {
            var iconToUse = Resources.icon_16_FINAL;
            var rootMenu = new ToolStripMenuItem("Watermark with iWatermark Pro ...", iconToUse);

            var archiveFolderFullyQualifiedPath = LocalDefines.GetWatermarksFolderFullyQualifiedPath();

            // Starts as an empty array, so if the folder is missing or unreadable and GetFiles
            // throws, the root item is still returned with an empty submenu.
            string[] archiveFolderFileNames = new string[0];
            {
                try
                {
                    var iwkFileMatcher = "*" + LocalDefines.IWKFileExtension;
                    archiveFolderFileNames = Directory.GetFiles(archiveFolderFullyQualifiedPath, iwkFileMatcher);
                }
                catch (Exception)
                {

                }
            }

            foreach (var archiveFolderFileName in archiveFolderFileNames)
            {
                var name = Path.GetFileNameWithoutExtension(archiveFolderFileName);
                // The item text holds only the bare name, and watermarkMenuItem_Click relies on
                // this to rebuild the full path; for example, Text "Logo" maps back to the
                // watermarks folder plus Logo.iwk4.
                var watermarkMenuItem = new ToolStripMenuItem()
                {
                    Text = name,
                    Image = iconToUse,
                };
                watermarkMenuItem.Click += watermarkMenuItem_Click;
                rootMenu.DropDown.Items.Add(watermarkMenuItem);
            }

            return rootMenu;
        }

        void watermarkMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var clickedMenu = sender as ToolStripMenuItem;
                if (clickedMenu == null)
                {
                    return;
                }
                var watermarkFilePath = Path.Combine(LocalDefines.GetWatermarksFolderFullyQualifiedPath(), clickedMenu.Text + LocalDefines.IWKFileExtension);
                {
                    var quotedSelectedFiles = string.Empty;
                    foreach (var selectedPath in this.SelectedItemPaths)
                    {
                        // Each path gets a leading space and its own quotes, so paths containing
                        // spaces stay single arguments; two selections give  "a.jpg" "b b.png".
                        quotedSelectedFiles = quotedSelectedFiles + " " + "\"" + selectedPath + "\"";
                    }

                    var arg = " " + "-shellapply" + " " + "\""+ watermarkFilePath+"\"" + quotedSelectedFiles;
                    {
                        var iWatermarkProExecPath = GetIWatermarkProExecPath();
                        // Launches only when the registry value names an existing file; a missing
                        // key or value yields null or the empty default, and File.Exists returns
                        // false for both.
                        if (File.Exists(iWatermarkProExecPath))
                        {
                            Process.Start(iWatermarkProExecPath, arg);
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Any failure while building or launching the command turns on SharpShell logging
                // if it was off, and the click then ends without any message.
                if (Logging.IsLoggingEnabled() == false)
                {
                    Logging.EnableLogging(true);
                }
            }
        }

        private string GetIWatermarkProExecPath()
        {
            // Reads the key's default, unnamed value, whose text is used as the executable's full
            // path.
            var iWatermarkProExecPath = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\NorbeTor\\iWatermark Pro", null, string.Empty);
            return iWatermarkProExecPath;
        }

        /// <summary>
        /// Counts the lines in each selected file and shows a message box with the results.
        /// </summary>
        private void CountLines()
        {
            //  Builder for the output message.
            var stringBuilder = new StringBuilder();

            //  Go through each selected file/folder.
            foreach (var filePath in SelectedItemPaths)
            {
                //  Count the lines and add to the string builder.
                stringBuilder.AppendLine(string.Format("{0} - {1} Lines",
                    Path.GetFileName(filePath), File.ReadAllLines(filePath).Length));
            }

            //  Show the message.
            MessageBox.Show(stringBuilder.ToString(), "iWatermark Pro Extension");
        }
    }
}
