/*
 * Handles the watermark manager panel's context-menu actions, name search and row selection in the
 * watermark grid, layout on resize, and the preview area. The grid selection goes through
 * GetSelectedWatermarksFilePaths into the duplicate and export actions and into
 * UpdateWatermarkManagerPreviewWithSelectedWatermark. That method writes a formatted technical
 * summary into the rich text box and draws the selected watermark items onto the shared source
 * image held in utilUtilites.sourceImage. The source image path comes from the owning main form,
 * falling back to a default image path. Column visibility and the date format choice are saved in
 * Settings.Default, and both column toggles end with FillGridViewToPanelSize so the grid refits.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    using static WatermarkItem;

    public partial class frmSlidingMainPanelManageANDEdit : SlideDialog.SlideDialog
    {
        /// <summary>
        /// Duplicates each selected watermark by matching its file name, without extension, against
        /// the Name of entries in waterMarksMetaDataInfoList and passing the first match to
        /// DupicatedAndEdit. A selection with no matching metadata entry is skipped silently, and a
        /// null selection does nothing. Any exception is logged and reported in a localized error
        /// box.
        /// </summary>
        private void contextMenuWaterMarkManagerDuplicate_Click(object sender, EventArgs e)
        {
            try
            {
                string[] selectedWatermarks = GetSelectedWatermarksFilePaths();
                if (selectedWatermarks != null)
                {
                    for (int i = 0; i < selectedWatermarks.Length; i++)
                    {
                        // Matching is exact and case-sensitive on the bare file name, so a
                        // selected file Logo.<ext> only matches an entry whose Name is "Logo".
                        var iwkMetaObject = waterMarksMetaDataInfoList.Where(w => w.Name == Path.GetFileNameWithoutExtension(
                            selectedWatermarks[i])).FirstOrDefault();
                        if (iwkMetaObject != null)
                        {
                            DupicatedAndEdit(iwkMetaObject);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               LogManager.GetInstance().GoLogMessage("Error creating duplicating watermark, Error details: " + ex.Message, 9);
               MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorDuplicate", System.Threading.Thread.CurrentThread.CurrentCulture)
                    , globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Exports the selected watermark files by copying them to a folder the user picks. The
        /// default file name joins all selected names with ", ". The name the user confirms is
        /// split back on commas, so each piece renames the watermark at the same position. Copy
        /// errors are logged and shown; errors elsewhere are swallowed by the outer catch.
        /// </summary>
        public void contextMenuWaterMarkManagerExportFile_Click(object sender, EventArgs e)
        {
            try
            {
                string[] selectedWatermarks = GetSelectedWatermarksFilePaths();
                if (selectedWatermarks == null)
                {
                    return;
                }

                // Starts as null, so the first concatenation yields just the first name;
                // selections A and B produce the default name "A, B".
                string singleWatermarkExportName = null;
                for (int i = 0; i < selectedWatermarks.Length; i++)
                {
                    string temp = Path.GetFileNameWithoutExtension(selectedWatermarks[i]);
                    // The separator goes after every name except the last, so the default name has
                    // no trailing comma.
                    if (i < selectedWatermarks.Length - 1)
                    {
                        temp += ", ";
                    }
                    singleWatermarkExportName += temp;
                }

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = frmIWaterMarkPro.gResx.GetString("Save", System.Threading.Thread.CurrentThread.CurrentCulture) + globalDefines.IWKFileExtensionWithOutDot + " " + frmIWaterMarkPro.gResx.GetString("Files", System.Threading.Thread.CurrentThread.CurrentCulture);
                saveFileDialog1.DefaultExt = globalDefines.IWKFileExtensionWithOutDot;
                saveFileDialog1.Filter = "IWK files (*" + globalDefines.IWKFileExtension + ")|*" + globalDefines.IWKFileExtension + "|All files (*.*)|*.*";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.FileName = singleWatermarkExportName;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // An empty file name is skipped without copying anything.
                    if (saveFileDialog1.FileName != "")
                    {
                        try
                        {
                            // The extension the dialog appended is dropped before splitting, so
                            // typing "X, Y" gives the pieces "X" and " Y", which are trimmed
                            // below.
                            List<string> outFileNames = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName).Split(',').ToList();

                            string outPath = Path.GetDirectoryName(saveFileDialog1.FileName);

                            for (int i = 0; i < selectedWatermarks.Length; i++)
                            {
                                // Pieces are assigned by index. With selections A and B and the
                                // typed name "X", A is written as X.iwk4 and B keeps its own name
                                // as B.iwk4. Pieces beyond the number of selected files are
                                // ignored.
                                string outName = i < outFileNames.Count ? outFileNames[i].Trim() : Path.GetFileNameWithoutExtension(selectedWatermarks[i]);
                                string outPathFilePath = Path.Combine(outPath, outName + ".iwk4");
                                // Overwrite is enabled, so an existing file with the same output
                                // name is replaced without prompting.
                                System.IO.File.Copy(selectedWatermarks[i], outPathFilePath, true);
                            }
                        }
                        catch (Exception exp)
                        {
                            LogManager.GetInstance().GoLogMessage("Failed to export watermark ''. Error details: " + exp.Message, 9);
                            MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedExport", System.Threading.Thread.CurrentThread.CurrentCulture) + "'.\n" + exp.Message, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // A cancelled dialog copies nothing and is only logged when the general
                    // logging setting is on.
                    if (Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Export cancelled: '" + Path.GetFileNameWithoutExtension(saveFileDialog1.FileName), 9);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Lets the user pick watermark files, filtered to the watermark extension, and hands all
        /// chosen paths to ImportIWKFile in one call. Import failures are logged and shown in a
        /// localized box. A cancelled dialog does nothing.
        /// </summary>
        public void contextMenuWaterMarkManagerImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialogDialog = new OpenFileDialog();
                openFileDialogDialog.Filter = " " + globalDefines.IWKFileExtensionWithOutDot + " Files (*" + globalDefines.IWKFileExtension + ")|*" + globalDefines.IWKFileExtension;
                openFileDialogDialog.FilterIndex = 1;
                openFileDialogDialog.RestoreDirectory = true;
                // Multiselect lets several files be imported in one pass.
                openFileDialogDialog.Multiselect = true;

                if (openFileDialogDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string[] importWMFilesName = openFileDialogDialog.FileNames;
                        if (importWMFilesName.Count() > 0)
                        {
                            ImportIWKFile(importWMFilesName);
                        }
                    }
                    catch (Exception exp)
                    {
                        LogManager.GetInstance().GoLogMessage("Failed to import watermark file(s). Error Detail: " + exp.Message, 9);
                        MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedImport", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Flips the visibility of the lock column, mirrors the new state into the menu check mark
        /// and the saved setting, then refits the grid. The setting is saved right away so the
        /// choice persists, and the log entry reads back the saved value.
        /// </summary>
        private void lockUnlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridViewManageandEdit.Columns["ColumnLockedUnlockedImage"].Visible = !dataGridViewManageandEdit.Columns["ColumnLockedUnlockedImage"].Visible;
                // The check mark is read back from the column, so menu and column stay in step.
                lockUnlockToolStripMenuItem.Checked = dataGridViewManageandEdit.Columns["ColumnLockedUnlockedImage"].Visible;
                Settings.Default.iWaterManagerCMLockUnlock = lockUnlockToolStripMenuItem.Checked;
                Settings.Default.Save();
                FillGridViewToPanelSize();
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.iWaterManagerCMLockUnlock)
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'Lock/Unlock' is made visible", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'Lock/Unlock' is made invisible", 9);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Performs the same toggle for the last-modified column as an explicit if/else. The
        /// column's current visibility decides both the new visibility and the check mark, and the
        /// check mark then becomes the saved setting.
        /// </summary>
        private void lastModifiedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewManageandEdit.Columns["ColumnModified"].Visible == true)
                {
                    dataGridViewManageandEdit.Columns["ColumnModified"].Visible = false;
                    lastModifiedToolStripMenuItem.Checked = false;
                }
                else
                {
                    dataGridViewManageandEdit.Columns["ColumnModified"].Visible = true;
                    lastModifiedToolStripMenuItem.Checked = true;
                }

                Settings.Default.iWaterManagerCMLastModified = lastModifiedToolStripMenuItem.Checked;
                Settings.Default.Save();
                FillGridViewToPanelSize();
                if (Settings.Default.checkBoxGeneral)
                {
                    if (Settings.Default.iWaterManagerCMLastModified)
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'Last Modified date' is made visible", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'Last Modified date' is made invisible", 9);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter with non-empty text in the search box jumps to the watermark of that name; other
        /// keys and empty text are ignored. The text is trimmed after the emptiness test, so
        /// whitespace-only text passes the test and searches for an empty name.
        /// </summary>
        private void textBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (!string.IsNullOrEmpty(textBoxSearch.Text))
                    {
                        DrawerGridRowSelection(textBoxSearch.Text.Trim());
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Selects the first grid row whose second cell (index 1) equals the given name, ignoring
        /// case, and stops there. It then calls the cell-click handler with a null sender so the
        /// panel reacts as if the user had clicked that row. If no row matches, the current
        /// selection is left as it was.
        /// </summary>
        private void DrawerGridRowSelection(string waterMarkName)
        {
            for (int i = 0; i < dataGridViewManageandEdit.Rows.Count; i++)
            {
                if ((dataGridViewManageandEdit.Rows[i].Cells[1].Value.ToString().ToLower() == waterMarkName.ToLower()))
                {
                    // Clearing first makes the match the only selected row.
                    dataGridViewManageandEdit.ClearSelection();
                    dataGridViewManageandEdit.Rows[i].Selected = true;
                    // Column index 2 and the matched row index are passed as the clicked cell.
                    dataGridViewManageandEdit_CellClick(null, new DataGridViewCellEventArgs(2, i));
                    return;
                }
            }
        }
        /// <summary>
        /// Public entry point that reapplies the saved selection to the grid.
        /// </summary>
        public void SelectModifiedWatermarkSlidingPanel()
        {
            DrawerGridRowSelection();
        }
        /// <summary>
        /// Restores the multi-selection saved in SelectedWatermarkCollection, a list of names
        /// separated by '|'. Each row whose second cell exactly matches one of those names,
        /// case-sensitively, is selected, and all other rows stay cleared by the initial
        /// ClearSelection. For a saved value "A|B", rows named A and B are selected and a row named
        /// "a" is not.
        /// </summary>
        public void DrawerGridRowSelection()
        {
            List<string> selectedWaterMarkCollectionNamesList = Properties.Settings.Default.SelectedWatermarkCollection.Split('|').ToList();
            dataGridViewManageandEdit.ClearSelection();
            if (selectedWaterMarkCollectionNamesList != null)
            {
                for (int i = 0; i < dataGridViewManageandEdit.Rows.Count; i++)
                {
                    if (selectedWaterMarkCollectionNamesList.Contains(dataGridViewManageandEdit.Rows[i].Cells[1].Value.ToString()))
                    {
                        dataGridViewManageandEdit.Rows[i].Selected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Asks the owning main form for the current source image path; the owner must be a
        /// frmIWaterMarkPro, or the cast throws.
        /// </summary>
        public string GetSelectedSourceImageFilePath()
        {
            return ((frmIWaterMarkPro)_oOwner).GetSelectedSourceImageFilePath();
        }

        /// <summary>
        /// Delegates setting the default source image path to the owning main form in the same way.
        /// </summary>
        public void SetDefaultSourceImageFilePath(string path)
        {
            ((frmIWaterMarkPro)_oOwner).SetDefaultSourceImageFilePath(path);
        }

        /// <summary>
        /// Keeps the preview picture box the size of the resized panel and stretches the grid to
        /// fill the first panel of the split container. Layout exceptions are ignored.
        /// </summary>
        private void Panel1_Resize(object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)sender;
                // The sender must be a Control for this cast to succeed.
                pictureBoxWatermarkManager.Height = control.Size.Height;
                pictureBoxWatermarkManager.Width = control.Size.Width;

                dataGridViewManageandEdit.Width = splitContainerWatermarkManager.Panel1.Width;
                dataGridViewManageandEdit.Height = splitContainerWatermarkManager.Panel1.Height;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Loads the preview background, then refreshes the preview, the summary and the
        /// date-format menu. If the owner has a source image path, the shared source image is
        /// scaled to fit the picture box. Otherwise, if the default image file exists, that path is
        /// first set on the owner and the shared image is then scaled. With neither, the picture
        /// box keeps its previous image. Loading errors are only logged.
        /// </summary>
        public void InitializeSelectedWatermarksParameters()
        {
            try
            {
                if ((GetSelectedSourceImageFilePath() != null))
                {
                    string path = GetSelectedSourceImageFilePath();
                    Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(pictureBoxWatermarkManager.Width, pictureBoxWatermarkManager.Height));
                    pictureBoxWatermarkManager.Image = null;
                    pictureBoxWatermarkManager.Image = img;

                }
                else if (File.Exists(globalDefines.GetDefaultImageFullyQualifiedPath()))
                {
                    // The owner call comes before the resize because the resize reads
                    // utilUtilites.sourceImage, not the path.
                    SetDefaultSourceImageFilePath(Convert.ToString(globalDefines.GetDefaultImageFullyQualifiedPath()));
                    Image img = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new Size(pictureBoxWatermarkManager.Width, pictureBoxWatermarkManager.Height));
                    pictureBoxWatermarkManager.Image = null;
                    pictureBoxWatermarkManager.Image = img;
                }
            }
            catch (Exception exp)
            {
                LogManager.GetInstance().GoLogMessage("Error in InitializeSelectedWatermarkParameters. Detail:\n\t" + exp.Message, 9);
            }
            // The preview refresh and the menu sync run even when loading failed, because they sit
            // outside the try block.
            UpdateWatermarkManagerPreviewWithSelectedWatermark();
            PopulateWaterMarkManagerUIForUser();

            // With no watermarks loaded, the preview section is updated with a count of zero.
            if (waterMarksMetaDataInfoList.Count == 0)
            {
                UpdatePreviewSection(waterMarksMetaDataInfoList.Count);
            }
        }
        /// <summary>
        /// Keeps the grid at the first panel's width after the splitter moves and makes the summary
        /// box 10 pixels narrower than the second inner panel. Layout exceptions are ignored.
        /// </summary>
        private void splitContainerWatermarkManager_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                dataGridViewManageandEdit.Width = splitContainerWatermarkManager.Panel1.Width;
                dataGridViewManageandEdit.Refresh();
                richTextBoxWatermarkSummary.Width = splitContainerPicAndInfo.Panel2.Width - 10;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds the preview for the current grid selection. With nothing selected, it shows the
        /// plain source image after color profile handling. Otherwise it writes a technical summary
        /// into the rich text box: metadata, one numbered entry per watermark object, and the fonts
        /// used. When the watermark-images setting is on, it then draws each non-stego item onto
        /// the working image. It adds the registration watermark when the program is unregistered,
        /// applies color profile handling and shows the result. Any exception is shown in a plain
        /// message box.
        /// </summary>
        public void UpdateWatermarkManagerPreviewWithSelectedWatermark()
        {
            try
            {

                string[] selectedWatermarks = GetSelectedWatermarksFilePaths();
                // The path resolved here is passed to the drawing calls, while the pixels come
                // from utilUtilites.sourceImage.
                string sourceImage = string.Empty;
                if ((GetSelectedSourceImageFilePath() != null))
                {
                    sourceImage = GetSelectedSourceImageFilePath();
                }
                else
                {
                    sourceImage = globalDefines.GetDefaultImageFullyQualifiedPath();

                }

                Image tmpsourceImage = null;
                // The target size equals the source image's own width and height, so no scaling is
                // asked for; all later drawing steps work on tmpsourceImage.
                tmpsourceImage = utilUtilites.ResizeImageBasedOnAspectRatio(utilUtilites.sourceImage, new System.Drawing.Size(utilUtilites.sourceImage.Width, utilUtilites.sourceImage.Height));

                string strJsonList = "";

                if (selectedWatermarks == null)
                {
                    // The converter is created on first use and then kept in the shared
                    // utilUtilites field.
                    if (utilUtilites.colorSpaceConverter == null)
                        utilUtilites.colorSpaceConverter = new ImageColorSpaceConverter();
                    tmpsourceImage = utilUtilites.colorSpaceConverter.addColorProfileToImage(tmpsourceImage,
                    Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);

                    // The early return happens before the summary is cleared, so the previous
                    // selection's summary text stays in place.
                    pictureBoxWatermarkManager.Image = tmpsourceImage;
                    return;
                }
                List<string> allfiles = new List<string>();
                // Layout is suspended while the summary is rebuilt and resumed after the fonts
                // section.
                richTextBoxWatermarkSummary.SuspendLayout();
                richTextBoxWatermarkSummary.Clear();
                MakeSelectedTextBold(frmIWaterMarkPro.gResx.GetString("TechnicalSummary", System.Threading.Thread.CurrentThread.CurrentCulture));
                richTextBoxWatermarkSummary.AppendText(Environment.NewLine);

                // Metadata comes only from the first selected path, matched on its fully qualified
                // file name.
                var iwkMetaObject = waterMarksMetaDataInfoList.Where(w => w.iwkFileFullyQualifiedName
                            == selectedWatermarks[0]).FirstOrDefault();

                // Without metadata, the summary shows placeholder lines and the method returns, so
                // the preview image is not redrawn.
                if (iwkMetaObject == null)
                {
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Created in: N/A");
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Modified: -");
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Locked: -");
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "IPTC/XMP Embedded: N/A");
                    return;
                }
                // A single selection shows its stored creator software, OS, format version, date,
                // lock state and IPTC/XMP flag.
                if (selectedWatermarks.Length == 1)
                {
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Created in: "
                        + iwkMetaObject.Software + " ("
                        + iwkMetaObject.SoftwareOS + ", "
                        + "Format: "
                        + iwkMetaObject.Version +
                        ")"
                        );
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Modified: "
                        + iwkMetaObject.DATE);

                    // LockUnlockWM turns the ReadOnly flag into the "Locked:" line.
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + LockUnlockWM(iwkMetaObject.ReadOnly));

                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "IPTC/XMP Embedded: " + (iwkMetaObject.IPTCEnabled ? "Yes" : "No"));
                }
                else if (selectedWatermarks.Length > 1)
                {
                    // For several selections the header is synthetic: the format is the
                    // application version, the date is the current time in the user's chosen
                    // format, and Locked and IPTC/XMP both show No.
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Created in: N/A (N/A, "
                        + "Format: "
                        + globalDefines.ApplicationVersion +
                         ")"
                        );
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Modified: "
                       + DateTimeToSelectedFormat(DateTime.Now.ToString()));
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + LockUnlockWM(false));
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "IPTC/XMP Embedded: No");

                }

                // GetCollectiveList merges the selected paths into one list of watermark items,
                // which drives both the object listing and the drawing below.
                List<WatermarkItem> processWItems = GetCollectiveList(selectedWatermarks);

                // Adds the graphics line once if any item is a graphic or QR code; break stops at
                // the first hit.
                foreach (WatermarkItem objwm in processWItems)
                {

                    if (objwm.Type == WatermarkTypes.ios_GRAPHIC || objwm.Type == WatermarkTypes.ios_QR_CODE)
                    {
                        richTextBoxWatermarkSummary.AppendText(Environment.NewLine + "Graphics Embedded: Yes");
                        break;
                    }
                }

                richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                MakeSelectedTextBold(frmIWaterMarkPro.gResx.GetString("Object", System.Threading.Thread.CurrentThread.CurrentCulture));
                richTextBoxWatermarkSummary.AppendText(Environment.NewLine);

                // count numbers the listed objects from 1 and only advances for items that are
                // listed, so an item of an unhandled type leaves no gap in the numbering.
                int count = 1;

                foreach (WatermarkItem objwm in processWItems)
                {

                    // Text, arc text and banner text record their font names in allfiles for the
                    // fonts section; each name is added once, in the order first seen.
                    if (objwm.Type == WatermarkTypes.ios_TEXT)
                    {

                        if (!string.IsNullOrEmpty(objwm.Text))
                        {
                            // Text is shown in quotes; empty text still produces a numbered entry
                            // with empty quotes.
                            ApplyIndentationToWMObjects(count.ToString() + ". Text: '" + objwm.Text + "'");
                            if (!allfiles.Contains(objwm.FontName))
                            {
                                allfiles.Add(objwm.FontName);
                            }
                        }
                        else
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". Text: ''");
                        }

                    }
                    else if (objwm.Type == WatermarkTypes.ios_ARC_TEXT)
                    {
                        if (!string.IsNullOrEmpty(objwm.Text))
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". Arc Text: '" + objwm.Text + "'");
                            if (!allfiles.Contains(objwm.FontName))
                            {
                                allfiles.Add(objwm.FontName);
                            }
                        }
                        else
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". Arc Text: ''");
                        }

                    }
                    else if (objwm.Type == WatermarkTypes.ios_BANNER_TEXT)
                    {
                        if (!string.IsNullOrEmpty(objwm.Text))
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". Banner Text: '" + objwm.Text + "'");
                            if (!allfiles.Contains(objwm.FontName))
                            {
                                allfiles.Add(objwm.FontName);
                            }
                        }
                        else
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". Banner Text: ''");
                        }

                    }
                    else if (objwm.Type == WatermarkTypes.ios_X_LINES)
                    {
                        // Lines, borders and EXIF tags continue to the next item right after their
                        // entry, so they get no alignment, scale, location or opacity block.
                        ApplyIndentationToWMObjects(count.ToString() + ". Lines: " + Environment.NewLine +
                       "Plus Lines :" + objwm.LinePlusTemplate.ToString() + Environment.NewLine +
                       "X Lines :" + objwm.LineXTemplate.ToString() + Environment.NewLine +
                       "Line Width :" + objwm.LineWidth.ToString());
                        count++;
                        continue;
                    }
                    else if (objwm.Type == WatermarkTypes.ios_VECTOR)
                    {
                        // File-based items show their relative path prefixed with '~'; signatures
                        // and graphics share the "Graphics" label.
                        ApplyIndentationToWMObjects(count.ToString() + ". Vector Graphics: '~" + objwm.FileRelativePath + "'");

                    }
                    else if (objwm.Type == WatermarkTypes.ios_SIGNATURE)
                    {
                        ApplyIndentationToWMObjects(count.ToString() + ". Graphics: '~" + objwm.FileRelativePath + "'");
                    }
                    else if (objwm.Type == WatermarkTypes.ios_GRAPHIC)
                    {
                        ApplyIndentationToWMObjects(count.ToString() + ". Graphics: '~" + objwm.FileRelativePath + "'");
                    }
                    else if (objwm.Type == WatermarkTypes.ios_QR_CODE)
                    {
                        // QR codes show their graphic path, error correction level and text. With
                        // empty text only the heading is written, and both cases fall through to
                        // the details block.
                        if (!string.IsNullOrEmpty(objwm.Text))
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". QR Code Graphic: '~" + objwm.FileRelativePath + "'"
                               + Environment.NewLine + "Error correction level: " + objwm.QRCodeError.ToString()
                               + Environment.NewLine + "QR Text: '" + objwm.Text + "'");

                        }
                        else
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". QR Code Graphic: ");
                        }

                    }
                    else if (objwm.Type == WatermarkTypes.ios_BORDER)
                    {
                        ApplyIndentationToWMObjects(count.ToString() + ". Border: ");
                        count++;
                        continue;
                    }
                    else if (objwm.Type == WatermarkTypes.ios_EXIF_TAGS)
                    {
                        // Each non-empty metadata field becomes a "Label:value" line, and the
                        // collected lines are listed under one EXIF heading.
                        if (!string.IsNullOrEmpty(objwm.MetaHeadline))
                        {
                            strJsonList = strJsonList + "Headline:" + objwm.MetaHeadline + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaObjectName))
                        {
                            strJsonList = strJsonList + "Title/Object:" + objwm.MetaObjectName + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaAuthorTag))
                        {
                            strJsonList = strJsonList + "author:" + objwm.MetaAuthorTag + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaCommentTag))
                        {
                            strJsonList = strJsonList + "Comments:" + objwm.MetaCommentTag + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaCopyrightTag))
                        {
                            strJsonList = strJsonList + "Copyright:" + objwm.MetaCopyrightTag + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaKeywordTag))
                        {
                            strJsonList = strJsonList + "Keywords:" + objwm.MetaKeywordTag + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaCityTag))
                        {
                            strJsonList = strJsonList + "City:" + objwm.MetaCityTag + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaStateTag))
                        {
                            strJsonList = strJsonList + "State:" + objwm.MetaStateTag + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(objwm.MetaCountryTag))
                        {
                            strJsonList = strJsonList + "Country:" + objwm.MetaCountryTag + Environment.NewLine;
                        }
                        // This entry uses the helper's default 15-unit indent and 15-unit hanging
                        // indent.
                        ApplyIndentationToWMObjects(count.ToString() + ". EXIF Tags: " + Environment.NewLine + strJsonList);
                        count++;
                        continue;
                    }
                    else if (objwm.Type == WatermarkTypes.ios_HIDDENStego)
                    {
                        // A stegomark with text is listed, followed by an extra blank line, and
                        // skips the details block.
                        if (!string.IsNullOrEmpty(objwm.StegomarkText))
                        {
                            ApplyIndentationToWMObjects(count.ToString() + ". Stegomark: '" + objwm.StegomarkText + "'");
                            richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                            count++;
                            continue;
                        }
                    }
                    else
                    {
                        // Any other item type is neither listed nor counted.
                        continue;
                    }

                    // The details block is one bracketed group of lines, built up in infosting and
                    // written with a 30-unit left indent and no hanging indent.
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                    string infosting = "[";
                    string aligmentInfoStr = "";
                    // Banners show their orientation first. TextAlignment 0, 1 and 2 become Top,
                    // Center and Bottom when the banner is vertical, or Left, Center and Right
                    // when it is horizontal.
                    if (objwm.Type == WatermarkTypes.ios_BANNER_TEXT)
                    {
                        if (objwm.BannerVertical)
                        {
                            infosting += "Vertical" + Environment.NewLine;

                            if (objwm.TextAlignment == 0)
                            {
                                aligmentInfoStr = "Top";
                            }
                            if (objwm.TextAlignment == 1)
                            {
                                aligmentInfoStr = "Center";
                            }
                            else if (objwm.TextAlignment == 2)
                            {
                                aligmentInfoStr = "Bottom";
                            }
                            infosting += "Text Alignment: " + aligmentInfoStr + Environment.NewLine;
                        }
                        else
                        {
                            infosting += "Horizonal" + Environment.NewLine;

                            if (objwm.TextAlignment == 0)
                            {
                                aligmentInfoStr = "Left";
                            }
                            if (objwm.TextAlignment == 1)
                            {
                                aligmentInfoStr = "Center";
                            }
                            else if (objwm.TextAlignment == 2)
                            {
                                aligmentInfoStr = "Right";
                            }
                            infosting += "Text Alignment: " + aligmentInfoStr + Environment.NewLine;
                        }
                    }
                    // Plain text maps TextAlignment the same way as a horizontal banner: 0 is
                    // Left, 1 is Center, 2 is Right.
                    if (objwm.Type == WatermarkTypes.ios_TEXT)
                    {
                        if (objwm.TextAlignment == 0)
                        {
                            aligmentInfoStr = "Left";
                        }
                        if (objwm.TextAlignment == 1)
                        {
                            aligmentInfoStr = "Center";
                        }
                        else if (objwm.TextAlignment == 2)
                        {
                            aligmentInfoStr = "Right";
                        }
                        infosting += "Text Alignment: " + aligmentInfoStr + Environment.NewLine;
                    }
                    // Scale shows as natural, or as ScalePercent with H or V for the orientation;
                    // a value of 40 scaled horizontally gives "Scaled 40% H, ".
                    if (objwm.ScaleOrientation == ScaleOrientations.None)
                    {
                        infosting += ("No Scaling (Natural), ");
                    }
                    else if (objwm.ScaleOrientation == ScaleOrientations.Horizontal)
                    {
                        infosting += ("Scaled " + objwm.ScalePercent.ToString() + "% H, ");
                    }
                    else if (objwm.ScaleOrientation == ScaleOrientations.Vertical)
                    {
                        infosting += ("Scaled " + objwm.ScalePercent.ToString() + "% V, ");
                    }

                    infosting += Environment.NewLine;
                    infosting += ("Location: " + globalDefines.WatermarkPositionToString(objwm.Position));
                    // Offsets are truncated to integers and tagged with the item's location unit,
                    // so 12.7 and 3.2 are shown as 12 and 3 followed by the unit.
                    infosting += (" (Offest " + ((int)objwm.OffsetX).ToString() + (objwm.LocationUnitToString()) + " x " + ((int)objwm.OffsetY).ToString() + (objwm.LocationUnitToString()) + "), ");
                    infosting += Environment.NewLine;
                    // Opacity is shown as a fraction with two decimals in invariant culture, so 75
                    // becomes "0.75" whatever the user's decimal separator is.
                    infosting += ("Opacity: " + (objwm.Opacity / 100d).ToString("N2", System.Globalization.CultureInfo.InvariantCulture) + ", ");
                    infosting += Environment.NewLine;
                    // Rotation is left out for banners.
                    if (objwm.Type != WatermarkTypes.ios_BANNER_TEXT)
                    {
                        infosting += ("Rotation: " + objwm.Rotation.ToString());
                    }
                    infosting += "]";

                    ApplyIndentationToWMObjects(infosting, 30, 0);

                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                    count++;

                }
                richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                // Resets the indentation so the fonts heading starts at the left margin.
                richTextBoxWatermarkSummary.SelectionIndent = 0;
                if (allfiles.Count > 0)
                {
                    MakeSelectedTextBold(frmIWaterMarkPro.gResx.GetString("FontsUsed", System.Threading.Thread.CurrentThread.CurrentCulture));
                    richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                }
                // Each font name is written in its own typeface at 9.5 points. Regular is tried
                // first, then italic, then bold, because the Font constructor throws when a family
                // lacks the requested style. If all three fail, a fixed bold fallback font is
                // used.
                for (int i = 0; i < allfiles.Count; i++)
                {
                    bool isAssigned = false;

                    try
                    {
                        richTextBoxWatermarkSummary.SelectionFont = new Font(allfiles[i], 9.5f, FontStyle.Regular);
                        isAssigned = true;
                    }
                    catch
                    {

                    }

                    if (!isAssigned)
                    {
                        try
                        {
                            richTextBoxWatermarkSummary.SelectionFont = new Font(allfiles[i], 9.5f, FontStyle.Italic);
                            isAssigned = true;
                        }
                        catch
                        {

                        }
                    }

                    if (!isAssigned)
                    {
                        try
                        {
                            richTextBoxWatermarkSummary.SelectionFont = new Font(allfiles[i], 9.5f, FontStyle.Bold);
                            isAssigned = true;
                        }
                        catch
                        {

                        }
                    }
                    if (!isAssigned)
                    {
                        richTextBoxWatermarkSummary.SelectionFont = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold);
                    }
                    // The name is written with a 15-unit indent and no hanging indent in the font
                    // just set, and ", " separates it from the next name.
                    ApplyIndentationToWMObjects(allfiles[i], 15, 0);
                    if (i != allfiles.Count - 1)
                        richTextBoxWatermarkSummary.AppendText(", ");
                }

                richTextBoxWatermarkSummary.AppendText(Environment.NewLine);
                richTextBoxWatermarkSummary.ResumeLayout();


                if (tmpsourceImage != null)
                {
                    // Items are drawn in descending OffsetY order, so items with negative offsets,
                    // which extend the canvas, come last, from least to most negative.
                    List<WatermarkItem> orderedWatermarkList = processWItems.OrderByDescending(o => o.OffsetY).ToList(); ;

                    // Items are drawn only when the watermark-images setting is on; otherwise the
                    // plain image still gets the registration mark and color handling below.
                    if ((processWItems != null) && (Settings.Default.checkBoxWatermarkImageswith))
                    {
                        for (int i = 0; i < orderedWatermarkList.Count; i++)
                        {
                            // Hidden stegomarks are not drawn in the preview.
                            if (orderedWatermarkList[i].Type != WatermarkTypes.ios_HIDDENStego)
                            {
                                float extendMentAmount = orderedWatermarkList[i].OffsetY;
                                // A negative OffsetY grows the image height. When the previous
                                // item's offset was also negative, only the difference is
                                // requested. For a previous offset of -10 and a current one of
                                // -30, the steps give -30 + 60 = 30, then 30 - 10 = 20, then -20,
                                // so the image grows by a further 20 instead of 30. Every item
                                // after the first passes one extra unit.
                                if (extendMentAmount < 0)
                                {
                                    if ((i > 0) && (((int)orderedWatermarkList[i - 1].OffsetY) < 0))
                                    {
                                        extendMentAmount = ((int)orderedWatermarkList[i].OffsetY) + ((int)orderedWatermarkList[i].OffsetY * -2);
                                        extendMentAmount = extendMentAmount + ((int)orderedWatermarkList[i - 1].OffsetY);
                                        extendMentAmount = extendMentAmount * -1;
                                    }
                                    if (i == 0)
                                    {
                                        tmpsourceImage = ExtendProcessingImagebyHeightNew(tmpsourceImage, extendMentAmount);
                                    }
                                    else
                                    {
                                        tmpsourceImage = ExtendProcessingImagebyHeightNew(tmpsourceImage, extendMentAmount + 1);
                                    }
                                }
                                // The height before any shadow extension is recorded and passed to
                                // both the shadow and the watermark calls.
                                int tmpSourceImageSafeHeight = tmpsourceImage.Height;
                                // With a shadow offset, the image is first extended to make room
                                // for the shadow, using its offset, the item's rotation and the
                                // shadow angle. The shadow is then drawn before the item itself.
                                if (orderedWatermarkList[i].ShadowOffset > 0)
                                {
                                    tmpsourceImage = ExtendProcessingImagebyHeightNew(tmpsourceImage, extendMentAmount, orderedWatermarkList[i].ShadowOffset, orderedWatermarkList[i].Rotation, orderedWatermarkList[i].ShadowAngle);
                                    tmpsourceImage = WaterMarking.ApplyWatermarkShadow(tmpsourceImage, orderedWatermarkList[i], sourceImage, WatermarkItem.BlendingMode.Normal, false, tmpSourceImageSafeHeight);
                                }
                                // The item is drawn with normal blending, using the resolved
                                // source path and the recorded height.
                                tmpsourceImage = WaterMarking.ApplyWaterMark(tmpsourceImage, orderedWatermarkList[i], sourceImage, WatermarkItem.BlendingMode.Normal, false, tmpSourceImageSafeHeight);
                            }
                        }
                    }

                    if (tmpsourceImage != null)
                    {
                        // Unregistered copies get the registration watermark drawn over the
                        // result, with no source path and a height of 0.
                        if (!globalDefines.isRegistered)
                        {
                            WatermarkItem wmItem = utilFileIOAndImage.CreateRegisterationWatermark();
                            tmpsourceImage = WaterMarking.ApplyWaterMark(tmpsourceImage, wmItem, null, WatermarkItem.BlendingMode.Normal, false, 0);
                        }

                        // Color profile handling comes last, just before display, and follows the
                        // two profile settings.
                        if (utilUtilites.colorSpaceConverter == null)
                            utilUtilites.colorSpaceConverter = new ImageColorSpaceConverter();
                        tmpsourceImage = utilUtilites.colorSpaceConverter.addColorProfileToImage(tmpsourceImage,
                        Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);

                        pictureBoxWatermarkManager.Image = tmpsourceImage;
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Sets the indent and hanging indent on the current selection before appending, so the new
        /// text takes those values. The defaults give a 15-unit indent with a 15-unit hanging
        /// indent.
        /// </summary>
        private void ApplyIndentationToWMObjects(string text, int indent = 15, int hangingIndent = 15)
        {
            richTextBoxWatermarkSummary.SelectionIndent = indent;
            richTextBoxWatermarkSummary.SelectionHangingIndent = hangingIndent;
            richTextBoxWatermarkSummary.AppendText(text);
        }
        /// <summary>
        /// Appends the text, then locates it with Find, which searches from the start of the box,
        /// selects that range and bolds it.
        /// </summary>
        private void MakeSelectedTextBold(string temp)
        {
            richTextBoxWatermarkSummary.AppendText(temp);
            int s1 = richTextBoxWatermarkSummary.Find(temp);
            richTextBoxWatermarkSummary.Select(s1, temp.Length);
            // The new Font keeps the box's family and size and changes only the style.
            richTextBoxWatermarkSummary.SelectionFont = new Font(richTextBoxWatermarkSummary.Font, FontStyle.Bold);
        }
        /// <summary>
        /// Maps the flag to the summary line "Locked: Yes" or "Locked: No".
        /// </summary>
        private string LockUnlockWM(bool isLocked)
        {
            string Lock = "";
            if (isLocked)
            {
                Lock = "Locked: Yes";
            }
            else
            {
                Lock = "Locked: No";
            }

            return Lock;
        }
        /// <summary>
        /// Checks the date-format menu item that matches the saved DateTimeFormat, a standard .NET
        /// format specifier: "g" for short, "G" for medium, "F" for long. Any other value checks
        /// the short item.
        /// </summary>
        private void PopulateWaterMarkManagerUIForUser()
        {
            switch (Settings.Default.DateTimeFormat)
            {
                case "g":
                    DateFormatMenuStripCheckIsUnchecked(shortDDMMMHMMToolStripMenuItem);
                    break;
                case "G":
                    DateFormatMenuStripCheckIsUnchecked(mediumYYYMMDDHMMToolStripMenuItem);
                    break;
                case "F":
                    DateFormatMenuStripCheckIsUnchecked(longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem);
                    break;
                default:
                    DateFormatMenuStripCheckIsUnchecked(shortDDMMMHMMToolStripMenuItem);
                    break;
            }
        }
    }
}
