/*
 * Keeps the main form's image filtering panel in step with the stored application settings.
 * loadFilteringPanelSetting copies each stored flag and value into the panel's check boxes, text
 * boxes and unit combo box. It then enables or greys out controls from the master filter flag and
 * each sub-filter's own flag. Each user handler writes its one setting, saves the settings store
 * at once, adjusts the related controls and calls LoadInputFilesFolders so the source list is
 * rebuilt under the new filter; when the advanced flag is on, it also logs the resulting image
 * count. The size text boxes are checked when they lose focus, before their values are stored, and
 * textBox3 is the shared status line for warnings.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Drawing.Text;
using System.Text;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Resources;
using System.Management;
using Microsoft.VisualBasic.Devices;
using System.Data.SqlClient;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using IWatermarkPro.Properties;
using MetadataExtractor.Formats.Iptc;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        /// <summary>
        /// Rebuilds the whole panel from stored settings. It runs on its own and again from the
        /// master check box handler, so every control's state must come only from settings, never
        /// from what the panel showed before. The rule throughout is that a text box is enabled
        /// only when both its own check box and the master filter box are checked. For example,
        /// name filter checked but master unchecked gives a disabled name text box.
        /// </summary>
        private void loadFilteringPanelSetting()
        {
            // The master box is set first because every later enable decision reads
            // checkBoxFilteronImageAttributes.Checked.
            this.checkBoxFilteronImageAttributes.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile;
            // With master off, this greys out every sub-filter control and nothing below
            // re-enables any of them. With master on, it enables them all, and the blocks that
            // follow disable each text box whose own check box is off.
            this.DisableImageFileFiltering(IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile);

            this.checkBoxFileNameThatContains.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxfileNameContains;
            this.textBoxFileNameThatContains.Text = IWatermarkPro.Properties.Settings.Default.fileNameText;
            // The three branches cover every combination, so the result equals sub-checked AND
            // master-checked: checked with master on gives enabled, unchecked with master on gives
            // disabled, and master off gives disabled whatever the sub box says.
            if (checkBoxFileNameThatContains.Checked && checkBoxFilteronImageAttributes.Checked)
            {
                textBoxFileNameThatContains.Enabled = true;
            }
            else if (!checkBoxFileNameThatContains.Checked && checkBoxFilteronImageAttributes.Checked)
            {
                textBoxFileNameThatContains.Enabled = false;
            }
            else if (!checkBoxFilteronImageAttributes.Checked)
            {
                textBoxFileNameThatContains.Enabled = false;
            }

            this.checkBoxFilesThatareSmallerThan.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxFilesSmallerThan;
            // Shows the stored threshold as plain digits. textBoxFilesThatareSmallerThan_LostFocus
            // later reads it back and accepts only 0 to 655536000.
            this.textBoxFilesThatareSmallerThan.Text = IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter.ToString();
            // Same rule as the name filter above: enabled only when this box and the master box
            // are both checked.
            if (checkBoxFilesThatareSmallerThan.Checked == true && checkBoxFilteronImageAttributes.Checked == true)
            {
                textBoxFilesThatareSmallerThan.Enabled = true;
            }
            else if (checkBoxFilesThatareSmallerThan.Checked == false && checkBoxFilteronImageAttributes.Checked == true)
            {
                textBoxFilesThatareSmallerThan.Enabled = false;
            }
            else if (checkBoxFilteronImageAttributes.Checked == false)
            {
                textBoxFilesThatareSmallerThan.Enabled = false;
            }

            this.checkBoxFilesthatareLargerThan.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxFilesLargerThan;
            this.textBoxFilesThatareLargerThan.Text = IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter.ToString();
            // The unit strings stored by comboBoxFilesThatareLargerThan_SelectionChangeCommitted
            // are "Bytes", "KB" and "MB", so the stored value is one of those once the user has
            // picked a unit.
            this.comboBoxFilesThatareLargerThan.SelectedItem = IWatermarkPro.Properties.Settings.Default.filesLargerThanSize;
            // The else covers both the unchecked and the master-off cases, so the larger-than text
            // box and its unit combo always share one enabled state.
            if (checkBoxFilesthatareLargerThan.Checked == true && checkBoxFilteronImageAttributes.Checked == true)
            {
                textBoxFilesThatareLargerThan.Enabled = true;
                comboBoxFilesThatareLargerThan.Enabled = true;
            }
            else
            {
                textBoxFilesThatareLargerThan.Enabled = false;
                comboBoxFilesThatareLargerThan.Enabled = false;
            }

            // The format check boxes have no paired text box, so their enabled state comes only
            // from DisableImageFileFiltering above. Setting Checked in code raises CheckedChanged,
            // not Click, so the _Click handlers below do not run and nothing is saved or reloaded
            // during this load.
            this.checkBoxJPEGFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxJpegFilter;
            this.checkBoxOtherFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxOtherFilesFilter;
            this.checkBoxRAWFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxRawFilter;
            this.checkBoxGIFFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxGifFilter;
            this.checkBoxPSDFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxPsdFilter;
            this.checkBoxPNGFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxPngFilter;
            this.checkBoxTiffFiles.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxTiffFilter;

            /* highlight bit-5, The Metadata filter */
            this.checkBoxKeywords.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxKeywords;
            // Keywords and metadata only need the disable branch. When master is off,
            // DisableImageFileFiltering has already disabled them; when master is on and the box
            // is checked, they stay enabled from that same call.
            this.textBoxKeywords.Text = IWatermarkPro.Properties.Settings.Default.KeywordFilter;
            if (!checkBoxKeywords.Checked)
            {
                textBoxKeywords.Enabled = false;
            }

            this.checkBoxMetadata.Checked = IWatermarkPro.Properties.Settings.Default.checkBoxMetadata;
            this.textBoxMetadata.Text = IWatermarkPro.Properties.Settings.Default.MetadataFilter;
            if (!checkBoxMetadata.Checked)
            {
                textBoxMetadata.Enabled = false;
            }

            // highlight bit-5 to 6, check for atleast one image extension is selected
            if (!this.UpdateExtensionSelectionStatus())
                textBox3.Text = globalDefines.noExtensionSelectionMessage;
            else
                textBox3.Text = string.Empty;
            // Runs only after every control above holds its stored state, so the summary is built
            // from the final panel values.
            this.InitializeSettingSummaryLabel();

            /* show the in-image-file indictator */
            this.FilterIconSetting();
        }

        /// <summary>
        /// Sets the Enabled state of every sub-filter check box, text box and the unit combo to
        /// isEnabled, so true enables them and false greys them out. The master check box itself is
        /// left alone so the user can always switch filtering back on. Callers that need finer
        /// states apply them after this call.
        /// </summary>
        private void DisableImageFileFiltering(bool isEnabled)
        {
            checkBoxFileNameThatContains.Enabled = isEnabled;
            checkBoxFilesThatareSmallerThan.Enabled = isEnabled;
            checkBoxFilesthatareLargerThan.Enabled = isEnabled;
            checkBoxJPEGFiles.Enabled = isEnabled;
            checkBoxOtherFiles.Enabled = isEnabled;
            checkBoxGIFFiles.Enabled = isEnabled;
            checkBoxPSDFiles.Enabled = isEnabled;
            checkBoxPNGFiles.Enabled = isEnabled;
            checkBoxTiffFiles.Enabled = isEnabled;
            /* highlight bit-5 to 6 */
            checkBoxRAWFiles.Enabled = isEnabled;
            textBoxFilesThatareSmallerThan.Enabled = isEnabled;
            textBoxFilesThatareLargerThan.Enabled = isEnabled;
            textBoxFileNameThatContains.Enabled = isEnabled;
            comboBoxFilesThatareLargerThan.Enabled = isEnabled;

            // The keyword and metadata controls follow the master flag as well, so they are out of
            // reach whenever filtering is off.
            checkBoxKeywords.Enabled = isEnabled;
            textBoxKeywords.Enabled = isEnabled;
            checkBoxMetadata.Enabled = isEnabled;
            textBoxMetadata.Enabled = isEnabled;
        }

        /// <summary>
        /// Handles the master switch. The order matters: store and save the flag, rebuild the whole
        /// panel (which re-derives every enabled state and rewrites textBox3), reload the source
        /// files, and only then write filteringIsOff. If the message were written before
        /// loadFilteringPanelSetting, that call would overwrite it.
        /// </summary>
        private void checkBoxFilteronImageAttributes_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile = this.checkBoxFilteronImageAttributes.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                this.loadFilteringPanelSetting();
                this.LoadInputFilesFolders();
                if (!IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
                {
                    textBox3.Text = globalDefines.filteringIsOff;
                }
                // Here logging depends only on the advanced flag. The sub-filter handlers also
                // require the master flag, so only this handler logs the switch to disabled
                // filtering.
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                    {
                        // The count is read after LoadInputFilesFolders has run for the new
                        // setting.
                        LogManager.GetInstance().GoLogMessage("Image filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Image filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the save, the panel rebuild or the reload is logged with its
                // message and swallowed. The steps after the failing one are skipped, so the panel
                // can be left partly updated.
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Toggling the name filter changes only its paired text box instead of rebuilding the
        /// panel. Disabled controls raise no Click, so this runs only while
        /// DisableImageFileFiltering has left the box enabled, that is, with master on.
        /// </summary>
        private void checkBoxFileNameThatContains_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxfileNameContains = this.checkBoxFileNameThatContains.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                // The text box follows this check box alone; the master flag is known to be on
                // because the check box could be clicked at all.
                textBoxFileNameThatContains.Enabled = checkBoxFileNameThatContains.Checked;
                this.LoadInputFilesFolders();
                // Logs only when both the advanced flag and the master filter flag are on, so no
                // log lines appear while filtering is off.
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxfileNameContains == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Name filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Name filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        private void checkBoxFilesThatareSmallerThan_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxFilesSmallerThan = this.checkBoxFilesThatareSmallerThan.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                // Enabling the text box does not re-validate its current contents; the stored
                // filesSmallerThanFilter is what the reload uses.
                textBoxFilesThatareSmallerThan.Enabled = checkBoxFilesThatareSmallerThan.Checked;
                this.LoadInputFilesFolders();
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxFilesSmallerThan == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Files smaller than filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Files smaller than filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        private void checkBoxFilesthatareLargerThan_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxFilesLargerThan = this.checkBoxFilesthatareLargerThan.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                // The threshold text box and its unit combo are switched together, matching the
                // shared state set in loadFilteringPanelSetting.
                textBoxFilesThatareLargerThan.Enabled = checkBoxFilesthatareLargerThan.Checked;
                comboBoxFilesThatareLargerThan.Enabled = checkBoxFilesthatareLargerThan.Checked;
                this.LoadInputFilesFolders();
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxFilesLargerThan == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Files larger than filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Files larger than filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Format toggles follow one pattern: store the flag, recompute the no-format warning,
        /// reload the list, then log if allowed.
        /// </summary>
        private void checkBoxJPEGFiles_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxJpegFilter = this.checkBoxJPEGFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                // The warning is recomputed before reloading. Unchecking the last selected format
                // shows noExtensionSelectionMessage, and checking any one format clears textBox3
                // back to empty.
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                // The reload still runs when no format is selected; only the warning text marks
                // that case.
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxJpegFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Jpeg filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Jpeg filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the JPEG handler, for the checkBoxOtherFilesFilter setting.
        /// </summary>
        private void checkBoxOtherFiles_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxOtherFilesFilter = this.checkBoxOtherFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxOtherFilesFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Other Images filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Other Images filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the JPEG handler, for the GIF format flag.
        /// </summary>
        private void checkBoxGIFFiles_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxGifFilter = this.checkBoxGIFFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxGifFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Gif filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Gif filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the JPEG handler, for the PSD format flag.
        /// </summary>
        private void checkBoxPSDFiles_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxPsdFilter = this.checkBoxPSDFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxPsdFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("PSD filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("PSD filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the JPEG handler, for the PNG format flag.
        /// </summary>
        private void checkBoxPNGFiles_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxPngFilter = this.checkBoxPNGFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxPngFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Png filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Png filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Same steps as the JPEG handler, for the TIFF format flag.
        /// </summary>
        private void checkBoxTiffFiles_Click(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.checkBoxTiffFilter = this.checkBoxTiffFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxTiffFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Tiff filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Tiff filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /* Raw filter */
        private void checkBoxRAWFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // RAW is also one of the flags UpdateExtensionSelectionStatus is expected to
                // weigh, so the warning is refreshed here too.
                IWatermarkPro.Properties.Settings.Default.checkBoxRawFilter = this.checkBoxRAWFiles.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                if (!this.UpdateExtensionSelectionStatus())
                    textBox3.Text = globalDefines.noExtensionSelectionMessage;
                else
                    textBox3.Text = string.Empty;
                this.LoadInputFilesFolders();

                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxRawFilter == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Raw filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Raw filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /* metadata filter */
        private void checkBoxMetadata_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the flag is stored here; the metadata text itself is saved by
                // textBoxMetadata_LostFocus.
                IWatermarkPro.Properties.Settings.Default.checkBoxMetadata = this.checkBoxMetadata.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                // Unlike the format handlers, this one has a paired text box, which follows the
                // check box.
                textBoxMetadata.Enabled = checkBoxMetadata.Checked;
                // The reload runs whether the box was just checked or unchecked, so the logged
                // count reflects the new state.
                this.LoadInputFilesFolders();

                /* log only when okay to log */
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxMetadata == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Metadata filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Metadata filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /* keywords filter */
        private void checkBoxKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the flag is stored here; textBoxKeywords_TextChanged keeps the keyword text
                // itself saved.
                IWatermarkPro.Properties.Settings.Default.checkBoxKeywords = this.checkBoxKeywords.Checked;
                IWatermarkPro.Properties.Settings.Default.Save();
                textBoxKeywords.Enabled = checkBoxKeywords.Checked;
                this.LoadInputFilesFolders();

                /* log only when okay to log */
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilterAdvanced == true && IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile == true)
                {
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxKeywords == true)
                    {
                        LogManager.GetInstance().GoLogMessage("Keyword filtering is enabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("keyword filtering is disabled, " + frmIWaterMarkPro._sourceImageFilesList.Count + " images selected", 1);
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Only an empty box produces the metadataEmptyString warning. Non-empty text neither saves
        /// nor clears the warning here; both happen in textBoxMetadata_LostFocus.
        /// </summary>
        private void textBoxMetadata_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxMetadata.Text == string.Empty)
                {
                    textBox3.Text = globalDefines.metadataEmptyString;
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Saves on every keystroke: typing "cat" saves "c", then "ca", then "cat". The list reload
        /// waits until focus leaves the box.
        /// </summary>
        private void textBoxKeywords_TextChanged(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.KeywordFilter = textBoxKeywords.Text;
                IWatermarkPro.Properties.Settings.Default.Save();
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        private void textBoxKeywords_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Tests the stored keyword rather than the box text; they match because
                // TextChanged saves each change. An empty keyword skips the reload, so clearing
                // the box does not by itself call LoadInputFilesFolders. The reload does not check
                // checkBoxKeywords.
                if (!string.IsNullOrEmpty(IWatermarkPro.Properties.Settings.Default.KeywordFilter))
                {
                    LoadInputFilesFolders();
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        private void textBoxMetadata_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Non-empty text is stored and saved, any empty-text warning from TextChanged is
                // cleared, and the list is reloaded with the new filter.
                if (textBoxMetadata.Text != string.Empty)
                {
                    IWatermarkPro.Properties.Settings.Default.MetadataFilter = textBoxMetadata.Text;
                    IWatermarkPro.Properties.Settings.Default.Save();
                    textBox3.Text = string.Empty;
                    LoadInputFilesFolders();
                }
                else
                {
                    // Empty text falls back to "Comments", which is saved, and the warning is
                    // cleared. The value is written back into the box, which raises TextChanged
                    // with non-empty text, so the warning does not return. This path does not
                    // reload the list.
                    IWatermarkPro.Properties.Settings.Default.MetadataFilter = "Comments";
                    IWatermarkPro.Properties.Settings.Default.Save();
                    textBox3.Text = string.Empty;
                    textBoxMetadata.Text = IWatermarkPro.Properties.Settings.Default.MetadataFilter;
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Checks and stores the smaller-than threshold when focus leaves the box. Nothing happens
        /// while the smaller-than setting is off, so text typed then is neither checked nor stored.
        /// </summary>
        private void textBoxFilesThatareSmallerThan_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilesSmallerThan)
                {

                    string errDesc = string.Empty;
                    int intValue = 0;
                    bool convertSuccess = true;
                    try
                    {
                        // Convert.ToInt32 throws FormatException for text such as "" or "12a" and
                        // OverflowException for text beyond the int range such as "3000000000";
                        // the catches below handle both.
                        intValue = Convert.ToInt32(textBoxFilesThatareSmallerThan.Text);
                        // Accepts 0 to 655536000 inclusive. "-5" parses but throws the same
                        // OverflowException type, so one catch handles every out-of-range input,
                        // giving the message "Value '-5' is out of range.".
                        if (intValue < 0 || intValue > 655536000 /*655.536gb*/)
                        {
                            throw (new OverflowException("Value '" + textBoxFilesThatareSmallerThan.Text + "' is out of range."));
                        }
                    }
                    catch (FormatException formateEx)
                    {
                        // Only logged while the master filter is on, but errDesc is filled either
                        // way for the dialog below.
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
                        {
                            LogManager.GetInstance().GoLogMessage("Error in user input textBoxFilesThatareSmallerThan:\n" + formateEx.Message, 1);
                        }
                        errDesc = "The value '" + textBoxFilesThatareSmallerThan.Text + "' is invalid.";
                        convertSuccess = false;
                    }
                    catch (OverflowException of)
                    {
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
                        {
                            LogManager.GetInstance().GoLogMessage("Error in user input textBoxFilesThatareSmallerThan:\n" + of.Message, 1);
                        }
                        // The exception message becomes the dialog text, so range errors show the
                        // "out of range" wording built above.
                        errDesc = of.Message;
                        convertSuccess = false;
                    }
                    // On success the unchanged text is parsed again, which gives the same int as
                    // the check above, then it is saved and the list is reloaded.
                    if (convertSuccess)
                    {
                        IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter = Convert.ToInt32(textBoxFilesThatareSmallerThan.Text);
                        IWatermarkPro.Properties.Settings.Default.Save();
                        this.LoadInputFilesFolders();
                    }
                    else
                    {
                        // Yes/No dialog showing the error with the localized WantRevert resource
                        // text under it.
                        DialogResult dLresult = MessageBox.Show(errDesc + "\n" + gResx.GetString("WantRevert", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dLresult == DialogResult.Yes)
                        {
                            // Yes restores the last stored value only if that value is itself
                            // within range; otherwise the typed text stays.
                            if (IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter >= 0 && IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter <= 655536000 /*655.536gb*/)
                            textBoxFilesThatareSmallerThan.Text = IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter.ToString();
                        }
                        // Focus goes back to the box after either answer. Leaving it again reruns
                        // this handler, so invalid text keeps prompting until it is corrected or
                        // reverted.
                        textBoxFilesThatareSmallerThan.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Same validation flow as the smaller-than handler, for the larger-than threshold, and
        /// only while the larger-than setting is on.
        /// </summary>
        private void textBoxFilesThatareLargerThan_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (IWatermarkPro.Properties.Settings.Default.checkBoxFilesLargerThan)
                {
                    string errDesc = string.Empty;
                    int intValue = 0;
                    bool convertSuccess = true;
                    try
                    {
                        intValue = Convert.ToInt32(textBoxFilesThatareLargerThan.Text);
                        // Accepts 0 to 65556000 inclusive, a lower upper bound than the
                        // smaller-than box's 655536000. So 100000000 passes there but is rejected
                        // here.
                        if (intValue < 0 || intValue > 65556000 /*65.556gb*/)
                        {
                            throw (new OverflowException("Value '" + textBoxFilesThatareLargerThan.Text + "' is out of range."));
                        }
                    }
                    catch (FormatException formateEx)
                    {
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
                        {
                            LogManager.GetInstance().GoLogMessage("Error in user input textBoxFilesThatareLargerThan:\n" + formateEx.Message, 1);
                        }
                        errDesc = "The value '" + textBoxFilesThatareLargerThan.Text + "' is invalid.";
                        convertSuccess = false;
                    }
                    catch (OverflowException of)
                    {
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
                        {
                            LogManager.GetInstance().GoLogMessage("Error in user input textBoxFilesThatareLargerThan:\n" + of.Message, 1);
                        }
                        errDesc = of.Message;
                        convertSuccess = false;
                    }
                    // As in the smaller-than handler, the text has not changed since the first
                    // parse, so the second parse succeeds.
                    if (convertSuccess)
                    {
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter = Convert.ToInt32(textBoxFilesThatareLargerThan.Text);
                        IWatermarkPro.Properties.Settings.Default.Save();
                        this.LoadInputFilesFolders();
                    }
                    else
                    {
                        DialogResult dLresult = MessageBox.Show(errDesc + "\n" + gResx.GetString("WantRevert", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dLresult == DialogResult.Yes)
                        {
                            // The revert uses the same 0 to 65556000 range check as the input
                            // check above.
                            if (IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter >= 0 && IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter <= 65556000 /*65.556gb*/)
                            textBoxFilesThatareLargerThan.Text = IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter.ToString();
                        }
                        // Focus returns after either answer, so leaving the box again re-checks
                        // the text.
                        textBoxFilesThatareLargerThan.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// Saves the name text on every keystroke. The list reload waits until focus leaves the
        /// box.
        /// </summary>
        private void textBoxFileNameThatContains_TextChanged(object sender, EventArgs e)
        {
            try
            {
                IWatermarkPro.Properties.Settings.Default.fileNameText = textBoxFileNameThatContains.Text;
                IWatermarkPro.Properties.Settings.Default.Save();
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        private void textBoxFileNameThatContains_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The reload runs only while the name filter is on; otherwise the text is stored
                // but does not affect the list until the filter is enabled.
                if (IWatermarkPro.Properties.Settings.Default.checkBoxfileNameContains)
                {
                    this.LoadInputFilesFolders();
                }
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted is raised for a user's choice, not for the SelectedItem
        /// assignment in loadFilteringPanelSetting, so loading settings never resets the
        /// thresholds. Choosing a unit overwrites both size thresholds with preset values in that
        /// unit, including the smaller-than one, and discards whatever was typed.
        /// </summary>
        private void comboBoxFilesThatareLargerThan_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                switch (comboBoxFilesThatareLargerThan.SelectedIndex)
                {
                    case (0):
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanSize = "Bytes";

                        /*by default selecting Bytes*/
                        textBoxFilesThatareLargerThan.Text = (2097152).ToString(); // 2mb
                        // The text is set in code, so the LostFocus validators do not run. The
                        // presets still fit both ranges: 2097152 ≤ 65556000 and 3145728 ≤
                        // 655536000.
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter = Convert.ToInt32(textBoxFilesThatareLargerThan.Text);

                        textBoxFilesThatareSmallerThan.Text = (3145728).ToString(); // 3mb
                        IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter = Convert.ToInt32(textBoxFilesThatareSmallerThan.Text);
                        break;
                    case (1):
                        // What gets saved for index 1 is "KB" with the values 2048 and
                        // 30720.
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanSize = "KB";
                        textBoxFilesThatareLargerThan.Text = (2048).ToString(); // 2mb
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter = Convert.ToInt32(textBoxFilesThatareLargerThan.Text);

                        textBoxFilesThatareSmallerThan.Text = (30720).ToString(); // 30mb
                        IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter = Convert.ToInt32(textBoxFilesThatareSmallerThan.Text);
                        break;
                    case (2):
                        // What gets saved for index 2 is "MB" with the values 2 and
                        // 30.
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanSize = "MB";
                        textBoxFilesThatareLargerThan.Text = (2).ToString(); // 2mb
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanFilter = Convert.ToInt32(textBoxFilesThatareLargerThan.Text);

                        textBoxFilesThatareSmallerThan.Text = (30).ToString(); // 30mb
                        IWatermarkPro.Properties.Settings.Default.filesSmallerThanFilter = Convert.ToInt32(textBoxFilesThatareSmallerThan.Text);
                        break;
                    // Reached for SelectedIndex -1 or any index above 2: the unit resets to
                    // "Bytes" but both stored numbers are kept.
                    default:
                        IWatermarkPro.Properties.Settings.Default.filesLargerThanSize = "Bytes";
                        break;
                }
                // One save persists the unit and both thresholds together, and the reload then
                // applies them.
                IWatermarkPro.Properties.Settings.Default.Save();
                this.LoadInputFilesFolders();
            }
            catch (Exception exc)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + exc.Message, 1);
            }

        }
    }
}
