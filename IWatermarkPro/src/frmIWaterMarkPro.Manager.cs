using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IWatermarkPro.Properties;

namespace IWatermarkPro
{
    public partial class frmIWaterMarkPro : Form
    {
        #region Watermark manager members

        /// <summary>
        /// The watermark manager shown beside this window; created at Load.
        /// </summary>
        frmSlidingMainPanelManageANDEdit _oSlideForm = null;

        /// <summary>
        /// The first watermark of the current selection (null when none is selected).
        /// </summary>
        public WatermarkMetadataInformation selectedWatermark = null;

        /// <summary>
        /// Slides the watermark manager out beside this window, or back in. When it opens, the
        /// list is read again from the watermarks folder and the preview shows the selection.
        /// </summary>
        public void buttonShowHideWatermarkManager_Click(object sender, EventArgs e)
        {
            try
            {
                if (_oSlideForm == null || _oSlideForm.IsDisposed)
                {
                    return;
                }

                _oSlideForm.Slide();
                if (_oSlideForm.IsExpanded)
                {
                    _oSlideForm.Reset();
                    _oSlideForm.InitializeSelectedWatermarksParameters();
                    _oSlideForm.FillGridViewToPanelSize();
                    if (Settings.Default.checkBoxGeneral)
                    {
                        LogManager.GetInstance().GoLogMessage("Watermark manager opened", 9);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error showing the watermark manager. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Called when the manager's selection (Settings.SelectedWatermarkCollection, "A|B")
        /// changes or a selected watermark is edited: the names are shown here, the first one
        /// becomes selectedWatermark, and an open output preview is drawn again with the new
        /// selection.
        /// </summary>
        public void watermarkSelectionChange()
        {
            try
            {
                FormatSelectedWatermarkName();

                selectedWatermark = null;
                string firstName = Settings.Default.SelectedWatermarkCollection.Split('|').FirstOrDefault(n => !string.IsNullOrEmpty(n));
                if (firstName != null)
                {
                    selectedWatermark = frmSlidingMainPanelManageANDEdit.waterMarksMetaDataInfoList.Where(w => w.Name == firstName).FirstOrDefault();
                }

                if (frmOutpurPreview.IsVisible() && _oSlideForm != null)
                {
                    frmOutpurPreview.GetInstance().LoadImageAndWatermarkItems(GetCurrentlyPreviewImage(), _oSlideForm.GetSelectedWatermarksList());
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error changing the selected watermark. Error details: " + ex.Message, 9);
            }
        }

        /// <summary>
        /// Shows the selected watermark names ("A|B" as "A, B") beside the "Watermark with" box,
        /// when that box is on.
        /// </summary>
        public void FormatSelectedWatermarkName()
        {
            if (!checkBoxWatermarkImageswith.Checked || string.IsNullOrEmpty(Settings.Default.SelectedWatermarkCollection))
            {
                rtbSelectedWatermark.Text = String.Empty;
                return;
            }

            rtbSelectedWatermark.Text = string.Join(", ", Settings.Default.SelectedWatermarkCollection.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Loads the IPTC/XMP values embedded in a watermark into the metadata settings and the
        /// metadata grid: each embedded field's value and its "add" check.
        /// </summary>
        public void UpdateIPTCEXIFInfo(WatermarkMetadataInformation wmi)
        {
            try
            {
                IWKParser parser = new IWKParser(wmi.iwkFileFullyQualifiedName);
                if (!parser.ContainsKey("EmbeddedIPTCXMP") || !(parser["EmbeddedIPTCXMP"] is List<object>))
                {
                    return;
                }

                IPTCImportExportInformationContainer container = new IPTCImportExportInformationContainer();
                char[] addChecks = (Settings.Default.IPTCCheckBoxAdd ?? string.Empty).PadRight(container.IPTCxmlImpExpInfo.Count, 'n').ToCharArray();
                foreach (Dictionary<string, object> field in ((List<object>)parser["EmbeddedIPTCXMP"]).OfType<Dictionary<string, object>>())
                {
                    int row = Convert.ToInt32(field["ID"]) - 1;
                    if (row < 0 || row >= addChecks.Length)
                        continue;
                    container.UpdateSettingsIPTCGridCellValue(row, field.ContainsKey("IPTCvalue") ? Convert.ToString(field["IPTCvalue"]) : string.Empty, false);
                    addChecks[row] = (field.ContainsKey("IPTCenabled") && field["IPTCenabled"] is bool && (bool)field["IPTCenabled"]) ? 'y' : 'n';
                }
                Settings.Default.IPTCCheckBoxAdd = new string(addChecks);
                Settings.Default.Save();

                populateOnlyClassInformation();
                for (int i = 0; i < dataGridViewIPTCInformation.Rows.Count && i < addChecks.Length; i++)
                {
                    dataGridViewIPTCInformation.Rows[i].Cells[0].Value = addChecks[i] == 'y';
                }

                if (Settings.Default.checkBoxIPTC)
                {
                    LogManager.GetInstance().GoLogMessage("IPTC/XMP information loaded from watermark: " + wmi.Name, 3);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to load IPTC/XMP information from watermark. Error details: " + ex.Message, 3);
            }
        }

        /// <summary>
        /// Copies the demo watermarks shipped with the program (DemoWatermarks beside the program)
        /// into the watermarks folder through the manager's import, which asks before replacing.
        /// </summary>
        private void toolStripMenuItemRestoreDemoWatermarks_Click(object sender, EventArgs e)
        {
            try
            {
                string demoFolder = Path.Combine(Application.StartupPath, "DemoWatermarks");
                string[] demoWatermarks = Directory.Exists(demoFolder) ? Directory.GetFiles(demoFolder, "*" + globalDefines.IWKFileExtension) : new string[0];
                if (demoWatermarks.Length == 0)
                {
                    MessageBox.Show(gResx.GetString("FailedFindFolder", System.Threading.Thread.CurrentThread.CurrentCulture) + demoFolder, globalDefines.iWatermarkProMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _oSlideForm.ImportIWKFile(demoWatermarks);
                if (Settings.Default.checkBoxGeneral)
                {
                    LogManager.GetInstance().GoLogMessage("Demo watermarks restored", 9);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Error restoring demo watermarks. Error details: " + ex.Message, 9);
            }
        }

        #endregion

        #region Editor menu helpers

        public void EnableNextObjectToolStip(bool isEnabled)
        {
            toolStripMenuItemNextWatermarkObj.Enabled = isEnabled;
        }

        public void EnablePreviousObjectToolStip(bool isEnabled)
        {
            toolStripMenuItemPrevWatermarkObj.Enabled = isEnabled;
        }

        /// <summary>
        /// The open form of type T whose title is SelectedEditorWindowText (the editor last
        /// worked in); otherwise the last opened form of that type, or null when none is open.
        /// </summary>
        private T GetForm<T>() where T : Form
        {
            List<T> allFormInstance = Application.OpenForms.OfType<T>().ToList();

            foreach (T getInstance in allFormInstance)
            {
                if (getInstance.Text == SelectedEditorWindowText)
                    return getInstance;
            }

            return allFormInstance.LastOrDefault();
        }

        #endregion
    }
}
