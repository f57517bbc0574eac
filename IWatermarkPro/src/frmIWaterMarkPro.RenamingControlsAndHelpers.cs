using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace IWatermarkPro

{
    #region globalVariables

    public partial class frmIWaterMarkPro : Form
    {
        #region Storing Selected controls in richTextBox2 for renaming via drag and drop

        /// <summary>
        /// Returns the character index in the rich text box at the
        /// given screen position, one past the last character when 
        /// the point lies right of it
        /// </summary>
        /// <param name="box"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>

        int GetControlIndexFromPoint(MyExtRichTextBox box, int x, int y)
        {
            // x and y are screen coordinates; they are converted to the box's client area before
            // the lookup.
            Point pos = box.PointToClient(new Point(x, y));
            int index = box.GetCharIndexFromPosition(pos);
            // GetCharIndexFromPosition returns the nearest character, so a point right of the last
            // character still yields that character's index. Comparing X with the character's
            // position moves the index one past it, so a drop there inserts at the end. Only the
            // last character gets this adjustment.
            if (index == box.Text.Length - 1)
            {
                Point p = box.GetPositionFromCharIndex(index);
                if (pos.X > p.X)
                {
                    index++;
                }
            }
            return index;
        }

        /// <summary>
        /// This function loads the rename filter
        /// settings the user selected the last
        /// time, loaded from user properties  
        /// </summary>
        private void LoadUserSelectedRenamingControls()
        {
            // We have control name with whitespaces so we cant split on 
            // whitespace, but we are saving '[' before name and 
            // ']' after name, so we split on this name and as result 
            // get required number of controls selected 
            string[] selectedControls = Properties.Settings.Default.textBoxPreview.ToString().Split(']');

            // First we clear already added default control 
            // in global collection
            _renamingControls.Clear();

            // Only fetch selected controls, count -1 is 
            // important because last member of the
            // array is always blank
            for (int index = 0; index < selectedControls.Length - 1; index++)
            {
                // Here we split control name which is separated with 
                // and [ character, because we dont allow this
                // character in any of our controls names
                string name = selectedControls[index].Split(new char[] { '[' })[1];

                // Saved text such as "[A][-][B]" split on ']' gives "[A", "[-", "[B" and a
                // trailing "". That is why the loop stops one short and Split('[')[1] takes the
                // text after the bracket. A piece without '[' throws IndexOutOfRangeException,
                // which reaches the catch in InitializeRenamingControls. Indices are 1-based, so
                // the first control gets 1.
                RenamingControl _renamingControl = new RenamingControl();

                // Assign its index
                _renamingControl._index = index + 1;

                // Assign its name
                _renamingControl._name = name;

                // Push it into the gloabl colelction so
                // that onewe load it to the rich text box, 
                // we should be able to exract its index from 
                // text start position like index 4, 8, 9
                _renamingControl.AddControl(ref _renamingControls, _renamingControl);

            }

            // Lastly we format selected controls, which creates
            // separation between each controls, etc.
            RenamingControl _reformatRenamingControl = new RenamingControl();
            // Formatting runs once, after all controls are in the collection, over the whole
            // collection.
            _reformatRenamingControl.FormatControls(ref _renamingControls);
        }

        /// <summary>
        /// This function adds selected renaming
        /// controls to the preview text box 
        /// </summary>
        private void LoadControlsToExtextBoxRenaming()
        {
            // Only "." is appended as plain text. Every other name is matched against panel1's
            // labels, and the matching label control is inserted. A name with no matching label is
            // skipped without notice.
            for (int index = 0; index < _renamingControls.Count; index++)
            {
                // Check if control name is .
                if (_renamingControls[index]._name.ToString().Equals("."))
                {
                    // AppendText moves the selection to the end before writing, so the full
                    // selection made here does not replace the existing text.
                    this.myExtRichTextBox1.SelectionStart = 0;
                    this.myExtRichTextBox1.SelectionLength = this.myExtRichTextBox1.Text.Length;
                    this.myExtRichTextBox1.AppendText(".");
                    continue;
                }
                for (int pindex = 0; pindex < panel1.Controls.Count; pindex++)
                {
                    // First we check if control name = '-' which is only 
                    // control will equal to s
                    if ((_renamingControls[index]._name.ToString().Equals("-")) || (_renamingControls[index]._name.ToString().Trim(' ').Equals(".")))
                    {
                        // An exact "." never gets here because of the continue above, so this
                        // branch only sees "-" and names that become "." after trimming spaces.
                        // Both sides are trimmed and compared without regard to case.
                        if (panel1.Controls[pindex].Text.ToLower().Trim(' ').Equals(_renamingControls[index]._name.ToString().Trim(' ').ToLower()))
                        {
                            // The caret is moved to the end so each control lands after the
                            // previous one, keeping the saved order. The break means only the
                            // first matching label is inserted.
                            this.myExtRichTextBox1.SelectionStart = this.myExtRichTextBox1.TextLength;
                            this.myExtRichTextBox1.InsertControl(panel1.Controls[pindex]);
                            break;
                        }

                    }
                    // All other names are resource keys. The key's text in the current UI culture
                    // is compared with the label text, ignoring case.
                    if (!(_renamingControls[index]._name.ToString().Equals("-")) && !(_renamingControls[index]._name.ToString().Trim(' ').Equals(".")) && (panel1.Controls[pindex].Text.ToLower().Equals(gResx.GetString(_renamingControls[index]._name.ToString(), Thread.CurrentThread.CurrentUICulture).ToLower())))
                    {
                        this.myExtRichTextBox1.SelectionStart = this.myExtRichTextBox1.TextLength;
                        this.myExtRichTextBox1.InsertControl(panel1.Controls[pindex]);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This method registers the drag and drop handlers of the 
        /// renaming controls and loads the selected filters 
        /// into the rich text box
        /// </summary>
        private void InitializeRenamingControls()
        {
            // LockWindowUpdate stops the box from redrawing while controls are inserted. The
            // finally block passes IntPtr.Zero, so the lock is released even when loading fails.
            // Handlers are added with +=, so running this method more than once attaches them
            // again and each drag or click is handled repeatedly.
            try
            {
                // We use this here to avoid flickering 
                // of the control
                LockWindowUpdate(this.myExtRichTextBox1.Handle);

                // Allow draging over and drop of onto rich text box
                this.myExtRichTextBox1.AllowDrop = true;

                // Subscribe event for storing control in rich text box
                this.myExtRichTextBox1.DragDrop +=
                    new System.Windows.Forms.DragEventHandler(this.myExtRichTextBox1_DragDrop);

                // Subscribe event for storing control in rich text box
                this.myExtRichTextBox1.DragOver +=
                    new System.Windows.Forms.DragEventHandler(this.myExtRichTextBox1_DragOverChanged);

                // Subscribe event for storing control in rich text box
                this.myExtRichTextBox1.MouseDown +=
                    new System.Windows.Forms.MouseEventHandler(this.myExtRichTextBox1_MouseDown);

                // -------------------------------------------------------------------
                // ****
                // Panel1 is the panel which contains all renaming 
                // variable labels, this is the only panel which can
                // initiate drag drop so we a setting hereits its property
                // -------------------------------------------------------
                panel1.Enabled = true;
                // panel1 is a drop target as well as the drag source, with its own DragOver and
                // DragDrop handlers.
                panel1.AllowDrop = true;
                panel1.DragOver +=
                    new System.Windows.Forms.DragEventHandler(this.panel1_DragOverChanged);
                panel1.DragDrop +=
                    new System.Windows.Forms.DragEventHandler(this.panel1_DragDrop);
                // ****


                // Subscribe event for capturing control mouse down event
                foreach (Control control in this.panel1.Controls)
                {
                    // Subscribe event for control which will allow us to store it
                    // to the rich text box when we drag and drop the control
                    control.MouseDown +=
                        new System.Windows.Forms.MouseEventHandler(this.RenamingControl_MouseDown);

                    /*Set Hand Cursor for all panel1 control*/
                    control.Cursor = System.Windows.Forms.Cursors.Hand;
                }

                // Load user selected controls from the settings (This will
                // store controls in main variable _renamingControls)
                LoadUserSelectedRenamingControls();

                // Finally we load all renaming controlss in the 
                // rich text box, so that after loading all labels
                // first we need labels to be inside _renamingControl
                // variable, which is loaded in above function
                LoadControlsToExtextBoxRenaming();

            }
            catch (Exception ex)
            {
                // Log exception
                LogManager.GetInstance().GoLogMessage("Error in creating rename filter. Error details: " + ex.Message, 9);

                // Show message to user 
                MessageBox.Show("Error in creating rename filter.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //  Release resource
                LockWindowUpdate(IntPtr.Zero);
            }
        }
        #endregion

        #region "Update helpers"

        /// <summary>
        /// Update text of checkboxImageswith
        /// </summary>
        public void UpdateValueOfCheckBoxImageWith(bool isEnabled)
        {
            // Check if it is disabled
            if (isEnabled == false)
            {
                // Disabling also unchecks the box, resets the caption to the "WatermarkWith"
                // resource text and clears the displayed selection.
                checkBoxWatermarkImageswith.Enabled = isEnabled;
                checkBoxWatermarkImageswith.Checked = isEnabled;
                checkBoxWatermarkImageswith.Text = gResx.GetString("WatermarkWith", Thread.CurrentThread.CurrentCulture);
                rtbSelectedWatermark.Text = String.Empty;
            }
            else
            {
                //1) make it enable
                checkBoxWatermarkImageswith.Enabled = isEnabled;
                checkBoxWatermarkImageswith.Checked = isEnabled;

                //Set selected watermarks
                if (!string.IsNullOrEmpty(Properties.Settings.Default.SelectedWatermarkCollection))
                {
                    // The stored list is '|'-separated with a trailing '|'; "A|B|" becomes "A,B"
                    // for display.
                    String selectedItems = Properties.Settings.Default.SelectedWatermarkCollection.TrimEnd('|');
                    rtbSelectedWatermark.Text = selectedItems.Replace("|", ",");
                }
                else
                {
                    rtbSelectedWatermark.Text = String.Empty;
                }
            }

            //Save Settings
            Properties.Settings.Default.checkBoxWatermarkImageswith = isEnabled;
            // This is saved in both branches, so the stored flag always equals isEnabled after the
            // call.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// This helper method loads the given preview index to preview window
        /// when user selects radio button for specific filter
        /// </summary>
        public void SetPreviewImageIndex()
        {
            // The label holds a 1-based position. int.Parse sits outside the try, so a non-numeric
            // label throws to the caller. Only the upper bound is checked.
            if (_sourceImageFilesList.Count > 0)
            {
                int pIndex = int.Parse(labelPreviewedImageIndex.Text);

                // Check max allowed length of preview index
                if (pIndex <= _sourceImageFilesList.Count)
                {
                    // The pre-decrement makes pIndex 0-based, and it stays so for the path lookups
                    // below. The flag is set before the existence check, so a missing file is
                    // still marked as previewed.
                    try
                    {
                        // Load Previewed image from preview image index label
                        _sourceImageFilesList[--pIndex].IsPreviwerImage = true;

                        // Check if it exist
                        if (File.Exists(_sourceImageFilesList[pIndex].ImageFullyQualifiedPath))
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // loadImage must run first, because the brush and the preview below
                            // are both built from utilUtilites.sourceImage.
                            utilUtilites.loadImage(_sourceImageFilesList[pIndex].ImageFullyQualifiedPath);

                            // Modify Globally accesible image brush
                            globalDefines.imageBrush = new TextureBrush(utilUtilites.sourceImage, System.Drawing.Drawing2D.WrapMode.Clamp);

                            // Add profile to image before setting its value into imagebox control
                            Image inputSourceImage = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);

                            // Check image size is heigher than preview window, then
                            // we have to reduce scalled image height and we must ensure
                            // scaling is in aspect ratio according to system screen resoluiton
                            inputSourceImage = utilUtilites.ResizeImageBasedOnAspectRatio(inputSourceImage, pictureBoxSlideShow.Size);

                            // Allocate image to preview window
                            pictureBoxSlideShow.Image = inputSourceImage;
                            Cursor.Current = Cursors.Default;

                            // This runs after the new image is shown, and only when the file
                            // exists.
                            _oSlideForm.InitializeSelectedWatermarksParameters();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetInstance().GoLogMessage("Error in SetPreviewmageIndex. Details:\n\t" + ex.Message, 9);
                    }
                }
            }

        }

        #endregion

        #region Panel and visual helpers

        /// <summary>
        /// Unused and automaicatlly generate method 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region not>>> Do not remove as Windows Designer generates these methods
        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the given attributes from the attribute set
        /// </summary>
        /// <param name="attributes"></param>
        /// <param name="attributesToRemove"></param>
        /// <returns></returns>
        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
        {
            // Clears only the given flags: ReadOnly | Hidden with ReadOnly removed gives Hidden.
            // Flags not in attributesToRemove are kept.
            return attributes & ~attributesToRemove;
        }

        #endregion
        #region BringFormOnTop

        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmIWaterMarkPro_Click(object sender, EventArgs e)
        {
            bringToFront();
        }

        private void frmIWaterMarkPro_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainPanel_Click(object sender, EventArgs e)
        {
            bringToFront();
        }
        #endregion
        #endregion
        #region Process helpers

        /// <summary>
        /// Event helper which shows progress bar image position as progress is going on
        /// </summary>
        private void UpdateProgressBar(float currentProgress)
        {
            // Round float into integer
            int progress = Convert.ToInt32(currentProgress);

            // Thread safe update
            if (progressBar1.InvokeRequired)
            {
                // Re-enters on the UI thread with the rounded value and returns, so the worker
                // thread never touches the bar. Invoke is synchronous, so the caller also waits
                // out the sleep below.
                this.progressBar1.Invoke(new Action<float>(UpdateProgressBar), new object[] { progress });
                return;
            }

            // This blocks the UI thread 100 ms on every update. Convert.ToInt32 rounds .5 to even:
            // 42.5 shows 42 and 43.5 shows 44. Value must stay within the bar's Minimum..Maximum
            // or its setter throws. Text drawn through CreateGraphics is not kept and disappears
            // on the next repaint. On a 200x23 bar it starts at (90, 4).
            System.Threading.Thread.Sleep(100);

            // Refresh progress bar
            progressBar1.Refresh();

            // Refresh bason on value
            progressBar1.Value = progress;

            // Write percentage label
            progressBar1.CreateGraphics().DrawString(progress.ToString() + "%", new Font("Microsoft Sans Serif", 10.5f, FontStyle.Regular), Brushes.Black, new PointF(progressBar1.Width / 2 - 10, progressBar1.Height / 2 - 7));
        }

        /// <summary>
        /// This method check if input source is folder ot not, if a selected input source 
        /// is folder 
        /// </summary>
        private bool isInputFolder(string[] droppedFilesFolders)
        {
            // Check for input type i.e. image file or folder
            // if user wants to preview image file or output directory is image only 
            if (droppedFilesFolders.Length == 1 && (File.GetAttributes(droppedFilesFolders[0]).HasFlag(FileAttributes.Directory)))
            {
                // A single entry that is a directory counts as a folder.
                return true;
            }
            else if (droppedFilesFolders.Length >= 1 && !((File.GetAttributes(droppedFilesFolders[0]).HasFlag(FileAttributes.Directory))))
            {
                // A first entry that is a file means a file list; the later entries are not
                // examined.
                return false;
            }
            // Reached for an empty array, or for several entries whose first is a directory; both
            // count as a folder. File.GetAttributes throws for a path that does not exist.
            return true;

        }

        /// <summary>
        /// This method validates image types in either in the selected input list or in an input folder 
        /// </summary>
        private bool IsValidImageCount(string[] droppedFilesFolders)
        {
            try
            {
                // Check if selected input is folder or not
                if (isInputFolder(droppedFilesFolders))
                {
                    // Searches all subfolders and counts any file, not only images. An
                    // inaccessible subfolder makes GetFiles throw, and the exception goes to the
                    // caller.
                    if (Directory.GetFiles(droppedFilesFolders[0], "*.*", SearchOption.AllDirectories).Length == 0)
                    {
                        return false;
                    }
                    return true;
                }

                if (droppedFilesFolders.Length == 0)
                {
                    return false;
                }

                // A file list with at least one entry is accepted without checking file types.
                return true;

            }
            catch (Exception ex)
            {
                // re throw exception
                throw ex;
            }
        }
        #endregion

        #region Helper utilities for drag drop and browse buttons

        /// <summary>
        /// Event handler for main form help panel
        /// for feedback URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On .NET Framework Process.Start opens the URL through the shell's default handler.
            // Failures are only logged; the user sees no message.
            try
            {
                // Open the URL with the default handler
                UtilsInternet.OpenUrl(globalDefines.sendFeedBackURL);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Event handler for main form help panel
        /// for windows specific URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void windowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Open the URL with the default handler
                UtilsInternet.OpenUrl(globalDefines.downloadWindowsURL);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Event handler for main form help panel
        /// for IOS specific URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iOSiPhoneiPadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Open the URL with the default handler
                UtilsInternet.OpenUrl(globalDefines.downloadMACURL);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Event handler for main form help panel
        /// for andriod specific URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void androidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Open the URL with the default handler
                UtilsInternet.OpenUrl(globalDefines.downloadAndriodURL);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// This method is used to close the image info form , when parent form closes 
        /// it closes form from inside, because we can't use modal form for this because
        /// it needs to be independent and should be non-modal, so we can't call its hide 
        /// method from outside, so here we use this method to close it from parent form. 
        /// </summary>
        public void CloseImageInfoFormFromEditor()
        {
            if (_frmImageInfo != null)
            {
                _frmImageInfo.Hide();
                _frmImageInfo.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// This method clears image flag in all source images which 
        /// have been used for preview and now not need to be unmarked
        /// as preview images 
        /// </summary>
        private void ClearAllPreviewsFromInputList()
        {
            // Resets the flag on every entry, including ones never previewed; SetPreviewImageIndex
            // sets it again for one entry.
            for (int index = 0; index < _sourceImageFilesList.Count; index++)
            {
                _sourceImageFilesList[index].IsPreviwerImage = false;
            }
        }

        /// <summary>
        /// This method writes file settings 
        /// </summary>
        private string WriteFileSettingsLog()
        {
            // Definig File Settings message
            string fileSettingsMessage = String.Empty;

            // Check for resizing
            if (checkBoxResizeImages.Checked)
            {
                // Height is printed before width here, while thumbnails below print width first.
                // Height 600 and width 800 give "Resize Yes (600X800), ". Resize reads the
                // checkbox itself; the other parts read saved settings.
                fileSettingsMessage += "Resize Yes (" +
                    Properties.Settings.Default.textBoxResizeHeight.ToString() + "X" + Properties.Settings.Default.textBoxResizeWidth.ToString() + "), ";
            }
            else
            {
                fileSettingsMessage += "Resize No, ";
            }

            // Check Filtering
            if (Properties.Settings.Default.checkBoxfilterOnImageFile)
            {
                fileSettingsMessage += "Filtering Yes, ";
            }
            else
            {
                fileSettingsMessage += "Filtering No, ";
            }

            // Check for renaming
            if (Properties.Settings.Default.checkBoxRenameImages)
            {
                fileSettingsMessage += "Renaming Yes, ";
            }
            else
            {
                fileSettingsMessage += "Renaming No, ";
            }

            // Check for thumbnails
            if (Properties.Settings.Default.checkBoxCreateThumbnails)
            {
                fileSettingsMessage += " Thumbnails Yes ( " +
                    Properties.Settings.Default.textBoxThumbnailWidth.ToString() + "X" + Properties.Settings.Default.textBoxThumbnailHeight.ToString() + "), ";
            }
            else
            {
                fileSettingsMessage += " Thumbnails No, ";
            }

            // Check for watermarking
            if (selectedWatermark != null)
            {
                fileSettingsMessage += " Watermark Yes, with '" + selectedWatermark.Name + "'";
            }
            else
            {
                fileSettingsMessage += " Watermmark No, ";
            }
            // Check if we are creating thumbnail folder
            if (Properties.Settings.Default.checkBoxCreateThumbnails && !string.IsNullOrEmpty(Properties.Settings.Default.ThumbnailFolderPath))
            {
                // The thumbnail path line appears only when thumbnails are on and a thumbnail
                // folder is saved. Without a separate folder, the output folder is shown as the
                // thumbnail location.
                if (Properties.Settings.Default.checkBoxSeparateFolder)
                {
                    fileSettingsMessage += "\r\nThumnail Folder Path: " + Properties.Settings.Default.ThumbnailFolderPath;
                }
                else
                {
                    fileSettingsMessage += "\r\nThumnail Folder Path: " + Properties.Settings.Default.outputFolderPath;
                }
            }

            // Print output folder
            fileSettingsMessage += "\r\nOutput Folder: " + Properties.Settings.Default.outputFolderPath;

            // With everything off and no watermark the result is "Resize No, Filtering No,
            // Renaming No,  Thumbnails No,  Watermmark No, ", then a new line with the output
            // folder.
            return fileSettingsMessage;

        }

        /// <summary>
        /// This method shows the total time taken in processing images 
        /// in processing panel label message
        /// </summary>
        private void SetProcessedImageTimeCount(DateTime dtBefore, int processedImageCount)
        {
            DateTime dtCompleted = DateTime.Now;
            // Only hours, minutes and seconds are summed, so the total covers spans under a day.
            // For example, 1 h 2 min 3 s 450 ms gives 3723 seconds and 450 milliseconds, shown as
            // "3723.450".
            long seconds = (dtCompleted - dtBefore).Hours * 3600 + (dtCompleted - dtBefore).Minutes * 60 + (dtCompleted - dtBefore).Seconds;
            long milliseconds = (dtCompleted - dtBefore).Milliseconds;

            // The count shown is one less than processedImageCount.
            textBoxInputMessages.Text = gResx.GetString("TotalTime", Thread.CurrentThread.CurrentCulture) + (processedImageCount - 1).ToString() + gResx.GetString("TotalTimeS", Thread.CurrentThread.CurrentCulture) + seconds + "." + milliseconds + gResx.GetString("Seconds", Thread.CurrentThread.CurrentCulture);
        }

        #region Checkboxes with event subscribe and implementation code

        /// <summary>
        /// Helper function to UnSubscribe events, this is called when 
        /// we load settings from load saved setting option
        /// </summary>
        private void UnsubscribeEvent()
        {
            // This list must mirror the one in SubscribeEvents. Removal matches on target and
            // method, so a new delegate instance removes the one added earlier. Removing a handler
            // that is not attached does nothing. comboBoxSizingOptions pairs SelectedIndexChanged
            // with the _SelectionChangeCommitted method in both places.
            checkBoxWatermarkImageswith.CheckedChanged -= new System.EventHandler(this.checkBoxWatermarkImageswith_CheckedChanged);
            checkBoxMainPanelResizeImages.CheckedChanged -= new System.EventHandler(this.checkBoxMainPanelResizeImages_CheckedChanged);
            checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.CheckedChanged -= new System.EventHandler(this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages_CheckedChanged);
            checkBoxAddIPTCandXMPMetadataInformation.CheckedChanged -= new System.EventHandler(this.checkBoxAddIPTCandXMPMetadataInformation_CheckedChanged);
            comboBoxOutputImageFormat.SelectedIndexChanged -= new System.EventHandler(this.comboBoxOutputImageFormat_SelectedIndexChanged);
            comboBoxOutputToFolders.SelectedIndexChanged -= new System.EventHandler(this.comboBoxOutputToFolders_SelectedIndexChanged);
            comboBoxStructure.SelectedIndexChanged -= new System.EventHandler(this.comboBoxStructure_SelectedIndexChanged);
            checkBoxResizeImages.CheckedChanged -= new System.EventHandler(this.checkBoxResizeImages_CheckedChanged);
            comboBoxResizeImageResolution.SelectedIndexChanged -= new System.EventHandler(this.comboBoxResizeImageResolution_SelectedIndexChanged);
            comboBoxSizingOptions.SelectedIndexChanged -= new System.EventHandler(this.comboBoxSizingOptions_SelectionChangeCommitted);
            checkBoxResampleProcessedImages.CheckedChanged -= new System.EventHandler(this.checkBoxResampleProcessedImages_CheckedChanged);
            comboBoxResampleResolution.SelectedIndexChanged -= new System.EventHandler(this.comboBoxResampleResolution_SelectedIndexChanged);
            checkBoxRenameImages.CheckedChanged -= new System.EventHandler(this.checkBoxRenameImages_CheckedChanged);
            comboBoxRenamingPanelOutputImageFormat.SelectedIndexChanged -= new System.EventHandler(this.comboBoxRenamingPanelOutputImageFormat_SelectedIndexChanged);
            checkBoxLowerCaseExtension.CheckedChanged -= new System.EventHandler(this.checkBoxLowerCaseExtension_CheckedChanged);
            trackBarRenamingPanelOutputImageQuality.Scroll -= new System.EventHandler(this.trackBarRenamingPanelOutputImageQuality_Scroll);
            checkBoxCopyInputCreationDateToOutputFile.CheckedChanged -= new System.EventHandler(this.checkBoxCopyInputCreationDateToOutputFile_CheckedChanged);
            checkBoxCreateThumbnails.CheckedChanged -= new System.EventHandler(this.checkBoxCreateThumbnails_CheckedChanged);
            comboBoxThumbnailFormat.SelectedIndexChanged -= new System.EventHandler(this.comboBoxThumbnailFormat_SelectedIndexChanged);
            trackBarThumbnailQuality.Scroll -= new System.EventHandler(this.trackBarThumbnailQuality_Scroll);
            checkBoxSeparateFolder.CheckedChanged -= new System.EventHandler(this.checkBoxSeparateFolder_CheckedChanged);
        }

        /// <summary>
        /// Helper function to subscribe events, this is called when 
        /// we load settings from load saved setting option
        /// </summary>
        private void SubscribeEvents()
        {
            // WaterMark Panel 
            checkBoxWatermarkImageswith.Checked = Properties.Settings.Default.checkBoxWatermarkImageswith;
            // Each control gets its saved value before its handler is attached, so restoring
            // settings does not run the change handlers. Keep this order, or every restore runs
            // the handlers as if the user had changed the value. UnsubscribeEvent must run first;
            // calling this twice without it attaches each handler twice.
            checkBoxWatermarkImageswith.CheckedChanged += new System.EventHandler(this.checkBoxWatermarkImageswith_CheckedChanged);

            // Main panel 
            checkBoxMainPanelResizeImages.Checked = Properties.Settings.Default.checkBoxMainPanelResizeImages;
            checkBoxMainPanelResizeImages.CheckedChanged += new System.EventHandler(this.checkBoxMainPanelResizeImages_CheckedChanged);

            // Meta data comboboxes 
            checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.Checked = Properties.Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles;
            checkBoxPreserveExisitingEXIFandIPTCmetadataInImages.CheckedChanged += new System.EventHandler(this.checkBoxPreserveExisitingEXIFandIPTCmetadataInImages_CheckedChanged);
            checkBoxAddIPTCandXMPMetadataInformation.Checked = Properties.Settings.Default.checkBoxAddIPTCandXMPMetadataInformation;
            checkBoxAddIPTCandXMPMetadataInformation.CheckedChanged += new System.EventHandler(this.checkBoxAddIPTCandXMPMetadataInformation_CheckedChanged);

            // Output image format

            if (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "JP2")
            {
                // The stored code "JP2" is shown as the "JPEG 2000" item. Every other stored value
                // must equal an item's text.
                comboBoxOutputImageFormat.SelectedItem = "JPEG 2000";
            }
            else
            {
                comboBoxOutputImageFormat.SelectedItem = Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat;
            }
            comboBoxOutputImageFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputImageFormat_SelectedIndexChanged);

            if (!string.IsNullOrEmpty(Properties.Settings.Default.comboBoxOutputToFoldersSelectIndex.ToString()))
            {
                // A SelectedIndex outside -1 to Count-1 throws ArgumentOutOfRangeException.
                comboBoxOutputToFolders.SelectedIndex = Properties.Settings.Default.comboBoxOutputToFoldersSelectIndex;
            }
            else
            {
                comboBoxOutputToFolders.SelectedIndex = 0;
            }
            comboBoxOutputToFolders.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputToFolders_SelectedIndexChanged);

            comboBoxStructure.SelectedItem = Properties.Settings.Default.outputStructure;
            comboBoxStructure.SelectedIndexChanged += new System.EventHandler(this.comboBoxStructure_SelectedIndexChanged);

            // Resizing Panel
            checkBoxResizeImages.Checked = Properties.Settings.Default.checkBoxMainPanelResizeImages;
            checkBoxResizeImages.CheckedChanged += new System.EventHandler(this.checkBoxResizeImages_CheckedChanged);
            comboBoxResizeImageResolution.SelectedItem = Properties.Settings.Default.comboBoxResizingImageResolution;
            comboBoxResizeImageResolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxResizeImageResolution_SelectedIndexChanged);
            comboBoxSizingOptions.SelectedItem = Properties.Settings.Default.comboBoxSizingOption;
            comboBoxSizingOptions.SelectedIndexChanged += new System.EventHandler(this.comboBoxSizingOptions_SelectionChangeCommitted);

            checkBoxResampleProcessedImages.Checked = Properties.Settings.Default.checkBoxResampleImages;
            checkBoxResampleProcessedImages.CheckedChanged += new System.EventHandler(this.checkBoxResampleProcessedImages_CheckedChanged);
            comboBoxResampleResolution.SelectedItem = Properties.Settings.Default.comboBoxResampleResolution;
            comboBoxResampleResolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxResampleResolution_SelectedIndexChanged);

            // Renaming Panel
            checkBoxRenameImages.Checked = Properties.Settings.Default.checkBoxRenameImages;
            checkBoxRenameImages.CheckedChanged += new System.EventHandler(this.checkBoxRenameImages_CheckedChanged);

            // The stored value is used as is here; the JP2 mapping above applies only to
            // comboBoxOutputImageFormat.
            comboBoxRenamingPanelOutputImageFormat.SelectedItem = Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat;
            comboBoxRenamingPanelOutputImageFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxRenamingPanelOutputImageFormat_SelectedIndexChanged);

            checkBoxLowerCaseExtension.Checked = Properties.Settings.Default.checkBoxLowerCaseExtension;
            checkBoxLowerCaseExtension.CheckedChanged += new System.EventHandler(this.checkBoxLowerCaseExtension_CheckedChanged);
            // A TrackBar value outside Minimum..Maximum throws ArgumentOutOfRangeException; the
            // same holds for the thumbnail quality bar below.
            trackBarRenamingPanelOutputImageQuality.Value = Properties.Settings.Default.trackBarRenamingPanelOutputImageQuality;
            trackBarRenamingPanelOutputImageQuality.Scroll += new System.EventHandler(this.trackBarRenamingPanelOutputImageQuality_Scroll);

            checkBoxCopyInputCreationDateToOutputFile.Checked = Properties.Settings.Default.checkBoxCopyInputCreationDateToOutputFile;
            checkBoxCopyInputCreationDateToOutputFile.CheckedChanged += new System.EventHandler(this.checkBoxCopyInputCreationDateToOutputFile_CheckedChanged);
            // This text box gets its value but has no handler pair in either method.
            textBoxLowercaseExtension.Text = Properties.Settings.Default.textBoxLowercaseExtension;

            // Thumbnail settings 

            checkBoxCreateThumbnails.Checked = Properties.Settings.Default.checkBoxCreateThumbnails;
            checkBoxCreateThumbnails.CheckedChanged += new System.EventHandler(this.checkBoxCreateThumbnails_CheckedChanged);

            comboBoxThumbnailFormat.SelectedItem = Properties.Settings.Default.comboBoxThumbnailFormat;
            comboBoxThumbnailFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxThumbnailFormat_SelectedIndexChanged);

            trackBarThumbnailQuality.Value = Convert.ToInt32(Properties.Settings.Default.trackBarThumbnailQuality);
            trackBarThumbnailQuality.Scroll += new System.EventHandler(this.trackBarThumbnailQuality_Scroll);

            checkBoxSeparateFolder.Checked = Properties.Settings.Default.checkBoxSeparateFolder;
            checkBoxSeparateFolder.CheckedChanged += new System.EventHandler(this.checkBoxSeparateFolder_CheckedChanged);

        }

        /// <summary>
        /// Event handler invoked when user completes filtering parameter selection 
        /// it changed true forfalse or false for true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxFiltering_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Set checkbox value 
                Properties.Settings.Default.checkBoxFilterAdvanced = checkBoxFiltering.Checked;
                Properties.Settings.Default.Save();

                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    // Check if advance filter is enabled then write log entry
                    if (Properties.Settings.Default.checkBoxFilterAdvanced)
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for filtering is enabled", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Logging for filtering is disabled", 9);
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// This method logs that settings and watermark were opened 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSettingsandWatermarks_Click(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    // Write log entry 
                    LogManager.GetInstance().GoLogMessage("Settings and watermark opened from advanced panel", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }
        /// <summary>
        /// This method logs that a file was opened 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonShowFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    // Write log entry 
                    LogManager.GetInstance().GoLogMessage("File opened from advanced panel", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// Event invoked when a user want to clear geo tags from images 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxRemoveGEOTags_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Geotag removal applies only while metadata is copied from input. Otherwise the
                // checkbox is disabled and the saved RemoveGEOTags value is left as it was.
                if (Properties.Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles)
                {
                    checkBoxRemoveGEOTags.Enabled = true;
                    Properties.Settings.Default.RemoveGEOTags = checkBoxRemoveGEOTags.Checked;
                    Properties.Settings.Default.Save();

                    // Check if geo tag enabled then write log entry 
                    if (Properties.Settings.Default.checkBoxGeneral)
                    {
                        if (Properties.Settings.Default.RemoveGEOTags)
                        {
                            // Write log entry 
                            LogManager.GetInstance().GoLogMessage("Remove geotags enabled", 9);
                        }
                        else
                        {
                            // Write log entry 
                            LogManager.GetInstance().GoLogMessage("Remove geotags disabled", 9);
                        }
                    }
                }
                else
                {
                    checkBoxRemoveGEOTags.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

            // Save setting for shell extension only when value changed
            saveSettingsforShellExtension();
        }

        #endregion

        #region Renaming Panel Checkboxes Event handler


        /// <summary>
        /// This method is called whne user changes editor background color from setting
        /// </summary>
        /// <param name="index"></param>
        public void ComboBoxEditorBackgroundColorChanged(int index)
        {
            // Setting SelectedIndex can raise the combo's SelectedIndexChanged before the value is
            // saved. An index outside the item range throws.
            comboBoxEditorBackgroundColor.SelectedIndex = index;
            Properties.Settings.Default.comboBoxEditorBackgroundColor = index;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// This is used when user changes jpeg progressive setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxUseJPEGProgressive_CheckedChanged(object sender, EventArgs e)
        {
            // Set on/off use JPEG Progressive 
            try
            {
                Properties.Settings.Default.checkBoxUseJPEGProgressive = checkBoxUseJPEGProgressive.Checked;
                Properties.Settings.Default.Save();

                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    // Check if JPEG progressive is enabled then write log entry
                    if (Properties.Settings.Default.checkBoxUseJPEGProgressive)
                    {
                        LogManager.GetInstance().GoLogMessage("Use Jpeg progressive enabled on renaming panel", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Use Jpeg progressive disabled on renaming panel", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }


        }

        /// <summary>
        /// This method invokes add new watermark helper function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemNewWatermark_Click(object sender, EventArgs e)
        {
            try
            {
                // Disable and enable button
                toolStripMenuItemNewWatermark.Enabled = false;
                toolStripMenuItemEditWatermark.Enabled = false;

                // Invoke button add watermark click event
                _oSlideForm.buttonAddWaterMark_Click(sender, e);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// This method opens editor for edit watermark selected by user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemEditWatermark_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a saved watermark selection the click does nothing and both items stay
                // enabled.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.SelectedWatermarkCollection))
                {
                    // Disable and enable button
                    toolStripMenuItemNewWatermark.Enabled = false;
                    toolStripMenuItemEditWatermark.Enabled = false;

                    _oSlideForm.EditWaterMarkFromMenu();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// This method save watermark from context menu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemSaveWatermark_Click(object sender, EventArgs e)
        {
            try
            {
                //save new watermark
                frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>(); //If closed then it will return null
                if (editor != null)
                {
                    //Save input i.e. save
                    editor.btnSave_Click(sender, e);

                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Unused menu handler 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemBrowseMedia_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method closes editor form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only the first editor found is handled. Breaking right after OnEditorClosing
                    // stops the enumeration of OpenForms, which changes if the editor closes
                    // during the call.
                    if (form.GetType() == typeof(frmNewWatermarkEditor))
                    {
                        //close new watermark editor
                        frmNewWatermarkEditor editor = GetForm<frmNewWatermarkEditor>(); //if never opened, it will return null
                        if (editor == null)
                        {
                            break;
                        }

                        editor.OnEditorClosing();

                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }



        /// <summary>
        /// This method opens backup folder this allows editor
        /// to get all recently processed file in list to start processing 
        /// again from previously processed files 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemShowBackFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Invoke button click event
                buttonShowBackupFiles_Click(sender, e);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// This method exports the selected watermarks, if any 
        /// watermark is selected 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemExportWatermark_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(Properties.Settings.Default.SelectedWatermarkCollection))
                {
                    //Inject export functionality
                    _oSlideForm.contextMenuWaterMarkManagerExportFile_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }

        /// <summary>
        /// This method imports a watermark from the main menu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemImportWatermark_Click(object sender, EventArgs e)
        {
            //Inject import functionality
            try
            {
                _oSlideForm.contextMenuWaterMarkManagerImport_Click(sender, e);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// This method lets the user choose the input folder from the main menu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemInputFolder_Click(object sender, EventArgs e)
        {
            // Invoke input folder instead of browsing for input folder box 
            try
            {
                GetInputImageFolder();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// This method lets the user choose the output folder from the main menu 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemOutputFolder_Click(object sender, EventArgs e)
        {
            // Invoke output folder instead of browsing for input folder box 
            try
            {
                FolderBrowserDialog outputFolder = new FolderBrowserDialog();
                if (outputFolder.ShowDialog() == DialogResult.OK)
                {
                    string[] fileList = { outputFolder.SelectedPath };
                    if (!(fileList == null))
                    {
                        // Only a path that is still a directory is loaded.
                        if (IsDirectory(fileList[0]))
                        {
                            // Helper function to load output folder 
                            LoadOutPutFolders(@fileList[0]);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }
        #endregion
        #endregion
    }
}
