/*
 * Event handlers and helpers for the main form's slide-show preview, IPTC/XMP metadata grid,
 * output status line and thumbnail options. Preview navigation moves the IsPreviwerImage flag
 * through _sourceImageFilesList and keeps the 1-based labelPreviewedImageIndex text in step with
 * it. It reloads the image through utilUtilites, whose sourceImage also feeds the shared
 * globalDefines.imageBrush, and then pushes the new image to any open image-info, output-preview
 * and metadata-viewer windows; GetSelectedSourceImageFilePath reads the same flag back. The
 * metadata handlers share metadataSourceFileFullyQualifiedPath: import sets it, a later category
 * change reloads the grid from it, and per-row check states are then restored from the
 * IPTCCheckBoxAdd settings string. Most option handlers write to Properties.Settings.Default and
 * save before calling UpdateOutputStatusMessage, which reads those settings to set the status text
 * and the Start button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IWatermarkPro.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using iWatermarkProS = IWatermarkPro;
using System.Drawing.Drawing2D;
using System.Text;
using System.Xml.Serialization;
using System.Threading;
using System.IO.Compression;
using AutocompleteMenuNS;
using ImageMagick;
using System.ComponentModel;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        //Slide show Next
		public void pictureBoxNext_Click(object sender, EventArgs e)
        {
            // Advances the preview to the next source image. The label holds a 1-based position,
            // so with "3" of five images the move is allowed (3 < 5), while at "5" of five nothing
            // happens and the slide show stops at the last image instead of wrapping.
            if (_sourceImageFilesList.Count > 0)
            {
                int currentPreviewImgNumber = int.Parse(labelPreviewedImageIndex.Text);
                if (currentPreviewImgNumber < _sourceImageFilesList.Count)
                {
                    try
                    {
                        // Convert the 1-based label to the 0-based index of the current image to
                        // clear its flag, then step once to the next: label "3" clears index 2,
                        // flags index 3, and the label then shows 4. A flagged item must stay in
                        // the list, since GetSelectedSourceImageFilePath and the FindIndex calls
                        // below look it up.
                        --currentPreviewImgNumber;
                        _sourceImageFilesList[currentPreviewImgNumber].IsPreviwerImage = false;
                        ++currentPreviewImgNumber;
                        _sourceImageFilesList[currentPreviewImgNumber].IsPreviwerImage = true;

                        // Both labels show the new 1-based position; the count label joins it to
                        // the list size with the localized "of" text, giving for example 4, "of",
                        // 5.
                        labelPreviewedImageIndex.Text = (currentPreviewImgNumber + 1).ToString();
                        labelImageCount.Text = (currentPreviewImgNumber + 1).ToString() + gResx.GetString("of", System.Threading.Thread.CurrentThread.CurrentCulture) + _sourceImageFilesList.Count.ToString();

                        // Clearing the picture box before loading means a failed load leaves it
                        // empty; the catch below does the same.
                        pictureBoxSlideShow.Image = null;
                        Cursor.Current = Cursors.WaitCursor;

                        // loadImage fills utilUtilites.sourceImage, which the next two steps read;
                        // the brush is rebuilt after the load so globalDefines.imageBrush wraps
                        // the newly loaded image rather than the previous one.
                        utilUtilites.loadImage(_sourceImageFilesList[currentPreviewImgNumber].ImageFullyQualifiedPath);

                        globalDefines.imageBrush = new TextureBrush(utilUtilites.sourceImage, WrapMode.Clamp);

                        // The displayed copy gets the colour profile handling chosen by the two
                        // profile settings, then is scaled to the picture box size keeping its
                        // aspect ratio.
                        Image colorProfileCheckedImage = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);
                        colorProfileCheckedImage = utilUtilites.ResizeImageBasedOnAspectRatio(colorProfileCheckedImage, pictureBoxSlideShow.Size);

                        pictureBoxSlideShow.Image = colorProfileCheckedImage;
                        Cursor.Current = Cursors.Default;

                        // Refreshes the slide form's watermark parameters before the output
                        // preview below reads GetSelectedWatermarksList for the new image.
                        _oSlideForm.InitializeSelectedWatermarksParameters();

                        // this happens if IPTCXMP form is open
                        if (IsFrmImageInfoVisible && _sourceImageFilesList.Count > 0)
                        {
                            // The info window receives the 0-based index of the image just
                            // flagged.
                            _frmImageInfo.MainFormNextClick(currentPreviewImgNumber, _sourceImageFilesList[currentPreviewImgNumber]);
                        }

                        // The output preview gets the current image, the selected watermarks and a
                        // 1-based title position, so index 3 shows as 4.
                        if (frmOutpurPreview.IsVisible() && _sourceImageFilesList.Count > 0)
                        {
                            frmOutpurPreview.GetInstance().LoadImageAndWatermarkItems(GetCurrentlyPreviewImage(), _oSlideForm.GetSelectedWatermarksList());
                            frmOutpurPreview.GetInstance().frmOutputPreviewTitleUpdate(currentPreviewImgNumber + 1, _sourceImageFilesList.Count);
                        }

                        if (frmmetadataviewer != null)
                        {
                            if (frmmetadataviewer.Visible == true)
                            {
                                #region metadata viewer next element
                                // The viewer position is recomputed from the flag rather than from
                                // currentPreviewImgNumber; FindIndex gives the 0-based index just
                                // flagged and it is shown 1-based.
                                var index = _sourceImageFilesList.FindIndex(srcImage => srcImage.IsPreviwerImage == true);
                                frmmetadataviewer.PreviewImage(GetSelectedSourceImageFilePath(), index + 1, _sourceImageFilesList.Count());
                                frmmetadataviewer.DiaplayMetadataofImage(GetSelectedSourceImageFilePath());
                                frmmetadataviewer.updateCtrlsLocation();
                                #endregion
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure during the move or load leaves an empty preview; flags and
                        // labels already changed in the try keep their new values.
                        pictureBoxSlideShow.Image = null;
                    }
                }
            }
        }

        /// <summary>
        /// Steps the preview back one image with the same flow as pictureBoxNext_Click, wrapped in
        /// an outer try that logs failures.
        /// </summary>
        public void pictureBoxPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // A label that is not an integer throws here and is logged by the outer catch.
                int currentPreviewImgNumber = int.Parse(labelPreviewedImageIndex.Text);

                // The label is 1-based, so at "1" the first image is shown and going back is
                // refused; from "3" the move is allowed.
                if (currentPreviewImgNumber > 1 && _sourceImageFilesList.Count > 0)
                {
                    try
                    {
                        // Two decrements: label "3" clears index 2, the current image, flags index
                        // 1, the previous one, and the label then shows 2.
                        --currentPreviewImgNumber;
                        _sourceImageFilesList[currentPreviewImgNumber].IsPreviwerImage = false;
                        --currentPreviewImgNumber;
                        _sourceImageFilesList[currentPreviewImgNumber].IsPreviwerImage = true;

                        labelPreviewedImageIndex.Text = (currentPreviewImgNumber + 1).ToString();
                        labelImageCount.Text = (currentPreviewImgNumber + 1).ToString() + gResx.GetString("of", System.Threading.Thread.CurrentThread.CurrentCulture) + _sourceImageFilesList.Count.ToString();

                        pictureBoxSlideShow.Image = null;
                        Cursor.Current = Cursors.WaitCursor;

                        utilUtilites.loadImage(_sourceImageFilesList[currentPreviewImgNumber].ImageFullyQualifiedPath);

                        globalDefines.imageBrush = new TextureBrush(utilUtilites.sourceImage, WrapMode.Clamp);

                        Image colorProfileCheckedImage = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);
                        colorProfileCheckedImage = utilUtilites.ResizeImageBasedOnAspectRatio(colorProfileCheckedImage, pictureBoxSlideShow.Size);

                        pictureBoxSlideShow.Image = colorProfileCheckedImage;
                        Cursor.Current = Cursors.Default;

                        _oSlideForm.InitializeSelectedWatermarksParameters();


                        if (IsFrmImageInfoVisible && _sourceImageFilesList.Count > 0)
                        {
                            // The info window receives the 0-based index of the image just
                            // flagged.
                            _frmImageInfo.MainFormPreviousClick(currentPreviewImgNumber, _sourceImageFilesList[currentPreviewImgNumber]);
                        }
                        if (frmOutpurPreview.IsVisible() && _sourceImageFilesList.Count > 0)
                        {
                            frmOutpurPreview.GetInstance().LoadImageAndWatermarkItems(GetCurrentlyPreviewImage(), _oSlideForm.GetSelectedWatermarksList());
                            frmOutpurPreview.GetInstance().frmOutputPreviewTitleUpdate(currentPreviewImgNumber + 1, _sourceImageFilesList.Count);
                        }

                        if (frmmetadataviewer != null)
                        {
                            if (frmmetadataviewer.Visible == true)
                            {
                                #region metadata viewer previous element
                                var index = _sourceImageFilesList.FindIndex(srcImage => srcImage.IsPreviwerImage == true);
                                frmmetadataviewer.PreviewImage(GetSelectedSourceImageFilePath(), index + 1, _sourceImageFilesList.Count());
                                frmmetadataviewer.DiaplayMetadataofImage(GetSelectedSourceImageFilePath());
                                frmmetadataviewer.updateCtrlsLocation();
                                #endregion
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // As in the next handler, a failure leaves the preview empty while flags
                        // and labels have already moved.
                        pictureBoxSlideShow.Image = null;
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

		/// <summary>
		/// Mirrors the enable-metadata checkbox into the saved setting and into
		/// checkBoxAddIPTCandXMPMetadataInformation, and makes the IPTC grid editable only while it
		/// is checked.
		/// </summary>
		private void checkBoxAddEnabledIPTCnXMP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.checkBoxAddIPTCandXMPMetadataInformation = checkBoxAddEnabledIPTCnXMP.Checked;
                // Assigning Checked raises that checkbox's CheckedChanged only when its value
                // actually changes.
                checkBoxAddIPTCandXMPMetadataInformation.Checked = checkBoxAddEnabledIPTCnXMP.Checked;

                if (checkBoxAddEnabledIPTCnXMP.Checked)
                {
                    dataGridViewIPTCInformation.ReadOnly = false;
                    // The disabled state is shown by greyed text as well as read-only, so the grid
                    // stays visible but cannot be edited.
                    dataGridViewIPTCInformation.ForeColor = Color.Black;

                }
                else
                {
                    dataGridViewIPTCInformation.ReadOnly = true;
                    dataGridViewIPTCInformation.ForeColor = Color.LightGray;
                }
                Properties.Settings.Default.Save();
                // Logging happens only while the IPTC logging setting is on, and it reports the
                // setting just saved rather than reading the control.
                if (Properties.Settings.Default.checkBoxIPTC)
                {
                    if (Properties.Settings.Default.checkBoxAddIPTCandXMPMetadataInformation)
                    {
                        LogManager.GetInstance().GoLogMessage("Add IPTC/EXIF metadata enabled, grid view is set to read/write data", 3);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Add IPTC/EXIF metadata disabled, grid view is set to readonly data", 3);
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void linkLabelRemoveSelectedInputFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates to ClearInputFilesListAndUpdateUIEx; any failure is logged, not shown
                // to the user.
                ClearInputFilesListAndUpdateUIEx();

            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Sets the status text and Start button from the saved input and output settings; the
        /// three branches are tested in order and the first match wins. When none matches, for
        /// example input set, output path empty, a non-default output choice and _outputFolder
        /// empty, the earlier message and button state stay as they were.
        /// </summary>
        public void UpdateOutputStatusMessage()
        {
            if (Properties.Settings.Default.inputFilesFoldersCollection == string.Empty && Properties.Settings.Default.outputFolderPath != string.Empty)
            {
                // input is empty but there is a output folder
                textBoxInputMessages.Text = gResx.GetString("NoInputAdjustFilter", System.Threading.Thread.CurrentThread.CurrentCulture);
                buttonStartProcessing.Enabled = false;
            }
            else if (Properties.Settings.Default.inputFilesFoldersCollection != string.Empty && Properties.Settings.Default.outputFolderPath == string.Empty && comboBoxOutputToFolders.SelectedIndex == 0)
            {
                // input is not empty, so there must be value in output

                // output folder is not yet selected
                // but if selection other than Default then no issue 
                textBoxInputMessages.Text = gResx.GetString("OutputFolderNotSet", System.Threading.Thread.CurrentThread.CurrentCulture);
                buttonStartProcessing.Enabled = false;
            }
            else if (Properties.Settings.Default.inputFilesFoldersCollection != string.Empty)
            {
                // Either the saved output path or the _outputFolder field counts as an output;
                // with one set, the Start button follows whether any source images are listed, so
                // 12 files give the ready text with "(12)".
                if (Properties.Settings.Default.outputFolderPath != string.Empty || _outputFolder != string.Empty)
                {
                    if (_sourceImageFilesList.Count > 0)
                    {
                        textBoxInputMessages.Text = gResx.GetString("ReadyProcess", System.Threading.Thread.CurrentThread.CurrentCulture) + " (" + _sourceImageFilesList.Count + ") " + gResx.GetString("Files", System.Threading.Thread.CurrentThread.CurrentCulture);
                        buttonStartProcessing.Enabled = true;
                    }
                    else
                    {
                        textBoxInputMessages.Text = gResx.GetString("NoInputAdjustFilter", System.Threading.Thread.CurrentThread.CurrentCulture);
                        buttonStartProcessing.Enabled = false;
                    }
                }
            }

            // Runs after the branches, so a folder missing on disk is reported whichever message
            // was set above.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.outputFolderPath) && Directory.Exists(Properties.Settings.Default.outputFolderPath) == false)
            {
                // it means selected folder is moved or removed physically
                OutputDirectoryRemovedMessage();
            }

            // The thumbnail folder is checked only when thumbnails go to a separate folder; an
            // empty path and a missing folder are handled the same way.
            if (Properties.Settings.Default.checkBoxCreateThumbnails && Properties.Settings.Default.checkBoxSeparateFolder)
            {
                if (string.IsNullOrEmpty(Properties.Settings.Default.ThumbnailFolderPath) || Directory.Exists(Properties.Settings.Default.ThumbnailFolderPath) == false)
                {
                    ThumbnailDirectoryRemovedMessage();
                }
            }

            // Matched by the combo's display text. This block runs last, so for that output choice
            // it overrides the message and button state set above: processing is enabled only with
            // input, the watermark-images setting on and an album name in the label.
            if (comboBoxOutputToFolders.Text == "Seldetra")
            {
                if (Properties.Settings.Default.inputFilesFoldersCollection != string.Empty && Properties.Settings.Default.checkBoxWatermarkImageswith == true && LabelSeldetraSelectedAlbum.Text != string.Empty)
                {
                    textBoxInputMessages.Text = "Output Seldetra Album is " + LabelSeldetraSelectedAlbum.Text;
                    buttonStartProcessing.Enabled = true;
                }
                else
                {
                    textBoxInputMessages.Text = "Seldetra Album Not Selected Yet!";
                    buttonStartProcessing.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Opens Explorer on the folder holding the currently previewed source image; nothing
        /// happens when no image is previewed.
        /// </summary>
        private void linkLabelInputViewinWindowsExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetSelectedSourceImageFilePath() != null && GetSelectedSourceImageFilePath() != string.Empty)
                {
                    string currentSelectedPath = GetSelectedSourceImageFilePath();
                    // The DragDropImageInfo is built only to read its ImageFolder, taken from the
                    // directory part of the path.
                    DragDropImageInfo currentSelectedImage = new DragDropImageInfo(Path.GetDirectoryName(currentSelectedPath), currentSelectedPath);
                    OpenExplorer.OpenWindowsExplorer(currentSelectedImage.ImageFolder);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error on linkLabel in Input Image to open explorer.exe. Error details: " + ex.Message, 8);
            }
        }

        /// <summary>
        /// Opens a fresh metadata viewer for the previewed image, only while the image-info form is
        /// hidden and images exist; the viewer gets the 1-based position from the flag, so a flag
        /// on index 0 gives 1 of Count.
        /// </summary>
        private void linkLabelViewInputFileInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsFrmImageInfoVisible == false && _sourceImageFilesList.Count > 0)
                {
                    var index = _sourceImageFilesList.FindIndex(srcImage => srcImage.IsPreviwerImage == true);
                    // Replacing the reference means the next and previous handlers update only
                    // this newest viewer.
                    if(frmmetadataviewer != null)
                        frmmetadataviewer = null;
                    frmmetadataviewer = new Forms.frmMetadataViewer(this, index + 1, _sourceImageFilesList.Count, GetSelectedSourceImageFilePath());
                    frmmetadataviewer.Show();

                    // Runs button1's Click handler programmatically right after Show, as if the
                    // user had clicked it.
                    frmmetadataviewer.button1.PerformClick();

                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }
		
        /// <summary>
        /// Returns the path of the first image whose IsPreviwerImage flag is set, or null for an
        /// empty list; it relies on the navigation handlers and SetDefaultSourceImageFilePath
        /// keeping a flagged item in the list.
        /// </summary>
        public string GetSelectedSourceImageFilePath()
        {
            if (_sourceImageFilesList.Count > 0)
            {
                var foundSourceImage = _sourceImageFilesList.Where(srImage => srImage.IsPreviwerImage == true).FirstOrDefault();
                return foundSourceImage.ImageFullyQualifiedPath; 
            }

            return null;
        }

        /// <summary>
        /// Adds an entry already flagged as the previewed image, with its folder taken from the
        /// path. Flags on existing entries are left alone, and GetSelectedSourceImageFilePath
        /// returns the first flagged one.
        /// </summary>
        public void SetDefaultSourceImageFilePath(string filePath)
        {
            DragDropImageInfo currentSelectedImage = new DragDropImageInfo(Path.GetDirectoryName(filePath), filePath);
            currentSelectedImage.IsPreviwerImage = true;
            _sourceImageFilesList.Add(currentSelectedImage);
        }

        /// <summary>
        /// Saves the chosen category, reloads the grid from metadataSourceFileFullyQualifiedPath
        /// and restores each row's Add checkbox. The lower-cased extension picks the source:
        /// exactly .jpg or .tif reads image metadata, .xml or .iwmkMetaSet imports a template, and
        /// anything else, including no source yet, loads the blank category rows.
        /// </summary>
        private void comboBoxIPTCXMPMetadataCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Properties.Settings.Default.IPTCXMPMetadataCategory = comboBoxIPTCXMPMetadataCategory.SelectedItem.ToString();
                Properties.Settings.Default.Save();

                // A .jpg or .tif path that fails IsValidFile loads nothing, so the grid keeps its
                // previous rows.
                if (metadataSourceFileFullyQualifiedPath != null && (Path.GetExtension(metadataSourceFileFullyQualifiedPath).ToLower().Equals(".jpg") || Path.GetExtension(metadataSourceFileFullyQualifiedPath).ToLower().Equals(".tif")))
                {
                    if (utilFileIOAndImage.IsValidFile(metadataSourceFileFullyQualifiedPath))
                    {
                        IWKMetadataImportExport.Instance.populateImageInformation(metadataSourceFileFullyQualifiedPath, comboBoxIPTCXMPMetadataCategory, dataGridViewIPTCInformation);
                        if (Properties.Settings.Default.checkBoxIPTC)
                        {
                            LogManager.GetInstance().GoLogMessage("IPTC/EXIF information loaded for image: " + metadataSourceFileFullyQualifiedPath, 3);
                        }
                    }
                }
                else if (File.Exists(metadataSourceFileFullyQualifiedPath) && (Path.GetExtension(metadataSourceFileFullyQualifiedPath).ToLower().Equals(".xml") || Path.GetExtension(metadataSourceFileFullyQualifiedPath).ToLower().Equals(".iwmkMetaSet".ToLower())))
                {
                    IWKMetadataImportExport.Instance.ImportMetadataFromXML(metadataSourceFileFullyQualifiedPath, comboBoxIPTCXMPMetadataCategory, dataGridViewIPTCInformation);
                    if (Properties.Settings.Default.checkBoxIPTC)
                    {
                        LogManager.GetInstance().GoLogMessage("IPTC/EXIF information loaded for iwmkMetaSet file: " + metadataSourceFileFullyQualifiedPath, 3);
                    }
                }
                else
                {
                    populateOnlyClassInformation();
                    if (Properties.Settings.Default.checkBoxIPTC)
                    {
                        LogManager.GetInstance().GoLogMessage("IPTC/EXIF information default values loaded", 3);
                    }
                }

                // set default checkbox values here
                string settingsCheckBoxDataGridAdd = Properties.Settings.Default.IPTCCheckBoxAdd;

                // IPTCCheckBoxAdd holds one character per grid row, with 'y' meaning checked;
                // "yyn" checks rows 0 and 1 and clears row 2. The string must be at least as long
                // as the row count, otherwise indexing throws and the catch below ends the loop.
                for (int i = 0; i < dataGridViewIPTCInformation.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell dataGridchkboxAdd = new DataGridViewCheckBoxCell();
                    // Column 0 is the Add checkbox column; the cast fails if that cell is of
                    // another type.
                    dataGridchkboxAdd = (DataGridViewCheckBoxCell)dataGridViewIPTCInformation.Rows[i].Cells[0];

                    if (dataGridchkboxAdd.Value == null)
                    {
                        dataGridchkboxAdd.Value = false;
                    }

                    if (settingsCheckBoxDataGridAdd[i] == 'y')
                        dataGridchkboxAdd.Value = true;
                    else
                        dataGridchkboxAdd.Value = false;
                }
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                // The bare catch only restores the cursor, so an error never leaves the wait
                // cursor showing; nothing is logged.
                Cursor.Current = Cursors.Default;
            
            }
        }

        /// <summary>
        /// Binds the grid to blank rows for the selected category, taken as a prefix of the full
        /// container list: Basic uses the first 15 entries, Professional 26 and Corporate 39, so
        /// each tier extends the one before. An unmatched category binds an empty list, and
        /// GetRange throws if the list holds fewer entries than requested.
        /// </summary>
        public void populateOnlyClassInformation()
        {
            IPTCImportExportInformationContainer ipctinformationcontainer = new IPTCImportExportInformationContainer();
            List<iWatermarkProS.IPTCXMLImportExportInformation> IPTCxmlImpExpInfo = ipctinformationcontainer.IPTCxmlImpExpInfo;

            List<iWatermarkProS.IPTCXMLImportExportInformation> sampleExportInformationSubset = new List<IPTCXMLImportExportInformation>();

            if (comboBoxIPTCXMPMetadataCategory.SelectedItem.ToString() == Properties.Resources.IPTCBasic)
            {
                sampleExportInformationSubset = IPTCxmlImpExpInfo.GetRange(0, 15);
            }
            else if (comboBoxIPTCXMPMetadataCategory.SelectedItem.ToString() == Properties.Resources.IPTCProfessional)
            {
                sampleExportInformationSubset = IPTCxmlImpExpInfo.GetRange(0, 26);
            }
            else if (comboBoxIPTCXMPMetadataCategory.SelectedItem.ToString() == Properties.Resources.IPTCCorporate)
            {
                sampleExportInformationSubset = IPTCxmlImpExpInfo.GetRange(0, 39);
            }

            dataGridViewIPTCInformation.DataSource = sampleExportInformationSubset;
            dataGridViewIPTCInformation.Refresh();
        }

        /// <summary>
        /// Writes the grid's value column to a metadata set file chosen by the user, remembering
        /// the dialog's filter index and folder in settings for next time.
        /// </summary>
        private void buttonEXIFExport_Click(object sender, EventArgs e)
        {
            {
                try
                {
                    SaveFileDialog imgSaveFileDialog = new SaveFileDialog();
                    imgSaveFileDialog.Title = gResx.GetString("SaveTempFiles", System.Threading.Thread.CurrentThread.CurrentCulture);
                    imgSaveFileDialog.CheckPathExists = true;
                    imgSaveFileDialog.DefaultExt = "xml";
                    imgSaveFileDialog.Filter = "Water Mark Files(*.iwmkMetaSet)|*.iwmkMetaSet";
                    imgSaveFileDialog.FilterIndex = Properties.Settings.Default.EXIFExportDialogLastFileType;
                    imgSaveFileDialog.InitialDirectory = Properties.Settings.Default.EXIFExportDialogLastPath;
                    imgSaveFileDialog.RestoreDirectory = true;
                    if (imgSaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (imgSaveFileDialog.FileName != "")
                        {
                            // The filter index and folder are saved only after a confirmed,
                            // non-empty file name.
                            Properties.Settings.Default.EXIFExportDialogLastFileType = imgSaveFileDialog.FilterIndex;
                            Properties.Settings.Default.EXIFExportDialogLastPath = Path.GetDirectoryName(imgSaveFileDialog.FileName);
                            Properties.Settings.Default.Save();

                            // get the file full path
                            string exportXMLFilePath = Path.GetFullPath(imgSaveFileDialog.FileName);

                            if (Properties.Settings.Default.checkBoxIPTC)
                            {
                                LogManager.GetInstance().GoLogMessage("Start exporting IPTC/EXIF metadata information to file: " + exportXMLFilePath, 3);
                            }

                            // 39 is total row count
                            string[] iptcDataRowValues = new string[39];
                            // The array is sized for the 39-row Corporate list, so a smaller
                            // category leaves the tail null: Basic fills indices 0 to 14 and 15 to
                            // 38 stay null. A grid with more than 39 rows would throw here and be
                            // logged by the catch.
                            for (int iRowCounter = 0; iRowCounter < dataGridViewIPTCInformation.Rows.Count; iRowCounter++)
                            {
                                // Reads the value column through its index field; an empty cell is
                                // exported as an empty string rather than null.
                                object currentCellValueOFNameColumn = dataGridViewIPTCInformation[dataGridViewIPTCColumnName_Value, iRowCounter].Value;
                                if (currentCellValueOFNameColumn != null)
                                {
                                    iptcDataRowValues[iRowCounter] = currentCellValueOFNameColumn.ToString();
                                }
                                else
                                {
                                    iptcDataRowValues[iRowCounter] = string.Empty;
                                }
                            }

                            // exportToXML receives the file name as returned by the dialog and the
                            // category text, the same text populateOnlyClassInformation compares
                            // against.
                            IWKMetadataImportExport.Instance.exportToXML(imgSaveFileDialog.FileName, comboBoxIPTCXMPMetadataCategory.SelectedItem.ToString(), iptcDataRowValues);

                            if (Properties.Settings.Default.checkBoxIPTC)
                            {
                                LogManager.GetInstance().GoLogMessage("Successfully exported IPTC/EXIF metadata information to file: " + exportXMLFilePath, 3);
                            }
                        }
                    }
                    else
                    {
                        if (Properties.Settings.Default.checkBoxIPTC)
                        {
                            LogManager.GetInstance().GoLogMessage("Cancelled exporting IPTC/EXIF metadata information to file", 3);
                        }
                    }
                }
                catch(Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
                }
            }
        }

        /// <summary>
        /// Imports metadata from a user-chosen file into the grid and keeps its full path in
        /// metadataSourceFileFullyQualifiedPath for later category changes. The grid is then
        /// rebound and its Add checkboxes are restored.
        /// </summary>
        private void buttonEXIFImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // Filter index 1 is "All" and 2 is the metadata set type; the saved index
                // reselects the last choice.
                openFileDialog1.Filter = "All|*.*|Water Mark Files(*.iwmkMetaSet)|*.iwmkMetaSet";
                openFileDialog1.FilterIndex = Properties.Settings.Default.EXIFImportDialogLastFileType;
                openFileDialog1.InitialDirectory = Properties.Settings.Default.EXIFImportDialogLastPath;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.EXIFImportDialogLastFileType = openFileDialog1.FilterIndex;
                    Properties.Settings.Default.EXIFImportDialogLastPath = Path.GetDirectoryName(openFileDialog1.FileName);
                    Properties.Settings.Default.Save();


                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Clearing first means a failing GetFullPath leaves the field empty rather
                        // than still pointing at the previous file.
                        metadataSourceFileFullyQualifiedPath = string.Empty;
                        metadataSourceFileFullyQualifiedPath = Path.GetFullPath(openFileDialog1.FileName);

                        // JPEG and TIFF images are read for their embedded metadata. Any other
                        // file is read as an XML template.
                        string importExtension = Path.GetExtension(metadataSourceFileFullyQualifiedPath).ToLower();
                        // Any extension other than .jpg, .jpeg, .tif or .tiff, including none,
                        // goes to the XML import. An image that fails IsValidFile imports nothing,
                        // but the steps below still run.
                        if (importExtension != ".jpg" && importExtension != ".jpeg" && importExtension != ".tif" && importExtension != ".tiff")
                        {
                            if (Properties.Settings.Default.checkBoxIPTC)
                            {
                                LogManager.GetInstance().GoLogMessage("Start importing IPTC/EXIF metadata information from file: " + metadataSourceFileFullyQualifiedPath, 3);
                            }
                            IWKMetadataImportExport.Instance.ImportMetadataFromXML(metadataSourceFileFullyQualifiedPath, comboBoxIPTCXMPMetadataCategory, dataGridViewIPTCInformation);
                        }
                        else if (utilFileIOAndImage.IsValidFile(metadataSourceFileFullyQualifiedPath))
                        {
                            if (Properties.Settings.Default.checkBoxIPTC)
                            {
                                LogManager.GetInstance().GoLogMessage("Start importing IPTC/EXIF metadata information from file: " + metadataSourceFileFullyQualifiedPath, 3);
                            }
                            IWKMetadataImportExport.Instance.populateImageInformation(metadataSourceFileFullyQualifiedPath, comboBoxIPTCXMPMetadataCategory, dataGridViewIPTCInformation);
                            if (Properties.Settings.Default.checkBoxIPTC)
                            {
                                LogManager.GetInstance().GoLogMessage("Successfully imported IPTC/EXIF metadata information from file: " + metadataSourceFileFullyQualifiedPath, 3);
                            }
                        }

                        // Runs before the rebind, while the grid still shows the imported values.
                        SaveSettingsOfAllCurrentIPTCGridCellValues();

                        ipctinformationcontainer = new IPTCImportExportInformationContainer();

                        // The fresh container's list is bound in full, whatever category is
                        // selected in the combo.
                        dataGridViewIPTCInformation.DataSource = ipctinformationcontainer.IPTCxmlImpExpInfo;               
                        dataGridViewIPTCInformation.Refresh();

                        // set default checkbox values here
                        string settingsCheckBoxDataGridAdd = Properties.Settings.Default.IPTCCheckBoxAdd;

                        // Same per-row restore as in the category handler: character i of
                        // IPTCCheckBoxAdd, with 'y' meaning checked.
                        for (int i = 0; i < dataGridViewIPTCInformation.Rows.Count; i++)
                        {
                            DataGridViewCheckBoxCell dataGridchkboxAdd = new DataGridViewCheckBoxCell();
                            dataGridchkboxAdd = (DataGridViewCheckBoxCell)dataGridViewIPTCInformation.Rows[i].Cells[0];

                            if (dataGridchkboxAdd.Value == null)
                            {
                                dataGridchkboxAdd.Value = false;
                            }

                            if (settingsCheckBoxDataGridAdd[i] == 'y')
                            {
                                dataGridchkboxAdd.Value = true;
                                dataGridViewIPTCInformation.Rows[i].Cells[0].Value = true;
                            }
                            else
                            {
                                dataGridchkboxAdd.Value = false;
                                dataGridViewIPTCInformation.Rows[i].Cells[0].Value = false;
                            }
                        }

                        Cursor.Current = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading or rebinding is logged with the file path and
                        // shown to the user as invalid metadata; the cursor is restored first.
                        Cursor.Current = Cursors.Default;
                        LogManager.GetInstance().GoLogMessage("The File does not contain valid metadata information '" + metadataSourceFileFullyQualifiedPath + "'. Error details: " + ex.Message, 3);
                        MessageBox.Show(gResx.GetString("InvalidMetadata", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK);
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }
        
		/// <summary>
		/// Stores the chosen folder in _thumbnailFolder only; nothing is written to settings or
		/// refreshed here.
		/// </summary>
		private void labelChoose_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        _thumbnailFolder = folderBrowserDialog.SelectedPath;
                    }
                    catch (Exception)
                    { }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }
        
		/// <summary>
		/// Accepts a dropped folder as the thumbnail folder; a dropped file is rejected with a
		/// message.
		/// </summary>
		private void groupBoxFolderWell_DragDrop(object sender, DragEventArgs e)
        {
            try 
            {
                Array draggedObject = ((Array)e.Data.GetData(DataFormats.FileDrop));

                string filePathTemp = null;
                // The message about several items does not stop the handler; the first dropped
                // path is still used below.
                if (draggedObject.Length > 1)
                {
                    MessageBox.Show(gResx.GetString("OneFolderDrop", System.Threading.Thread.CurrentThread.CurrentCulture),globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                filePathTemp = draggedObject.GetValue(0).ToString();

                // GetAttributes throws for a path that does not exist, and the outer catch logs
                // it.
                FileAttributes attr = File.GetAttributes(filePathTemp);

                if (attr.HasFlag(FileAttributes.Directory))
                {
                    _thumbnailFolder = filePathTemp;
                }
                else
                {
                    MessageBox.Show(gResx.GetString("OneFolderDrop", System.Threading.Thread.CurrentThread.CurrentCulture),globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Folderwell drop error. Error details: " + ex.Message, 9);
            }
        }
        
		private void groupBoxFolderWell_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Any file drop is accepted at this stage; whether it is a single folder is
                // checked in the DragDrop handler.
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Saves the separate-folder choice before UpdateOutputStatusMessage, because that method
        /// checks the thumbnail folder only while the saved checkBoxCreateThumbnails and
        /// checkBoxSeparateFolder settings are both on.
        /// </summary>
        private void checkBoxSeparateFolder_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.checkBoxSeparateFolder = checkBoxSeparateFolder.Checked;
                Properties.Settings.Default.Save();

                EnableDisableSeparateFolder(checkBoxSeparateFolder.Checked);
                UpdateOutputStatusMessage();
                // Logging is gated by the general logging setting.
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.checkBoxSeparateFolder)
                    {
                        LogManager.GetInstance().GoLogMessage("Create thumbnails in seperate folder", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Create thumnails in image output folder", 9);
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Enables or disables together the three controls used for the separate thumbnail folder.
        /// </summary>
        private void EnableDisableSeparateFolder(bool IsEnabled)
        {
            picUpDown.Enabled = IsEnabled;
            pictureBox2.Enabled = IsEnabled;
            PictureboxOutputExplorerThumbnailFolderClear.Enabled = IsEnabled;
        }

        /// <summary>
        /// Copies the saved thumbnail options into the controls; the extension box keeps its
        /// current text when the saved value is empty.
        /// </summary>
        private void LoadThumbnailDefaults()
        {
            if (string.IsNullOrEmpty(Properties.Settings.Default.textBoxThumbnailExtension) == false)
            {
                textBoxThumbnailExtension.Text = Properties.Settings.Default.textBoxThumbnailExtension;
            }

            textBoxThumbnailWidth.Text = Properties.Settings.Default.textBoxThumbnailWidth.ToString();
            textBoxThumbnailHeight.Text = Properties.Settings.Default.textBoxThumbnailHeight.ToString();


            // Assigning TrackBar.Value throws ArgumentOutOfRangeException if the saved quality
            // lies outside the slider's Minimum and Maximum.
            trackBarThumbnailQuality.Value = Properties.Settings.Default.trackBarThumbnailQuality;
            labelThumbnailQualityPercentage.Text = trackBarThumbnailQuality.Value.ToString();

            if (string.IsNullOrEmpty(Properties.Settings.Default.comboBoxThumbnailFormat) == false)
            {
                // Only when a format is saved: the quality slider is enabled for the format at
                // index 0 and disabled for every other index.
                comboBoxThumbnailFormat.SelectedIndex = utilFileIOAndImage.comboBoxThumnailFormat_SelectedItemIndex();
                if (comboBoxThumbnailFormat.SelectedIndex == 0)
                {
                    trackBarThumbnailQuality.Enabled = true;
                }
                else
                {
                    trackBarThumbnailQuality.Enabled = false;
                }
            }
        }

        private void EnableThumnailQuality(bool isEnabled)
        {
            trackBarThumbnailQuality.Enabled = isEnabled;
        }


        /// <summary>
        /// Enables or disables all thumbnail inputs at once; enabling turns the quality slider on
        /// whatever format is selected, unlike LoadThumbnailDefaults.
        /// </summary>
        private void EnableDisableThumbnailControls(bool IsEnabled)
        {
            textBoxThumbnailExtension.Enabled = IsEnabled;
            textBoxThumbnailWidth.Enabled = IsEnabled;
            textBoxThumbnailHeight.Enabled = IsEnabled;
            comboBoxThumbnailFormat.Enabled = IsEnabled;

            trackBarThumbnailQuality.Enabled = IsEnabled;
        }

		/// <summary>
		/// Saves the thumbnail switch first so UpdateOutputStatusMessage reads the new value, then
		/// updates the controls and summary label and logs under the general logging setting.
		/// </summary>
		private void checkBoxCreateThumbnails_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.checkBoxCreateThumbnails = checkBoxCreateThumbnails.Checked;
                Properties.Settings.Default.Save();

                EnableDisableThumbnailControls(checkBoxCreateThumbnails.Checked);
                UpdateOutputStatusMessage();
                InitializeSettingSummaryLabel();
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.checkBoxCreateThumbnails)
                    {
                        LogManager.GetInstance().GoLogMessage("Thumbnail creation is enabled on thumnail panel", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Thumbnail creation is disabled on thumnail panel", 9);
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

    }
}
