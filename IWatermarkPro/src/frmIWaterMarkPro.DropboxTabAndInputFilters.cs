/*
 * Drives the thumbnail panel reset, the Dropbox sharing tab, opening the output preview, clearing
 * the input list and the tests that decide whether an input file passes the active filters. Each
 * Dropbox button checks connectivity and then runs a worker method on a thread-pool thread through
 * a delegate's BeginInvoke. The upload, download and delete workers share the accessToken field,
 * fetching an OAuth token only when it is null, and each worker's callback ends the call and
 * writes the outcome to lblDropMessages through Invoke. Each filter test returns true when its
 * setting is off and otherwise applies its check to the file path. Clearing the input resets the
 * saved input collection, the static source image list, the shared utilUtilites images and the
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
        /// <summary>
        /// Any exception from the reset is only logged; the user sees no message box.
        /// </summary>
        private void buttonResetThumbnailToDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (Settings.Default.checkBoxGeneral)
                    LogManager.GetInstance().GoLogMessage("Reset thumbnail panel to default", 9);
                ResetThumbnailPanelToDefault();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Each default is first written to Settings.Default and then copied to its control, so the
        /// control shows the stored value; one Save at the end persists them all.
        /// </summary>
        private void ResetThumbnailPanelToDefault()
        {
            Settings.Default.checkBoxCreateThumbnails = false;
            this.checkBoxCreateThumbnails.Checked = false;
            Settings.Default.textBoxThumbnailExtension = "thumb";
            this.textBoxThumbnailExtension.Text = Settings.Default.textBoxThumbnailExtension;
            Settings.Default.textBoxThumbnailWidth = 256;
            this.textBoxThumbnailWidth.Text = Settings.Default.textBoxThumbnailWidth.ToString();
            Settings.Default.textBoxThumbnailHeight = 256;
            this.textBoxThumbnailHeight.Text = Settings.Default.textBoxThumbnailHeight.ToString();
            Settings.Default.comboBoxThumbnailFormat = "JPEG";
            // Changing SelectedIndex can raise comboBoxThumbnailFormat_SelectedIndexChanged, which
            // stores and saves the combo text and may change the quality controls. The two Enabled
            // = false lines come after this assignment, so they decide the final state.
            this.comboBoxThumbnailFormat.SelectedIndex = utilFileIOAndImage.comboBoxThumnailFormat_SelectedItemIndex();
            this.comboBoxThumbnailFormat.Enabled = false;
            Settings.Default.trackBarThumbnailQuality = 65;
            this.trackBarThumbnailQuality.Value = Settings.Default.trackBarThumbnailQuality;
            this.trackBarThumbnailQuality.Enabled = false;
            this.labelThumbnailQualityPercentage.Text = Settings.Default.trackBarThumbnailQuality.ToString();
            Settings.Default.checkBoxSeparateFolder = false;
            this.checkBoxSeparateFolder.Checked = false;
            // The stored folder path and the folder explorer control are both cleared, so neither
            // one keeps the old folder.
            Settings.Default.ThumbnailFolderPath = string.Empty;
            this.thumbnailFolderExplorer.ClearControl();
            Settings.Default.Save();
        }

        /// <summary>
        /// Stores and saves the chosen format, then sets thumbnail quality from it. Only JPEG
        /// enables quality; TIFF, PhotoShop PSD and PNG disable it. Any other text leaves the
        /// quality controls as they were. The settings summary label is refreshed in every case.
        /// </summary>
        private void comboBoxThumbnailFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Settings.Default.comboBoxThumbnailFormat = this.comboBoxThumbnailFormat.Text;
                Settings.Default.Save();
                switch (Settings.Default.comboBoxThumbnailFormat)
                {
                    case "JPEG":
                        this.EnableThumnailQuality(true);
                        break;
                    case "TIFF":
                        this.EnableThumnailQuality(false);
                        break;
                    case "PhotoShop PSD":
                        this.EnableThumnailQuality(false);
                        break;
                    case "PNG":
                        this.EnableThumnailQuality(false);
                        break;
                }
                this.InitializeSettingSummaryLabel();
                if (Settings.Default.checkBoxGeneral)
                    LogManager.GetInstance().GoLogMessage("Thumbnail format '" + Settings.Default.comboBoxThumbnailFormat + "' selected on thumbnail panel", 9);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// With no connection only the label changes. Otherwise the upload is only started here, so
        /// the "Uploaded files" log entry is written once the work is queued, not when it ends. The
        /// result is reported by GetUploadResultsOnCallback.
        /// </summary>
        private void buttonUploadDropBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Upload to dropbox failed due to internet access", 9);
                }
                else
                {
                    this.UploadDropboxFileAsyc();
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Uploaded files to dropbox", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to upload file to dropbox. Error details: " + ex.Message, 9);
                MessageBox.Show("Could not upload file to dropbox.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same flow as upload, with the result reported by GetDownloadResultsOnCallback.
        /// DownloadDropboxFileAsyc has no catch of its own, so a failure to start the work ends up
        /// in the catch here and shows the message box.
        /// </summary>
        private void buttonDownloadDropBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Download failed due to internet access", 9);
                }
                else
                {
                    this.DownloadDropboxFileAsyc();
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Downloading files from dropbox", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to download files from dropbox. Error details: " + ex.Message, 9);
                MessageBox.Show("Could not download file from dropbox.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same flow as download, with the result reported by GetDeleteResultsOnCallback. A failure
        /// to start the delete also reaches the catch here.
        /// </summary>
        private void buttonDeleteDropBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Delete from dropbox failed due to internet access", 9);
                }
                else
                {
                    this.DeleteDropboxFileAsyc();
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Deleting files from dropbox", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Could not delete files from dropbox. Error details: " + ex.Message, 9);
                MessageBox.Show("Could not delete file from dropbox.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The token is dropped before the connectivity check, so it is cleared with or without a
        /// connection. The next upload, download or delete then runs GetAccessToken again. The
        /// connection only decides which label text is shown.
        /// </summary>
        private void buttonUnlinkDropBox_Click(object sender, EventArgs e)
        {
            try
            {
                this.accessToken = null;
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Logout failed due to internet access", 9);
                }
                else
                {
                    this.lblDropMessages.Text = "Unlinked";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Logged out successfully from dropbox", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Opens the account creation URL only when a connection is available; otherwise the label
        /// shows the no-access text.
        /// </summary>
        private void buttonCreateDropboxAccount_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Account creation failed due to internet access", 9);
                }
                else
                {
                    UtilsInternet.OpenUrl(globalDefines.dropboxCreationURL);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Does the same as buttonCreateDropboxAccount_Click, including writing the same log text.
        /// </summary>
        private void pictureBoxDropBoxImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Account creation failed due to internet access", 9);
                }
                else
                {
                    UtilsInternet.OpenUrl(globalDefines.dropboxCreationURL);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Queues UploadDropboxFile on a thread-pool thread, with GetUploadResultsOnCallback as the
        /// completion callback and no state object. It returns true even when starting the work
        /// throws, so the return value says nothing about the upload.
        /// </summary>
        private bool UploadDropboxFileAsyc()
        {
            try
            {
                frmIWaterMarkPro.DropboxUploadDelegate dropboxUploadDelegate = new frmIWaterMarkPro.DropboxUploadDelegate(this.UploadDropboxFile);
                AsyncCallback callback = new AsyncCallback(this.GetUploadResultsOnCallback);
                dropboxUploadDelegate.BeginInvoke(callback, null);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
            return true;
        }

        public void GetUploadResultsOnCallback(IAsyncResult ar)
        {
            try
            {
                // The callback runs on the thread-pool thread that ran the delegate, so the label
                // is updated through Invoke. EndInvoke returns the worker's bool and rethrows
                // anything the worker threw, and the catch below logs it and reports it on the label.
                if (((frmIWaterMarkPro.DropboxUploadDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar))
                {
                    // The label is written only through Invoke, so when InvokeRequired is false
                    // neither branch shows a message.
                    if (this.lblDropMessages.InvokeRequired)
                        this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "Upload Successful."));
                }
                else
                {
                    if (!this.lblDropMessages.InvokeRequired)
                        return;
                    this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "No file to upload!"));
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to upload file to dropbox. Error details: " + ex.Message, 9);
                if (this.lblDropMessages.InvokeRequired)
                    this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "Could not upload file to dropbox."));
            }
        }

        /// <summary>
        /// Same pattern as UploadDropboxFileAsyc but without a try block, so an exception from
        /// BeginInvoke goes to buttonDownloadDropBox_Click. It returns true whenever it does not
        /// throw.
        /// </summary>
        private bool DownloadDropboxFileAsyc()
        {
            frmIWaterMarkPro.DropboxDownloadDelegate downloadDelegate = new frmIWaterMarkPro.DropboxDownloadDelegate(this.DownloadDropboxFile);
            AsyncCallback callback = new AsyncCallback(this.GetDownloadResultsOnCallback);
            downloadDelegate.BeginInvoke(callback, null);
            return true;
        }

        public void GetDownloadResultsOnCallback(IAsyncResult ar)
        {
            try
            {
                // EndInvoke gives back DownloadDropboxFile's bool: true shows the loaded message
                // and false shows "No file to download!". An exception thrown by the worker is
                // rethrown here and handled by the catch.
                if (((frmIWaterMarkPro.DropboxDownloadDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar))
                {
                    if (this.lblDropMessages.InvokeRequired)
                        this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "Settings and watermarks loaded successfull."));
                }
                else
                {
                    if (!this.lblDropMessages.InvokeRequired)
                        return;
                    this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "No file to download!"));
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to download files from dropbox. Error details: " + ex.Message, 9);
                if (this.lblDropMessages.InvokeRequired)
                    this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "Could not download file from dropbox."));
            }
        }

        /// <summary>
        /// Queues DeleteDropboxFile on a thread-pool thread, with GetDeleteResultsOnCallback as the
        /// callback. An exception from BeginInvoke goes to buttonDeleteDropBox_Click.
        /// </summary>
        private bool DeleteDropboxFileAsyc()
        {
            frmIWaterMarkPro.DropboxDeleteDelegate deleteDelegate = new frmIWaterMarkPro.DropboxDeleteDelegate(this.DeleteDropboxFile);
            AsyncCallback callback = new AsyncCallback(this.GetDeleteResultsOnCallback);
            deleteDelegate.BeginInvoke(callback, null);
            return true;
        }

        public void GetDeleteResultsOnCallback(IAsyncResult ar)
        {
            // The cast to the delete delegate happens before the try, so a failure there is not
            // caught in this method.
            frmIWaterMarkPro.DropboxDeleteDelegate asyncDelegate = (frmIWaterMarkPro.DropboxDeleteDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            try
            {
                if (asyncDelegate.EndInvoke(ar))
                {
                    if (this.lblDropMessages.InvokeRequired)
                        this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "Deleted iWatermark Settings."));
                }
                else
                {
                    if (!this.lblDropMessages.InvokeRequired)
                        return;
                    this.lblDropMessages.Invoke((MethodInvoker)(() => this.lblDropMessages.Text = "No file to delete!"));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the three OAuth steps in order: get a request token, open the authorize URL in the
        /// browser, then exchange the request token for an access token. The same consumer key and
        /// secret are used for the first and last steps. It runs on whichever worker thread calls
        /// it.
        /// </summary>
        private OAuthToken GetAccessToken()
        {
            OAuth oauth = new OAuth();
            OAuthToken token = oauth.GetRequestToken(new Uri("https://api.dropbox.com/1/"), this.ConsumerKey, this.ConsumerSecret);
            UtilsInternet.OpenUrl(oauth.GetAuthorizeUri(new Uri("https://www.dropbox.com/1/"), token).AbsoluteUri);
            return oauth.GetAccessToken(new Uri("https://api.dropbox.com/1/"), this.ConsumerKey, this.ConsumerSecret, token);
        }

        private bool UploadDropboxFile()
        {
            // The token is fetched only when none is stored, so later calls from any of the three
            // workers reuse it until buttonUnlinkDropBox_Click sets it back to null.
            if (this.accessToken == null)
                this.accessToken = this.GetAccessToken();
            // A non-null result from UploadFile counts as success and a null result as "No file to
            // upload!".
            return new DropboxApi(this.ConsumerKey, this.ConsumerSecret, this.accessToken).UploadFile("dropbox", "testOutput.jpg", "testOutput.jpg") != null;
        }

        private bool DownloadDropboxFile()
        {
            if (this.accessToken == null)
                this.accessToken = this.GetAccessToken();
            FileSystemInfo fileSystemInfo = new DropboxApi(this.ConsumerKey, this.ConsumerSecret, this.accessToken).DownloadFile("dropbox", "testOutput.jpg");
            // A null download result is reported to the callback as false.
            if (fileSystemInfo == null)
                return false;
            // The relative file name is resolved against the process's current working directory.
            fileSystemInfo.Save("myfilename.jpg");
            return true;
        }

        private bool DeleteDropboxFile()
        {
            if (this.accessToken == null)
                this.accessToken = this.GetAccessToken();
            // A non-null result from Delete means the callback reports success.
            return new DropboxApi(this.ConsumerKey, this.ConsumerSecret, this.accessToken).Delete("dropbox", "testOutput.jpg") != null;
        }

        private void label3_Click(object sender, EventArgs e)
        {
        }

        private void tabPageSharing_Click(object sender, EventArgs e)
        {
        }

        private void labelResampleProcessedImagesInfo1_Click(object sender, EventArgs e)
        {
        }

        private void textBoxInputMessages_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resolves the image to show: the selected source image, or the default image when nothing
        /// is selected and the default file exists; otherwise the path stays null. The preview is
        /// reloaded only when it is already visible, with the watermarks selected in _oSlideForm.
        /// </summary>
        public void outPutPreviewOfStartProcessing()
        {
            string selectedSourceImageFilePath = this.GetSelectedSourceImageFilePath();
            if (selectedSourceImageFilePath == null && File.Exists(globalDefines.GetDefaultImageFullyQualifiedPath()))
            {
                selectedSourceImageFilePath = globalDefines.GetDefaultImageFullyQualifiedPath();
            }
            if (!frmOutpurPreview.IsVisible())
                return;
            frmOutpurPreview.GetInstance().LoadImageAndWatermarkItems(selectedSourceImageFilePath, this._oSlideForm.GetSelectedWatermarksList());
        }

        public void buttonStartProcessingICON_Click(object sender, EventArgs e)
        {
            try
            {
                // An open preview is only brought to the front and is not reloaded.
                if (frmOutpurPreview.IsVisible())
                {
                    frmOutpurPreview.GetInstance().BringToFront();
                }
                else
                {
                    string selectedSourceImageFilePath = this.GetSelectedSourceImageFilePath();
                    this.labelProcessingState.Text = frmIWaterMarkPro.gResx.GetString("Loading") + Path.GetFileName(selectedSourceImageFilePath);
                    // Refresh repaints the label at once, because the loading work below runs on
                    // the UI thread and would otherwise hold back the repaint. When no image is
                    // selected, Path.GetFileName(null) returns null and the label shows only the
                    // loading text.
                    this.labelProcessingState.Refresh();
                    if (selectedSourceImageFilePath == null)
                    {
                        MessageBox.Show(Resources.NoInputImageSelectedMessage, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // After the notice, the default image is used when its file exists;
                        // otherwise null is passed to the preview.
                        if (File.Exists(globalDefines.GetDefaultImageFullyQualifiedPath()))
                        {
                            selectedSourceImageFilePath = globalDefines.GetDefaultImageFullyQualifiedPath();
                            if (Settings.Default.checkBoxGeneral)
                                LogManager.GetInstance().GoLogMessage("Default Image selected for preview: " + selectedSourceImageFilePath, 9);
                        }
                    }
                    frmOutpurPreview outpurPreview = frmOutpurPreview.CreateInstance(this);
                    outpurPreview.LoadImageAndWatermarkItems(selectedSourceImageFilePath, this._oSlideForm.GetSelectedWatermarksList());
                    outpurPreview.Show();
                    outpurPreview.BringToFront();
                    // The title index is parsed from the preview index label; text that is not an
                    // integer makes int.Parse throw, and the catch below handles it.
                    outpurPreview.frmOutputPreviewTitleUpdate(int.Parse(this.labelPreviewedImageIndex.Text), frmIWaterMarkPro._sourceImageFilesList.Count);
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Preview window opened with Image: " + selectedSourceImageFilePath, 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error processing the watermarks. Error details: " + ex.Message, 9);
                MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ErrorProcessing", Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Placed after the try/catch, so the processing label is cleared on every path,
            // including errors and the bring-to-front case.
            this.labelProcessingState.Text = string.Empty;
        }

        /// <summary>
        /// Passes an empty message, which is not null, so the input messages box is set to empty
        /// and the branches on inputFolderSettingEnum are skipped. It then clears the editor lists
        /// and updates the output status.
        /// </summary>
        private void ClearInputFilesListAndUpdateUIEx()
        {
            this.ClearInputFilesListAndUpdateUI(string.Empty);
            this.ClearEditorLists();
            this.UpdateOutputStatusMessage();
        }

        /// <summary>
        /// With message left null, the message box text depends on inputFolderSettingEnum: values 4
        /// and 6 show the ClearInputProcessing resource, and any other value leaves the text as it
        /// was. Each reset before that point runs whatever the message is.
        /// </summary>
        private void ClearInputFilesListAndUpdateUI(string message = null)
        {
            if (Settings.Default.checkBoxGeneral && !string.IsNullOrEmpty(Settings.Default.inputFilesFoldersCollection) && Settings.Default.checkBoxGeneral)
                LogManager.GetInstance().GoLogMessage("Input images removed and UI is updated accordingly.", 9);
            Settings.Default.inputFilesFoldersCollection = string.Empty;
            Settings.Default.Save();
            frmIWaterMarkPro._sourceImageFilesList.Clear();
            this.listBoxDragandDrop.Items.Clear();
            this.toolStripMenuItem1GetInfo.Enabled = false;
            this.pictureBoxViewInputFileInfo.Visible = false;
            this.pictureBoxSlideShow.Image = null;
            // The source and preview images both go back to the shared sample image, so later
            // steps that read utilUtilites.sourceImage work on the sample image.
            utilUtilites.sourceImage = utilUtilites.sampleImage;
            utilUtilites.previewImage = utilUtilites.sampleImage;
            utilUtilites.fileExtension = true;
            this.labelPreviewedImageIndex.Text = "0";
            this.labelTotalImageCount.Text = "0";
            // The list was cleared above, so this always builds "0", the localized "of" text and a
            // count of 0.
            this.labelImageCount.Text = "0" + frmIWaterMarkPro.gResx.GetString("of", Thread.CurrentThread.CurrentCulture) + frmIWaterMarkPro._sourceImageFilesList.Count;
            this.listBoxDragandDropOnEmpty();
            this.buttonStartProcessing.Enabled = false;
            // The image info form is hidden and disposed when it exists, and the field is set to
            // null in every case.
            if (this._frmImageInfo != null)
            {
                this._frmImageInfo.Hide();
                this._frmImageInfo.Dispose();
            }
            this._frmImageInfo = null;
            // The watermark parameters are reset only when the slide form exists and is visible.
            if (this._oSlideForm != null && this._oSlideForm.Visible)
                this._oSlideForm.InitializeSelectedWatermarksParameters();
            if (message != null)
                this.textBoxInputMessages.Text = message;
            else if (Settings.Default.inputFolderSettingEnum == 4)
            {
                this.textBoxInputMessages.Text = frmIWaterMarkPro.gResx.GetString("ClearInputProcessing", Thread.CurrentThread.CurrentCulture);
            }
            else
            {
                if (Settings.Default.inputFolderSettingEnum != 6)
                    return;
                this.textBoxInputMessages.Text = frmIWaterMarkPro.gResx.GetString("ClearInputProcessing", Thread.CurrentThread.CurrentCulture);
            }
        }

        private void pictureBoxMainPanelSetting1_Click(object sender, EventArgs e)
        {
            try
            {
                // ContextMenuStrip.Show(int, int) takes screen coordinates, so the menu opens at
                // the mouse pointer.
                this.contextMenuStripDragandDrop.Show(Cursor.Position.X, Cursor.Position.Y);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void pictureBoxMainPanelSetting2_Click(object sender, EventArgs e)
        {
            try
            {
                this.contextMenuStripDragandDrop.Show(Cursor.Position.X, Cursor.Position.Y);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// The name and size filter applies only when the image file filter setting is on;
        /// otherwise every file passes.
        /// </summary>
        private bool IsImageNameAndSizeFilterTestPassed(string filePath)
        {
            if (Settings.Default.checkBoxfilterOnImageFile)
                return this.IsImageNameAndSizeFilterTestPassedImpl(filePath);
            return true;
        }

        /// <summary>
        /// Each sub-filter counts only when its box is checked and its text box is not empty. The
        /// name filter is a case-insensitive substring match on the file name without its
        /// extension.
        /// </summary>
        private bool IsImageNameAndSizeFilterTestPassedImpl(string filePath)
        {
            bool passesFilter = true;
            if (this.checkBoxFileNameThatContains.Checked && this.textBoxFileNameThatContains.Text != string.Empty)
                passesFilter = Path.GetFileNameWithoutExtension(filePath).ToLower().Contains(this.textBoxFileNameThatContains.Text.ToLower());
            if (this.checkBoxFilesThatareSmallerThan.Checked && this.textBoxFilesThatareSmallerThan.Text != string.Empty)
            {
                if (this.GetFileSizeInFilterPannelUnit(new FileInfo(filePath).Length) >= Convert.ToDouble(this.textBoxFilesThatareSmallerThan.Text))
                    passesFilter = passesFilter & false;
            }
            if (this.checkBoxFilesthatareLargerThan.Checked && this.textBoxFilesThatareLargerThan.Text != string.Empty && this.GetFileSizeInFilterPannelUnit(new FileInfo(filePath).Length) <= Convert.ToDouble(this.textBoxFilesThatareLargerThan.Text))
                passesFilter = passesFilter & false;
            return passesFilter;
        }

        /// <summary>
        /// Both size limits use the filesLargerThanSize unit. For example, 1536 bytes in "KB" gives
        /// 1.5. Any value other than KB or MB, including null, returns plain bytes.
        /// </summary>
        private double GetFileSizeInFilterPannelUnit(long length)
        {
            switch (Settings.Default.filesLargerThanSize)
            {
                case "Bytes":
                    return length;
                case "KB":
                    return length / 1024.0;
                case "MB":
                    return length / 1048576.0;
                default:
                    return length;
            }
        }

        private bool IsImageFileFormatFilterTestPassed(string filePath)
        {
            // The file's extension is looked up ignoring case, so entries of either case below
            // match. With no format box checked the list is empty and every file
            // fails.
            return this.GetSelectedImageExtensionsForFilter().Contains(Path.GetExtension(filePath), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds the list from the saved format checkboxes. JPEG adds three extensions, RAW adds
        /// nine, TIFF adds two, and PNG, PSD, GIF and "other" (.bmp) add one each. No extension
        /// appears in more than one group.
        /// </summary>
        private string[] GetSelectedImageExtensionsForFilter()
        {
            List<string> stringList = new List<string>();
            if (Settings.Default.checkBoxJpegFilter)
            {
                stringList.Add(".jpg");
                stringList.Add(".jpeg");
                stringList.Add(".jpe");
            }
            if (Settings.Default.checkBoxRawFilter)
            {
                stringList.Add(".dng");
                stringList.Add(".nef");
                stringList.Add(".cr2");
                stringList.Add(".ORF");
                stringList.Add(".PBM");
                stringList.Add(".PEF");
                stringList.Add(".ARW");
                stringList.Add(".dcr");
                stringList.Add(".MRW");
            }
            if (Settings.Default.checkBoxTiffFilter)
            {
                stringList.Add(".tiff");
                stringList.Add(".tif");
            }
            if (Settings.Default.checkBoxPngFilter)
                stringList.Add(".png");
            if (Settings.Default.checkBoxPsdFilter)
                stringList.Add(".psd");
            if (Settings.Default.checkBoxGifFilter)
                stringList.Add(".gif");
            if (Settings.Default.checkBoxOtherFilesFilter)
                stringList.Add(".bmp");
            return stringList.ToArray();
        }

        private bool IsMetadataFilterTestPassed(string filePath)
        {
            // The metadata filter applies only when its setting is on; otherwise every file
            // passes.
            if (Settings.Default.checkBoxMetadata)
                return this.IsMetadataFilterTestPassedImpl(filePath);
            return true;
        }

        /// <summary>
        /// The decoder is chosen from the RawFormat of the processed image, while the metadata
        /// itself is read from the stream opened on the file at filePath.
        /// </summary>
        private bool IsMetadataFilterTestPassedImpl(string filePath)
        {
            // The stream is opened outside any try, so a missing or locked file throws out of this
            // method instead of failing the filter.
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                ImageTitleAndKeywords titleAndKeywords = null;
                Image resizedImage = null;
                try
                {
                    // The color profile and resize work on the shared utilUtilites.sourceImage,
                    // not on the file at filePath. If it throws, the error is logged and the file
                    // fails the filter.
                    Image imageWithColorProfile = utilUtilites.colorSpaceConverter.addColorProfileToImage(utilUtilites.sourceImage, Settings.Default.checkBoxNonDefinedProfile, Settings.Default.checkBoxDefinedProfile);
                    resizedImage = utilUtilites.ResizeImageBasedOnAspectRatio(imageWithColorProfile, new Size(utilUtilites.sourceImage.Height, utilUtilites.sourceImage.Width));
                }
                catch (OutOfMemoryException ex)
                {
                    LogManager.GetInstance().GoLogMessage("Out of memory while loading image file '" + filePath + "'. Error detail is:\n\t" + ex.Message, 9);
                    return false;
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Error occured while loading image file '" + filePath + "'. Error detail is:\n\t" + ex.Message, 9);
                    return false;
                }
                try
                {
                    titleAndKeywords = ImageTitleAndKeywords.Read(fileStream);
                    // A file that MetadataExtractor can't read as an image fails the metadata
                    // filter.
                    if (titleAndKeywords == null)
                    {
                        fileStream.Dispose();
                        return false;
                    }
                    ImageTitleAndKeywords metadata = titleAndKeywords;
                    // The metadata text box is searched for the title, not the other way round.
                    // For example, box text "beach, sunset" matches the title "Sunset", with case
                    // ignored. An empty title or keyword matches any box text because IndexOf
                    // returns 0 for an empty string.
                    if (metadata.Title != null && this.textBoxMetadata.Text.IndexOf(metadata.Title.ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        fileStream.Dispose();
                        titleAndKeywords = null;
                        metadata = null;
                        return true;
                    }
                    if (metadata.Keywords != null)
                    {
                        // The first keyword found in the box text passes the file; the rest are
                        // not checked.
                        for (int index = 0; index < metadata.Keywords.Count; ++index)
                        {
                            if (this.textBoxMetadata.Text.IndexOf(metadata.Keywords[index].ToString(), StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                fileStream.Dispose();
                                titleAndKeywords = null;
                                metadata = null;
                                return true;
                            }
                        }
                    }
                    // A file passes only when its title or one of its keywords appears in the box
                    // text; any exception while reading also fails it.
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    // The finally block runs on every return, including the early ones above.
                    // Calling FileStream.Dispose again has no effect, and the resized image is
                    // released here.
                    if (fileStream != null)
                        fileStream.Dispose();
                    titleAndKeywords = null;
                    if (resizedImage != null)
                    {
                        if (Settings.Default.checkBoxGeneral)
                            LogManager.GetInstance().GoLogMessage("Image Dispose: #(" + resizedImage.GetHashCode().ToString() + ")", 12);
                        resizedImage.Dispose();
                    }
                }
            }
        }

        private bool IsKeyWordFilterTestPassed(string filePath)
        {
            // When the keyword setting is off every file passes; otherwise the check uses the
            // keyword text box.
            return !Settings.Default.checkBoxKeywords || utilFileIOAndImage.IsKeyWordFilterTestPassedImpl(filePath, this.textBoxKeywords.Text);
        }

        /// <summary>
        /// Disables processing and the info controls and clears the slide show image. It sets the
        /// previewed index to 1, the total to the current list count and the count label to "0 of"
        /// that count.
        /// </summary>
        private void listBoxDragDropDisabled()
        {
            this.buttonStartProcessing.Enabled = false;
            this.toolStripMenuItem1GetInfo.Enabled = false;
            this.pictureBoxViewInputFileInfo.Visible = false;
            this.labelPreviewedImageIndex.Text = "1";
            this.labelTotalImageCount.Text = frmIWaterMarkPro._sourceImageFilesList.Count.ToString();
            this.labelImageCount.Text = "0" + frmIWaterMarkPro.gResx.GetString("of", Thread.CurrentThread.CurrentCulture) + frmIWaterMarkPro._sourceImageFilesList.Count;
            this.pictureBoxSlideShow.Image = null;
        }
    }
}
