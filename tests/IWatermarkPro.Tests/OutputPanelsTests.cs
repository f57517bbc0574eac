/*
 * Tests three output-side paths, each in a fresh temporary folder that is also made the XDG config
 * and data home, with the settings reset before the test sets its own. The thumbnail test writes
 * through the thumbnail generator and reads the file's format and size back with Magick.NET. The
 * IPTC test exports a 26-value set with IWKMetadataImportExport and imports it into a live combo
 * box and grid. The EXIF test reaches the batch's static load and save by reflection and checks
 * which EXIF tags reach the output.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImageMagick;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // Thumbnails and metadata: the thumbnail generator, the IPTC grid's file, the input's metadata on the output.
    public class OutputPanelsTests
    {
        /// <summary>
        /// Each call makes a new folder (the GUID in "N" form has no dashes) and sets both XDG
        /// variables to it before resetting the settings; the variables stay set for the rest of
        /// the process.
        /// </summary>
        static string Folder()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "output-test-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            Settings.Default.Reset();
            return dir;
        }

        [Fact]
        public void ThumbnailFitsTheThumbnailBoxInTheThumbnailFormat()
        {
            string thumb = Path.Combine(Folder(), "a.thumb");
            Settings.Default.textBoxThumbnailWidth = 100;
            Settings.Default.textBoxThumbnailHeight = 100;
            Settings.Default.comboBoxThumbnailFormat = "PNG";
            using (Bitmap input = new Bitmap(400, 300))
            {
                utilFileIOAndImage.GenerateThumbnailImage(input, "a.jpg", thumb);
            }
            MagickImageInfo info = new MagickImageInfo(thumb);
            Assert.Equal(MagickFormat.Png, info.Format);
            // A 400x300 input fitted into a 100x100 box scales by min(100/400, 100/300) = 0.25,
            // giving 100x75 with the aspect kept.
            Assert.Equal(new uint[] { 100, 75 }, new[] { info.Width, info.Height });
        }

        [Fact]
        public void IptcGridExportedThenImportedGivesTheSameValues()
        {
            string file = Path.Combine(Folder(), "set.iwmkMetaSet");
            // Only i = 0, 3, ..., 24 get text, nine values in all, so the round trip must also
            // keep the empty entries and every position.
            string[] values = Enumerable.Range(0, 26).Select(i => i % 3 == 0 ? "value " + i : string.Empty).ToArray();
            IWKMetadataImportExport.Instance.exportToXML(file, Resources.IPTCProfessional, values);

            using (Form form = new Form())
            {
                ComboBox category = new ComboBox();
                category.Items.AddRange(new object[] { Resources.IPTCBasic, Resources.IPTCProfessional, Resources.IPTCCorporate });
                // The combo starts on Basic, so the later assertion shows that the import itself
                // switched it to Professional from the file.
                category.SelectedIndex = 0;
                DataGridView grid = new DataGridView();
                form.Controls.Add(category);
                form.Controls.Add(grid);
                // Showing the form gives the grid a binding context, which a data-bound
                // DataGridView needs before it fills Rows.
                form.Show();
                IWKMetadataImportExport.Instance.ImportMetadataFromXML(file, category, grid);

                Assert.Equal(Resources.IPTCProfessional, category.SelectedItem);
                // Each row is bound to an IPTCXMLImportExportInformation, and the values must come
                // back in the exported order.
                Assert.Equal(values, grid.Rows.Cast<DataGridViewRow>().Select(r => ((IPTCXMLImportExportInformation)r.DataBoundItem).IPTCvalue));
            }
        }

        [Fact]
        public void OutputKeepsTheInputsExifWithoutGpsWhenAsked()
        {
            string dir = Folder();
            string input = Path.Combine(dir, "in.jpg"), output = Path.Combine(dir, "out.jpg");
            using (MagickImage photo = new MagickImage(MagickColors.Gray, 64, 48))
            {
                ExifProfile exif = new ExifProfile();
                exif.SetValue(ExifTag.Make, "TestCam");
                // One GPS tag is enough to see whether GEO tags are dropped on output.
                exif.SetValue(ExifTag.GPSLatitudeRef, "N");
                photo.SetProfile(exif);
                photo.Write(input, MagickFormat.Jpeg);
            }
            Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles = true;
            Settings.Default.RemoveGEOTags = true;

            // the batch's load and save of one input
            Type util = typeof(frmIWaterMarkPro).Assembly.GetType("IWatermarkPro.utilUtilites");
            // loadImage leaves its result in the static field sourceImage, which is read back on
            // the next line.
            util.GetMethod("loadImage").Invoke(null, new object[] { input });
            Image loaded = (Image)util.GetField("sourceImage").GetValue(null);
            util.GetMethod("SaveOutPutImage").Invoke(null, new object[] { loaded, input, output, DateTime.Now, 85, ImageFormat.Jpeg, "", "", "", false, false });

            using (MagickImage result = new MagickImage(output))
            {
                IExifProfile exif = result.GetExifProfile();
                Assert.Equal("TestCam", exif.GetValue(ExifTag.Make).Value);
                // Make survives the copy while the GPS tag does not, matching the two settings set
                // above.
                Assert.Null(exif.GetValue(ExifTag.GPSLatitudeRef));
            }
        }
    }
}
