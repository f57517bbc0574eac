/*
 * These tests exercise frmIWaterMarkPro as the program starts it: the window is constructed, shown
 * and pumped once so Load has run. They cover the panel switch to the register panel, a rejected
 * registration key, loading files and folders under different filter settings, and the settings
 * file written for the shell extension. Settings.Default is shared, so tests that change it copy
 * the old values first and restore them. The loading test also saves the restored values.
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
    // The main window as the program starts it: constructor, Load, register panel, inputs and the
    // extension's settings file.
    public class MainWindowTests
    {
        static MainWindowTests()
        {
            Program.InitializeNativeLibraries();
        }

        /// <summary>
        /// Accepts an instance or a Type; for a Type, the static method is invoked with a null
        /// target. The overload is picked by the exact runtime types of the arguments, so every
        /// argument must be non-null. With no arguments, the zero-parameter overload is chosen.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null,
                Array.ConvertAll(args, a => a.GetType()), null).Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// The field is always looked up on frmIWaterMarkPro. For a static field, form may be null.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)typeof(frmIWaterMarkPro).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(form);
        }

        static frmIWaterMarkPro StartWindow()
        {
            frmIWaterMarkPro form = new frmIWaterMarkPro();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void StartBuildsTheWindowAndLoadRestoresThePanels()
        {
            using (frmIWaterMarkPro form = StartWindow())
            {
                Assert.True(Field<Panel>(form, "mainPanel").Visible);
                Assert.False(Field<Panel>(form, "registerPanel").Visible);
                Assert.Equal(Settings.Default.outputStructure, Field<ComboBox>(form, "comboBoxStructure").SelectedItem);
                // The IPTC/XMP metadata category box is expected to hold exactly three entries
                // after Load.
                Assert.Equal(3, Field<ComboBox>(form, "comboBoxIPTCXMPMetadataCategory").Items.Count);

                Call(form, "toolStripRegister_Click", form, EventArgs.Empty);
                Assert.True(Field<Panel>(form, "registerPanel").Visible);
                Assert.False(Field<Panel>(form, "mainPanel").Visible);
            }
        }

        [Fact]
        public void RegisterPanelRefusesAKeyAndTheTrialStays()
        {
            using (frmIWaterMarkPro form = StartWindow())
            {
                // A key in the four-group format. The handler must still reject it and show the
                // InvalidRegistrationKey text.
                Field<TextBox>(form, "textRegistrationKey").Text = "AAAA-BBBB-CCCC-DDDD";
                Call(form, "buttonApplyRegistration_Click", form, EventArgs.Empty);
                Assert.Equal(Resources.InvalidRegistrationKey, Field<Label>(form, "labelRegisterMessage").Text);
                Assert.False(globalDefines.isRegistered);
            }
        }

        [Fact]
        public void LoadsFilesAndFoldersWithFiltersOffAndOn()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mw-" + Guid.NewGuid().ToString("N"));
            string sub = Path.Combine(dir, "more");
            Directory.CreateDirectory(sub);
            List<string> files = new List<string>();
            // Five images in total: a.jpg and b.jpg at the top level; c.png, d.png and e.jpg in
            // the "more" subfolder.
            foreach (string name in new[] { "a.jpg", "b.jpg", "more/c.png", "more/d.png", "more/e.jpg" })
            {
                string path = Path.Combine(dir, name);
                using (Bitmap bitmap = new Bitmap(8, 8))
                {
                    bitmap.Save(path, name.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
                }
                files.Add(path);
            }
            // The four filter settings are copied here so the finally block can restore them
            // whatever the test does.
            bool filter = Settings.Default.checkBoxfilterOnImageFile, png = Settings.Default.checkBoxPngFilter, jpeg = Settings.Default.checkBoxJpegFilter, raw = Settings.Default.checkBoxRawFilter;
            try
            {
                using (frmIWaterMarkPro form = StartWindow())
                {
                    Settings.Default.inputFilesFoldersCollection = string.Empty;
                    Settings.Default.checkBoxfilterOnImageFile = false;
                    // With filters off: the two files plus the three files in the subfolder make
                    // 5.
                    Assert.Equal(5, (int)Call(form, "LoadInputFilesFolders", (object)new[] { files[0], files[1], sub }));
                    Assert.Equal(5, form.GetInputImageListCount());

                    Settings.Default.checkBoxfilterOnImageFile = true;
                    Settings.Default.checkBoxJpegFilter = true;
                    Settings.Default.checkBoxPngFilter = false;
                    // The no-argument overload reloads the saved inputs. With only JPEG allowed,
                    // a.jpg, b.jpg and more/e.jpg remain, which makes 3.
                    Assert.Equal(3, (int)Call(form, "LoadInputFilesFolders"));
                    // The saved collection joins the given inputs with "|", in the order they were
                    // passed.
                    Assert.Equal(files[0] + "|" + files[1] + "|" + sub, Settings.Default.inputFilesFoldersCollection);

                    // raw extensions are matched in any case
                    string orf = Path.Combine(dir, "f.orf");
                    // A JPEG copied under the .orf name stands in for a raw file. Adding it with
                    // the raw filter on raises the count from 3 to 4, so the earlier inputs stay
                    // loaded.
                    File.Copy(files[0], orf);
                    Settings.Default.checkBoxRawFilter = true;
                    Assert.Equal(4, (int)Call(form, "LoadInputFilesFolders", (object)new[] { orf }));

                    // the KB preset keeps its unit
                    Field<ComboBox>(form, "comboBoxFilesThatareLargerThan").SelectedIndex = 1;
                    // Changing SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the handler is called by hand.
                    Call(form, "comboBoxFilesThatareLargerThan_SelectionChangeCommitted", form, EventArgs.Empty);
                    Assert.Equal("KB", Settings.Default.filesLargerThanSize);
                }
            }
            finally
            {
                Settings.Default.checkBoxfilterOnImageFile = filter;
                Settings.Default.checkBoxPngFilter = png;
                Settings.Default.checkBoxJpegFilter = jpeg;
                Settings.Default.checkBoxRawFilter = raw;
                Settings.Default.inputFilesFoldersCollection = string.Empty;
                Settings.Default.Save();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ShellExtensionSettingsFileHasSixLinesInTheReadersOrder()
        {
            int width = Settings.Default.textBoxResizeWidth;
            string output = Settings.Default.outputFolderPath;
            Settings.Default.textBoxResizeWidth = 1600;
            Settings.Default.outputFolderPath = Path.GetTempPath();
            // saveSettingsforShellExtension is static, so it is called through the Type.
            Call(typeof(frmIWaterMarkPro), "saveSettingsforShellExtension");
            // The originals are restored right after the file is written, before the file is read,
            // so a failing assertion cannot leave them changed.
            Settings.Default.textBoxResizeWidth = width;
            Settings.Default.outputFolderPath = output;

            string[] lines = File.ReadAllLines(Path.Combine(globalDefines.GetTextFolderFullyQualifiedPath(), "currentSettings.txt"));
            // Expected line order: width, height, output folder, copy-metadata flag, remove-GEO
            // flag, rename flag. The flags are written with bool.ToString, as "True" or "False".
            Assert.Equal(new[] { "1600", Settings.Default.textBoxResizeHeight.ToString(), Path.GetTempPath(), Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles.ToString(),
                Settings.Default.RemoveGEOTags.ToString(), Settings.Default.checkBoxRenameImages.ToString() }, lines);
        }
    }
}
