/*
 * Converts images and text between files, in-memory objects and base64 strings, and logs each
 * outcome through LogManager at level 9 instead of throwing. The path-based encoder checks that
 * the file exists and has a known format, loads a Bitmap and hands it to the Image overload, which
 * serializes it into a MemoryStream. Every decoder starts from Convert.FromBase64String, then
 * writes the raw bytes, re-encodes them as PNG, or returns an Image, a stream or UTF-8 text.
 * Failures show up as a null return or, for the two save methods, only as a log entry.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace IWatermarkPro
{
    public class Base64Converter
    {
        /// <summary>
        /// convert image to base64 string
        /// </summary>
        public static string ConvertFromImageToBase64(string imagePath)
        {
            // A missing file returns null before any GDI+ call is made.
            if( false == File.Exists(imagePath))
            {
                LogManager.GetInstance().GoLogMessage("Cannot convert image to base64. Image format is null." + imagePath, 9); 
                return null;
            }
            // globalDefines maps the path to an ImageFormat, and null ends the conversion. The
            // format is later used to re-encode the bitmap, so the base64 text holds the bytes
            // GDI+ writes for that format, not the file's original bytes.
            ImageFormat imgType = globalDefines.GetImageFormat(imagePath);
            if (null == imgType)
            {
                LogManager.GetInstance().GoLogMessage("Cannot convert image to base64. Image format is null." + imagePath, 9);
                return null;
            }

            try
            {
                // The using block disposes the Bitmap once the string is built, which also
                // releases GDI+'s hold on the source file.
                using (Bitmap bmp = new Bitmap(imagePath))
                {
                    return ConvertFromImageToBase64(bmp, imgType);
                }
            }
            catch (Exception err)
            {
                LogManager.GetInstance().GoLogMessage("Cannot convert image '" + imagePath + "' to base64. Error detail: " + err.Message, 9);
            }
            // This line is reached only after an exception has been caught and logged.
            return null;
            
        }


        /// <summary>
        /// convert image to base64 string
        /// </summary>
        public static string ConvertFromImageToBase64(Image img, ImageFormat imgFormat)
        {
            if (null == img || null == imgFormat)
            {
                return null;
            }

            try
            {
                // Only Bitmap instances are encoded. Any other Image subclass skips the block and
                // returns null without a log entry.
                Bitmap bmpImg = img as Bitmap;
                if (null != bmpImg)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bmpImg.Save(ms, imgFormat);
                        // ToArray copies only the bytes written. Base64 turns every 3 bytes into 4
                        // characters, so a 300-byte PNG becomes a 400-character string.
                        string imagebase64 = Convert.ToBase64String(ms.ToArray());
                        LogManager.GetInstance().GoLogMessage("Image converted to base64. ", 9);
                        return imagebase64;
                    }
                }
            }
            catch (Exception err)
            {
                LogManager.GetInstance().GoLogMessage("Cannot convert image to base64: " + err.Message, 9);
            }
            return null;

        }

        /// <summary>
        /// Save the base64 string to a file. 
        /// </summary>
        public static void SaveBase64StringToFile(string base64String, string outputPath)
        {
            try
            {
                // GetFullPath runs first so that a relative path or a bare file name still yields
                // a directory to check and create.
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(outputPath))))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outputPath)));
                }

                // The decoded bytes are written unchanged, so the file has whatever format the
                // encoded data had. Invalid base64 throws FormatException, which is caught below,
                // and nothing is written.
                var bytes = Convert.FromBase64String(base64String);
                File.WriteAllBytes(outputPath, bytes);
                LogManager.GetInstance().GoLogMessage("Image is save at path: " + outputPath, 9);
            }
            catch (Exception err)
            {
                LogManager.GetInstance().GoLogMessage("Cannot extract encoded image at location  " + outputPath + "Details: " + err.Message, 9);
                
            }
        }

        /// <summary>
        /// save base64 string to image
        /// </summary>
        public static void SaveBase64StringToBitmap(string base64String, string outputPath)
        {
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(outputPath))))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outputPath)));
                }
                Bitmap img = null;

                // The stream has to stay open while the Image is in use, because GDI+ may read
                // from it lazily. Here it is closed only after Save.
                MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(base64String)) { Position = 0 };
                img = (Bitmap)Image.FromStream(memoryStream);
                // The output is always PNG, whatever the source format or the extension of
                // outputPath.
                img.Save(outputPath, ImageFormat.Png);
                LogManager.GetInstance().GoLogMessage("Image is saved at path: " + outputPath, 9);
                memoryStream.Close();
                img.Dispose();
            }
            catch (Exception err)
            {
                LogManager.GetInstance().GoLogMessage("Cannot extract encoded image at location  " + outputPath + "Details: " + err.Message, 9);
            }
        }

        /// <summary>
        /// convert base64 string to image object
        /// </summary>
        public static Image ConvertBase64StringToImage(string base64String)
        {
            try
            {

                Image img = null;

                MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(base64String)) { Position = 0 };
                // Image.FromStream detects the format from the data itself, not from any name or
                // extension.
                img = Image.FromStream(memoryStream);
              
                LogManager.GetInstance().GoLogMessage("Converted encoded text to image.", 9);
                memoryStream.Close();
                // The caller owns the returned Image and must dispose it.
                return img;
            }
            catch (Exception err)
            {
                LogManager.GetInstance().GoLogMessage("Cannot extract encoded image. Details: " + err.Message, 9);
                return null;
            }
        }


        /// <summary>
        /// convert base64 string to memory stream
        /// </summary>
        public static MemoryStream ConvertBase64StringToMemoryStream(string base64String)
        {
            try
            {
                // The stream wraps the decoded array at position 0 and belongs to the caller.
                // Invalid base64 returns null instead.
                return new MemoryStream(Convert.FromBase64String(base64String));
            }
            catch (Exception e)
            {
                LogManager.GetInstance().GoLogMessage("Cannot load encoded image into memory. Details: " + e.Message, 9); 
                return null;
            }
        }


        /// <summary>
        /// convert base64 string to plain text
        /// </summary>
        public static string Base64StringToStringOnly(string base64String)
        {
            try
            {
                byte[] data = Convert.FromBase64String(base64String);
                // Encoding.UTF8 replaces invalid byte sequences with replacement characters rather
                // than throwing, so only malformed base64 yields null.
                return Encoding.UTF8.GetString(data);
            }
            catch (Exception err)
            {
                LogManager.GetInstance().GoLogMessage("Cannot convert encoded text to plain text. Details: " + err.Message, 9);
                return null;
            }
        }

    }
}
