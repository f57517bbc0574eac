/*
 * Dropbox actions of the main window. One button makes a folder inside the local Dropbox account
 * folder the output folder. The Sharing tab asks the Dropbox API for a shared link to an uploaded
 * file, shows it as a link label, and opens either that link or the link management page in the
 * browser. Failures are logged, and for the shared link they are also shown in lblDropMessages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Dropbox

        /// <summary>
        /// Fetched the first time buttonGetSharedUrl_Click needs it, then reused for later
        /// requests.
        /// </summary>
        private OAuthToken accessToken;
        /// <summary>
        /// This key pair from globalDefines is passed with the token into the DropboxApi made for
        /// the shared link.
        /// </summary>
        private string ConsumerKey = globalDefines.DropboxConsumerKey;
        private string ConsumerSecret = globalDefines.DropboxConsumerSecretKey;

        public delegate bool DropboxUploadDelegate();
        public delegate bool DropboxDownloadDelegate();
        public delegate bool DropboxDeleteDelegate();

        /// <summary>
        /// Makes the watermarks' folder in the Dropbox account the output folder.
        /// </summary>
        private void buttonSetOuputToDropboxFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string dropboxFolder = Path.Combine(DropboxApi.AccountFolder, globalDefines.DropboxFolderPath);
                // CreateDirectory does nothing when the folder already exists, so clicking again
                // only reloads the output folders.
                Directory.CreateDirectory(dropboxFolder);
                LoadOutPutFolders(dropboxFolder);
                if (Settings.Default.checkBoxGeneral)
                    LogManager.GetInstance().GoLogMessage("Output folder set to the dropbox folder '" + dropboxFolder + "'", 9);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            pictureBoxDropBoxImage_Click(sender, e);
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the shared link of the file the Sharing tab uploads.
        /// </summary>
        private void buttonGetSharedUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a connection, only a message is shown and no token is requested.
                if (!UtilsInternet.IsConnectionAvailable())
                {
                    this.lblDropMessages.Text = "No internet access!";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Shared link failed due to internet access", 9);
                }
                else
                {
                    if (this.accessToken == null)
                        this.accessToken = this.GetAccessToken();
                    Newtonsoft.Json.Linq.JToken url;
                    // The request names testOutput.jpg under "dropbox". The reply is JSON, and its
                    // "url" member becomes the link text.
                    string responseFromServer = new DropboxApi(this.ConsumerKey, this.ConsumerSecret, this.accessToken).GetSharedUrlByHttpPost("dropbox", "testOutput.jpg");
                    // If the reply has no "url" member, url stays null and the next line throws
                    // into the catch, which shows "No file to share!".
                    Newtonsoft.Json.Linq.JObject.Parse(responseFromServer).TryGetValue("url", out url);
                    this.linkSharedUrl.Text = url.ToString();
                    this.lblDropMessages.Text = "Shared link created.";
                    if (Settings.Default.checkBoxGeneral)
                        LogManager.GetInstance().GoLogMessage("Shared link of dropbox file: " + this.linkSharedUrl.Text, 9);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether getting the token, sending the request or parsing the
                // reply, ends here with the same message.
                this.lblDropMessages.Text = "No file to share!";
                LogManager.GetInstance().GoLogMessage("Could not get the shared link from dropbox. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Links cannot be revoked through the API: the link is forgotten here and the page where
        /// shared links are managed is opened.
        /// </summary>
        private void buttonUnshareUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // Emptying the text makes linkSharedUrl_Click do nothing until a new link is
                // fetched.
                this.linkSharedUrl.Text = string.Empty;
                UtilsInternet.OpenUrl("https://www.dropbox.com/links");
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        private void linkSharedUrl_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty label opens nothing.
                if (!string.IsNullOrEmpty(this.linkSharedUrl.Text))
                    UtilsInternet.OpenUrl(this.linkSharedUrl.Text);
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error details: " + ex.Message, 9);
            }
        }

        #endregion
    }
}
