/*
 * Builds the IPTC rows afresh from IPTCImportExportInformationContainer on every call, fills their
 * values from a photo's IPTC directory (read with MetadataExtractor) or from an exported XML file,
 * and binds them to the grid through ShowRows. ShowRows shows only the first rows of the list, as
 * many as the selected category allows, so the container's row order decides which fields each
 * category holds. Exporting walks the same fresh row list, so a file written by exportToXML and
 * read back matches fields by their core key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace IWatermarkPro
{
    /// <summary>
    /// The IPTC/XMP grid of the EXIF/IPTC panel: fills it from a photo's IPTC record, exports it
    /// to an .iwmkMetaSet (XML) file and imports such a file back.
    /// </summary>
    public class IWKMetadataImportExport
    {
        /// <summary>
        /// The class has no fields, so this shared instance holds no state between calls.
        /// </summary>
        private static readonly IWKMetadataImportExport _instance = new IWKMetadataImportExport();

        public static IWKMetadataImportExport Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Rows of the grid for a category: Basic 15, Professional 26, Corporate 39.
        /// </summary>
        static int RowCountOfCategory(string category)
        {
            // Any text other than these two resource strings, including the empty string used when
            // nothing is selected, gets the full 39 rows.
            if (category == Properties.Resources.IPTCBasic)
            {
                return 15;
            }
            if (category == Properties.Resources.IPTCProfessional)
            {
                return 26;
            }
            return 39;
        }

        static void ShowRows(List<IPTCXMLImportExportInformation> rows, ComboBox category, DataGridView grid)
        {
            // Math.Min keeps GetRange in range when the list is shorter than the category count;
            // for example, Basic over 39 rows binds rows 0 to 14.
            int count = Math.Min(rows.Count, RowCountOfCategory(category.SelectedItem == null ? string.Empty : category.SelectedItem.ToString()));
            // The grid is bound to a new list, but it holds the same row objects, so edits in the
            // grid change those rows.
            grid.DataSource = rows.GetRange(0, count);
            grid.Refresh();
        }

        /// <summary>
        /// Puts the IPTC values of the photo into the grid (the mapping "2:05" is record 2,
        /// dataset 5).
        /// </summary>
        public void populateImageInformation(string imagePath, ComboBox category, DataGridView grid)
        {
            List<IPTCXMLImportExportInformation> rows = new IPTCImportExportInformationContainer().IPTCxmlImpExpInfo;
            MetadataExtractor.Formats.Iptc.IptcDirectory iptc = MetadataExtractor.ImageMetadataReader.ReadMetadata(imagePath)
                .OfType<MetadataExtractor.Formats.Iptc.IptcDirectory>().FirstOrDefault();
            foreach (IPTCXMLImportExportInformation row in rows)
            {
                // The value is cleared first, so a row with no IPTC value or an unreadable mapping
                // shows empty.
                row.IPTCvalue = string.Empty;
                string[] mapping = (row.IPTCmapping ?? string.Empty).Split(':');
                int record, dataset;
                if (iptc == null || mapping.Length != 2 || !int.TryParse(mapping[0], out record) || !int.TryParse(mapping[1], out dataset))
                {
                    continue;
                }
                // The tag number puts the record in the high byte and the dataset in the low byte:
                // "2:05" gives (2 << 8) | 5 = 517. A field with several values is shown joined by
                // ", ".
                string[] values = MetadataExtractor.DirectoryExtensions.GetStringArray(iptc, (record << 8) | dataset);
                if (values != null)
                {
                    row.IPTCvalue = string.Join(", ", values);
                }
            }
            ShowRows(rows, category, grid);
        }

        /// <summary>
        /// Writes the category and the grid's values (one per IPTC field, in grid order).
        /// </summary>
        public void exportToXML(string fileName, string category, string[] values)
        {
            List<IPTCXMLImportExportInformation> rows = new IPTCImportExportInformationContainer().IPTCxmlImpExpInfo;
            XElement root = new XElement("IWKMetadata", new XAttribute("category", category ?? string.Empty));
            // Every container row is written, not only those shown for the category. A missing or
            // null value becomes empty, and values beyond the row count are dropped.
            for (int index = 0; index < rows.Count; index++)
            {
                root.Add(new XElement("Field",
                    new XAttribute("key", rows[index].IPTCcoreKey ?? string.Empty),
                    new XAttribute("mapping", rows[index].IPTCmapping ?? string.Empty),
                    index < values.Length && values[index] != null ? values[index] : string.Empty));
            }
            new XDocument(root).Save(fileName);
        }

        /// <summary>
        /// Reads a file written by exportToXML into the grid; its category is selected.
        /// </summary>
        public void ImportMetadataFromXML(string fileName, ComboBox category, DataGridView grid)
        {
            XElement root = XDocument.Load(fileName).Root;
            if (root == null || root.Name != "IWKMetadata")
            {
                throw new InvalidDataException("Not a metadata file: " + fileName);
            }
            List<IPTCXMLImportExportInformation> rows = new IPTCImportExportInformationContainer().IPTCxmlImpExpInfo;
            // Fields are matched by key, not position: unknown keys are skipped, the last of
            // duplicate keys wins, and rows absent from the file keep the container's value.
            foreach (XElement field in root.Elements("Field"))
            {
                string key = (string)field.Attribute("key");
                IPTCXMLImportExportInformation row = rows.FirstOrDefault(r => r.IPTCcoreKey == key);
                if (row != null)
                {
                    row.IPTCvalue = field.Value;
                }
            }
            string fileCategory = (string)root.Attribute("category");
            // The category is selected before ShowRows so that it sets the row count. A category
            // the combo box lacks leaves the current selection in place.
            if (!string.IsNullOrEmpty(fileCategory) && category.Items.Contains(fileCategory))
            {
                category.SelectedItem = fileCategory;
            }
            ShowRows(rows, category, grid);
        }
    }
}
