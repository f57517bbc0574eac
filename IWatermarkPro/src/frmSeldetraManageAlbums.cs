/*
 * A modal window for managing albums on a remote album service, kept as one shared instance that
 * is hidden rather than closed. Before it is used, the caller must supply the API object through
 * SetSeldetraAPIObject and assign the _setSelectedAlbum delegate, because the handlers call both
 * directly. Buttons send create, rename, delete and list requests through APIMessages. Results
 * come back later through the public UpdateFormOn* methods and RefreshSeldetraAlbumList, which
 * write the status box or refill the album list. Choosing an album passes its name to the delegate
 * and stores it in the application settings, and SetDefaultSelectedAlbum restores that choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using iWatermarkSeldetraAPI;

namespace IWatermarkPro
{
    public partial class frmSeldetraManageAlbums : Form
    {
        /// <summary>
        /// The single shared form, created on first read of GetFormInstance and returned on every
        /// later read.
        /// </summary>
        private static frmSeldetraManageAlbums seldetraManageAlbums = null;
        /// <summary>
        /// Every server request and every file-count lookup go through this object, so it must be
        /// set before any handler runs.
        /// </summary>
        private APIMessages _seldetraAPI;
        /// <summary>
        /// Owner window passed to ShowDialog.
        /// </summary>
        private frmIWaterMarkPro parentForm;

        private frmSeldetraManageAlbums()
        {
            InitializeComponent();
            // Preselecting the first entries keeps SelectedIndex at 0 rather than -1. Because both
            // lists are then disabled, the create button always sends type 2 and access 1.
            comboBoxSeldetraAlbumAccess.SelectedIndex = 0;
            comboBoxSeldetraAlbumType.SelectedIndex = 0;
            //disable access level and album type until full integration has been done
            comboBoxSeldetraAlbumAccess.Enabled = false;
            comboBoxSeldetraAlbumType.Enabled = false;
        }
        //define to reuse the frmSeldetraManageAlbums instantiated
        public static frmSeldetraManageAlbums GetFormInstance
        {
            // The constructor is private, so this getter is the only way to get the form.
            get
            {
                if (seldetraManageAlbums == null)
                {
                    seldetraManageAlbums = new frmSeldetraManageAlbums();
                }
                return seldetraManageAlbums;
            }
        }
        
        /// <summary>
        /// Called with an album name whenever a selection is made in this window. It is invoked
        /// without a null check, so it must be assigned first.
        /// </summary>
        public SetSelectedAlbum _setSelectedAlbum { get; set; }
        public void SetSeldetraAPIObject(iWatermarkSeldetraAPI.APIMessages _seldetraAPI)
        {
            this._seldetraAPI = _seldetraAPI;
        }
        public void ShowManageAlbumsWindow(frmIWaterMarkPro _parent)
        {
            parentForm = _parent;
            // Blocks until the window is hidden, with the given form as its owner.
            ShowDialog(parentForm);
        }

        private void buttonSeldetraClose_Click(object sender, EventArgs e)
        {
            try
            {
                Hide();
            }
            catch { }
        }

        private void buttonOpenSeldetraOnline_Click(object sender, EventArgs e)
        {
            try
            {
                var url = "http://seldetra.com";
                UtilsInternet.OpenUrl(url);
            }
            catch { }
        }
        
        /// <summary>
        /// Replaces the items with album names in list order and adds duplicates as they come. An
        /// empty list leaves the previous status text in place.
        /// </summary>
        public void RefreshSeldetraAlbumList(List<ClientAlbum> albums)
        {
            comboBoxSeldetraSelectAlbum.Items.Clear();
            foreach (ClientAlbum a in albums)
            {
                comboBoxSeldetraSelectAlbum.Items.Add(a.name);
            }
            if (comboBoxSeldetraSelectAlbum.Items.Count > 0)
            {
                textBoxSeldetraLoginStatus.Text = "Seldetra albums updated";
            }
        }
        /// <summary>
        /// Selects the album saved in the settings if it appears in the list, otherwise the first
        /// album. For items A and B with B saved, B is chosen; with C saved, A is chosen. Setting
        /// SelectedIndex also raises the selection handler when the index changes, which repeats
        /// these steps and saves the name.
        /// </summary>
        public void SetDefaultSelectedAlbum()
        {
            if (comboBoxSeldetraSelectAlbum.Items.Count > 0)
            {
                bool _found = false;
                // The loop does not stop at a match. FindStringExact returns the first item that
                // matches, so a duplicate name resolves to its first position.
                foreach (string s in comboBoxSeldetraSelectAlbum.Items)
                {
                    if (IWatermarkPro.Properties.Settings.Default.SeldetraSelectedWatermarkAlbum.Equals(s))
                    {
                        //get the value automatically after login..save..restart
                        textBoxSeldetraAlbumName.Text = s;
                        labelSeldetraAlbumFileCount.Text = _seldetraAPI.GetAlbumItemsCount(s);
                        comboBoxSeldetraSelectAlbum.SelectedIndex = comboBoxSeldetraSelectAlbum.FindStringExact(s);
                        _setSelectedAlbum(comboBoxSeldetraSelectAlbum.SelectedItem.ToString());
                        _found = true;
                    }
                }
                if (_found == false)
                {
                    comboBoxSeldetraSelectAlbum.SelectedIndex = 0;
                    labelSeldetraAlbumFileCount.Text = _seldetraAPI.GetAlbumItemsCount(comboBoxSeldetraSelectAlbum.SelectedItem.ToString());
                    textBoxSeldetraAlbumName.Text = comboBoxSeldetraSelectAlbum.SelectedItem.ToString();
                    _setSelectedAlbum(comboBoxSeldetraSelectAlbum.SelectedItem.ToString());
                }

            }
            else //if album list is not loaded yet
            {
                // A blank placeholder gives the list a non-null selected item. The selection
                // handler skips saving a blank name.
                comboBoxSeldetraSelectAlbum.Items.Add("");
                comboBoxSeldetraSelectAlbum.SelectedIndex = 0;
            }
        }

        private void comboBoxSeldetraSelectAlbum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                textBoxSeldetraAlbumName.Text = comboBoxSeldetraSelectAlbum.SelectedItem.ToString();
                labelSeldetraAlbumFileCount.Text = _seldetraAPI.GetAlbumItemsCount(comboBoxSeldetraSelectAlbum.SelectedItem.ToString());
                //send delegate selected album object
                _setSelectedAlbum(comboBoxSeldetraSelectAlbum.SelectedItem.ToString());
                // Keeps the blank placeholder from overwriting the remembered album name.
                if (comboBoxSeldetraSelectAlbum.SelectedItem.ToString() != string.Empty)
                {
                    IWatermarkPro.Properties.Settings.Default.SeldetraSelectedWatermarkAlbum = comboBoxSeldetraSelectAlbum.SelectedItem.ToString();

                    // Writes the setting to storage so the choice is kept after a restart.
                    IWatermarkPro.Properties.Settings.Default.Save();
                }
            }
            catch
            {
            }
        }

       
        private void buttonSeldetraDeleteAlbumLower_Click(object sender, EventArgs e)
        {
            try
            {

                DeleteSelectedAlbumImpl();
            }
            catch { }
        }
        /// <summary>
        /// Both delete buttons share this method. It asks for confirmation first, and the server's
        /// answer arrives through UpdateFormOnDeleteAlbum. With nothing selected, SelectedItem is
        /// null and the call throws, which the caller's empty catch swallows.
        /// </summary>
        private void DeleteSelectedAlbumImpl()
        {
            DialogResult ret_val = MessageBox.Show("Delete Album '" + comboBoxSeldetraSelectAlbum.SelectedItem.ToString() +
                                                   "'.\n\nDeleting album will remove all images/watermarks contained in the album!\n\n" +
                                                   "Do you want to continue?", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (ret_val == DialogResult.Yes)
            {
                textBoxSeldetraLoginStatus.Text = "Deleting selected seldetra album...";
                _seldetraAPI.DeleteAlbum(comboBoxSeldetraSelectAlbum.SelectedItem.ToString());
            }
        }

        private void buttonSeldetraAlbumCreate_Click(object sender, EventArgs e)
        {
            try
            {
                var _albumName = textBoxSeldetraAlbumName.Text;
                // Adding an offset to the list position gives the code that is sent. Watermarks
                // (0) becomes "2" and Watermarked Image (1) becomes "3"; Public (0) becomes "1"
                // and Private (1) becomes "2".
                var _albumType = comboBoxSeldetraAlbumType.SelectedIndex + 2;
                var _album_Access = comboBoxSeldetraAlbumAccess.SelectedIndex + 1;
               
                // Only an empty name is rejected here; a name made only of spaces is sent.
                if (_albumName == string.Empty)
                {
                    MessageBox.Show("Please select an album.", globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // When the user is not logged in, nothing is sent and no message appears.
                if (_seldetraAPI.IsUserLogin())
                {
                    _seldetraAPI.CreateAlbum(_albumName, _albumType.ToString(), _album_Access.ToString());
                }

            }
            catch { }
        }

        private void buttonSeldetraRefreshAlbumList_Click(object sender, EventArgs e)
        {
            try
            {
                // The status is set before the request. The reply is handled elsewhere.
                textBoxSeldetraLoginStatus.Text = "Refreshing seldetra albums...";
                // The combo box is refilled only when RefreshSeldetraAlbumList is called with
                // the result.
                _seldetraAPI.getUserAlbums();
            }
            catch { }
        }
        private void buttonSeldetraDeleteAlbumUpper_Click(object sender, EventArgs e)
        {
            try
            {

                DeleteSelectedAlbumImpl();
            }
            catch { }
        }

        private void buttonSeldetraUpdateAlbumName_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only names are refused. A name identical to the selected
                // album, compared case-sensitively, counts as no change, so no request is sent.
                var text1 = textBoxSeldetraAlbumName.Text;
                if (!string.IsNullOrWhiteSpace(text1))
                {
                    if (textBoxSeldetraAlbumName.Text == comboBoxSeldetraSelectAlbum.SelectedItem.ToString())
                    {
                        textBoxSeldetraLoginStatus.Text = "No change detected in album name";
                        return;
                    }
                    textBoxSeldetraLoginStatus.Text = "Changing seldetra album name...";

                    // The old name comes from the list and the new one from the text box. The
                    // result is reported through UpdateFormOnRenameAlbum.
                    _seldetraAPI.RenameAlbum(comboBoxSeldetraSelectAlbum.SelectedItem.ToString(), textBoxSeldetraAlbumName.Text);
                }
                else
                {
                    textBoxSeldetraLoginStatus.Text = "Please enter a valid name for album";
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts the server status code into a status message and ignores the incoming
        /// responseBody, which is overwritten. For example, 302 shows "Album with same name already
        /// exist", and any code not listed shows the unknown-error text. On success it only changes
        /// the text and does not reload the list itself.
        /// </summary>
        public void UpdateFormOnCreateAlbum(int _statusCode, string responseBody)
        {
            if (_statusCode == (int)MessageStatus.Success)
            {
                textBoxSeldetraLoginStatus.Text = "Album created successfully... Reloading album list";
                return;
            }

            if (_statusCode == 206)
            {
                responseBody = "Server failed to create album";
            }
            else if (_statusCode == 302)
            {
                responseBody = "Album with same name already exist";
            }
            else
            {
                responseBody = "Server returned an unknown error";
            }
            // The fixed messages contain no braces, so String.Format with no arguments returns
            // them unchanged.
            textBoxSeldetraLoginStatus.Text = String.Format(responseBody);
        }
        /// <summary>
        /// Follows the create handler's pattern, with 401 meaning the user is not the owner and 498
        /// meaning an expired token.
        /// </summary>
        public void UpdateFormOnRenameAlbum(int _statusCode, string responseBody)
        {
            if (_statusCode == (int)MessageStatus.Success)
            {
                textBoxSeldetraLoginStatus.Text = "Album renamed successfully... Reloading album list";
                return;
            }

            if (_statusCode == 206)
            {
                responseBody = "Server failed to rename album";
            }
            else if (_statusCode == 401)
            {
                responseBody = "Only album owner can rename album";
            }
            else if (_statusCode == 498)
            {
                responseBody = "Token expired";
            }
            else
            {
                responseBody = "Server returned an unknown error";
            }
            textBoxSeldetraLoginStatus.Text = String.Format(responseBody);
        }
        /// <summary>
        /// Uses the same code-to-message mapping as the rename handler.
        /// </summary>
        public void UpdateFormOnDeleteAlbum(int _statusCode, string responseBody)
        {
            if (_statusCode == (int)MessageStatus.Success)
            {
                textBoxSeldetraLoginStatus.Text = "Album deleted successfully... Reloading album list";
                return;
            }

            if (_statusCode == 206)
            {
                responseBody = "Server failed to delete album";
            }
            else if(_statusCode == 401)
            {
                responseBody = "Only album owner can delete album";
            }
            else if(_statusCode == 498)
            {
                responseBody = "Token expired";
            }
            else
            {
                responseBody = "Server returned an unknown error";
            }
            textBoxSeldetraLoginStatus.Text = String.Format(responseBody);
        }
        /// <summary>
        /// Only a successful logout clears the list and the name and restores the initial status.
        /// Any other code leaves the form unchanged, and the file-count label is never reset here.
        /// </summary>
        public void UpdateFormOnLogout(int _logoutStatusCode, string responseBody)
        {
            if (_logoutStatusCode == (int)MessageStatus.Success)
            {
                comboBoxSeldetraSelectAlbum.Items.Clear();
                textBoxSeldetraAlbumName.Text = "";
                textBoxSeldetraLoginStatus.Text = "Not logged in... or still downloading list";
            }
        }
        /// <summary>
        /// Only a success code changes the status text. The album list is filled separately through
        /// RefreshSeldetraAlbumList.
        /// </summary>
        public void UpdateFormOnLogin(int _statusCode, string responseBody)
        {
            if (_statusCode == (int)MessageStatus.Success)
            {
                textBoxSeldetraLoginStatus.Text = "Manage albums...";
            }
        }
    }

    /// <summary>
    /// Receives the name of the album chosen in the manage-albums window.
    /// </summary>
    public delegate void SetSelectedAlbum(string albumName);
}
