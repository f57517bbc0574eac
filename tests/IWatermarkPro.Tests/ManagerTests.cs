/*
 * These tests cover the watermark manager that the main window's Load handler builds over a fresh
 * watermarks folder. The static constructor saves five one-item text watermarks, sets a 64x48
 * preview source image, preselects Alpha and Beta, clears the manager singleton and runs Load. It
 * then starts a 100 ms timer that closes any modal form so message boxes do not block. Tests
 * select grid rows by their ColumnName cell and call the manager's private handlers by reflection.
 * The manager and folder are shared, so each test works on a different watermark name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IWatermarkPro;
using IWatermarkPro.Properties;
using Xunit;

namespace IWatermarkPro.Tests
{
    // The watermark manager as the main window builds it at Load, over a fresh watermarks folder.
    public class ManagerTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static frmIWaterMarkPro main;
        static frmSlidingMainPanelManageANDEdit manager;

        static string PathOf(string name)
        {
            return Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), name + globalDefines.IWKFileExtension);
        }

        static void Save(string name)
        {
            // The smallest usable watermark: one text item whose text is also the watermark's
            // name.
            new IWKExporter().SaveWatermarkToFile(PathOf(name), new List<WatermarkItem> { new WatermarkItem { Type = WatermarkItem.WatermarkTypes.ios_TEXT, Text = name } }, name);
        }

        static void Call(string method, params object[] args)
        {
            typeof(frmSlidingMainPanelManageANDEdit).GetMethod(method, Any).Invoke(manager, args);
        }

        static DataGridView Grid { get { return manager.dataGridViewManageandEdit; } }

        /// <summary>
        /// ClearSelection comes first so only this row is selected. The row index is returned for
        /// building cell events.
        /// </summary>
        static int Select(string name)
        {
            Grid.ClearSelection();
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ColumnName"].Value == name);
            row.Selected = true;
            return row.Index;
        }

        static List<string> Listed()
        {
            // The names are sorted so comparisons do not depend on grid order.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ColumnName"].Value).OrderBy(n => n).ToList();
        }

        static ManagerTests()
        {
            Program.InitializeNativeLibraries();
            // The variable is set before any watermark is saved or the window is built, so both
            // use the new folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "manager-test-" + Guid.NewGuid().ToString("N")));
            foreach (string name in new[] { "Alpha", "Beta", "Gamma", "Rho", "Delta" })
                Save(name);
            // The manager previews the selection over the current source image (internal utilUtilites).
            typeof(frmIWaterMarkPro).Assembly.GetType("IWatermarkPro.utilUtilites").GetField("sourceImage").SetValue(null, new Bitmap(64, 48));
            // The saved selection the manager is expected to restore at Load.
            Settings.Default.SelectedWatermarkCollection = "Alpha|Beta";
            // The manager is a singleton: drop one another test's main window may have made.
            typeof(frmSlidingMainPanelManageANDEdit).GetField("_myInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            main = new frmIWaterMarkPro();
            typeof(frmIWaterMarkPro).GetMethod("frmIWaterMarkPro_Load", Any).Invoke(main, new object[] { main, EventArgs.Empty });
            manager = (frmSlidingMainPanelManageANDEdit)typeof(frmIWaterMarkPro).GetField("_oSlideForm", Any).GetValue(main);

            // Message boxes (the "locked" notice) are closed as soon as they open.
            Timer closer = new Timer { Interval = 100 };
            // ToList copies the modal forms before closing them, since closing changes
            // Application.OpenForms during the loop.
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
            closer.Start();
        }

        [Fact]
        public void ListsTheFolderAndReportsTheSelection()
        {
            Settings.Default.SelectedWatermarkCollection = "Alpha|Beta";
            manager.Reset();
            // The grid is compared with the *.iwk4 files present at that moment, so renames and
            // deletes made by other tests cannot break the check.
            Assert.Equal(Directory.GetFiles(globalDefines.GetWatermarksFolderFullyQualifiedPath(), "*.iwk4").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n), Listed());
            Assert.Equal(new[] { PathOf("Alpha"), PathOf("Beta") }, manager.GetSelectedWatermarksFilePaths().OrderBy(p => p));

            int row = Select("Gamma");
            // The cell click replaces the saved selection with Gamma alone, and the main window's
            // selectedWatermark follows it.
            Call("dataGridViewManageandEdit_CellClick", null, new DataGridViewCellEventArgs(1, row));
            Assert.Equal("Gamma", Settings.Default.SelectedWatermarkCollection);
            Assert.Equal("Gamma", main.selectedWatermark.Name);
        }

        [Fact]
        public void RenameThenDelete()
        {
            manager.Reset();
            Select("Rho");
            TextBox nameBox = (TextBox)typeof(frmSlidingMainPanelManageANDEdit).GetField("textBoxWatermarkName", Any).GetValue(manager);
            nameBox.Text = "Omega";
            // Leaving the name box commits the rename: the file moves from Rho to Omega.
            Call("textBoxWatermarkName_Leave", null, EventArgs.Empty);
            Assert.True(File.Exists(PathOf("Omega")));
            Assert.False(File.Exists(PathOf("Rho")));

            Select("Omega");
            manager.DeleteSelectedWatermarks();
            Assert.False(File.Exists(PathOf("Omega")));
            Assert.DoesNotContain("Omega", Listed());
        }

        [Fact]
        public void LockedWatermarkIsNotDeleted()
        {
            manager.Reset();
            Select("Delta");
            // The context menu item marks Delta read-only in its file's metadata.
            Call("contextMenuWaterMarkManagerReadOnly_Click", null, EventArgs.Empty);
            Assert.True(manager.GetMetadataFromIWKFile(PathOf("Delta")).ReadOnly);

            Select("Delta");
            // Deleting a locked watermark is refused. The notice it shows is closed by the timer.
            manager.DeleteSelectedWatermarks();
            Assert.True(File.Exists(PathOf("Delta")));
            Assert.Contains("Delta", Listed());
        }

        [Fact]
        public void DuplicatingTwiceKeepsTheFirstCopy()
        {
            manager.Reset();
            for (int i = 0; i < 2; i++)
            {
                Select("Beta");
                // Each duplicate opens an editor, which is disposed below. Because "Beta Copy"
                // exists after the first round, the second copy of Beta is named "Beta Copy Copy".
                Call("contextMenuWaterMarkManagerDuplicate_Click", null, EventArgs.Empty);
            }
            foreach (frmNewWatermarkEditor editor in Application.OpenForms.OfType<frmNewWatermarkEditor>().ToList())
                editor.Dispose();
            Assert.True(File.Exists(PathOf("Beta Copy")));
            Assert.True(File.Exists(PathOf("Beta Copy Copy")));
        }
    }
}
