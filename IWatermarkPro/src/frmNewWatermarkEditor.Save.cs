/*
 * Turns the open watermark view into a WatermarkItem and saves it as a .iwk4 file. It also detects
 * unsaved changes by comparing a JSON snapshot taken at load and after each save with one taken at
 * close. The first save of a new watermark writes into the watermarks folder and then switches to
 * edit mode, so later saves rewrite that same file. Closing by the user asks about unsaved changes
 * and then resets the editor's outside effects. The remaining members answer calls from the older
 * editor's tool windows, and most of them have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro.Properties;
using Newtonsoft.Json;

namespace IWatermarkPro
{
    public partial class frmNewWatermarkEditor : Form
    {
        /// <summary>
        /// The watermark as last saved or loaded, to tell whether closing loses changes.
        /// </summary>
        private string _savedSnapshot;

        /// <summary>
        /// Opens a saved watermark: edit mode takes the type from the file.
        /// </summary>
        public frmNewWatermarkEditor(WatermarkMetadataInformation wmi, Form parentForm, bool editWatermark, bool loading)
            : this(wmi, parentForm, editWatermark, WatermarkItem.WatermarkTypes.ios_INVALID, loading)
        {
        }

        #region Save

        /// <summary>
        /// The watermark being edited as a stored item, or null when there is none yet.
        /// </summary>
        public WatermarkItem CurrentWatermarkItem()
        {
            try
            {
                // Each case converts only the view of the selected kind; a null view gives null.
                switch (SelectedWatermarkType)
                {
                    case WatermarkItem.WatermarkTypes.ios_TEXT: return textwatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_ARC_TEXT: return textarcwatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_BANNER_TEXT: return bannerwatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_GRAPHIC: return graphicswatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_QR_CODE: return qrcodewatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_X_LINES: return lineswatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_VECTOR: return vectorwatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_BORDER: return borderwatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_EXIF_TAGS: return metadatawatermark?.ToWatermarkItem();
                    case WatermarkItem.WatermarkTypes.ios_HIDDENStego:
                        if (stegomarkwatermark != null)
                        {
                            // Copies the typed password into the stegomark view before converting,
                            // so the item carries the current password.
                            stegomarkwatermark.StegomarkPassword = textBoxStegomarkPassword.Text;
                        }
                        return stegomarkwatermark?.ToWatermarkItem();
                }
            }
            catch (Exception ex)
            {
                // A conversion error is logged and treated as having no watermark, so saving and
                // the close check both skip it.
                LogManager.GetInstance().GoLogMessage("Watermark not readable from the editor: " + ex.Message, 8);
            }
            return null;
        }

        private string Snapshot()
        {
            WatermarkItem item = CurrentWatermarkItem();
            // The name is appended to the JSON, so a rename alone also counts as a change. Null
            // means there is no watermark to compare.
            return item == null ? null : JsonConvert.SerializeObject(item) + textBoxWatermarkName.Text;
        }

        /// <summary>
        /// Saves the watermark into its .iwk4 file (a new one in the watermarks folder, or the
        /// one being edited) and refreshes the manager.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                WatermarkItem item = CurrentWatermarkItem();
                if (item == null)
                {
                    // With no watermark, the save silently does nothing.
                    return;
                }
                string name = textBoxWatermarkName.Text.Trim();
                // An empty or whitespace-only name becomes the default and is written back to the
                // box, so the snapshot taken later includes it.
                if (string.IsNullOrEmpty(name))
                {
                    name = globalDefines.DefaultWatermarkName;
                    textBoxWatermarkName.Text = name;
                }
                item.Name = name;
                List<WatermarkItem> items = new List<WatermarkItem> { item };
                IWKExporter exporter = new IWKExporter();

                // The existing file is updated only while it still exists. If it has been removed,
                // the new-file branch writes a fresh file in the watermarks folder.
                if (_isEditModeOn && _watermarkMetadataInformation != null &&
                    File.Exists(_watermarkMetadataInformation.iwkFileFullyQualifiedName))
                {
                    _watermarkMetadataInformation.Name = name;
                    // The editor edits the file's first item; the others (a merged watermark) are kept.
                    items = new IWKParser().Load(_watermarkMetadataInformation.iwkFileFullyQualifiedName, true);
                    // For example, a file with three items gets its first item replaced and keeps
                    // the other two. An empty file gets the item added.
                    if (items.Count > 0) items[0] = item; else items.Add(item);
                    exporter.ExportAndUpdateWatermarkMetadatInformationToFile(_watermarkMetadataInformation.iwkFileFullyQualifiedName, items, _watermarkMetadataInformation, null);
                }
                else
                {
                    Directory.CreateDirectory(globalDefines.GetWatermarksFolderFullyQualifiedPath());
                    string path = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), globalDefines.GetValidFileName(name) + globalDefines.IWKFileExtension);
                    // An existing file of that name is overwritten only after Yes. Any other
                    // answer returns before the state or the snapshot changes.
                    if (File.Exists(path) &&
                        MessageBox.Show(string.Format(globalDefines.ReplaceWatermarkMessage, name), globalDefines.iWatermarkProMessageBoxTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    exporter.SaveWatermarkToFile(path, items, name);
                    // From now on the editor saves into this file.
                    _isEditModeOn = true;
                    // A new watermark has no metadata yet, so metadata is created to record the
                    // file path used by later saves.
                    if (_watermarkMetadataInformation == null)
                    {
                        _watermarkMetadataInformation = new WatermarkMetadataInformation();
                    }
                    _watermarkMetadataInformation.Name = name;
                    _watermarkMetadataInformation.iwkFileFullyQualifiedName = path;
                }

                IsWatermarkModified = true;
                // The snapshot is taken after the name is set, so closing right after a save finds
                // no change.
                _savedSnapshot = Snapshot();
                LogManager.GetInstance().GoLogMessage("Watermark saved: " + name, 8);

                frmSlidingMainPanelManageANDEdit manager = _ownerForm as frmSlidingMainPanelManageANDEdit;
                // The manager is refreshed only when the owner is that form type and still open.
                if (manager != null && !manager.IsDisposed)
                {
                    manager.Reset();
                }
            }
            catch (Exception ex)
            {
                // On failure the snapshot is left unchanged, so closing still asks about saving.
                LogManager.GetInstance().GoLogMessage("Watermark not saved: " + ex.Message, 8);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ExceptionOccured", Thread.CurrentThread.CurrentCulture) + ": " + ex.Message,
                    globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Closing

        /// <summary>
        /// Closes the editor; unsaved changes are asked about first (see FormClosing).
        /// </summary>
        public void OnEditorClosing()
        {
            Close();
        }

        /// <summary>
        /// Unsaved changes: Yes saves and closes, No closes without saving, Cancel keeps editing.
        /// </summary>
        private void frmNewWatermarkEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other close reason returns before the prompt and before all the clean-up below.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            string current = Snapshot();
            // With no watermark (null snapshot), there is no prompt.
            if (current != null && current != _savedSnapshot)
            {
                frmClosingMessage.Instance.SetFormContent(textBoxWatermarkName.Text,
                    SelectedWatermarkType == WatermarkItem.WatermarkTypes.ios_TEXT ? textBoxText.Text : null);
                switch (frmClosingMessage.Instance.ShowDialog(this))
                {
                    case DialogResult.Yes:
                        // After Yes, the close goes ahead even when the save was declined at the
                        // replace question or failed.
                        btnSave_Click(this, EventArgs.Empty);
                        break;
                    case DialogResult.No:
                        break;
                    // Cancel, or any other result, keeps the editor open and skips the clean-up.
                    default:
                        e.Cancel = true;
                        return;
                }
            }
            if (backgroundandborderPtr != null)
            {
                backgroundandborderPtr.Close();
            }
            // Every open main window gets its new/edit watermark menu enabled again.
            foreach (frmIWaterMarkPro main in System.Linq.Enumerable.OfType<frmIWaterMarkPro>(Application.OpenForms))
            {
                main.EnableNewEditWatermarkMenu();
            }
            // The editor's position is stored in the settings for the next time it opens.
            Settings.Default.EditWindowLocation = Location;
            // the manager disabled the watermark while this editor had it open
            if (_watermarkMetadataInformation != null)
            {
                // This runs on every user close, whether or not anything was saved.
                _watermarkMetadataInformation.Enabled = true;
            }
        }

        /// <summary>
        /// After editorForm_Load: the loaded (or new, untouched) watermark is the saved state.
        /// </summary>
        private void frmNewWatermarkEditor_Loaded(object sender, EventArgs e)
        {
            // Taking the baseline after loading means a watermark opened for editing starts out
            // unchanged.
            _savedSnapshot = Snapshot();
        }

        #endregion

        #region Members of the older editor's tool windows

        // The tool windows of the older editor (frmLocation, frmQRCode, frmBarcode,
        // frmWatermarkPreview) address these; nothing in this version opens those windows.

        public WatermarkItem SelectedWatermark { get; set; }

        public ApplicationEnumerations.ToolsForms showedToolForm { get; set; }

        public PointF GetSelectedItemOffset(WatermarkItem.LocationUnits unit)
        {
            // Returns an empty point when no watermark is selected; otherwise it returns the
            // item's stored offsets as they are.
            return SelectedWatermark == null ? PointF.Empty : new PointF(SelectedWatermark.OffsetX, SelectedWatermark.OffsetY);
        }

        /// <summary>
        /// This method and the others below, apart from the Window menu pair and
        /// GetSelectedImageCount, have empty bodies, so calls to them change nothing.
        /// </summary>
        public void OnSelectedWatermarkEntityModified(bool redraw, bool moved)
        {
        }

        public void OnSelectedWatermarkEntityModifiedLocation(bool redraw, bool isY)
        {
        }

        public void OnSelectedWatermarkEntityMoved(bool isY)
        {
        }

        public void AddQRCodeWatermarkItem(string path, int scale, string errorCorrection)
        {
        }

        public void SetBarcodeImageInformationToList(string path)
        {
        }

        public void SetImageEditMode(bool on)
        {
        }

        public void WatermarkPhotoToClipboard()
        {
        }

        public void WatermarkToFile()
        {
        }

        public void EmailWatermark()
        {
        }

        /// <summary>
        /// The call is forwarded only when the owner is the manager form; otherwise nothing
        /// happens.
        /// </summary>
        public void AddItemToWindowMenu(string name)
        {
            (_ownerForm as frmSlidingMainPanelManageANDEdit)?.AddItemToWindowMenu(name);
        }

        public void RemoveItemFromWindowMenu(string name)
        {
            (_ownerForm as frmSlidingMainPanelManageANDEdit)?.RemoveItemFromWindowMenu(name);
        }

        public void ButtonMoveLeft()
        {
        }

        public void ButtonMoveRight()
        {
        }

        public int GetSelectedImageCount()
        {
            // Always reports one image, whatever the editor's state.
            return 1;
        }

        #endregion
    }
}
