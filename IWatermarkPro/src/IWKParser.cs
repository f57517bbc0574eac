using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;

namespace IWatermarkPro
{
    /// <summary>
    /// Reads a watermark file (.iwk4): a property list whose top-level keys are the watermark's
    /// metadata (Enabled, ID, LastModified, Name, ReadOnly, Shared, Software, SoftwareOS,
    /// version, EmbeddedIPTCXMP) and whose "Items" array holds one dict per WatermarkItem, with
    /// the picture a graphic or QR code item refers to in "FileData".
    /// A file that is not XML (or not such a list) throws XmlException.
    /// </summary>
    public class IWKParser : Dictionary<string, dynamic>
    {
        public const string ItemsKey = "Items";
        public const string FileDataKey = "FileData";

        public IWKParser()
        {
        }

        /// <summary>
        /// The file's top-level keys with their values (bool, string, int, double, byte[], lists
        /// and dictionaries).
        /// </summary>
        public IWKParser(string iwkFileFullyQualifiedName)
        {
            foreach (KeyValuePair<string, object> pair in ReadTopLevel(iwkFileFullyQualifiedName))
            {
                this[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// The items of a watermark file. extractImages: the embedded pictures are written back
        /// under the program's data folder (at their relative path) and FileFullyQualifiedName
        /// points at them; otherwise the items keep the paths stored in the file.
        /// </summary>
        public List<WatermarkItem> Load(string iwkFileFullyQualifiedName, bool extractImages)
        {
            List<WatermarkItem> items = new List<WatermarkItem>();
            Dictionary<string, object> top = ReadTopLevel(iwkFileFullyQualifiedName);
            object itemsValue;
            if (!top.TryGetValue(ItemsKey, out itemsValue) || !(itemsValue is List<object>))
            {
                return items;
            }

            foreach (Dictionary<string, object> dict in ((List<object>)itemsValue).OfType<Dictionary<string, object>>())
            {
                WatermarkItem item = ToWatermarkItem(dict);
                object fileData;
                if (extractImages && dict.TryGetValue(FileDataKey, out fileData) && fileData is string && !string.IsNullOrEmpty(item.FileRelativePath))
                {
                    ExtractImage(item, (string)fileData);
                }
                items.Add(item);
            }
            return items;
        }

        #region Reading

        private static Dictionary<string, object> ReadTopLevel(string path)
        {
            XDocument document = XDocument.Load(path);
            XElement root = document.Root;
            XElement dict = root == null ? null : (root.Name.LocalName == "dict" ? root : root.Element("dict"));
            if (root == null || (root.Name.LocalName != "plist" && root.Name.LocalName != "dict") || dict == null)
            {
                throw new XmlException("'" + path + "' is not a watermark file.");
            }
            return ReadDict(dict);
        }

        private static Dictionary<string, object> ReadDict(XElement dict)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            string key = null;
            foreach (XElement element in dict.Elements())
            {
                if (element.Name.LocalName == "key")
                {
                    key = element.Value;
                }
                else if (key != null)
                {
                    result[key] = ReadValue(element);
                    key = null;
                }
            }
            return result;
        }

        private static object ReadValue(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "true":
                    return true;
                case "false":
                    return false;
                case "integer":
                    return int.Parse(element.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
                case "real":
                    return double.Parse(element.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                case "data":
                    // Kept as base64 text; Load writes it out with Base64Converter.
                    return string.Concat(element.Value.Where(c => !char.IsWhiteSpace(c)));
                case "array":
                    return element.Elements().Select(ReadValue).ToList();
                case "dict":
                    return ReadDict(element);
                default:
                    return element.Value;
            }
        }

        /// <summary>
        /// Sets each WatermarkItem property stored in the dict; unknown keys are ignored and
        /// missing ones keep their defaults.
        /// </summary>
        private static WatermarkItem ToWatermarkItem(Dictionary<string, object> dict)
        {
            WatermarkItem item = new WatermarkItem();
            foreach (PropertyInfo property in IWKExporter.StoredProperties)
            {
                object value;
                if (!dict.TryGetValue(property.Name, out value) || value == null)
                {
                    continue;
                }
                try
                {
                    property.SetValue(item, ConvertValue(value, property.PropertyType), null);
                }
                catch (Exception ex)
                {
                    LogManager.GetInstance().GoLogMessage("Watermark value '" + property.Name + "' not read: " + ex.Message, 9);
                }
            }
            return item;
        }

        private static object ConvertValue(object value, Type type)
        {
            string text = value as string;
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(bool))
                return value is bool ? value : bool.Parse(text);
            if (type == typeof(int))
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (type == typeof(float))
                return Convert.ToSingle(value, CultureInfo.InvariantCulture);
            if (type.IsEnum)
                return value is string ? Enum.Parse(type, text, true) : Enum.ToObject(type, Convert.ToInt32(value, CultureInfo.InvariantCulture));
            if (type == typeof(Color))
                return string.IsNullOrEmpty(text) ? Color.Empty : (Color)new ColorConverter().ConvertFromInvariantString(text);
            if (type == typeof(Point))
            {
                string[] parts = text.Split(',');
                return new Point(int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture));
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }

        /// <summary>
        /// Writes the embedded picture to its place under the data folder. A different file
        /// already there is kept, and the picture goes beside it under a name with its MD5.
        /// </summary>
        private static void ExtractImage(WatermarkItem item, string base64)
        {
            string target = globalDefines.GetWatermarkFullyQualifiedPath(item.FileRelativePath);
            string md5;
            using (MD5 hash = MD5.Create())
            {
                md5 = MD5Calculator.ConvertMD5HashValueToHex(hash.ComputeHash(Convert.FromBase64String(base64)));
            }

            if (File.Exists(target) && !MD5Calculator.VerifyStrings(md5, MD5Calculator.CalculateMD5HashValue(target)))
            {
                string relativeFolder = item.FileRelativePath.Substring(0, Math.Max(0, item.FileRelativePath.LastIndexOfAny(new[] { '\\', '/' }) + 1));
                string name = Path.GetFileNameWithoutExtension(target) + "_" + md5 + Path.GetExtension(target);
                item.FileRelativePath = relativeFolder + name;
                target = globalDefines.GetWatermarkFullyQualifiedPath(item.FileRelativePath);
            }

            if (!File.Exists(target))
            {
                Base64Converter.SaveBase64StringToFile(base64, target);
            }
            item.FileFullyQualifiedName = target;
        }

        #endregion
    }
}
