using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace IWatermarkPro
{
    /// <summary>
    /// EXIF values of a photo as a table: key = the tag name without spaces or signs
    /// ("Model", "ExposureTime", "GPSLatitude"), value = its readable text. Read through
    /// MetadataExtractor.
    /// </summary>
    public static class EXIF
    {
        public static Hashtable GetEXIFProperties(string fileName)
        {
            Hashtable table = new Hashtable();
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    Fill(table, stream);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("EXIF read failed for '" + fileName + "'. Error details: " + ex.Message, 9);
            }
            return table;
        }

        public static Hashtable GetEXIFProperties(Bitmap bitmap)
        {
            Hashtable table = new Hashtable();
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    bitmap.Save(stream, ImageFormat.Jpeg);
                    stream.Position = 0;
                    Fill(table, stream);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().GoLogMessage("EXIF read failed. Error details: " + ex.Message, 9);
            }
            return table;
        }

        static void Fill(Hashtable table, Stream stream)
        {
            IReadOnlyList<MetadataExtractor.Directory> directories = MetadataExtractor.ImageMetadataReader.ReadMetadata(stream);
            foreach (MetadataExtractor.Directory directory in directories)
            {
                if (!(directory is MetadataExtractor.Formats.Exif.ExifDirectoryBase) && !(directory is MetadataExtractor.Formats.Exif.GpsDirectory))
                {
                    continue;
                }
                foreach (MetadataExtractor.Tag tag in directory.Tags)
                {
                    string key = new string(tag.Name.Where(char.IsLetterOrDigit).ToArray());
                    if (key.Length > 0 && tag.Description != null && !table.ContainsKey(key))
                    {
                        table[key] = tag.Description;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The raw EXIF property items of a photo, to copy them onto an output image.
    /// </summary>
    public static class EXIFextractor
    {
        public static PropertyItem[] GetExifProperties(string fileName)
        {
            using (Image image = Image.FromFile(fileName))
            {
                return image.PropertyItems;
            }
        }
    }
}
