/*
 * Handles the output side of the main window: the output and thumbnail folders, the output format,
 * quality and extension, the ICC profile lists, the resize check run before processing, the
 * renaming-pattern box, the thumbnail options, the IPTC grid and the metadata check boxes. Most
 * handlers copy a control's value into Settings.Default and save it at once, then refresh whatever
 * reads that setting: the file-name preview, the summary label or the status message. The renaming
 * pattern is edited only by dragging tags between panel1 and myExtRichTextBox1; _draggedTagStart
 * records which way a drag is going, so each side accepts only drags from the other. Settings read
 * by the Explorer extension are also written to a text file by saveSettingsforShellExtension after
 * the changes that touch them. Handler errors are caught and logged at level 9 instead of being
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Output folder

        /// <summary>
        /// Holds the folder that LoadOutPutFolders last put in the list; the persisted copy is
        /// Settings.outputFolderPath, which LoadOutPutFolders updates at the same time.
        /// </summary>
        string _outputFolder = string.Empty;

        /// <summary>
        /// The thumbnail folder chosen on the thumbnails panel; kept in Settings.ThumbnailFolderPath,
        /// which the processing reads.
        /// </summary>
        string _thumbnailFolder
        {
            // There is no backing field: the getter reads the setting, so the value survives
            // restarts and always matches what the processing reads.
            get { return Settings.Default.ThumbnailFolderPath; }
            set
            {
                // A null value is stored as an empty string, so both mean "no folder" to the
                // IsNullOrEmpty checks. The setting is saved before the list and the status
                // message are refreshed, because both read it.
                Settings.Default.ThumbnailFolderPath = value ?? string.Empty;
                Settings.Default.Save();
                ShowThumbnailFolder();
                UpdateOutputStatusMessage();
            }
        }

        /// <summary>
        /// listBox1 holds at most one entry, the thumbnail folder path, and is left empty when no
        /// folder is set.
        /// </summary>
        void ShowThumbnailFolder()
        {
            listBox1.Items.Clear();
            if (!string.IsNullOrEmpty(Settings.Default.ThumbnailFolderPath))
            {
                listBox1.Items.Add(Settings.Default.ThumbnailFolderPath);
            }
        }

        /// <summary>
        /// The inverse of ClearOutputFolder: shows the folder and keeps it as the output folder.
        /// </summary>
        void LoadOutPutFolders(string outputFolder)
        {
            // An empty or null folder changes nothing, so this method cannot clear the output
            // folder; the list and _outputFolder keep their old values.
            if (string.IsNullOrEmpty(outputFolder))
            {
                return;
            }
            OutputFolderExplorer.Items.Clear();
            OutputFolderExplorer.BackColor = Color.White;
            OutputFolderExplorer.Items.Add(outputFolder);
            _outputFolder = outputFolder;
            // Only a folder that differs from the saved one is saved, written to the
            // shell-extension file and logged. Dropping the same folder again just redraws the
            // list and the status message.
            if (Settings.Default.outputFolderPath != outputFolder)
            {
                Settings.Default.outputFolderPath = outputFolder;
                Settings.Default.Save();
                saveSettingsforShellExtension();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Output folder set to " + outputFolder, 9);
                }
            }
            UpdateOutputStatusMessage();
        }

        void OutputDirectoryRemovedMessage()
        {
            // Shows the reason in the message box and disables Start.
            textBoxInputMessages.Text = gResx.GetString("OutputFolderNotSet", Thread.CurrentThread.CurrentCulture);
            buttonStartProcessing.Enabled = false;
        }

        void ThumbnailDirectoryRemovedMessage()
        {
            // When the resource lookup returns null, the English text is shown instead.
            textBoxInputMessages.Text = gResx.GetString("ThumbnailFolderNotSet", Thread.CurrentThread.CurrentCulture) ?? "Thumbnail folder not set";
            buttonStartProcessing.Enabled = false;
        }

        private void OutputFolderExplore_DragEnter(object sender, DragEventArgs e)
        {
            // the same rule as the input list: anything dropped as files
            listBoxDragandDrop_DragEnter(sender, e);
        }

        private void OutputFolderExplore_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // GetData returns null when the drop holds no file list, and the next check turns
                // that into a silent return.
                string[] dropped = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (dropped == null || dropped.Length == 0)
                {
                    return;
                }
                // Several items, or a single file, bring up the one-folder error. The next check
                // still loads the first item whenever it is a folder, so dropping two folders
                // shows the message and also sets the first one.
                if (dropped.Length > 1 || !IsDirectory(dropped[0]))
                {
                    MessageBox.Show(gResx.GetString("OneFolderDrop", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (IsDirectory(dropped[0]))
                {
                    LoadOutPutFolders(dropped[0]);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Output folder drop error. Error details: " + ex.Message, 9);
            }
        }

        private void OutputFolderExplorer_DrawItem(object sender, DrawItemEventArgs e)
        {
            listBoxDragandDrop_DrawItem(sender, e);
        }

        private void OutputFolderExplorer_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A click opens the output folder chooser only while no folder is set; after that,
                // clicks on the list do nothing here.
                if (string.IsNullOrEmpty(Settings.Default.outputFolderPath))
                {
                    toolStripMenuItemOutputFolder_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void pictureBoxViewOutputFileInfo_Click(object sender, EventArgs e)
        {
            pictureBoxOutputExplorer_Click(sender, e);
        }

        private void comboBoxOutputToFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The index is saved so that the choice comes back on the next start. The status
                // message is then rebuilt, since it can depend on where output goes.
                Settings.Default.comboBoxOutputToFoldersSelectIndex = comboBoxOutputToFolders.SelectedIndex;
                Settings.Default.Save();
                UpdateOutputStatusMessage();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void comboBoxStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null while the list is cleared or has no selection, and then
                // nothing is saved. The item's text is stored, not its index.
                if (comboBoxStructure.SelectedItem != null)
                {
                    Settings.Default.outputStructure = comboBoxStructure.SelectedItem.ToString();
                    Settings.Default.Save();
                    if (Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Output folder structure: " + Settings.Default.outputStructure, 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// The main panel's format list mirrors the renaming panel's ("JPEG 2000" is kept as "JP2").
        /// </summary>
        private void comboBoxOutputImageFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string format = comboBoxOutputImageFormat.SelectedItem == null ? null : comboBoxOutputImageFormat.SelectedItem.ToString();
                if (format == null)
                {
                    return;
                }
                // "JPEG 2000" has no entry of the same name in the renaming panel's list, so it is
                // applied directly as "JP2" with the quality controls on.
                if (format == "JPEG 2000")
                {
                    UpdateImageFormateDetails("JP2");
                    SetQuality(true);
                }
                else if (comboBoxRenamingPanelOutputImageFormat.Items.Contains(format))
                {
                    // Setting SelectedItem raises the renaming list's own change event when the
                    // item differs, so format details are applied through that list and both lists
                    // stay in step.
                    comboBoxRenamingPanelOutputImageFormat.SelectedItem = format;
                }
                else
                {
                    // A format that is in neither list is applied as it is.
                    UpdateImageFormateDetails(format);
                }
                // The previews are refreshed whichever branch ran.
                SettingTextBoxPreview(Settings.Default.checkBoxRenameImages);
                InitializeSettingSummaryLabel();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Extension of the chosen output format, without the dot.
        /// </summary>
        string GetImageFileExtension()
        {
            // Maps the saved format to the extension written after the dot, for example "JPEG" to
            // "JPG" and "TIFF" to "TIF". Any other value, such as the original-format choice,
            // falls back to the text the user typed in textBoxLowercaseExtension.
            switch (Settings.Default.comboBoxRenamingPanelOutputImageFormat)
            {
                case "JPEG":
                    return "JPG";
                case "PNG":
                    return "PNG";
                case "TIFF":
                    return "TIF";
                case "BMP":
                    return "BMP";
                case "PSD":
                    return "PSD";
                case "JP2":
                    return "JP2";
                case "GIF":
                    return "GIF";
                default:
                    return textBoxLowercaseExtension.Text;
            }
        }

        /// <summary>
        /// The quality bar and box apply to the formats that are compressed with a quality.
        /// </summary>
        void SetQuality(bool isEnabled)
        {
            // The bar and the box are always enabled or disabled together.
            trackBarRenamingPanelOutputImageQuality.Enabled = isEnabled;
            textBoxOutputImageQuality.Enabled = isEnabled;
        }

        /// <summary>
        /// Output name pattern = the renaming tags, a dot and the extension tag.
        /// </summary>
        void UpdateFileNamePatternTextBox(string imageFormat)
        {
            // textBoxPreview holds the tag names of the renaming pattern, not their display
            // labels.
            string pattern = Settings.Default.textBoxPreview;
            // The extension tag is left off only when the format is the original one and the
            // pattern is empty. For example, "[fileName][-][Counter]" with JPEG becomes
            // "[fileName][-][Counter].[FileExt]", while the original format with an empty pattern
            // stays empty.
            if (imageFormat != globalDefines.imageFormatOrignal || !string.IsNullOrEmpty(pattern))
            {
                pattern += ".[FileExt]";
            }
            Settings.Default.textBoxFileNamePattern = pattern;
            Settings.Default.Save();
            // The saved pattern keeps tag names, and the box shows it converted to values through
            // getRenamingStringValue.
            textBoxFileNamePattern.Text = getRenamingStringValue(pattern);
        }

        private void textBoxOutputImageQuality_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass; any other key that is not a digit is dropped.
            // Pasted text does not go through KeyPress, so TextChanged checks the value again.
            if (!char.IsControl(e.KeyChar) && !IsNumberOnly(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }

        private void textBoxOutputImageQuality_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int quality;
                // Only a number within the track bar's Minimum..Maximum updates the bar, the label
                // and the setting. For example, with a 0..100 bar "150" is ignored, and the bar
                // keeps the last valid value while the box shows the invalid text.
                if (int.TryParse(textBoxOutputImageQuality.Text, out quality) && quality >= trackBarRenamingPanelOutputImageQuality.Minimum && quality <= trackBarRenamingPanelOutputImageQuality.Maximum)
                {
                    trackBarRenamingPanelOutputImageQuality.Value = quality;
                    labelRenamingPanelNumber.Text = quality.ToString();
                    Settings.Default.trackBarRenamingPanelOutputImageQuality = quality;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void textBoxLowercaseExtension_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Saved trimmed on every key release, so the preview follows each keystroke.
                Settings.Default.textBoxLowercaseExtension = textBoxLowercaseExtension.Text.Trim();
                Settings.Default.Save();
                SettingTextBoxPreview(Settings.Default.checkBoxRenameImages);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Colour profiles

        /// <summary>
        /// Fills the profile lists with the ICC profiles that globalDefines found.
        /// </summary>
        void LoadColorProfiles()
        {
            // The three lists are filled the same way, each restoring its own saved profile name.
            FillProfileCombo(comboBoxRGBProfile, globalDefines._profilesRGB, Settings.Default.ICCProfileRGB);
            FillProfileCombo(comboBoxCMYKProfile, globalDefines._profilesCMYK, Settings.Default.ICCProfileCMYK);
            FillProfileCombo(comboBoxGrayProfile, globalDefines._profilesGRAY, Settings.Default.ICCProfileGray);
        }

        static void FillProfileCombo(ComboBox comboBox, List<ICSProfile> profiles, string selected)
        {
            comboBox.Items.Clear();
            foreach (ICSProfile profile in profiles)
            {
                comboBox.Items.Add(profile.Name);
            }
            // The saved name is selected only if that profile is still in the list. Otherwise
            // nothing is selected and the setting stays as it was. Setting SelectedItem raises
            // SelectedIndexChanged, which writes the same name back.
            if (!string.IsNullOrEmpty(selected) && comboBox.Items.Contains(selected))
            {
                comboBox.SelectedItem = selected;
            }
        }

        private void checkBoxNonDefinedProfile_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.checkBoxNonDefinedProfile = checkBoxNonDefinedProfile.Checked;
            Settings.Default.Save();
            // The setting is saved first because applyProfileToPreviews redraws with the new
            // value.
            applyProfileToPreviews();
        }

        private void comboBoxRGBProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This event also fires when code sets the selection, as FillProfileCombo does, so it
            // only saves and does not redraw the previews.
            if (comboBoxRGBProfile.SelectedItem != null)
            {
                Settings.Default.ICCProfileRGB = comboBoxRGBProfile.SelectedItem.ToString();
                Settings.Default.Save();
            }
        }

        private void comboBoxRGBProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a choice the user makes. The save handler
            // runs first so the new profile is in the settings before the previews are redrawn
            // with it.
            comboBoxRGBProfile_SelectedIndexChanged(sender, e);
            applyProfileToPreviews();
        }

        private void comboBoxCMYKProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCMYKProfile.SelectedItem != null)
            {
                Settings.Default.ICCProfileCMYK = comboBoxCMYKProfile.SelectedItem.ToString();
                Settings.Default.Save();
            }
        }

        private void comboBoxCMYKProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same order as the RGB list: save, then redraw.
            comboBoxCMYKProfile_SelectedIndexChanged(sender, e);
            applyProfileToPreviews();
        }

        private void comboBoxGrayProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxGrayProfile.SelectedItem != null)
            {
                Settings.Default.ICCProfileGray = comboBoxGrayProfile.SelectedItem.ToString();
                Settings.Default.Save();
            }
        }

        private void comboBoxGrayProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same order as the RGB list: save, then redraw.
            comboBoxGrayProfile_SelectedIndexChanged(sender, e);
            applyProfileToPreviews();
        }

        #endregion

        #region Resizing

        /// <summary>
        /// Checks the resize values before a run; false stops the run.
        /// </summary>
        bool ProcessWithDefaultResizingOptions()
        {
            int width, height;
            // A width is valid only when it parses as a whole number greater than 0; "0", "-5" and
            // "" all fail.
            bool widthOk = int.TryParse(textBoxResizewithWidth.Text, out width) && width > 0;
            bool heightOk = int.TryParse(textBoxResizewithHeight.Text, out height) && height > 0;
            string option = Settings.Default.comboBoxSizingOption;
            // The width is required unless the option fits to height or takes a percentage of
            // height, and the height is required in the mirrored cases. Any other option needs
            // both. For example, fit-to-width with width "800" and an empty height passes.
            bool needsWidth = option != globalDefines.sizingOptionFitToHeight && option != globalDefines.sizingOptionPercentageofHeight;
            bool needsHeight = option != globalDefines.sizingOptionFitToWidth && option != globalDefines.sizingOptionPercentageofWidth;
            if ((needsWidth && !widthOk) || (needsHeight && !heightOk))
            {
                MessageBox.Show(gResx.GetString("InvalidResizeValue", Thread.CurrentThread.CurrentCulture) ?? "Enter a width and a height greater than 0 on the resizing panel.",
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The resizing panel is brought up so the user can see which value to correct.
                ShowPanel(ApplicationEnumerations.PanelList.Resizing);
                return false;
            }
            return true;
        }

        #endregion

        #region Renaming tags

        /// <summary>
        /// One tag of the renaming pattern: its place and its name (a resource key, "-" or ".").
        /// </summary>
        public class RenamingControl
        {
            /// <summary>
            /// Position of the tag in the pattern. FormatControls renumbers it from 1.
            /// </summary>
            public int _index;
            public object _name;

            /// <summary>
            /// Appends the tag without ordering it; FormatControls sorts the list afterwards.
            /// </summary>
            public void AddControl(ref List<RenamingControl> controls, RenamingControl control)
            {
                controls.Add(control);
            }

            public void FormatControls(ref List<RenamingControl> controls)
            {
                // Sorts by _index and then renumbers 1..n, so gaps disappear. For example, indexes
                // 5, 2, 9 become 1, 2, 3 in the order 2, 5, 9. List.Sort is not stable, so tags
                // with equal indexes can come out in either order.
                controls.Sort((a, b) => a._index.CompareTo(b._index));
                for (int index = 0; index < controls.Count; index++)
                {
                    controls[index]._index = index + 1;
                }
            }
        }

        /// <summary>
        /// The tags of the current renaming pattern, in pattern order once FormatControls has run.
        /// </summary>
        List<RenamingControl> _renamingControls = new List<RenamingControl>();

        // tag dragged out of the pattern box (start and length in its text), -1 when none
        int _draggedTagStart = -1;
        /// <summary>
        /// Meaningful only while _draggedTagStart is 0 or more.
        /// </summary>
        int _draggedTagLength = 0;

        /// <summary>
        /// Start and length of the "[...]" tag at a character index of the pattern box.
        /// </summary>
        bool FindTagAt(int charIndex, out int start, out int length)
        {
            string text = myExtRichTextBox1.Text;
            start = -1;
            length = 0;
            if (text.Length == 0)
            {
                return false;
            }
            // An index past the end is clamped to the last character, so a caret at the very end
            // finds the last tag.
            charIndex = Math.Max(0, Math.Min(charIndex, text.Length - 1));
            // Searches backward from charIndex, including charIndex itself, for the tag's opening
            // bracket.
            int open = text.LastIndexOf('[', charIndex);
            if (open < 0)
            {
                return false;
            }
            int close = text.IndexOf(']', open);
            // If the first ']' after that '[' comes before charIndex, the index lies in text after
            // the tag and not inside it. For example, in "[a]x[b]" index 3 ('x') finds '[' at 0
            // and ']' at 2, and returns false.
            if (close < charIndex && text[charIndex] != ']')
            {
                return false;
            }
            if (close < 0)
            {
                return false;
            }
            start = open;
            // For example, in "[fileName][-]" index 11 gives start 10 and length 3 ("[-]"), and
            // index 9 gives start 0 and length 10.
            length = close - open + 1;
            return true;
        }

        /// <summary>
        /// Saves the pattern shown in the box (tag labels) as tag names and updates the previews.
        /// </summary>
        void UpdateRenamingPatternFromTextBox()
        {
            // The box shows labels, and getRenamingStringName turns them back into tag names. The
            // setting must be saved first, because UpdateFileNamePatternTextBox and the previews
            // read it.
            Settings.Default.textBoxPreview = getRenamingStringName(myExtRichTextBox1.Text);
            Settings.Default.Save();
            LoadUserSelectedRenamingControls();
            UpdateFileNamePatternTextBox(Settings.Default.comboBoxRenamingPanelOutputImageFormat);
            SettingTextBoxPreview(Settings.Default.checkBoxRenameImages);
            InitializeSettingSummaryLabel();
            saveSettingsforShellExtension();
        }

        private void RenamingControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Control control = sender as Control;
                // Tags can only be dragged while the renaming panel is enabled.
                if (control != null && panel1.Enabled)
                {
                    // The marker is cleared so that the pattern box accepts this drag as a new tag
                    // being copied in, not as one of its own tags moving out. DoDragDrop blocks
                    // until the drop ends.
                    _draggedTagStart = -1;
                    control.DoDragDrop(control.Text, DragDropEffects.Copy);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void myExtRichTextBox1_DragOverChanged(object sender, DragEventArgs e)
        {
            // A copy is accepted only for text, and only while no tag from the box itself is being
            // dragged, so a tag moved out of the box cannot be dropped back into it.
            e.Effect = e.Data.GetDataPresent(DataFormats.Text) && _draggedTagStart < 0 ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void myExtRichTextBox1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string tagText = (string)e.Data.GetData(DataFormats.Text);
                // The dropped text is matched against the tags by their Text, so text dragged in
                // from elsewhere that names no tag is ignored.
                Control tag = panel1.Controls.Cast<Control>().FirstOrDefault(c => c.Text == tagText);
                if (tag == null)
                {
                    return;
                }
                int index = GetControlIndexFromPoint(myExtRichTextBox1, e.X, e.Y);
                int start, length;
                // A drop that falls inside a tag, after its '[', is moved to just past that tag's
                // ']', so tags are never split. For example, dropping at index 11 of
                // "[fileName][-]" inserts at 13. A drop exactly on the '[' stays in front of the
                // tag.
                if (FindTagAt(index, out start, out length) && index > start)
                {
                    index = start + length;
                }
                // The position is clamped to the text length before the tag is inserted.
                myExtRichTextBox1.SelectionStart = Math.Min(index, myExtRichTextBox1.TextLength);
                myExtRichTextBox1.InsertControl(tag);
                UpdateRenamingPatternFromTextBox();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Renaming tag drop error. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// A tag dragged from the pattern box back onto the tags is taken out of the pattern.
        /// </summary>
        private void myExtRichTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int start, length;
                // Only a left-button press on a tag starts a move back to the tag panel.
                if (e.Button == MouseButtons.Left && panel1.Enabled && FindTagAt(myExtRichTextBox1.GetCharIndexFromPosition(e.Location), out start, out length))
                {
                    // The range is recorded so that panel1 accepts the drop and can remove exactly
                    // this tag; while it is set, the box refuses the drag.
                    _draggedTagStart = start;
                    _draggedTagLength = length;
                    myExtRichTextBox1.DoDragDrop(myExtRichTextBox1.Text.Substring(start, length), DragDropEffects.Move);
                    // DoDragDrop returns only after the drop or a cancel, so the marker is cleared
                    // in both cases. panel1_DragDrop has already used it by then if the tag was
                    // dropped.
                    _draggedTagStart = -1;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void panel1_DragOverChanged(object sender, DragEventArgs e)
        {
            // The tag panel accepts only tags dragged out of the pattern box.
            e.Effect = _draggedTagStart >= 0 ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void panel1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (_draggedTagStart >= 0)
                {
                    // Removes the range recorded at MouseDown, then clears the marker.
                    RemoveTagFromPattern(_draggedTagStart, _draggedTagLength);
                    _draggedTagStart = -1;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        void RemoveTagFromPattern(int start, int length)
        {
            // The whole text is replaced, and the new pattern is saved at once.
            myExtRichTextBox1.Text = myExtRichTextBox1.Text.Remove(start, length);
            UpdateRenamingPatternFromTextBox();
        }

        /// <summary>
        /// The pattern box holds whole tags only: Delete and Backspace remove the tag at the caret.
        /// </summary>
        private void myExtRichTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    // Backspace looks at the character before the caret, Delete at the character
                    // at it. With the caret at 10 in "[fileName][-]", Backspace finds index 9 and
                    // removes "[fileName]", while Delete finds index 10 and removes "[-]".
                    // Backspace at the start gives -1 and removes nothing.
                    int caret = myExtRichTextBox1.SelectionStart - (e.KeyCode == Keys.Back ? 1 : 0);
                    int start, length;
                    if (caret >= 0 && FindTagAt(caret, out start, out length))
                    {
                        RemoveTagFromPattern(start, length);
                    }
                    // The key is suppressed even when no tag was found, so the box never deletes
                    // single characters.
                    e.SuppressKeyPress = true;
                }
                else if (!(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Home || e.KeyCode == Keys.End))
                {
                    // Only the arrow keys, Home and End keep their normal effect; every other key
                    // is swallowed.
                    e.SuppressKeyPress = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void myExtRichTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops any typed character from reaching the box.
            e.Handled = true;
        }

        /// <summary>
        /// Back to the default pattern "[File Name][-][Counter]", no prefix or suffix, counter 1.
        /// </summary>
        void ResetRenamingControls(bool resetAll)
        {
            // The pattern is stored as tag names; the box shows their labels.
            Settings.Default.textBoxPreview = "[fileName][-][Counter]";
            Settings.Default.textBoxPrefix = string.Empty;
            Settings.Default.textBoxSuffix = string.Empty;
            Settings.Default.textBoxRenameCounterStart = 1;
            // Renaming is switched off only for a full reset; otherwise its on or off state stays
            // as it was.
            if (resetAll)
            {
                Settings.Default.checkBoxRenameImages = false;
                checkBoxRenameImages.Checked = false;
            }
            Settings.Default.Save();
            textBoxPrefix.Text = string.Empty;
            textBoxSufix.Text = string.Empty;
            textBoxRenameCounterStart.Text = "1";
            // The box is cleared before the tags are loaded again from the new settings.
            myExtRichTextBox1.Clear();
            LoadUserSelectedRenamingControls();
            LoadControlsToExtextBoxRenaming();
            UpdateFileNamePatternTextBox(Settings.Default.comboBoxRenamingPanelOutputImageFormat);
            SettingTextBoxPreview(Settings.Default.checkBoxRenameImages);
            InitializeSettingSummaryLabel();
            saveSettingsforShellExtension();
        }

        private void textBoxRenameCounterStart_LostFocus(object sender, EventArgs e)
        {
            try
            {
                int start;
                // A counter of 0 or more is saved. A negative or non-numeric value puts the last
                // saved value back into the box.
                if (int.TryParse(textBoxRenameCounterStart.Text, out start) && start >= 0)
                {
                    Settings.Default.textBoxRenameCounterStart = start;
                    Settings.Default.Save();
                }
                else
                {
                    textBoxRenameCounterStart.Text = Settings.Default.textBoxRenameCounterStart.ToString();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Thumbnails

        private void trackBarThumbnailQuality_Scroll(object sender, EventArgs e)
        {
            try
            {
                // The label and the setting follow every step of the bar.
                labelThumbnailQualityPercentage.Text = trackBarThumbnailQuality.Value.ToString();
                Settings.Default.trackBarThumbnailQuality = trackBarThumbnailQuality.Value;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void textBoxThumbnailWidth_LostFocus(object sender, EventArgs e)
        {
            SaveThumbnailSize();
        }

        private void textBoxThumbnailHeight_LostFocus(object sender, EventArgs e)
        {
            SaveThumbnailSize();
        }

        void SaveThumbnailSize()
        {
            try
            {
                string width = textBoxThumbnailWidth.Text;
                string height = textBoxThumbnailHeight.Text;
                // The check receives both strings by reference and can change them. The boxes then
                // show whatever it returns, whether or not the values were accepted.
                if (!utilFileIOAndImage.ValidWidthHeightofThumb(ref width, ref height))
                {
                    MessageBox.Show(gResx.GetString("Valuesmallthumbnail", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                textBoxThumbnailWidth.Text = width;
                textBoxThumbnailHeight.Text = height;
                int value;
                // Only values that parse as numbers are saved; other text leaves the stored size
                // as it was.
                if (int.TryParse(width, out value))
                {
                    Settings.Default.textBoxThumbnailWidth = value;
                }
                if (int.TryParse(height, out value))
                {
                    Settings.Default.textBoxThumbnailHeight = value;
                }
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void textBoxThumbnailExtension_TextChanged(object sender, EventArgs e)
        {
            // Saved on every change, exactly as typed.
            Settings.Default.textBoxThumbnailExtension = textBoxThumbnailExtension.Text;
            Settings.Default.Save();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExplorer.OpenWindowsExplorer(Settings.Default.ThumbnailFolderPath);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void PictureboxOutputExplorerThumbnailFolderClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Going through the property clears the setting, the list and the status message
                // together.
                _thumbnailFolder = string.Empty;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Metadata (EXIF/IPTC panel and main panel)

        string metadataSourceFileFullyQualifiedPath = null;

        IPTCImportExportInformationContainer ipctinformationcontainer = null;

        /// <summary>
        /// Name of the grid column bound to IPTCvalue.
        /// </summary>
        readonly string dataGridViewIPTCColumnName_Value = "IPTCvalue";

        /// <summary>
        /// The IPTC grid: an "add" checkbox, the field title and its value; then the saved category.
        /// </summary>
        void LoadMetadataPanelSetting()
        {
            // With AutoGenerateColumns off, only the three columns added below appear. Title and
            // value bind through DataPropertyName, while the "add" column stays unbound.
            dataGridViewIPTCInformation.AutoGenerateColumns = false;
            dataGridViewIPTCInformation.AllowUserToAddRows = false;
            dataGridViewIPTCInformation.AllowUserToDeleteRows = false;
            dataGridViewIPTCInformation.RowHeadersVisible = false;
            // Columns are cleared first so that a second call does not add them twice.
            dataGridViewIPTCInformation.Columns.Clear();
            dataGridViewIPTCInformation.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IPTCAdd", HeaderText = string.Empty, Width = 30 });
            dataGridViewIPTCInformation.Columns.Add(new DataGridViewTextBoxColumn { Name = "IPTCtitle", DataPropertyName = "IPTCtitle", HeaderText = "Field", ReadOnly = true, Width = 160 });
            dataGridViewIPTCInformation.Columns.Add(new DataGridViewTextBoxColumn { Name = dataGridViewIPTCColumnName_Value, DataPropertyName = "IPTCvalue", HeaderText = "Value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });

            checkBoxAddEnabledIPTCnXMP.Checked = Settings.Default.checkBoxAddIPTCandXMPMetadataInformation;
            checkBoxCopyMetadataFromInputtoOutputFiles.Checked = Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles;
            checkBoxRemoveGEOTags.Checked = Settings.Default.RemoveGEOTags;
            checkBoxRemoveGEOTags.Enabled = Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles;
            // The grid can be edited only while adding IPTC/XMP is on.
            dataGridViewIPTCInformation.ReadOnly = !Settings.Default.checkBoxAddIPTCandXMPMetadataInformation;

            // the unbound "add" marks are lost whenever the grid binds its rows (the hidden grid binds
            // again when first shown): they are set from IPTCCheckBoxAdd
            dataGridViewIPTCInformation.DataBindingComplete += (s, e) =>
            {
                // The string holds one 'y' or 'n' per row. Rows past its end keep the grid's
                // default, unchecked, state.
                string marks = Settings.Default.IPTCCheckBoxAdd ?? string.Empty;
                for (int row = 0; row < dataGridViewIPTCInformation.Rows.Count && row < marks.Length; row++)
                {
                    dataGridViewIPTCInformation.Rows[row].Cells[0].Value = marks[row] == 'y';
                }
            };

            // The saved category is restored if it is still in the list. Otherwise the first item
            // is chosen, and an empty list is left without a selection.
            if (comboBoxIPTCXMPMetadataCategory.Items.Contains(Settings.Default.IPTCXMPMetadataCategory))
            {
                comboBoxIPTCXMPMetadataCategory.SelectedItem = Settings.Default.IPTCXMPMetadataCategory;
            }
            else if (comboBoxIPTCXMPMetadataCategory.Items.Count > 0)
            {
                comboBoxIPTCXMPMetadataCategory.SelectedIndex = 0;
            }
            ShowThumbnailFolder();
        }

        /// <summary>
        /// Keeps every grid value in its IPTCField_* setting and the "add" marks in IPTCCheckBoxAdd.
        /// </summary>
        void SaveSettingsOfAllCurrentIPTCGridCellValues()
        {
            IPTCImportExportInformationContainer container = new IPTCImportExportInformationContainer();
            // Padded to 39 marks so each row has one. For example, a stored "yn" becomes "yn"
            // followed by 37 'n'. Rows past 39 have their values saved, but no mark.
            char[] addMarks = (Settings.Default.IPTCCheckBoxAdd ?? string.Empty).PadRight(39, 'n').ToCharArray();
            for (int row = 0; row < dataGridViewIPTCInformation.Rows.Count; row++)
            {
                object value = dataGridViewIPTCInformation[dataGridViewIPTCColumnName_Value, row].Value;
                // The row number is the field's position, and an empty cell is saved as an empty
                // string.
                container.UpdateSettingsIPTCGridCellValue(row, value == null ? string.Empty : value.ToString(), false);
                object add = dataGridViewIPTCInformation.Rows[row].Cells[0].Value;
                // a grid just rebound (import) has no marks yet: the kept ones stay
                if (row < addMarks.Length && add is bool)
                {
                    addMarks[row] = (bool)add ? 'y' : 'n';
                }
            }
            Settings.Default.IPTCCheckBoxAdd = new string(addMarks);
            Settings.Default.Save();
        }

        private void dataGridViewIPTCInformation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header cell has row -1 and is ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == 0)
                {
                    char[] addMarks = (Settings.Default.IPTCCheckBoxAdd ?? string.Empty).PadRight(39, 'n').ToCharArray();
                    object add = dataGridViewIPTCInformation.Rows[e.RowIndex].Cells[0].Value;
                    // Only this row's mark changes; the other marks keep their stored values.
                    addMarks[e.RowIndex] = add is bool && (bool)add ? 'y' : 'n';
                    Settings.Default.IPTCCheckBoxAdd = new string(addMarks);
                    Settings.Default.Save();
                }
                else if (dataGridViewIPTCInformation.Columns[e.ColumnIndex].Name == dataGridViewIPTCColumnName_Value)
                {
                    object value = dataGridViewIPTCInformation[e.ColumnIndex, e.RowIndex].Value;
                    // Only the value column is saved; the read-only title column never changes
                    // here.
                    new IPTCImportExportInformationContainer().UpdateSettingsIPTCGridCellValue(e.RowIndex, value == null ? string.Empty : value.ToString());
                    if (Settings.Default.checkBoxIPTC)
                    {
                        LogManager.GetInstance().GoLogMessage("IPTC value of row " + (e.RowIndex + 1) + " changed", 3);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void dataGridViewIPTCInformation_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // A check-box cell normally commits only when it loses focus. Committing on the
                // click raises CellValueChanged at once, so the mark is saved right away.
                dataGridViewIPTCInformation.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridViewIPTCInformation_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewCell cell = dataGridViewIPTCInformation.CurrentCell;
            // Delete clears an editable value cell. The change raises CellValueChanged, which
            // saves the empty value.
            if (e.KeyCode == Keys.Delete && cell != null && !dataGridViewIPTCInformation.ReadOnly && dataGridViewIPTCInformation.Columns[cell.ColumnIndex].Name == dataGridViewIPTCColumnName_Value)
            {
                cell.Value = string.Empty;
                e.Handled = true;
            }
        }

        private void dataGridViewIPTCInformation_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell cell = dataGridViewIPTCInformation.CurrentCell;
            if (cell != null && !dataGridViewIPTCInformation.ReadOnly && dataGridViewIPTCInformation.Columns[cell.ColumnIndex].Name == dataGridViewIPTCColumnName_Value)
            {
                // One click opens the value cell for editing, with its text selected.
                dataGridViewIPTCInformation.BeginEdit(true);
            }
        }

        private void dataGridViewIPTCInformation_Scroll(object sender, ScrollEventArgs e)
        {
            // A pending edit is committed before the grid scrolls, which saves it through
            // CellValueChanged.
            dataGridViewIPTCInformation.EndEdit();
        }

        private void buttonEditMetadata_Click(object sender, EventArgs e)
        {
            ShowPanel(ApplicationEnumerations.PanelList.EXIF_IPTC);
        }

        private void checkBoxAddIPTCandXMPMetadataInformation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxAddIPTCandXMPMetadataInformation = checkBoxAddIPTCandXMPMetadataInformation.Checked;
                Settings.Default.Save();
                // The main-panel box and the metadata-panel box are kept in step; the setting is
                // saved before the other box is changed.
                checkBoxAddEnabledIPTCnXMP.Checked = checkBoxAddIPTCandXMPMetadataInformation.Checked;
                InitializeSettingSummaryLabel();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void checkBoxPreserveExisitingEXIFandIPTCmetadataInImages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles = checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.Checked;
                Settings.Default.Save();
                checkBoxCopyMetadataFromInputtoOutputFiles.Checked = checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.Checked;
                // Removing GPS tags applies only when metadata is copied, so that option is
                // enabled only then.
                checkBoxRemoveGEOTags.Enabled = checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.Checked;
                InitializeSettingSummaryLabel();
                saveSettingsforShellExtension();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void checkBoxCopyMetadataFromInputtoOutputFiles_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked raises the other box's handler only when its value actually changes.
            checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.Checked = checkBoxCopyMetadataFromInputtoOutputFiles.Checked;
            // If the other box already had this value, its handler did not run. In that case it is
            // called directly so that the setting, the summary and the shell-extension file are
            // still updated.
            if (Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles != checkBoxCopyMetadataFromInputtoOutputFiles.Checked)
            {
                checkBoxPreserveExisitingEXIFandIPTCmetadataInImages_CheckedChanged(sender, e);
            }
        }

        private void checkBoxCopyInputCreationDateToOutputFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxCopyInputCreationDateToOutputFile = checkBoxCopyInputCreationDateToOutputFile.Checked;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void checkBoxWatermarkImageswith_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.checkBoxWatermarkImageswith = checkBoxWatermarkImageswith.Checked;
                // Saved before the summary and the status message are rebuilt, because both read
                // it.
                Settings.Default.Save();
                InitializeSettingSummaryLabel();
                UpdateOutputStatusMessage();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Settings file of the shell extension

        /// <summary>
        /// Writes Text\currentSettings.txt, read by the Explorer extension's "Current Settings":
        /// width, height, output folder, copy metadata, remove GPS, renaming (one per line).
        /// </summary>
        static void saveSettingsforShellExtension()
        {
            try
            {
                string textFolder = globalDefines.GetTextFolderFullyQualifiedPath();
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(textFolder);
                // The file is rewritten completely each time. The reader depends on this fixed
                // order of six lines, and the booleans are written as "True" or "False".
                File.WriteAllLines(Path.Combine(textFolder, "currentSettings.txt"), new string[]
                {
                    Settings.Default.textBoxResizeWidth.ToString(),
                    Settings.Default.textBoxResizeHeight.ToString(),
                    Settings.Default.outputFolderPath,
                    Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles.ToString(),
                    Settings.Default.RemoveGEOTags.ToString(),
                    Settings.Default.checkBoxRenameImages.ToString()
                });
            }
            catch (Exception ex)
            {
                // A write failure is only logged; the settings already saved are kept.
                LogManager.GetInstance().GoLogMessage("Settings file of the shell extension not written. Error details: " + ex.Message, 9);
            }
        }

        #endregion
    }
}
