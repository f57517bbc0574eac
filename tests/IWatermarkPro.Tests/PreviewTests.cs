/*
 * Writes a 400x300 grey PNG into an input folder and saves a one-item text watermark named Red as
 * a watermark file, points the settings at both, then clicks the main window's start button. It
 * inspects the frmOutpurPreview singleton that this opens: the title names the file, the image
 * keeps the input's 4:3 shape, and a sampled pixel count finds both red text and untouched grey.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The preview button opens frmOutpurPreview with the current input and the selected watermark drawn on it.
    public class PreviewTests
    {
        /// <summary>
        /// Reaches private instance fields such as the preview's picture box.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void PreviewButtonShowsTheInputWithTheSelectedWatermark()
        {
            Program.InitializeNativeLibraries();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "preview-test-" + Guid.NewGuid().ToString("N"))).FullName;
            // Set before any settings or watermark-folder lookup below, so those resolve inside
            // this test's folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            Directory.CreateDirectory(Path.Combine(dir, "in"));
            using (Bitmap input = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(input))
                    g.Clear(Color.Gray);
                input.Save(Path.Combine(dir, "in", "a.png"), ImageFormat.Png);
            }
            WatermarkItem red = new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Name = "Red", Text = "RED", FontName = SystemFonts.DefaultFont.Name, FontSize = 24, TextColor = Color.Red, Opacity = 100, location = 4, ScaleOrientation = WatermarkItem.ScaleOrientations.Horizontal, ScalePercent = 80 };
            Directory.CreateDirectory(globalDefines.GetWatermarksFolderFullyQualifiedPath());
            new IWKExporter().SaveWatermarkToFile(Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "Red" + globalDefines.IWKFileExtension), new List<WatermarkItem> { red }, "Red");
            // Reset runs after the watermark file is written and before the two assignments, so
            // only these two settings differ from their defaults.
            Settings.Default.Reset();
            Settings.Default.inputFilesFoldersCollection = Path.Combine(dir, "in");
            Settings.Default.SelectedWatermarkCollection = "Red";

            using (frmIWaterMarkPro main = new frmIWaterMarkPro())
            {
                main.Show();
                // Lets the shown window handle its pending messages before the click handler runs.
                Application.DoEvents();
                main.buttonStartProcessingICON_Click(null, EventArgs.Empty);

                frmOutpurPreview preview = frmOutpurPreview.GetInstance();
                Assert.True(frmOutpurPreview.IsVisible());
                Assert.Contains("a.png", preview.Text);
                Bitmap shown = new Bitmap(((PictureBox)typeof(frmOutpurPreview).GetField("pictureBoxOutputPreview", Any).GetValue(preview)).Image);
                // Width * 3 == Height * 4 holds for 4:3, as 400x300 does, whatever size the
                // preview scaled the image to.
                Assert.Equal(shown.Width * 3, shown.Height * 4);
                int redPixels = 0, greyPixels = 0;
                // Every second pixel in both directions, a quarter of the image, is sampled.
                for (int x = 0; x < shown.Width; x += 2)
                    for (int y = 0; y < shown.Height; y += 2)
                    {
                        Color c = shown.GetPixel(x, y);
                        // Red uses loose bounds so blended text edges still count, while grey must
                        // match exactly so no blended pixel is taken for background.
                        if (c.R > 180 && c.G < 80 && c.B < 80) redPixels++;
                        if (c.R == 128 && c.G == 128 && c.B == 128) greyPixels++;
                    }
                Assert.True(redPixels > 100, "red pixels: " + redPixels);
                Assert.True(greyPixels > 1000, "grey pixels: " + greyPixels);
                preview.Close();
            }
        }
    }
}
