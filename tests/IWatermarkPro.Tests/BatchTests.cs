/*
 * Runs the main window's batch end to end through reflection. Each test calls Work to make a fresh
 * temporary folder with two grey inputs and settings that point into it, then clicks the private
 * Start handler on a new frmIWaterMarkPro and checks the files in the output folder. Overwrite
 * prompts are answered by an Application.Idle handler that finds the visible frmDuplicateFile and
 * calls one of its private button handlers, taking the names in order from a queue.
 * Settings.Default and the XDG variables are process-wide, so every test calls Work before
 * anything else. The last test goes through Program.Main with a preset written by IWKExporter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The batch through the Start button's handler, the overwrite prompt, quiet mode through Main.
    public class BatchTests
    {
        static BatchTests()
        {
            // Loads the native libraries before the first test of this class builds bitmaps or
            // forms.
            Program.InitializeNativeLibraries();
        }

        static void Invoke(object target, string method)
        {
            // Calls a private handler the way a click would, with a null sender and
            // EventArgs.Empty; a misspelt name gives a null MethodInfo and fails with a
            // NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        // Two grey 400x300 inputs (a.jpg, b.png); resize to 200 px wide, JPEG output, no prompts but the overwrite one.
        static string Work()
        {
            // A GUID-named folder per call keeps runs apart. Pointing both XDG variables at it
            // moves the program's data folders inside it, which is why the Backups check later
            // looks under dir/"iWatermark Pro".
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "batch-test-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            Directory.CreateDirectory(Path.Combine(dir, "in"));
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            // One 400x300 grey bitmap is saved twice, so the batch has one JPEG input and one PNG
            // input.
            using (Bitmap input = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(input))
                {
                    g.Clear(Color.Gray);
                }
                input.Save(Path.Combine(dir, "in", "a.jpg"), ImageFormat.Jpeg);
                input.Save(Path.Combine(dir, "in", "b.png"), ImageFormat.Png);
            }
            // Reset clears what an earlier test changed, such as renaming or thumbnail options.
            // Fitting to width 200 turns 400x300 into 200x150. JPEG output with extension jpg
            // makes b.png come out as b.jpg.
            Settings.Default.Reset();
            Settings.Default.outputFolderPath = Path.Combine(dir, "out");
            Settings.Default.inputFilesFoldersCollection = Path.Combine(dir, "in");
            Settings.Default.checkBoxMainPanelResizeImages = true;
            Settings.Default.comboBoxSizingOption = globalDefines.sizingOptionFitToWidth;
            Settings.Default.textBoxResizeWidth = 200;
            Settings.Default.checkBoxAutoOpenProgress = false;
            Settings.Default.comboBoxRenamingPanelOutputImageFormat = "JPEG";
            Settings.Default.textBoxLowercaseExtension = "jpg";
            return dir;
        }

        // Start on a fresh main window; the overwrite prompts are answered with the given buttons in turn.
        static int Start(params string[] answers)
        {
            // Each prompt that appears takes the next button name; once the queue is empty the
            // handler does nothing.
            Queue<string> queue = new Queue<string>(answers);
            EventHandler answer = (s, e) =>
            {
                frmDuplicateFile prompt = Application.OpenForms.OfType<frmDuplicateFile>().FirstOrDefault(f => f.Visible);
                // Idle ticks with no visible prompt use no answer, so answers are spent only on
                // prompts that are actually shown.
                if (prompt != null && queue.Count > 0)
                {
                    Invoke(prompt, queue.Dequeue());
                }
            };
            // Show and DoEvents let the window finish loading before Start. The Idle handler is
            // attached only around the click, and the finally removes it even when the run throws.
            using (frmIWaterMarkPro form = new frmIWaterMarkPro())
            {
                form.Show();
                Application.DoEvents();
                Application.Idle += answer;
                try
                {
                    Invoke(form, "buttonStartProcessing_Click");
                }
                finally
                {
                    Application.Idle -= answer;
                }
            }
            // Returns how many prompts were answered. Start("buttonStop_Click") returns 1 when one
            // prompt appeared and 0 when none did.
            return answers.Length - queue.Count;
        }

        static bool Marked(string file)
        {
            // Checks every second pixel in each direction. A pixel counts as marked when its red
            // channel is more than 40 away from the grey input's 128, that is below 88 or above
            // 168, so small recompression changes do not count.
            using (Bitmap output = new Bitmap(file))
            {
                for (int x = 0; x < output.Width; x += 2)
                    for (int y = 0; y < output.Height; y += 2)
                        if (Math.Abs(output.GetPixel(x, y).R - 128) > 40)
                            return true;
            }
            return false;
        }

        /// <summary>
        /// On an empty output folder no prompt appears, so Start() returns 0. Both outputs are
        /// 200x150 and carry a mark, and a backup copy of a.jpg is made under the data folder.
        /// </summary>
        [Fact]
        public void StartWritesResizedOutputsWithTheTrialMark()
        {
            string dir = Work();
            Assert.Equal(0, Start());

            foreach (string name in new[] { "a.jpg", "b.jpg" })
            {
                string output = Path.Combine(dir, "out", name);
                using (Image image = Image.FromFile(output))
                {
                    Assert.Equal(new Size(200, 150), image.Size);
                }
                Assert.True(Marked(output));
            }
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(dir, "iWatermark Pro", "Backups"), "a.jpg", SearchOption.AllDirectories));
        }

        [Fact]
        public void RenamingOnFreshSettingsNamesOutputsByNameAndCounter()
        {
            string dir = Work();
            // A result of 0 means the Stop answer was never used: no overwrite prompt appeared.
            // With renaming on fresh settings, outputs get the input name plus a running counter,
            // a-1 then b-2.
            Settings.Default.checkBoxRenameImages = true;
            Assert.Equal(0, Start("buttonStop_Click"));
            Assert.Equal(new[] { "a-1.jpg", "b-2.jpg" }, Directory.GetFiles(Path.Combine(dir, "out")).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ExistingOutputsAskAndStopNoYesAreFollowed()
        {
            string dir = Work();
            // The first run fills the output folder. Replacing each output with the one-byte text
            // "x" lets later checks tell overwritten files from kept ones.
            Start();
            string[] outputs = { Path.Combine(dir, "out", "a.jpg"), Path.Combine(dir, "out", "b.jpg") };
            foreach (string output in outputs)
            {
                File.WriteAllText(output, "x");
            }

            // Stop on the first prompt ends the batch: only one prompt is answered, and both files
            // keep their one byte.
            Assert.Equal(1, Start("buttonStop_Click"));
            Assert.All(outputs, o => Assert.Equal(1, new FileInfo(o).Length));

            // Don't Replace for a.jpg and Replace for b.jpg: two prompts are answered and exactly
            // one file is still one byte long.
            Assert.Equal(2, Start("buttonDONTReplace_Click", "buttonReplace_Click"));
            Assert.Equal(1, outputs.Count(o => new FileInfo(o).Length == 1));
        }

        // A run that fails (here the backups folder cannot be made) leaves Start free for the next one.
        [Fact]
        public void StartWorksAgainAfterAFailedRun()
        {
            string dir = Work();
            // The backups folder must already exist here, since Directory.Delete below removes it.
            // A file of the same name then blocks it from being made again.
            string backups = globalDefines.GetBackupsFolderFullyQualifiedPath();
            using (frmIWaterMarkPro form = new frmIWaterMarkPro())
            {
                form.Show();
                Application.DoEvents();
                Directory.Delete(backups);
                File.WriteAllText(backups, "not a folder");
                // The first click fails and writes no a.jpg. Deleting the blocking file lets a
                // second click on the same form complete.
                Invoke(form, "buttonStartProcessing_Click");
                Assert.False(File.Exists(Path.Combine(dir, "out", "a.jpg")));
                File.Delete(backups);
                Invoke(form, "buttonStartProcessing_Click");
            }
            Assert.True(File.Exists(Path.Combine(dir, "out", "a.jpg")));
        }

        // A thumbnail in the output folder whose name differs from its output's in case only is a clash.
        [Fact]
        public void ThumbnailNamedAsItsOutputInOtherCaseIsAClash()
        {
            Work();
            // With no thumbnail extension and no lower-casing, the thumbnail of a.png is named
            // a.JPEG.
            Settings.Default.textBoxThumbnailExtension = string.Empty;
            Settings.Default.checkBoxLowerCaseExtension = false;
            Settings.Default.comboBoxThumbnailFormat = "JPEG";
            using (frmIWaterMarkPro form = new frmIWaterMarkPro())
            {
                form.Show();
                Application.DoEvents();
                // The private check takes a source file name and returns the clashing name, or
                // null when there is none.
                MethodInfo conflict = typeof(frmIWaterMarkPro).GetMethod("SourceAndThumbnailConflictExist", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal("a.JPEG", conflict.Invoke(form, new object[] { "a.png" }));
                Assert.Null(conflict.Invoke(form, new object[] { "a.jpeg" }));
            }
        }

        [Fact]
        public void ShellApplyWatermarksTheFilesIntoTheOutputFolder()
        {
            string dir = Work();
            // The progress window opens for this run and closes itself when done.
            Settings.Default.checkBoxAutoOpenProgress = true;
            Settings.Default.checkBoxAutoCloseProgress = true;
            string preset = Path.Combine(dir, "Preset.iwk4");
            new IWKExporter().SaveWatermarkToFile(preset, new List<WatermarkItem>
            {
                new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Text = "PRESET", FontName = "DejaVu Sans", FontSize = 30, TextColor = Color.Black, Opacity = 100, ScalePercent = 50 }
            }, "Preset");

            frmOutputProgress progress = null;
            // A 10 ms WinForms timer keeps the first progress window it finds while Main runs. It
            // ticks only while this thread pumps messages.
            System.Windows.Forms.Timer find = new System.Windows.Forms.Timer { Interval = 10, Enabled = true };
            find.Tick += (s, e) => progress = progress ?? Application.OpenForms.OfType<frmOutputProgress>().FirstOrDefault();
            // Main receives -shellapply, the preset path and the input files. The outputs go to
            // the output folder set in Work.
            Program.Main(new[] { "-shellapply", preset, Path.Combine(dir, "in", "a.jpg"), Path.Combine(dir, "in", "b.png") });
            find.Dispose();

            // The progress window's last count is the number of files done.
            Thread.Sleep(500);
            // Two inputs give a final count of 2. Outputs are matched by base name only, so the
            // extension written does not matter.
            Assert.Equal(2, progress.CurrentCount);
            string[] outputs = Directory.GetFiles(Path.Combine(dir, "out"));
            Assert.Equal(new[] { "a", "b" }, outputs.Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
            Assert.All(outputs, o => Assert.True(Marked(o)));
        }
    }
}
