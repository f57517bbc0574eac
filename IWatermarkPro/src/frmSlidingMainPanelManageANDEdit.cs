/*
 * Manages the watermark list in the sliding main panel: editing, creating, deleting, locking,
 * selecting, reformatting dates and dragging watermark files in and out. Each grid row shows a
 * watermark by name; the name cell is matched against waterMarksMetaDataInfoList entries, whose
 * file paths the handlers read, rewrite or delete. The current selection is persisted as a
 * pipe-separated list of names in the SelectedWatermarkCollection setting. After changing it,
 * handlers call the owner form's watermarkSelectionChange and refresh the preview. Mouse-down,
 * mouse-move and mouse-up share the press point, the dragging flag and the list of paths to drag,
 * and together they start a file drag of the selected watermarks.
 */
using System;
using System.Data;
using System.Linq;
using SlideDialog;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.Collections.Generic;

namespace IWatermarkPro
{
    public partial class frmSlidingMainPanelManageANDEdit
    {
        /// <summary>
        /// name, lengthened by suffix while a watermark file of that name exists, so a new file never
        /// overwrites one: "A Copy" exists, so try "A Copy Copy", then "A Copy Copy Copy", and so on.
        /// </summary>
        private static string GetFreeWatermarkName(string name, string suffix)
        {
            // The loop stops at the first name with no matching file in the watermarks folder, so
            // a free name comes back unchanged and no suffix is added.
            while (System.IO.File.Exists(System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), name + globalDefines.IWKFileExtension)))
            {
                name = name + suffix;
            }
            return name;
        }

        /// <summary>
        /// Opens a watermark in the editor. A locked one is first copied to a free " Copy" name and
        /// the copy is edited. An unlocked one needs a selected source image and a supported
        /// first-item type. Enabled is set to false while loading and is set back to true on the
        /// two early returns for a missing image or an editor closed during its own setup. Any
        /// exception is logged and reported with the watermark name.
        /// </summary>
        private void EditWaterMark(WatermarkMetadataInformation wminfo)
        {
            try
            {
                //Show user that watermark is loading
                ((frmIWaterMarkPro)_oOwner).labelProcessingState.Text = "Loading " + System.IO.Path.GetFileName(GetSelectedSourceImageFilePath());
                ((frmIWaterMarkPro)_oOwner).labelProcessingState.Refresh();

                //Also disable the watermark in the grid
                wminfo.Enabled = false;

                //Here we must LOCK (READ ONLY) Bookmark, this bookmark cannot be changed, copy it to other name and allow only edit that copy
                if (wminfo.ReadOnly)
                {
                    IWKExporter exporter = new IWKExporter();
                    IWKParser parser = new IWKParser();
                    // The copy is named after the locked watermark plus " Copy", lengthened while
                    // that file is taken.
                    string tmpBookmarkName = GetFreeWatermarkName(wminfo.Name + " Copy", " Copy");
                    // The full path of the copy; the same value is used both to save the copy and
                    // to read its metadata back.
                    string bookmarkName = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), tmpBookmarkName + globalDefines.IWKFileExtension);
                    if(Properties.Settings.Default.checkBoxEditors)
                        LogManager.GetInstance().GoLogMessage("Copy of watermark: " + wminfo.Name + " is created", 9);

                    // The items are read from the locked file and written under the new path and
                    // name, so the locked file itself is left as it was.
                    List<WatermarkItem> items = parser.Load(wminfo.iwkFileFullyQualifiedName, true);
                    exporter.SaveWatermarkToFile(bookmarkName, items, tmpBookmarkName);
                    items = null;
                    parser = null;
                    exporter = null;
                    WatermarkMetadataInformation wminfo2 = null;

                    // The copy's metadata is read from the written file rather than taken from
                    // wminfo, so the list entry shows what was actually saved; if no file was
                    // written, nothing is added and no editor opens.
                    if (System.IO.File.Exists(bookmarkName))
                    {
                        wminfo2 = GetMetadataFromIWKFile(bookmarkName);
                        // DATE is converted to the display format the user picked before the entry
                        // reaches the list and grid.
                        wminfo2.DATE = DateTimeToSelectedFormat(wminfo2.DATE);
                        //ok we have file and meta information, put into collection so thats all looks good in bookmark pane
                        addNewWatermarkInfoToList(wminfo2);
                        FillWaterMarkSlidingPanel();

                        // Set before the editor is created; the unlocked branch below sets it back
                        // to false.
                        IsLockedWatermark = true;
                        frmNewWatermarkEditor frm = new frmNewWatermarkEditor(wminfo2, this, true, false);
                        frm.Show(((frmIWaterMarkPro)_oOwner));

                        // Show is non-modal, so IsWatermarkModified is read right after the window
                        // opens, not after the user closes it.
                        if (frm.IsWatermarkModified)
                            ((frmIWaterMarkPro)_oOwner).watermarkSelectionChange();
                    }
                }
                else
                {
                    IsLockedWatermark = false;
                    bookmarkName = wminfo.Name;
                    // Editing an unlocked watermark needs a source image selected; Enabled is
                    // restored because nothing was opened.
                    if (string.IsNullOrWhiteSpace(GetSelectedSourceImageFilePath()))
                    {
                        MessageBox.Show(frmIWaterMarkPro.gResx.GetString("SelectImage", System.Threading.Thread.CurrentThread.CurrentCulture));
                        wminfo.Enabled = true;
                        return;
                    }
                    IWKParser parser = new IWKParser();

                    List<WatermarkItem> items = parser.Load(wminfo.iwkFileFullyQualifiedName, true);

                    // Only the first item's type picks the editor; a file with no items keeps
                    // ios_INVALID and falls to the default case.
                    WatermarkItem.WatermarkTypes wt = WatermarkItem.WatermarkTypes.ios_INVALID;
                    if (items.Count > 0)
                        wt = items[0].Type;

                    switch (wt)
                    {
                        case WatermarkItem.WatermarkTypes.ios_TEXT:
                        case WatermarkItem.WatermarkTypes.ios_ARC_TEXT:
                        case WatermarkItem.WatermarkTypes.ios_GRAPHIC:
                        case WatermarkItem.WatermarkTypes.ios_QR_CODE:
                        case WatermarkItem.WatermarkTypes.ios_HIDDENStego:
                        case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT:
                        case WatermarkItem.WatermarkTypes.ios_X_LINES:
                        {
                            // The editor is kept in tempEditorList, so the panel holds a reference
                            // to every editor it opened.
                            frmNewWatermarkEditor newFrm = new frmNewWatermarkEditor(wminfo, this, true, wt, false);
                            tempEditorList.Add(newFrm);

                            if (newFrm.IsDisposed) // Если creator был закрыт по onshow
                            {
                                wminfo.Enabled = true;
                                return;
                            }

                            LogManager.GetInstance().GoLogMessage("Watermark: " + wminfo.Name + " is opened in editor for editing", 8);

                            // As in the locked branch, Show returns at once, so the check below
                            // runs while the editor is still open.
                            newFrm.Show();

                            if (newFrm.IsWatermarkModified)
                                ((frmIWaterMarkPro)_oOwner).watermarkSelectionChange();
                        }
                        break;

                        // Every type not listed above, including ios_INVALID from an empty file,
                        // only gets the "coming soon" notice.
                        default:
                        {
                            MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FeatureComingSoon", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at level 9, and the localized error message is shown with the watermark
                // name appended.
                LogManager.GetInstance().GoLogMessage("Error occored while editing watermark. Details: " + ex.Message, 9);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorOpeningEditing", System.Threading.Thread.CurrentThread.CurrentCulture) + wminfo.Name, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ((frmIWaterMarkPro)_oOwner).labelProcessingState.Text = string.Empty;
        }
        /// <summary>
        /// Brings the owner forward and hides its output progress window before the shared edit
        /// path runs; any exception is swallowed without a message.
        /// </summary>
        public void buttonEditWaterMark_Click(object sender, EventArgs e)
        {
            try
            {
                _oOwner.BringToFront();
                ((frmIWaterMarkPro)_oOwner).HideOutputProgressWindow();
                EditWatermarkCommon();
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// Shows the "create watermark" context menu at the cursor. Section header labels are added
        /// at positions 0, 4 and 10 unless a label containing "----" is already there. Because
        /// every inserted header starts with "-----", later clicks find their own headers and add
        /// nothing twice.
        /// </summary>
        public void buttonAddWaterMark_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem labelVisibleWatermarksText = editorContextMenuStrip.Items[0];
                if (labelVisibleWatermarksText != null && !labelVisibleWatermarksText.Text.Contains("----"))
                { // Для исключения дублирования в случае вызова функции несколько раз
                    editorContextMenuStrip.Items.Insert(0, new ToolStripLabel() { Text = "-----" + frmIWaterMarkPro.gResx.GetString("CreateVisibleText", System.Threading.Thread.CurrentThread.CurrentCulture), Font = new System.Drawing.Font("Time New Roman", 9, System.Drawing.FontStyle.Bold), ForeColor = Color.Gray });
                }

                // This index is read after the header at 0 may have been inserted, so positions 4
                // and 10 count the headers already in place.
                ToolStripItem labelVisibleWatermarksImages = editorContextMenuStrip.Items[4];
                if (labelVisibleWatermarksImages != null && !labelVisibleWatermarksImages.Text.Contains("----"))
                { // Для исключения дублирования в случае вызова функции несколько раз
                    editorContextMenuStrip.Items.Insert(4, new ToolStripLabel() { Text = "-----" + frmIWaterMarkPro.gResx.GetString("CreateVisibleGraphics", System.Threading.Thread.CurrentThread.CurrentCulture), Font = new System.Drawing.Font("Time New Roman", 9, System.Drawing.FontStyle.Bold), ForeColor = Color.Gray });
                }

                ToolStripItem labelInvisibleWatermaks = editorContextMenuStrip.Items[10];
                if (labelInvisibleWatermaks != null && !labelInvisibleWatermaks.Text.Contains("----"))
                { // Для исключения дублирования в случае вызова функции несколько раз
                    editorContextMenuStrip.Items.Insert(10, new ToolStripLabel() { Text = "-----" + frmIWaterMarkPro.gResx.GetString("CreateInvisible", System.Threading.Thread.CurrentThread.CurrentCulture), Font = new System.Drawing.Font("Time New Roman", 9, System.Drawing.FontStyle.Bold), ForeColor = Color.Gray });
                }

                editorContextMenuStrip.Show(Cursor.Position);
            }
            catch (Exception ex)
            {
                // An index beyond the end of the menu items also lands here, and the exception
                // text is appended to the message.
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("UnableCreateMenu", System.Threading.Thread.CurrentThread.CurrentCulture) + ex.Message, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Summary text updater
        private void UpdatePreviewSection(int count)
        {
            // With no rows, the summary is cleared, removal is disabled and the owner's checkbox
            // is set to false. With rows, only the checkbox changes; the remove button is not
            // enabled here.
            if (count == 0)
            {
                richTextBoxWatermarkSummary.Text = string.Empty;
                buttonRemoveWaterMark.Enabled = false;
                ((frmIWaterMarkPro)_oOwner).UpdateValueOfCheckBoxImageWith(false);
            }
            else
                ((frmIWaterMarkPro)_oOwner).UpdateValueOfCheckBoxImageWith(true);
        }
        /// <summary>
        /// Deletion is gated on the persisted selection setting, not on the grid's current
        /// selection, which DeleteSelectedWatermarks then walks.
        /// </summary>
        private void buttonRemoveWaterMark_Click(object sender, EventArgs e)
        {
            try
            {
                _oOwner.BringToFront();
                if (!string.IsNullOrEmpty(Properties.Settings.Default.SelectedWatermarkCollection))
                    DeleteSelectedWatermarks();
                else
                {
                    //Showing message box if we don't have selected watermark to delete
                    MessageBox.Show(frmIWaterMarkPro.gResx.GetString("SelectWatermarkDelete", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        private void ss_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Deletes every selected row's watermark, then rebuilds the grid. If rows remain, the
        /// first row becomes the saved selection, the owner is notified and the preview is updated;
        /// otherwise the saved selection is cleared and the preview section is reset.
        /// </summary>
        public void DeleteSelectedWatermarks()
        {
            foreach (DataGridViewRow row in dataGridViewManageandEdit.SelectedRows)
            {
                // Column 1 holds the name; null is passed as the modified date, so the owner's
                // selectedWatermark is not replaced.
                WatermarkDeleted(row.Cells[1].Value.ToString(), null);
            }
            FillWaterMarkSlidingPanel();

            if (dataGridViewManageandEdit.Rows.Count > 0)
            {
                Properties.Settings.Default.SelectedWatermarkCollection = dataGridViewManageandEdit.Rows[0].Cells[1].Value.ToString();
                Properties.Settings.Default.Save();
                string newSelectedWatermarkName = dataGridViewManageandEdit.Rows[0].Cells[1].Value.ToString();
                waterMarksMetaDataInfoList.Where(w => w.Name == newSelectedWatermarkName).FirstOrDefault();
                //Raising watermark select event
                ((frmIWaterMarkPro)_oOwner).watermarkSelectionChange();
                buttonRemoveWaterMark.Enabled = true;
                UpdatePreviewSection(dataGridViewManageandEdit.Rows.Count);
                UpdateWatermarkManagerPreviewWithSelectedWatermark();
            }
            else
            {
                Properties.Settings.Default.SelectedWatermarkCollection = string.Empty;
                Properties.Settings.Default.Save();
            }
            // True only when the else branch above ran, so the preview section is reset just for
            // an empty grid.
            if (dataGridViewManageandEdit.Rows.Count == 0)
            {
                UpdatePreviewSection(dataGridViewManageandEdit.Rows.Count);
            }
        }
        /// <summary>
        /// Deletes the first unlocked entry with the given name, removing its file and its list
        /// entry. A locked entry with that name only triggers the "locked" warning. When
        /// modifiedInfo is given, the owner's selectedWatermark is first replaced by a new record
        /// carrying the name and that date.
        /// </summary>
        public void WatermarkDeleted(string name, string modifiedInfo)
        {
            if (modifiedInfo != null)
            {
                ((frmIWaterMarkPro)_oOwner).selectedWatermark = new WatermarkMetadataInformation();
                ((frmIWaterMarkPro)_oOwner).selectedWatermark.Name = name;
                ((frmIWaterMarkPro)_oOwner).selectedWatermark.DATE = modifiedInfo;
            }
            // Every path that handles a matching name ends with break, which keeps the foreach
            // from resuming after Remove has changed the list.
            foreach (var metaData in waterMarksMetaDataInfoList)
            {
                if (metaData.Name.Equals(name) && !metaData.ReadOnly)
                {
                    // An unlocked entry whose file is already gone ends the search without
                    // removing the entry from the list.
                    if (System.IO.File.Exists(metaData.iwkFileFullyQualifiedName))
                    {
                        try
                        {
                            System.IO.File.Delete(metaData.iwkFileFullyQualifiedName);
                            if (Properties.Settings.Default.checkBoxGeneral || Properties.Settings.Default.checkBoxEditors)
                                LogManager.GetInstance().GoLogMessage("Watermark deleted: " + metaData.Name, 9);
                            // The entry leaves the list only after the file delete succeeded; a
                            // failed delete keeps both and reports the path.
                            waterMarksMetaDataInfoList.Remove(metaData);
                            break;
                        }
                        catch (Exception ex)
                        {
                            LogManager.GetInstance().GoLogMessage("Failed to delete file '" + metaData.iwkFileFullyQualifiedName + "'. Error details: " + ex.Message, 9);
                            MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedDelete", System.Threading.Thread.CurrentThread.CurrentCulture) + metaData.iwkFileFullyQualifiedName, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    else
                        break;
                }
                else
                {
                    // The else branch also receives every non-matching name, and those continue to
                    // the next entry.
                    if (metaData.Name.Equals(name))
                    {
                        MessageBox.Show(frmIWaterMarkPro.gResx.GetString("WatermarkLocked", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);


                        break;
                    }
                    continue;
                }
            }
        }
        /// <summary>
        /// Header clicks (row -1) are ignored. The drag state is reset so the presses of the
        /// double-click do not go on to start a file drag.
        /// </summary>
        private void dataGridViewManageandEdit_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1) return;
                _pointMouseDownOnGrid = Point.Empty;
                _isGridItemDragging = false;
                _oOwner.BringToFront();
                EditWatermarkCommon();
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// Clearing the press point makes the next mouse move without a new press return early in
        /// MouseMove.
        /// </summary>
        private void dataGridViewManageandEdit_MouseUp(object sender, MouseEventArgs e)
        {
            _pointMouseDownOnGrid = Point.Empty;
            _isGridItemDragging = false;
        }
        /// <summary>
        /// Starts a drag of a single selected watermark file once the left button has moved far
        /// enough from the recorded press. Multi-file drags are started at once in MouseDown.
        /// </summary>
        private void dataGridViewManageandEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            if (_pointMouseDownOnGrid == Point.Empty || _isGridItemDragging)
                return;

            if (_fileNamesDraggingOut.Count == 1)
            {
                // The move must reach the system drag size on either axis. With a 4x4 drag size, a
                // press at (10,10) followed by a move to (13,14) starts the drag, since |14-10| =
                // 4 ≥ 4.
                if ((Math.Abs(e.X - _pointMouseDownOnGrid.X) >= SystemInformation.DragSize.Width) || (Math.Abs((e.Y - _pointMouseDownOnGrid.Y))) >= SystemInformation.DragSize.Height)
                {
                    // Set before DoDragDrop, which blocks until the drop ends, so moves raised
                    // meanwhile return early instead of starting a second drag.
                    _isGridItemDragging = true;
                    try
                    {
                        //Initiate drag of target watermark file
                        dataGridViewManageandEdit.DoDragDrop(new DataObject(DataFormats.FileDrop, _fileNamesDraggingOut.ToArray()), DragDropEffects.Copy);
                    }
                    catch (Exception ex)
                    {
                        if (Properties.Settings.Default.checkBoxGeneral)
                            LogManager.GetInstance().GoLogMessage("Error in datagridview on MouseMove - Detail: " + ex.Message, 9);
                    }
                }
            }
        }
        /// <summary>
        /// Saves the selected rows' names, toggles locking when the lock column was clicked, and
        /// notifies the owner. The watermark used for locking and IPTC is the one in the clicked
        /// row, looked up by name. Any exception is swallowed.
        /// </summary>
        private void dataGridViewManageandEdit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on headers or row headers have negative indexes and change nothing.
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return; // Проверка корректности индексов

                DataGridViewSelectedRowCollection selectedRows = dataGridViewManageandEdit.SelectedRows;

                if (selectedRows.Count == 0) return; // Проверка выбранных строк

                // Очистка предыдущих настроек
                Properties.Settings.Default.SelectedWatermarkCollection = string.Empty;

                // Добавление выбранных водяных знаков в коллекцию
                foreach (DataGridViewRow row in selectedRows)
                {
                    // Each name is added with a trailing "|". For rows A and B this builds "A|B|",
                    // and the Trim below turns it into "A|B"; the Trim would also remove a "|" at
                    // either end of a name.
                    Properties.Settings.Default.SelectedWatermarkCollection += dataGridViewManageandEdit.Rows[row.Index].Cells["ColumnName"].Value.ToString() + "|";
                }

                // Сохранение настроек
                Properties.Settings.Default.SelectedWatermarkCollection = Properties.Settings.Default.SelectedWatermarkCollection.Trim('|');
                // The selection is saved before the owner is told to format the name, so the owner
                // can read the new value from the settings.
                Properties.Settings.Default.Save();

                // Форматирование имени выбранного водяного знака
                ((frmIWaterMarkPro)_oOwner).FormatSelectedWatermarkName();

                // Логирование
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Watermark selected :" + Properties.Settings.Default.SelectedWatermarkCollection, 9);
                }

                // Получение метаданных для первого выбранного водяного знака
                WatermarkMetadataInformation firstSelectedWatermark = waterMarksMetaDataInfoList
                    .Where(w => w.Name == dataGridViewManageandEdit.Rows[e.RowIndex].Cells["ColumnName"].Value.ToString())
                    .FirstOrDefault();

                // Проверка на "только для чтения"
                bool isReadOnly = firstSelectedWatermark?.ReadOnly == true;

                // Обработка нажатия на колонку ReadOnly
                if (dataGridViewManageandEdit.Columns[e.ColumnIndex].Name == "ColumnLockedUnlockedImage")
                {
                    // The toggle goes to the list entry, the cell icon and, through
                    // UpdateLockingInformationInIWKFile, to the file, keeping all three in step.
                    isReadOnly = !isReadOnly; // Переключение состояния "только для чтения"
                    firstSelectedWatermark.ReadOnly = isReadOnly;

                    // Обновление метаданных
                    waterMarksMetaDataInfoList.Where(w => w.Name == firstSelectedWatermark.Name).FirstOrDefault().ReadOnly = isReadOnly;

                    // Обновление изображения в DataGridView
                    dataGridViewManageandEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = isReadOnly ? Properties.Resources.locked : Properties.Resources.unlocked;

                    // Обновление информации о блокировке в файле IWK
                    UpdateLockingInformationInIWKFile(firstSelectedWatermark);

                    // Логирование сообщения о блокировке/разблокировке
                    if (Properties.Settings.Default.checkBoxGeneral)
                    {
                        // Reads the value just toggled, so the log line states the new state.
                        if (firstSelectedWatermark.ReadOnly)
                        {
                            LogManager.GetInstance().GoLogMessage("Watermark: " + firstSelectedWatermark.Name + " locked", 9);
                        }
                        else
                        {
                            LogManager.GetInstance().GoLogMessage("Watermark: " + firstSelectedWatermark.Name + " unlocked", 9);
                        }
                    }
                }

                // Событие выбора водяного знака
                ((frmIWaterMarkPro)_oOwner).watermarkSelectionChange();

                // Обработка выбранного водяного знака с IPTC
                if (selectedRows.Count == 1 && firstSelectedWatermark?.IPTCEnabled == true)
                {
                    ((frmIWaterMarkPro)_oOwner).UpdateIPTCEXIFInfo(firstSelectedWatermark);
                }

                // Runs after both the lock toggle and the selection change, so the preview shows
                // the current lock state.
                UpdateWatermarkManagerPreviewWithSelectedWatermark();
            }
            catch
            {
            }
        }
        //Dragging over manager grid - to enable drop watermarks into manager
        private void dataGridViewManageandEdit_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts a drop as a copy when the dragged files include one ending in ".iwk4", in
            // any letter case. Only the first such file is checked: if it already lies in the
            // watermarks folder, the handler returns without setting the effect.
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] fileNames = (String[])e.Data.GetData(DataFormats.FileDrop);

                    int watermarkMatchCount = 0;
                    if (fileNames.Length > 0)
                    {
                        foreach (var fileName in fileNames)
                        {
                            if (System.IO.Path.GetExtension(fileName).ToLower() == ".iwk4")
                            {
                                // A substring test on the path, which turns away files dragged out
                                // of this same grid, since those come from the watermarks folder.
                                if (fileName.Contains(globalDefines.GetWatermarksFolderFullyQualifiedPath()))
                                    return;
                                watermarkMatchCount++;
                                break; //only need one iwk found
                            }
                        }
                    }

                    if (watermarkMatchCount > 0)
                        e.Effect = DragDropEffects.Copy;
                    else
                        e.Effect = DragDropEffects.None;
                }
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// Passes the whole dropped file list to ImportIWKFile unfiltered; a missing or empty list
        /// does nothing.
        /// </summary>
        private void dataGridViewManageandEdit_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (fileNames != null)
                {
                    if (fileNames.Length > 0)
                        ImportIWKFile(fileNames);
                }
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// Records the press point for MouseMove and collects the paths of the selected watermarks.
        /// The press must be on an already-selected row and outside column 0, where the lock icon
        /// is shown. With more than one path, the drag starts here at once; with exactly one,
        /// MouseMove starts it after the drag threshold.
        /// </summary>
        private void dataGridViewManageandEdit_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                _pointMouseDownOnGrid.X = e.X;
                _pointMouseDownOnGrid.Y = e.Y;

                DataGridView.HitTestInfo info = dataGridViewManageandEdit.HitTest(e.X, e.Y);
                if (info.ColumnIndex > 0 && info.RowIndex >= 0)
                {
                    if (dataGridViewManageandEdit.Rows[info.RowIndex].Selected)
                    {
                        // Cleared on every qualifying press, so a drag carries only the current
                        // selection.
                        _fileNamesDraggingOut.Clear();
                        try
                        {
                            DataGridViewSelectedRowCollection selectedRows = dataGridViewManageandEdit.SelectedRows;
                            string sourceFile = null;
                            foreach (DataGridViewRow row in selectedRows)
                            {
                                {
                                    sourceFile = row.Cells["ColumnName"].Value.ToString();
                                }
                                // Rows whose names are not in the metadata list are left out, so
                                // only known watermarks are dragged.
                                if (waterMarksMetaDataInfoList.Where(w => w.Name == sourceFile).FirstOrDefault() != null)
                                {
                                    _fileNamesDraggingOut.Add(System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), sourceFile + globalDefines.IWKFileExtension));
                                }
                            }
                            if (_fileNamesDraggingOut.Count > 1)
                            {
                                _isGridItemDragging = true;
                                dataGridViewManageandEdit.DoDragDrop(new DataObject(DataFormats.FileDrop, _fileNamesDraggingOut.ToArray()), DragDropEffects.Copy);
                            }
                        }
                        catch (Exception ex)
                        {
                            //This handles quirk of datagridview mousemove where drag exception still fires and gets thrown 
                            //  in form caption close button up event leading to failure opening drag in some cases.
                            if (Properties.Settings.Default.checkBoxGeneral)
                                LogManager.GetInstance().GoLogMessage("Error in datagridview on MouseDown - Detail: " + ex.Message, 9);
                        }
                    }
                }
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// The name box is filled and enabled for exactly one selected row. A single row with a
        /// null name cell leaves the box unchanged, and any other count clears and disables it.
        /// </summary>
        private void dataGridViewManageandEdit_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = dataGridViewManageandEdit.SelectedRows;

            if (selectedRows.Count == 1) //only allow renaming (via textboxWatermarkName) when single watermark selected in list
            {
                DataGridViewRow row = selectedRows[0];
                if (row.Cells["ColumnName"].Value != null)
                {
                    textBoxWatermarkName.Text = row.Cells["ColumnName"].Value.ToString();
                    textBoxWatermarkName.Enabled = true;
                }
            }
            else
            {
                textBoxWatermarkName.Text = string.Empty;
                textBoxWatermarkName.Enabled = false;
            }
        }
        /// <summary>
        /// Writes a watermark's metadata, including the new ReadOnly value, into its file. The
        /// items are loaded and saved back together with wmi to the same path. A missing file does
        /// nothing, and a failure is logged and shown; the item list is cleared either way.
        /// </summary>
        private void UpdateLockingInformationInIWKFile(WatermarkMetadataInformation wmi)
        {
            List<WatermarkItem> items = new List<WatermarkItem>();

            IWKParser parser = new IWKParser();
            IWKExporter exporter = new IWKExporter();
            try
            {
                if (System.IO.File.Exists(wmi.iwkFileFullyQualifiedName))
                {
                    items = parser.Load(wmi.iwkFileFullyQualifiedName, true);
                    exporter.ExportAndUpdateWatermarkMetadatInformationToFile(wmi.iwkFileFullyQualifiedName, items, wmi, null);
                }

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to update watermark. Error Detail: " + ex.Message, 9);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedUpdateWatermark", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (items != null)
                    items.Clear();

                parser = null;
                exporter = null;
            }
        }
        /// <summary>
        /// "g" is the standard .NET short date with short time pattern. The setting is saved first,
        /// then every date is reformatted, the menu check is moved, and the preview and row
        /// selection are refreshed.
        /// </summary>
        private void shortDDMMMHMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.DateTimeFormat = "g";
                Properties.Settings.Default.Save();
                watermarkManagerDateTimeFormatChange(Properties.Settings.Default.DateTimeFormat);
                DateFormatMenuStripCheckIsUnchecked(shortDDMMMHMMToolStripMenuItem);
                UpdateWatermarkManagerPreviewWithSelectedWatermark();
                DrawerGridRowSelection();

                if (Properties.Settings.Default.checkBoxGeneral && shortDDMMMHMMToolStripMenuItem.Checked)
                    LogManager.GetInstance().GoLogMessage("Short DateTime format selected for watermark: " + Properties.Settings.Default.SelectedWatermarkCollection, 9);
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// "G" is the standard short date with long time pattern; the steps match the short-format
        /// handler.
        /// </summary>
        private void mediumYYYMMDDHMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.DateTimeFormat = "G";
                Properties.Settings.Default.Save();
                watermarkManagerDateTimeFormatChange(Properties.Settings.Default.DateTimeFormat);
                DateFormatMenuStripCheckIsUnchecked(mediumYYYMMDDHMMToolStripMenuItem);
                UpdateWatermarkManagerPreviewWithSelectedWatermark();
                DrawerGridRowSelection();

                if (Properties.Settings.Default.checkBoxGeneral && mediumYYYMMDDHMMToolStripMenuItem.Checked)
                    LogManager.GetInstance().GoLogMessage("Medium DateTime format selected for watermark: " + Properties.Settings.Default.SelectedWatermarkCollection, 9);
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// "F" is the standard full date with long time pattern; the steps match the short-format
        /// handler.
        /// </summary>
        private void longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.DateTimeFormat = "F";
                Properties.Settings.Default.Save();
                watermarkManagerDateTimeFormatChange(Properties.Settings.Default.DateTimeFormat);
                DateFormatMenuStripCheckIsUnchecked(longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem);
                UpdateWatermarkManagerPreviewWithSelectedWatermark();
                DrawerGridRowSelection();

                if (Properties.Settings.Default.checkBoxGeneral && longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem.Checked)
                    LogManager.GetInstance().GoLogMessage("Long DateTime format selected for watermark: " + Properties.Settings.Default.SelectedWatermarkCollection, 9);
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// Each DATE string is parsed back with Convert.ToDateTime under the current culture and
        /// written in the new format, then the grid is refilled. A string that cannot be parsed
        /// throws a FormatException to the caller, and each caller here swallows it.
        /// </summary>
        public void watermarkManagerDateTimeFormatChange(string format)
        {
            waterMarksMetaDataInfoList.ForEach(w => w.DATE = Convert.ToDateTime(w.DATE).ToString(format, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat));
            FillWaterMarkSlidingPanel();
        }
        /// <summary>
        /// Toggles locking for each selected row on its own, so a mixed selection swaps every row's
        /// state. An unknown name returns at once, leaving later rows untouched and the preview not
        /// refreshed.
        /// </summary>
        private void contextMenuWaterMarkManagerReadOnly_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection selectedRows = dataGridViewManageandEdit.SelectedRows;
                bool isReadOnly = false;
                foreach (DataGridViewRow row in selectedRows)
                {
                    string bookmarkName = dataGridViewManageandEdit.Rows[row.Index].Cells["ColumnName"].Value.ToString();

                    WatermarkMetadataInformation wmi = waterMarksMetaDataInfoList.Where(w => w.Name == bookmarkName).FirstOrDefault();
                    if (wmi == null)
                    {
                        //failed to find bookmark name in collection (collection may not be loaded)
                        return;
                    }
                    isReadOnly = wmi.ReadOnly; //Grab current locked/unlock value
                    //Toggle locking setting
                    isReadOnly = !isReadOnly;
                    // Column 0 holds the lock icon, and it is changed together with the list entry
                    // and the file below.
                    dataGridViewManageandEdit.Rows[row.Index].Cells[0].Value = isReadOnly ? Properties.Resources.locked : Properties.Resources.unlocked;

                    wmi.ReadOnly = isReadOnly;
                    waterMarksMetaDataInfoList.Where(w => w.Name == bookmarkName).FirstOrDefault().ReadOnly = isReadOnly;
                    UpdateLockingInformationInIWKFile(wmi); //Write info to IWK file

                    if (Properties.Settings.Default.checkBoxGeneral)
                    {
                        if (wmi.ReadOnly)
                            LogManager.GetInstance().GoLogMessage("Watermark is locked: " + wmi.Name, 9);
                        else
                            LogManager.GetInstance().GoLogMessage("Watermark is unlocked: " + wmi.Name, 9);
                    }
                }
                UpdateWatermarkManagerPreviewWithSelectedWatermark(); //if selection matches update preview image lock
            }
            catch
            {
                //Do nothing, no reporting
            }
        }
        /// <summary>
        /// Delegates to the owner's start-processing handler; exceptions are swallowed.
        /// </summary>
        public void contextMenuWaterMarkManagerPreview_Click(object sender, EventArgs e)
        {
            try
            {
                ((frmIWaterMarkPro)_oOwner).buttonStartProcessingICON_Click(sender, e);
            }
            catch {}
        }
        /// <summary>
        /// Runs the same path as the Edit button, including bringing the owner forward and hiding
        /// the progress window.
        /// </summary>
        private void contextMenuWaterMarkManagerEdit_Click(object sender, EventArgs e)
        {
            try { buttonEditWaterMark_Click(sender, e); }catch {}
        }
    }
}
