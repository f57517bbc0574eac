/*
 * Adds a shell context menu, built with SharpShell, to every file type. The menu lists saved
 * watermark files found in the user's roaming data folder, plus a read-only view of the app's
 * current settings. Each time the menu opens, CreateMenu calls GetMenu, which scans the watermarks
 * folder, reads currentSettings.txt line by line, and wires the items to click handlers. Clicking
 * a watermark item rebuilds that item's watermark file path from its text. It then starts the
 * executable path read from HKLM, passing -shellapply and the quoted selected paths. LocalDefines
 * supplies the folder and extension that both the listing and the click handler depend on.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

using SharpShell.Attributes;
using SharpShell.Diagnostics;
using SharpShell.SharpContextMenu;

namespace iWatermarkProExtension
{
    /// <summary>
    /// COM visibility and the all-files association let Explorer load this handler and offer it for
    /// any selected file.
    /// </summary>
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.AllFiles)]
    public class iWatermarkProExtension : SharpContextMenu
    {
        /// <summary>
        /// Returns true unconditionally, so the menu appears whatever the selection holds.
        /// </summary>
        protected override bool CanShowMenu()
        {
            return true;
        }

        protected override ContextMenuStrip CreateMenu()
        {
            //  Create the menu strip.
            var menu = new ContextMenuStrip();

            //  Create a 'watermark item' menu item.
            var watermarkMenuItem = new ToolStripMenuItem
            {
                Text = "IWatermark Pro...",
                Image = Properties.Resources.icon_16_FINAL
            };
                     
            watermarkMenuItem.Click += (sender, args) => watermarkMenuItem_Click(sender, args);

            // The strip holds one top-level item, and every other entry hangs in that item's
            // dropdown.
            menu.Items.Add(GetMenu());
            return menu;
        }

        /// <summary>
        /// Builds the submenu with the "Current Settings" branch first, then one item per watermark
        /// file in folder listing order.
        /// </summary>
        private ToolStripMenuItem GetMenu() 
        {
            var menu = new ToolStripMenuItem("Watermark with iWatermark Pro ...", Properties.Resources.icon_16_FINAL);
            
            LocalDefines.GetWatermarksFolderFullyQualifiedPath();
            string watermarksFolderFullyQualifiedPath = LocalDefines.GetWatermarksFolderFullyQualifiedPath();
            // The extension ".iwk4" gives the pattern "*.iwk4", so a file such as "Logo.iwk4" is
            // matched.
            string searchPattern = "*" + LocalDefines.IWKFileExtension;
            string[] iwkfilesInWatermarksFolder = null;
            // If listing fails, the exception is swallowed and the array stays null, so the later
            // foreach throws, that is caught, and no watermark items appear.
            try
            {
                iwkfilesInWatermarksFolder = Directory.GetFiles(watermarksFolderFullyQualifiedPath, searchPattern);
            }
            catch (Exception) { }

            var currentSettingsItem = new ToolStripMenuItem() { Text = "Current Settings" , Image = Properties.Resources.icon_16_FINAL };
            menu.DropDown.Items.Add(currentSettingsItem);
            // This entry is added even when the settings file is absent, so the branch is never
            // empty.
            var openAppPreferences = new ToolStripMenuItem("Open iWatermark Pro to Change Setting", Properties.Resources.icon_16_FINAL);
            openAppPreferences.Click += openiWatermarkPro_Click;
            currentSettingsItem.DropDown.Items.Add(openAppPreferences);

            string resizeString = string.Empty;
            string outputPath = string.Empty;
            string copyMetaData = string.Empty;
            string removeGps = string.Empty;
            string renaming = string.Empty;

            // Lines are read in a fixed order: width, height, output path, copy metadata, remove
            // GPS, renaming. For example, "800" and "600" give "Resize: 800 x 600". A missing line
            // reads as null and concatenates as empty text.
            if (File.Exists(Path.Combine(LocalDefines.UserRoamingDataDirectory + "\\Text\\" + "currentSettings.txt")))
            {
                using (StreamReader file = new StreamReader(Path.Combine(LocalDefines.UserRoamingDataDirectory + "\\Text\\" + "currentSettings.txt")))
                {
                    resizeString = file.ReadLine() + " x ";
                    resizeString += file.ReadLine();
                    outputPath = file.ReadLine();
                    copyMetaData = file.ReadLine();
                    removeGps = file.ReadLine();
                    renaming = file.ReadLine();
                }

                // The settings items get no click handler and only display values.
                var resizeMenuItem = new ToolStripMenuItem("Resize: " + resizeString, Properties.Resources.icon_16_FINAL);
                currentSettingsItem.DropDown.Items.Add(resizeMenuItem);

                var outputPathMenuItem = new ToolStripMenuItem("Output Path: " + outputPath, Properties.Resources.icon_16_FINAL);
                currentSettingsItem.DropDown.Items.Add(outputPathMenuItem);

                var copyMetaDataMenuItem = new ToolStripMenuItem("Copy Medatada: " + copyMetaData, Properties.Resources.icon_16_FINAL);
                currentSettingsItem.DropDown.Items.Add(copyMetaDataMenuItem);

                var removeGpsMenuItem = new ToolStripMenuItem("Remove GPS: " + removeGps, Properties.Resources.icon_16_FINAL);
                currentSettingsItem.DropDown.Items.Add(removeGpsMenuItem);

                var renamingMenuItem = new ToolStripMenuItem("Renaming: " + renaming, Properties.Resources.icon_16_FINAL);
                currentSettingsItem.DropDown.Items.Add(renamingMenuItem);
            }

            try
            {
                foreach (string file in iwkfilesInWatermarksFolder)
                {
                    // The item text is the file name without extension. watermarkMenuItem_Click
                    // rebuilds the path from this text, so the two must stay in step.
                    var underLaineColor = Path.GetFileNameWithoutExtension(file);

                    var item = new ToolStripMenuItem() { Text = underLaineColor, Image = Properties.Resources.icon_16_FINAL };
                    item.Click += watermarkMenuItem_Click;
                    menu.DropDown.Items.Add(item);
                }
            }
            catch { }

            return menu;
        }

        private void watermarkMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if(menuItem == null) return;

                // For example, the item "Logo" maps to the watermarks folder plus "Logo.iwk4".
                string iwkPath = Path.Combine(LocalDefines.GetWatermarksFolderFullyQualifiedPath(), menuItem.Text + LocalDefines.IWKFileExtension);

                string seletedItemsPaths = string.Empty;
                // Each path is quoted and space-prefixed so names with spaces stay single
                // arguments. For example, two files give -shellapply "…\Logo.iwk4" "C:\a.jpg"
                // "C:\b.jpg".
                foreach (var path in SelectedItemPaths)
                {
                    seletedItemsPaths += (" \"" + path + "\"");
                }
                string paramsToIWatermarkExecutable = " -shellapply " + "\"" + iwkPath + "\"" + seletedItemsPaths;

                string iWatermarkProExecPath = GetIWatermarkProExecPath();
                // A missing registry value yields an empty or null path, File.Exists returns
                // false, and nothing is started.
                if (File.Exists(iWatermarkProExecPath))
                {
                    Process.Start(iWatermarkProExecPath, paramsToIWatermarkExecutable);
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the SharpShell log instead of propagating into Explorer.
                Logging.Error("Error ", ex);
            }
        }

        /// <summary>
        /// Starts the registered executable with the single argument "iWatermarkPro" to open the
        /// application itself.
        /// </summary>
        private void openiWatermarkPro_Click(object sender, EventArgs e)
        {
            string iWatermarkProExecPath = GetIWatermarkProExecPath();
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo()
            {
                FileName = iWatermarkProExecPath,
                Arguments = "iWatermarkPro"
            };
            p.Start();
        }

        private string GetIWatermarkProExecPath()
        {
            // A null value name reads the key's default value; it returns empty when that value is
            // absent, or null when the key itself is absent.
            return (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\NorbeTor\iWatermark Pro", null,string.Empty);
        }
    }

    /// <summary>
    /// Holds the folder and extension rules shared by the menu listing and the click handler.
    /// </summary>
    internal class LocalDefines
    {
        private const string ApplicationFolderNameInDataDirectories = @"iWatermark Pro"; //the folder in every users AppDataDirectory

        public static string IWKFileExtension
        {
            get { return "." + IWKFileExtensionWithOutDot; }
        }

        public static string IWKFileExtensionWithOutDot
        {
            get { return "iwk4"; }
        }

        public static string UserRoamingDataDirectory
        {
            // Resolves to the ApplicationData folder joined with "iWatermark Pro".
            get { return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), ApplicationFolderNameInDataDirectories); }
        }

        private static string GetWatermarksFolderRelativePath()
        {
            return "watermarks";
        }

        private static string GetPathInUserRoamaingDataDirectory(string path)
        {
            // Trimming spaces and backslashes stops a leading backslash from making the part
            // rooted, which would make Path.Combine drop the base folder.
            return System.IO.Path.Combine(UserRoamingDataDirectory, path.Trim(' ', '\\'));
        }

        public static string GetWatermarksFolderFullyQualifiedPath()
        {
            // Yields the ApplicationData folder, then "iWatermark Pro", then "watermarks".
            return GetPathInUserRoamaingDataDirectory(GetWatermarksFolderRelativePath());
        }
    }
}
