/*
 * These tests drive the watermark editor form and the manager that opens it, wired as the main
 * window wires them. The static constructor builds one shared manager. It points XDG_CONFIG_HOME
 * at a new temp folder, sets a blank 640x480 image as the preview source, and runs the main
 * window's Load handler without showing the window. It then reads the manager from the window's
 * private _oSlideForm field. Each test opens editors against that manager, sets controls through
 * private fields, saves with btnSave_Click, and checks the file parsed back by IWKParser or a
 * reopened editor. Because the folder is shared, each test uses its own watermark names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IWatermarkPro;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The watermark editor as the manager opens it (Add > Text, Edit), over a fresh data folder.
    public class EditorTests
    {
        /// <summary>
        /// These flags reach the forms' private instance controls and handlers as well as public
        /// ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Every test in the class uses this one manager. It is set once, in the static
        /// constructor.
        /// </summary>
        static frmSlidingMainPanelManageANDEdit manager;

        static EditorTests()
        {
            Program.InitializeNativeLibraries();
            string work = Path.Combine(Path.GetTempPath(), "editor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            // This is set before the main window is created, so the run uses its own configuration
            // location.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", work);
            string photo = Path.Combine(work, "photo.png");
            new Bitmap(640, 480).Save(photo);
            // utilUtilites is internal: the preview source image is set as the main window sets it.
            Type util = typeof(frmIWaterMarkPro).Assembly.GetType("IWatermarkPro.utilUtilites");
            Image source = Image.FromFile(photo);
            // sourceImage may be a static property or a static field. The lookup tries the
            // property first and falls back to the field.
            PropertyInfo property = util.GetProperty("sourceImage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (property != null) property.SetValue(null, source);
            else util.GetField("sourceImage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, source);
            frmIWaterMarkPro main = new frmIWaterMarkPro();
            // The Load handler is invoked directly instead of calling Show. Load is what creates
            // the manager read from _oSlideForm on the next lines.
            typeof(frmIWaterMarkPro).GetMethod("frmIWaterMarkPro_Load", Any).Invoke(main, new object[] { main, EventArgs.Empty });
            main.SetDefaultSourceImageFilePath(photo);
            manager = (frmSlidingMainPanelManageANDEdit)typeof(frmIWaterMarkPro).GetField("_oSlideForm", Any).GetValue(main);
        }

        /// <summary>
        /// Reads a private field by name. GetField returns null for an unknown name, so a misspelt
        /// field fails with a NullReferenceException, not a clear message.
        /// </summary>
        static T Get<T>(frmNewWatermarkEditor editor, string field)
        {
            return (T)typeof(frmNewWatermarkEditor).GetField(field, Any).GetValue(editor);
        }

        static frmNewWatermarkEditor NewTextEditor()
        {
            frmNewWatermarkEditor editor = new frmNewWatermarkEditor(new WatermarkMetadataInformation(), manager, false, WatermarkItem.WatermarkTypes.ios_TEXT, false);
            // Show raises the form's Load before the text is filled in, so the editor is fully set
            // up when the text box changes.
            editor.Show();
            Get<TextBox>(editor, "textBoxText").Text = "Hello";
            return editor;
        }

        [Fact]
        public void TextWatermarkIsSavedAndReopened()
        {
            frmNewWatermarkEditor editor = NewTextEditor();
            Get<TextBox>(editor, "textBoxSize").Text = "30";
            Get<TrackBar>(editor, "trackBarOpacity").Value = 60;
            // Setting TrackBar.Value in code does not raise Scroll, which fires only on user
            // action. The handler is therefore invoked by hand so the editor takes the new
            // opacity.
            typeof(frmNewWatermarkEditor).GetMethod("trackBarOpacity_Scroll", Any).Invoke(editor, new object[] { null, EventArgs.Empty });
            Get<NumericUpDown>(editor, "numericUpDownRotation").Value = 15;
            Get<TextBox>(editor, "textBoxWatermarkName").Text = "Editor Test";
            editor.ToggleFontStyle(FontStyle.Bold);
            editor.btnSave_Click(null, EventArgs.Empty);
            editor.Close();

            // The saved file is named after the watermark name typed above, plus the IWK
            // extension.
            string path = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "Editor Test" + globalDefines.IWKFileExtension);
            WatermarkItem item = new IWKParser().Load(path, true)[0];
            Assert.Equal(WatermarkItem.WatermarkTypes.ios_TEXT, item.Type);
            Assert.Equal("Hello", item.Text);
            Assert.Equal(30f, item.FontSize);
            Assert.Equal(60, item.Opacity);
            Assert.Equal(15, item.Rotation);
            Assert.Equal(FontStyle.Bold, item.fontStyle);
            // After saving, the manager's grid is expected to list the new watermark by name
            // without a manual refresh.
            Assert.Contains(manager.dataGridViewManageandEdit.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["ColumnName"].Value == "Editor Test");

            // The editor is reopened from metadata read back from disk, with the third argument
            // true (the Add path passes false).
            frmNewWatermarkEditor reopened = new frmNewWatermarkEditor(manager.GetMetadataFromIWKFile(path), manager, true, false);
            reopened.Show();
            Assert.Equal("Hello", Get<TextBox>(reopened, "textBoxText").Text);
            Assert.Equal("30", Get<TextBox>(reopened, "textBoxSize").Text);
            Assert.Equal(60, Get<TrackBar>(reopened, "trackBarOpacity").Value);
            Assert.Equal(15, Get<NumericUpDown>(reopened, "numericUpDownRotation").Value);
            Assert.True(Get<IWatermarkPro.Watermarks.TextWatermark>(reopened, "textwatermark").font.Bold);
            // Nothing changed after reopening, so closing is expected to dispose the form
            // directly; the cancel test, by contrast, has to answer a prompt.
            reopened.OnEditorClosing();
            Assert.True(reopened.IsDisposed);
        }

        [Fact]
        public void EditingAMergedWatermarkKeepsItsOtherItemAndATypedOpacityIsSaved()
        {
            string path = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "Merged" + globalDefines.IWKFileExtension);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The file holds two items: an arc text at opacity 75 first, then a plain text second.
            // The editor shows the first one.
            new IWKExporter().SaveWatermarkToFile(path, new List<WatermarkItem>
            {
                new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_ARC_TEXT, Text = "Arc", TextArcRadius_ios = 200, FontName = "DejaVu Sans", FontSize = 30, TextColor = Color.Black, Opacity = 75, ScalePercent = 50 },
                new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Text = "Second", FontName = "DejaVu Sans", FontSize = 30, TextColor = Color.Black, Opacity = 100, ScalePercent = 50 }
            }, "Merged");

            frmNewWatermarkEditor editor = new frmNewWatermarkEditor(manager.GetMetadataFromIWKFile(path), manager, true, false);
            editor.Show();
            TextBox opacity = Get<TextBox>(editor, "textBoxOpacity");
            Assert.Equal("75", opacity.Text);
            // Assigning Text in code raises TextChanged, so the typed 50 should reach the trackbar
            // with no Scroll call.
            opacity.Text = "50";
            Assert.Equal(50, Get<TrackBar>(editor, "trackBarOpacity").Value);
            editor.btnSave_Click(null, EventArgs.Empty);
            editor.Close();

            List<WatermarkItem> items = new IWKParser().Load(path, true);
            // Both items must survive in their original order. Only the first item's opacity
            // changes, from 75 to 50.
            Assert.Equal(new[] { "Arc", "Second" }, items.Select(i => i.Text));
            Assert.Equal(50, items[0].Opacity);
        }

        [Fact]
        public void TheManagerOpensAWatermarkAgainAfterItsEditorSavedAndClosed()
        {
            string path = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "Twice" + globalDefines.IWKFileExtension);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new IWKExporter().SaveWatermarkToFile(path, new List<WatermarkItem> { new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Text = "Twice", FontName = "DejaVu Sans", FontSize = 30, TextColor = Color.Black, Opacity = 100, ScalePercent = 50 } }, "Twice");
            List<frmNewWatermarkEditor> opened = new List<frmNewWatermarkEditor>();
            // Two rounds: the second must open a new editor, not reuse the one saved and closed in
            // the first round.
            for (int i = 0; i < 2; i++)
            {
                // Reset reloads the grid, so the "Twice" row exists and the previous round's
                // selection is cleared.
                manager.Reset();
                foreach (DataGridViewRow row in manager.dataGridViewManageandEdit.Rows)
                    row.Selected = (string)row.Cells["ColumnName"].Value == "Twice";
                typeof(frmSlidingMainPanelManageANDEdit).GetMethod("EditWatermarkCommon", Any).Invoke(manager, null);
                // Single throws if no visible, undisposed editor is open, or if more than one is.
                frmNewWatermarkEditor editor = Application.OpenForms.OfType<frmNewWatermarkEditor>().Single(f => !f.IsDisposed && f.Visible);
                // A reference comparison: an editor object from an earlier round must not come
                // back.
                Assert.DoesNotContain(editor, opened);
                opened.Add(editor);
                editor.btnSave_Click(null, EventArgs.Empty);
                editor.OnEditorClosing();
            }
        }

        [Fact]
        public void CancelOnTheClosingPromptKeepsTheEditorOpen()
        {
            frmNewWatermarkEditor editor = NewTextEditor();
            EventHandler answer = null;
            // The lambda captures reply, so changing it later changes the answer given the next
            // time the prompt is shown.
            DialogResult reply = DialogResult.Cancel;
            // The prompt answers itself each time it is shown (Shown fires only once per form).
            answer = (s, e) =>
            {
                // VisibleChanged also fires when the prompt hides, hence the Visible check.
                // BeginInvoke posts the answer so it runs inside the prompt's modal loop, where
                // setting DialogResult closes the dialog.
                if (frmClosingMessage.Instance.Visible)
                    frmClosingMessage.Instance.BeginInvoke((Action)(() => frmClosingMessage.Instance.DialogResult = reply));
            };
            frmClosingMessage.Instance.VisibleChanged += answer;
            try
            {
                editor.OnEditorClosing();
                Assert.False(editor.IsDisposed);
                Assert.True(editor.Visible);

                // With the answer No, the same closing path disposes the editor and its changes
                // are not saved.
                reply = DialogResult.No;
                editor.OnEditorClosing();
                Assert.True(editor.IsDisposed);
            }
            finally
            {
                // frmClosingMessage.Instance is shared, so the handler is removed; otherwise it
                // would answer prompts raised in other tests.
                frmClosingMessage.Instance.VisibleChanged -= answer;
            }
        }
    }
}
