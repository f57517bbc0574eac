/*
 * Runs a watermark batch on a list of dropped image files without going through the editor. It
 * loads the watermark list from one watermark file and checks that the output folder is set and
 * exists. It then takes each file in turn: it filters by extension and by the user's per-type
 * filters, backs the file up, loads it and optionally resizes it. ApplyWatermarkItems draws the
 * watermarks on it, the result is saved to a temp file, and that file is copied into the output
 * folder. The pass shares static state: the progress form, the cancel flag,
 * utilUtilites.sourceImage and globalDefines.imageBrush.
 */
#region Import namespace declaration
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Resources;
using System.Threading;
using System.IO;
using System.Management;
using IWatermarkPro.Properties;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using Microsoft.Win32;
#endregion

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region start processing in quiet mode
        /*******************************************
         * CLASS/ OBJECT/ FUNCTION NAME: StartProcessingQuietMode
         * PARAMETERS:
         * 1. watermarkFilePath (string) - input
         * 2. sourceImageFilesList (List<DragDropImageInfo>)- input
         * 3. processedImageCount (int)- output
         * 
         * WHAT THIS FUNCTION DOES:
         * This applies watermark from the file path passed as parameter to a given list of file-names also passed as parameter.
         * This function also shows progress of each watermarked image until quick watermarking is not completed for all images in given folders.
         *******************************************/

        public static void StartProcessingQuietMode(string watermarkFilePath,
            List<DragDropImageInfo> sourceImageFilesList, out int processedImageCount)
        {
            // An out parameter must be set before any return, so every early exit below leaves the
            // count at 0.
            processedImageCount = 0;

            // fetch the watermarks stored in the watermark file
            List<WatermarkItem> watermarks = frmSlidingMainPanelManageANDEdit.GetCollectiveList(new[] { watermarkFilePath });

            // An unreadable or empty watermark file yields nothing to draw, so the whole run stops
            // here before any file is touched.
            if (watermarks == null || watermarks.Count == 0)
            {
                // Message text comes from the resource table for the current thread's culture, as
                // in every prompt in this method.
                MessageBox.Show(gResx.GetString("selectwatermark", Thread.CurrentThread.CurrentCulture),
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            // Checked before the per-file loop because every output path below is built by
            // prefixing this setting.
            if (Settings.Default.outputFolderPath == null || Settings.Default.outputFolderPath.Equals(string.Empty))
            {
                MessageBox.Show(gResx.GetString("setoutputfolder", Thread.CurrentThread.CurrentCulture),
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            // A set but missing folder is rejected rather than created; only the per-file
            // subfolders in structured mode are created on demand.
            if (!Directory.Exists(Settings.Default.outputFolderPath))
            {
                MessageBox.Show(gResx.GetString("Outdirectorynotexist", Thread.CurrentThread.CurrentCulture),
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Each run gets a fresh progress form: an old one is closed through CloseAll and
            // replaced, so progress from an earlier run is not mixed in.
            if (_frmOutputProgressBg == null)
            {
                _frmOutputProgressBg = new frmOutputProgressBg();
            }
            else
            {
                _frmOutputProgressBg.CloseAll();
                _frmOutputProgressBg = null;
                _frmOutputProgressBg = new frmOutputProgressBg();
            }
            // The form is only shown when auto-open is on; it is created either way so later calls
            // on it do not meet null.
            if (Settings.Default.checkBoxAutoOpenProgress)
            {
                _frmOutputProgressBg.Show();
            }

            //get dates
            var creationDate = DateTime.Now;

            //Get custom watermark blob
            WatermarkItem registerationWatermarkEntry = null;

            //get full path for back up folder
            String BackupFolderPath = GetBackupfolderPath();

            // A failure here is only logged and the batch goes on, with
            // registerationWatermarkEntry possibly still null.
            try
            {
                //check for registered version. If not, add diagonal watermark
                if (!globalDefines.isRegistered)
                {
                    // fetch registeration watermark object
                    registerationWatermarkEntry = utilFileIOAndImage.CreateRegisterationWatermark();
                    // Like the other log calls guarded by checkBoxWritingfiles, this one is
                    // written only when file logging is enabled.
                    if (Settings.Default.checkBoxWritingfiles)
                    {
                        LogManager.GetInstance().GoLogMessage(
                            "Unregistered version of iWatermark Pro, Default watermark will apply", 4);
                    }
                }
                else
                {
                    if (Settings.Default.checkBoxWritingfiles)
                    {
                        LogManager.GetInstance().GoLogMessage("Registered version of iWatermark Pro", 4);
                    }
                }

            }
            catch (Exception ex)
            {
                // This error log is not guarded by the logging setting, so it is written whatever
                // checkBoxWritingfiles holds.
                LogManager.GetInstance().GoLogMessage("Error in is Registered:\n\t, Exception Details: " +
                                                      ex.Message, 4);
            }


            //File count
            int count = 1;
            // The counter starts at 1, not 0, and is raised once per file copied out. Three files
            // with one skipped end at 3. makeOutputFileName receives 1 for the first file.
            processedImageCount = count;
            // Lets pending window messages, such as the progress form just shown, be handled
            // before the blocking loop starts.
            Application.DoEvents();

            // Extensions accepted at all; anything else, including a file with no extension (empty
            // string), is rejected with a message in the loop.
            var imageFormatList = new List<string>
            {
                ".jpg",
                ".jpeg",
                ".jpe",
                ".png",
                ".gif",
                ".tiff",
                ".tif",
                ".bmp",
                ".psd",
                ".dng",
                ".nef",
                ".cr2",
                ".orf",
                ".pbm",
                ".pef",
                ".arw",
                ".dcr",
                ".mrw"
            };

            // loop to process each input source image to apply watermark
            foreach (DragDropImageInfo dragDropimageinfo in sourceImageFilesList)
            {
                // The cancel flag is read only between files, so a file already in progress
                // finishes before the loop stops.
                if (IsOutputProcessingCancelled) break;
                try
                {
                    // The folder and the file name are joined with the system's separator.
                    var sourcefilepath = Path.Combine(dragDropimageinfo.ImageFolder, dragDropimageinfo.ImageFileNameOnly);
                    var extension = Path.GetExtension(sourcefilepath);
                    // The comparison ignores case, so "photo.JPG" passes as ".jpg".
                    if (!imageFormatList.Contains(extension, StringComparer.OrdinalIgnoreCase))
                    {
                        MessageBox.Show(
                            Path.GetFileName(sourcefilepath) + " " +
                            gResx.GetString("FormatNotSupported", Thread.CurrentThread.CurrentCulture) +
                            "(.jpg,.jpeg,.jpe,.png,.gif,.tiff,.tif,.bmp,.psd,.dng,.nef,.cr2,.orf,.pbm,.pef,.arw,.dcr,.mrw",
                            globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // An unsupported file is skipped with a blocking message; the count is not
                        // raised.
                        continue;
                    }
                    //Filter on Image File( Ex: Jpeg, tiff, png, gif,  nef, cr2, orf, arw, psd )
                    if (Settings.Default.checkBoxfilterOnImageFile)
                    {
                        // The per-type filters apply only when the master filter switch is on. An
                        // unchecked type causes a matching file to be skipped with an information
                        // message.
                        if (!Settings.Default.checkBoxJpegFilter)
                        {
                            if (new List<string> { ".jpg", ".jpeg", ".jpe" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                                gResx.GetString("FilterIgnore", Thread.CurrentThread.CurrentCulture) +
                                                Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }

                        }
                        // Both TIFF spellings are governed by the one TIFF filter.
                        if (!Settings.Default.checkBoxTiffFilter)
                        {
                            if (new List<string> { ".tiff", ".tif" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                     gResx.GetString("FilterIgnore1", Thread.CurrentThread.CurrentCulture) +
                                     Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }
                        }
                        // PNG files are dropped when the PNG filter is unchecked.
                        if (!Settings.Default.checkBoxPngFilter)
                        {
                            if (new List<string> { ".png" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                    gResx.GetString("FilterIgnore2", Thread.CurrentThread.CurrentCulture) +
                                    Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }
                        }
                        // GIF files are dropped when the GIF filter is unchecked.
                        if (!Settings.Default.checkBoxGifFilter)
                        {
                            if (new List<string> { ".gif" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                    gResx.GetString("FilterIgnore3", Thread.CurrentThread.CurrentCulture) +
                                    Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }
                        }
                        // PSD files are dropped when the PSD filter is unchecked.
                        if (!Settings.Default.checkBoxPsdFilter)
                        {
                            if (new List<string> { ".psd" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                    gResx.GetString("FilterIgnore4", Thread.CurrentThread.CurrentCulture) +
                                    Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }
                        }
                        // The "other files" filter covers only .bmp among the accepted extensions.
                        if (!Settings.Default.checkBoxOtherFilesFilter)
                        {
                            if (new List<string> { ".bmp" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                    gResx.GetString("FilterIgnore5", Thread.CurrentThread.CurrentCulture) +
                                    Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }
                        }
                        // Every raw camera extension, and .pbm, falls under the one raw filter.
                        if (!Settings.Default.checkBoxRawFilter)
                        {
                            if (new List<string> { ".dng", ".nef", ".cr2", ".orf", ".pbm", ".pef", ".arw", ".dcr", ".mrw" }.Contains(extension,
                                StringComparer.OrdinalIgnoreCase))
                            {
                                MessageBox.Show(
                                    gResx.GetString("FilterIgnore6", Thread.CurrentThread.CurrentCulture) +
                                    Path.GetFileName(sourcefilepath), globalDefines.iWatermarkProMessageBoxTitle,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                continue;
                            }
                        }
                    }
                    // Written before validation, so the log shows each file that got past the
                    // filters even if it is then rejected as unreadable.
                    if (Settings.Default.checkBoxWritingfiles)
                    {
                        LogManager.GetInstance().GoLogMessage("Processing: " + sourcefilepath, 4);
                    }

                    // An unreadable file is skipped silently on screen; it is only logged when
                    // file logging is on.
                    if (!utilFileIOAndImage.IsValidFile(sourcefilepath))
                    {
                        if (Settings.Default.checkBoxWritingfiles)
                        {
                            LogManager.GetInstance()
                                      .GoLogMessage(
                                          "Image Source Error unreadable input: " + sourcefilepath, 4);
                        }
                        continue;
                    }

                    // back up the input file
                    try
                    {
                        // The backup must succeed before the source is modified. A failed backup
                        // skips the file entirely, with nothing written to the output.
                        utilFileIOAndImage.BackupInputFile(sourcefilepath, BackupFolderPath);
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetInstance()
                                  .GoLogMessage(
                                      "Error while backup input file. To Folder:\n\t" +
                                      BackupFolderPath + ", Exception Details: " + ex.Message, 4);
                        continue;
                    }

                    // set creation date
                    if (Settings.Default.checkBoxCopyInputCreationDateToOutputFile)
                    {
                        // When this setting is off, creationDate keeps the time taken once at the
                        // start of the run, so every output shares that one stamp.
                        creationDate = File.GetCreationTime(sourcefilepath);
                    }

                    // clears the read-only attribute

                    FileAttributes attributes = File.GetAttributes(sourcefilepath);
                    // The read-only flag is removed from the source file itself, leaving its other
                    // attributes as they were.
                    if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
                        File.SetAttributes(sourcefilepath, attributes);
                    }

                    // The next two lines read utilUtilites.sourceImage, so this load must come
                    // first for each file.
                    utilUtilites.loadImage(sourcefilepath);

                    // The shared brush is rebuilt from the newly loaded image each time, with
                    // clamp wrapping so it is not tiled.
                    globalDefines.imageBrush = new TextureBrush(utilUtilites.sourceImage, WrapMode.Clamp);
                    var inputImg = utilUtilites.sourceImage;

                    // resize images in output
                    if (Settings.Default.checkBoxMainPanelResizeImages)
                    {
                        // Resizing, when enabled, happens before watermarking, so watermarks are
                        // drawn at the output size.
                        inputImg = ResizeImageBasedOnAspectRatio(inputImg);
                    }

                    // build the output file name
                    string savedFilePath = makeOutputFileName(sourcefilepath, processedImageCount);

                    // A null format means "keep the source format". Then the temp name keeps the
                    // source extension lowercased, so "a.JPG" gives ".jpg". Otherwise the format
                    // name is used, so Png gives ".png".
                    ImageFormat outputImageFileFormat = globalDefines.GetOutputImageFileFormat();
                    string fileFormat = null;
                    string tempfilePath = null;

                    if (outputImageFileFormat == null)
                    {
                        fileFormat = Path.GetExtension(sourcefilepath);
                        // The temp file uses the output name's base with the chosen extension,
                        // inside the program's temp folder.
                        tempfilePath = Path.Combine(globalDefines.GetTempFolderFullyQualifiedPath(),
                            Path.GetFileNameWithoutExtension(savedFilePath) + fileFormat.ToString().ToLower());
                    }
                    else
                    {
                        // ImageFormat.ToString gives the format name for the standard formats,
                        // which is lowercased below to make the extension.
                        fileFormat = outputImageFileFormat.ToString();
                        tempfilePath = Path.Combine(globalDefines.GetTempFolderFullyQualifiedPath(),
                            Path.GetFileNameWithoutExtension(savedFilePath) + "." +
                            fileFormat.ToString().ToLower());
                    }




                    // Watermarks are drawn on the possibly resized image; the registration entry
                    // is passed along for unregistered use.
                    inputImg = ApplyWatermarkItems(inputImg, watermarks, sourcefilepath, registerationWatermarkEntry);

                    // just saving the output image, one can add other parameters also here

                    if (inputImg != null && utilFileIOAndImage.GetImageFormatString(sourcefilepath) != "JP2")
                    {
                        // Sources whose format string is "JP2" are not saved by this call, so no
                        // temp file is written for them here.
                        utilUtilites.SaveOutPutImage(inputImg, sourcefilepath, tempfilePath, creationDate,
                            Settings.Default.trackBarRenamingPanelOutputImageQuality,
                            globalDefines.GetOutputImageFileFormat(), string.Empty, string.Empty, string.Empty,
                            false, false
                            );
                    }



                    // Logged at level 12 with the image's hash code so that this image can be
                    // matched with its disposal further down.
                    LogManager.GetInstance()
                              .GoLogMessage("Image Dispose: #(" + inputImg.GetHashCode() + ")",
                                  12);

                    // give control back to thread to allow UI updates
                    Application.DoEvents();

                    // Errors from here on, while placing the file in the output folder, raise a
                    // message box and the loop moves on to the next file.
                    try
                    {
                        string fileName = string.Empty;
                        WatermarkMetadataInformation MetaInformation = new WatermarkMetadataInformation();
                        // The watermark file's base name is passed to GetOutputFolder as metadata
                        // for building structured output paths.
                        MetaInformation.Name = Path.GetFileNameWithoutExtension(watermarkFilePath);
                        // Any outputStructure value containing "Flat" puts every output straight
                        // into the output folder, whatever the source folder was.
                        if (Settings.Default.outputStructure.Contains("Flat"))
                        {
                            fileName = Settings.Default.outputFolderPath + "\\" + Path.GetFileName(tempfilePath);
                        }
                        else
                        {
                            // In other structures the subfolder comes from GetOutputFolder, given
                            // the source entry, the structure name and the length of the output
                            // root.
                            string relativepath = utilFileIOAndImage.GetOutputFolder(dragDropimageinfo, "Folder",
                                Settings.Default.outputStructure, Settings.Default.outputFolderPath.Length,
                                MetaInformation, "0");
                            string folder = Settings.Default.outputFolderPath + "\\" + relativepath;
                            fileName = folder + "\\" + Path.GetFileName(tempfilePath);
                            // Structured subfolders are created on demand, unlike the output root
                            // checked at the start.
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                        }
                        // copy the files to output folder as configured
                        if (File.Exists(fileName))
                        {
                            // An existing output is replaced only if the user answers Yes. On No,
                            // the old file stays, but the temp file is still deleted and the count
                            // still goes up.
                            if (
                                MessageBox.Show(
                                    Path.GetFileName(fileName) + " " +
                                    gResx.GetString("FileExist", Thread.CurrentThread.CurrentCulture),
                                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Error) == DialogResult.Yes)
                            {
                                File.Delete(fileName);
                                File.Copy(tempfilePath, fileName, true);
                            }
                        }
                        else
                        {
                            File.Copy(tempfilePath, fileName, true);
                        }
                        // The temp file is removed after each copy so the temp folder does not
                        // grow over the run.
                        File.Delete(tempfilePath);

                        // Raised after a successful copy, so cancelled or skipped files are not
                        // counted.
                        processedImageCount++;

                        // The thumbnail is set directly on the form. The progress call then runs
                        // through the delegate's BeginInvoke, so this loop does not wait for it.
                        if (Settings.Default.checkBoxAutoOpenProgress)
                        {
                            // opens the frm show progress form if user wants it, and we are not computationally busy
                            if (IsFrmOutPutProgressVisible)
                            {
                                // updating the preview image as well
                                // refreshing the image thumbnail of output image on show progress form
                                _frmOutputProgressBg.ChildForm.pictureBoxSlideShowOutputProgress.Image =
                                    utilUtilites.ResizeImageBasedOnAspectRatio(inputImg,
                                        new Size(
                                            _frmOutputProgressBg.ChildForm.pictureBoxSlideShowOutputProgress
                                                .Width,
                                            _frmOutputProgressBg.ChildForm.pictureBoxSlideShowOutputProgress
                                                .Height));
                                // updating the preview image as well method call
                                var thisDelProgress =
                                    new PreviewProgress(
                                        _frmOutputProgressBg.ChildForm.ViewProgress);
                                // lets run things async, to allow fast execution
                                thisDelProgress.BeginInvoke(Settings.Default.outputFolderPath,
                                    fileName, Path.GetFileName(fileName),
                                    processedImageCount - 1, sourceImageFilesList.Count, null, null);
                            }
                        }

                        // dispose the processed image
                        inputImg.Dispose();

                        // give control back to thread to allow UI updates
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        // Copy errors are reported to the user instead of the log, unlike the
                        // errors caught by the outer handler below.
                        MessageBox.Show(
                            gResx.GetString("Erroroccuredwhilereplacing", Thread.CurrentThread.CurrentCulture) +
                            ex.Message, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure for this file is logged with the output folder path, and
                    // the loop goes on to the next file.
                    LogManager.GetInstance()
                              .GoLogMessage(
                                  "Error while applying watermark. Detail:\n\t" +
                                  Settings.Default.outputFolderPath + " ,Exception Details: " + ex.Message, 4);
                }
            }

            // Emptied once every file has been handled, because the list was only needed for this
            // run.
            watermarks.Clear();

            // With auto-close on, the progress form is hidden and closed once the loop ends,
            // whether it finished or was cancelled.
            if (Settings.Default.checkBoxAutoCloseProgress)
            {
                _frmOutputProgressBg.HideAll();
                _frmOutputProgressBg.CloseAll();
            }
        }

        /// <summary>
        /// Draws the watermarks on one photo, then the trial mark while unregistered; the batch and
        /// quiet mode both go through here.
        /// </summary>
        static Image ApplyWatermarkItems(Image inputImg, List<WatermarkItem> watermarks, string sourcefilepath, WatermarkItem registerationWatermarkEntry)
        {
            // Watermarks are drawn in list order, and each step receives the image returned by the
            // one before it. Later items therefore land on top of earlier ones, and each item's
            // shadow goes under that item.
            for (int fc = 0; fc < watermarks.Count; fc++)
            {
                // A shadow is drawn only when its offset is positive; zero or a negative offset
                // draws none.
                if (watermarks[fc].ShadowOffset > 0)
                {
                    inputImg = WaterMarking.ApplyWatermarkShadow(inputImg,
                        watermarks[fc], sourcefilepath, WatermarkItem.BlendingMode.Normal, false);
                }

                // applying watermark to image
                inputImg = WaterMarking.ApplyWaterMark(inputImg,
                    watermarks[fc], sourcefilepath, WatermarkItem.BlendingMode.Normal, false);
            }

            // add default/ diagonal watermark
            if (!globalDefines.isRegistered)
            {
                // The trial mark is drawn after all user watermarks, so it sits on top of them.
                inputImg = WaterMarking.ApplyWaterMark(inputImg, registerationWatermarkEntry, null,
                    WatermarkItem.BlendingMode.Normal, false);
            }
            // The caller must use this returned image, since each drawing step may give back a new
            // image object.
            return inputImg;
        }

        #endregion
    }
}
