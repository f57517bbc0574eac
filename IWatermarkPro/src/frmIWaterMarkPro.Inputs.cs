/*
 * Keeps the main window's input images: a static list of the inputs that passed filtering, the
 * input list box that shows them, the keep/clear policy menu, preview-size helpers, and an
 * IPTC/XMP title-and-keyword reader. Files and folders come in by drag-drop, the file chooser or
 * the folder chooser, and all three go through AddInputFilesFolders. That method checks
 * IsValidImageCount and then calls LoadInputFilesFolders. The dropped locations are kept in
 * Settings.Default.inputFilesFoldersCollection as one '|'-separated string. Removing a location
 * edits that string, saves it and reloads. The list box shows a summary row followed by one row
 * per location, or three yellow instruction rows when there are no inputs.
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
        #region Input images members

        /// <summary>
        /// The input images after filtering; static because quiet mode and the renaming code use
        /// it without a window.
        /// </summary>
        static List<DragDropImageInfo> _sourceImageFilesList = new List<DragDropImageInfo>();

        /// <summary>
        /// Title of the editor window that is the current one; frmImageInfo looks the editor up by it.
        /// </summary>
        public static string SelectedEditorWindowText = string.Empty;

        /// <summary>
        /// Metadata viewer window, if one is open; ClearEditorLists closes it when it is not
        /// disposed and then sets this back to null in every case.
        /// </summary>
        Forms.frmMetadataViewer frmmetadataviewer = null;

        /// <summary>
        /// Photo info window; it is read through IsFrmImageInfoVisible.
        /// </summary>
        frmImageInfo _frmImageInfo = null;

        bool IsFrmImageInfoVisible
        {
            // The null check comes first so that a window never created counts as not visible
            // instead of throwing. A disposed window also counts as not visible.
            get { return _frmImageInfo != null && !_frmImageInfo.IsDisposed && _frmImageInfo.Visible; }
        }

        /// <summary>
        /// Reloads the persisted input locations (inputFilesFoldersCollection) with nothing new added.
        /// </summary>
        int LoadInputFilesFolders()
        {
            return LoadInputFilesFolders(new string[0]);
        }

        /// <summary>
        /// Directory.Exists returns false rather than throwing for a missing path, a file path, or
        /// a folder that cannot be accessed.
        /// </summary>
        static bool IsDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public int GetInputImageListCount()
        {
            return _sourceImageFilesList.Count;
        }

        /// <summary>
        /// Returns the live static list, not a copy, so a caller that changes it changes the inputs
        /// themselves.
        /// </summary>
        public List<DragDropImageInfo> GetInputList()
        {
            return _sourceImageFilesList;
        }

        string GetCurrentlyPreviewImage()
        {
            return GetSelectedSourceImageFilePath();
        }

        /// <summary>
        /// Makes the input at the 0-based index the previewed one (photo info window's next/previous).
        /// </summary>
        public void SetPreviewImageForNext(int index)
        {
            try
            {
                // An out-of-range index is ignored. For example, index 5 with 5 inputs does
                // nothing.
                if (index < 0 || index >= _sourceImageFilesList.Count)
                {
                    return;
                }
                ClearAllPreviewsFromInputList();
                // The label is 1-based: index 0 with 12 inputs shows "1", and the count label
                // becomes "1" plus the localized "of" text plus "12".
                labelPreviewedImageIndex.Text = (index + 1).ToString();
                labelImageCount.Text = labelPreviewedImageIndex.Text + gResx.GetString("of", Thread.CurrentThread.CurrentCulture) + _sourceImageFilesList.Count.ToString();
                SetPreviewImageIndex();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed step to another image never reaches
                // the photo info window that called this.
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Left and right arrows step through the inputs (main window and preview window).
        /// </summary>
        public void pictureSlideRightLeft_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Right)
                {
                    pictureBoxNext_Click(sender, e);
                    // Marking the key handled keeps the control from also doing its own processing
                    // of the arrow key.
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Left)
                {
                    pictureBoxPrevious_Click(sender, e);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Closes the windows that show one of the removed inputs.
        /// </summary>
        void ClearEditorLists()
        {
            if (frmmetadataviewer != null && !frmmetadataviewer.IsDisposed)
            {
                // Only a live window is closed; calling Close on a disposed form would throw.
                frmmetadataviewer.Close();
            }
            frmmetadataviewer = null;
            if (frmOutpurPreview.IsVisible())
            {
                // The output preview is a single instance reached through GetInstance, so it is
                // hidden rather than closed.
                frmOutpurPreview.GetInstance().Hide();
            }
        }

        #endregion

        #region Input list

        /// <summary>
        /// Shows the load summary and the dropped locations in the input list.
        /// </summary>
        void listBoxDragandDropOnItemsSelected(string summary)
        {
            // Resets the yellow background that listBoxDragandDropOnEmpty sets.
            listBoxDragandDrop.BackColor = Color.White;
            listBoxDragandDrop.Items.Clear();
            // The summary is always row 0, so location rows start at 1;
            // toolStripMenuItem1Remove_Click depends on this.
            listBoxDragandDrop.Items.Add(summary);
            if (!string.IsNullOrEmpty(Settings.Default.inputFilesFoldersCollection))
            {
                // Locations are added exactly as stored, so each row's text matches one
                // '|'-separated entry and can be removed by equality.
                foreach (string location in Settings.Default.inputFilesFoldersCollection.Split('|'))
                {
                    listBoxDragandDrop.Items.Add(location);
                }
            }
            // Locations can be listed even when the filter let no image through; Get Info is
            // offered only when at least one image passed.
            bool hasImages = _sourceImageFilesList.Count > 0;
            toolStripMenuItem1GetInfo.Enabled = hasImages;
            pictureBoxViewInputFileInfo.Visible = hasImages;
        }

        /// <summary>
        /// The empty input list shows how to add images, as the output list does for its folder.
        /// </summary>
        void listBoxDragandDropOnEmpty()
        {
            listBoxDragandDrop.Items.Clear();
            // Yellow, with instruction rows in place of locations, marks the empty state. The
            // preview image is also cleared.
            listBoxDragandDrop.BackColor = Color.Yellow;
            listBoxDragandDrop.Items.Add(gResx.GetString("listBoxDragandDropFirstLine", Thread.CurrentThread.CurrentCulture));
            listBoxDragandDrop.Items.Add(gResx.GetString("listBoxDragandDropSecondLine", Thread.CurrentThread.CurrentCulture));
            listBoxDragandDrop.Items.Add(gResx.GetString("listBoxDragandDropThirdLine", Thread.CurrentThread.CurrentCulture));
            pictureBoxSlideShow.Image = null;
            toolStripMenuItem1GetInfo.Enabled = false;
            pictureBoxViewInputFileInfo.Visible = false;
        }

        /// <summary>
        /// Adds dropped or chosen files and folders to the inputs.
        /// </summary>
        void AddInputFilesFolders(string[] filesFolders)
        {
            // A null or empty drop is ignored before any dialog or cursor change.
            if (filesFolders == null || filesFolders.Length == 0)
            {
                return;
            }
            // When the count check fails, nothing is loaded and only an information message is
            // shown.
            if (!IsValidImageCount(filesFolders))
            {
                MessageBox.Show(gResx.GetString("NoInputAdjustFilter", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            LoadInputFilesFolders(filesFolders);
            Cursor.Current = Cursors.Default;
            // Added paths are logged, joined with ", ", only while scanning logging is turned on.
            if (Settings.Default.checkBoxScanning)
            {
                LogManager.GetInstance().GoLogMessage("Input added: " + string.Join(", ", filesFolders), 2);
            }
        }

        private void listBoxDragandDrop_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only file drops are accepted; any other dragged data shows the no-drop cursor.
                // Passing false turns off automatic conversion from other formats.
                e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop, false) ? DragDropEffects.All : DragDropEffects.None;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void listBoxDragandDrop_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // File-drop data is an array of full paths to the dropped files and folders. A
                // failed cast or load is logged here rather than passed back to the drag source.
                AddInputFilesFolders((string[])e.Data.GetData(DataFormats.FileDrop));
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Input drop error. Error details: " + ex.Message, 9);
            }
        }

        private void listBoxDragandDrop_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // The index is -1 when the list has no item to draw, and indexing Items with -1
                // would throw.
                if (e.Index < 0)
                {
                    return;
                }
                ListBox listBox = (ListBox)sender;
                e.DrawBackground();
                // Long paths are cut off with an ellipsis at the row's right edge instead of being
                // clipped mid-character.
                TextRenderer.DrawText(e.Graphics, listBox.Items[e.Index].ToString(), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                e.DrawFocusRectangle();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Row of the input list under the last right click (the list has no selection): the
        /// context menu's Remove takes that location off.
        /// </summary>
        int _inputListRightClickedIndex = -1;

        private void listBoxDragandDrop_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click records the row under the pointer, or -1 (ListBox.NoMatches) over
            // empty space. Any other button resets the row to -1, so a stale index cannot reach
            // Remove.
            _inputListRightClickedIndex = e.Button == MouseButtons.Right ? listBoxDragandDrop.IndexFromPoint(e.Location) : -1;
        }

        private void listBoxDragandDrop_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // With no inputs, a left click anywhere on the instruction rows opens the file
                // chooser.
                if (_sourceImageFilesList.Count == 0 && e.Button == MouseButtons.Left)
                {
                    toolStripMenuItem1ChooseImages_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Remove takes the right-clicked input location off the list; with none under the click
        /// (or only one left) it clears the inputs as the remove link does.
        /// </summary>
        private void toolStripMenuItem1Remove_Click(object sender, EventArgs e)
        {
            try
            {
                // An index of 0 (the summary row) or -1 (no row) gives null. The upper bound
                // guards against the list having been refilled since the right click.
                string selected = _inputListRightClickedIndex > 0 && _inputListRightClickedIndex < listBoxDragandDrop.Items.Count ? listBoxDragandDrop.Items[_inputListRightClickedIndex] as string : null;
                // An empty setting splits into a single empty entry, so it takes the full-clear
                // branch below.
                List<string> locations = Settings.Default.inputFilesFoldersCollection.Split('|').ToList();
                // Removing the last location is the same as clearing everything, so this delegates
                // to the remove link. If the row text is no longer stored, Remove returns false
                // and the inputs are also cleared. With duplicate entries, only the first match is
                // removed.
                if (selected == null || locations.Count < 2 || !locations.Remove(selected))
                {
                    removeToolStripMenuItem_Click(sender, e);
                    return;
                }
                // For example, "C:\a|D:\b" with "D:\b" removed becomes "C:\a". It is saved and
                // then reloaded so the list and the images match the setting.
                Settings.Default.inputFilesFoldersCollection = string.Join("|", locations);
                Settings.Default.Save();
                LoadInputFilesFolders();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Input removed: " + selected, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void toolStripMenuItem1ChooseImages_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Multiselect = true;
                    // Each supported extension gets a "*" prefix, so an entry ".jpg" becomes
                    // "*.jpg". An "All files" choice is also added for files outside that list.
                    openFileDialog.Filter = "Images|" + string.Join(";", globalDefines.SupportedSourceImagesExtensions.Select(ext => "*" + ext)) + "|All files|*.*";
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // FileNames holds full paths for every selected file.
                        AddInputFilesFolders(openFileDialog.FileNames);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void toolStripMenuItem1ChooseFolder_Click(object sender, EventArgs e)
        {
            try
            {
                GetInputImageFolder();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        void GetInputImageFolder()
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The chosen path is checked again with Directory.Exists before it is added as a
                // one-item array.
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK && IsDirectory(folderBrowserDialog.SelectedPath))
                {
                    AddInputFilesFolders(new string[] { folderBrowserDialog.SelectedPath });
                }
            }
        }

        #endregion

        #region Keep / clear policy (context menu)

        /// <summary>
        /// inputFolderSettingEnum: 0 remember the inputs, 2 clear them on start-up, 4 clear them
        /// after processing, 6 both.
        /// </summary>
        void LoadInputPolicyMenu()
        {
            // Exactly one item is checked when the stored value is 0, 2, 4 or 6; any other stored
            // value leaves all four unchecked.
            int policy = Settings.Default.inputFolderSettingEnum;
            toolStripMenuItemRememberInputFiles.Checked = policy == 0;
            toolStripMenuItemClearInputFilesOnStartup.Checked = policy == 2;
            toolStripMenuItemClearInputFilesAfterFinishingProcessing.Checked = policy == 4;
            toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing.Checked = policy == 6;
        }

        void SetInputPolicy(int policy)
        {
            try
            {
                // The policy is saved right away, and the menu is then rebuilt from the saved
                // value so the previous check mark goes.
                Settings.Default.inputFolderSettingEnum = policy;
                Settings.Default.Save();
                LoadInputPolicyMenu();
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Input keep/clear policy set to " + policy, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void toolStripMenuItemRememberInputFiles_Click(object sender, EventArgs e)
        {
            SetInputPolicy(0);
        }

        private void toolStripMenuItemClearInputFilesOnStartup_Click(object sender, EventArgs e)
        {
            SetInputPolicy(2);
        }

        private void toolStripMenuItemClearInputFilesAfterFinishingProcessing_Click(object sender, EventArgs e)
        {
            SetInputPolicy(4);
        }

        private void toolStripMenuItemClearInputFilesAfterStartupandFinishingProcessing_Click(object sender, EventArgs e)
        {
            SetInputPolicy(6);
        }

        #endregion

        #region Preview helpers

        /// <summary>
        /// Shows the format icons of the images the filter lets through.
        /// </summary>
        void FilterIconSetting()
        {
            // With the filter off every format icon shows; with it on, only the checked formats
            // show. The folder icon shows in both cases.
            bool filterOn = Settings.Default.checkBoxfilterOnImageFile;
            picJPEG1.Visible = !filterOn || Settings.Default.checkBoxJpegFilter;
            picRAW2.Visible = !filterOn || Settings.Default.checkBoxRawFilter;
            picTIFF3.Visible = !filterOn || Settings.Default.checkBoxTiffFilter;
            picPNG4.Visible = !filterOn || Settings.Default.checkBoxPngFilter;
            picPSD5.Visible = !filterOn || Settings.Default.checkBoxPsdFilter;
            picGIF6.Visible = !filterOn || Settings.Default.checkBoxGifFilter;
            picPICT7.Visible = !filterOn || Settings.Default.checkBoxOtherFilesFilter;
            picFolder8.Visible = true;
        }

        /// <summary>
        /// Size.Empty means the preview is at its small size; any other value is the small size to
        /// restore on the next toggle.
        /// </summary>
        Size _pictureBoxSlideShowSmallSize = Size.Empty;

        /// <summary>
        /// Switches the preview between its small and large size.
        /// </summary>
        private void pictureBoxToggle_Click(object sender, EventArgs e)
        {
            try
            {
                if (_pictureBoxSlideShowSmallSize == Size.Empty)
                {
                    _pictureBoxSlideShowSmallSize = pictureBoxSlideShow.Size;
                    // Integer math enlarges by half: 200x150 becomes 300x225. BringToFront lets
                    // the larger box overlap the controls next to it.
                    pictureBoxSlideShow.Size = new Size(_pictureBoxSlideShowSmallSize.Width * 3 / 2, _pictureBoxSlideShowSmallSize.Height * 3 / 2);
                    pictureBoxSlideShow.BringToFront();
                }
                else
                {
                    pictureBoxSlideShow.Size = _pictureBoxSlideShowSmallSize;
                    _pictureBoxSlideShowSmallSize = Size.Empty;
                }
                if (_sourceImageFilesList.Count > 0 && utilUtilites.sourceImage != null)
                {
                    // The image is rebuilt from utilUtilites.sourceImage to fit the new box size,
                    // not stretched from the old one.
                    pictureBoxSlideShow.Image = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, pictureBoxSlideShow.Size);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Title and keywords of an image (metadata filter)

        /// <summary>
        /// Title and keywords of an image: IPTC object name and keywords, XMP dc:title and dc:subject.
        /// </summary>
        internal class ImageTitleAndKeywords
        {
            /// <summary>
            /// Stays null until a directory provides a title. The first one found wins, and later
            /// ones never overwrite it.
            /// </summary>
            public string Title;
            /// <summary>
            /// Never null; it is empty when no keyword tags exist.
            /// </summary>
            public List<string> Keywords = new List<string>();

            /// <summary>
            /// Reads them through MetadataExtractor; null when the stream is not an image it reads.
            /// </summary>
            public static ImageTitleAndKeywords Read(Stream stream)
            {
                IReadOnlyList<MetadataExtractor.Directory> directories;
                try
                {
                    // Only ImageProcessingException, which is raised for content MetadataExtractor
                    // cannot parse, is turned into null. Stream and I/O errors still propagate to
                    // the caller.
                    directories = MetadataExtractor.ImageMetadataReader.ReadMetadata(stream);
                }
                catch (MetadataExtractor.ImageProcessingException)
                {
                    return null;
                }

                ImageTitleAndKeywords result = new ImageTitleAndKeywords();
                foreach (MetadataExtractor.Directory directory in directories)
                {
                    if (directory is MetadataExtractor.Formats.Iptc.IptcDirectory iptc)
                    {
                        if (result.Title == null)
                        {
                            // GetString returns null when the tag is absent, so a later IPTC or
                            // XMP directory can still supply the title.
                            result.Title = MetadataExtractor.DirectoryExtensions.GetString(iptc, MetadataExtractor.Formats.Iptc.IptcDirectory.TagObjectName);
                        }
                        // GetStringArray returns null when the image has no keywords tag.
                        string[] keywords = MetadataExtractor.DirectoryExtensions.GetStringArray(iptc, MetadataExtractor.Formats.Iptc.IptcDirectory.TagKeywords);
                        if (keywords != null)
                        {
                            // IPTC and XMP keywords are both appended without removing duplicates,
                            // so a keyword stored in both appears twice.
                            result.Keywords.AddRange(keywords);
                        }
                    }
                    else if (directory is MetadataExtractor.Formats.Xmp.XmpDirectory xmp && xmp.XmpMeta != null)
                    {
                        foreach (var property in xmp.XmpMeta.Properties)
                        {
                            // Entries with no path or an empty value, such as array containers,
                            // carry no text and are skipped.
                            if (property.Path == null || string.IsNullOrEmpty(property.Value))
                            {
                                continue;
                            }
                            // The '[' prefix matches the items of the dc:title and dc:subject
                            // arrays. A title is taken only if no earlier directory set one, so
                            // directory order decides which source wins.
                            if (property.Path.StartsWith("dc:title[") && result.Title == null)
                            {
                                result.Title = property.Value;
                            }
                            else if (property.Path.StartsWith("dc:subject["))
                            {
                                result.Keywords.Add(property.Value);
                            }
                        }
                    }
                }
                // Returns an object with a null Title and empty Keywords when the image carries
                // neither.
                return result;
            }
        }

        #endregion
    }
}
