/*
 * Batch output of the main window. StartProcessing checks the output folder, gathers the selected
 * watermarks and, for an unregistered copy, a trial watermark. Then it takes each input image in
 * turn: it backs the image up, loads it, resizes it if asked, stamps the watermarks and saves it
 * to a temp file. That file is copied into the folder chosen by GetOutputFolderName. A name clash
 * is settled by the overwrite prompt, whose answer can cover the rest of the batch through
 * _overwriteOutput. Thumbnails, Seldetra candidates and progress updates follow each written
 * output. Afterwards pending Seldetra files are uploaded and the timing is recorded.
 */
#region Import namespace declaration
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Properties;
#endregion

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Batch processing members

        // true while StartProcessing runs
        bool processingInProgress = false;

        // answer of the overwrite prompt, kept for the whole batch when "for all" is checked
        OverwriteOutputChoice _overwriteOutput = OverwriteOutputChoice.Unknown;

        // outputs of a batch written for Seldetra, waiting for upload
        List<SeldetraImageCandidates> _seldetraImageCandidates = new List<SeldetraImageCandidates>();

        /// <summary>
        /// Relative output folder of an input for the chosen folder structure; "" for a flat output.
        /// </summary>
        string GetOutputFolderName(DragDropImageInfo imageInfo)
        {
            // Any structure name containing "Flat" writes straight into the output folder.
            if (Settings.Default.outputStructure.Contains("Flat"))
            {
                return string.Empty;
            }
            // With no watermark selected, an empty metadata object is passed so that
            // GetOutputFolder still receives one.
            WatermarkMetadataInformation MetaInformation = selectedWatermark ?? new WatermarkMetadataInformation();
            // Magick.NET writes the thumbnails and does not map '\\' under Mono
            return utilFileIOAndImage.GetOutputFolder(imageInfo, "Folder", Settings.Default.outputStructure,
                Settings.Default.outputFolderPath.Length, MetaInformation, "0").Replace('\\', Path.DirectorySeparatorChar);
        }

        private void toolStripMenuItemPreview_Click(object sender, EventArgs e)
        {
            buttonStartProcessingICON_Click(sender, e);
        }

        #endregion

        #region start processing
        /*******************************************
         * CLASS/ OBJECT/ FUNCTION NAME: StartProcessing
         * PARAMETERS:
         * 1. header (bool) - input, thumbnail sizes are valid
         * 2. processedImageCount (int)- output, one more than the number of processed images
         *
         * WHAT THIS FUNCTION DOES:
         * Applies the selected watermarks and the settings of the panels to every input image
         * and writes the outputs, thumbnails and backups, showing progress.
         *******************************************/
        private void StartProcessing(bool header, out int processedImageCount)
        {
            // Starts at 1 and goes up after each image that gets through saving, whether or not
            // its output is then written. An early return therefore reports 1, and three processed
            // images report 4. Unreadable or failing inputs are not counted.
            processedImageCount = 1;
            // Drops the overwrite answer from an earlier batch, so the first clash prompts again.
            _overwriteOutput = OverwriteOutputChoice.Unknown;

            // Seldetra output goes to _outputFolder and is written flat; other output uses the
            // saved output folder setting.
            bool toSeldetra = comboBoxOutputToFolders.Text == "Seldetra";
            string outputFolderPath = toSeldetra ? _outputFolder : Settings.Default.outputFolderPath;

            // An empty or missing output folder stops the batch before the progress window opens,
            // with processedImageCount still 1.
            if (string.IsNullOrEmpty(outputFolderPath))
            {
                MessageBox.Show(gResx.GetString("setoutputfolder", Thread.CurrentThread.CurrentCulture),
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(outputFolderPath))
            {
                MessageBox.Show(gResx.GetString("Outdirectorynotexist", Thread.CurrentThread.CurrentCulture),
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // watermarks selected in the manager
            List<WatermarkItem> watermarks = new List<WatermarkItem>();
            // Without the watermarking option or an open manager, the list stays empty.
            if (Settings.Default.checkBoxWatermarkImageswith && _oSlideForm != null)
            {
                watermarks = _oSlideForm.GetSelectedWatermarksList();
            }

            // a hidden stegomark survives only in JPEG outputs: the user goes on or stops
            frmStegoMarkMessage.GetFormInstance.ResetStatus();
            // The batch stops here only if all three hold: a hidden stegomark is selected, the
            // output format is not JPEG, and the user chooses stop. Because && stops early, the
            // prompt appears only when the first two hold.
            if (watermarks.Exists(w => w.Type == WatermarkItem.WatermarkTypes.ios_HIDDENStego) && Settings.Default.comboBoxRenamingPanelOutputImageFormat != "JPEG"
                && frmStegoMarkMessage.GetFormInstance.ShowMessage(this) == StegomarkMessageStatus.stop)
            {
                return;
            }

            if (Settings.Default.checkBoxWritingfiles)
            {
                // When file logging is on, the settings used are logged once, before the loop.
                LogManager.GetInstance().GoLogMessage(WriteFileSettingsLog(), 4);
            }

            // progress window
            if (_frmOutputProgressBg != null)
            {
                // Any progress window left from an earlier batch is closed before the new one is
                // made.
                _frmOutputProgressBg.CloseAll();
            }
            _frmOutputProgressBg = new frmOutputProgressBg();
            if (Settings.Default.checkBoxAutoOpenProgress)
            {
                _frmOutputProgressBg.Show();
            }

            DateTime dtBefore = DateTime.Now;
            var creationDate = DateTime.Now;
            WatermarkItem registerationWatermarkEntry = null;
            // Fetched once; every input of the batch is backed up into this folder.
            String BackupFolderPath = GetBackupfolderPath();

            try
            {
                //check for registered version. If not, add diagonal watermark
                if (!globalDefines.isRegistered)
                {
                    // Made once, before the loop. If making it fails, the batch goes on with it
                    // null.
                    registerationWatermarkEntry = utilFileIOAndImage.CreateRegisterationWatermark();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error in is Registered:\n\t, Exception Details: " + ex.Message, 4);
            }

            int total = _sourceImageFilesList.Count;
            UpdateProgressBar(0);
            // Lets the progress window paint before the first image is loaded.
            Application.DoEvents();

            // A copy of _sourceImageFilesList is enumerated, so handlers run by
            // Application.DoEvents can change the list without breaking the loop.
            foreach (DragDropImageInfo imageInfo in new List<DragDropImageInfo>(_sourceImageFilesList))
            {
                // the progress window's cancel stops the batch
                if (IsOutputProcessingCancelled)
                {
                    // Cancel sets the same Stop value that an overwrite prompt answer of stop
                    // sets. Both end the loop, and the batch still goes on to the upload and
                    // clean-up steps after it.
                    _overwriteOutput = OverwriteOutputChoice.Stop;
                    break;
                }
                Image inputImg = null;
                string tempfilePath = null;
                try
                {
                    string sourcefilepath = imageInfo.ImageFullyQualifiedPath;
                    if (Settings.Default.checkBoxWritingfiles)
                    {
                        LogManager.GetInstance().GoLogMessage("Processing: " + sourcefilepath, 4);
                    }
                    if (!utilFileIOAndImage.IsValidFile(sourcefilepath))
                    {
                        LogManager.GetInstance().GoLogMessage("Image Source Error unreadable input: " + sourcefilepath, 4);
                        // A skipped input neither raises processedImageCount nor moves the
                        // progress bar.
                        continue;
                    }

                    // back up the input file
                    utilFileIOAndImage.BackupInputFile(sourcefilepath, BackupFolderPath);

                    if (Settings.Default.checkBoxCopyInputCreationDateToOutputFile)
                    {
                        // Without this option, creationDate stays at the time the batch started.
                        creationDate = File.GetCreationTime(sourcefilepath);
                    }

                    utilUtilites.loadImage(sourcefilepath);
                    // The brush and sourceImage stay shared through globalDefines and
                    // utilUtilites, and inputImg starts out as that same object.
                    globalDefines.imageBrush = new TextureBrush(utilUtilites.sourceImage, WrapMode.Clamp);
                    inputImg = utilUtilites.sourceImage;
                    string RGBProfilePath = utilUtilites.colorSpaceConverter.getprofileByName(Settings.Default.ICCProfileRGB, globalDefines._profilesRGB);
                    string CMYKProfilePath = utilUtilites.colorSpaceConverter.getprofileByName(Settings.Default.ICCProfileCMYK, globalDefines._profilesCMYK);
                    string GRAYProfilePath = utilUtilites.colorSpaceConverter.getprofileByName(Settings.Default.ICCProfileGray, globalDefines._profilesGRAY);

                    // resize images in output
                    if (Settings.Default.checkBoxMainPanelResizeImages)
                    {
                        // The three percentage options use percentage resizing; any other option
                        // resizes by aspect ratio.
                        if (Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionPercentageOfWHinBox ||
                            Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionPercentageofHeight ||
                            Settings.Default.comboBoxSizingOption == globalDefines.sizingOptionPercentageofWidth)
                        {
                            inputImg = ResizeImageBasedOnPercentage(inputImg);
                        }
                        else
                        {
                            inputImg = ResizeImageBasedOnAspectRatio(inputImg);
                        }
                    }

                    // build the output file name
                    string savedFilePath = makeOutputFileName(sourcefilepath, processedImageCount);
                    ImageFormat outputImageFileFormat = globalDefines.GetOutputImageFileFormat();
                    // the input's own format keeps its extension, otherwise the renaming panel's one
                    string fileFormat = Path.GetExtension(savedFilePath);
                    // With no output format set, the input's extension is kept in lower case, so
                    // photo.JPG gives .jpg. Otherwise the extension already in the built name
                    // wins, then the custom lowercase extension, then the format's name. For
                    // example, Png with neither of the first two gives .png.
                    if (outputImageFileFormat == null)
                    {
                        fileFormat = Path.GetExtension(sourcefilepath).ToLower();
                    }
                    else if (string.IsNullOrEmpty(fileFormat))
                    {
                        fileFormat = "." + (string.IsNullOrEmpty(Settings.Default.textBoxLowercaseExtension.Trim())
                            ? outputImageFileFormat.ToString().ToLower() : Settings.Default.textBoxLowercaseExtension.Trim());
                    }
                    // The output is saved under the temp folder with its final file name, and
                    // copied into the output folder only after the clash check below.
                    tempfilePath = Path.Combine(globalDefines.GetTempFolderFullyQualifiedPath(),
                        Path.GetFileNameWithoutExtension(savedFilePath) + fileFormat);

                    // every selected watermark, each shadow before its mark, then the trial mark
                    inputImg = ApplyWatermarkItems(inputImg, watermarks, sourcefilepath, registerationWatermarkEntry);

                    utilUtilites.SaveOutPutImage(inputImg, sourcefilepath, tempfilePath, creationDate,
                        Settings.Default.trackBarRenamingPanelOutputImageQuality, outputImageFileFormat,
                        RGBProfilePath, CMYKProfilePath, GRAYProfilePath,
                        Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);

                    Application.DoEvents();

                    // output folder, flat or by structure
                    string relativeFolder = toSeldetra ? string.Empty : GetOutputFolderName(imageInfo);
                    string folder = Path.Combine(outputFolderPath, relativeFolder);
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    string fileName = Path.Combine(folder, Path.GetFileName(tempfilePath));

                    bool writeOutput = true;
                    // YesAll and NoAll skip the prompt. Yes and No cover this file only, so the
                    // next clash prompts again.
                    if (File.Exists(fileName))
                    {
                        if (_overwriteOutput != OverwriteOutputChoice.YesAll && _overwriteOutput != OverwriteOutputChoice.NoAll)
                        {
                            using (frmDuplicateFile duplicateFile = new frmDuplicateFile(folder, Path.GetFileName(fileName), processedImageCount, total))
                            {
                                duplicateFile.ShowDialog(this);
                                _overwriteOutput = duplicateFile.Result;
                            }
                        }
                        if (_overwriteOutput == OverwriteOutputChoice.Stop)
                        {
                            break;
                        }
                        // A No or NoAll answer skips the copy, but the image still counts as
                        // processed.
                        writeOutput = _overwriteOutput == OverwriteOutputChoice.Yes || _overwriteOutput == OverwriteOutputChoice.YesAll;
                    }
                    if (writeOutput)
                    {
                        // Overwrite is true because an existing file reaches this point only after
                        // a yes answer.
                        File.Copy(tempfilePath, fileName, true);

                        // thumbnails
                        if (header && Settings.Default.checkBoxCreateThumbnails)
                        {
                            // Thumbnails are made from the watermarked image in memory and placed
                            // next to the written output.
                            CreateThumbnailImages(inputImg, sourcefilepath, folder, Path.GetFileName(fileName), imageInfo);
                        }

                        if (toSeldetra)
                        {
                            // Recorded as pending and uploaded after the loop ends.
                            _seldetraImageCandidates.Add(new SeldetraImageCandidates
                            {
                                ImagePath = fileName,
                                ImageName = Path.GetFileName(fileName),
                                ImageUploadStatus = SeldetraImageUploadStatus.pending,
                                AlbumName = LabelSeldetraSelectedAlbum.Text
                            });
                        }
                    }
                    processedImageCount++;

                    // progress
                    UpdateProgressBar((processedImageCount - 1) * 100f / total);
                    if (Settings.Default.checkBoxAutoOpenProgress && IsFrmOutPutProgressVisible)
                    {
                        _frmOutputProgressBg.ChildForm.pictureBoxSlideShowOutputProgress.Image =
                            utilUtilites.ResizeImageBasedOnAspectRatio(inputImg,
                                new Size(_frmOutputProgressBg.ChildForm.pictureBoxSlideShowOutputProgress.Width,
                                         _frmOutputProgressBg.ChildForm.pictureBoxSlideShowOutputProgress.Height));
                        var thisDelProgress = new PreviewProgress(_frmOutputProgressBg.ChildForm.ViewProgress);
                        // Updates the progress window's view asynchronously through BeginInvoke,
                        // without waiting for it to finish.
                        thisDelProgress.BeginInvoke(folder, fileName, Path.GetFileName(fileName),
                            processedImageCount - 1, total, null, null);
                    }
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error while applying watermark. Detail:\n\t" +
                        imageInfo.ImageFullyQualifiedPath + " ,Exception Details: " + ex.Message, 4);
                }
                finally
                {
                    // Runs for skipped, failing and finished inputs alike, and removes the temp
                    // copy.
                    if (tempfilePath != null && File.Exists(tempfilePath))
                    {
                        File.Delete(tempfilePath);
                    }
                    // The shared sourceImage is left to utilUtilites; only an object other than it
                    // is disposed here.
                    if (inputImg != null && inputImg != utilUtilites.sourceImage)
                    {
                        inputImg.Dispose();
                    }
                }
            }

            watermarks.Clear();
            if (toSeldetra)
            {
                UploadSeldetraImageCandidates();
            }
            // Timing is based on processedImageCount, which is one above the number of processed
            // images.
            SetProcessedImageTimeCount(dtBefore, processedImageCount);

            if (Settings.Default.checkBoxAutoCloseProgress)
            {
                // With auto close set, the progress window is hidden and closed; otherwise it
                // stays open.
                _frmOutputProgressBg.HideAll();
                _frmOutputProgressBg.CloseAll();
            }

            // clear the inputs after processing when the policy says so
            if (Settings.Default.inputFolderSettingEnum == 4 || Settings.Default.inputFolderSettingEnum == 6)
            {
                ClearInputFilesListAndUpdateUIEx();
            }
        }
        #endregion
    }
}
