/*
 * Loads dropped or remembered input files and folders into the shared source image list, refreshes
 * the preview and the dependent windows, starts batch processing, and builds output and thumbnail
 * file names. LoadInputFilesFolders calls LoadInputFilesFoldersImpl, which merges new paths into a
 * saved pipe-separated setting, walks every location through LoadInputFolder and LoadInputFile
 * into an unfiltered list, and then applies the optional filters to fill _sourceImageFilesList.
 * The labels, the preview picture and the metadata viewer then read that list and its
 * IsPreviwerImage flag. buttonStartProcessing_Click checks the output settings, guards the run
 * with processingInProgress and afterwards puts back the preview state held in utilUtilites.
 * makeOutputFileName and the thumbnail helpers produce the names written during a run, and most
 * menu handlers forward to toolbar handlers and log any exception instead of letting it reach the
 * form.
 */
using ImageMagick;
using IWatermarkPro.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Management;


namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        /// <summary>
        /// Rebuilds the input list from the saved locations plus filesFolders, then brings the
        /// labels, the preview, the status texts and any open helper windows in line with the new
        /// list. It returns the number of images that passed filtering, which is the same value
        /// shown in the status text.
        /// </summary>
        int LoadInputFilesFolders(string[] filesFolders)
        {
            int fileCount = 0;
            int folderCount = 0;

            // fileCount comes back as the number of supported, de-duplicated files before
            // filtering, and Count as the number kept after filtering.
            int Count = LoadInputFilesFoldersImpl(filesFolders, out fileCount, out folderCount);

            // With nothing left to show, the counters are set to zero and the shared source and
            // preview images fall back to the sample image, so later preview code still has an
            // image to draw.
            if (_sourceImageFilesList.Count == 0)
            {
                labelPreviewedImageIndex.Text = "0";
                labelTotalImageCount.Text = "0";
                // The counter reads as "<index><localized 'of'><total>"; the same format is
                // rebuilt in the non-empty branch.
                labelImageCount.Text = labelPreviewedImageIndex.Text + gResx.GetString("of", System.Threading.Thread.CurrentThread.CurrentCulture) + _sourceImageFilesList.Count.ToString();
                pictureBoxSlideShow.Image = null;
                utilUtilites.sourceImage = utilUtilites.sampleImage;
                utilUtilites.previewImage = utilUtilites.sampleImage;
                utilUtilites.fileExtension = true;
            }
            else
            {
                // The previously shown index is kept when it still fits the new list. For example,
                // if the label held "5" and the list now has 3 images, the index is reset to 1; if
                // it held "2", image 2 stays selected.
                int selectedImageNo = 1;

                if (int.TryParse(labelPreviewedImageIndex.Text, out selectedImageNo))
                {
                    if (selectedImageNo == 0 || selectedImageNo > _sourceImageFilesList.Count)
                    {
                        selectedImageNo = 1;
                    }
                }

                labelPreviewedImageIndex.Text = selectedImageNo.ToString();

                labelTotalImageCount.Text = _sourceImageFilesList.Count.ToString();

                labelImageCount.Text = labelPreviewedImageIndex.Text + gResx.GetString("of", System.Threading.Thread.CurrentThread.CurrentCulture) + _sourceImageFilesList.Count.ToString();

                // The selected entry is looked up by file name only and flagged as the image being
                // previewed; other code finds the current image through this flag, as FindIndex
                // does further down.
                _sourceImageFilesList.Where(srImage => { return srImage.ImageFileNameOnly == _sourceImageFilesList[selectedImageNo - 1].ImageFileNameOnly; }).FirstOrDefault().IsPreviwerImage = true;

                // The wait cursor covers the synchronous load, colour-profile and resize steps,
                // which can take a while on large images.
                Cursor.Current = Cursors.WaitCursor;

                utilUtilites.loadImage(Path.Combine(_sourceImageFilesList[selectedImageNo - 1].ImageFolder, _sourceImageFilesList[selectedImageNo - 1].ImageFileNameOnly));
                // The texture brush is built from the freshly loaded source image, so it has to
                // come after loadImage.
                globalDefines.imageBrush = new System.Drawing.TextureBrush(utilUtilites.sourceImage, System.Drawing.Drawing2D.WrapMode.Clamp);
                // The colour-profile settings are applied to a copy for display, and that copy is
                // scaled to the picture box while its aspect ratio is kept.
                Image image = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Properties.Settings.Default.checkBoxNonDefinedProfile, Properties.Settings.Default.checkBoxDefinedProfile);
                pictureBoxSlideShow.Image = utilUtilites.ResizeImageBasedOnAspectRatio(image, pictureBoxSlideShow.Size);
                Cursor.Current = Cursors.Default;

                if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage(@"Input " + _sourceImageFilesList.Count + " images selected for processing", 9);
                }
            }

            // The status text is put together from the unfiltered file count, an optional 'with
            // filtering on' phrase, and the filtered count.
            string str = fileCount.ToString() + " " + gResx.GetString("mfiles", System.Threading.Thread.CurrentThread.CurrentCulture) + " ";
            if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
            {
                str += gResx.GetString("withFilteringOn", System.Threading.Thread.CurrentThread.CurrentCulture);
            }

            str += Count.ToString() + gResx.GetString("imageProcess", System.Threading.Thread.CurrentThread.CurrentCulture);

            listBoxDragandDropOnItemsSelected(str);

            // The output folders, the filter icon, the settings summary and the output status are
            // refreshed so they describe the new input list.
            if (IWatermarkPro.Properties.Settings.Default.outputFolderPath != null)
            {
                LoadOutPutFolders(IWatermarkPro.Properties.Settings.Default.outputFolderPath);
            }

            FilterIconSetting();

            InitializeSettingSummaryLabel();

            UpdateOutputStatusMessage();

            // An open output preview is regenerated at once so it shows the newly selected input.
            if (frmOutpurPreview.IsVisible())
            {
                outPutPreviewOfStartProcessing();
            }

            if (frmmetadataviewer != null && frmmetadataviewer.Visible)
            {
                // FindIndex gives a zero-based position, and the viewer is sent that position plus
                // one to match the one-based counter in the labels.
                int currentImage = _sourceImageFilesList.FindIndex(srcImage => { return srcImage.IsPreviwerImage; });
                frmmetadataviewer.PreviewImage(GetSelectedSourceImageFilePath(), currentImage + 1, _sourceImageFilesList.Count());
                frmmetadataviewer.DiaplayMetadataofImage(GetSelectedSourceImageFilePath());
                frmmetadataviewer.updateCtrlsLocation();
            }

            if (_oSlideForm != null && _oSlideForm.Visible)
            {
                _oSlideForm.InitializeSelectedWatermarksParameters();
            }

            return Count;
        }

        /// <summary>
        /// Merges the locations already saved in inputFilesFoldersCollection with the newly
        /// supplied ones, saves the merged list, walks every location again, and refills
        /// _sourceImageFilesList from scratch. Because earlier locations are kept in the setting,
        /// each call also reloads what was dropped before.
        /// </summary>
        int LoadInputFilesFoldersImpl(string[] filesFolders, out int fileCount, out int folderCount)
        {
            fileCount = 0;
            folderCount = 0;

            List<string> combinedInputFilesLocations = new List<string>();

            // The setting is a pipe-separated string. A trailing '|' is added so that new entries
            // can be appended as "entry|". For example, "A|B" becomes "A|B|", a new "C" makes it
            // "A|B|C|", and TrimEnd gives back "A|B|C". When the setting is empty no leading
            // separator is written.
            if (IWatermarkPro.Properties.Settings.Default.inputFilesFoldersCollection.Length > 0)
            {
                string[] list_of_file_folders = IWatermarkPro.Properties.Settings.Default.inputFilesFoldersCollection.Split('|');
                combinedInputFilesLocations.AddRange(list_of_file_folders);
                IWatermarkPro.Properties.Settings.Default.inputFilesFoldersCollection += "|";
            }

            foreach (string filefolder in filesFolders)
            {
                // Contains compares strings exactly, so the same path spelled in a different case
                // is added as a new location.
                if (!combinedInputFilesLocations.Contains(filefolder))
                {
                    combinedInputFilesLocations.Add(filefolder);
                    IWatermarkPro.Properties.Settings.Default.inputFilesFoldersCollection += filefolder + "|";
                }
            }

            IWatermarkPro.Properties.Settings.Default.inputFilesFoldersCollection = IWatermarkPro.Properties.Settings.Default.inputFilesFoldersCollection.TrimEnd('|');

            // The merged list is written to the user settings before the folders are scanned, so
            // it is kept even if the scan throws.
            IWatermarkPro.Properties.Settings.Default.Save();

            int count = 0;

            List<DragDropImageInfo> unfilteredList = new List<DragDropImageInfo>();

            foreach (var file in combinedInputFilesLocations)
            {
                // Directories are walked recursively with the folder itself recorded as the
                // dropped root. A single file records its own parent folder as the root.
                if (IsDirectory(file))
                {
                    fileCount += LoadInputFolder(file, fileCount, unfilteredList, file);

                    folderCount++;
                }
                else
                {
                    if (LoadInputFile(file, unfilteredList, Path.GetDirectoryName(file)))
                    {
                        count++;
                    }
                }
            }

            // Whatever was added up during the loop, fileCount ends up as the size of the
            // unfiltered list, i.e. the number of unique supported files found.
            fileCount = unfilteredList.Count;

            // The shared list is cleared only after the scan, so the preview and the counters
            // never see a half-filled list from this method.
            _sourceImageFilesList.Clear();

            if (IWatermarkPro.Properties.Settings.Default.checkBoxfilterOnImageFile)
            {
                foreach (var imageInfo in unfilteredList)
                {
                    // The four tests run left to right and stop at the first failure, so the
                    // metadata and keyword checks only run for files that already passed the
                    // format and name/size tests.
                    if ((IsImageFileFormatFilterTestPassed(imageInfo.ImageFullyQualifiedPath)) &&
                         (IsImageNameAndSizeFilterTestPassed(imageInfo.ImageFullyQualifiedPath)) &&
                         (IsMetadataFilterTestPassed(imageInfo.ImageFullyQualifiedPath)) &&
                         (IsKeyWordFilterTestPassed(imageInfo.ImageFullyQualifiedPath)))
                    {
                        _sourceImageFilesList.Add(imageInfo);
                    }
                }
            }
            else
            {
                foreach (var imageInfo in unfilteredList)
                {
                    _sourceImageFilesList.Add(imageInfo);
                }
            }

            return _sourceImageFilesList.Count;
        }

        /// <summary>
        /// Recursively adds every supported file under folder to unfilteredFilesList, passing the
        /// running total through count and returning it. droppedPath is passed unchanged into every
        /// level, so nested files keep the originally dropped folder as their root.
        /// </summary>
        int LoadInputFolder(string folder, int count, List<DragDropImageInfo> unfilteredFilesList, string droppedPath)
        {
            string[] files = Directory.GetFiles(folder);
            string[] folders = Directory.GetDirectories(folder);

            // Files are placed ahead of subfolders, so each folder's own files are added before
            // any of its subfolders are entered.
            string[] files_and_folders = new string[files.Length + folders.Length];
            try
            {
                files.CopyTo(files_and_folders, 0);
                folders.CopyTo(files_and_folders, files.Length);
            }
            catch (Exception e)
            {
                LogManager.GetInstance().GoLogMessage("Error creating list in LoadInputFolder. Error Details: " + e.Message, 9);
            }

            // The emptiness check skips slots left unset if the copy into the combined array
            // failed part way.
            foreach (var file_folder in files_and_folders)
            {
                if (!String.IsNullOrEmpty(file_folder))
                {
                    if (IsDirectory(file_folder))
                    {
                        // The recursive call returns the updated total, which replaces count
                        // instead of being added to it, so no file is counted twice.
                        count = LoadInputFolder(file_folder, count, unfilteredFilesList, droppedPath);
                    }
                    else
                    {
                        if (LoadInputFile(file_folder, unfilteredFilesList, droppedPath))
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Adds one file to the list if its extension is supported and its path is not already
        /// there, returning true only when it was added.
        /// </summary>
        bool LoadInputFile(string file, List<DragDropImageInfo> unfilteredFilesList, string droppedPath)
        {
            // The extension is compared in lower case, so "IMG.JPG" and "img.jpg" are treated the
            // same, provided the supported list holds lower-case entries with the leading dot that
            // GetExtension returns.
            if (!globalDefines.SupportedSourceImagesExtensions.Contains((Path.GetExtension(file).ToLower())))
            {
                return false;
            }

            // Duplicates are found by a linear, case-insensitive scan of the full path. A folder
            // scanned again as part of another dropped folder therefore adds nothing new, and the
            // first root recorded for a file is the one that stays.
            foreach (var f in unfilteredFilesList)
            {
                if (file.Equals(f.ImageFullyQualifiedPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }

            unfilteredFilesList.Add(new DragDropImageInfo(droppedPath, file));
            return true;
        }

        /// <summary>
        /// Context-menu entry that reuses the link-label handler. The event args are passed as
        /// null, so that handler must not read them.
        /// </summary>
        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                linkLabelViewInputFileInfo_Click(sender, null);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on getToolStripMenuItem Click. Error details: " + o.Message, 9);
            }
        }

        private void showInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens Explorer on the image currently flagged for preview, or with an empty path
                // when the list is empty.
                OpenExplorer.OpenWindowsExplorer(_sourceImageFilesList.Count > 0 ? _sourceImageFilesList.Where(srcImage => { return srcImage.IsPreviwerImage; }).FirstOrDefault().ImageFullyQualifiedPath : string.Empty);
            }
            catch (Exception o)
            {
                LogManager.GetInstance().GoLogMessage("Error on showInToolStripMenuItem Click. Error details: " + o.Message, 9);
            }
        }

        /// <summary>
        /// The remaining menu handlers follow one pattern: forward to the matching link or toolbar
        /// handler, and log any exception instead of letting it propagate from the menu click.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                linkLabelRemoveSelectedInputFiles_Click(sender, null);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on removeToolStripMenuItem Click. Error details: " + o.Message, 9);                
            }
        }

        private void mainPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripMain_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on mainPanelToolStripMenuItem Click. Error details: " + o.Message, 9);   
            }
        }

        private void filteringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripFiltering_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on filteringToolStripMenuItem Click. Error details: " + o.Message, 9);
              
            }
        }

        private void resizingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripResizing_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on resizingToolStripMenuItem Click. Error details: " + o.Message, 9);
            }

        }

        private void renamingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripRenaming_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on renamingToolStripMenuItem Click. Error details: " + o.Message, 9);
              
            }
        }

        private void thumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripThumbnails_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on thumbnailsToolStripMenuItem Click. Error details: " + o.Message, 9); 
               
            }
        }

        private void metadataEXIFIPTCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripEXIF_IPTC_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on metadataEXIFIPTCToolStripMenuItem Click. Error details: " + o.Message, 9);
               
            }
        }

        private void advancedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripAdvanced_Click(sender, e);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on advancedToolStripMenuItem Click. Error details: " + o.Message, 9);
                
            }
        }

        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripRegister_Click(sender, e);
            }
            catch (Exception o)
            {
                LogManager.GetInstance().GoLogMessage("Error on registerToolStripMenuItem Click. Error details: " + o.Message, 9);
              
            }
        }

        private void aboutIWatermarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one About window is created at a time; while it is still visible, another
                // click does nothing.
                if (!IsFrmAboutVisible)
                {
                    _frmAbout = new frmAbout();
                    _frmAbout.Show(this);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }

        }
        /// <summary>
        /// The web-page, purchase and serial-number items each open a URL constant from
        /// globalDefines through UtilsInternet.OpenUrl, logging failures the same way.
        /// </summary>
        private void iWatermarkWebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                UtilsInternet.OpenUrl(globalDefines.iWaterMarkWebPageURL);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on #. Error details: " + o.Message, 9);
              
            }
        }
        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                UtilsInternet.OpenUrl(globalDefines.purchaseOnlineURL);
            }
            catch (Exception o)
            {

                LogManager.GetInstance().GoLogMessage("Error on #. Error details: " + o.Message, 9);
            }
        }

        private void retreiveSerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                UtilsInternet.OpenUrl(globalDefines.retriveSerialNumberURL);
            }
            catch (Exception o)
            {
                LogManager.GetInstance().GoLogMessage("Error on #. Error details: " + o.Message, 9);
            }
        }

        /// <summary>
        /// Runs a batch only when no run is in progress, after checks on the PSD converter, the
        /// thumbnail size, the resize options and the output format. Any failed check returns
        /// before processingInProgress is set; a bad thumbnail size is the exception, as the run
        /// still goes ahead without thumbnails.
        /// </summary>
        private void buttonStartProcessing_Click(object sender, EventArgs e)
        {
            try
            {
                // Header becomes true only when thumbnails are enabled and their width and height
                // pass validation, and it is passed to StartProcessing.
                bool Header = false;
                if (processingInProgress == false)
                {

                    int iCount = 0;

                    // PSD output, whether for the main image or for thumbnails, needs the external
                    // converter executable. The run is refused if that file is missing or fails
                    // IsValidConvertExe.
                    if (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat.ToLower() ==
                                "PSD".ToLower() || Properties.Settings.Default.comboBoxThumbnailFormat == "PhotoShop PSD")
                    {
                        if (File.Exists(globalDefines.GetConvertExe))
                        {
                            bool bIsOkay = utilFileIOAndImage.IsValidConvertExe();
                            if (!bIsOkay)
                            {
                                LogManager.GetInstance().GoLogMessage("Invalid PSD Converter.", 9);
                                MessageBox.Show(gResx.GetString("InvalidPSDConverter", System.Threading.Thread.CurrentThread.CurrentCulture),
                                globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                return;

                            }
                        }
                        else
                        {
                            LogManager.GetInstance().GoLogMessage("PSD Converter not found.", 9);
                            MessageBox.Show(gResx.GetString("PSDConverternotfound", System.Threading.Thread.CurrentThread.CurrentCulture),
                            globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;

                        }
                    }
                    if (Properties.Settings.Default.checkBoxCreateThumbnails)
                    {


                        string sValue = textBoxThumbnailWidth.Text;
                        string sValue1 = textBoxThumbnailHeight.Text;
                        // The validator may correct the two values through ref. On failure those
                        // corrected values are written back to the text boxes and a message is
                        // shown, but processing still goes ahead with Header false, so no
                        // thumbnails are made.
                        if (utilFileIOAndImage.ValidWidthHeightofThumb(ref sValue, ref sValue1))
                        {
                            Header = true;

                        }
                        else
                        {
                            textBoxThumbnailWidth.Text = sValue;
                            textBoxThumbnailHeight.Text = sValue1;
                            Header = false;
                            MessageBox.Show(gResx.GetString("Valuesmallthumbnail", System.Threading.Thread.CurrentThread.CurrentCulture),
                                globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
                                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }

                    if (checkBoxResizeImages.Checked && !ProcessWithDefaultResizingOptions())
                    {
                        return;
                    }

                    // When the selected output target is the upload destination, the output folder
                    // comes from globalDefines, and the PSD, TIFF and BMP output formats are
                    // refused before anything is written.
                    if (comboBoxOutputToFolders.Text == "Seldetra")
                    {
                        _outputFolder = globalDefines.GetSeldetraFolderFullyQualifiedPath();
                        if (Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "PSD" ||
                        Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "TIFF" ||
                        Properties.Settings.Default.comboBoxRenamingPanelOutputImageFormat == "BMP")
                        {
                            MessageBox.Show("Cannot upload .psd, .tiff and .bmp files on Seldetra. Please select either JPG or PNG format."
                                , globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }

                    // The flag and the disabled button block a second run from being started by
                    // another click while StartProcessing runs.
                    processingInProgress = true;
                    iCount = 0;
                    buttonStartProcessing.Enabled = false;

                    // The shared preview state in utilUtilites and its colour-space converter is
                    // saved here and restored after the run, so the preview shows the same image
                    // and profile afterwards as before, whatever the per-image processing left in
                    // those fields.
                    bool fileExtension = utilUtilites.fileExtension;
                    Image sourceImage = utilUtilites.sourceImage;
                    ColorSpace colorspace = utilUtilites.colorSpaceConverter.sourceImageColorSpace;
                    ColorProfile profile = utilUtilites.colorSpaceConverter.sourceImageColorProfile;
                    StartProcessing(Header, out iCount);
                    utilUtilites.colorSpaceConverter.sourceImageColorSpace = colorspace;
                    utilUtilites.colorSpaceConverter.sourceImageColorProfile = profile;

                    utilUtilites.fileExtension = fileExtension;
                    utilUtilites.sourceImage = sourceImage;
                    buttonStartProcessing.Enabled = true;
                    processingInProgress = false;

                    // When the run was stopped from the overwrite prompt, the state label reports
                    // iCount minus one as the number processed, out of the total in the list. The
                    // choice is then reset to Unknown so the next run asks again.
                    if (_overwriteOutput == OverwriteOutputChoice.Stop)
                    {
                        labelProcessingState.Text = gResx.GetString("Cancelledprocessedonly", System.Threading.Thread.CurrentThread.CurrentCulture) + (iCount - 1).ToString() + " " + gResx.GetString("of", System.Threading.Thread.CurrentThread.CurrentCulture) + " " + _sourceImageFilesList.Count;

                        if (IWatermarkPro.Properties.Settings.Default.checkBoxWritingfiles)
                        {
                            LogManager.GetInstance().GoLogMessage(labelProcessingState.Text, 4);
                        }
                        _overwriteOutput = OverwriteOutputChoice.Unknown;
                    }

                    // A stop from the stego-mark message window produces the same cancelled text,
                    // but the overwrite choice is not touched.
                    if (frmStegoMarkMessage.GetFormInstance.GetStatus() == StegomarkMessageStatus.stop)
                    {
                        labelProcessingState.Text = gResx.GetString("Cancelledprocessedonly", System.Threading.Thread.CurrentThread.CurrentCulture) + (iCount - 1).ToString() + " " + gResx.GetString("of", System.Threading.Thread.CurrentThread.CurrentCulture) + " " + _sourceImageFilesList.Count;
                    }

                }
            }
            catch (Exception o)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + o.Message, 9);
                // A failed run must not leave the batch marked as running.
                buttonStartProcessing.Enabled = true;
                processingInProgress = false;
            }
        }

        #region Generate Output Thumbnails
        /// <summary>
        /// Creates and returns a new backup folder named after the current local time. The format's
        /// ':' separators are replaced with '.', because ':' is not allowed in Windows folder
        /// names, giving a name such as "yyyy-MM-dd HH.mm.ss".
        /// </summary>
        static string GetBackupfolderPath()
        {
            try
            {
                string sBackupsFolder = globalDefines.GetBackupsFolderFullyQualifiedPath();
                string sBackUpCurrentDateFolder = DateTime.Now.ToString("yyyy-MM-dd HH':'mm':'ss");

                sBackUpCurrentDateFolder = sBackUpCurrentDateFolder.Replace(":", ".");

                // Two calls within the same second give the same name; CreateDirectory does not
                // fail when the folder exists, so both runs share it.
                string sBackupfolder = Path.Combine(sBackupsFolder, sBackUpCurrentDateFolder);

                Directory.CreateDirectory(sBackupfolder);

                return sBackupfolder;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Finds a watermark image file. The relative path under the program's watermark folder is
        /// tried first, then the full path given; null means neither exists.
        /// </summary>
        string WatermarkImageFileExist(string fileRelativePath, string fileFullPath)
        {
            string sWatermarkFile = globalDefines.GetWatermarkFullyQualifiedPath(fileRelativePath);

            if (!File.Exists(sWatermarkFile))
            {
                sWatermarkFile = fileFullPath;
                if (!File.Exists(sWatermarkFile))
                {
                    return null;
                }
                return sWatermarkFile;
            }
            return sWatermarkFile;
        }

        /// <summary>
        /// Returns the thumbnail file name for outputFileName, or null when that name would be
        /// exactly the output file name and the thumbnail would overwrite the output in the same
        /// folder.
        /// </summary>
        string SourceAndThumbnailConflictExist(string outputFileName)
        {
            string thumbName = FormateOutputThumbName(outputFileName);
            // The compare ignores case, because "photo.JPG" and "photo.jpg" are the same file on
            // Windows.
            if (String.Compare(outputFileName, thumbName, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return null;
            }

            return thumbName;
        }

        /// <summary>
        /// Builds the thumbnail file name from the output name without its extension, the optional
        /// suffix, and the thumbnail format as the extension. For example, "photo.jpg" with suffix
        /// "_thumb", format "JPG" and lower-case extensions on gives "photo_thumb.jpg". Whether a
        /// suffix is used is decided by the saved setting, while the suffix text itself comes from
        /// the text box.
        /// </summary>
        private string FormateOutputThumbName(string outputFileName)
        {
            string thumbName = Path.GetFileNameWithoutExtension(outputFileName);
            if (!String.IsNullOrEmpty(IWatermarkPro.Properties.Settings.Default.textBoxThumbnailExtension))
            {
                thumbName += textBoxThumbnailExtension.Text;
            }

            if (IWatermarkPro.Properties.Settings.Default.checkBoxLowerCaseExtension)
            {
                // The "PhotoShop PSD" combo entry is not a usable extension, so it is mapped to
                // ".psd" or ".PSD"; every other entry is used directly as the extension text.
                if (String.Compare(comboBoxThumbnailFormat.Text, "PhotoShop PSD") != 0)
                {
                    thumbName += ("." + comboBoxThumbnailFormat.Text.ToLower());
                }
                else
                {
                    thumbName += (".psd");
                }
            }
            else
            {
                if (String.Compare(comboBoxThumbnailFormat.Text, "PhotoShop PSD") != 0)
                {
                    thumbName += ("." + comboBoxThumbnailFormat.Text.ToUpper());
                }
                else
                {
                    thumbName += (".PSD");
                }
            }

            return thumbName;
        }

        /// <summary>
        /// Makes a thumbnail of the file at sourceFilePath. Returns false only when, without a
        /// separate thumbnail folder, the thumbnail name would equal the output name; in that case
        /// a message is shown and nothing is written.
        /// </summary>
        bool CreateThumbnailImages(string sourceFilePath, string outputFolderLocation, string outputFileName, DragDropImageInfo imageInfo)
        {
            string thumbName = string.Empty;
            string thumbFullPath = string.Empty;
            if (checkBoxSeparateFolder.Checked)
            {
                // In separate-folder mode the thumbnail goes under ThumbnailFolderPath, inside the
                // same relative subfolder that GetOutputFolderName picks for the output image, and
                // that subfolder is created when missing.
                string sRelativeFolderName = GetOutputFolderName(imageInfo);
                string sThumbOutputFilePath = FormateOutputThumbName(outputFileName);
                if (sRelativeFolderName == String.Empty)
                {
                    thumbFullPath = Path.Combine(IWatermarkPro.Properties.Settings.Default.ThumbnailFolderPath, sThumbOutputFilePath);
                }
                else
                {
                    string sThumbnailOutPutFolderPath = Path.Combine(IWatermarkPro.Properties.Settings.Default.ThumbnailFolderPath,
                                                                   sRelativeFolderName);
                    if (!Directory.Exists(sThumbnailOutPutFolderPath))
                    {
                        Directory.CreateDirectory(sThumbnailOutPutFolderPath);
                    }
                }
                // Path.Combine skips an empty middle part, so with no relative folder this gives
                // the same path as the branch above.
                thumbFullPath = Path.Combine(IWatermarkPro.Properties.Settings.Default.ThumbnailFolderPath,
                                             sRelativeFolderName, sThumbOutputFilePath);
            }
            else
            {
                // Without a separate folder the thumbnail shares the output folder, so its name
                // must differ from the output file name.
                thumbName = SourceAndThumbnailConflictExist(outputFileName);
                if (thumbName == null)
                {
                    string message = "Thumbnail output name conflicts with output file name.";
                    LogManager.GetInstance().GoLogMessage(message, 9);
                    MessageBox.Show(gResx.GetString("Thumbnailconflictsname", System.Threading.Thread.CurrentThread.CurrentCulture),
                        globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                thumbFullPath = Path.Combine(outputFolderLocation, thumbName);
            }

            if (!string.IsNullOrEmpty(thumbFullPath))
            {
                utilFileIOAndImage.GenerateThumbnailImage(sourceFilePath, thumbFullPath);
            }

            return true;
        }

        /// <summary>
        /// Same as the overload above, except the thumbnail is made from the in-memory image being
        /// processed instead of reading the source file again; sourceFilePath is still passed to
        /// the generator.
        /// </summary>
        bool CreateThumbnailImages(System.Drawing.Image UnderProcessImage, string sourceFilePath, string outputFolderLocation, string outputFileName, DragDropImageInfo imageInfo)
        {
            string thumbName = string.Empty;
            string thumbFullPath = string.Empty;
            if (checkBoxSeparateFolder.Checked)
            {
                string sRelativeFolderName = GetOutputFolderName(imageInfo);
                string sThumbOutputFilePath = FormateOutputThumbName(outputFileName);
                if (sRelativeFolderName == String.Empty)
                {
                    thumbFullPath = Path.Combine(IWatermarkPro.Properties.Settings.Default.ThumbnailFolderPath, sThumbOutputFilePath);
                }
                else
                {
                    string sThumbnailOutPutFolderPath = Path.Combine(IWatermarkPro.Properties.Settings.Default.ThumbnailFolderPath,
                                                                   sRelativeFolderName);
                    if (!Directory.Exists(sThumbnailOutPutFolderPath))
                    {
                        Directory.CreateDirectory(sThumbnailOutPutFolderPath);
                    }
                }
                thumbFullPath = Path.Combine(IWatermarkPro.Properties.Settings.Default.ThumbnailFolderPath,
                                             sRelativeFolderName, sThumbOutputFilePath);
            }
            else
            {
                thumbName = SourceAndThumbnailConflictExist(outputFileName);
                if (thumbName == null)
                {
                    string message = "Thumbnail output name conflicts with output file name.";
                    LogManager.GetInstance().GoLogMessage(message, 9);
                    MessageBox.Show(gResx.GetString("Thumbnailconflictsname", System.Threading.Thread.CurrentThread.CurrentCulture),
                        globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                thumbFullPath = Path.Combine(outputFolderLocation, thumbName);
            }

            if (!string.IsNullOrEmpty(thumbFullPath))
            {
                utilFileIOAndImage.GenerateThumbnailImage(UnderProcessImage, sourceFilePath, thumbFullPath);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Returns the output file name for the source file at one-based position imgIdx. With
        /// renaming on, the name is built from the pattern tokens; with renaming off, the source
        /// name is kept and the extension setting replaces its extension.
        /// </summary>
        public static string makeOutputFileName(string sourceFilePath, int imgIdx)
        {
            string fileName = Path.GetFileName(sourceFilePath); // non-numbered file name    

            if (Properties.Settings.Default.checkBoxRenameImages)
            {
                // Tokens are split on '[' and then on ']'. For example "[A]_[B].[C]" gives "A]_",
                // "B]." and "C]", i.e. the token/literal pairs (A,"_"), (B,".") and (C,""). Each
                // piece must contain ']' or tokenAndLiteral[1] is out of range, so the pattern has to start
                // with '[' and close every token.
                string[] patternPieces = Properties.Settings.Default.textBoxFileNamePattern.Split(new string[] { "[" }, StringSplitOptions.RemoveEmptyEntries);

                string output = string.Empty;

                // Each token is turned into text by ReturnValueBasedOnString, using the file name,
                // its position, the total list size, the prefix and suffix, and the extension
                // settings, and the literal after the token is then appended.
                for (int i = 0; i < patternPieces.Count(); ++i)
                {
                    string[] tokenAndLiteral = patternPieces[i].Split(new char[] { ']' });

                    string sVal = tokenAndLiteral[0];
                    // Both branches make the same call, so a token ending in '.' is turned into
                    // text the same way as any other token.
                    if (sVal.LastIndexOf(".") + 1 == sVal.Length && sVal != "FileExt")
                    {
                        output = output + utilFileIOAndImage.ReturnValueBasedOnString(sVal, fileName,
                                                                                               imgIdx, _sourceImageFilesList.Count(),
                                                                                               sourceFilePath, Properties.Settings.Default.textBoxPrefix, Properties.Settings.Default.textBoxSuffix,
                                                                                               Properties.Settings.Default.textBoxLowercaseExtension,
                                                                                               Properties.Settings.Default.checkBoxLowerCaseExtension);
                    }
                    else
                    {
                        output = output + utilFileIOAndImage.ReturnValueBasedOnString(sVal, fileName, 
                                                                                               imgIdx, _sourceImageFilesList.Count(),
                                                                                               sourceFilePath, Properties.Settings.Default.textBoxPrefix, Properties.Settings.Default.textBoxSuffix, 
                                                                                               Properties.Settings.Default.textBoxLowercaseExtension,
                                                                                               Properties.Settings.Default.checkBoxLowerCaseExtension);
                    }

                    if (tokenAndLiteral[1].Length > 0)
                    {
                        output = output + tokenAndLiteral[1].ToString();
                    }
                }

                // The assembled name replaces the source name completely, so an extension appears
                // only if the pattern produces one.
                fileName = output;
            }
            else if (!string.IsNullOrEmpty(fileName))
            {
                // For example, "photo.JPG" with the extension setting "jpg" gives "photo.jpg".
                // Whitespace around the setting is trimmed, but a leading dot in the setting would
                // give two dots.
                fileName = Path.GetFileNameWithoutExtension(fileName);

                fileName += ("." + Properties.Settings.Default.textBoxLowercaseExtension.Trim());
            }
            return fileName;
        }
    }
}
