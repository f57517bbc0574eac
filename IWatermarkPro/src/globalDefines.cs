using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// An ICC colour profile found on the machine: the name shown in the profile combo boxes and
    /// the file it comes from.
    /// </summary>
    public class ICSProfile
    {
        public string Name { get; set; }
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Constants, data folders and small helpers shared by every window of the program.
    /// </summary>
    public static partial class globalDefines
    {
        #region Licence
        // The program runs unregistered: the trial mark is drawn over every preview and output.
        public static readonly bool isRegistered = false;
        #endregion

        #region Strings
        public const string IWKFileExtension = ".iwk4";
        public const string IWKFileExtensionWithOutDot = "iwk4";
        public const string iWatermarkProMessageBoxTitle = "iWatermark Pro";
        public const string Software = "iWatermark Pro";
        public const string SoftwareOS = "Windows";
        public static readonly string ApplicationVersion = typeof(globalDefines).Assembly.GetName().Version.ToString();
        public const string DefaultWatermarkName = "Untitled Watermark";
        public const string DefaultExtensionForImageSave = ".png";
        public const string Of = " of ";
        public const string ReplaceWatermarkMessage = "A watermark named '{0}' already exists. Do you want to replace it?";
        public const string ISBNBarcodeFormatError = "The ISBN must be 10 or 13 digits (ISBN-10 may end in X).";
        public const string filteringIsOff = "Filtering is off.";
        public const string metadataEmptyString = "No metadata selected.";
        public const string noExtensionSelectionMessage = "No file type selected: no input image will pass the filter.";
        public const string LogFileName = "iWatermarkPro";
        public const string SourceImagesExtensionFilter = "*.iwk4";

        // Output format and resampling choices; these are also combo-box items.
        public const string resizeImageOther = "Other";
        public const string sameAsInput = "Same as input";
        public const string imageFormatOrignal = "<Keep original format>";

        // Sizing options, in the order of comboBoxSizingOptions.
        public const string sizingOptionFitWidthAndHeightInBox = "Fit Width and Height in Box";
        public const string sizingOptionFitToHeight = "Fit to Height";
        public const string sizingOptionFitToWidth = "Fit to Width";
        public const string sizingOptionPercentageOfWHinBox = "Percentage of Width and Height in Box";
        public const string sizingOptionPercentageofHeight = "Percentage of Height";
        public const string sizingOptionPercentageofWidth = "Percentage of Width";

        // Dropbox: the folder inside the user's Dropbox (ends in a separator). The consumer key
        // and secret are not known here and stay empty.
        public const string DropboxFolderPath = "iWatermark Pro/";
        public const string DropboxConsumerKey = "";
        public const string DropboxConsumerSecretKey = "";

        // Web pages opened from the Help and register panels.
        public const string iWaterMarkWebPageURL = "https://vendor.example/product/iwatermark-pro-for-windows/";
        public const string purchaseOnlineURL = "https://vendor.example/store/";
        public const string retriveSerialNumberURL = "https://vendor.example/lost-key/";
        public const string sendFeedBackURL = "https://vendor.example/support/";
        public const string downloadWindowsURL = "https://vendor.example/product/iwatermark-pro-for-windows/";
        public const string downloadMACURL = "https://vendor.example/product/iwatermark-pro-for-mac/";
        public const string downloadAndriodURL = "https://vendor.example/product/iwatermark-for-android/";
        public const string dropboxCreationURL = "https://www.dropbox.com/register";

        public const int BarCodeImageWidth = 300;
        public const int BarCodeImageHeight = 150;
        #endregion

        #region Collections
        public static readonly List<string> SupportedSourceImagesExtensions = new List<string>
        {
            ".jpg", ".jpeg", ".jpe", ".tif", ".tiff", ".png", ".gif", ".bmp", ".psd",
            ".dng", ".nef", ".cr2", ".orf", ".pbm", ".pef", ".arw", ".dcr", ".mrw", ".jp2"
        };
        public static readonly List<string> SupportedTextExtensions = new List<string> { ".txt", ".rtf" };

        // The brush the text watermarks paint with when they take their colour from the photo.
        public static TextureBrush imageBrush = null;

        public static List<ICSProfile> _profilesRGB = new List<ICSProfile>();
        public static List<ICSProfile> _profilesCMYK = new List<ICSProfile>();
        public static List<ICSProfile> _profilesGRAY = new List<ICSProfile>();

        static globalDefines()
        {
            LoadColorProfiles();
        }

        /// <summary>
        /// Sorts the ICC profiles of the system's colour folders by their colour space (header
        /// bytes 16-19: "RGB ", "CMYK", "GRAY").
        /// </summary>
        private static void LoadColorProfiles()
        {
            string[] folders = {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "spool", "drivers", "color"),
                "/usr/share/color/icc", "/usr/local/share/color/icc",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "icc"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".color", "icc")
            };
            foreach (string folder in folders)
            {
                try
                {
                    if (!Directory.Exists(folder))
                        continue;
                    foreach (string file in Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories))
                    {
                        string ext = Path.GetExtension(file).ToLower();
                        if (ext != ".icc" && ext != ".icm")
                            continue;
                        byte[] header = new byte[20];
                        using (FileStream fs = File.OpenRead(file))
                        {
                            if (fs.Read(header, 0, 20) < 20)
                                continue;
                        }
                        ICSProfile profile = new ICSProfile { Name = Path.GetFileNameWithoutExtension(file), FilePath = file };
                        switch (System.Text.Encoding.ASCII.GetString(header, 16, 4))
                        {
                            case "RGB ":
                                _profilesRGB.Add(profile);
                                break;
                            case "CMYK":
                                _profilesCMYK.Add(profile);
                                break;
                            case "GRAY":
                                _profilesGRAY.Add(profile);
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region Data folders
        /// <summary>
        /// %APPDATA%\iWatermark Pro: the root of the program's data (the shell extension reads the
        /// same folders).
        /// </summary>
        public static string GetApplicationDataFolderFullyQualifiedPath()
        {
            return GetFolder(null);
        }

        private static string GetFolder(string subFolder)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "iWatermark Pro");
            if (subFolder != null)
            {
                path = Path.Combine(path, subFolder);
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        public static string GetWatermarksFolderFullyQualifiedPath() { return GetFolder("watermarks"); }
        public static string GetTextFolderFullyQualifiedPath() { return GetFolder("Text"); }
        public static string GetBackupsFolderFullyQualifiedPath() { return GetFolder("Backups"); }
        public static string GetLogFolderFullyQualifiedPath() { return GetFolder("Log"); }
        public static string GetTempFolderFullyQualifiedPath() { return GetFolder("Temp"); }
        public static string GetQRCodeFolderFullyQualifiedPath() { return GetFolder("QRCode"); }
        public static string GetISBNBarcodeFolderFullyQualifiedPath() { return GetFolder("ISBNBarcode"); }
        public static string GetSeldetraFolderFullyQualifiedPath() { return GetFolder("Seldetra"); }

        /// <summary>
        /// A file a watermark refers to, relative to the data root (for example "\Graphics\a.png").
        /// </summary>
        public static string GetWatermarkFullyQualifiedPath(string fileRelativePath)
        {
            return Path.Combine(GetApplicationDataFolderFullyQualifiedPath(), (fileRelativePath ?? string.Empty).Trim(' ', '\\', '/').Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// The sample photo previewed while no input is chosen (used only when it exists).
        /// </summary>
        public static string GetDefaultImageFullyQualifiedPath()
        {
            return Path.Combine(GetApplicationDataFolderFullyQualifiedPath(), "Images", "DefaultImage.jpg");
        }

        /// <summary>
        /// ImageMagick's convert.exe beside the program (used for PSD when present).
        /// </summary>
        public static string GetConvertExe
        {
            get { return Path.Combine(Application.StartupPath, "convert.exe"); }
        }

        /// <summary>
        /// The name with the characters a file name may not hold replaced by '_'.
        /// </summary>
        public static string GetValidFileName(string name)
        {
            if (name == null)
                return null;
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }))
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
        #endregion

        #region Image formats
        /// <summary>
        /// The ImageFormat of a file, by its extension (JPEG when unknown).
        /// </summary>
        public static ImageFormat GetImageFormat(string path)
        {
            switch (Path.GetExtension(path).ToLower())
            {
                case ".png": return ImageFormat.Png;
                case ".gif": return ImageFormat.Gif;
                case ".bmp": return ImageFormat.Bmp;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                case ".ico": return ImageFormat.Icon;
                default: return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// The output format chosen on the renaming panel; null means the input's own format.
        /// </summary>
        public static ImageFormat GetOutputImageFileFormat()
        {
            switch (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat)
            {
                case "JPEG": return ImageFormat.Jpeg;
                case "PNG": return ImageFormat.Png;
                case "TIFF": return ImageFormat.Tiff;
                case "BMP": return ImageFormat.Bmp;
                default: return null;
            }
        }

        public static string WatermarkPositionToString(WatermarkItem.WatermarkPosition position)
        {
            switch (position)
            {
                case WatermarkItem.WatermarkPosition.TopLeft: return "Top Left";
                case WatermarkItem.WatermarkPosition.TopMiddle: return "Top Middle";
                case WatermarkItem.WatermarkPosition.TopRight: return "Top Right";
                case WatermarkItem.WatermarkPosition.MiddleLeft: return "Middle Left";
                case WatermarkItem.WatermarkPosition.Center: return "Center";
                case WatermarkItem.WatermarkPosition.MiddleRight: return "Middle Right";
                case WatermarkItem.WatermarkPosition.BottomLeft: return "Bottom Left";
                case WatermarkItem.WatermarkPosition.BottomMiddle: return "Bottom Middle";
                case WatermarkItem.WatermarkPosition.BottomRight: return "Bottom Right";
                default: return position.ToString();
            }
        }
        #endregion

        #region Localization
        /// <summary>
        /// Applies the texts of the current UI culture from the resources named baseName to the
        /// form and its controls. Forms without such resources keep their texts.
        /// </summary>
        public static void Localize(Control.ControlCollection controls, string baseName, Form form)
        {
            try
            {
                Assembly assembly = typeof(globalDefines).Assembly;
                if (baseName == null || !assembly.GetManifestResourceNames().Contains(baseName + ".resources"))
                {
                    return;
                }
                ResourceManager resources = new ResourceManager(baseName, assembly);
                if (form != null)
                {
                    string text = resources.GetString("$this.Text");
                    if (text != null)
                        form.Text = text;
                }
                LocalizeControls(controls, resources);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Localize " + baseName + ": " + ex.Message, 9);
            }
        }

        private static void LocalizeControls(Control.ControlCollection controls, ResourceManager resources)
        {
            if (controls == null)
                return;
            foreach (Control control in controls)
            {
                if (!string.IsNullOrEmpty(control.Name))
                {
                    string text = resources.GetString(control.Name + ".Text");
                    if (text != null)
                        control.Text = text;
                }
                LocalizeControls(control.Controls, resources);
            }
        }
        #endregion
    }
}
