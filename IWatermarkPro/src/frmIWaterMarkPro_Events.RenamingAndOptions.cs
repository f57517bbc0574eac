/*
 * Keeps the form's resize, renaming, summary, output-folder and logging-option controls in step
 * with Settings.Default. Most handlers copy a control's state into a setting and call Save, then
 * refresh what depends on it, such as the settings summary, the file-name preview or the
 * shell-extension settings. Informational log lines are written only when
 * Settings.Default.checkBoxGeneral is on. Handlers catch every exception and log its message at
 * level 9 instead of letting it reach the form. The resize helpers turn the saved width, height
 * and sizing option into a bounding Size for utilUtilites.ResizeImageBasedOnAspectRatio.
 * InitializeSettingSummaryLabel rebuilds the summary text from settings and checkbox states, so it
 * runs after most changes that alter it.
 */
using IWatermarkPro.Properties;
using ImageMagick;
using MetadataExtractor;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.Serialization;
using Color = System.Drawing.Color;
using ColorBlend = System.Drawing.Drawing2D.ColorBlend;
using ListViewItem = System.Windows.Forms.ListViewItem;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Directory = MetadataExtractor.Directory;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro
    {        
        /// <summary>
        /// Maps the selected index to the stored resolution text; for example index 2 stores "96
        /// dpi" and index 6 stores globalDefines.sameAsInput. An index outside 0 to 6, such as -1
        /// when nothing is selected, matches no case and leaves the setting as it was, but the save
        /// and summary refresh below still run.
        /// </summary>
        private void comboBoxResampleResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboBoxResampleResolution.SelectedIndex)
                {
                    case 0:
                        Settings.Default.comboBoxResampleResolution = "60 dpi";
                        break;
                    case 1:
                        Settings.Default.comboBoxResampleResolution = "72 dpi";
                        break;
                    case 2:
                        Settings.Default.comboBoxResampleResolution = "96 dpi";
                        break;
                    case 3:
                        Settings.Default.comboBoxResampleResolution = "144 dpi";
                        break;
                    case 4:
                        Settings.Default.comboBoxResampleResolution = "300 dpi";
                        break;
                    case 5:
                        Settings.Default.comboBoxResampleResolution = "360 dpi";
                        break;
                    case 6:
                        Settings.Default.comboBoxResampleResolution = globalDefines.sameAsInput;
                        break;
                }
                // The summary reads comboBoxResampleResolution back from the settings, so the
                // value has to be assigned before InitializeSettingSummaryLabel is called.
                Settings.Default.Save();
                InitializeSettingSummaryLabel();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Resampling resolution changed on resizing panel, " + Settings.Default.comboBoxResampleResolution, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// The log line is written before the reset, so it still appears if the reset throws part
        /// way; the exception is then caught and logged below.
        /// </summary>
        private void buttonResetResizingtoDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Reset resizing to default", 1);
                }
                ResetResizePanelToDefault();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Each control change is paired with an explicit write of the matching setting, and a
        /// single Save at the end persists them all. The defaults are: resizing off, "other"
        /// resolution, fit inside a box, 1024 x 768, and resampling on at 96 dpi. The dependent
        /// controls are disabled and only the resize checkbox stays enabled.
        /// </summary>
        private void ResetResizePanelToDefault()
        {
            checkBoxResizeImages.Checked = false;
            // Mirrors the just-cleared panel checkbox onto the main-panel checkbox, so both show
            // resizing as off.
            checkBoxMainPanelResizeImages.Checked = checkBoxResizeImages.Checked;
            checkBoxResizeImages.Enabled = true;
            Settings.Default.checkBoxMainPanelResizeImages = false;

            comboBoxResizeImageResolution.SelectedItem = globalDefines.resizeImageOther;
            comboBoxResizeImageResolution.Enabled = false;
            Settings.Default.comboBoxResizingImageResolution = globalDefines.resizeImageOther;

            comboBoxSizingOptions.SelectedItem = globalDefines.sizingOptionFitWidthAndHeightInBox;
            comboBoxSizingOptions.Enabled = false;
            Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionFitWidthAndHeightInBox;

            textBoxResizewithWidth.Text = 1024.ToString();
            textBoxResizewithWidth.Enabled = false;
            Settings.Default.textBoxResizeWidth = 1024;

            textBoxResizewithHeight.Text = 768.ToString();
            textBoxResizewithHeight.Enabled = false;
            Settings.Default.textBoxResizeHeight = 768;

            checkBoxResampleProcessedImages.Checked = true;
            checkBoxResampleProcessedImages.Enabled = false;
            Settings.Default.checkBoxResampleImages = checkBoxResampleProcessedImages.Checked;

            comboBoxResampleResolution.SelectedItem = "96 dpi";
            comboBoxResampleResolution.Enabled = false;
            Settings.Default.comboBoxResampleResolution = "96 dpi";
            Settings.Default.Save();
        }

        /// <summary>
        /// Here the saved width and height act as percentages of the image's own size. Integer
        /// division truncates: a 4000 x 3000 image at 50 and 25 gives 2000 x 750, and a 333-pixel
        /// width at 50 gives 166. For the percentage-of-height option the width is replaced with
        /// Int16.MaxValue (32767), and for percentage-of-width the height is replaced, so only the
        /// other dimension carries the requested limit into the aspect-ratio resize.
        /// </summary>
        private static Image ResizeImageBasedOnPercentage(Image img)
        {
            /* Work out the new size for the image*/
            Size bestSize = new Size((img.Width * Settings.Default.textBoxResizeWidth) / 100, (img.Height * Settings.Default.textBoxResizeHeight) / 100);

            if (Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionPercentageofHeight)
            {
                // to make height sizing percentage we are making height and MaxWidth maximum value
                bestSize.Width = Int16.MaxValue;

            }
            else if (Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionPercentageofWidth)
            {
                // to make width sizing percentage we are making height and MaxWidth maximum value
                bestSize.Height = Int16.MaxValue;
            }

            // Both percentage and pixel modes end in the same helper, so only the box computed
            // above differs between them.
            return utilUtilites.ResizeImageBasedOnAspectRatio(img, bestSize);
        }

        /// <summary>
        /// Uses the saved width and height directly as a pixel box, for example 1024 x 768.
        /// Fit-to-height widens the box to 32767 pixels and fit-to-width makes it 32767 pixels
        /// tall, so a single dimension is left as the real bound. Other options keep both
        /// dimensions.
        /// </summary>
        private static Image ResizeImageBasedOnAspectRatio(Image img)
        {
            Size bestSize = new Size(Settings.Default.textBoxResizeWidth, Settings.Default.textBoxResizeHeight);

            if (Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionFitToHeight)
            {
                bestSize.Width = Int16.MaxValue;
            }
            else if (Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionFitToWidth)
            {
                bestSize.Height = Int16.MaxValue;
            }
            
            return utilUtilites.ResizeImageBasedOnAspectRatio(img, bestSize);
        }                

        /// <summary>
        /// Copies every source image into the output folder with its DPI metadata set to 96,
        /// prefixing each name with a running number. Each file has its own try block, so a failure
        /// is logged and the loop moves on to the next file.
        /// </summary>
        private void ResizeImagesToDefaultOption(string outPutFolderPath)
        {
            int imageIndex = 1;

            foreach (DragDropImageInfo imageInfo in _sourceImageFilesList)
            {
                var inputFileName = imageInfo.ImageFullyQualifiedPath;
                try
                {
                    Bitmap newBitmap = (Bitmap)Bitmap.FromFile(inputFileName);

                    // SetResolution changes only the stored DPI, not the pixel dimensions, so the
                    // saved image has the same pixel size as the input.
                    newBitmap.SetResolution(96f, 96f);

                    ImageFormat newImageFormat = utilFileIOAndImage.GetImageFileFormats(inputFileName);
                        
                    // The output name is the counter, a dot and the original file name, for
                    // example "1.photo.jpg" then "2.scan.png". The format comes from the input
                    // file rather than from the output-format setting.
                    newBitmap.Save(Path.Combine(outPutFolderPath, imageIndex + "." + Path.GetFileName(inputFileName)), newImageFormat);

                    if (Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Image Dispose: #(" + newBitmap.GetHashCode() + ")", 12);
                    }
                    newBitmap.Dispose();
                    // The counter advances only after a successful save, so a file that fails does
                    // not use up a number and the numbering stays continuous.
                    imageIndex++;
                }
                catch (OutOfMemoryException ex)
                {
                    // GDI+ image loading also reports files it cannot decode as
                    // OutOfMemoryException, so this branch covers unreadable or unsupported images
                    // as well as real memory exhaustion.
                    LogManager.GetInstance().GoLogMessage("Out of memory while loading image file '" + inputFileName + "'. " + "Error detail is:\n\t" + ex.Message, 9);
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error occured while loading image file '" + inputFileName + "'. " + "Error detail is:\n\t" + ex.Message, 9);
                }
            }
        }

        /// <summary>
        /// Pushes the saved renaming-panel settings into its controls, then rebuilds the summary
        /// and the renaming controls. An empty saved pattern, prefix or suffix leaves the control's
        /// existing text untouched instead of blanking it.
        /// </summary>
        private void LoadRenamingPanelSetting()
        {
            checkBoxRenameImages.Checked = Settings.Default.checkBoxRenameImages;
            if (!string.IsNullOrEmpty(Settings.Default.textBoxFileNamePattern))
            {
                // The stored pattern is passed through getRenamingStringValue before display, and
                // the preview starts out as that same converted text.
                textBoxFileNamePattern.Text = getRenamingStringValue(Settings.Default.textBoxFileNamePattern);
                textBoxPreview.Text = textBoxFileNamePattern.Text;
            }
            comboBoxRenamingPanelOutputImageFormat.SelectedItem = Settings.Default.comboBoxRenamingPanelOutputImageFormat;

            checkBoxLowerCaseExtension.Checked = Settings.Default.checkBoxLowerCaseExtension;
            textBoxLowercaseExtension.Text = Settings.Default.textBoxLowercaseExtension;
            // A TrackBar throws if Value is set outside its Minimum to Maximum range. This method
            // has no try block of its own, so a saved quality out of range stops the rest of the
            // load at this point.
            trackBarRenamingPanelOutputImageQuality.Value = Settings.Default.trackBarRenamingPanelOutputImageQuality;
            textBoxOutputImageQuality.Text = Settings.Default.trackBarRenamingPanelOutputImageQuality.ToString();
            labelRenamingPanelNumber.Text = Settings.Default.trackBarRenamingPanelOutputImageQuality.ToString();
            if(!string.IsNullOrEmpty(Settings.Default.textBoxPrefix))
                textBoxPrefix.Text = Settings.Default.textBoxPrefix;
            if(!string.IsNullOrEmpty(Settings.Default.textBoxSuffix))
                textBoxSufix.Text = Settings.Default.textBoxSuffix;
            textBoxRenameCounterStart.Text = Settings.Default.textBoxRenameCounterStart.ToString();

            //if image format JP2 then Jpeg 2000 is not an option so we are making it Jpeg 2000
            if (Settings.Default.comboBoxRenamingPanelOutputImageFormat == "JP2") comboBoxOutputImageFormat.SelectedItem = "JPEG 2000";
            else comboBoxOutputImageFormat.SelectedItem = Settings.Default.comboBoxRenamingPanelOutputImageFormat;

            // Restored after the format combo so the creation-date option reflects its own saved
            // value whatever the format selection did.
            checkBoxCopyInputCreationDateToOutputFile.Checked = Settings.Default.checkBoxCopyInputCreationDateToOutputFile;

            InitializeSettingSummaryLabel();
            InitializeRenamingControls();
        }

        /// <summary>
        /// Saves the lower-case flag, recases the extension text to match (for example "JPG"
        /// becomes "jpg" when checked, and "jpg" becomes "JPG" when cleared), then saves that text.
        /// The pattern and preview are rebuilt afterwards so they show the new casing.
        /// </summary>
        private void checkBoxLowerCaseExtension_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxLowerCaseExtension = checkBoxLowerCaseExtension.Checked;
                Settings.Default.Save();
                textBoxLowercaseExtension.Text = checkBoxLowerCaseExtension.Checked ? textBoxLowercaseExtension.Text.ToLower() : textBoxLowercaseExtension.Text.ToUpper();
                Settings.Default.textBoxLowercaseExtension = textBoxLowercaseExtension.Text;
                Settings.Default.Save();

                // The pattern is rebuilt from the saved output format, which the extension text
                // now follows, so this has to come after the recasing above.
                UpdateFileNamePatternTextBox(Settings.Default.comboBoxRenamingPanelOutputImageFormat);

                SettingTextBoxPreview(Settings.Default.checkBoxRenameImages);

                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxLowerCaseExtension)
                    {
                        LogManager.GetInstance().GoLogMessage("Lower case is selected for extentions on renaming panel", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Upper case is selected for extentions on renaming panel", 1);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Also re-saves the lower-case flag from its checkbox, so both renaming flags are
        /// persisted together in one Save.
        /// </summary>
        private void checkBoxRenameImages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxLowerCaseExtension = checkBoxLowerCaseExtension.Checked;
                Settings.Default.checkBoxRenameImages = checkBoxRenameImages.Checked;
                Settings.Default.Save();

                // Enabling or disabling the controls also refreshes the preview and reloads the
                // user's selected renaming controls, so that must happen before the summary is
                // rebuilt.
                EnableDisableRenamingControls(checkBoxRenameImages.Checked);

                InitializeSettingSummaryLabel();

                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxRenameImages)
                    {
                        LogManager.GetInstance().GoLogMessage("Image Renaming is enabled", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Image Renaming is disabled,", 1);
                    }
                }
                // Runs after the local Save so the shell-extension settings receive the new
                // renaming state.
                saveSettingsforShellExtension();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Maps the selected index to a format name and says whether quality applies: JPEG, PNG,
        /// TIFF and BMP enable quality, while PSD and the original-format choice disable it. The
        /// original-format choice also disables the extension box. An index outside 0 to 5 only
        /// re-enables the box and refreshes the preview.
        /// </summary>
        private void comboBoxRenamingPanelOutputImageFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-enabled on every change so that moving away from the original-format choice,
                // which disables the box, turns it back on.
                textBoxLowercaseExtension.Enabled = true;
                switch (comboBoxRenamingPanelOutputImageFormat.SelectedIndex)
                {
                    case 0:
                        UpdateImageFormateDetails("JPEG");
                        SetQuality(true);
                        break;

                    case 1:
                        UpdateImageFormateDetails("PNG");
                        SetQuality(true);
                        break;
                    case 2:
                        UpdateImageFormateDetails("TIFF");
                        SetQuality(true);
                        break;
                    case 3:
                        UpdateImageFormateDetails("BMP");
                        SetQuality(true);
                        break;
                    case 4:
                        UpdateImageFormateDetails("PSD");
                        SetQuality(false);
                        break;
                    case 5:
                        UpdateImageFormateDetails(globalDefines.imageFormatOrignal);
                        SetQuality(false);
                        textBoxLowercaseExtension.Enabled = false;
                        break;
                }

                // The preview is rebuilt after the format, since the format call above has just
                // changed the extension text the preview uses.
                SettingTextBoxPreview(Settings.Default.checkBoxRenameImages);

                Settings.Default.Save();

                InitializeSettingSummaryLabel();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Stores the format name, mirrors it into the output-format combo, then replaces the
        /// extension text with GetImageFileExtension, lower-cased when the lower-case box is
        /// checked. Each branch saves right after writing the extension setting.
        /// </summary>
        private void UpdateImageFormateDetails(string imageFormate)
        {
            // For JP2 we are not doing pattern swapping as it is fixed extension based on Jpeg 2000 files.
            if (imageFormate != "JP2")
            {
                Settings.Default.comboBoxRenamingPanelOutputImageFormat = imageFormate;
                comboBoxOutputImageFormat.SelectedItem = imageFormate;
                if (checkBoxLowerCaseExtension.Checked)
                {
                    textBoxLowercaseExtension.Text = GetImageFileExtension().ToLower();
                    Settings.Default.textBoxLowercaseExtension = textBoxLowercaseExtension.Text;
                    Settings.Default.Save();
                }
                else
                {
                    textBoxLowercaseExtension.Text = GetImageFileExtension();
                    Settings.Default.textBoxLowercaseExtension = textBoxLowercaseExtension.Text;
                    Settings.Default.Save();
                }
            }
            else if (imageFormate == "JP2")
            {
                // The output-format combo lists JPEG 2000 by its long name, so the JP2 code is
                // stored in settings while the combo selects "JPEG 2000". The "JP2" text written
                // to the extension box is replaced right away by GetImageFileExtension.
                Settings.Default.comboBoxRenamingPanelOutputImageFormat = imageFormate;
                comboBoxOutputImageFormat.SelectedItem = "JPEG 2000";
                textBoxLowercaseExtension.Text = imageFormate;
                if (checkBoxLowerCaseExtension.Checked)
                {
                    textBoxLowercaseExtension.Text = GetImageFileExtension().ToLower();
                    Settings.Default.textBoxLowercaseExtension = textBoxLowercaseExtension.Text;
                    Settings.Default.Save();
                }
                else
                {
                    textBoxLowercaseExtension.Text = GetImageFileExtension();
                    Settings.Default.textBoxLowercaseExtension = textBoxLowercaseExtension.Text;
                    Settings.Default.Save();
                }
            }

            if (Settings.Default.checkBoxGeneral)
            {
                LogManager.GetInstance().GoLogMessage("Output image format '" + imageFormate + "' selected on renaming panel", 9);
            }
        }

        /// <summary>
        /// When renaming is on, the preview shows the saved preview pattern after
        /// getRenamingStringValue converts it. When it is off, the preview shows the localized
        /// InputFileName text followed directly by the current extension text, with no separator
        /// added here.
        /// </summary>
        private void SettingTextBoxPreview(bool IsEnabled)
        {
            if (IsEnabled)
            {
                textBoxPreview.Text = getRenamingStringValue(Settings.Default.textBoxPreview);
            }
            else
            {
                textBoxPreview.Text = gResx.GetString("InputFileName", Thread.CurrentThread.CurrentUICulture) + textBoxLowercaseExtension.Text;
            }
        }

        /// <summary>
        /// Toggles the individual inputs, refreshes the preview and reloads the selected renaming
        /// controls, and only then enables or disables panel1 as a whole.
        /// </summary>
        private void EnableDisableRenamingControls(bool IsEnabled)
        {
            textBoxPreview.Enabled = IsEnabled;
            textBoxPrefix.Enabled = IsEnabled;
            textBoxSufix.Enabled = IsEnabled;
            textBoxRenameCounterStart.Enabled = IsEnabled;

            SettingTextBoxPreview(IsEnabled);
            LoadUserSelectedRenamingControls();

            panel1.Enabled = IsEnabled;
        }

        /// <summary>
        /// Converts a screen point to a caret position in the text box. GetCharIndexFromPosition
        /// never returns the position after the last character, so a point right of it is bumped up
        /// by one. For example, with the text "abc" a point past the "c" first gives 2, and since
        /// its X is beyond the position of the "c" it becomes 3, which is the end of the text.
        /// </summary>
        private int GetCaretIndexFromPoint(TextBox box, int x, int y)
        {
            Point pt = box.PointToClient(new Point(x, y));
            int charIndex = box.GetCharIndexFromPosition(pt);
            if (charIndex == box.Text.Length - 1)
            {
                // GetCharIndexFromPosition returns the last char index if the pt is after 
                // the last char on the last line of the TextBox.  We'll adjust the charIndex
                // up by one if the pt is beyond last char's position.
                Point charPos = box.GetPositionFromCharIndex(charIndex);
                if (pt.X > charPos.X) charIndex++;
            }
            return charIndex;
        }

        /// <summary>
        /// The false argument is passed straight through to ResetRenamingControls; its effect is
        /// decided there.
        /// </summary>
        private void buttonResetRenamingtoDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Reset renaming to default", 1);
                }
                ResetRenamingControls(false);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Keeps the number label, the quality text box and the saved quality equal to the slider
        /// value after every scroll step.
        /// </summary>
        private void trackBarRenamingPanelOutputImageQuality_Scroll(object sender, EventArgs e)
        {
            try
            {
                labelRenamingPanelNumber.Text = trackBarRenamingPanelOutputImageQuality.Value.ToString();
                textBoxOutputImageQuality.Text = trackBarRenamingPanelOutputImageQuality.Value.ToString();
                Settings.Default.trackBarRenamingPanelOutputImageQuality = trackBarRenamingPanelOutputImageQuality.Value;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Image quality is changed to: " + Settings.Default.trackBarRenamingPanelOutputImageQuality, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// An empty box is not written, so the saved prefix keeps its last non-empty value.
        /// LoadRenamingPanelSetting likewise skips empty saved values, so that value comes back on
        /// the next load.
        /// </summary>
        private void textBoxPrefix_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxPrefix.Text != string.Empty)
                {
                    Settings.Default.textBoxPrefix = textBoxPrefix.Text;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Same rule as the prefix: an empty suffix box does not overwrite the saved suffix.
        /// </summary>
        private void textBoxSufix_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxSufix.Text != string.Empty)
                {
                    Settings.Default.textBoxSuffix = textBoxSufix.Text;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Builds the summary by appending localized fragments in a fixed order: base text,
        /// watermarking, metadata, resizing, output format, thumbnails, renaming and filters.
        /// Watermarking and thumbnails are read from live checkboxes, and the other sections from
        /// saved settings. When both metadata options are on, one combined fragment is used instead
        /// of the two separate ones.
        /// </summary>
        private void InitializeSettingSummaryLabel()
        {
            string labelSettingSummaryText= gResx.GetString("displayString1", Thread.CurrentThread.CurrentCulture);

                //adding watermarking text to watermarking summary string
                if (checkBoxWatermarkImageswith.Checked)
                {
                    labelSettingSummaryText += gResx.GetString("displayString2", Thread.CurrentThread.CurrentCulture);
                }

                //adding Metadata text to watermarking summary string
                if (Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles && Settings.Default.checkBoxAddIPTCandXMPMetadataInformation)
                {
                    labelSettingSummaryText += gResx.GetString("displayString3", Thread.CurrentThread.CurrentCulture);
                }
                else
                {
                    if (Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles)
                    {
                        labelSettingSummaryText += gResx.GetString("displayString4", Thread.CurrentThread.CurrentCulture);
                    }
                    if (Settings.Default.checkBoxAddIPTCandXMPMetadataInformation)
                    {
                        labelSettingSummaryText += gResx.GetString("displayString5", Thread.CurrentThread.CurrentCulture);
                    }
                }

                //adding Resizing text to watermarking summary string
                if (Settings.Default.checkBoxMainPanelResizeImages)
                {
                    // Height is printed before width, and the resolution is upper-cased; for
                    // example height 768, width 1024 and "96 dpi" give "768x1024 (96 DPI), ".
                    labelSettingSummaryText += gResx.GetString("displayString6", Thread.CurrentThread.CurrentCulture) + Settings.Default.textBoxResizeHeight + "x" + Settings.Default.textBoxResizeWidth + " (" + Settings.Default.comboBoxResampleResolution.ToString().ToUpper() + "), ";
                }
                //Adding image format in setting summary
                labelSettingSummaryText += gResx.GetString("displayString7", Thread.CurrentThread.CurrentCulture)+ Settings.Default.comboBoxRenamingPanelOutputImageFormat + gResx.GetString("displayString8", Thread.CurrentThread.CurrentCulture);

                // While thumbnails are checked, ToString is called on the thumbnail-format
                // SelectedItem, so an item must be selected or this line throws.
                if (checkBoxCreateThumbnails.Checked)
                {
                    labelSettingSummaryText += gResx.GetString("displayString9", Thread.CurrentThread.CurrentCulture) + "(" + comboBoxThumbnailFormat.SelectedItem.ToString() + ") " + textBoxThumbnailHeight.Text + "x" + textBoxThumbnailWidth.Text + ", ";
                    if (checkBoxSeparateFolder.Checked)
                    {
                        labelSettingSummaryText += gResx.GetString("displayString10", Thread.CurrentThread.CurrentCulture);
                    }
                }

                //Adding Renaming text to watermarking summary string
                if (Settings.Default.checkBoxRenameImages)
                {
                    labelSettingSummaryText += gResx.GetString("displayString11", Thread.CurrentThread.CurrentCulture);
                }

                //Adding filter string in watermarking summary
                if (!Settings.Default.checkBoxfilterOnImageFile)
                {
                    labelSettingSummaryText += gResx.GetString("displayString12", Thread.CurrentThread.CurrentCulture);
                }
                else
                {
                    labelSettingSummaryText += gResx.GetString("displayString13", Thread.CurrentThread.CurrentCulture);
                    if(Settings.Default.checkBoxfileNameContains)
                    {
                        // The file-name filter text is added as typed and closed with "; ".
                        labelSettingSummaryText = labelSettingSummaryText + Settings.Default.fileNameText + "; ";
                    }
                    if (Settings.Default.checkBoxRawFilter)
                    {
                        // Each enabled type filter adds its name and a trailing comma; for example
                        // RAW and PNG produce "RAW,PNG,".
                        labelSettingSummaryText += "RAW,";
                    }
                    if (Settings.Default.checkBoxJpegFilter)
                    {
                        labelSettingSummaryText += "JPEG/JP2000,";
                    }
                    if (Settings.Default.checkBoxTiffFilter)
                    {
                        labelSettingSummaryText += "TIFF,";
                    }
                    if (Settings.Default.checkBoxPngFilter)
                    {
                        labelSettingSummaryText += "PNG,";
                    }
                    if (Settings.Default.checkBoxGifFilter)
                    {
                        labelSettingSummaryText += "GIF,";
                    }
                    if (Settings.Default.checkBoxPsdFilter)
                    {
                        labelSettingSummaryText += "PSD,";
                    }
                    if (Settings.Default.checkBoxOtherFilesFilter)
                    {
                        labelSettingSummaryText += gResx.GetString("displayString14", Thread.CurrentThread.CurrentCulture);
                    }
                    if (Settings.Default.checkBoxFilesLargerThan)
                    {
                        // The size filters add the stored filter value and a size value separated
                        // by a space, after their localized label.
                        labelSettingSummaryText += gResx.GetString("displayString15", Thread.CurrentThread.CurrentCulture) + Settings.Default.filesLargerThanFilter + " " + Settings.Default.filesLargerThanSize;
                    }
                    if (Settings.Default.checkBoxFilesSmallerThan)
                    {
                        labelSettingSummaryText += gResx.GetString("displayString16", Thread.CurrentThread.CurrentCulture) + Settings.Default.filesSmallerThanFilter + " " + Settings.Default.filesLargerThanSize;
                    }
                }
                // The finished text is shown in the summary text box, replacing whatever it held
                // before.
                textBoxSummarySettings.Text = labelSettingSummaryText;
        }

        private void pictureBoxOutputFolderClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearOutputFolder();
            }
            catch (System.Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Resets the output-folder list to three localized placeholder lines on a yellow
        /// background. It then clears both the in-memory folder and the saved path, saves, pushes
        /// the change to the shell extension and updates the status message. The log line is
        /// written only when a saved path was present.
        /// </summary>
        private void ClearOutputFolder()
        {
            if (Settings.Default.checkBoxGeneral && !string.IsNullOrEmpty(Settings.Default.outputFolderPath) && Settings.Default.checkBoxGeneral)
            {
                LogManager.GetInstance().GoLogMessage("Output folder cleared on main panel", 9);
            }
            OutputFolderExplorer.Items.Clear();
            OutputFolderExplorer.BackColor = Color.Yellow;
            OutputFolderExplorer.Items.Add(gResx.GetString("OutputFolderExplorer1", Thread.CurrentThread.CurrentCulture));
            OutputFolderExplorer.Items.Add(gResx.GetString("OutputFolderExplorer2", Thread.CurrentThread.CurrentCulture));
            OutputFolderExplorer.Items.Add(gResx.GetString("OutputFolderExplorer3", Thread.CurrentThread.CurrentCulture));
            _outputFolder = string.Empty;
            Settings.Default.outputFolderPath = string.Empty;
            Settings.Default.Save();
            saveSettingsforShellExtension();
            UpdateOutputStatusMessage();
        }

        /// <summary>
        /// Selection index 0 opens the saved output folder path; any other selection opens the
        /// in-memory _outputFolder.
        /// </summary>
        private void pictureBoxOutputExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxOutputToFolders.SelectedIndex == 0)
                {
                    // A null or empty saved path is passed as an empty string, so
                    // OpenWindowsExplorer never receives null from this branch.
                    OpenExplorer.OpenWindowsExplorer(string.IsNullOrEmpty(Settings.Default.outputFolderPath) ? string.Empty : Settings.Default.outputFolderPath);
                }
                else
                {
                    OpenExplorer.OpenWindowsExplorer(_outputFolder);
                }
            }
            catch (System.Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Like the other logging toggles below, this saves the flag first and then logs the new
        /// state, but only when general logging is on.
        /// </summary>
        private void checkBoxImportingV3Preferences_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxImportingV3Preferences = checkBoxImportingV3Preferences.Checked;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxImportingV3Preferences)
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for Importing V3 Preferences is enabled", 9);

                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for Importing V3 Preferences is disabled", 9);

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Unlike the other toggles, both branches log here without checking checkBoxGeneral, so
        /// turning general logging off is still recorded.
        /// </summary>
        private void checkBoxGeneral_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxGeneral = checkBoxGeneral.Checked;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("General logging is enabled", 9);

                }
                else
                {
                    LogManager.GetInstance().GoLogMessage("General logging is disabled", 9);

                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Saves the scanning-log flag, then records the change when general logging is on.
        /// </summary>
        private void checkBoxScanning_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxScanning = checkBoxScanning.Checked;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxScanning)
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for scanning files is enabled", 9);

                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for scanning files is disabled", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Saves the preference-loading log flag, then records the change when general logging is
        /// on.
        /// </summary>
        private void checkBoxLoadingPreferences_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxLoadingPreferences = checkBoxLoadingPreferences.Checked;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxLoadingPreferences)
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for loading Preferences is enabled", 9);

                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for loading Preferences is disabled", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Also mirrors the flag onto the matching menu item so the checkbox and the menu show the
        /// same state.
        /// </summary>
        private void checkBoxAutoOpenProgress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxAutoOpenProgress = checkBoxAutoOpenProgress.Checked;
                Settings.Default.Save();
                toolStripMenuItemAutoOpenProgress.Checked = Settings.Default.checkBoxAutoOpenProgress;
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxAutoOpenProgress)
                    {
                        LogManager.GetInstance().GoLogMessage("Auto open progress window enabled", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Auto open progress window disabled", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Saves the auto-close flag, then records the change when general logging is on.
        /// </summary>
        private void checkBoxAutoCloseProgress_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxAutoCloseProgress = checkBoxAutoCloseProgress.Checked;
                Settings.Default.Save();
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxAutoCloseProgress)
                    {
                        LogManager.GetInstance().GoLogMessage("Auto close progress window enabled", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Auto close progress window disabled", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Saves the expand-on-main-screen flag, then records the change when general logging is
        /// on.
        /// </summary>
        private void checkBoxExpandProcessingTaskonMainScreen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxExpandProcessingTaskonMainScreen = checkBoxExpandProcessingTaskonMainScreen.Checked;
                Settings.Default.Save();

                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.checkBoxExpandProcessingTaskonMainScreen)
                    {
                        LogManager.GetInstance().GoLogMessage("Expand processing window on main screen enabled", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Expand processing window on main screen disabled", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }        
    }
}
