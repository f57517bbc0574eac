using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;

namespace IWatermarkPro
{
    /// <summary>
    /// The image state shared by the windows: the photo being previewed or processed, and how it
    /// is read, fitted and written back with its metadata.
    /// </summary>
    partial class utilUtilites
    {
        #region Shared images
        // The current input photo, as loaded by loadImage.
        public static Image sourceImage = null;
        // The photo shown while there is no input.
        public static Image sampleImage = Properties.Resources.DefaultSourceImage;
        // The photo the editor previews on.
        public static Image previewImage = null;
        // The extension (with its dot) of the current input, used when the output keeps it.
        public static string inputExt = null;
        #endregion

        #region Loading
        /// <summary>
        /// Loads an input photo into sourceImage and previewImage and records its format, colour
        /// space, profile, density and metadata for the save. Formats System.Drawing can't read
        /// (RAW, PSD, JPEG 2000, ...) are decoded by Magick.NET.
        /// </summary>
        public static void loadImage(string imagePath)
        {
            if (colorSpaceConverter == null)
            {
                colorSpaceConverter = new ImageColorSpaceConverter();
            }

            inputExt = Path.GetExtension(imagePath);
            Image loaded = null;
            using (MagickImage magickImage = new MagickImage())
            {
                magickImage.Ping(imagePath);
                colorSpaceConverter.sourceImageFormat = magickImage.Format;
                colorSpaceConverter.sourceImageColorSpace = magickImage.ColorSpace;
                colorSpaceConverter.sourceImageColorProfile = magickImage.GetColorProfile() as ColorProfile;
                Actualdensity = magickImage.Density;
                globalEXIFProfileMDE = magickImage.GetExifProfile() as ExifProfile;
                globalIPTCProfileMDE = magickImage.GetIptcProfile() as IptcProfile;

                switch (inputExt.ToLower())
                {
                    case ".jpg":
                    case ".jpeg":
                    case ".jpe":
                    case ".png":
                    case ".bmp":
                    case ".gif":
                    case ".tif":
                    case ".tiff":
                        if (magickImage.ColorSpace != ColorSpace.CMYK)
                        {
                            try
                            {
                                // Read through a copy in memory so the file is not kept locked.
                                loaded = new Bitmap(new MemoryStream(File.ReadAllBytes(imagePath)));
                            }
                            catch (Exception ex)
                            {
                                LogManager.GetInstance().GoLogMessage("System.Drawing can't read " + imagePath + ": " + ex.Message, 4);
                            }
                        }
                        break;
                }
            }

            if (loaded == null)
            {
                using (MagickImage magickImage = new MagickImage(imagePath))
                {
                    magickImage.AutoOrient();
                    if (magickImage.ColorSpace == ColorSpace.CMYK)
                    {
                        magickImage.TransformColorSpace(ColorProfiles.SRGB);
                    }
                    loaded = magickImage.ToBitmap();
                }
            }

            // Watermarks are drawn with Graphics, which can't draw on palette images.
            if ((loaded.PixelFormat & PixelFormat.Indexed) != 0)
            {
                Bitmap drawable = new Bitmap(loaded.Width, loaded.Height, PixelFormat.Format32bppArgb);
                if (loaded.HorizontalResolution > 0 && loaded.VerticalResolution > 0)
                {
                    drawable.SetResolution(loaded.HorizontalResolution, loaded.VerticalResolution);
                }
                using (Graphics graphics = Graphics.FromImage(drawable))
                {
                    graphics.DrawImage(loaded, 0, 0, loaded.Width, loaded.Height);
                }
                loaded.Dispose();
                loaded = drawable;
            }

            sourceImage = loaded;
            previewImage = loaded;
        }

        /// <summary>
        /// Width and height of an image file without decoding its pixels.
        /// </summary>
        public static Size GetImageDimensions(string imagePath)
        {
            MagickImageInfo info = new MagickImageInfo(imagePath);
            return new Size((int)info.Width, (int)info.Height);
        }
        #endregion

        #region Resizing
        /// <summary>
        /// A new image fitted into the box, keeping the aspect ratio. An axis set to
        /// Int16.MaxValue is left free, so only the other one limits the fit.
        /// </summary>
        public static Image ResizeImageBasedOnAspectRatio(Image image, Size size)
        {
            double ratioX = (double)size.Width / image.Width;
            double ratioY = (double)size.Height / image.Height;
            double ratio = Math.Min(ratioX, ratioY);
            int width = Math.Max(1, (int)(image.Width * ratio));
            int height = Math.Max(1, (int)(image.Height * ratio));

            Bitmap resized = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            if (image.HorizontalResolution > 0 && image.VerticalResolution > 0)
            {
                resized.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            }
            using (Graphics graphics = Graphics.FromImage(resized))
            {
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return resized;
        }
        #endregion

        #region Metadata
        /// <summary>
        /// Writes the selected metadata into the output image: "2:nn" keys go to the IPTC
        /// dataset nn, "Software Used" to the EXIF Software tag.
        /// </summary>
        public static void updateMetaDataOutput(MagickImage image, Dictionary<string, string> metadata, ImageFormat format)
        {
            IptcProfile iptc = image.GetIptcProfile() as IptcProfile;
            ExifProfile exif = image.GetExifProfile() as ExifProfile;
            bool iptcChanged = false;
            bool exifChanged = false;

            // the input's own EXIF and IPTC (kept by loadImage) when they are copied to the output;
            // the GPS part is left out when the GEO tags are removed
            if (Properties.Settings.Default.checkBoxCopyMetadataFromInputtoOutputFiles)
            {
                if (globalEXIFProfileMDE != null)
                {
                    exif = new ExifProfile(globalEXIFProfileMDE.ToByteArray());
                    if (Properties.Settings.Default.RemoveGEOTags)
                    {
                        foreach (IExifValue value in new List<IExifValue>(exif.Values))
                        {
                            if (value.Tag.ToString().StartsWith("GPS"))
                                exif.RemoveValue(value.Tag);
                        }
                    }
                    exifChanged = true;
                }
                if (globalIPTCProfileMDE != null)
                {
                    iptc = new IptcProfile(globalIPTCProfileMDE.ToByteArray());
                    iptcChanged = true;
                }
            }

            foreach (KeyValuePair<string, string> item in metadata)
            {
                int dataset;
                if (item.Key.StartsWith("2:") && int.TryParse(item.Key.Substring(2), out dataset))
                {
                    if (iptc == null)
                        iptc = new IptcProfile();
                    iptc.SetValue((IptcTag)dataset, item.Value);
                    iptcChanged = true;
                }
                else if (item.Key == "Software Used")
                {
                    if (exif == null)
                        exif = new ExifProfile();
                    exif.SetValue(ExifTag.Software, item.Value);
                    exifChanged = true;
                }
            }

            if (iptcChanged)
                image.SetProfile(iptc);
            if (exifChanged)
                image.SetProfile(exif);
        }
        #endregion
    }
}
