using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ImageMagick;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    /// <summary>
    /// File and image helpers of the batch run: input checks, backups, output folders, renaming
    /// tags, thumbnails and the keyword filter.
    /// </summary>
    public static partial class utilFileIOAndImage
    {
        #region Files
        /// <summary>
        /// True for an existing file whose extension is a supported source image.
        /// </summary>
        public static bool IsValidFile(string filePath)
        {
            try
            {
                return !string.IsNullOrEmpty(filePath) && File.Exists(filePath) &&
                    globalDefines.SupportedSourceImagesExtensions.Contains(Path.GetExtension(filePath).ToLower());
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("IsValidFile: " + ex.Message, 4);
                return false;
            }
        }

        /// <summary>
        /// Copies the input file into the backup folder of this run. Failures are thrown to the
        /// caller, which then skips the file.
        /// </summary>
        public static void BackupInputFile(string sourceFilePath, string backupFolderPath)
        {
            if (!System.IO.Directory.Exists(backupFolderPath))
            {
                System.IO.Directory.CreateDirectory(backupFolderPath);
            }
            File.Copy(sourceFilePath, Path.Combine(backupFolderPath, Path.GetFileName(sourceFilePath)), true);
        }

        /// <summary>
        /// The output sub-folder (relative to the output folder) for one input, built from the
        /// parts of the structure choice ("Input Folders", "Watermark", "Year", "Month", "Day",
        /// "Date"), separated by '/' or '\'.
        /// </summary>
        public static string GetOutputFolder(DragDropImageInfo imageInfo, string folderType, string structure,
            int outputFolderLength, WatermarkMetadataInformation metaInformation, string index)
        {
            List<string> parts = new List<string>();
            DateTime now = DateTime.Now;
            foreach (string part in structure.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string p = part.Trim().ToLower();
                if (p.Contains("input") || p.Contains("folder"))
                {
                    // The input's folder below the dropped folder, starting with the dropped
                    // folder's own name; a dropped file has no sub-folder.
                    string dropped = imageInfo.DragDropPath.TrimEnd('\\', '/');
                    if (System.IO.Directory.Exists(dropped))
                    {
                        string parent = Path.GetDirectoryName(dropped) ?? string.Empty;
                        string relative = imageInfo.ImageFolder.Length > parent.Length ? imageInfo.ImageFolder.Substring(parent.Length) : string.Empty;
                        parts.Add(relative.Trim('\\', '/'));
                    }
                }
                else if (p.Contains("watermark"))
                {
                    parts.Add(globalDefines.GetValidFileName(metaInformation != null ? metaInformation.Name : globalDefines.DefaultWatermarkName));
                }
                else if (p.Contains("date"))
                {
                    parts.Add(now.ToString("yyyy-MM-dd"));
                }
                else if (p.Contains("year"))
                {
                    parts.Add(now.ToString("yyyy"));
                }
                else if (p.Contains("month"))
                {
                    parts.Add(now.ToString("MM"));
                }
                else if (p.Contains("day"))
                {
                    parts.Add(now.ToString("dd"));
                }
            }
            return string.Join("\\", parts.Where(s => s.Length > 0));
        }
        #endregion

        #region Image formats
        /// <summary>
        /// The format name of an image file by its extension: "JPEG", "JP2", "PNG", "TIFF", ...
        /// </summary>
        public static string GetImageFormatString(string filePath)
        {
            string ext = Path.GetExtension(filePath).ToLower();
            switch (ext)
            {
                case ".jpg":
                case ".jpeg":
                case ".jpe":
                    return "JPEG";
                case ".jp2":
                case ".j2k":
                    return "JP2";
                case ".tif":
                case ".tiff":
                    return "TIFF";
                default:
                    return ext.TrimStart('.').ToUpper();
            }
        }

        /// <summary>
        /// Index of the thumbnail format setting in comboBoxThumbnailFormat (JPEG, TIFF,
        /// PhotoShop PSD, PNG).
        /// </summary>
        public static int comboBoxThumnailFormat_SelectedItemIndex()
        {
            switch (Settings.Default.comboBoxThumbnailFormat)
            {
                case "TIFF": return 1;
                case "PhotoShop PSD": return 2;
                case "PNG": return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// True when the external converter answers as ImageMagick.
        /// </summary>
        public static bool IsValidConvertExe()
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(globalDefines.GetConvertExe, "-version")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(info))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit(10000);
                    return output.Contains("ImageMagick");
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("PSD converter check failed: " + ex.Message, 4);
                return false;
            }
        }
        #endregion

        #region Renaming
        /// <summary>
        /// The value of one renaming tag for the file being written. The tag is a resource key;
        /// its label ("Counter", "Mod. Date", ..., "File Ext.") decides the value. Dates and times
        /// are the input file's modification time; "Month##" is the month number. Unknown tags are
        /// copied as they are.
        /// </summary>
        public static string ReturnValueBasedOnString(string tag, string fileName, int imageIndex, int totalImages,
            string sourceFilePath, string prefix, string suffix, string extension, bool lowerCaseExtension)
        {
            string label = tag;
            try
            {
                label = frmIWaterMarkPro.gResx.GetString(tag, Thread.CurrentThread.CurrentUICulture) ?? tag;
            }
            catch (Exception)
            {
            }
            string key = new string(label.ToLower().Where(c => char.IsLetter(c) || c == '#').ToArray());
            if (key.Length == 0)
            {
                // "-", "_", "." and other separators.
                return label == "/" ? "-" : label;
            }
            DateTime modified = File.Exists(sourceFilePath) ? File.GetLastWriteTime(sourceFilePath) : DateTime.Now;
            switch (key)
            {
                case "counter":
                    int start = Settings.Default.textBoxRenameCounterStart;
                    int last = start + Math.Max(totalImages, imageIndex) - 1;
                    return (start + imageIndex - 1).ToString().PadLeft(last.ToString().Length, '0');
                case "prefix":
                    return prefix;
                case "suffix":
                    return suffix;
                case "fileext":
                    string ext = (extension ?? string.Empty).Trim().TrimStart('.');
                    return lowerCaseExtension ? ext.ToLower() : ext;
                case "filename":
                    return Path.GetFileNameWithoutExtension(fileName);
                case "moddate":
                    return modified.ToString("yyyy-MM-dd");
                case "modtime":
                    return modified.ToString("HH-mm-ss");
                case "year":
                    return modified.ToString("yyyy");
                case "month":
                    return modified.ToString("MMMM", CultureInfo.CurrentCulture);
                case "month##":
                case "monthno":
                    return modified.ToString("MM");
                case "monthabr":
                    return modified.ToString("MMM", CultureInfo.CurrentCulture);
                case "day":
                    return modified.ToString("dd");
                case "hour":
                    return modified.ToString("HH");
                case "min":
                    return modified.ToString("mm");
                case "model":
                    return globalDefines.GetValidFileName(ReadExifString(sourceFilePath, ExifDirectoryBase.TagModel) ?? string.Empty).Trim();
                case "dpi":
                    try
                    {
                        using (Image image = Image.FromFile(sourceFilePath))
                        {
                            return ((int)Math.Round(image.HorizontalResolution)).ToString();
                        }
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }
                default:
                    return label;
            }
        }

        private static string ReadExifString(string filePath, int tag)
        {
            try
            {
                foreach (var directory in ImageMetadataReader.ReadMetadata(filePath).OfType<ExifIfd0Directory>())
                {
                    if (directory.ContainsTag(tag))
                        return directory.GetDescription(tag);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("EXIF read failed: " + ex.Message, 4);
            }
            return null;
        }
        #endregion

        #region Thumbnails
        /// <summary>
        /// True when both sizes are whole numbers from 1 to 10000; otherwise both are set back to
        /// the stored thumbnail size.
        /// </summary>
        public static bool ValidWidthHeightofThumb(ref string width, ref string height)
        {
            int w, h;
            if (int.TryParse(width, out w) && int.TryParse(height, out h) && w > 0 && h > 0 && w <= 10000 && h <= 10000)
            {
                return true;
            }
            width = Settings.Default.textBoxThumbnailWidth.ToString();
            height = Settings.Default.textBoxThumbnailHeight.ToString();
            return false;
        }

        public static void GenerateThumbnailImage(string sourceFilePath, string thumbnailFilePath)
        {
            using (MagickImage magickImage = new MagickImage(sourceFilePath))
            using (Bitmap bitmap = magickImage.ToBitmap())
            {
                GenerateThumbnailImage(bitmap, sourceFilePath, thumbnailFilePath);
            }
        }

        /// <summary>
        /// Writes the thumbnail of an image: fitted into the thumbnail width and height (aspect
        /// ratio kept), in the thumbnail format and quality.
        /// </summary>
        public static void GenerateThumbnailImage(Image image, string sourceFilePath, string thumbnailFilePath)
        {
            try
            {
                using (Image thumb = utilUtilites.ResizeImageBasedOnAspectRatio(image,
                    new Size(Settings.Default.textBoxThumbnailWidth, Settings.Default.textBoxThumbnailHeight)))
                using (MagickImage output = new MagickImage())
                {
                    output.Read((Bitmap)thumb);
                    output.Quality = (uint)Math.Max(1, Math.Min(100, Settings.Default.trackBarThumbnailQuality));
                    switch (Settings.Default.comboBoxThumbnailFormat)
                    {
                        case "TIFF": output.Format = MagickFormat.Tiff; break;
                        case "PhotoShop PSD": output.Format = MagickFormat.Psd; break;
                        case "PNG": output.Format = MagickFormat.Png; break;
                        default: output.Format = MagickFormat.Jpeg; break;
                    }
                    output.Write(thumbnailFilePath);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Thumbnail of " + sourceFilePath + " failed: " + ex.Message, 4);
            }
        }
        #endregion

        #region Metadata
        /// <summary>
        /// True when one of the comma-separated keywords is among the image's IPTC keywords or
        /// XMP dc:subject (case-insensitive).
        /// </summary>
        public static bool IsKeyWordFilterTestPassedImpl(string filePath, string keywords)
        {
            try
            {
                string[] wanted = (keywords ?? string.Empty).Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(k => k.Trim().ToLower()).Where(k => k.Length > 0).ToArray();
                // The keywords are read as the metadata filter reads them (IPTC keywords, XMP dc:subject).
                frmIWaterMarkPro.ImageTitleAndKeywords metadata;
                using (FileStream stream = File.OpenRead(filePath))
                {
                    metadata = frmIWaterMarkPro.ImageTitleAndKeywords.Read(stream);
                }
                return metadata != null && metadata.Keywords.Any(f => f != null && wanted.Contains(f.Trim().ToLower()));
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Keyword filter: " + filePath + ": " + ex.Message, 1);
                return false;
            }
        }

        /// <summary>
        /// The filled IPTC grid values (mapping "2:nn" -> value) to write into the outputs.
        /// </summary>
        public static Dictionary<string, string> GetSelectedEXIFItemsList()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            foreach (IPTCXMLImportExportInformation info in new IPTCImportExportInformationContainer().IPTCxmlImpExpInfo)
            {
                if (!string.IsNullOrEmpty(info.IPTCvalue) && !items.ContainsKey(info.IPTCmapping))
                {
                    items.Add(info.IPTCmapping, info.IPTCvalue);
                }
            }
            return items;
        }
        #endregion
    }
}
