using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// Stores a watermark in the watermarks folder as &lt;name&gt;.iwk4.
    /// </summary>
    public static class SaveWatermark
    {
        /// <summary>
        /// Puts watermarkItem into watermarkItems (in place of the item of the same name, or
        /// added) and writes them to the watermarks folder under the metadata's name.
        /// overwrite: an existing file is replaced without asking; otherwise the user is asked.
        /// refreshManager: the manager re-reads its list afterwards. keepMetadata: the file takes
        /// the metadata given (ID, lock, sharing); otherwise fresh metadata.
        /// Returns false when nothing was written.
        /// </summary>
        public static bool Save(WatermarkItem watermarkItem, List<WatermarkItem> watermarkItems, frmSlidingMainPanelManageANDEdit manager,
            bool overwrite, WatermarkMetadataInformation metadata, bool refreshManager, bool keepMetadata)
        {
            try
            {
                if (watermarkItems == null)
                {
                    watermarkItems = new List<WatermarkItem>();
                }
                if (watermarkItem != null && !watermarkItems.Contains(watermarkItem))
                {
                    int index = watermarkItems.FindIndex(w => w.Name == watermarkItem.Name);
                    if (index >= 0)
                        watermarkItems[index] = watermarkItem;
                    else
                        watermarkItems.Add(watermarkItem);
                }

                string name = metadata != null && !string.IsNullOrEmpty(metadata.Name) ? metadata.Name
                    : (watermarkItem != null && !string.IsNullOrEmpty(watermarkItem.Name) ? watermarkItem.Name : globalDefines.DefaultWatermarkName);
                string path = Path.Combine(globalDefines.GetWatermarksFolderFullyQualifiedPath(), globalDefines.GetValidFileName(name) + globalDefines.IWKFileExtension);

                if (File.Exists(path) && !overwrite &&
                    MessageBox.Show(string.Format(globalDefines.ReplaceWatermarkMessage, name), globalDefines.iWatermarkProMessageBoxTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return false;
                }

                IWKExporter exporter = new IWKExporter();
                if (keepMetadata && metadata != null)
                {
                    metadata.Name = name;
                    metadata.iwkFileFullyQualifiedName = path;
                    exporter.ExportAndUpdateWatermarkMetadatInformationToFile(path, watermarkItems, metadata, null);
                }
                else if (!exporter.SaveWatermarkToFile(path, watermarkItems, name))
                {
                    return false;
                }

                if (refreshManager && manager != null && !manager.IsDisposed)
                {
                    manager.Reset();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to save watermark. Error detail: " + ex.Message, 9);
                return false;
            }
        }
    }
}
