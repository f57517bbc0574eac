/*
 * Connects the main form to the Seldetra online service. Panel buttons send requests through one
 * APIMessages client, and its replies, which can arrive off the UI thread, are posted back to the
 * form before any control is touched. The logged-in flag changes only on Login and Logout replies,
 * and most panel actions check it first. Uploads and public-album searches are chained: the reply
 * to one request starts the next queued item, so one request of a chain is pending at a time, and
 * an emptied upload queue reloads the user's albums. InitializeSeldetra must run before the other
 * members, which all use the client it creates.
 */
#region Import namespace declaration
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using iWatermarkSeldetraAPI;
#endregion

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Seldetra members

        // the one client of the Seldetra service; its replies come on thread-pool threads
        APIMessages _seldetraAPI = null;

        // the program goes by the Login and Logout replies: IsUserLogin() stays true after Logout
        bool _seldetraLoggedIn = false;

        // text of the login button as the layout gives it
        string _seldetraLoginButtonText = string.Empty;

        // watermarks waiting for upload; sent one at a time, as every upload replaces the client of the one before
        List<SeldetraWatermarkCandidates> _seldetraWatermarkCandidates = new List<SeldetraWatermarkCandidates>();
        /// <summary>
        /// True while a watermark upload chain is running; UploadSeldetraWatermarks starts a new
        /// chain only when this is false, otherwise new candidates join the running one.
        /// </summary>
        bool _seldetraWatermarkUploading = false;
        /// <summary>
        /// True while an image upload chain is running; it is set from the queue length each time
        /// UploadNextSeldetraImage runs.
        /// </summary>
        bool _seldetraImageUploading = false;
        /// <summary>
        /// Shared by the watermark and image chains and reset only when a chain starts, so two
        /// chains running together add into the same totals shown on the status label.
        /// </summary>
        int _seldetraUploadedCount = 0;
        int _seldetraUploadFailedCount = 0;

        // public albums whose files are still to be listed by a search, and the lines found so far
        Queue<PublicAlbum> _seldetraPublicAlbumQueue = new Queue<PublicAlbum>();
        /// <summary>
        /// Holds lines such as "Road Trip (12 files)", shown together in one message box once the
        /// album queue is empty.
        /// </summary>
        List<string> _seldetraSearchResult = new List<string>();

        #endregion

        #region Seldetra start

        /// <summary>
        /// Creates the Seldetra client, routes its replies to the dispatcher, hands it to the album
        /// dialogs and wires the Seldetra panel.
        /// </summary>
        void InitializeSeldetra()
        {
            try
            {
                // The three delegates set below are the ways replies reach this form: general
                // replies go to SeldetraReply, album lists to SeldetraLoadAlbumsReply and
                // public-album file lists to SeldetraLoadFilesInPublicAlbumReply.
                _seldetraAPI = new APIMessages();
                _seldetraAPI._reply = new Reply(SeldetraReply);
                _seldetraAPI._loadAlbumsReply = new LoadAlbumsReply(SeldetraLoadAlbumsReply);
                _seldetraAPI._loadFilesInPublicAlbumReply = new LoadFilesInPublicAlbumReply(SeldetraLoadFilesInPublicAlbumReply);

                // The album dialogs get this same client, so their requests are answered through
                // the delegates above; the album picked in the manage-albums window comes back
                // through SetSeldetraSelectedAlbum.
                frmSeldetraManageAlbums.GetFormInstance.SetSeldetraAPIObject(_seldetraAPI);
                frmSeldetraManageAlbums.GetFormInstance._setSelectedAlbum = new SetSelectedAlbum(SetSeldetraSelectedAlbum);
                frmSeldetraCreateAlbum.GetFormInstance.SetSeldetraAPIObject(_seldetraAPI);

                // Read before any login changes the button text, so the Logout reply can put the
                // layout's text back.
                _seldetraLoginButtonText = buttonLoginSeldetra.Text;
                // Handlers are attached here with +=, so calling this method a second time would
                // run each click handler twice.
                buttonLoginSeldetra.Click += new EventHandler(buttonLoginSeldetra_Click);
                buttonSeldetraUploadWatermark.Click += new EventHandler(buttonSeldetraUploadWatermark_Click);
                buttonSeldetraUploadAllWatermarks.Click += new EventHandler(buttonSeldetraUploadAllWatermarks_Click);
                buttonSeldetraOpenOnline.Click += new EventHandler(buttonSeldetraOpenOnline_Click);
                buttonSeldetraRefreshAlbums.Click += new EventHandler(buttonSeldetraRefreshAlbums_Click);
                buttonSeldetraDeleteAlbum.Click += new EventHandler(buttonSeldetraDeleteAlbum_Click);
                buttonPhotnotaryCreateAlbum.Click += new EventHandler(buttonPhotnotaryCreateAlbum_Click);
                buttonSeldetraSearch.Click += new EventHandler(buttonSeldetraSearch_Click);
                // The watermark manager toggle reuses the same handler as the other show/hide
                // button.
                buttonShowHideWatermarkManagerFromSeldetra.Click += new EventHandler(buttonShowHideWatermarkManager_Click);
            }
            catch (Exception ex)
            {
                // A failure above is only logged; any handler after the failing line stays
                // unattached, and a failed client creation leaves _seldetraAPI null.
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Seldetra panel

        private void buttonLoginSeldetra_Click(object sender, EventArgs e)
        {
            // The flag changes only when a reply arrives, so while a login request is pending it
            // is still false and another click prompts for the password again.
            if (_seldetraLoggedIn)
            {
                SeldetraLogout();
            }
            else
            {
                SeldetraLogin();
            }
        }

        /// <summary>
        /// Signs in with the e-mail of the Seldetra panel; the password is asked for each time.
        /// </summary>
        internal void SeldetraLogin()
        {
            try
            {
                // The e-mail is trimmed; if nothing is left, the Seldetra panel is brought forward
                // with a warning and no request is sent.
                string email = textBoxSeldetraUser.Text.Trim();
                if (email == string.Empty)
                {
                    ShowPanel(ApplicationEnumerations.PanelList.Seldetra);
                    MessageBox.Show("Please enter your Seldetra e-mail.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The prompt gives null on Cancel and an empty string on OK with a blank box; both
                // stop here without a request.
                string secret = PromptSeldetraPassword(email);
                if (string.IsNullOrEmpty(secret))
                {
                    return;
                }
                labelProcessingState.Text = "Logging in to Seldetra...";
                // The outcome comes later as a Login reply; _seldetraLoggedIn is set in
                // DispatchSeldetraReply, not here.
                _seldetraAPI.Login(email, secret);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        internal void SeldetraLogout()
        {
            try
            {
                // Without a confirmed session no Logout request is sent, so the click does
                // nothing.
                if (_seldetraLoggedIn)
                {
                    labelProcessingState.Text = "Logging out of Seldetra...";
                    _seldetraAPI.Logout();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Small masked prompt for the Seldetra password; null when cancelled.
        /// </summary>
        string PromptSeldetraPassword(string email)
        {
            // The using block disposes the dialog and the controls added to it; the password text
            // is read inside it, before disposal.
            using (Form prompt = new Form())
            {
                prompt.Text = globalDefines.iWatermarkProMessageBoxTitle;
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.MinimizeBox = false;
                prompt.MaximizeBox = false;
                prompt.ShowInTaskbar = false;
                prompt.ClientSize = new Size(300, 96);
                Label label = new Label() { Text = "Seldetra password for " + email, Location = new Point(10, 10), AutoSize = true };
                TextBox password = new TextBox() { UseSystemPasswordChar = true, Location = new Point(10, 32), Width = 280 };
                Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 62) };
                Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 62) };
                prompt.Controls.AddRange(new Control[] { label, password, ok, cancel });
                // Enter presses OK and Esc presses Cancel, each closing the dialog with that
                // button's DialogResult.
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                // Shown modally with this form as owner, so it is centred over the main window.
                return prompt.ShowDialog(this) == DialogResult.OK ? password.Text : null;
            }
        }

        /// <summary>
        /// Also writes the reason to the status label, so callers can simply skip their action when
        /// this returns false.
        /// </summary>
        bool IsSeldetraLoginReady()
        {
            if (!_seldetraLoggedIn)
            {
                labelProcessingState.Text = "Please login to Seldetra first";
                return false;
            }
            return true;
        }

        private void buttonSeldetraUploadWatermark_Click(object sender, EventArgs e)
        {
            // Nothing happens without a logged-in session or without the watermark manager form.
            if (IsSeldetraLoginReady() && _oSlideForm != null)
            {
                _oSlideForm.UploadedSelectedWatermarks();
            }
        }

        private void buttonSeldetraUploadAllWatermarks_Click(object sender, EventArgs e)
        {
            if (IsSeldetraLoginReady() && _oSlideForm != null)
            {
                _oSlideForm.UploadedAllWatermarks();
            }
        }

        private void buttonSeldetraOpenOnline_Click(object sender, EventArgs e)
        {
            try
            {
                UtilsInternet.OpenUrl("http://seldetra.com");
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void buttonSeldetraRefreshAlbums_Click(object sender, EventArgs e)
        {
            if (IsSeldetraLoginReady())
            {
                labelProcessingState.Text = "Refreshing seldetra albums...";
                // The album list arrives through SeldetraLoadAlbumsReply, which refreshes the
                // manage-albums window.
                _seldetraAPI.getUserAlbums();
            }
        }

        private void buttonSeldetraDeleteAlbum_Click(object sender, EventArgs e)
        {
            // The album deleted is the one in the upload-to box, filled by
            // SetSeldetraSelectedAlbum; the login check runs first, so a logged-out user sees the
            // login message even when the box is empty.
            string albumName = textBoxSeldetraUploadingMyAlbumTo.Text;
            if (!IsSeldetraLoginReady() || albumName == string.Empty)
            {
                return;
            }
            DialogResult ret_val = MessageBox.Show("Delete Album '" + albumName +
                                                   "'.\n\nDeleting album will remove all images/watermarks contained in the album!\n\n" +
                                                   "Do you want to continue?", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (ret_val == DialogResult.Yes)
            {
                labelProcessingState.Text = "Deleting selected seldetra album...";
                // On success DispatchSeldetraReply reloads the album list; on failure the status
                // label shows the reply text.
                _seldetraAPI.DeleteAlbum(albumName);
            }
        }

        private void buttonPhotnotaryCreateAlbum_Click(object sender, EventArgs e)
        {
            if (IsSeldetraLoginReady())
            {
                // not modal: its Create and Cancel only hide it, which under Mono does not end a modal loop
                frmSeldetraCreateAlbum createAlbum = frmSeldetraCreateAlbum.GetFormInstance;
                // As an owned form it stays above the main window and is left to the dialog's own
                // buttons to hide.
                createAlbum.Owner = this;
                createAlbum.Show();
            }
        }

        /// <summary>
        /// Lists the public albums whose name contains the search text, with their file counts.
        /// </summary>
        private void buttonSeldetraSearch_Click(object sender, EventArgs e)
        {
            if (IsSeldetraLoginReady())
            {
                labelProcessingState.Text = "Searching seldetra public albums...";
                // The name filter is applied when the reply arrives, in the LoadPublicAlbums case
                // of DispatchSeldetraReply.
                _seldetraAPI.GetPublicAlbums();
            }
        }

        /// <summary>
        /// Moves the search on by one album per call: the dequeued album gets a file request whose
        /// reply calls back here, so the requests go out one after another; when the queue is empty
        /// the collected lines are shown.
        /// </summary>
        void SearchNextSeldetraPublicAlbum()
        {
            if (_seldetraPublicAlbumQueue.Count > 0)
            {
                _seldetraAPI.GetAllFilesInPublicAlbum(_seldetraPublicAlbumQueue.Dequeue());
                return;
            }
            labelProcessingState.Text = string.Empty;
            // With results the box lists one line per album, for example "Road Trip (12 files)";
            // with none it says no public album was found.
            MessageBox.Show(_seldetraSearchResult.Count > 0 ? "Seldetra public albums:\n\n" + string.Join("\n", _seldetraSearchResult.ToArray()) : "No public album found",
                globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The manager's Seldetra > Select Album: the manage-albums window, as the output panel opens it.
        /// </summary>
        internal void ShowSeldetraManageAlbums()
        {
            // Runs the output panel's own select-album handler, with that button as sender, so
            // both entry points behave alike.
            btnSelectSeldetraAlbum_Click(buttonSelectSeldetraAlbum, EventArgs.Empty);
        }

        /// <summary>
        /// The album chosen in the manage-albums window: the output album of a batch and the album
        /// that watermarks are uploaded to.
        /// </summary>
        void SetSeldetraSelectedAlbum(string albumName)
        {
            // Both controls are set: the label shows the output album, and the text box is what
            // uploads and album deletion read.
            LabelSeldetraSelectedAlbum.Text = albumName;
            textBoxSeldetraUploadingMyAlbumTo.Text = albumName;
            // Refreshes the output status so it names the newly chosen album.
            UpdateOutputStatusMessage();
        }

        /// <summary>
        /// Queues the watermarks the manager picked and uploads them to the album of the Seldetra panel.
        /// </summary>
        internal void UploadSeldetraWatermarks(List<SeldetraWatermarkCandidates> candidates)
        {
            // The login check comes first and also sets the status message; an empty candidate
            // list does nothing.
            if (!IsSeldetraLoginReady() || candidates.Count == 0)
            {
                return;
            }
            if (textBoxSeldetraUploadingMyAlbumTo.Text == string.Empty)
            {
                labelProcessingState.Text = "Seldetra Album Not Selected Yet!";
                return;
            }
            // Candidates with no album of their own take the panel album; for example, two picked
            // watermarks with empty AlbumName both go to the album in
            // textBoxSeldetraUploadingMyAlbumTo, and the candidate objects themselves are changed.
            foreach (SeldetraWatermarkCandidates candidate in candidates)
            {
                if (candidate.AlbumName == string.Empty)
                {
                    candidate.AlbumName = textBoxSeldetraUploadingMyAlbumTo.Text;
                }
                _seldetraWatermarkCandidates.Add(candidate);
            }
            // When a chain is already running, the new candidates are picked up by it and the
            // counters keep their running totals.
            if (!_seldetraWatermarkUploading)
            {
                _seldetraUploadedCount = 0;
                _seldetraUploadFailedCount = 0;
                UploadNextSeldetraWatermark();
            }
        }

        void UploadNextSeldetraWatermark()
        {
            // The flag follows the queue, so it drops to false when the last reply has been
            // handled; the album list is then reloaded to show the new content.
            _seldetraWatermarkUploading = _seldetraWatermarkCandidates.Count > 0;
            if (!_seldetraWatermarkUploading)
            {
                _seldetraAPI.getUserAlbums();
                return;
            }
            // Candidates leave the queue from the front, in the order they were added.
            SeldetraWatermarkCandidates candidate = _seldetraWatermarkCandidates[0];
            _seldetraWatermarkCandidates.RemoveAt(0);
            labelProcessingState.Text = "Uploading " + candidate.WatermarkName + " to Seldetra album " + candidate.AlbumName;
            // The next step comes from the UploadWatermark reply in DispatchSeldetraReply, which
            // calls back here after success and failure alike.
            _seldetraAPI.UploadWatermark(candidate.WatermarkPath, candidate.WatermarkName, candidate.AlbumName, 2, 1);
        }

        /// <summary>
        /// Uploads the outputs of a batch written for Seldetra, one at a time, to their album.
        /// </summary>
        void UploadSeldetraImageCandidates()
        {
            if (!_seldetraLoggedIn)
            {
                // Without a session the pending outputs are dropped, so a later login does not
                // upload them.
                _seldetraImageCandidates.Clear();
                labelProcessingState.Text = "Please login to Seldetra first";
                return;
            }
            // A chain already running takes the queued outputs itself, without resetting the
            // counters.
            if (!_seldetraImageUploading)
            {
                _seldetraUploadedCount = 0;
                _seldetraUploadFailedCount = 0;
                UploadNextSeldetraImage();
            }
        }

        /// <summary>
        /// Same chaining as UploadNextSeldetraWatermark, driven by UploadPicture replies.
        /// </summary>
        void UploadNextSeldetraImage()
        {
            _seldetraImageUploading = _seldetraImageCandidates.Count > 0;
            if (!_seldetraImageUploading)
            {
                _seldetraAPI.getUserAlbums();
                return;
            }
            SeldetraImageCandidates candidate = _seldetraImageCandidates[0];
            _seldetraImageCandidates.RemoveAt(0);
            labelProcessingState.Text = "Uploading " + candidate.ImageName + " to Seldetra album " + candidate.AlbumName;
            // Each image reply, success or failure, calls this method again until the queue is
            // empty.
            _seldetraAPI.UploadImage(candidate.ImagePath, candidate.ImageName, candidate.AlbumName, 3, 1);
        }

        #endregion

        #region Seldetra replies

        /// <summary>
        /// Every reply of the Seldetra client: carried to the UI thread, then handed to the album
        /// dialog, the manager's menu and the panel.
        /// </summary>
        void SeldetraReply(_responseBy by, int status, string message)
        {
            // a failure before the request starts comes on the calling thread: it is dispatched after that call too
            BeginInvoke(new Reply(DispatchSeldetraReply), by, status, message);
        }

        /// <summary>
        /// Runs on the UI thread, posted there by SeldetraReply, so it may update controls and
        /// shared queues without locking.
        /// </summary>
        void DispatchSeldetraReply(_responseBy by, int status, string message)
        {
            try
            {
                frmSeldetraManageAlbums manageAlbums = frmSeldetraManageAlbums.GetFormInstance;
                // Success is the one status compared against MessageStatus.Success; any other
                // value is treated as a failure.
                bool success = status == (int)MessageStatus.Success;
                // Set before the switch: an empty label on success or the mapped error text on
                // failure; successful cases below may overwrite it.
                labelProcessingState.Text = success ? string.Empty : "Seldetra: " + SeldetraReplyText(by, status, message);
                switch (by)
                {
                    case _responseBy.Login:
                        // The manage-albums window is told of every login reply, failed ones
                        // included.
                        manageAlbums.UpdateFormOnLogin(status, message);
                        if (success)
                        {
                            _seldetraLoggedIn = true;
                            buttonLoginSeldetra.Text = "Logout Seldetra";
                            textBoxSeldetraUser.Enabled = false;
                            if (_oSlideForm != null)
                            {
                                _oSlideForm.UpdateContextMenuOnSeldetraLogin();
                            }
                            labelProcessingState.Text = "Logged in to Seldetra as " + _seldetraAPI.GetUserDisplayName();
                            // Albums are loaded straight after login, so the album windows fill
                            // without a click.
                            _seldetraAPI.getUserAlbums();
                        }
                        break;
                    case _responseBy.Logout:
                        manageAlbums.UpdateFormOnLogout(status, message);
                        if (success)
                        {
                            _seldetraLoggedIn = false;
                            buttonLoginSeldetra.Text = _seldetraLoginButtonText;
                            textBoxSeldetraUser.Enabled = true;
                            if (_oSlideForm != null)
                            {
                                _oSlideForm.UpdateContextMenuOnSeldetraLogout();
                            }
                            // The chosen album is cleared with the session, in both the output
                            // label and the upload-to box.
                            LabelSeldetraSelectedAlbum.Text = string.Empty;
                            textBoxSeldetraUploadingMyAlbumTo.Text = string.Empty;
                            UpdateOutputStatusMessage();
                            labelProcessingState.Text = "Logged out of Seldetra";
                        }
                        break;
                    case _responseBy.CreateAlbum:
                        manageAlbums.UpdateFormOnCreateAlbum(status, message);
                        if (success)
                        {
                            // Album changes reload the list, which reaches SeldetraLoadAlbumsReply
                            // and resets the default selection.
                            _seldetraAPI.getUserAlbums();
                        }
                        break;
                    case _responseBy.RenameAlbum:
                        manageAlbums.UpdateFormOnRenameAlbum(status, message);
                        if (success)
                        {
                            _seldetraAPI.getUserAlbums();
                        }
                        break;
                    case _responseBy.DeleteAlbum:
                        manageAlbums.UpdateFormOnDeleteAlbum(status, message);
                        if (success)
                        {
                            _seldetraAPI.getUserAlbums();
                        }
                        break;
                    case _responseBy.UploadWatermark:
                    case _responseBy.UploadPicture:
                        // A failed upload is counted and logged, but the chain still goes on to
                        // the next item.
                        if (success)
                        {
                            _seldetraUploadedCount++;
                        }
                        else
                        {
                            _seldetraUploadFailedCount++;
                            LogManager.GetInstance().GoLogMessage("Seldetra upload failed: " + SeldetraReplyText(by, status, message), 9);
                        }
                        // For example, after three successes and a failure the label reads "3
                        // file(s) uploaded to Seldetra, 1 failed" followed by the failure's reply
                        // text.
                        labelProcessingState.Text = _seldetraUploadedCount + " file(s) uploaded to Seldetra" +
                            (_seldetraUploadFailedCount > 0 ? ", " + _seldetraUploadFailedCount + " failed" : string.Empty) +
                            (success ? string.Empty : ": " + SeldetraReplyText(by, status, message));
                        // The reply kind picks which queue moves on, so watermark and image chains
                        // advance independently.
                        if (by == _responseBy.UploadWatermark)
                        {
                            UploadNextSeldetraWatermark();
                        }
                        else
                        {
                            UploadNextSeldetraImage();
                        }
                        break;
                    case _responseBy.LoadPublicAlbums:
                        if (success)
                        {
                            // A new search starts from empty collections, dropping any albums left
                            // from a previous search.
                            _seldetraPublicAlbumQueue.Clear();
                            _seldetraSearchResult.Clear();
                            foreach (PublicAlbum album in _seldetraAPI.LoadPublicAlbums())
                            {
                                // Case-insensitive substring match, so "trip" matches "Road Trip";
                                // an empty filter matches every named album, as IndexOf of an
                                // empty string gives 0, and albums with no name are skipped.
                                if (album.name != null && album.name.IndexOf(textBoxSeldetraAlbumContains.Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                {
                                    _seldetraPublicAlbumQueue.Enqueue(album);
                                }
                            }
                            // With no matching album this shows "No public album found" at once,
                            // since the queue is empty.
                            SearchNextSeldetraPublicAlbum();
                        }
                        break;
                    case _responseBy.LoadFilesInPublicAlbums:
                        // A file-listing reply through the general channel also moves the search
                        // on to the next queued album.
                        SearchNextSeldetraPublicAlbum();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Known statuses get fixed texts; any other status uses the server message, or if that is
        /// empty a generic text with the code, for example "Server returned an unknown error
        /// (500)".
        /// </summary>
        static string SeldetraReplyText(_responseBy by, int status, string message)
        {
            if (status == 206)
            {
                return "Server failed to complete the request";
            }
            if (status == 302)
            {
                return "Album with same name already exist";
            }
            if (status == 401)
            {
                // The same 401 status reads as a credentials error for a Login reply and as an
                // ownership error for every other request.
                return by == _responseBy.Login ? "Wrong e-mail or password" : "Only album owner can change the album";
            }
            if (status == 498)
            {
                return "Token expired";
            }
            return string.IsNullOrEmpty(message) ? "Server returned an unknown error (" + status + ")" : message;
        }

        void SeldetraLoadAlbumsReply(int status, List<ClientAlbum> albums)
        {
            // A reply from another thread is posted to the UI thread and this method runs again
            // there; one already on the UI thread is handled at once.
            if (InvokeRequired)
            {
                BeginInvoke(new LoadAlbumsReply(SeldetraLoadAlbumsReply), status, albums);
                return;
            }
            try
            {
                // The list is refreshed before the default album is set, so the selection is made
                // among the new entries.
                frmSeldetraManageAlbums.GetFormInstance.RefreshSeldetraAlbumList(albums);
                frmSeldetraManageAlbums.GetFormInstance.SetDefaultSelectedAlbum();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        void SeldetraLoadFilesInPublicAlbumReply(int status, string albumId, string albumName, List<FileInAlbum> files)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new LoadFilesInPublicAlbumReply(SeldetraLoadFilesInPublicAlbumReply), status, albumId, albumName, files);
                return;
            }
            // Each album adds one line with its file count, then the next queued album is
            // requested.
            _seldetraSearchResult.Add(albumName + " (" + files.Count + " files)");
            SearchNextSeldetraPublicAlbum();
        }

        #endregion
    }
}
