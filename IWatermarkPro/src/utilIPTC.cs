using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IWatermarkPro
{
    /// <summary>
    /// IPTC/XMP helpers shared by the main window's metadata panel and the watermark manager.
    /// </summary>
    public static class utilIPTC
    {
        /// <summary>
        /// Reads the metadata grid of the main window into the list a watermark file embeds. The
        /// category (basic, professional, corporate) decides how many fields are read: 15, 26 or
        /// all 39, as the grid shows them. Each entry carries the grid's value and its "add" check
        /// box (cell 0; the entry's own flag when that cell holds no check value) as IPTCenabled.
        /// </summary>
        public static List<IPTCXMLImportExportInformation> LoadIPTCXMPInfoFromGridView(string category, DataGridView dataGridView)
        {
            List<IPTCXMLImportExportInformation> iptcInfoValues = new List<IPTCXMLImportExportInformation>();
            try
            {
                int fieldCount = dataGridView.Rows.Count;
                if (category == Properties.Resources.IPTCBasic)
                    fieldCount = Math.Min(fieldCount, 15);
                else if (category == Properties.Resources.IPTCProfessional)
                    fieldCount = Math.Min(fieldCount, 26);

                for (int i = 0; i < fieldCount; i++)
                {
                    DataGridViewRow row = dataGridView.Rows[i];
                    IPTCXMLImportExportInformation info = row.DataBoundItem as IPTCXMLImportExportInformation;
                    if (info == null)
                        continue;

                    bool isAdded = (row.Cells.Count > 0 && row.Cells[0].Value is bool) ? (bool)row.Cells[0].Value : info.IPTCenabled;
                    iptcInfoValues.Add(new IPTCXMLImportExportInformation(info.ID, isAdded, info.IPTCmapping, info.IPTCmaxCharacters,
                        info.IPTCtitle, info.IPTCcoreKey, info.IPTCvalue));
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to read IPTC/XMP information from the metadata grid. Error details: " + ex.Message, 3);
            }
            return iptcInfoValues;
        }
    }
}
