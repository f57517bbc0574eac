using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace IWatermarkPro
{
    /// <summary>
    /// Writes watermark files (.iwk4) in the form IWKParser reads: the metadata keys, the
    /// embedded IPTC/XMP values and one dict per item with its picture in base64.
    /// </summary>
    public class IWKExporter
    {
        public const string FileVersion = "4";

        /// <summary>
        /// The WatermarkItem members kept in the file (every read/write property but the
        /// Position alias of location).
        /// </summary>
        internal static readonly PropertyInfo[] StoredProperties = typeof(WatermarkItem)
            .GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.CanWrite && p.Name != "Position")
            .ToArray();

        /// <summary>
        /// Writes items into a new watermark file with fresh metadata (new ID, modified now).
        /// Returns false when the file could not be written.
        /// </summary>
        public bool SaveWatermarkToFile(string iwkFileFullyQualifiedName, List<WatermarkItem> watermarkItems, string watermarkName)
        {
            try
            {
                WatermarkMetadataInformation wmi = new WatermarkMetadataInformation(watermarkName);
                Write(iwkFileFullyQualifiedName, watermarkItems, wmi, null);
                return true;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Failed to save watermark '" + iwkFileFullyQualifiedName + "'. Error detail: " + ex.Message, 9);
                return false;
            }
        }

        /// <summary>
        /// Rewrites a watermark file with items and the metadata in wmi. iptcInformation: the
        /// IPTC/XMP values to embed; null keeps the ones already in the file while
        /// wmi.IPTCEnabled is set, and drops them otherwise.
        /// </summary>
        public void ExportAndUpdateWatermarkMetadatInformationToFile(string iwkFileFullyQualifiedName, List<WatermarkItem> watermarkItems,
            WatermarkMetadataInformation wmi, List<IPTCXMLImportExportInformation> iptcInformation)
        {
            XElement iptc = null;
            if (iptcInformation != null)
            {
                iptc = new XElement("array", iptcInformation.Select(info => new XElement("dict",
                    Entry("ID", info.ID),
                    Entry("IPTCenabled", info.IPTCenabled),
                    Entry("IPTCmapping", info.IPTCmapping),
                    Entry("IPTCmaxCharacters", info.IPTCmaxCharacters),
                    Entry("IPTCtitle", info.IPTCtitle),
                    Entry("IPTCcoreKey", info.IPTCcoreKey),
                    Entry("IPTCvalue", info.IPTCvalue))));
            }
            else if (wmi.IPTCEnabled && File.Exists(iwkFileFullyQualifiedName))
            {
                iptc = GetStoredValue(iwkFileFullyQualifiedName, "EmbeddedIPTCXMP");
            }
            Write(iwkFileFullyQualifiedName, watermarkItems, wmi, iptc);
        }

        #region Writing

        private static void Write(string path, List<WatermarkItem> watermarkItems, WatermarkMetadataInformation wmi, XElement iptc)
        {
            XElement dict = new XElement("dict");
            // Enabled false only marks a watermark whose editor is open (the manager sets it), so a
            // saved watermark is enabled.
            dict.Add(Entry("Enabled", true));
            dict.Add(Entry("ID", string.IsNullOrEmpty(wmi.globalID) ? Guid.NewGuid().ToString("D").ToUpper() : wmi.globalID));
            dict.Add(Entry("LastModified", DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture)));
            dict.Add(Entry("Name", wmi.Name ?? string.Empty));
            dict.Add(Entry("ReadOnly", wmi.ReadOnly));
            dict.Add(Entry("Shared", wmi.Shared));
            dict.Add(Entry("Software", wmi.Software ?? globalDefines.Software));
            dict.Add(Entry("SoftwareOS", wmi.SoftwareOS ?? globalDefines.SoftwareOS));
            dict.Add(Entry("version", string.IsNullOrEmpty(wmi.Version) ? FileVersion : wmi.Version));
            if (iptc != null)
            {
                dict.Add(new XElement("key", "EmbeddedIPTCXMP"), new XElement(iptc));
            }

            XElement items = new XElement("array");
            foreach (WatermarkItem item in watermarkItems ?? new List<WatermarkItem>())
            {
                items.Add(ItemToDict(item));
            }
            dict.Add(new XElement("key", IWKParser.ItemsKey), items);

            XDocument document = new XDocument(new XDeclaration("1.0", "UTF-8", null),
                new XElement("plist", new XAttribute("version", "1.0"), dict));

            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                document.Save(writer);
            }
        }

        private static XElement ItemToDict(WatermarkItem item)
        {
            XElement dict = new XElement("dict");
            foreach (PropertyInfo property in StoredProperties)
            {
                object value = property.GetValue(item, null);
                if (value == null)
                {
                    continue;
                }
                dict.Add(Entry(property.Name, value));
            }

            // The picture a graphic / QR code / vector item draws travels inside the file.
            string picture = item.FileFullyQualifiedName;
            if (string.IsNullOrEmpty(picture) || !File.Exists(picture))
            {
                picture = string.IsNullOrEmpty(item.FileRelativePath) ? null : globalDefines.GetWatermarkFullyQualifiedPath(item.FileRelativePath);
            }
            if (!string.IsNullOrEmpty(picture) && File.Exists(picture))
            {
                dict.Add(new XElement("key", IWKParser.FileDataKey), new XElement("data", Convert.ToBase64String(File.ReadAllBytes(picture))));
            }
            return dict;
        }

        private static object[] Entry(string key, object value)
        {
            return new object[] { new XElement("key", key), ValueElement(value) };
        }

        private static XElement ValueElement(object value)
        {
            if (value is bool)
                return new XElement((bool)value ? "true" : "false");
            if (value is int)
                return new XElement("integer", ((int)value).ToString(CultureInfo.InvariantCulture));
            if (value is float)
                return new XElement("real", ((float)value).ToString("R", CultureInfo.InvariantCulture));
            if (value is double)
                return new XElement("real", ((double)value).ToString("R", CultureInfo.InvariantCulture));
            if (value is Enum)
                return new XElement("string", value.ToString());
            if (value is Color)
                return new XElement("string", new ColorConverter().ConvertToInvariantString(value));
            if (value is Point)
                return new XElement("string", ((Point)value).X.ToString(CultureInfo.InvariantCulture) + ", " + ((Point)value).Y.ToString(CultureInfo.InvariantCulture));
            return new XElement("string", Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The value element stored under a top-level key of an existing file, or null.
        /// </summary>
        private static XElement GetStoredValue(string path, string key)
        {
            try
            {
                XElement dict = XDocument.Load(path).Root.Element("dict");
                XElement keyElement = dict.Elements("key").FirstOrDefault(k => k.Value == key);
                return keyElement == null ? null : keyElement.ElementsAfterSelf().FirstOrDefault();
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("Cannot read '" + key + "' from '" + path + "'. Error detail: " + ex.Message, 9);
                return null;
            }
        }

        #endregion
    }
}
