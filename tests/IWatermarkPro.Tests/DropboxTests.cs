/*
 * Checks the Dropbox functions against the local folder DropboxApi.AccountFolder, with an
 * OAuthToken planted by reflection so the code acts as if an account is linked. The first test
 * builds frmIWaterMarkPro without running its constructor and calls its private upload, download
 * and delete methods; these work on fixed file names in the current directory. The second reuses
 * or creates the watermark manager, clicks its Dropbox menu handlers, and waits for the grid's
 * share column to change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The Sharing tab's upload, download and delete (frmIWaterMarkPro.DropboxTabAndInputFilters.cs) against the Dropbox
    // stand-in's account folder, with the account already linked.
    public class DropboxTests
    {
        [Fact]
        public void SharingTabUploadDownloadDelete()
        {
            // The temporary folder becomes the current directory, so testOutput.jpg and the
            // downloaded myfilename.jpg land there. The finally restores the old directory and
            // deletes the folder even when an assertion fails.
            string work = Path.Combine(Path.GetTempPath(), "dropbox-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                // Five bytes beginning with the JPEG start marker; they are only compared byte for
                // byte.
                byte[] photo = { 0xFF, 0xD8, 1, 2, 3 };
                File.WriteAllBytes("testOutput.jpg", photo);
                // GetUninitializedObject skips the constructor, so no controls or window handles
                // are made. SuppressFinalize stops the garbage collector from finalizing an object
                // whose constructor never ran.
                frmIWaterMarkPro form = (frmIWaterMarkPro)FormatterServices.GetUninitializedObject(typeof(frmIWaterMarkPro));
                GC.SuppressFinalize(form);
                typeof(frmIWaterMarkPro).GetField("accessToken", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new OAuthToken("t", "s"));
                // Each call returns the private method's bool result, true on success.
                Func<string, bool> call = m => (bool)typeof(frmIWaterMarkPro).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                string inAccount = Path.Combine(DropboxApi.AccountFolder, "testOutput.jpg");

                // Upload copies testOutput.jpg into the account folder unchanged; download then
                // writes it back as myfilename.jpg.
                Assert.True(call("UploadDropboxFile"));
                Assert.Equal(photo, File.ReadAllBytes(inAccount));
                Assert.True(call("DownloadDropboxFile"));
                Assert.Equal(photo, File.ReadAllBytes(Path.Combine(work, "myfilename.jpg")));
                Assert.True(call("DeleteDropboxFile"));
                Assert.False(File.Exists(inAccount));
                // Nothing left in the account: the tab says "No file to delete!" / "No file to download!".
                Assert.False(call("DeleteDropboxFile"));
                // With the account empty, both delete and download report failure.
                Assert.False(call("DownloadDropboxFile"));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(work, true);
            }
        }

        // The manager's Dropbox menu: upload the selected watermark, copy its share link, remove it.
        [Fact]
        public void ManagerSharesAnUploadedWatermark()
        {
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            Program.InitializeNativeLibraries();
            // A one-item text watermark named Shared is saved into the watermarks folder, so it
            // shows up in the manager's grid.
            new IWKExporter().SaveWatermarkToFile(Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "Shared" + globalDefines.IWKFileExtension),
                new List<WatermarkItem> { new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Text = "Shared" } }, "Shared");
            Settings.Default.SelectedWatermarkCollection = "Shared";
            // The manager is kept in the static _myInstance and reused if an earlier test made it.
            // Otherwise the main window's Load handler creates it and stores it in _oSlideForm.
            frmSlidingMainPanelManageANDEdit manager = (frmSlidingMainPanelManageANDEdit)typeof(frmSlidingMainPanelManageANDEdit).GetField("_myInstance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (manager == null)
            {
                frmIWaterMarkPro main = new frmIWaterMarkPro();
                typeof(frmIWaterMarkPro).GetMethod("frmIWaterMarkPro_Load", any).Invoke(main, new object[] { main, EventArgs.Empty });
                manager = (frmSlidingMainPanelManageANDEdit)typeof(frmIWaterMarkPro).GetField("_oSlideForm", any).GetValue(main);
            }
            // Reset runs before the rows are searched, so the grid lists the Shared file saved
            // above.
            manager.Reset();
            manager.dataGridViewManageandEdit.ClearSelection();
            DataGridViewRow row = manager.dataGridViewManageandEdit.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ColumnName"].Value == "Shared");
            row.Selected = true;
            typeof(frmSlidingMainPanelManageANDEdit).GetField("accessToken", any).SetValue(manager, new OAuthToken("t", "s"));
            Func<string, object[], object> call = (m, a) => typeof(frmSlidingMainPanelManageANDEdit).GetMethod(m, any).Invoke(manager, a);
            // Uploads are expected at AccountFolder/DropboxFolderPath/Shared plus the watermark
            // extension.
            string inAccount = Path.Combine(DropboxApi.AccountFolder, globalDefines.DropboxFolderPath, "Shared" + globalDefines.IWKFileExtension);
            // The menu items upload and remove on a worker thread, which reaches the grid through the window's thread.
            Action<string, string> clickAndWait = (item, shared) =>
            {
                call(item, new object[] { null, EventArgs.Empty });
                // Polls up to 500 times at 10 ms, about five seconds, pumping messages so the
                // worker's calls through the window thread can run. It stops once column 4 shows
                // "Yes" or "No".
                for (int wait = 0; wait < 500 && (string)row.Cells[4].Value != shared; wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal(shared, row.Cells[4].Value);
            };
            manager.Show();
            Application.DoEvents();

            clickAndWait("contextMenuWaterMarkManagerDropboxUploadToDropnbox_Click", "Yes");
            Assert.True(File.Exists(inAccount));
            call("contextMenuWaterMarkManagerDropboxSharelinkCopyClipboard_Click", new object[] { null, EventArgs.Empty });
            // The share link copied to the clipboard is the file URI of the uploaded copy.
            Assert.Equal(new Uri(inAccount).AbsoluteUri, Clipboard.GetText());
            clickAndWait("contextMenuWaterMarkManagerDropboxRemoveFromDropbox_Click", "No");
            Assert.False(File.Exists(inAccount));
            // Removes the Shared watermark so it does not appear in later tests' watermarks
            // folder.
            File.Delete(Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "Shared" + globalDefines.IWKFileExtension));
        }
    }
}
