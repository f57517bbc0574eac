/*
 * Runs the main form's left filter panel and right resizing panel, keeping each control and its
 * matching Properties.Settings.Default value in step. Each handler writes the control's state into
 * the settings and saves it. Filter changes then reload the input file list, and resizing changes
 * adjust the dependent controls and refresh the summary label. The resolution preset combo, the
 * sizing-option combo and the width and height boxes drive one another: a preset forces the
 * fit-in-box option, and a new sizing option resets width and height to pixel or percentage
 * defaults. Setting a control's property in code can raise further change events, so one user
 * action may run several handlers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {

        #region LeftPanel - Filter actions

        /// <summary>
        /// Maps the unit combo's position to the unit string saved for the "larger than" size
        /// filter: 0 is Bytes, 1 is KB and 2 is MB. Anything else, including -1 when nothing is
        /// selected, falls back to Bytes.
        /// </summary>
        private void comboBoxFilesThatareLargerThan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (comboBoxFilesThatareLargerThan.SelectedIndex)
                {
                    case 0:
                        Properties.Settings.Default.filesLargerThanSize = "Bytes";
                        break;

                    case 1:
                        Properties.Settings.Default.filesLargerThanSize = "KB";
                        break;

                    case 2:
                        Properties.Settings.Default.filesLargerThanSize = "MB";
                        break;

                    default:
                        Properties.Settings.Default.filesLargerThanSize = "Bytes";
                        break;
                }
                // Saved before the reload so that LoadInputFilesFolders sees the new unit.
                Properties.Settings.Default.Save();

                // Rebuilds the input list with the changed unit. The count logged below is read
                // after this call, so it reflects the new selection.
                LoadInputFilesFolders();

                // A message is logged only when both the advanced filter option and the
                // image-attribute filter are on. ResetFilterPanelToDefault uses the same two-level
                // guard.
                if (Properties.Settings.Default.checkBoxFilterAdvanced)
                {
                    if (Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                    {
                        LogManager.GetInstance().GoLogMessage("File size option'" + Properties.Settings.Default.filesLargerThanSize.ToString() + "' on filtering is selected, " + _sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the save or the reload is only logged at level 9. The unit
                // setting may already have changed in memory by then.
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Restores every filter to its default, then reloads the file list so the shown input
        /// matches the restored filters.
        /// </summary>
        private void buttonResetFilteringtoDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                ResetFilterPanelToDefault();
                LoadInputFilesFolders();

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Returns the image-attribute filter to its initial state. The master checkbox is cleared,
        /// every sub-filter control is disabled, and each control value is copied into its setting.
        /// The defaults are: name contains "DSC", larger than 2048 KB, smaller than 30720, JPEG,
        /// RAW and TIFF on, PNG, PSD, GIF and other files off, keywords "People,Portrait" and
        /// metadata empty. Settings are changed in memory throughout and saved once at the end.
        /// </summary>
        private void ResetFilterPanelToDefault()
        {

            // Changing Checked raises the checkbox's CheckedChanged event when the value differs,
            // so its handler runs before the rest of the reset.
            checkBoxFilteronImageAttributes.Checked = false;
            Properties.Settings.Default.checkBoxfilterOnImageFile = false;

            checkBoxFileNameThatContains.Checked = false;
            checkBoxFileNameThatContains.Enabled = false;
            Properties.Settings.Default.checkBoxfileNameContains = false;
            // The text is set on the control first and then copied into the setting, so both hold
            // the same string.
            textBoxFileNameThatContains.Text = "DSC";
            textBoxFileNameThatContains.Enabled = false;
            Properties.Settings.Default.fileNameText = textBoxFileNameThatContains.Text;

            checkBoxFilesthatareLargerThan.Checked = false;
            checkBoxFilesthatareLargerThan.Enabled = false;
            Properties.Settings.Default.checkBoxFilesLargerThan = false;
            textBoxFilesThatareLargerThan.Text = "2048";
            textBoxFilesThatareLargerThan.Enabled = false;
            // Parsed back from the text just assigned, so this stores 2048. The smaller-than value
            // further down is written as a literal instead.
            Properties.Settings.Default.filesLargerThanFilter = Convert.ToInt32(textBoxFilesThatareLargerThan.Text);
            // Assigning Text to a combo that has a matching item selects that item. This can raise
            // comboBoxFilesThatareLargerThan_SelectedIndexChanged, which saves and reloads the
            // files.
            comboBoxFilesThatareLargerThan.Text = "KB";
            comboBoxFilesThatareLargerThan.Enabled = false;
            Properties.Settings.Default.filesLargerThanSize = "KB";

            checkBoxFilesThatareSmallerThan.Checked = false;
            checkBoxFilesThatareSmallerThan.Enabled = false;
            Properties.Settings.Default.checkBoxFilesSmallerThan = false;
            textBoxFilesThatareSmallerThan.Text = "30720";
            textBoxFilesThatareSmallerThan.Enabled = false;
            Properties.Settings.Default.filesSmallerThanFilter = 30720;

            // JPEG, RAW and TIFF are left checked but disabled, so they stay on in the settings
            // while their controls are greyed out.
            checkBoxJPEGFiles.Checked = true;
            checkBoxJPEGFiles.Enabled = false;
            Properties.Settings.Default.checkBoxJpegFilter = true;

            checkBoxRAWFiles.Checked = true;
            checkBoxRAWFiles.Enabled = false;
            Properties.Settings.Default.checkBoxRawFilter = true;

            checkBoxTiffFiles.Checked = true;
            checkBoxTiffFiles.Enabled = false;
            Properties.Settings.Default.checkBoxTiffFilter = true;

            checkBoxPNGFiles.Checked = false;
            checkBoxPNGFiles.Enabled = false;
            Properties.Settings.Default.checkBoxPngFilter = false;

            checkBoxPSDFiles.Checked = false;
            checkBoxPSDFiles.Enabled = false;
            Properties.Settings.Default.checkBoxPsdFilter = false;

            checkBoxGIFFiles.Checked = false;
            checkBoxGIFFiles.Enabled = false;
            Properties.Settings.Default.checkBoxGifFilter = false;

            checkBoxOtherFiles.Checked = false;
            checkBoxOtherFiles.Enabled = false;
            Properties.Settings.Default.checkBoxOtherFilesFilter = false;

            checkBoxKeywords.Checked = false;
            checkBoxKeywords.Enabled = false;
            Properties.Settings.Default.checkBoxKeywords = false;
            textBoxKeywords.Text = "People,Portrait";
            textBoxKeywords.Enabled = false;
            Properties.Settings.Default.KeywordFilter = textBoxKeywords.Text;

            checkBoxMetadata.Checked = false;
            checkBoxMetadata.Enabled = false;
            Properties.Settings.Default.checkBoxMetadata = false;
            // The metadata filter is cleared, so MetadataFilter is saved as the empty string.
            textBoxMetadata.Text = string.Empty;
            textBoxMetadata.Enabled = false;
            Properties.Settings.Default.MetadataFilter = textBoxMetadata.Text;

            // This single Save persists every value written above.
            Properties.Settings.Default.Save();
            if (Properties.Settings.Default.checkBoxFilterAdvanced)
            {
                if (Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    LogManager.GetInstance().GoLogMessage("Reset filtering to default", 1);
                }
            }
        }

        /// <summary>
        /// Checks every character and returns false if any one fails char.IsNumber. The loop does
        /// not stop at the first failure. An empty string returns true and "12a" returns false.
        /// char.IsNumber also accepts Unicode numeric characters outside 0–9.
        /// </summary>
        private bool IsNumberOnly(string number)
        {
            bool numberOnlyResult = true;

            for (int i = 0; i < number.Length; i++)
            {
                if (!char.IsNumber(number[i]))
                {
                    numberOnlyResult = false;
                }
            }

            return numberOnlyResult;
        }

        #endregion
        #region LeftPanel - Extension Filter
        /// <summary>
        /// Returns false when all seven extension filters (JPEG, RAW, TIFF, PSD, PNG, other files,
        /// GIF) are off in the settings. When at least one is on, it clears textBox3 and returns
        /// true. In the false case textBox3 is left unchanged.
        /// </summary>
        private bool UpdateExtensionSelectionStatus()
        {
            if (!Properties.Settings.Default.checkBoxJpegFilter && !Properties.Settings.Default.checkBoxRawFilter && !Properties.Settings.Default.checkBoxTiffFilter && !Properties.Settings.Default.checkBoxPsdFilter && !Properties.Settings.Default.checkBoxPngFilter && !Properties.Settings.Default.checkBoxOtherFilesFilter && !Properties.Settings.Default.checkBoxGifFilter)
            {
                return (false);
            }
            else
            {
                textBox3.Text = string.Empty;
                return (true);
            }
        }
        #endregion
        #region Right Panel - Resizing Images

        /// <summary>
        /// Enables or disables the preset, sizing-option, width, height and resample-checkbox
        /// controls together. The resample resolution combo is enabled only when the resample
        /// checkbox is both checked and enabled, so disabling the panel always disables it as well.
        /// The summary label is refreshed at the end.
        /// </summary>
        private void ActivateResizingPanel(bool isEnabled)
        {
            comboBoxResizeImageResolution.Enabled = isEnabled;
            comboBoxSizingOptions.Enabled = isEnabled;
            textBoxResizewithWidth.Enabled = isEnabled;
            textBoxResizewithHeight.Enabled = isEnabled;
            checkBoxResampleProcessedImages.Enabled = isEnabled;

            // Enabled is read after it was set just above, so this condition amounts to Checked &&
            // isEnabled.
            if (checkBoxResampleProcessedImages.Checked && checkBoxResampleProcessedImages.Enabled)
            {
                comboBoxResampleResolution.Enabled = true;
            }
            else
            {
                comboBoxResampleResolution.Enabled = false;
            }

            // When the panel is off and resampling is unchecked, the resample resolution goes back
            // to the same-as-input value. No Save happens here, so this stays in memory until a
            // later Save.
            if (!checkBoxResampleProcessedImages.Checked && !isEnabled)
            {
                Properties.Settings.Default.comboBoxResampleResolution = globalDefines.sameAsInput;
                comboBoxResampleResolution.SelectedItem = Properties.Settings.Default.comboBoxResampleResolution;
                comboBoxResampleResolution.Enabled = false;
            }

            InitializeSettingSummaryLabel();

        }

        /// <summary>
        /// Enabling forces "96 dpi" into both the setting and the combo, replacing any earlier
        /// choice. Disabling only greys out the combo and keeps its value. No Save is made here.
        /// </summary>
        private void ActivateResamplePanel(bool isEnabled)
        {
            comboBoxResampleResolution.Enabled = isEnabled;

            if (isEnabled)
            {
                Properties.Settings.Default.comboBoxResampleResolution = "96 dpi";
                comboBoxResampleResolution.SelectedItem = Properties.Settings.Default.comboBoxResampleResolution;
            }
        }

        /// <summary>
        /// Restores the resizing panel from saved settings. The resample checkbox is set first
        /// because ActivateResizingPanel reads its Checked state to decide whether the resample
        /// combo is enabled. If that assignment changes the value, it raises
        /// checkBoxResampleProcessedImages_CheckedChanged, which can rewrite the resample
        /// resolution setting before it is read below.
        /// </summary>
        private void LoadResizingPanelSetting()
        {
            checkBoxResampleProcessedImages.Checked = Properties.Settings.Default.checkBoxResampleImages;
            ActivateResizingPanel(Properties.Settings.Default.checkBoxMainPanelResizeImages);
            // Setting SelectedItem can raise comboBoxResizeImageResolution_SelectedIndexChanged,
            // which rewrites width, height and the sizing option for a preset. The text boxes
            // below are then filled from whatever the settings hold after that.
            comboBoxResizeImageResolution.SelectedItem = Properties.Settings.Default.comboBoxResizingImageResolution;
            comboBoxSizingOptions.SelectedItem = Properties.Settings.Default.comboBoxSizingOption;
            comboBoxResampleResolution.SelectedItem = Properties.Settings.Default.comboBoxResampleResolution;
            textBoxResizewithHeight.Text = Convert.ToString(Properties.Settings.Default.textBoxResizeHeight);
            textBoxResizewithWidth.Text = Convert.ToString(Properties.Settings.Default.textBoxResizeWidth);
            InitializeSettingSummaryLabel();
        }

        /// <summary>
        /// Handles the resize toggle on the resizing panel. It copies its state to the setting and
        /// to the main-panel checkbox, saves, then enables or disables the panel controls. Writing
        /// the main-panel checkbox raises that box's handler only if the value differs. That
        /// handler writes the same value back here, so no further event fires and the two boxes
        /// stay in step.
        /// </summary>
        private void checkBoxResizeImages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                Properties.Settings.Default.checkBoxMainPanelResizeImages = checkBoxResizeImages.Checked;
                checkBoxMainPanelResizeImages.Checked = checkBoxResizeImages.Checked;
                Properties.Settings.Default.Save();

                ActivateResizingPanel(checkBoxResizeImages.Checked);

                // Log messages for these panel toggles are written only when the general logging
                // setting is on.
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.checkBoxMainPanelResizeImages == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Resize Images Selected on resizing panel", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Resize Images Unselected on resizing panel", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// Main-panel mirror of checkBoxResizeImages. It does not touch the panel controls itself.
        /// They follow through checkBoxResizeImages_CheckedChanged, which runs when the assignment
        /// below changes that checkbox.
        /// </summary>
        private void checkBoxMainPanelResizeImages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.checkBoxMainPanelResizeImages = checkBoxMainPanelResizeImages.Checked;
                checkBoxResizeImages.Checked = checkBoxMainPanelResizeImages.Checked;
                Properties.Settings.Default.Save();

                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.checkBoxMainPanelResizeImages == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Resize Images Selected", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Resize Images Unselected", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// Takes no action on this event.
        /// </summary>
        private void checkBoxResizewithHeight_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxResizewithWidth_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the resample flag, then enables or disables the resample resolution combo, and
        /// turning resampling on selects 96 dpi. ActivateResamplePanel runs after the Save, so the
        /// 96 dpi value stays in memory until the next Save.
        /// </summary>
        private void checkBoxResampleProcessedImages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                Properties.Settings.Default.checkBoxResampleImages = checkBoxResampleProcessedImages.Checked;
                checkBoxResizeImages.Checked = checkBoxMainPanelResizeImages.Checked;
                Properties.Settings.Default.Save();

                ActivateResamplePanel(checkBoxResampleProcessedImages.Checked);
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.checkBoxResampleImages == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Output Image resolution applied on resizing panel", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Output Image resolution unapplied on resizing panel", 9);
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// Validates the width when the box loses focus. For sizing options 0–5, pixel and
        /// percentage alike, the allowed range is 16 to 65536. With no option selected both bounds
        /// stay 0, so only 0 passes. A valid value is saved and enables the start button. An
        /// invalid one shows a message asking whether to revert.
        /// </summary>
        private void textBoxResizewithWidth_LostFocus(object sender, EventArgs e)
        {
            try
            {
                int maximumAllowedResizeWidth = 0;
                int minimumAllowedResizeWidth = 0;

                if (comboBoxSizingOptions.SelectedIndex == 0 || comboBoxSizingOptions.SelectedIndex == 1 || comboBoxSizingOptions.SelectedIndex == 2)
                {
                    minimumAllowedResizeWidth = 16;
                    maximumAllowedResizeWidth = 65536;
                }
                else if (comboBoxSizingOptions.SelectedIndex == 3 || comboBoxSizingOptions.SelectedIndex == 4 || comboBoxSizingOptions.SelectedIndex == 5)
                {
                    minimumAllowedResizeWidth = 16;
                    maximumAllowedResizeWidth = 65536;
                }


                string errorMessage = String.Empty;
                int val = 0;
                bool returnVal = true;

                try
                {
                    // Convert.ToInt32 throws FormatException for empty or non-numeric text and
                    // OverflowException for numbers outside Int32. The catch blocks below turn
                    // each into a message. For example, "abc" takes the format path, while "10"
                    // and "70000" take the range path.
                    val = Convert.ToInt32(textBoxResizewithWidth.Text);

                    if (val < minimumAllowedResizeWidth || val > maximumAllowedResizeWidth)
                    {
                        // Throwing OverflowException sends range failures to the same catch as
                        // Int32 overflow, so both show this message.
                        throw new OverflowException("Value '" + textBoxResizewithWidth.Text + "' is out of range.");
                    }
                }
                catch (FormatException)
                {
                    errorMessage = gResx.GetString("TheValue", Thread.CurrentThread.CurrentCulture) + textBoxResizewithWidth.Text + gResx.GetString("Invalid", Thread.CurrentThread.CurrentCulture);
                    returnVal = false;
                }
                catch (OverflowException ofe)
                {
                    errorMessage = ofe.Message;
                    returnVal = false;
                }

                if (returnVal)
                {
                    // Only the setting needs updating, because the text box already shows the
                    // accepted value. Save persists it at once.
                    Properties.Settings.Default.textBoxResizeWidth = val;

                    Properties.Settings.Default.Save();

                    buttonStartProcessing.Enabled = true;
                }
                else
                {
                    // Yes restores the last saved width, but only if that width is itself in
                    // range. No leaves the invalid text in place. In both cases focus is put back
                    // on the box.
                    if (MessageBox.Show(errorMessage + "\n" + gResx.GetString("WantRevert", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        if (Properties.Settings.Default.textBoxResizeWidth >= minimumAllowedResizeWidth && Properties.Settings.Default.textBoxResizeWidth <= maximumAllowedResizeWidth)
                        {
                            textBoxResizewithWidth.Text = Properties.Settings.Default.textBoxResizeWidth.ToString();
                        }
                    }
                    textBoxResizewithWidth.Focus();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }


        /// <summary>
        /// Applies the same validation as the width handler to the height box and the saved height,
        /// with the same 16–65536 range and the same revert prompt.
        /// </summary>
        private void textBoxResizewithHeight_LostFocus(object sender, EventArgs e)
        {
            try
            {

                int maximumAllowedResizeHeight = 0;
                int minimumAllowedResizeHeight = 0;

                if (comboBoxSizingOptions.SelectedIndex == 0 || comboBoxSizingOptions.SelectedIndex == 1 || comboBoxSizingOptions.SelectedIndex == 2)
                {
                    minimumAllowedResizeHeight = 16;
                    maximumAllowedResizeHeight = 65536;
                }
                else if (comboBoxSizingOptions.SelectedIndex == 3 || comboBoxSizingOptions.SelectedIndex == 4 || comboBoxSizingOptions.SelectedIndex == 5)
                {
                    minimumAllowedResizeHeight = 16;
                    maximumAllowedResizeHeight = 65536;
                }

                string errorMessage = string.Empty;
                int val = 0;
                bool returnVal = true;

                try
                {
                    val = Convert.ToInt32(textBoxResizewithHeight.Text);

                    if (val < minimumAllowedResizeHeight || val > maximumAllowedResizeHeight)
                    {
                        throw new OverflowException("Value '" + textBoxResizewithHeight.Text + "' is out of range.");
                    }
                }
                catch (FormatException)
                {
                    errorMessage = gResx.GetString("TheValue", Thread.CurrentThread.CurrentCulture) + textBoxResizewithHeight.Text + gResx.GetString("Invalid", Thread.CurrentThread.CurrentCulture);
                    returnVal = false;
                }
                catch (OverflowException ofe)
                {
                    errorMessage = ofe.Message;
                    returnVal = false;
                }

                if (returnVal)
                {
                    Properties.Settings.Default.textBoxResizeHeight = val;
                    Properties.Settings.Default.Save();
                    buttonStartProcessing.Enabled = true;
                }
                else
                {
                    if (MessageBox.Show(errorMessage + "\n" + gResx.GetString("WantRevert", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The saved height is restored only if it is in range. Otherwise the text
                        // stays as typed.
                        if (Properties.Settings.Default.textBoxResizeHeight >= minimumAllowedResizeHeight && Properties.Settings.Default.textBoxResizeHeight <= maximumAllowedResizeHeight)
                        {
                            textBoxResizewithHeight.Text = Properties.Settings.Default.textBoxResizeHeight.ToString();
                        }
                    }
                    textBoxResizewithHeight.Focus();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// Stores the chosen preset's label in the setting. Presets 1 to 32 also set width and
        /// height to the preset's pixel size through UpdateNewResolution. Index 0 is the custom
        /// entry: the label becomes resizeImageOther, and width and height are reset from the
        /// current sizing option. An index outside 0–32 leaves the setting unchanged, but the save,
        /// the summary refresh and the log still run.
        /// </summary>
        private void comboBoxResizeImageResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                switch (comboBoxResizeImageResolution.SelectedIndex)
                {
                    case 0:
                        Properties.Settings.Default.comboBoxResizingImageResolution = globalDefines.resizeImageOther;
                        // Pixel sizing options get 1024×768 and percentage options get 50×50, as
                        // set in UpdateImageWidthHeigtTextBoxForOthers.
                        UpdateImageWidthHeigtTextBoxForOthers(comboBoxSizingOptions.SelectedIndex);
                        break;
                    case 1:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "480 x 272 - Sony Playstation Portable";
                        // For example, preset 1 stores a width of 480 and a height of 272 and
                        // switches the sizing option to fit in box.
                        UpdateNewResolution(480, 272);
                        break;
                    case 2:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "480 x 320 - Palm (WideScreen)";
                        UpdateNewResolution(480, 320);
                        break;
                    case 3:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "480 x 360 - Multimedia Messages (Cell phone)";
                        UpdateNewResolution(480, 360);
                        break;
                    case 4:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "512 x 384 -9\" Monitor (Classic Macintosh)";
                        UpdateNewResolution(512, 384);
                        break;
                    case 5:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "640 x 480 - VGA (Video Graphics Adapter), 0.3 Megapixel";
                        UpdateNewResolution(640, 480);
                        break;
                    case 6:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "720 x 480 - DVD (NTSC)";
                        UpdateNewResolution(720, 480);
                        break;
                    case 7:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "720 x 576 - DVD (PAL)";
                        UpdateNewResolution(720, 576);
                        break;
                    case 8:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "800 x 480 - WGA (Widescreen Graphics Adapter)";
                        UpdateNewResolution(800, 480);
                        break;
                    case 9:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "800 x 600 - SVGA (Super VGA)";
                        UpdateNewResolution(800, 600);
                        break;
                    case 10:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1024 x 480 - Sony PictureBook";
                        UpdateNewResolution(1024, 480);
                        break;
                    case 11:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1024 x 768 - XGA (eXtended GA) iMac G3/4.12\" iBook, PB G4";
                        UpdateNewResolution(1024, 768);
                        break;
                    case 12:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1120 x 832 - NeXT Cube";
                        UpdateNewResolution(1120, 832);
                        break;
                    case 13:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1152 x 768 - 15\" PowerBook G4 (400-667MHz)";
                        UpdateNewResolution(1152, 768);
                        break;
                    case 14:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1280 x 720 - HDTV 720p";
                        UpdateNewResolution(1280, 720);
                        break;
                    case 15:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1280 x 800 - WXGA (Widescreen Extended Graphics Adapter)";
                        UpdateNewResolution(1280, 800);
                        break;
                    case 16:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1280 x 854 - 15\" PowerBook G4 (800-1.67GHz)";
                        UpdateNewResolution(1280, 854);
                        break;
                    case 17:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1280 x 960 - 1.2 Megapixel";
                        UpdateNewResolution(1280, 960);
                        break;
                    case 18:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1280 x 1024 - SXGA (Super eXtended GA)";
                        UpdateNewResolution(1280, 1024);
                        break;
                    case 19:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1440 x 900 - WSXGA, WXGA iMac G5. 17\": 15\" PB G4. MacBook";
                        UpdateNewResolution(1440, 900);
                        break;
                    case 20:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1600 x 1200 - UXGA (Ultra-eXtended GA) 2.0 Megapixel";
                        UpdateNewResolution(1600, 1200);
                        break;
                    case 21:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "1680 x 1050 - 20\" Cinema Display. IMac G5. 17\" PowerBook G4";
                        UpdateNewResolution(1680, 1050);
                        break;
                    case 22:
                        Properties.Settings.Default.comboBoxResizingImageResolution =
                            "1920 x 1080 - HDTV 1080i";
                        UpdateNewResolution(1920, 1080);
                        break;
                    case 23:
                        Properties.Settings.Default.comboBoxResizingImageResolution =
                            "1920 x 1200 - 23\" Cinema Display";
                        UpdateNewResolution(1920, 1200);
                        break;
                    case 24:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "2048 x 1536 - 3.1 Megapixel";
                        UpdateNewResolution(2048, 1536);
                        break;
                    case 25:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "2288 x 1712 - 4.0 Megapixel";
                        UpdateNewResolution(2288, 1712);
                        break;
                    case 26:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "2560 x 1600 - 3.0\" Cinema Display";
                        UpdateNewResolution(2560, 1600);
                        break;
                    case 27:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "2560 x 1920 - 5.0 Megapixel";
                        UpdateNewResolution(2560, 1920);
                        break;
                    case 28:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "2592 x 1944 - 5.1 Megapixel";
                        UpdateNewResolution(2592, 1944);
                        break;
                    case 29:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "3088 x 2056 - 6.3 Megapixel";
                        UpdateNewResolution(3088, 2056);
                        break;
                    case 30:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "3264 x 2448 - 8.0 Megapixel";
                        UpdateNewResolution(3264, 2448);
                        break;
                    case 31:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "3680 x 2760 - 10.0 Megapixel";
                        UpdateNewResolution(3680, 2760);
                        break;
                    case 32:
                        Properties.Settings.Default.comboBoxResizingImageResolution = "4064 x 2704 - 11.1 Megapixel";
                        UpdateNewResolution(4064, 2704);
                        break;

                }
                // UpdateNewResolution has already saved for presets. This save also covers the
                // custom case and the label string set above.
                Properties.Settings.Default.Save();
                // Refreshes the settings summary once the new resolution and dimensions are in
                // place.
                InitializeSettingSummaryLabel();

                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Resize Images resolution changed on resizing panel, '" + Properties.Settings.Default.comboBoxResizingImageResolution + "'", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// Applies a fixed pixel size. The sizing option is forced to fit-width-and-height-in-box
        /// in both the setting and the combo. Each dimension is then written to its text box and
        /// its setting, saved, and followed by saveSettingsforShellExtension. The combo is changed
        /// in code, so its SelectionChangeCommitted handler is not raised: the defaults reset is
        /// skipped and the px/% labels stay as they are.
        /// </summary>
        private void UpdateNewResolution(int width, int height)
        {
            Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionFitWidthAndHeightInBox;
            comboBoxSizingOptions.SelectedItem = globalDefines.sizingOptionFitWidthAndHeightInBox;

            textBoxResizewithWidth.Text = width.ToString();
            Properties.Settings.Default.textBoxResizeWidth = width;

            textBoxResizewithHeight.Text = height.ToString();
            Properties.Settings.Default.textBoxResizeHeight = height;
            Properties.Settings.Default.Save();
            saveSettingsforShellExtension();
        }



        /// <summary>
        /// Runs only when the user picks a sizing option, because SelectionChangeCommitted is not
        /// raised for changes made in code. Indexes 0–5 map to the sizing-option constants. The
        /// unit labels become px for the three fit options and % for the three percentage options,
        /// then width and height are reset for the new option.
        /// </summary>
        private void comboBoxSizingOptions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {

                switch (comboBoxSizingOptions.SelectedIndex)
                {
                    case 0:
                        Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionFitWidthAndHeightInBox;
                        break;
                    case 1:
                        Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionFitToHeight;
                        break;
                    case 2:
                        Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionFitToWidth;
                        break;
                    case 3:
                        Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionPercentageOfWHinBox;
                        break;
                    case 4:
                        Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionPercentageofHeight;
                        break;
                    case 5:
                        Properties.Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionPercentageofWidth;
                        break;
                }
                // Saved before UpdateImageWidthHeigtTextBox, which saves again after changing the
                // dimensions.
                Properties.Settings.Default.Save();

                switch (comboBoxSizingOptions.SelectedIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                        labelResizewithWidthPX.Text = "px";
                        labelResizewithHeightPX.Text = "px";
                        break;
                    case 3:
                    case 4:
                    case 5:
                        labelResizewithWidthPX.Text = "%";
                        labelResizewithHeightPX.Text = "%";
                        break;
                }

                // Called after the labels change, so the new default values match the unit shown.
                UpdateImageWidthHeigtTextBox(comboBoxSizingOptions.SelectedIndex);

                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Sizing option changed on resizing panel, " + Properties.Settings.Default.comboBoxSizingOption, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Takes no action; sizing changes are handled in SelectionChangeCommitted above.
        /// </summary>
        private void comboBoxSizingOptions_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Resets width and height after a sizing-option change. Pixel options 0–2 get 1024×768.
        /// Option 3 gets 50×50 and forces the resolution preset to the custom entry. Options 4 and
        /// 5 keep the saved values only when both are at most 100; otherwise both become 50. Any
        /// other index changes nothing but still saves.
        /// </summary>
        private void UpdateImageWidthHeigtTextBox(int i)
        {
            switch (i)
            {
                case 0:
                case 1:
                case 2:
                    textBoxResizewithHeight.Text = 768.ToString();
                    textBoxResizewithWidth.Text = 1024.ToString();
                    Properties.Settings.Default.textBoxResizeHeight = 768;
                    Properties.Settings.Default.textBoxResizeWidth = 1024;
                    break;
                case 3:
                    Properties.Settings.Default.comboBoxResizingImageResolution = globalDefines.resizeImageOther;
                    // If a preset was selected, choosing the custom entry in code raises
                    // comboBoxResizeImageResolution_SelectedIndexChanged. That handler calls
                    // UpdateImageWidthHeigtTextBoxForOthers with option 3, which writes the same
                    // 50×50, and it also refreshes the summary and logs.
                    comboBoxResizeImageResolution.SelectedItem = globalDefines.resizeImageOther;
                    textBoxResizewithHeight.Text = 50.ToString();
                    textBoxResizewithWidth.Text = 50.ToString();
                    Properties.Settings.Default.textBoxResizeHeight = 50;
                    Properties.Settings.Default.textBoxResizeWidth = 50;
                    break;
                case 4:
                case 5:
                    // Example: switching from fit-in-box at 1024 wide and 768 high to a percentage
                    // option finds values above 100, so both reset to 50. Saved values of 40 and
                    // 60 would be kept. Non-numeric text makes Convert.ToInt32 throw, and the
                    // exception reaches the caller's catch.
                    if (Convert.ToInt32(textBoxResizewithHeight.Text) > 100 || Convert.ToInt32(textBoxResizewithWidth.Text) > 100)
                    {
                        Properties.Settings.Default.textBoxResizeWidth = 50;
                        Properties.Settings.Default.textBoxResizeHeight = 50;
                        textBoxResizewithWidth.Text = 50.ToString();
                        textBoxResizewithHeight.Text = 50.ToString();
                    }
                    else
                    {
                        // The boxes are refilled from the saved settings, not from their current
                        // text.
                        textBoxResizewithWidth.Text = Convert.ToString(Properties.Settings.Default.textBoxResizeWidth);
                        textBoxResizewithHeight.Text = Convert.ToString(Properties.Settings.Default.textBoxResizeHeight);
                    }
                    break;
            }
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Used when the custom resolution entry is chosen. Pixel options 0–2 get 1024×768 and
        /// percentage options 3–5 get 50×50. Each value is written to its text box, parsed back
        /// into the setting, and saved. Other indexes, such as -1, change nothing and skip the
        /// save.
        /// </summary>
        private void UpdateImageWidthHeigtTextBoxForOthers(int i)
        {
            switch (i)
            {
                case 0:
                case 1:
                case 2:
                    textBoxResizewithHeight.Text = 768.ToString();
                    textBoxResizewithWidth.Text = 1024.ToString();
                    Properties.Settings.Default.textBoxResizeHeight = Convert.ToInt32(textBoxResizewithHeight.Text);
                    Properties.Settings.Default.textBoxResizeWidth = Convert.ToInt32(textBoxResizewithWidth.Text);
                    Properties.Settings.Default.Save();
                    break;
                case 3:
                case 4:
                case 5:
                    textBoxResizewithHeight.Text = 50.ToString();
                    textBoxResizewithWidth.Text = 50.ToString();
                    Properties.Settings.Default.textBoxResizeHeight = Convert.ToInt32(textBoxResizewithHeight.Text);
                    Properties.Settings.Default.textBoxResizeWidth = Convert.ToInt32(textBoxResizewithWidth.Text);
                    Properties.Settings.Default.Save();
                    break;
            }
        }
        #endregion
    }
}
