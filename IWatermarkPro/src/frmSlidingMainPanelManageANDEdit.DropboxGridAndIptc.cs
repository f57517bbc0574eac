/*
 * Holds the watermark manager panel's work on images, Dropbox, IPTC/XMP metadata, context menus
 * and grid layout, plus calls it forwards to its owner form. Dropbox upload and delete run on a
 * thread-pool thread through a delegate's BeginInvoke, and they reach the grid and message boxes
 * through Invoke. Those calls share the cached accessToken field with the share-link handler. Grid
 * selection is read either from the grid's SelectedRows or from the '|'-separated
 * SelectedWatermarkCollection setting, and each name is matched against
 * waterMarksMetaDataInfoList. The menu's Opening handler sets the embed item's text, and the embed
 * click handler reads that text to decide whether to add or remove IPTC data.
 */
using SlideDialog;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace IWatermarkPro
{
    public partial class frmSlidingMainPanelManageANDEdit : SlideDialog.SlideDialog

    {

        #region Public/Protected functions

        /// <summary>
        /// Extends an image downward by a percentage of its height taken from a negative vertical
        /// offset, but only when the extend-image setting is on. For yOffset -20.7 the integer part
        /// is -20, giving 20 percent, so a 500-pixel-high image gains 100 rows. A zero or positive
        /// offset adds no rows and returns the input unchanged. When a new image is returned, the
        /// input has already been disposed, so callers must keep only the return value.
        /// </summary>
        public System.Drawing.Image ExtendProcessingImagebyHeightNew(System.Drawing.Image underProcessImage, float yOffset)
        {
            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
                return underProcessImage;

            try
            {
                System.Drawing.Bitmap OriginalValue = new System.Drawing.Bitmap(underProcessImage);

                float HightValue = 0f;
                // x + x * -2 equals -x, so only negative offsets give a positive percentage; the
                // cast to int drops the fraction first.
                HightValue = (int)yOffset + (int)yOffset * -2;

                // The division is done in floating point, so 20 becomes 0.2; the product is then
                // truncated to whole pixels, so 3 percent of a 20-pixel image (0.6) adds nothing.
                int persenheight = (int)(underProcessImage.Height * (HightValue / 100));
                System.Drawing.Image Transformedimage = null;

                if (persenheight > 0)
                {
                    System.Drawing.Image ImageExtend = new System.Drawing.Bitmap(OriginalValue.Width, persenheight);
                    // The canvas keeps the original width, and its height is the original height
                    // plus the added rows.
                    Transformedimage = new System.Drawing.Bitmap(OriginalValue.Width, OriginalValue.Height + persenheight);
                    System.Drawing.Graphics t = System.Drawing.Graphics.FromImage(Transformedimage);

                    // Clearing first fills the whole canvas with the configured background color;
                    // the original then covers the top part, so the added rows below keep that
                    // color.
                    t.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                    t.DrawImage(OriginalValue, new System.Drawing.Point(0, 0));
                    t.DrawImage(ImageExtend, new System.Drawing.Point(0, ImageExtend.Height));


                    if (t != null)
                        t.Dispose();

                    if (OriginalValue != null)
                        OriginalValue.Dispose();

                    if (ImageExtend != null)
                        ImageExtend.Dispose();

                    // The input is disposed only on this path, where a new image replaces it.
                    if (underProcessImage != null)
                        underProcessImage.Dispose();
                }

                // A null result means no rows were added, so the undisposed input goes back as is.
                if (Transformedimage == null)
                {
                    return underProcessImage;
                }

                return Transformedimage;
            }
            catch (Exception)
            {
                // On any error the input image is handed back to the caller.
                return underProcessImage;
            }

        }
        /// <summary>
        /// Overload that also leaves room for a drop shadow. extendHeight is set to the
        /// offset-based height only when yOffset is below -1, and the rows actually added are the
        /// adjusted height minus extendHeight. Nothing is added unless that difference is positive.
        /// For a 500-pixel image with yOffset -20, both values are 100 and the image stays as it
        /// is. A shadow at angle 180 with offset 30 and rotation 15 gives 100 + 20 + 15 = 135, so
        /// 35 rows are added.
        /// </summary>
        public System.Drawing.Image ExtendProcessingImagebyHeightNew(System.Drawing.Image underProcessImage, float yOffset, int shodowOffset, int rotation, int shodowAngle)
        {
            if (!Properties.Settings.Default.checkBoxAllowExtendImage)
                return underProcessImage;

            try
            {

                System.Drawing.Bitmap OriginalValue = new System.Drawing.Bitmap(underProcessImage);

                float HightValue = 0f;
                HightValue = (int)yOffset + (int)yOffset * -2;

                int persenheight = (int)(underProcessImage.Height * (HightValue / 100));
                System.Drawing.Image Transformedimage = null;

                int extendHeight = 0;

                // The test uses the uncast value, so yOffset -1.5 gives 1 percent (5 rows on 500)
                // yet still sets extendHeight to 5, and the later subtraction leaves nothing to
                // add.
                if (yOffset < -1)
                {
                    extendHeight = persenheight;
                }

                // A zero percentage, as with yOffset 0 or a small image, is replaced by a 7-pixel
                // base, so shadow terms have something to build on.
                if (persenheight == 0)
                {
                    persenheight = 7;
                }

                // The shadow terms apply only for angles strictly between 80 and 270 with a
                // positive offset. They add offset minus 10 plus any positive rotation: from the
                // 7-pixel base with offset 20 and rotation 15, the result is 7 + 10 + 15 = 32.
                if ((shodowAngle > 80 && shodowAngle < 270) && shodowOffset > 0)
                {
                    if (shodowOffset > 0)
                        persenheight = persenheight + shodowOffset - 10;

                    if ((rotation > 0) && (shodowOffset > 0))
                    {

                        persenheight = persenheight + rotation;

                    }
                    if ((rotation == 0) && (shodowOffset == 0))
                    {
                        persenheight += 5;

                    }
                }


                // A positive yOffset yields a negative height here, so unless the shadow terms
                // lift it above zero the input comes back unchanged.
                if (persenheight > 0 && persenheight > extendHeight)
                {
                    // Only the part beyond the offset-based height is added to the canvas.
                    persenheight = persenheight - extendHeight;
                    System.Drawing.Image ImageExtend = new System.Drawing.Bitmap(OriginalValue.Width, persenheight);
                    Transformedimage = new System.Drawing.Bitmap(OriginalValue.Width, OriginalValue.Height + persenheight);
                    System.Drawing.Graphics t = System.Drawing.Graphics.FromImage(Transformedimage);

                    t.Clear(Properties.Settings.Default.ExtendedAreaBackColor);
                    t.DrawImage(OriginalValue, new System.Drawing.Point(0, 0));
                    t.DrawImage(ImageExtend, new System.Drawing.Point(0, ImageExtend.Height));


                    if (t != null)
                        t.Dispose();

                    if (OriginalValue != null)
                        OriginalValue.Dispose();

                    if (ImageExtend != null)
                        ImageExtend.Dispose();

                    if (underProcessImage != null)
                        underProcessImage.Dispose();
                }


                if (Transformedimage == null)
                {
                    return underProcessImage;
                }

                return Transformedimage;
            }
            catch (Exception)
            {
                return underProcessImage;
            }

        }
        #endregion


        #region DateFormat Context Menu


        /// <summary>
        /// Method to uncheck all date format menu items and check the given one
        /// </summary>
        private void DateFormatMenuStripCheckIsUnchecked(System.Windows.Forms.ToolStripMenuItem menuItem)
        {
            // All three format items are cleared before the given one is checked, so when menuItem
            // is one of these three it ends up as the only one checked.
            shortDDMMMHMMToolStripMenuItem.Checked = false;
            mediumYYYMMDDHMMToolStripMenuItem.Checked = false;
            longDddDDMMMYYYHHMMSSHHMMToolStripMenuItem.Checked = false;
            menuItem.Checked = true;
        }
        #endregion DateFormat Context Menu

        #region Dropbox

        /// <summary>
        /// Runs the three OAuth 1 steps against Dropbox's version-1 endpoints with the form's
        /// consumer key and secret. It gets a request token, opens the authorize page in the
        /// default browser, then exchanges the request token for an access token. The exchange is
        /// requested in the same call, right after the browser is opened.
        /// </summary>
        private OAuthToken GetAccessToken()
        {
            OAuth oOAuth = new OAuth();
            //Step 1: Obtaining an unauthorized Request Token
            OAuthToken RequestToken = oOAuth.GetRequestToken(new Uri("https://api.dropbox.com/1/"), ConsumerKey, ConsumerSecret);

            // Step 2: Redirect to authorize page

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // The Process object only carries the authorize URL string; UtilsInternet.OpenUrl
            // opens it, and the Process itself is never started.
            proc.StartInfo.FileName = oOAuth.GetAuthorizeUri(new Uri("https://www.dropbox.com/1/"), RequestToken).AbsoluteUri;
            UtilsInternet.OpenUrl(proc.StartInfo.FileName);

            //Step 3: Exchaning the authroized token for an Access Token
            OAuthToken actualAccessToken = oOAuth.GetAccessToken(new Uri("https://api.dropbox.com/1/"), ConsumerKey, ConsumerSecret, RequestToken);

            // Callers store this token in accessToken, so later Dropbox actions skip the browser
            // step.
            return actualAccessToken;
        }
        private bool UploadDropboxFile()
        {
            // accessToken is shared by upload, delete and share-link, so only the first of them to
            // run goes through authorization.
            if (accessToken == null)
                accessToken = GetAccessToken();

            DropboxApi oDropboxApi = new DropboxApi(ConsumerKey, ConsumerSecret, accessToken);
            // This runs on a worker thread: the grid and message boxes are reached on the window's thread.
            System.Windows.Forms.DataGridViewSelectedRowCollection selectedRows = (System.Windows.Forms.DataGridViewSelectedRowCollection)Invoke(new Func<object>(() => dataGridViewManageandEdit.SelectedRows));

            try
            {

                if (selectedRows.Count > 0)
                {
                    string selectedWatermakFile = null;
                    string fulyQualifiedName = null;

                    foreach (System.Windows.Forms.DataGridViewRow selectedRow in selectedRows)
                    {
                        selectedWatermakFile = selectedRow.Cells["ColumnName"].Value.ToString();

                        // Rows whose name has no entry in waterMarksMetaDataInfoList are skipped
                        // without any message.
                        if (waterMarksMetaDataInfoList.Where(w => w.Name == selectedWatermakFile).FirstOrDefault() != null)
                        {

                            // The local file is the watermarks folder plus the row's name plus the
                            // IWK extension; the remote file uses the same file name.
                            fulyQualifiedName = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), selectedWatermakFile + globalDefines.IWKFileExtension);
                            try
                            {
                                // The path is DropboxFolderPath without its last character, with a
                                // leading slash: if DropboxFolderPath were "Marks/", this would
                                // create "/Marks". It runs once for each matching row.
                                oDropboxApi.CreateFolder("dropbox", "/" + globalDefines.DropboxFolderPath.Substring(0, globalDefines.DropboxFolderPath.Length - 1));
                            }
                            catch (Exception)
                            {
                                //we don't do anything as it may be failing becasue of folder existing in dropbox
                            }
                            // The remote path is DropboxFolderPath followed directly by the file
                            // name, so DropboxFolderPath needs a trailing separator for the file
                            // to land inside the folder.
                            oDropboxApi.UploadFile("dropbox", globalDefines.DropboxFolderPath + System.IO.Path.GetFileName(fulyQualifiedName), fulyQualifiedName);
                            // AddShareInfoToFile runs on the window's thread and gets true after
                            // each successful upload; the delete path passes false.
                            Invoke((MethodInvoker)(() => AddShareInfoToFile(fulyQualifiedName, true)));
                        }
                    }
                }
                // True is also returned when nothing is selected or no row matches.
                return true;

            }
            catch (Exception ex)
            {
                // The first failure stops the remaining rows; files handled before it stay
                // uploaded and flagged.
                LogManager.GetInstance().GoLogMessage("Failed to upload all file(s) to dropbox. Error Details: " + ex.Message, 9);
                Invoke((MethodInvoker)(() => System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedUpload", System.Threading.Thread.CurrentThread.CurrentCulture), globalDefines.iWatermarkProMessageBoxTitle)));
                return false;

            }
        }
        /// <summary>
        /// Starts UploadDropboxFile through the delegate's BeginInvoke, which on .NET Framework
        /// runs it on a thread-pool thread and returns at once. True means only that the call was
        /// started; the outcome is reported by UploadDropboxFile's own log entry and message box.
        /// </summary>
        private bool UploadDropboxFileAsyc()
        {
            DropboxUploadDelegate oDropboxUploadDelegate = new DropboxUploadDelegate(UploadDropboxFile);
            AsyncCallback callback = new AsyncCallback(GetUploadResultsOnCallback);
            oDropboxUploadDelegate.BeginInvoke(callback, null);
            return true;

        }
        public void GetUploadResultsOnCallback(IAsyncResult ar)
        {

            // The AsyncResult from System.Runtime.Remoting.Messaging gives back the delegate that
            // was started, which is needed to call EndInvoke.
            DropboxUploadDelegate oDropboxUploadDelegate = (DropboxUploadDelegate)((AsyncResult)ar).AsyncDelegate;

            try
            {
                // EndInvoke pairs with BeginInvoke and ends the call; the bool result and any
                // exception are dropped here.
                oDropboxUploadDelegate.EndInvoke(ar);
            }
            catch (Exception)
            {
            }


        }


        /// <summary>
        /// Only errors in starting the background upload reach this catch; errors during the upload
        /// are handled on the worker thread.
        /// </summary>
        private void contextMenuWaterMarkManagerDropboxUploadToDropnbox_Click(object sender, EventArgs e)
        {
            try
            {
                UploadDropboxFileAsyc();

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to upload all file(s) to dropbox. Error Details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedUpload", System.Threading.Thread.CurrentThread.CurrentCulture),
                                                globalDefines.iWatermarkProMessageBoxTitle,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void contextMenuWaterMarkManagerDropboxUnshareLink_Click(object sender, EventArgs e)
        {

        }
        private void contextMenuWaterMarkManagerDropboxUploadWatermark_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("ToBeImpl", System.Threading.Thread.CurrentThread.CurrentCulture),
                                                  globalDefines.iWatermarkProMessageBoxTitle,
                                                  System.Windows.Forms.MessageBoxButtons.OK,
                                                  System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void contextMenuWaterMarkManagerDropboxRemoveFromDropbox_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the background delete; failures during it are logged and shown by
                // DeleteDropboxFile itself.
                DeleteDropboxFileAsyc();

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to upload all file(s) to dropbox. Error Details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedUpload", System.Threading.Thread.CurrentThread.CurrentCulture),
                                                globalDefines.iWatermarkProMessageBoxTitle,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Error);


            }
        }

        /// <summary>
        /// Runs synchronously on the window's thread. It takes the first selected row that has a
        /// metadata entry, asks Dropbox for a shared link to that file's remote path, reads the
        /// "url" field of the JSON reply and puts it on the clipboard. Any failure leaves the
        /// clipboard unchanged without a message.
        /// </summary>
        private void contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                if (accessToken == null)
                    accessToken = GetAccessToken();



                DropboxApi oDropboxApi = new DropboxApi(ConsumerKey, ConsumerSecret, accessToken);
                System.Windows.Forms.DataGridViewSelectedRowCollection selectedRows = dataGridViewManageandEdit.SelectedRows;

                if (selectedRows.Count > 0)
                {
                    string selectedWatermakFile = null;
                    string fulyQualifiedName = null;

                    foreach (System.Windows.Forms.DataGridViewRow selectedRow in selectedRows)
                    {
                        selectedWatermakFile = selectedRow.Cells["ColumnName"].Value.ToString();

                        if (waterMarksMetaDataInfoList.Where(w => w.Name == selectedWatermakFile).FirstOrDefault() != null)
                        {
                            fulyQualifiedName = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), selectedWatermakFile + globalDefines.IWKFileExtension);
                            // The loop stops at the first match, so only one link is copied even
                            // when several rows are selected.
                            break;
                        }
                    }
                    Newtonsoft.Json.Linq.JToken url;
                    string responseFromServer = oDropboxApi.GetSharedUrlByHttpPost("dropbox", globalDefines.DropboxFolderPath + System.IO.Path.GetFileName(fulyQualifiedName));
                    Newtonsoft.Json.Linq.JObject responseObject = Newtonsoft.Json.Linq.JObject.Parse(responseFromServer);
                    // TryGetValue leaves url null when the reply has no "url" field; the ToString
                    // call then throws, and the catch below swallows it.
                    responseObject.TryGetValue("url", out url);
                    System.Windows.Forms.Clipboard.SetText(url.ToString());
                }

            }
            catch
            {
                //for some reason, it's not working. We don't do anything.
            }
        }

        /// <summary>
        /// Counterpart of UploadDropboxFile for removal, run on a worker thread. For each selected
        /// known watermark it deletes the remote copy, then passes false to AddShareInfoToFile on
        /// the window's thread. The local .iwk file is not touched. The first error logs, shows the
        /// FailedDeleteDropBox message and returns false.
        /// </summary>
        private bool DeleteDropboxFile()
        {
            if (accessToken == null)
                accessToken = GetAccessToken();

            DropboxApi oDropboxApi = new DropboxApi(ConsumerKey, ConsumerSecret, accessToken);
            // This runs on a worker thread: the grid and message boxes are reached on the window's thread.
            System.Windows.Forms.DataGridViewSelectedRowCollection selectedRows = (System.Windows.Forms.DataGridViewSelectedRowCollection)Invoke(new Func<object>(() => dataGridViewManageandEdit.SelectedRows));

            try
            {
                if (selectedRows.Count > 0)
                {
                    string selectedWatermakFile = null;
                    string fulyQualifiedName = null;

                    foreach (System.Windows.Forms.DataGridViewRow selectedRow in selectedRows)
                    {
                        selectedWatermakFile = selectedRow.Cells["ColumnName"].Value.ToString();
                        if (waterMarksMetaDataInfoList.Where(w => w.Name == selectedWatermakFile).FirstOrDefault() != null)
                        {

                            fulyQualifiedName = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), selectedWatermakFile + globalDefines.IWKFileExtension);
                            // The remote path is built the same way as in the upload.
                            oDropboxApi.Delete("dropbox", globalDefines.DropboxFolderPath + System.IO.Path.GetFileName(fulyQualifiedName));
                            Invoke((MethodInvoker)(() => AddShareInfoToFile(fulyQualifiedName, false)));

                        }
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to delete all file(s) from dropbox. Error Details: " + ex.Message, 9);
                Invoke((MethodInvoker)(() => System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("FailedDeleteDropBox", System.Threading.Thread.CurrentThread.CurrentCulture),
                                                 globalDefines.iWatermarkProMessageBoxTitle,
                                                 System.Windows.Forms.MessageBoxButtons.OK,
                                                 System.Windows.Forms.MessageBoxIcon.Error)));
                return false;

            }
        }
        /// <summary>
        /// Same pattern as UploadDropboxFileAsyc: true means only that the background delete was
        /// started.
        /// </summary>
        private bool DeleteDropboxFileAsyc()
        {
            DropboxDeleteDelegate oDropboxDeleteDelegate = new DropboxDeleteDelegate(DeleteDropboxFile);
            AsyncCallback callback = new AsyncCallback(GetDeleteResultsOnCallback);
            oDropboxDeleteDelegate.BeginInvoke(callback, null);
            return true;

        }
        public void GetDeleteResultsOnCallback(IAsyncResult ar)
        {

            // The delegate is recovered from the AsyncResult so EndInvoke can end the delete call;
            // its result and any exception are discarded.
            DropboxDeleteDelegate oDropboxDeleteDelegate = (DropboxDeleteDelegate)((AsyncResult)ar).AsyncDelegate;

            try
            {
                oDropboxDeleteDelegate.EndInvoke(ar);
            }
            catch (Exception)
            {
            }


        }


        #endregion Dropbox
        #region DataGridview Events

        private void unshareLinkToolStripMepuItem_Click(object sender, EventArgs e)
        {
            // Opens Dropbox's links page in the browser; nothing in this form changes.
            UtilsInternet.OpenUrl("https://www.dropbox.com/links");
        }

        private void pictureBoxMainPanelSetting2_Click(object sender, EventArgs e)
        {
            try
            {
                // Brings the owner window forward, then shows the watermark manager menu at the
                // mouse's screen position; errors are ignored.
                _oOwner.BringToFront();
                contextMenuWaterMarkManager.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
            }
            catch
            {
            }
        }
        private void pictureBoxMainPanelSetting1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as the other settings icon.
                _oOwner.BringToFront();
                contextMenuWaterMarkManager.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
            }
            catch
            {
            }
        }
        private void textBoxSearch_TextChanged(object sender, System.EventArgs e)
        {

            // The search runs on every text change, so each keystroke filters again.
            SearchWatermark(textBoxSearch.Text);
        }

        #endregion
        #region Iptc or Xmp related events
        /// <summary>
        /// Embeds or removes IPTC/XMP data for one watermark, the first name in
        /// SelectedWatermarkCollection. The direction comes from the menu item's current text,
        /// which contextMenuWaterMarkManager_Opening sets from that watermark's IPTCEnabled flag.
        /// </summary>
        private void contextMenuWaterMarkManagerEmbedIPTCXMP_Click(object sender, EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<IPTCXMLImportExportInformation> iptcInfoValues = new System.Collections.Generic.List<IPTCXMLImportExportInformation>();

                if (string.IsNullOrEmpty(Properties.Settings.Default.SelectedWatermarkCollection))
                    return;

                // The setting holds names joined by '|'. Remove deletes only the first match, and
                // "|" never survives a split on '|', so only one empty entry goes: "A|B|" gives
                // ["A","B",""] and then ["A","B"]. Because the string was checked to be non-empty,
                // at least one entry always remains and index 0 is valid.
                System.Collections.Generic.List<string> parsedFileNames = Properties.Settings.Default.SelectedWatermarkCollection.Split(new char[] { '|' }).ToList();
                parsedFileNames.Remove("|");
                parsedFileNames.Remove("");

                WatermarkMetadataInformation watermarkMetadataInfo = waterMarksMetaDataInfoList.Where(w => w.Name == parsedFileNames[0]).FirstOrDefault();
                if (watermarkMetadataInfo != null)
                {
                    int selectionIndex = GetRowIndexofWatermark(watermarkMetadataInfo.Name);


                    // -1 means the name is not shown in the grid, so nothing is changed.
                    if (selectionIndex < 0)
                    {
                        return;
                    }


                    IWKExporter oIWKResExporter;
                    System.Collections.Generic.List<WatermarkItem> oWatermarkItems;


                    // The comparison is against the resource string, so the label set in the
                    // Opening handler decides between embedding and removing.
                    if (this.contextMenuWaterMarkManagerEmbedIPTCXMP.Text == IWatermarkPro.Properties.Resources.EmbeddIPTCInfo)
                    {
                        frmIWaterMarkPro formIWaterMarkPro = (frmIWaterMarkPro)_oOwner;
                        // Values are read from the owner form's IPTC grid for its selected
                        // category; the cast requires the owner to be frmIWaterMarkPro.
                        iptcInfoValues = IWatermarkPro.utilIPTC.LoadIPTCXMPInfoFromGridView(formIWaterMarkPro.comboBoxIPTCXMPMetadataCategory.SelectedItem.ToString(), formIWaterMarkPro.dataGridViewIPTCInformation);
                        WatermarkMetadataInformation waterMarkMetadataInformationFromList = waterMarksMetaDataInfoList.Where(w => w.Name == watermarkMetadataInfo.Name).FirstOrDefault();
                        waterMarkMetadataInformationFromList.IPTCEnabled = true;
                        // Cell 3 of the watermark's row gets the same value as IPTCEnabled, so the
                        // grid reflects the change without a reload.
                        dataGridViewManageandEdit.Rows[selectionIndex].Cells[3].Value = true;
                        if (Properties.Settings.Default.checkBoxGeneral)
                        {
                            LogManager.GetInstance().GoLogMessage("IPTC information embedded in watermark: " + watermarkMetadataInfo.Name, 9);
                        }
                    }
                    else
                    {
                        // A null value list is what the exporter gets when the data is being
                        // removed.
                        iptcInfoValues = null;
                        WatermarkMetadataInformation waterMarkMetadataInformationFromList = waterMarksMetaDataInfoList.Where(w => w.Name == watermarkMetadataInfo.Name).FirstOrDefault();
                        waterMarkMetadataInformationFromList.IPTCEnabled = false;
                        dataGridViewManageandEdit.Rows[selectionIndex].Cells[3].Value = false;
                        if (Properties.Settings.Default.checkBoxGeneral)
                        {
                            LogManager.GetInstance().GoLogMessage("IPTC information removed from watermark: " + watermarkMetadataInfo.Name, 9);
                        }
                    }

                    IWKParser oIWKParser = new IWKParser();
                    oIWKResExporter = new IWKExporter();
                    oWatermarkItems = new System.Collections.Generic.List<WatermarkItem>();
                    // The items are reloaded from the .iwk file and written back together with the
                    // updated metadata and IPTC values, so the file carries the new IPTC state.
                    oWatermarkItems = oIWKParser.Load(watermarkMetadataInfo.iwkFileFullyQualifiedName, true/*  keep unSelect True*/);
                    oIWKResExporter.ExportAndUpdateWatermarkMetadatInformationToFile(watermarkMetadataInfo.iwkFileFullyQualifiedName, oWatermarkItems, watermarkMetadataInfo, iptcInfoValues);


                }

            }

            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to Embedd IPTC/EXIF infomation. Error details: " + ex.Message, 9);
                System.Windows.Forms.MessageBox.Show(frmIWaterMarkPro.gResx.GetString("EmbedIPTCEXIF", System.Threading.Thread.CurrentThread.CurrentCulture),
                                               globalDefines.iWatermarkProMessageBoxTitle,
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void contextMenuWaterMarkManager_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Every watermark menu item is enabled only when the grid has rows; the code below
                // then adjusts the merge and embed items.
                if (dataGridViewManageandEdit.RowCount == 0)
                    EnableWatermarkManagerMenu(false);
                else
                    EnableWatermarkManagerMenu(true);

                // An empty setting splits to [""] and leaves an empty list once "" is removed, so
                // the index 0 below throws; the catch then keeps embed enabled and merge disabled
                // as already set. A null setting throws at Split and leaves the state set by
                // EnableWatermarkManagerMenu.
                System.Collections.Generic.List<string> parsedFileNames = Properties.Settings.Default.SelectedWatermarkCollection.Split(new char[] { '|' }).ToList();
                parsedFileNames.Remove("|");
                parsedFileNames.Remove("");

                if (parsedFileNames != null)
                {
                    // More than one selected name allows merging but not embedding; a single name
                    // does the reverse, and its IPTCEnabled flag picks the Remove or Embed label.
                    if (parsedFileNames.Count > 1)
                    {
                        contextMenuWaterMarkManagerEmbedIPTCXMP.Enabled = false;
                        contextMenuWaterMarkManagerMerge.Enabled = true;
                    }
                    else
                    {
                        if (dataGridViewManageandEdit.RowCount > 0)
                            contextMenuWaterMarkManagerEmbedIPTCXMP.Enabled = true;

                        contextMenuWaterMarkManagerMerge.Enabled = false;
                        WatermarkMetadataInformation watermarkMetadataInfo = waterMarksMetaDataInfoList.Where(w => w.Name == parsedFileNames[0]).FirstOrDefault();
                        if (watermarkMetadataInfo != null)
                        {
                            if (watermarkMetadataInfo.IPTCEnabled)
                                contextMenuWaterMarkManagerEmbedIPTCXMP.Text = IWatermarkPro.Properties.Resources.RemoveIPTCInfo;
                            else
                                contextMenuWaterMarkManagerEmbedIPTCXMP.Text = IWatermarkPro.Properties.Resources.EmbeddIPTCInfo;
                        }

                    }
                }
            }
            catch
            {
            }
        }
        #endregion Iptc or Xmp related events
        #region Delegate Methods
        public void MakeWatermarkSelectionDecision()
        {
            // Enables the remove button and asks the owner form to turn its image-with check box
            // on.
            buttonRemoveWaterMark.Enabled = true;
            (((frmIWaterMarkPro)_oOwner)).UpdateValueOfCheckBoxImageWith(true);
        }
        /// <summary>
        /// Like the other forwarding calls here, the cast throws InvalidCastException if _oOwner is
        /// not a frmIWaterMarkPro.
        /// </summary>
        public void SetPreviewImageIndex()
        {
            ((frmIWaterMarkPro)_oOwner).SetPreviewImageIndex();
        }
        #endregion
        #region Form Events
        #region ToolstripStatusLabel events
        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            // Clicking the status label acts like the owner's show/hide watermark manager button;
            // errors are ignored.
            try
            {
                ((frmIWaterMarkPro)_oOwner).buttonShowHideWatermarkManager_Click(sender, e);
            }
            catch
            {

            }
        }
        public void CloseImageInfoFormFromEditor()
        {
            ((frmIWaterMarkPro)_oOwner).CloseImageInfoFormFromEditor();
        }
        public void EnableDisableRemoveWatermarkButton(bool isEnabled)
        {
            buttonRemoveWaterMark.Enabled = isEnabled;
        }
        #endregion
        #endregion
        #region DataGridView Context Menu Events
        /// <summary>
        /// Toggles the visibility of the IPTC/XMP column
        /// </summary>

        private void IPTCXMPIncludedtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the column's visibility, and the check mark follows it. The new state is
                // saved to settings at once, and the grid is refitted because the number of
                // visible columns decides its fill mode. A log entry is written only when
                // checkBoxGeneral is on.
                if (dataGridViewManageandEdit.Columns["IPTCXMP"].Visible)
                {
                    dataGridViewManageandEdit.Columns["IPTCXMP"].Visible = false;
                    IPTCXMPIncludedtoolStripMenuItem1.Checked = false;
                }
                else
                {
                    dataGridViewManageandEdit.Columns["IPTCXMP"].Visible = true;
                    IPTCXMPIncludedtoolStripMenuItem1.Checked = true;
                }

                Properties.Settings.Default.iWaterManagerCMIPTCEmbedded = IPTCXMPIncludedtoolStripMenuItem1.Checked;
                Properties.Settings.Default.Save();
                FillGridViewToPanelSize();
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.iWaterManagerCMIPTCEmbedded)
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'IPTC/XMP' is made visible", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'IPTC/XMP' is made invisible", 9);
                    }
                }

            }
            catch
            {

            }
        }


        private void InDropboxtoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle for the InDropbox column, saved to its own setting.
                if (dataGridViewManageandEdit.Columns["InDropbox"].Visible)
                {
                    dataGridViewManageandEdit.Columns["InDropbox"].Visible = false;
                    InDropboxtoolStripMenuItem1.Checked = false;
                }
                else
                {
                    dataGridViewManageandEdit.Columns["InDropbox"].Visible = true;
                    InDropboxtoolStripMenuItem1.Checked = true;
                }

                Properties.Settings.Default.iWaterManagerCMInDropbox = InDropboxtoolStripMenuItem1.Checked;
                Properties.Settings.Default.Save();
                FillGridViewToPanelSize();
                if (Properties.Settings.Default.checkBoxGeneral)
                {
                    if (Properties.Settings.Default.iWaterManagerCMInDropbox)
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'InDropbox' is made visible", 9);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("Column 'InDropbox' is made invisible", 9);
                    }
                }

            }
            catch
            {

            }
        }
        #endregion
        #region Form Helper Methods
        /// <summary>
        /// Scans the rows for the first one whose ColumnName text equals the name exactly (ordinal,
        /// case-sensitive) and returns -1 if none does. A row with a null name cell throws.
        /// </summary>
        private int GetRowIndexofWatermark(string watermarkName)
        {
            int rowIndex = -1;

            foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViewManageandEdit.Rows)
            {
                if (row.Cells["ColumnName"].Value.ToString().Equals(watermarkName))
                {
                    rowIndex = row.Index;
                    break;
                }
            }
            return rowIndex;

        }
        /// <summary>
        /// Counts the visible columns. Fewer than four, for example three, switches the grid to
        /// Fill and matches its width to the left panel, so the columns stretch across it. Four or
        /// more sets None, so the columns keep their own widths. It is called after each column
        /// toggle.
        /// </summary>
        public void FillGridViewToPanelSize()
        {
            int visibleColumCount = 0;
            for (int i = 0; i < dataGridViewManageandEdit.Columns.Count; i++)
            {
                if (dataGridViewManageandEdit.Columns[i].Visible)
                {
                    visibleColumCount++;
                }
            }

            if (visibleColumCount < 4)
            {
                dataGridViewManageandEdit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                dataGridViewManageandEdit.Width = splitContainerWatermarkManager.Panel1.Width;

            }
            else
            {
                dataGridViewManageandEdit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            }

            dataGridViewManageandEdit.Refresh();

        }
        public void ComboBoxEditorBackgroundColorChanged(int index)
        {
            (((frmIWaterMarkPro)_oOwner)).ComboBoxEditorBackgroundColorChanged(index);
        }
        #endregion
        #region Common Date Time Functions
        /// <summary>
        /// Turns text of the form yyyy-MM-ddTHH:mm:ssZ into the saved display format. Every 'T'
        /// becomes a space and every 'Z' is dropped, the result is parsed with the current culture,
        /// then it is formatted with the saved DateTimeFormat, or "F" (full date and long time)
        /// when that is empty. With Z removed, the time is taken as written, with no UTC-to-local
        /// shift. Null gives an empty string, and unparsable text throws FormatException to the
        /// caller.
        /// </summary>
        public string DateTimeToSelectedFormat(string dateTime)
        {
            if (dateTime == null)
            {
                dateTime = System.String.Empty;

            }
            else
            {
                dateTime = dateTime.Replace("T", " ");
                dateTime = dateTime.Replace("Z", "");
                DateTime dt = System.Convert.ToDateTime(dateTime);
                dateTime = dt.ToString(string.IsNullOrEmpty(Properties.Settings.Default.DateTimeFormat) ? "F" : Properties.Settings.Default.DateTimeFormat, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat);
            }
            return dateTime;

        }

        #endregion
        #region other delegate
        public void EditWaterMarkFromMenu()
        {
            EditWatermarkCommon();
        }
        public void EnableNextObjectToolStip(bool isEnabled)
        {
            ((frmIWaterMarkPro)_oOwner).EnableNextObjectToolStip(isEnabled);
        }
        public void EnablePreviousObjectToolStip(bool isEnabled)
        {
            ((frmIWaterMarkPro)_oOwner).EnablePreviousObjectToolStip(isEnabled);
        }
        public void RemoveItemFromWindowMenu(string name)
        {
            ((frmIWaterMarkPro)_oOwner).RemoveItemFromWindowMenu(name);
        }
        public void AddItemToWindowMenu(string name)
        {
            ((frmIWaterMarkPro)_oOwner).AddItemToWindowMenu(name);
        }
        /// <summary>
        /// Maps each selected row to its .iwk path in the watermarks folder after passing the name
        /// through GetValidFileName. Only existing files are kept, and missing ones are logged. An
        /// exception is logged, and the paths gathered so far are kept.
        /// </summary>
        public string[] GetSelectedWatermarksFilePaths()
        {
            System.Collections.Generic.List<string> oSelectedWatermarks = new System.Collections.Generic.List<string>();
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow dataGrid in this.dataGridViewManageandEdit.SelectedRows)
                {
                    string selectedWatermarkFile = dataGrid.Cells["ColumnName"].Value.ToString();
                    selectedWatermarkFile = globalDefines.GetValidFileName(selectedWatermarkFile);
                    string fulyQualifiedName = System.IO.Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), selectedWatermarkFile + globalDefines.IWKFileExtension);
                    if (System.IO.File.Exists(fulyQualifiedName))
                    {
                        oSelectedWatermarks.Add(fulyQualifiedName);
                    }
                    else
                    {
                        LogManager.GetInstance().GoLogMessage("INFO: Could not find selected watermark file '" + fulyQualifiedName + "'. Either it is renamed or not existant.", 9);
                    }


                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage(ex.Message, 9);
            }
            // Null rather than an empty array when no file was found; GetCollectiveList treats
            // null as empty.
            if (oSelectedWatermarks.Count == 0)
                return null;
            return oSelectedWatermarks.ToArray();


        }
        /// <summary>
        /// Loads each file's items in order and concatenates them into one list; a null array gives
        /// an empty list. An exception stops at that file but still returns the items gathered so
        /// far.
        /// </summary>
        public static System.Collections.Generic.List<WatermarkItem> GetCollectiveList(string[] selectedWatermarks)
        {
            System.Collections.Generic.List<WatermarkItem> oSelectedWatermark = new System.Collections.Generic.List<WatermarkItem>();
            if (selectedWatermarks == null)
                return oSelectedWatermark;
            try
            {
                System.Collections.Generic.List<WatermarkItem> oWatermarkItems = new System.Collections.Generic.List<WatermarkItem>();
                for (int i = 0; i < selectedWatermarks.Length; i++)
                {
                    IWKParser oIWKParser = new IWKParser();
                    oWatermarkItems = oIWKParser.Load(selectedWatermarks[i], true/*  keep unSelect True*/);
                    if (oWatermarkItems != null)
                    {
                        oSelectedWatermark.AddRange(oWatermarkItems);
                        // AddRange has already copied the item references, so clearing the
                        // parser's list leaves the result intact.
                        oWatermarkItems.Clear();
                    }
                }

            }
            catch
            {

            }
            return oSelectedWatermark;
        }
        public System.Collections.Generic.List<WatermarkItem> GetSelectedWatermarksList()
        {
            // Goes from selected rows to existing file paths to one combined item list; the list
            // is empty when nothing is selected or found.
            return GetCollectiveList(GetSelectedWatermarksFilePaths());
        }

        private void EnableWatermarkManagerMenu(bool isEnabled)
        {
            // All nine watermark menu items are set together; the Opening handler then adjusts the
            // merge and embed items after this call.
            this.contextMenuWaterMarkManagerEdit.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerDuplicate.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerMerge.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerShare.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerDropboxUploadWatermark.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerDropboxUnshareLink.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerReadOnly.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerEmbedIPTCXMP.Enabled = isEnabled;
            this.contextMenuWaterMarkManagerExport.Enabled = isEnabled;
        }
        #endregion
    }
}
