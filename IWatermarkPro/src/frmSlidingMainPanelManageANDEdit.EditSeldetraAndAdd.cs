/*
 * Carries out the watermark manager panel's actions on the watermark collection: merging,
 * duplicating, editing, renaming through the name box, recording share state, re-saving a
 * watermark file with a usable font, and queuing Seldetra uploads. Most actions load WatermarkItem
 * lists with IWKParser and write them with IWKExporter into the watermarks folder. They then read
 * the new file's metadata back, add it to waterMarksMetaDataInfoList and rebuild or patch the
 * grid. The list and the rows of dataGridViewManageandEdit are matched by watermark name, so code
 * that changes one also updates the other. The owner form _oOwner is cast to frmIWaterMarkPro to
 * reach the input list, the Seldetra calls and watermarkSelectionChange.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using static IWatermarkPro.globalDefines;
using static IWatermarkPro.IWKParser;
using static IWatermarkPro.LogManager;
using static IWatermarkPro.Properties.Settings;

namespace IWatermarkPro
{
    public partial class frmSlidingMainPanelManageANDEdit : SlideDialog.SlideDialog
    {
        /// <summary>
        /// Merges the selected watermarks into one new .iwk file and opens it in the editor. The
        /// items of every selected watermark go to SaveWatermarkToFile as one list, so the new file
        /// holds them together. The new name is built from the saved collection selection plus the
        /// localized copy text. The new watermark is then selected and stored as the current
        /// collection.
        /// </summary>
        private void contextMenuWaterMarkManagerMerge_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                List<WatermarkItem> watermarkItemsToMerge = GetSelectedWatermarksList();
                string selectedIWatermarkCollection = IWatermarkPro.Properties.Settings.Default.SelectedWatermarkCollection;
                // Any '|' characters are removed from the stored selection before it is used as
                // the base of the new file name.
                selectedIWatermarkCollection = selectedIWatermarkCollection.Replace("|", "");
                if (selectedIWatermarkCollection != null)
                {
                    IWKExporter objIWKExporter = new IWKExporter();
                    // The free name serves twice: as the file name (with IWKFileExtension
                    // appended) and as the watermark name written inside the file.
                    string newIWKFileName = GetFreeWatermarkName(selectedIWatermarkCollection, " " + frmIWaterMarkPro.gResx.GetString("Copy", System.Threading.Thread.CurrentThread.CurrentCulture));
                    string newIWKFile = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), newIWKFileName + globalDefines.IWKFileExtension);

                    objIWKExporter.SaveWatermarkToFile(newIWKFile, watermarkItemsToMerge, newIWKFileName);
                    watermarkItemsToMerge = null;
                    objIWKExporter = null;
                    WatermarkMetadataInformation objMetadata = null;
                    // Metadata is read only if the export left a file on disk; otherwise the
                    // method ends with nothing refreshed and no message shown.
                    if (System.IO.File.Exists(newIWKFile))
                    {
                        objMetadata = GetMetadataFromIWKFile(newIWKFile);
                        // The DATE read from the file is converted to the user's chosen date
                        // format before the entry joins the list that the grid is built from.
                        objMetadata.DATE = DateTimeToSelectedFormat(objMetadata.DATE);
                        addNewWatermarkInfoToList(objMetadata);
                        // The grid is rebuilt before ChangeSelectedRow so that a row for the new
                        // name exists to be selected. The setting is saved so the merged watermark
                        // stays the selected collection.
                        FillWaterMarkSlidingPanel();
                        ChangeSelectedRow(newIWKFileName);
                        IWatermarkPro.Properties.Settings.Default.SelectedWatermarkCollection = newIWKFileName;
                        IWatermarkPro.Properties.Settings.Default.Save();

                        // Show returns at once with _oOwner as owner, so IsWatermarkModified is
                        // read immediately after the editor appears. The main form reloads its
                        // selection only when that flag is already true at that moment.
                        frmNewWatermarkEditor objEditorFrm = new frmNewWatermarkEditor(objMetadata, this, true, false);
                        objEditorFrm.Show(_oOwner);
                        if (objEditorFrm.IsWatermarkModified)
                            (_oOwner as frmIWaterMarkPro).watermarkSelectionChange();
                    }
                }
                else
                {
                    // This branch only logs, and only when the checkBoxGeneral setting is on; no
                    // message box is shown here.
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral) { LogManager.GetInstance().GoLogMessage("Error while merging watermarks", 9); }
                }
            }

            catch (System.Exception ex)
            {
                // An exception from export, metadata reading or editor creation ends here with a
                // log entry and a localized error box. A file already written stays on disk.
                LogManager.GetInstance().GoLogMessage("Could not merge selected watermarks. Error details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("CouldNotMerge", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// For each selected file path, finds the metadata entry whose name, passed through
        /// GetValidFileName, equals the file name without extension, and opens it with
        /// EditWaterMark. An entry whose Enabled flag is false stops the loop. Any open editor for
        /// that entry is brought to the front, and editors whose _isEditModeOn is false are removed
        /// from tempEditorList. The method then returns, so later selected paths are not handled.
        /// </summary>
        private void EditWatermarkCommon()
        {
            try
            {
                string[] selectedWatermarks = GetSelectedWatermarksFilePaths();
                // A null result means nothing is selected; an empty array simply skips the loop.
                if (selectedWatermarks != null)
                {
                    int count = 0;
                    for (; count < selectedWatermarks.Length; count++)
                    {
                        //Get selected watermark
                        WatermarkMetadataInformation objWatermarkMetadataInformation = waterMarksMetaDataInfoList.Where(w => globalDefines.GetValidFileName(w.Name) == System.IO.Path.GetFileNameWithoutExtension(selectedWatermarks[count])).FirstOrDefault();
                        // Check if watermark is editable or not

                        if (objWatermarkMetadataInformation != null && !objWatermarkMetadataInformation.Enabled)
                        {
                            // Open editors are matched by watermark name. The matching editor is
                            // activated, and EditWaterMark is not called for this entry.
                            for (int i = 0; i < tempEditorList.Count; i++)
                            {
                                if (tempEditorList[i]._watermarkMetadataInformation.Name == objWatermarkMetadataInformation.Name)
                                    tempEditorList[i].Activate();
                                if (!tempEditorList[i]._isEditModeOn)
                                    tempEditorList.Remove(tempEditorList[i]);
                            }
                            return;
                        }

                        if (objWatermarkMetadataInformation != null)
                        {
                            // Paths with no matching metadata entry are skipped without any
                            // message.
                            EditWaterMark(objWatermarkMetadataInformation);

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures while editing are logged and reported with the localized ErrorEditing
                // text.
                LogManager.GetInstance().GoLogMessage("Error while editing watermark. Error details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorEditing", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Writes a copy of the watermark named "&lt;name&gt; Copy" and opens it in the new-style
        /// editor. As in the merge, " Copy" is appended until the name is free, but the
        /// suffix is the fixed English " Copy", not the localized string.
        /// </summary>
        private void DupicatedAndEdit(WatermarkMetadataInformation wmi)
        {
            try
            {
                List<WatermarkItem> watermarkItemsToMerge = new List<WatermarkItem>();
                var objIWKParser = new IWKParser();
                var objIWKExporter = new IWKExporter();
                // The source file is loaded with true, as before every save in this file, and the
                // loaded list is written unchanged under the new name.
                watermarkItemsToMerge = objIWKParser.Load(wmi.iwkFileFullyQualifiedName, true);
                // The base passed is the source name plus " Copy"; for a watermark named Logo this
                // is "Logo Copy".
                string newIWKFileName = GetFreeWatermarkName(wmi.Name + " Copy", " Copy");
                string newIWKFileFullyQualifiedName = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), newIWKFileName + globalDefines.IWKFileExtension);
                objIWKExporter.SaveWatermarkToFile(newIWKFileFullyQualifiedName, watermarkItemsToMerge, newIWKFileName);

                // This log line depends on checkBoxGeneral and runs even if the export did not
                // produce the file.
                if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral) { LogManager.GetInstance().GoLogMessage("Duplicate of watermark is created: " + System.IO.Path.GetFileName(newIWKFileFullyQualifiedName), 9); }
                if (System.IO.File.Exists(newIWKFileFullyQualifiedName))
                {
                    WatermarkMetadataInformation objMetadata = GetMetadataFromIWKFile(newIWKFileFullyQualifiedName);
                    objMetadata.DATE = DateTimeToSelectedFormat(objMetadata.DATE);
                    addNewWatermarkInfoToList(objMetadata);
                    FillWaterMarkSlidingPanel();

                    // The editor receives the Type of the first loaded item. A source file that
                    // loads no items makes this index throw, and the catch then shows the
                    // ErrorDuplicate message.
                    frmNewWatermarkEditor objEditorFrm = new frmNewWatermarkEditor(objMetadata, this, true, watermarkItemsToMerge[0].Type, false); // editor opened
                    if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral) { LogManager.GetInstance().GoLogMessage("Editor opened for duplicate watermark: " + objMetadata.Name, 9); }

                    objEditorFrm.Show(_oOwner);
                    if (objEditorFrm.IsWatermarkModified)
                    {
                        (_oOwner as frmIWaterMarkPro).watermarkSelectionChange();
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral) { LogManager.GetInstance().GoLogMessage("Watermark is edited: " + objMetadata.Name, 9); }
                    }
                    objIWKExporter = null;
                    // The list is cleared once the editor is shown. The editor was given
                    // objMetadata and the type, not this list.
                    if (watermarkItemsToMerge != null)
                        watermarkItemsToMerge.Clear();
                }
            }

            catch (System.Exception ex)
            {
                // Any failure during load, save or editor creation is logged and reported with the
                // localized ErrorDuplicate text.
                LogManager.GetInstance().GoLogMessage("Exception creating duplicate watermark. Error details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorDuplicate", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns the owner's input image list. The as-cast yields null unless _oOwner is a
        /// frmIWaterMarkPro, and the call then throws a NullReferenceException.
        /// </summary>
        public List<DragDropImageInfo> GetInputSourceImagesList()
        {
            return (_oOwner as frmIWaterMarkPro).GetInputList();
        }
        /// <summary>
        /// Records the shared flag in three places: the metadata list entry, column 4 of its grid
        /// row ("Yes" or "No"), and the metadata stored in the .iwk file. The file is rewritten
        /// from a fresh load of its own items. The entry is found by comparing Name with the file
        /// name without extension, so the method acts only when a watermark's name equals its file
        /// name.
        /// </summary>
        private void AddShareInfoToFile(string watermarkFilePath, bool isShared)
        {
            //a null check if selected watermark has been removed
            if (System.IO.File.Exists(watermarkFilePath) == false)
            {
                // A missing file returns before anything is touched, so the list, the grid and the
                // settings stay as they are.
                return;
            }

            // Nothing is changed when no collection is selected in the settings, even if the file
            // exists.
            try
            {
                //Nothing to do if no watermark is selected
                if (string.IsNullOrEmpty(IWatermarkPro.Properties.Settings.Default.SelectedWatermarkCollection)) { return; }

                //Add share info to metadata information of selected watermark
                WatermarkMetadataInformation watermark = waterMarksMetaDataInfoList.Where(w => w.Name == System.IO.Path.GetFileNameWithoutExtension(watermarkFilePath)).FirstOrDefault();
                if (watermark != null)
                {
                    //update row at which change has occurred
                    int rowIndex = GetRowIndexofWatermark(watermark.Name);
                    // A watermark with no grid row also leaves the list and the file unchanged, so
                    // all three places are updated together or none is.
                    if (rowIndex < 0)
                    {
                        return;
                    }
                    // update the sharing information in list and rows
                    if (isShared)
                    {
                        // With unique names, this lookup returns the same object as watermark, and
                        // that object's Shared value is what gets written to the file below.
                        waterMarksMetaDataInfoList.Where(w => w.Name == watermark.Name).FirstOrDefault().Shared = true;
                        dataGridViewManageandEdit.Rows[rowIndex].Cells[4].Value = "Yes";
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral) { LogManager.GetInstance().GoLogMessage("Watermark: " + watermark.Name + " shared on dropbox", 9); }
                    }
                    else
                    {
                        waterMarksMetaDataInfoList.Where(w => w.Name == watermark.Name).FirstOrDefault().Shared = false;
                        dataGridViewManageandEdit.Rows[rowIndex].Cells[4].Value = "No";
                        if (IWatermarkPro.Properties.Settings.Default.checkBoxGeneral) { LogManager.GetInstance().GoLogMessage("Watermark: " + watermark.Name + " not shared on dropbox", 9); }
                    }
                    // The items are reloaded from the same file and written back with watermark.
                    // The file keeps its content and gains the new Shared value.
                    var objIWKParser = new IWKParser();
                    var objIWKExporter = new IWKExporter();
                    List<WatermarkItem> watermarkItems = new List<WatermarkItem>();
                    watermarkItems = objIWKParser.Load(watermarkFilePath, true);
                    objIWKExporter.ExportAndUpdateWatermarkMetadatInformationToFile(watermarkFilePath, watermarkItems, watermark, null);     //insert updated metadata to file
                }
            }

            catch (System.Exception ex)
            {
                // The error box appends the file path to the localized FailedSharing text.
                LogManager.GetInstance().GoLogMessage("Failed to add sharing infomation in file '" + watermarkFilePath + "' Error details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedSharing", System.Threading.Thread.CurrentThread.CurrentCulture) + watermarkFilePath, globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Re-saves a watermark file with its first item made usable here. The file is loaded
        /// twice: first with false, to read the first item's FileRelativePath, then with true for
        /// the items that are saved. Text types keep their font only if it is installed, or a
        /// user-chosen replacement is used; all others get Arial. SaveWatermark.Save then writes
        /// the list back over the same file.
        /// </summary>
        private void ExtractImagesFromWatermarkFile(String watermarkFilePath)
        {
            try
            {
                var objIWKParser = new IWKParser();
                List<WatermarkItem> watermarkItemsList = objIWKParser.Load(watermarkFilePath, false);

                // An empty item list skips the font handling and the save.
                if (watermarkItemsList.Count > 0)
                {
                    WatermarkItem watermarkItem = watermarkItemsList[0];

                    // store the offline relative filepath
                    string filepath = watermarkItem.FileRelativePath;
                    // The second load replaces both the list and its items. The relative path read
                    // from the first load is therefore copied onto the new first item.
                    watermarkItemsList = objIWKParser.Load(watermarkFilePath, true);
                    watermarkItem = watermarkItemsList[0];
                    watermarkItem.FileRelativePath = filepath;

                    // A first item without a name takes the file name; for a file Logo.iwk this is
                    // Logo. That name also becomes objMetadata.Name.
                    if (String.IsNullOrEmpty(watermarkItem.Name))
                    {
                        watermarkItem.Name = System.IO.Path.GetFileNameWithoutExtension(watermarkFilePath);
                    }

                    WatermarkMetadataInformation objMetadata = new WatermarkMetadataInformation();
                    objMetadata.Name = watermarkItem.Name;
                    // Only the three text types are checked against the installed fonts.
                    if (watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_TEXT || watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_BANNER_TEXT || watermarkItem.Type == WatermarkItem.WatermarkTypes.ios_ARC_TEXT)
                    {
                        System.Drawing.Text.InstalledFontCollection objCollection = new System.Drawing.Text.InstalledFontCollection();
                        System.Drawing.FontFamily[] Families = objCollection.Families;

                        bool isFontInstalled = false;
                        // Installed family names are compared with the item's font name, ignoring
                        // case under the current culture; the loop stops at the first match.
                        foreach (System.Drawing.FontFamily font in Families)
                        {
                            if (font.Name.Equals(watermarkItem.FontName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                isFontInstalled = true;
                                break;
                            }
                        }
                        if (!isFontInstalled)
                        {
                            // With the checkBoxAlert setting on, the user is not asked and Arial
                            // is set at once.
                            if (!IWatermarkPro.Properties.Settings.Default.checkBoxAlert)
                            {
                                if (System.Windows.Forms.MessageBox.Show("The font(s) " + watermarkItem.FontName + " in the watermark '" +
                                    watermarkItem.Name + "' are not installed on this system\nDo you want to select a replacement font? ", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    // Picking a font in the dialog sets its family name.
                                    // Cancelling the dialog, or answering No to the prompt, falls
                                    // back to Arial.
                                    FontDialog fd = new FontDialog();
                                    if (fd.ShowDialog() == DialogResult.OK)
                                        watermarkItem.FontName = fd.Font.Name;
                                    else
                                        watermarkItem.FontName = "Arial";
                                }
                                else
                                    watermarkItem.FontName = "Arial";
                            }
                            else
                                watermarkItem.FontName = "Arial";
                        }
                    }
                    else
                    {
                        // Non-text types always get Arial, replacing whatever font name they
                        // carried.
                        watermarkItem.FontName = "Arial";
                    }
                    //save the watermark with the watermark out path to overwrite the wrk file
                    SaveWatermark.Save(watermarkItem, watermarkItemsList, this, true, objMetadata, false, true);
                }
                watermarkItemsList = objIWKParser.Load(watermarkFilePath, true);
            }

            catch (System.Exception ex)
            {
                // Failures show the localized ExceptionOccured text followed by the exception
                // message; nothing is logged here.
                System.Windows.Forms.MessageBox.Show(String.Format(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", System.Threading.Thread.CurrentThread.CurrentCulture) + " {0}", ex.Message),
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This handler and the click handlers below bring the owner form to the front when any
        /// part of the panel is clicked. Any exception from BringToFront is ignored.
        /// </summary>
        private void pictureBoxWatermarkManager_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }
        private void dataGridViewManageandEdit_Click(object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void richTextBoxWatermarkSummary_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void textBoxSearch_Click(System.Object sender, System.EventArgs e)
        {
            // After the owner is raised, the search box takes focus again.
            try { _oOwner.BringToFront(); textBoxSearch.Focus(); } catch { }
        }

        private void statusStrip1_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void frmSlidingMainPanelManageANDEdit_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void labelWatermarks_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void splitContainerWatermarkManager_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void splitContainerPicAndInfo_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }
        private void pictureBoxSearch_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void splitContainerPicAndInfo_Panel2_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        private void splitContainerPicAndInfo_Panel1_Click(System.Object sender, System.EventArgs e)
        {
            try { _oOwner.BringToFront(); } catch { }
        }

        /// <summary>
        /// Renames the selected watermark when the name box loses focus. The old file's items are
        /// written to a new file under the trimmed name. Only if that save reports success is the
        /// old file deleted, the list entry replaced with metadata read from the new file, and grid
        /// cells 1 and 2 set to the new name and date. Most rejected cases exit silently; only an
        /// existing target file shows a message.
        /// </summary>
        private void textBoxWatermarkName_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (textBoxWatermarkName.Text == string.Empty)
                {
                    return;
                }
                DataGridViewSelectedRowCollection selectedRow = dataGridViewManageandEdit.SelectedRows;
                // Renaming needs exactly one selected row; none or several leave everything as it
                // is.
                if (selectedRow.Count != 1)
                {
                    return;
                }
                DataGridViewRow row = selectedRow[0];
                // The text is trimmed first, so "Logo " and "Logo" count as the same name in the
                // comparisons below.
                string strWatermarkName = textBoxWatermarkName.Text.Trim();//new name for watermark
                if (strWatermarkName == row.Cells["ColumnName"].Value.ToString())
                {
                    return;
                }
                WatermarkMetadataInformation objWatermarkMetadataInformation = waterMarksMetaDataInfoList.Where(w => w.Name == row.Cells["ColumnName"].Value.ToString()).FirstOrDefault();
                if (objWatermarkMetadataInformation == null)
                {
                    return;
                }
                if (strWatermarkName == objWatermarkMetadataInformation.Name)
                { return; }
                string strNewFilePath = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), strWatermarkName) + globalDefines.IWKFileExtension;
                // An existing file under the new name blocks the rename with the
                // DuplicateWatermarkFile message, so an existing watermark is never overwritten
                // this way.
                if (System.IO.File.Exists(strNewFilePath))
                {
                    LogManager.GetInstance().GoLogMessage(IWatermarkPro.Properties.Resources.DuplicateWatermarkFile, 9);
                    System.Windows.Forms.MessageBox.Show(IWatermarkPro.Properties.Resources.DuplicateWatermarkFile, globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                var objIWKParser = new IWKParser();
                var objIWKExporter = new IWKExporter();
                var watermarkItemsToMerge = new List<WatermarkItem>();
                // The old file is loaded from a path built from the entry's name, while the delete
                // below uses the entry's iwkFileFullyQualifiedName.
                watermarkItemsToMerge = objIWKParser.Load(System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), objWatermarkMetadataInformation.Name) + globalDefines.IWKFileExtension, true);

                bool isSaved = objIWKExporter.SaveWatermarkToFile(strNewFilePath, watermarkItemsToMerge, strWatermarkName);

                // Errors in the delete and list update are caught and dropped without any message.
                try
                {
                    if (isSaved)
                    {
                        System.IO.File.Delete(objWatermarkMetadataInformation.iwkFileFullyQualifiedName);
                        // The old entry is removed and the new one added at the end of the list,
                        // while the grid row keeps its position.
                        waterMarksMetaDataInfoList.Remove(objWatermarkMetadataInformation);
                        WatermarkMetadataInformation objNewWatermarkMetadataInformation = GetMetadataFromIWKFile(strNewFilePath);
                        waterMarksMetaDataInfoList.Add(objNewWatermarkMetadataInformation);
                        row.Cells[1].Value = objNewWatermarkMetadataInformation.Name;
                        row.Cells[2].Value = objNewWatermarkMetadataInformation.DATE;
                    }
                }

                catch (System.Exception)
                { }
            }

            catch (System.Exception)
            { return; }
        }

        /// <summary>
        /// Filters typing in the name box. Enter or line feed moves focus to the grid, which raises
        /// Leave and so the rename. Escape puts back the selected row's name. Back, Tab and
        /// vertical tab pass through. Any other character the platform forbids in file names is
        /// dropped by setting Handled.
        /// </summary>
        private void textBoxWatermarkName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Invalid characters come from the platform's file-name rules, because the typed
                // text becomes the .iwk file name.
                char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();

                if (e.KeyChar == (char)Keys.LineFeed || e.KeyChar == (char)Keys.Return)
                {
                    dataGridViewManageandEdit.Focus();
                    e.Handled = true;
                }

                else if (e.KeyChar == (char)Keys.Escape)
                {
                    // With no selected row or several, Escape leaves the typed text in place.
                    DataGridViewSelectedRowCollection selectedRow = dataGridViewManageandEdit.SelectedRows;
                    if (selectedRow.Count != 1)
                    {
                        return;
                    }
                    DataGridViewRow row = selectedRow[0];
                    textBoxWatermarkName.Text = row.Cells["ColumnName"].Value.ToString();
                    e.Handled = true;
                }

                else if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Tab || e.KeyChar == '\v' || e.KeyChar == (char)Keys.Tab)
                {
                    //Allow valid keys
                }

                else if (invalidChars.Contains(e.KeyChar))
                {
                    //Special char is invalid here, do not allow.
                    e.Handled = true;
                }
            }

            catch (System.Exception)
            { }
        }

        #region Seldetra

        /// <summary>
        /// Builds one pending upload candidate, with an empty AlbumName, for each selected row that
        /// has a metadata entry and whose file is at most 4194304 bytes (4 × 1024 × 1024). A
        /// 4194305-byte file gets the message instead. The list goes to the owner's
        /// UploadSeldetraWatermarks even when empty. Any exception, such as FileInfo.Length on a
        /// missing file, ends the method silently.
        /// </summary>
        public void UploadedSelectedWatermarks()
        {
            try
            {
                DataGridViewSelectedRowCollection selectedRow = dataGridViewManageandEdit.SelectedRows;
                var seldetraWatermarkCandidates = new List<SeldetraWatermarkCandidates>();
                if (selectedRow.Count > 0)
                {
                    string strSourceName = null;
                    string strWatermarkPath = null;
                    foreach (DataGridViewRow row in selectedRow)
                    {
                        strSourceName = row.Cells["ColumnName"].Value.ToString();
                        if (waterMarksMetaDataInfoList.Where(w => w.Name == strSourceName).FirstOrDefault() != null)
                        {
                            strWatermarkPath = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), strSourceName + globalDefines.IWKFileExtension);
                            var fileInfo = new FileInfo(strWatermarkPath);
                            // The limit is inclusive: a file of exactly 4194304 bytes is still
                            // accepted.
                            if (fileInfo.Length <= 4194304L)
                            {
                                var objSeldetraWatermarkCandidates = new SeldetraWatermarkCandidates();
                                objSeldetraWatermarkCandidates.WatermarkPath = strWatermarkPath;
                                objSeldetraWatermarkCandidates.WatermarkName = strSourceName;
                                objSeldetraWatermarkCandidates.AlbumName = "";
                                objSeldetraWatermarkCandidates.WatermarkUploadStatus = SeldetraWatermarkUploadStatus.pending;
                                seldetraWatermarkCandidates.Add(objSeldetraWatermarkCandidates);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Larger than 4 MB watermark file '" + System.IO.Path.GetFileName(strWatermarkPath) + "' cannot be uploaded on seldetra.", globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                ((frmIWaterMarkPro)_oOwner).UploadSeldetraWatermarks(seldetraWatermarkCandidates);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works like UploadedSelectedWatermarks but walks every grid row, whether selected or not.
        /// </summary>
        public void UploadedAllWatermarks()
        {
            try
            {
                string strSourceName = null;
                string strWatermarkPath = null;
                var seldetraWatermarkCandidates = new List<SeldetraWatermarkCandidates>();
                foreach (DataGridViewRow row in dataGridViewManageandEdit.Rows)
                {
                    strSourceName = row.Cells["ColumnName"].Value.ToString();
                    if (waterMarksMetaDataInfoList.Where(w => w.Name == strSourceName).FirstOrDefault() != null)
                    {
                        strWatermarkPath = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), strSourceName + globalDefines.IWKFileExtension);
                        var fileInfo = new FileInfo(strWatermarkPath);
                        if (fileInfo.Length <= 4194304L)
                        {
                            var objSeldetraWatermarkCandidates = new SeldetraWatermarkCandidates();
                            objSeldetraWatermarkCandidates.WatermarkPath = strWatermarkPath;
                            objSeldetraWatermarkCandidates.WatermarkName = strSourceName;
                            objSeldetraWatermarkCandidates.AlbumName = "";
                            objSeldetraWatermarkCandidates.WatermarkUploadStatus = SeldetraWatermarkUploadStatus.pending;
                            seldetraWatermarkCandidates.Add(objSeldetraWatermarkCandidates);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Larger than 4 MB watermark file '" + System.IO.Path.GetFileName(strWatermarkPath) + "' cannot be uploaded on seldetra.", globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }
                }
                ((frmIWaterMarkPro)_oOwner).UploadSeldetraWatermarks(seldetraWatermarkCandidates);
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Only recolours the search box: black when any grid row's name cell (index 1) starts with
        /// the text, ignoring case, and red otherwise. Selection and scrolling are not changed.
        /// Empty text matches every row, so the box stays black whenever the grid has a row.
        /// </summary>
        private void SearchWatermark(string _text)
        {
            bool found = false;
            for (int i = 0; i < dataGridViewManageandEdit.Rows.Count; i++)
            {
                if (dataGridViewManageandEdit.Rows[i].Cells[1].Value.ToString().ToLower().StartsWith(_text.ToLower()))
                {
                    found = true;
                    break;
                }
            }
            if (found)
                textBoxSearch.ForeColor = System.Drawing.Color.Black;
            else
                textBoxSearch.ForeColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// After login, only logout, album selection and upload are enabled, so login cannot be
        /// chosen twice.
        /// </summary>
        public void UpdateContextMenuOnSeldetraLogin()
        {
            loginToolStripMenuItemSeldetra.Enabled = false;
            selectAlbumToolStripMenuItemSeldetra.Enabled = true;
            uploadWaterMarkToolStripMenuItemSeldetra.Enabled = true;
            logoutToolStripMenuItemSeldetra.Enabled = true;
        }
        /// <summary>
        /// After logout, only login is enabled, which is the reverse of the login state.
        /// </summary>
        public void UpdateContextMenuOnSeldetraLogout()
        {
            loginToolStripMenuItemSeldetra.Enabled = true;
            selectAlbumToolStripMenuItemSeldetra.Enabled = false;
            uploadWaterMarkToolStripMenuItemSeldetra.Enabled = false;
            logoutToolStripMenuItemSeldetra.Enabled = false;
        }

        /// <summary>
        /// The login, album and logout menu items pass straight to the owner form, with no error
        /// handling here.
        /// </summary>
        private void loginToolStripMenuItemSeldetra_Click(object sender, EventArgs e)
        {
            ((frmIWaterMarkPro)_oOwner).SeldetraLogin();
        }

        private void selectAlbumToolStripMenuItemSeldetra_Click(object sender, EventArgs e)
        {
            ((frmIWaterMarkPro)_oOwner).ShowSeldetraManageAlbums();
        }

        /// <summary>
        /// Applies the same filtering as UploadedSelectedWatermarks, but calls the owner only when
        /// at least one row is selected. The oversize message starts with the localized LargeFile
        /// text.
        /// </summary>
        private void uploadWaterMarkToolStripMenuItemSeldetra_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection selectedRow = dataGridViewManageandEdit.SelectedRows;
                if (selectedRow.Count > 0)
                {
                    string strSourceName = null;
                    string strWatermarkPath = null;
                    var seldetraWatermarkCandidates = new List<SeldetraWatermarkCandidates>();
                    foreach (DataGridViewRow row in selectedRow)
                    {
                        strSourceName = row.Cells["ColumnName"].Value.ToString();
                        if (waterMarksMetaDataInfoList.Where(w => w.Name == strSourceName).FirstOrDefault() != null)
                        {
                            strWatermarkPath = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), strSourceName + globalDefines.IWKFileExtension);
                            var fileInfo = new FileInfo(strWatermarkPath);
                            if (fileInfo.Length <= 4194304L)
                            {
                                var objSeldetraWatermarkCandidates = new SeldetraWatermarkCandidates();
                                objSeldetraWatermarkCandidates.WatermarkPath = strWatermarkPath;
                                objSeldetraWatermarkCandidates.WatermarkName = strSourceName;
                                objSeldetraWatermarkCandidates.AlbumName = "";
                                objSeldetraWatermarkCandidates.WatermarkUploadStatus = SeldetraWatermarkUploadStatus.pending;
                                seldetraWatermarkCandidates.Add(objSeldetraWatermarkCandidates);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("LargeFile", System.Threading.Thread.CurrentThread.CurrentCulture) + System.IO.Path.GetFileName(strWatermarkPath) + "' cannot be uploaded on seldetra.", globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                    }
                    ((frmIWaterMarkPro)_oOwner).UploadSeldetraWatermarks(seldetraWatermarkCandidates);
                }
            }
            catch
            {
            }
        }

        private void logoutToolStripMenuItemSeldetra_Click(object sender, EventArgs e)
        {
            ((frmIWaterMarkPro)_oOwner).SeldetraLogout();
        }
        #region Add New Watermark
        /// <summary>
        /// Opens the new-style editor with an empty metadata object for the given type, but only
        /// when a source image is selected. Otherwise a plain SelectImage message appears. The
        /// owner's output progress window is hidden first. If the editor disposed itself during
        /// construction, it is not shown. Unlike the merge and duplicate paths, the editor is shown
        /// without an owner.
        /// </summary>
        private void ShowWatermarkEditor(WatermarkItem.WatermarkTypes WatarmarkType)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(GetSelectedSourceImageFilePath())) { System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("SelectImage", System.Threading.Thread.CurrentThread.CurrentCulture)); return; }

                (_oOwner as frmIWaterMarkPro).HideOutputProgressWindow();
                WatermarkMetadataInformation objMetadata = new WatermarkMetadataInformation();

                frmNewWatermarkEditor objEditor = new frmNewWatermarkEditor(objMetadata, this, false, WatarmarkType, false);
                // The editor's constructor can leave it disposed; showing a disposed form would
                // throw, so the method returns instead.
                if (objEditor.IsDisposed) { return; }

                if (IWatermarkPro.Properties.Settings.Default.checkBoxEditors) { LogManager.GetInstance().GoLogMessage("Editor opened for adding new watermark", 8); }
                objEditor.Show();
            }

            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionEditor", System.Threading.Thread.CurrentThread.CurrentCulture)+ ex.Message, globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each add-menu item maps to one WatermarkTypes value passed to ShowWatermarkEditor.
        /// </summary>
        private void textToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_TEXT);
        }

        private void textArcToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_ARC_TEXT);
        }

        private void textBannerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_BANNER_TEXT);
        }
        private void graphicToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_GRAPHIC);
        }

        private void linesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_X_LINES);
        }

        private void qRCodeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_QR_CODE);
        }
        /// <summary>
        /// The vector, border and metadata menu items only show the localized FeatureComingSoon
        /// notice and open no editor.
        /// </summary>
        private void vectorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FeatureComingSoon", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void borderToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FeatureComingSoon", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void metadataToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FeatureComingSoon", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void stegoMarkHiddenTextToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowWatermarkEditor(WatermarkItem.WatermarkTypes.ios_HIDDENStego);
        }
        #endregion

        private void richTextBoxWatermarkSummary_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components container, when one exists, before the base form's
        /// own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
