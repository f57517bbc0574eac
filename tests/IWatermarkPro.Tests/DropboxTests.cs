using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using IWatermarkPro;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The Sharing tab's upload, download and delete (frmIWaterMarkPro.3.cs) against the Dropbox
    // stand-in's account folder, with the account already linked.
    public class DropboxTests
    {
        [Fact]
        public void SharingTabUploadDownloadDelete()
        {
            string work = Path.Combine(Path.GetTempPath(), "dropbox-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = work;
            try
            {
                byte[] photo = { 0xFF, 0xD8, 1, 2, 3 };
                File.WriteAllBytes("testOutput.jpg", photo);
                frmIWaterMarkPro form = (frmIWaterMarkPro)FormatterServices.GetUninitializedObject(typeof(frmIWaterMarkPro));
                GC.SuppressFinalize(form);
                typeof(frmIWaterMarkPro).GetField("accessToken", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new OAuthToken("t", "s"));
                Func<string, bool> call = m => (bool)typeof(frmIWaterMarkPro).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                string inAccount = Path.Combine(DropboxApi.AccountFolder, "testOutput.jpg");

                Assert.True(call("UploadDropboxFile"));
                Assert.Equal(photo, File.ReadAllBytes(inAccount));
                Assert.True(call("DownloadDropboxFile"));
                Assert.Equal(photo, File.ReadAllBytes(Path.Combine(work, "myfilename.jpg")));
                Assert.True(call("DeleteDropboxFile"));
                Assert.False(File.Exists(inAccount));
                // Nothing left in the account: the tab says "No file to delete!" / "No file to download!".
                Assert.False(call("DeleteDropboxFile"));
                Assert.False(call("DownloadDropboxFile"));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(work, true);
            }
        }
    }
}
