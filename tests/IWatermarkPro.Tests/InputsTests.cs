/*
 * These tests check the main window's input list. They build small JPEG files with Magick.NET,
 * show a new frmIWaterMarkPro, and call its private handlers by reflection as the user interface
 * would. The static constructor points XDG_CONFIG_HOME and XDG_DATA_HOME at one new temp folder
 * before the native libraries are initialized. StartWindow clears the saved inputs and the
 * image-file filter in Settings.Default, so each window starts empty, and each test then switches
 * on the filters it needs. The keyword and Remove tests delete their own temp folders at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ImageMagick;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The input list of the main window: the keyword filter and its reset, Remove and the empty-list hint; Photo Info; About.
    public class InputsTests
    {
        static InputsTests()
        {
            string work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "inputs-test-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", work);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", work);
            Program.InitializeNativeLibraries();
        }

        /// <summary>
        /// The method is chosen by name and argument count only (the first match wins), so the
        /// arguments must suit that overload. The handler's return value is passed back, for
        /// example the count from LoadInputFilesFolders.
        /// </summary>
        static object Call(frmIWaterMarkPro form, string method, params object[] args)
        {
            return typeof(frmIWaterMarkPro).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(form, args);
        }

        static T Field<T>(frmIWaterMarkPro form, string name)
        {
            return (T)typeof(frmIWaterMarkPro).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static string NewJpeg(string folder, string name, params string[] keywords)
        {
            string path = Path.Combine(folder, name);
            using (MagickImage image = new MagickImage(MagickColors.SkyBlue, 64, 48))
            {
                // A file made without keywords gets no IPTC profile at all, which gives the
                // keyword filter a file with nothing to match.
                if (keywords.Length > 0)
                {
                    IptcProfile iptc = new IptcProfile();
                    foreach (string keyword in keywords)
                    {
                        iptc.SetValue(IptcTag.Keyword, keyword);
                    }
                    image.SetProfile(iptc);
                }
                image.Write(path, MagickFormat.Jpeg);
            }
            return path;
        }

        static frmIWaterMarkPro StartWindow()
        {
            // Clearing the saved inputs and the filter before construction means the new window
            // does not reload what a previous test left behind.
            Settings.Default.inputFilesFoldersCollection = string.Empty;
            Settings.Default.checkBoxfilterOnImageFile = false;
            frmIWaterMarkPro form = new frmIWaterMarkPro();
            form.Show();
            // DoEvents processes the messages queued by Show, so the window's start-up work has
            // run before the test touches it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void KeywordFilterKeepsOnlyTheJpegWithMatchingIptcKeywordsAndResetClearsTheFilters()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "in-" + Guid.NewGuid().ToString("N"))).FullName;
            NewJpeg(dir, "tagged.jpg", "sunset", "beach");
            NewJpeg(dir, "plain.jpg");
            using (frmIWaterMarkPro form = StartWindow())
            {
                Settings.Default.checkBoxfilterOnImageFile = true;
                Settings.Default.checkBoxJpegFilter = true;
                Settings.Default.checkBoxKeywords = true;
                // "People, Beach" is a comma-separated list. Only tagged.jpg, with keywords sunset
                // and beach, is expected to pass; "Beach" is written here with a capital letter.
                Field<TextBox>(form, "textBoxKeywords").Text = "People, Beach";
                // Casting the array to object passes it as the single argument, instead of
                // spreading its strings into the params array.
                Assert.Equal(1, (int)Call(form, "LoadInputFilesFolders", (object)new[] { dir }));
                Assert.Equal("tagged.jpg", form.GetInputList()[0].ImageFileNameOnly);

                // Reset turns every filter off (the name filter too) and reloads the inputs.
                Settings.Default.checkBoxfileNameContains = true;
                // The name filter is switched on first so the test shows that Reset turns it off
                // as well; both files come back.
                Call(form, "buttonResetFilteringtoDefaults_Click", form, EventArgs.Empty);
                Assert.Equal(2, form.GetInputImageListCount());
                Field<CheckBox>(form, "checkBoxFilteronImageAttributes").Checked = true;
                // Switching attribute filtering back on after Reset still shows 2 files, because
                // Reset cleared the individual filters under it.
                Call(form, "checkBoxFilteronImageAttributes_Click", form, EventArgs.Empty);
                Assert.Equal(2, form.GetInputImageListCount());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RemoveTakesTheRightClickedInputOffAndAnEmptyListShowsTheHint()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "in-" + Guid.NewGuid().ToString("N"))).FullName;
            string first = NewJpeg(dir, "first.jpg"), second = NewJpeg(dir, "second.jpg");
            using (frmIWaterMarkPro form = StartWindow())
            {
                ListBox list = Field<ListBox>(form, "listBoxDragandDrop");
                PictureBox preview = Field<PictureBox>(form, "pictureBoxSlideShow");
                Call(form, "LoadInputFilesFolders", (object)new[] { first, second });
                // Loading inputs puts the first image into the preview box.
                Assert.NotNull(preview.Image);

                // A right click on the second location's row, then the context menu's Remove.
                System.Drawing.Rectangle row = list.GetItemRectangle(list.Items.IndexOf(second));
                // The click lands 2 pixels inside the row rectangle, so the hit test is sure to
                // find that row.
                Call(form, "listBoxDragandDrop_MouseDown", list, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0));
                Call(form, "toolStripMenuItem1Remove_Click", form, EventArgs.Empty);
                // The saved collection, otherwise a "|"-joined list, now holds only the first
                // path.
                Assert.Equal(first, Settings.Default.inputFilesFoldersCollection);
                Assert.Equal(1, form.GetInputImageListCount());

                // Remove with no row under the click clears the inputs.
                Call(form, "listBoxDragandDrop_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Call(form, "toolStripMenuItem1Remove_Click", form, EventArgs.Empty);
                Assert.Equal(0, form.GetInputImageListCount());
                Assert.Null(preview.Image);
                // The empty list then holds the three hint lines from the resources, in the
                // current culture, instead of file paths.
                Assert.Equal(new[] { "listBoxDragandDropFirstLine", "listBoxDragandDropSecondLine", "listBoxDragandDropThirdLine" }
                    .Select(key => frmIWaterMarkPro.gResx.GetString(key, Thread.CurrentThread.CurrentCulture)), list.Items.Cast<string>());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PhotoInfoListsThePhotosOwnExif()
        {
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "in-" + Guid.NewGuid().ToString("N"))).FullName, "cam.jpg");
            // A 1024x768 JPEG carries one EXIF Make value, "TestCam", for the info window to list.
            using (MagickImage image = new MagickImage(MagickColors.SkyBlue, 1024, 768))
            {
                ExifProfile exif = new ExifProfile();
                exif.SetValue(ExifTag.Make, "TestCam");
                image.SetProfile(exif);
                image.Write(path, MagickFormat.Jpeg);
            }
            using (frmIWaterMarkPro form = StartWindow())
            {
                Call(form, "LoadInputFilesFolders", (object)new[] { path });
                Call(form, "toolStripMenuItemPhotoInfo_Click", form, EventArgs.Empty);
                // Single also checks that exactly one info window is open.
                frmImageInfo info = Application.OpenForms.OfType<frmImageInfo>().Single();
                // The tree control's type is not referenced here, so its TreeView property is read
                // through reflection.
                object tree = typeof(frmImageInfo).GetField("treeViewColumns1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(info);
                TreeNode exifNode = ((TreeView)tree.GetType().GetProperty("TreeView").GetValue(tree)).Nodes["ExifNode"];
                // Each EXIF node shows the tag name as Text and holds the values in a string array
                // Tag; the first entry is the value.
                Assert.Contains(exifNode.Nodes.Cast<TreeNode>(), n => n.Text == "Make" && ((string[])n.Tag)[0] == "TestCam");
                info.Close();
            }
        }

        [Fact]
        public void HelpAboutOpensTheAboutWindow()
        {
            using (frmIWaterMarkPro form = StartWindow())
            {
                Call(form, "aboutIWatermarkToolStripMenuItem_Click", form, EventArgs.Empty);
                frmAbout about = Application.OpenForms.OfType<frmAbout>().Single();
                Assert.True(about.Visible);
                // The window is closed so that Single calls in later tests do not find a second
                // About window.
                about.Close();
            }
        }
    }
}
